// Stand-in for the NGUI widgets the game uses: labels and sprites hold their text and sprite name,
// UIAnchor its camera and container, UIGrid lays its children out in rows, UIStretch sizes its
// object relative to the screen. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color color;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
	public GameObject container;
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200;
	public float cellHeight = 200;
	public int maxPerLine;

	// Places the active children in rows of maxPerLine cells (one row when 0), left to right and
	// top to bottom.
	public void Reposition()
	{
		int index = 0;
		foreach (Transform child in transform.children)
		{
			if (!child.gameObject.active) continue;
			int column = maxPerLine > 0 ? index % maxPerLine : index;
			int row = maxPerLine > 0 ? index / maxPerLine : 0;
			child.localPosition = new Vector3(cellWidth * column, -cellHeight * row, 0);
			index++;
		}
	}
}

public class UIStretch : MonoBehaviour
{
	public enum Style
	{
		None,
		Both
	}

	public Camera uiCamera;
	public Style style;
	public bool runOnlyOnce;
	public Vector2 relativeSize = new Vector2(1, 1);
	public GameObject container;

	// Scales the object to relativeSize of the screen (of the container's scale when one is set).
	void Update()
	{
		if (style == Style.Both)
		{
			Vector3 size = container == null ? new Vector3(Screen.width, Screen.height, 1) : container.transform.localScale;
			transform.localScale = new Vector3(size.x * relativeSize.x, size.y * relativeSize.y, 1);
		}
		if (runOnlyOnce) enabled = false;
	}
}
