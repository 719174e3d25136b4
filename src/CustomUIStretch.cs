/*
 * At start, scales this object by the shared stretch width in the way its chosen style sets.
 */
using UnityEngine;

public class CustomUIStretch : MonoBehaviour {

	public Style style;
	
	public enum Style {
		Whole,
		WidthOnly,
		ScrollPanel,
	}

	// Use this for initialization
	void Start () {
		float scaleWidth = Helper.stretchWidth;
		// Whole scales x and y, WidthOnly only x, and ScrollPanel all three axes.
		if(style == Style.Whole)
			gameObject.transform.localScale = new Vector3(scaleWidth, scaleWidth, 1);
		else if(style == Style.WidthOnly)
			gameObject.transform.localScale = new Vector3(scaleWidth, 1, 1);
		else if(style == Style.ScrollPanel)
			gameObject.transform.localScale = new Vector3(scaleWidth, scaleWidth, scaleWidth);
	}
}
