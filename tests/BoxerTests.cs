/*
 * Drives the boxer screens through the test host: the first-visit nation and name choice, the
 * tutorial coin gift, the profile pages, and the gym with its paid training and skill slots. Each
 * test starts the game and sends taps, typed text, back presses and waits through Run. It then
 * checks the screen or popup on show, which widgets are shown and what the labels say. Saved
 * player, boxer and preference values are read back from BoxingSqlite and BoxingPref to confirm
 * what the screens stored.
 */
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class BoxerTests : GameTest
{
	/// <summary>
	/// Fetched on each call, so each assert sees the values stored at that point of the test.
	/// </summary>
	static Player Player()
	{
		return BoxingSqlite.GetInstance().GetPlayer();
	}

	/// <summary>
	/// Find is given the widget's name, as Shown is, and the label's current text is returned.
	/// </summary>
	static string Label(string name)
	{
		return Find<UILabel>(name).text;
	}

	// The main menu with the profile tutorial done, then the gym.
	void Gym()
	{
		Start();
		BoxingPref.GetInstance().tutorialProfile = true;
		Run("tap btn_mm_gym");
	}

	[Fact]
	public void NewPlayerChoosesNationAndNameThenSeesTheProfile()
	{
		// With the profile tutorial not done, the profile button opens the boxer choice screen at
		// the nation step with the gift offer, not the profile.
		Start();
		Run("tap btn_mm_profile");
		Assert.Equal("BoxerChoose", Game.Screen());
		Assert.True(Shown("chooseyourfighterpanel"));
		Assert.True(Shown("btn_tutorialgift"));
		Assert.True(Shown("flagpanel01"));
		Assert.False(Shown("namepanel01"));
		// inv_arrows3continent moves to Europe, whose first flag tap shows Germany; nation_next
		// then saves that nation's code, DE, and hides the flag panel.
		Run("tap inv_arrows3continent", "tap flag01");
		Assert.Equal("Europe", Label("continent01"));
		Assert.Equal("Germany", Label("nation01"));
		Run("tap nation_next");
		Assert.Equal("DE", Player().Nation);
		Assert.False(Shown("flagpanel01"));
		// The first next02 moves on to the name step on the same screen; the typed name shows in
		// name10 before anything is saved.
		Run("tap next02");
		Assert.Equal("BoxerChoose", Game.Screen());
		Run("tap nameframe100", "type Rocky");
		Assert.Equal("Rocky", Label("name10"));
		// The second next02 saves the name, opens the profile and marks the profile tutorial done.
		Run("tap next02");
		Assert.Equal("BoxerProfile", Game.Screen());
		Assert.Equal("Rocky", Player().Name);
		Assert.True(BoxingPref.GetInstance().tutorialProfile);
		Assert.True(Shown("chooseyourfighterpanel"));
		Assert.False(Shown("namepanel01"));
		Assert.Equal("Germany", Label("profilenation"));
		// On this first visit the profile offers pr_next, which leads to the main menu, in place
		// of btn11profile.
		Assert.True(Shown("pr_next"));
		Assert.False(Shown("btn11profile"));
		Run("tap pr_next");
		Assert.Equal("MainMenu", Game.Screen());
	}

	[Fact]
	public void ContinentsAndNationsWrapAndBackSavesTheShownNation()
	{
		// Starts straight in the boxer scene; the gift popup is closed before the continent arrows
		// are used.
		Start("BoxingBoxer");
		// arrows2continent from the starting continent reaches Oceania, whose first flag tap shows
		// Australia.
		Run("tap close_tutorialgift", "tap arrows2continent");
		Assert.Equal("Oceania", Label("continent01"));
		Run("tap flag01");
		Assert.Equal("Australia", Label("nation01"));
		// After inv_arrows3continent, three flag01 taps step through that continent's nations to
		// China.
		Run("tap inv_arrows3continent", "tap flag01", "tap flag01", "tap flag01");
		Assert.Equal("China", Label("nation01"));
		// Back on the nation step saves the nation on show, CN, and moves on to the name panel.
		Run("back");
		Assert.Equal("CN", Player().Nation);
		Assert.True(Shown("namepanel01"));
	}

	[Fact]
	public void TutorialGiftIsCreditedOnceAndCloseCreditsNothing()
	{
		Start("BoxingBoxer");
		// Closing the gift hides it but credits nothing: the coins stay at the starting 500.
		Run("tap close_tutorialgift");
		Assert.False(Shown("btn_tutorialgift"));
		Assert.Equal(500, Player().Coins);
		// A new start offers the gift again for 300 coins, and back on the popup claims it: 500 +
		// 300 = 800, with +300 in the currency animation, then the flag panel.
		Start("BoxingBoxer");
		Assert.Equal("300", Label("tutorialgiftcount"));
		Run("back");
		Assert.False(Shown("btn_tutorialgift"));
		Assert.Equal(800, Player().Coins);
		Assert.Equal("+300", Find<UILabel>("currencyanim_count").text);
		Assert.True(Shown("flagpanel01"));
		// Once claimed, the gift is not shown again, and running its TutorialReward command by
		// hand adds nothing to the 800.
		Start("BoxingBoxer");
		Assert.False(Shown("btn_tutorialgift"));
		new TutorialReward(Find<Jalrinor.UI.UIEvent>("btn_tutorialgift")).Execute(Commander.GetInstance(), null);
		Assert.Equal(800, Player().Coins);
	}

	[Fact]
	public void ProfileShowsThePlayersBoxerAndTurnsPages()
	{
		Start();
		// With the profile tutorial marked done, the profile button goes straight to the profile,
		// which shows the database player's name and btn11profile, not pr_next.
		BoxingPref.GetInstance().tutorialProfile = true;
		Run("tap btn_mm_profile");
		Assert.Equal("BoxerProfile", Game.Screen());
		Assert.Equal(BoxingSqlite.GetInstance().GetPlayerInfo().Name, Label("profilename"));
		Assert.True(Shown("btn11profile"));
		Assert.False(Shown("pr_next"));
		// Pages wrap: arrows2 from page 1 gives 15/15, and two inv_arrows3 taps from there go to
		// 1/15, then 2/15.
		Run("tap arrows2");
		Assert.Equal("15/15", Label("profilepage"));
		Run("tap inv_arrows3", "tap inv_arrows3");
		Assert.Equal("2/15", Label("profilepage"));
		// Tapping beltframe01 jumps to the last page, 15/15, and back then returns to the main
		// menu level.
		Run("tap beltframe01");
		Assert.Equal("15/15", Label("profilepage"));
		Run("back");
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void GymMenuPlaysItsTutorialOnceAndLoadsTheExercise()
	{
		Gym();
		// Entering the gym sets gymOnce and shows the gym tutorial over the training panel; attr01
		// starts at 10.
		Assert.True(BoxingPref.GetInstance().gymOnce);
		Assert.Equal("BoxerGym", Game.Screen());
		Assert.Equal("10", Label("attr01"));
		Assert.True(Shown("training01"));
		Assert.True(Shown("UI_Tutorial_GymMain"));
		// After back and a screen tap the gym is still shown, with the tutorial closed and marked
		// done.
		Run("back", "screentap");
		Assert.Equal("BoxerGym", Game.Screen());
		Assert.False(Shown("UI_Tutorial_GymMain"));
		Assert.True(BoxingPref.GetInstance().tutorialGymMain);
		// Leaving by btn11gym and coming back from the main menu does not show the tutorial again.
		Run("tap btn11gym", "tap btn_mm_gym");
		Assert.False(Shown("UI_Tutorial_GymMain"));
		// frame62 loads the gym exercise level and passes the squat exercise in its scene params.
		Run("tap frame62");
		Assert.Equal("BoxingGym", Application.loadedLevelName);
		BoxingGymSceneParam param = (BoxingGymSceneParam)SceneManager.GetInstance().GetSceneParams("BoxingGym");
		Assert.Equal(GymExercise.ExerciseType.Squat, param.exerciseType);
	}

	[Fact]
	public void PaidTrainingRaisesTheAttributeOrOpensTheCoinsScreen()
	{
		Gym();
		// One paid training on attr03 raises stamina from 10 to 11 and takes 100 coins, 500 to
		// 400.
		Run("tap addexp03");
		Assert.Equal("11", Label("attr03"));
		Assert.Equal(11, BoxingSqlite.GetInstance().GetPlayerInfo().boxer.Stamina);
		Assert.Equal(400, Player().Coins);
		// At 50 coins, below that 100, training attr01 opens the coins screen instead, leaving
		// power at 10 and the coins at 50.
		BoxingSqlite.GetInstance().DecreaseCoins(350);
		Run("tap addexp01");
		Assert.Equal("CurrencyCoins", Game.Screen());
		Assert.Equal(10, BoxingSqlite.GetInstance().GetPlayerInfo().boxer.Power);
		Assert.Equal(50, Player().Coins);
	}

	[Fact]
	public void SkillSlotsOpenTheirListsAndTheSecondIsUnlockedForBucks()
	{
		Gym();
		// ragepunch01 opens the Skill popup for slot 1; skill01 opens the RagePunch list, where
		// slot 2 is locked.
		Run("tap ragepunch01");
		Assert.Equal("Skill", Game.Popup());
		Assert.Equal("1", Label("skillslot"));
		Assert.False(Shown("gympanel05"));
		Run("tap skill01");
		Assert.Equal("RagePunch", Game.Popup());
		Assert.True(Shown("ragepunch02_lock"));
		// Unlocking slot 2 costs 10 bucks, 20 to 10, and returns to the Skill popup, now for slot
		// 2.
		Run("tap ragepunch02", "tap btn_skilllocked");
		Assert.Equal(10, Player().Bucks);
		Assert.Equal("Skill", Game.Popup());
		Assert.Equal("2", Label("skillslot"));
		// After frame50, ragepunch02_add shows in place of ragepunch02_lock.
		Run("tap frame50");
		Assert.False(Shown("ragepunch02_lock"));
		Assert.True(Shown("ragepunch02_add"));
		// Closing the punch list and waiting 2 s leaves neither gympanel04 nor gympanel05 shown.
		Run("tap close_punch", "wait 2");
		Assert.False(Shown("gympanel05"));
		Assert.False(Shown("gympanel04"));
	}

	[Fact]
	public void SkillLockedPopupShowsTheLockOnHidingAndTooFewBucksOpenTheBucksScreen()
	{
		Gym();
		// A locked slot opens the SkillLocked popup; with the skillLocked pref cleared, closing it
		// shows the slot's add sign.
		Run("tap ragepunch02");
		Assert.Equal("SkillLocked", Game.Popup());
		BoxingPref.GetInstance().skillLocked = false;
		Run("tap close_skilllocked");
		Assert.True(Shown("ragepunch02_add"));
		// With the pref set again and bucks cut from 20 to 5, below the 10 an unlock costs, the
		// unlock button opens the bucks screen, logs the Flurry event and spends nothing.
		BoxingPref.GetInstance().skillLocked = true;
		BoxingSqlite.GetInstance().DecreaseBucks(15);
		Run("tap ragepunch02", "tap btn_skilllocked");
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.True(Logged("Flurry Bucks_Open SkillLocked"));
		Assert.True(BoxingPref.GetInstance().skillLocked);
		Assert.Equal(5, Player().Bucks);
	}
}
