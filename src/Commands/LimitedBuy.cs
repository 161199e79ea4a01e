/*
 * Buys the current limited-time offer with bucks, or posts a bucks store event when the balance
 * falls short.
 */
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;

/// <summary>
/// Pays the offer's bucks price and credits its coins and energy; with too few bucks the bucks
/// screen opens in its place.
/// </summary>
public class LimitedBuy : BoxingCommand
{
	private LTOffer offer;

	public LimitedBuy(LTOffer offer)
	{
		this.offer = offer;
	}

	public override void Execute(Commander commander, object obj)
	{
		BoxingSqlite sqlite = BoxingSqlite.GetInstance();
		// The Limited screen is retired first, on every path, even when the offer is null.
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Limited);
		// An exact balance is enough; a null offer skips both branches and only ends the command.
		if (offer != null && sqlite.GetBucks() >= offer.Price)
		{
			sqlite.DecreaseBucks(offer.Price);
			sqlite.IncreaseCoins(offer.Coins);
			BoxingPref.GetInstance().energyCurrent += offer.Energy;
			// Bought is saved with the offer before the menu button is hidden.
			offer.Bought = true;
			sqlite.Update(offer);
			goPool.Find("btn_mm_limited").SetActiveRecursively(false);
			SoundManager.GetInstance().PlayEffect("fx_purchased");
			// Energy was raised directly on the prefs, so this event lets the energy display
			// update.
			EventManager.GetInstance().Post(new BoxingUIHandler.EnergyEvent(BoxingUIHandler.EnergyEvent.UPDATE));
			FlurryLoggerUtils.GetInstance().Consume("Bucks", offer.Price, "LimitedOffer");
		}
		else if (offer != null)
		{
			StoreEvent storeEvent = new StoreEvent();
			storeEvent.storeEventType = StoreEventType.Bucks;
			storeEvent.value = "Bucks";
			storeEvent.pid = "LimitedOffer";
			EventManager.GetInstance().Post(storeEvent);
		}
		OnExecuteEnd(commander, obj);
	}
}
