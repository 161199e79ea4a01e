/*
 * Tests for the game's shop, currency, energy and video-reward screens, driven through the
 * GameTest base. Each test calls Start(), feeds scripted input to Run (taps, "back", "wait" and
 * "video" steps), then checks the current screen or popup, which objects are shown, logged
 * analytics lines and stored balances. Bucks and coins are read through the BoxingSqlite
 * singleton; energy and guide flags live in the BoxingPref singleton, which tests also write
 * directly to set up a case. Some flows start from an event posted to EventManager rather than
 * from a tap.
 */
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Each access fetches the singleton again, so these are shorthand rather than cached copies.
	/// </summary>
	static BoxingSqlite Db { get { return BoxingSqlite.GetInstance(); } }
	static BoxingPref Pref { get { return BoxingPref.GetInstance(); } }

	[Fact]
	public void CurrencyScreensListThePacksAndBuyingCreditsNothing()
	{
		Start();
		Run("tap money01");
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.True(Logged("Flurry Bucks_Open PlusButton"));
		Assert.Equal("60", Game.Button("bucks3/count").GetComponent<UILabel>().text);
		Assert.Equal(2, ((Bucks)Game.Button("bucks2/btn_buycurrency").GetComponent<UICurrency>().currency).NO);
		// Purchases here end "unpaid", so balances must stay at their starting values: 20 bucks
		// and 500 coins.
		Run("tap bucks2/btn_buycurrency", "tap btn11bucks");
		Assert.True(Logged("Platform.Purchase 7: unpaid"));
		Assert.Equal(20, Db.GetBucks());
		Assert.Equal("MainMenu", Game.Screen());
		// Pressing back after starting a coin purchase still returns to the main menu.
		Run("tap frame02", "tap coins6/btn_buycurrency", "back");
		Assert.True(Logged("Platform.Purchase 5: unpaid"));
		Assert.Equal(500, Db.GetCoins());
		Assert.Equal("MainMenu", Game.Screen());
	}

	[Fact]
	public void ShopSwitchesTabsAndGoesBack()
	{
		Start();
		Run("tap btn21", "tap btn12");
		Assert.Equal("Shop", Game.Screen());
		Assert.True(Shown("shoppanel/ringspanel"));
		Assert.False(Shown("shoppanel/specialpanel"));
		Run("tap btn_special");
		Assert.False(Shown("shoppanel/ringspanel"));
		Assert.True(Shown("shoppanel/specialpanel"));
		// Opening the bucks screen from the shop hides the shop panel, and back then lands on the
		// main menu rather than the shop.
		Run("tap btn_rings", "tap btn11ss");
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.False(Shown("shoppanel"));
		Run("back");
		Assert.Equal("MainMenu", Game.Screen());
	}

	[Fact]
	public void BucksStoreEventOpensTheBucksScreenWithItsSource()
	{
		Start();
		StoreEvent storeEvent = new StoreEvent();
		storeEvent.storeEventType = StoreEventType.Bucks;
		storeEvent.value = "Bucks";
		// The pid becomes the source in the analytics line, here "SkillLocked".
		storeEvent.pid = "SkillLocked";
		EventManager.GetInstance().Post(storeEvent);
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.True(Logged("Flurry Bucks_Open SkillLocked"));
	}

	[Fact]
	public void EnergyRefillPaysAndFillsOnlyBelowAFullBar()
	{
		Start();
		Run("tap btn_energy");
		// At the starting energy the energy popup doesn't open; lowering energy to 2 makes it
		// open.
		Assert.Equal("", Game.Popup());
		Pref.energyCurrent = 2;
		Run("tap energy01");
		Assert.Equal("Energy", Game.Popup());
		Run("tap btn_energybuy");
		// The refill costs 5 bucks (20 - 5 = 15) and raises energy to 5, closing the popup.
		Assert.Equal(15, Db.GetBucks());
		Assert.Equal(5, Pref.energyCurrent);
		Assert.False(Shown("energypanel"));
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void EnergyRefillWithTooFewBucksOpensTheBucksScreen()
	{
		Start();
		Pref.energyCurrent = 0;
		// 20 - 16 leaves 4 bucks, below the 5-bucks price, so the refill is refused and the
		// balance stays 4.
		Db.DecreaseBucks(16);
		Run("tap frame03", "tap btn_energybuy");
		Assert.False(Shown("energypanel"));
		Assert.Equal("CurrencyBucks", Game.Screen());
		Assert.True(Logged("Flurry Bucks_Open Energy"));
		Assert.Equal(4, Db.GetBucks());
	}

	[Fact]
	public void EnergyGuideOpensOnceAtNoEnergyWhileNotificationsAreOff()
	{
		Start();
		Pref.energyCurrent = 1;
		// At energy 1 the guide doesn't appear on close; only at 0 does it.
		Run("tap btn_energy", "tap close_energy");
		Assert.Equal("", Game.Popup());
		Pref.energyCurrent = 0;
		Run("tap btn_energy", "tap close_energy");
		Assert.Equal("EnergyGuide", Game.Popup());
		Assert.True(Shown("energynotificationpanel"));
		Run("tap close_energynotificationguide", "tap btn_energy", "tap close_energy");
		Assert.Equal("", Game.Popup());
		// Clearing energyOpened lets the guide show again; tapping its button sets energyOn, after
		// which it no longer appears even when the flag is cleared.
		Pref.energyOpened = false;
		Run("tap btn_energy", "tap close_energy", "tap btn_energynotificationguide");
		Assert.True(Pref.energyOn);
		Assert.False(Shown("energynotificationpanel"));
		Pref.energyOpened = false;
		Run("tap btn_energy", "tap close_energy");
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void VideoRewardShowsItsIconAndCount()
	{
		Start();
		Pref.energyCurrent = 4;
		Run("tap btn_energy");
		BoxingVideoAds.GetInstance().ShowVideo(BoxingVideoAds.TYPE_ENERGY);
		// Finishing the energy video adds 1 energy (4 to 5) and shows an x1 reward.
		Run("video 1");
		Assert.False(Shown("energypanel"));
		Assert.Equal("VideoReward", Game.Popup());
		Assert.Equal("energy_01", Find<UISprite>("videoreward_icon01").spriteName);
		Assert.Equal("x1", Find<UILabel>("videoreward_count").text);
		Assert.Equal(5, Pref.energyCurrent);
		Run("tap btn_videoreward");
		Assert.False(Shown("videorewardpanel"));
		BoxingVideoAds.GetInstance().ShowVideo(BoxingVideoAds.TYPE_COINS);
		Run("video 2");
		Assert.Equal("coin_01", Find<UISprite>("videoreward_icon01").spriteName);
		Assert.Equal("x40", Find<UILabel>("videoreward_count").text);
		Run("tap close_videoreward");
		Assert.Equal("", Game.Popup());
	}

	[Fact]
	public void CurrencyAnimShowsTheBoughtAmountForASecond()
	{
		Start();
		CurrencyAnim.CurrencyAnimEvent animEvent = new CurrencyAnim.CurrencyAnimEvent();
		animEvent.anchor = Find<UIAnchor>("btn_buycurrency");
		animEvent.currency = "Bucks";
		animEvent.currencyCount = 25;
		EventManager.GetInstance().Post(animEvent);
		Assert.True(Shown("currencyanim_count"));
		Assert.Equal("+25", Find<UILabel>("currencyanim_count").text);
		Assert.Equal("money_01", Find<UISprite>("currencyanim_icon").spriteName);
		// Waiting 1.1 seconds passes the one-second display time, so the icon is hidden.
		Run("wait 1.1");
		Assert.False(Shown("currencyanim_icon"));
	}
}
