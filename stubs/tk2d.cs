// Stand-in for 2D Toolkit's sprite, text mesh and button. Nothing is drawn: a sprite is its colour
// (alpha 0 hides it), and a button is tapped by the player, which sends its message to its target.
using UnityEngine;

public class tk2dSprite : Behaviour
{
	public Color color = Color.white;
}

public class tk2dTextMesh : Behaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
	public object argument;

	// Why the button takes no tap now, or null when the tap went through.
	public string Tap()
	{
		if (!enabled) return gameObject.name + "'s button is off";
		var collider = GetComponent<Collider>();
		if (collider != null && !collider.enabled) return gameObject.name + "'s collider is off";
		targetObject.SendMessage(messageName, argument);
		return null;
	}
}
