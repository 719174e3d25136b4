// Stand-in for the NGUI widgets the game sets (NGUI is not rebuilt): plain components that hold
// what the game writes, drawing nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public Color color = Color.white;
}

public class TweenScale : MonoBehaviour {
}
