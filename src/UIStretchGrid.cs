/*
 * Sizes a UIGrid on its first Update by converting screen-relative cell sizes to pixels through
 * ScreenHelper, then repositions it once; setting first back to true repeats this.
 */
using UnityEngine;
using Jalrinor.Components;

public class UIStretchGrid : MonoBehaviour {

	public Vector2 relativeCellSize;
	public int maxPerLine;

	public bool first = true;

	void Update () {
		if(first) {
			first = false;

			float cellWidth = Jalrinor.Screens.ScreenHelper.GetWidth(relativeCellSize.x);
			float cellHeight = Jalrinor.Screens.ScreenHelper.GetHeight(relativeCellSize.y);

			UIGrid grid = this.GetComponent<UIGrid>();
			
			grid.cellWidth = cellWidth;
			grid.cellHeight = cellHeight;
			grid.maxPerLine = maxPerLine;

			grid.Reposition();
		}
	}
}
