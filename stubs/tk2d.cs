// A plain stand-in for the 2D Toolkit (tk2d) sprite, text and button components, which no registry
// serves: it draws nothing, it keeps the values the scripts set and passes a button's click on.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName;

	/// <summary>The engine sends this on a click; the button passes it on only while enabled.</summary>
	void OnMouseUpAsButton () {
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = string.Empty;
}

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color(1, 1, 1, 1);
}
