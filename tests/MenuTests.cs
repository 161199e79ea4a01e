/*
 * Covers basic menu navigation: the opening screen, Options through the fade, the help and credits
 * popups, and how back closes popups, opens the quit dialog and ignores quick repeats.
 */
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartOpensTheMainMenu()
	{
		Start();
		Assert.Equal("BoxingMainMenu", UnityEngine.Application.loadedLevelName);
		Assert.Equal("MainMenu", Game.Screen());
		Assert.True(Shown("mainmenupanel"));
		Assert.False(Shown("helppanel"));
		Assert.False(Shown("quitgamepanel"));
		Assert.True(Shown("btn_mm_achieve"));
	}

	[Fact]
	public void OptionsOpensThroughTheFadeAndBackReturns()
	{
		Start();
		// Set before Options opens, so the music toggle is drawn as off.
		BoxingPref.GetInstance().musicOn = false;
		Run("tap btn_options");
		Assert.Equal("Options", Game.Screen());
		Assert.False(Shown("mainmenupanel"));
		Assert.True(Shown("optionspanel"));
		Assert.Equal("toggle_off", Find<UISprite>("MusicToggle").spriteName);
		Assert.Equal("toggle_on", Find<UISprite>("SoundToggle").spriteName);
		Run("back");
		Assert.Equal("MainMenu", Game.Screen());
		Assert.True(Shown("mainmenupanel"));
		Assert.False(Shown("optionspanel"));
		// Nothing to go back to: the main menu stays.
		Run("tap btn11options");
		Assert.Equal("MainMenu", Game.Screen());
	}

	[Fact]
	public void HelpAndCreditsPopupsOpenAndClose()
	{
		Start();
		Run("tap btn_help");
		Assert.Equal("Help", Game.Popup());
		Assert.True(Shown("helppanel"));
		Run("tap close_help");
		Assert.False(Shown("helppanel"));
		Run("tap btn_credits");
		Assert.True(Shown("creditspanel"));
		Run("tap close_credits");
		Assert.False(Shown("creditspanel"));
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void BackOpensQuitOnTheMenuAndClosesAnOpenPopup()
	{
		Start();
		Run("back");
		Assert.Equal("QuitGame", Game.Popup());
		Assert.True(Shown("quitgamepanel"));
		Run("tap btn_quit_no");
		Assert.False(Shown("quitgamepanel"));
		Run("tap btn_help", "back");
		Assert.False(Shown("helppanel"));
		Assert.Equal("MainMenu", Game.Screen());
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void BackPressesWithinSixTenthsOfASecondCountOnce()
	{
		Start();
		// A raw Escape press comes first. A second back 0.1 s later falls inside the 0.6 s window
		// and is ignored, so the quit popup opened by the first press stays open.
		UnityEngine.Host.PressKey(UnityEngine.KeyCode.Escape);
		UnityEngine.Host.RunFrame(0.1f);
		Run("back");
		// The second press closed the quit popup again only if it was not swallowed.
		Assert.True(Shown("quitgamepanel"));
	}
}
