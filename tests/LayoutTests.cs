/*
 * Checks timed and sized layout: the loading dots and spinner, UIStretcher sizing against a screen
 * size set on the host, the main menu grid cells, and where flames are placed by device tier.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : GameTest
{
	[Fact]
	public void LoadingDotsCountWholeSecondsAndTheSpinnerTurns()
	{
		Start("BoxingLoading");
		UILabel label = Find<UILabel>("loadinglabel");
		// The dots cycle: "..", then "..." one second later, then back to "." after another
		// second.
		Host.RunFrame(0.5f);
		Assert.Equal("..", label.text);
		Host.RunFrame(1f);
		Assert.Equal("...", label.text);
		Host.RunFrame(1f);
		Assert.Equal(".", label.text);
		// The spinner turns -180 degrees per second of Time.time, compared to two decimals.
		Assert.Equal(-180 * Time.time, Find<Transform>("loadingcircle").eulerAngles.z, 2);
	}

	[Fact]
	public void StretcherKeepsTheReferenceProportionsOfTheSmallerRatio()
	{
		// This test skips Start so it can set a 1600x1200 screen first. It points
		// persistentDataPath at the test folder before loading the menu.
		Host.Reset();
		Host.SetScreen(1600, 1200);
		Application.persistentDataPath = data;
		Host.LoadLevel("BoxingMainMenu");
		Host.Wait(1);
		UIStretcher stretcher = Find<UIStretcher>("mainmenupanel01");
		Assert.Equal(UIStretcher.ScaleType.Width, stretcher.scaleType);
		Assert.Equal(0.5f, stretcher.uiStretch.relativeSize.x, 3);
		Assert.Equal(0.4f, stretcher.uiStretch.relativeSize.y, 3);
		// 0.4 relative height of the 1200-pixel screen gives 0.4 * 1200 = 480.
		Assert.Equal(480f, stretcher.transform.localScale.y, 1);
		// The stretcher turns itself off once it has applied its size.
		Assert.False(stretcher.enabled);

		// These setters pass their values through to uiStretch, as the two checks below confirm.
		stretcher.relativeSize = new Vector2(0.3f, 0.6f);
		stretcher.container = Host.Find("flame01parent");
		stretcher.Scale = false;
		Assert.Equal(0.6f, stretcher.uiStretch.relativeSize.y);
		Assert.Same(stretcher.container, stretcher.uiStretch.container);
	}

	[Fact]
	public void StretchGridSizesItsCellsToTheScreenOnItsFirstFrame()
	{
		Start();
		UIGrid grid = Find<UIGrid>("mainmenugrid");
		Assert.Equal(200f, grid.cellWidth, 3);
		Assert.Equal(96f, grid.cellHeight, 3);
		Assert.Equal(3, grid.maxPerLine);
		// With 96-pixel cells, btn_mm_gym sits one row down at y = -96.
		Assert.Equal(-96f, Host.Find("mainmenugrid/btn_mm_gym").transform.localPosition.y, 3);
	}

	[Fact]
	public void FlamesArePlacedOnHighSpecDevicesOnly()
	{
		// SysLevelHigh is static, so its value is saved here and restored in finally. The tests
		// run one at a time under the assembly attribute, so later tests see the original.
		bool high = SysInfoManager.SysLevelHigh;
		try
		{
			SysInfoManager.SysLevelHigh = true;
			Start();
			GameObject flame = GameObjectPool.GetInstance().Find("flame02");
			Assert.Equal("flame02parent", flame.transform.parent.name);
			Assert.Equal(-10f, flame.transform.localPosition.z);
			// The flame's UIAnchor uses the main menu camera.
			Assert.Same(Find<Camera>("UI_MainMenu_Camera"), flame.GetComponent<UIAnchor>().uiCamera);
			SysInfoManager.SysLevelHigh = false;
			Start();
			// On a low-tier device the flames are not created at all.
			Assert.Null(Host.Find("flame01"));
		}
		finally
		{
			SysInfoManager.SysLevelHigh = high;
		}
	}
}
