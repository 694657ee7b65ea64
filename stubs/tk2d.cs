// Stand-in for 2D Toolkit (a renderer): plain components that keep what the scripts set and draw
// nothing. A tap on a tk2dButton is turned into its messageName by the host.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public string spriteName;
	public Color color = new Color(1, 1, 1, 1);

	public void SetSprite(string name) {
		spriteName = name;
	}

	public void Build() {
	}
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";

	public void Commit() {
	}
}

public class tk2dButton : MonoBehaviour {
	public string messageName;
	public string buttonDownSprite;
	public string buttonUpSprite;
	public string buttonPressedSprite;

	public void UpdateSpriteIds() {
	}
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool playing;

	public void Play() {
		playing = true;
	}
}
