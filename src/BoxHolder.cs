using UnityEngine;

/// <summary>
/// One cell of the board. It holds at most one box; a special cell (wall, spring, tunnel, bomb)
/// shows its own sprite and keeps its type when a box is put on it.
/// </summary>
public class BoxHolder : MonoBehaviour {
	public int row;
	public int column;
	public Transform box;
	public BoxType type;
	public TextMesh boxText;

	/// <summary>
	/// 0 is an empty cell, 1 to 9 a number box, and i + 10 the special type i.
	/// </summary>
	public void Init (int number) {
		if (number >= 1 && number <= 9) {
			type = BoxType.Number;
			boxText = box.GetComponentInChildren<TextMesh> ();
			boxText.text = number.ToString ();
			box.GetComponent<SpriteRenderer> ().sprite = BoxSprtie.GetNumberSprite (number);
			return;
		}
		if (box)
			Destroy (box.gameObject);
		Clear (true);
		if (number >= 10) {
			type = (BoxType)(number - 10);
			GetComponent<SpriteRenderer> ().sprite = BoxSprtie.GetItemSprite (type);
		}
	}

	public void SetNumber (Transform newBox) {
		newBox.position = new Vector3 (transform.position.x, transform.position.y, newBox.position.z);
		box = newBox;
		boxText = newBox.GetComponentInChildren<TextMesh> ();
		if (type == BoxType.Empty)
			type = BoxType.Number;
	}

	public void Clear (bool makeEmpty) {
		box = null;
		boxText = null;
		if (makeEmpty)
			type = BoxType.Empty;
	}

	public void SpringNumberSetOnce (Transform springBox, BoxHolder emptyHolder) {
		emptyHolder.SetNumber (springBox);
	}

	public void TunnelNumber (Transform tunnelBox, Transform target, Transform exitTunnel, bool isTunnel) {
		target.GetComponent<BoxHolder> ().SetNumber (tunnelBox);
	}
}
