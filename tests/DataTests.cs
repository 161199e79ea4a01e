/*
 * Checks the game's stored data and its links to the native side: first-start defaults and what a
 * second start keeps, the boxer and scene lists, purchases and video rewards, native messages, and
 * the sound prefs. Currency and energy changes are read back from BoxingSqlite and BoxingPref.
 * Videos shows a rewarded video for a key and then sends the host one finished video, so each loop
 * pass is one complete view. Db and Ads are read through their singletons on each use.
 */
using System.IO;
using System.Reflection;
using Jalrinor.Events;
using Jalrinor.Stores;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
	static BoxingSqlite Db { get { return BoxingSqlite.GetInstance(); } }
	static BoxingVideoAds Ads { get { return BoxingVideoAds.GetInstance(); } }

	void Videos(string key, int count)
	{
		for (int i = 0; i < count; i++) {
			Ads.ShowVideo(key);
			Run("video 1");
		}
	}

	[Fact]
	public void FirstStartMakesTheDataAndASecondStartKeepsWhatChanged()
	{
		// A first start writes boxing.db in the data folder, seeds 500 coins, 20 bucks and 5
		// energy, and logs the first-display event.
		Start();
		Assert.True(Logged("Flurry MainMenu_Displayed_First"));
		Assert.Equal(500, Db.GetCoins());
		Assert.Equal(20, Db.GetBucks());
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);
		Assert.True(File.Exists(Path.Combine(data, "boxing.db")));
		// One normal video gives a buck and one energy is spent; after native exit a second start
		// reads 21 bucks and 4 energy back and does not log the first display again.
		Videos("normal", 1);
		BoxingPref.DecreaseEnergy();
		Run("native exit");
		Start();
		Assert.Equal(21, Db.GetBucks());
		Assert.Equal(4, BoxingPref.GetInstance().energyCurrent);
		Assert.False(Logged("Flurry MainMenu_Displayed_First"));
	}

	[Fact]
	public void BoxerListsArriveInALaterFrameAndRingsAtAwake()
	{
		Start();
		// The scene list is filled as the level loads, while player 2's list stays null until the
		// host runs a frame.
		Host.LoadLevel("BoxingSelectBoxer");
		UIPlayerSelector player2 = Find<UIPlayerSelector>("UIPlayer2");
		Assert.Null(player2.Items);
		Assert.Equal(5, Find<UISceneSelector>("Scene").Items.Count);
		Host.RunFrame(0.1f);
		// After one frame player 1 shows B01 and player 2 lists six boxers.
		Assert.Equal("B01", Find<UIPlayerSelector>("UIPlayer1").Current().boxer.UID);
		Assert.Equal(6, player2.Items.Count);
		// Setting B04 shows Big Sam; a boxer with an unknown UID still gives Big Sam, the one set
		// just before.
		Assert.Equal("Big Sam", player2.SetCurrent(new BoxerInfo(Db.GetBoxer("B04"))).Name);
		Assert.Equal("Big Sam", player2.SetCurrent(new BoxerInfo(new Jalrinor.Excel.Json.Boxer { UID = "none" })).Name);
	}

	[Fact]
	public void AIGameManagerLinksTheBoxersThenLoadsPlayerOneThenAnOpponent()
	{
		Start();
		// The object stays inactive while both boxers are wired in, so the manager's Awake runs
		// only once player1 and player2 are set; activation then links each as the other's
		// opponent.
		GameObject game = new GameObject("game");
		game.active = false;
		AIGameManager ai = game.AddComponent<AIGameManager>();
		ai.player1 = new GameObject("boxer1").AddComponent<BoxerController>();
		ai.player2 = new GameObject("boxer2").AddComponent<BoxerController>();
		game.active = true;
		Assert.Same(ai.player2, ai.player1.Opponent);
		Assert.Same(ai.player1, ai.player2.Opponent);
		Assert.Null(ai.player1.BoxerInfo);
		// Player 1's boxer info, B01, arrives after one frame, and the opponent's only after a
		// second frame, as a boxer other than B01.
		Host.RunFrame(0.1f);
		Assert.Equal("B01", ai.player1.GetComponent<InitializerBoxer>().boxerInfo.boxer.UID);
		Assert.Null(ai.player2.BoxerInfo);
		Host.RunFrame(0.1f);
		Assert.NotEqual("B01", ai.player2.GetComponent<InitializerBoxer>().boxerInfo.boxer.UID);
	}

	[Fact]
	public void PurchaseSuccessCreditsTheCoinOrBucksPack()
	{
		Start();
		int posted = 0;
		EventManager.GetInstance().Register<StoreEvent>(e => posted++);
		// Pack 2 credits 6000 coins, 500 to 6500, and plays fx_coins; pack 7 credits 25 bucks, 20
		// to 45, and plays fx_bucks; each purchase posts one StoreEvent.
		Host.SendNativeMessage("UnityHandler", "OnPurchaseSuccess", "2");
		Assert.Equal(6500, Db.GetCoins());
		Assert.True(Find<AudioSource>("fx_coins").isPlaying);
		Assert.Contains(Host.Log, line => line.StartsWith("Flurry Currency_Purchased Coins 6000"));
		Host.SendNativeMessage("UnityHandler", "OnPurchaseSuccess", "7");
		Assert.Equal(45, Db.GetBucks());
		Assert.True(Find<AudioSource>("fx_bucks").isPlaying);
		Assert.Equal(2, posted);
	}

	[Fact]
	public void VideoRewardsTheRememberedKeyAndShowsItInThePopup()
	{
		Start();
		// Three normal videos give a buck each, 20 to 23, with the money icon in the reward popup;
		// the fourth gives 40 coins, 500 to 540, and the normal count in prefs reaches 4.
		Videos("normal", 3);
		Assert.Equal(23, Db.GetBucks());
		Assert.Equal("VideoReward", Game.Popup());
		Assert.True(Shown("videorewardpanel"));
		Assert.Equal("money_01", Find<UISprite>("videoreward_icon01").spriteName);
		Videos("normal", 1);
		Assert.Equal(540, Db.GetCoins());
		Assert.Equal("coin_01", Find<UISprite>("videoreward_icon01").spriteName);
		Assert.Equal("x40", Find<UILabel>("videoreward_count").text);
		Assert.Equal(4, PlayerPrefs.GetInt("normal"));
		// A finished video with no ShowVideo before it credits nothing.
		Run("video 1");
		Assert.Equal(540, Db.GetCoins());
	}

	[Fact]
	public void NativeResumePostsEnergyExitClosesTheDataFullScreenClosedClosesQuit()
	{
		Start();
		string energy = null;
		EventManager.GetInstance().Register<BoxingUIHandler.EnergyEvent>(e => energy = e.type);
		// Native resume posts an energy update; back on the main menu opens the quit popup, and
		// the full-screen-closed message hides it and clears the popup.
		Run("native resume");
		Assert.Equal("update", energy);
		Run("back");
		Assert.Equal("QuitGame", Game.Popup());
		Run("native fullscreenclosed");
		Assert.False(Shown("quitgamepanel"));
		Assert.Equal("", Game.Popup());
		// Native exit closes the database, leaving the private connection field null, which is
		// read here by reflection.
		Run("native exit");
		Assert.Null(typeof(BoxingSqlite).GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Db));
	}

	[Fact]
	public void EnergyVideoOnceADayBucksThreeADayAndResetClearsThem()
	{
		Start();
		// An energy video raises energy from 2 to 3 and then becomes unavailable, so a second one
		// adds nothing.
		BoxingPref.GetInstance().energyCurrent = 2;
		Videos("energy", 1);
		Assert.Equal(3, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal("energy_01", Find<UISprite>("videoreward_icon01").spriteName);
		Assert.False(Ads.IsKeyAvailable("energy"));
		Videos("energy", 1);
		Assert.Equal(3, BoxingPref.GetInstance().energyCurrent);
		// Three bucks videos give 3 bucks, 20 to 23, and use up that key while coins stays
		// available; Reset makes energy and bucks available again.
		Videos("bucks", 3);
		Assert.Equal(23, Db.GetBucks());
		Assert.False(Ads.IsKeyAvailable("bucks"));
		Assert.True(Ads.IsKeyAvailable("coins"));
		Ads.Reset();
		Assert.True(Ads.IsKeyAvailable("energy"));
		Assert.True(Ads.IsKeyAvailable("bucks"));
	}

	[Fact]
	public void SoundAndMusicFollowThePrefs()
	{
		Start();
		// Music plays after start; turning musicOn off and calling CheckAndPlay stops it.
		AudioSource music = Find<AudioSource>(SoundManager.MUSIC);
		Assert.True(music.isPlaying);
		BoxingPref.GetInstance().musicOn = false;
		SoundManager.GetInstance().CheckAndPlay();
		Assert.False(music.isPlaying);
		// With soundOn off the help button plays no pop-out effect; with it on, StopEffect stops
		// an effect that PlayEffect started.
		BoxingPref.GetInstance().soundOn = false;
		Run("tap btn_help");
		Assert.False(Find<AudioSource>("fx_menu_popout").isPlaying);
		BoxingPref.GetInstance().soundOn = true;
		SoundManager.GetInstance().PlayEffect("fx_breath");
		SoundManager.GetInstance().StopEffect("fx_breath");
		Assert.False(Find<AudioSource>("fx_breath").isPlaying);
	}
}
