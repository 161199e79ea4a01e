/*
 * Checks what happens on entering the main menu: the daily bonus, the limited offer, achievements,
 * quit, rate and the help pages. Played writes prefs before Start, and Reenter reloads the menu so
 * its entry logic runs again. Many checks search the host log for ad, analytics and URL calls
 * rather than reading screen state.
 */
using Jalrinor.Boxing.Achievements;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	// Prefs set before the start, in the test's own data folder.
	void Played(int lastDay, int loginDay)
	{
		// The path is set first so the prefs below are stored in this test's folder and not in
		// another test's.
		Application.persistentDataPath = data;
		BoxingPref.GetInstance().playedOnce = true;
		PlayerPrefs.SetInt(DailyBonusCheck.DAY, lastDay);
		FlurryLoggerUtils.GetInstance().login_day = loginDay;
	}

	static void Reenter()
	{
		Host.LoadLevel("BoxingMainMenu");
		Host.Wait(1);
	}

	[Fact]
	public void EntryAfterTheFirstFightShowsTheBonusAndGymGuideAndTheAdOnce()
	{
		// Last played today, so there is no bonus popup, but the bonus button is shown along with
		// the gym guide.
		Played(DailyBonusCheck.Today(), 0);
		Start();
		Assert.True(Shown("btn_mm_dailybonus"));
		Assert.False(Find<UISprite>("btn_mm_quickplay_guide").enabled);
		Assert.True(Find<UISprite>("btn_mm_gym_guide").enabled);
		// With showCareer set, re-entry opens CareerMap. Over both entries the full-screen ad and
		// the first-display event are each logged exactly once.
		BoxingMem.GetInstance().showCareer = true;
		Reenter();
		Assert.Equal("CareerMap", Game.Screen());
		Assert.Single(Host.Log.FindAll(l => l == "Adunion4Unity.ShowFullScreenAd 10"));
		Assert.Single(Host.Log.FindAll(l => l == "Flurry MainMenu_Displayed_First"));
	}

	[Fact]
	public void DailyBonusOfANewDayCreditsTodayOnce()
	{
		// With the last day set to yesterday and login_day 2, the popup opens with day 3 marked
		// taken and day 4 marked today.
		Played(DailyBonusCheck.Today() - 1, 2);
		BoxingVideoAds.GetInstance().SetCurrentCount(BoxingVideoAds.TYPE_ENERGY, 1);
		Start();
		Assert.Equal("DailyBonus", Game.Popup());
		Assert.True(Logged("Flurry DailyBonus_Open 4"));
		// On a new day the energy video-ad count is reset from 1 to 0.
		Assert.Equal(0, BoxingVideoAds.GetInstance().GetCurrentCount(BoxingVideoAds.TYPE_ENERGY));
		Assert.True(Shown("reward_day3/taken"));
		Assert.True(Shown("reward_day4/today"));
		Assert.False(Shown("reward_day4/taken"));
		// Tapping a future day changes nothing: the popup stays open and the coins stay at the
		// starting 500.
		Run("tap reward_day5");
		Assert.Equal("DailyBonus", Game.Popup());
		Assert.Equal(500, BoxingSqlite.GetInstance().GetCoins());
		Run("tap reward_day4");
		// Taking today's reward adds 400 coins, from 500 to 900.
		Assert.Equal(900, BoxingSqlite.GetInstance().GetCoins());
		Assert.False(Shown("dailybonuspanel"));
		Assert.False(Shown("btn_mm_dailybonus"));
		// Closing opens the running offer; today's reward is not given twice.
		Assert.Equal("Limited", Game.Popup());
		Run("tap closeDailyBonus");
		// Closing the limited offer that opened next must not credit today's reward a second time.
		Assert.Equal(900, BoxingSqlite.GetInstance().GetCoins());
	}

	[Fact]
	public void DailyBonusCountsOnlyConsecutiveDaysAfterTheFirstFight()
	{
		Start();
		Assert.False(Shown("btn_mm_dailybonus"));
		Assert.Equal("", Game.Popup());
		// A gap of two days breaks the streak. login_day drops to 0 and day 1 becomes today.
		Played(DailyBonusCheck.Today() - 2, 5);
		Reenter();
		Assert.Equal(0, FlurryLoggerUtils.GetInstance().login_day);
		Assert.True(Shown("reward_day1/today"));
		Run("tap close_dailybonus");
		Assert.Equal("Limited", Game.Popup());
		Assert.True(Shown("btn_mm_dailybonus"));
		Played(DailyBonusCheck.Today() - 1, 6);
		Reenter();
		// Yesterday with login_day 6 also reads 0 after entry.
		Assert.Equal(0, FlurryLoggerUtils.GetInstance().login_day);
		// The same day again: no popup.
		Reenter();
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void LimitedOfferIsBoughtWithBucks()
	{
		Start();
		Run("tap btn_mm_limited");
		Assert.Equal("Limited", Game.Popup());
		Assert.True(Host.Log.Exists(l => l.StartsWith("Flurry LimitedOffer_Open 86") && l.EndsWith(" Lobby")));
		Run("tap btn_ltobuy");
		// Taken with the next test, the numbers fit a starting balance of 20 bucks and a price of
		// 5. The purchase leaves 15, and removing 16 leaves 4, which is too few.
		Assert.Equal(15, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal(5500, BoxingSqlite.GetInstance().GetCoins());
		Assert.Equal(10, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal("", Game.Popup());
		Assert.False(Shown("btn_mm_limited"));
		Assert.Null(LTOffer.Get());
	}

	[Fact]
	public void LimitedOfferWithTooFewBucksOpensTheBucksScreenAndEnds()
	{
		Start();
		BoxingSqlite.GetInstance().DecreaseBucks(16);
		Run("tap btn_mm_limited", "tap close_limited");
		Assert.False(Shown("limitedtimeofferpanel"));
		// With too few bucks, buying opens the bucks screen and charges nothing.
		Run("tap btn_mm_limited", "tap btn_ltobuy");
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.Equal(4, BoxingSqlite.GetInstance().GetBucks());
		Assert.True(Logged("Flurry Bucks_Open LimitedOffer"));
		LTOffer offer = LTOffer.Get();
		// Moving the start back by one duration makes the offer expired. It is saved, so the next
		// entry hides the button.
		offer.Start -= offer.Duration;
		BoxingSqlite.GetInstance().Update(offer);
		Reenter();
		Assert.False(Shown("btn_mm_limited"));
		Assert.Equal(0, FlurryLoggerUtils.GetInstance().LimitedTimeLeft());
	}

	[Fact]
	public void AchievementsShowEachCounterAndCountThoseReached()
	{
		Start();
		// career2 = 1 marks item 2 done. freeCoins of 1500 is shown capped at 1000/1000 in item6.
		BoxingAchievement.GetInstance().career2 = 1;
		BoxingAchievement.GetInstance().freeCoins = 1500;
		Run("tap btn_mm_achieve");
		Assert.Equal("Achieve", Game.Popup());
		Assert.True(Logged("Flurry Achievement_Open 2"));
		Assert.False(Shown("item1/done"));
		Assert.True(Shown("item2/done"));
		Assert.Equal("1000/1000", Find<UILabel>("item6").text);
		Run("tap close_achievement");
		Assert.False(Shown("achievementspanel"));
	}

	[Fact]
	public void QuitOpensMoreGamesOrEndsTheGame()
	{
		Start();
		Run("back", "tap btn_quit_moregames");
		Assert.True(Logged("Application.OpenURL https://example.com/moregames"));
		Assert.Equal("", Game.Popup());
		Run("back");
		// Game.Run returns false once the game has ended.
		Assert.False(Game.Run("tap btn_quit_yes"));
	}

	[Fact]
	public void RateOpensTheStorePageOnlyFromTheMenuAndIsRemembered()
	{
		Start();
		// The rate button inside Options does not open the store page. Only rateframe01 on the
		// menu does, and it sets tutorialRate.
		Run("tap btn_options", "tap rate01");
		Assert.False(Logged("Application.OpenURL https://example.com/rate"));
		Run("back", "tap rateframe01");
		Assert.True(Logged("Application.OpenURL https://example.com/rate"));
		Assert.True(BoxingPref.GetInstance().tutorialRate);
		// Assist and Retire show and hide the rate panel directly, without taps.
		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.Rate);
		Assert.True(Shown("ratepanel"));
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Rate);
		Assert.False(Shown("ratepanel"));
	}

	[Fact]
	public void HelpArrowsTurnThePagesAndStopAtTheEnds()
	{
		Start();
		// The previous arrow on the first page leaves the gallery at index 0.
		Run("tap btn_help", "tap inv_arrows03_help");
		Jalrinor.UI.UIGallery gallery = Find<Jalrinor.UI.UIGallery>("help_uigallery");
		Assert.Equal(0, gallery.currentIndex);
		// PAGES taps of the next arrow stop at the last page, index PAGES - 1, because the extra
		// tap is ignored.
		for (int i = 0; i < HelpNext.PAGES; i++) Run("tap arrows01_help");
		Assert.Equal(HelpNext.PAGES - 1, gallery.currentIndex);
		Run("tap inv_arrows04_help");
		Assert.Equal(HelpNext.PAGES - 2, gallery.currentIndex);
	}
}
