/*
 * Builds the main menu's UI camera, flame loader, screen-stretched panel and button grid, and
 * hands the one camera to both the loader and the stretcher.
 */
using UnityEngine;

public static partial class SceneTable
{
	// The menu's flames, its panel stretched to the screen and its button grid.
	static void BoxingMainMenu_Layout()
	{
		// Made first because Add runs each inspector straight after AddComponent, and the loader's
		// and stretcher's inspectors below need this camera.
		Camera camera = Add<Camera>("UI_MainMenu_Camera");
		Add<FlameLoader>("flames", loader => {
			loader.flame01Parent = Obj("flame01parent").transform;
			loader.flame02Parent = Obj("flame02parent").transform;
			loader.uiCamera = camera;
		});
		Add<UIStretcher>("mainmenupanel/mainmenupanel01", stretcher => {
			stretcher.uiCamera = camera;
			stretcher.width = 400;
			stretcher.height = 240;
			stretcher.runOnlyOnce = true;
		});
		Add<UIGrid>("mainmenupanel/mainmenupanel01/mainmenugrid");
		Add<UIStretchGrid>("mainmenupanel/mainmenupanel01/mainmenugrid", grid => {
			grid.relativeCellSize = new Vector2(0.25f, 0.2f);
			grid.maxPerLine = 3;
		});
		foreach (string button in new[] { "btn_mm_quickplay", "btn_mm_career", "btn_mm_profile", "btn_mm_gym" })
			Obj("mainmenupanel/mainmenupanel01/mainmenugrid/" + button);
	}
}
