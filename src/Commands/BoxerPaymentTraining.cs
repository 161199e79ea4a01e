/*
 * Spends coins to raise one boxer attribute by a fixed step, or posts a Training-tagged coins
 * event when the balance is short.
 */
using System.Reflection;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

/// <summary>
/// Paid training: addexp01..addexp05 raise their attribute by TrainingStep for TrainingCoins; with
/// too few coins the coins screen opens instead.
/// </summary>
public class BoxerPaymentTraining : BoxingCommand
{
	/// <summary>
	/// Holds addexp plus a one-based number from character six on; for example, addexp03 gives 3,
	/// which picks BoxerGym.Attributes[2].
	/// </summary>
	private string buttonName;

	public BoxerPaymentTraining(string buttonName)
	{
		this.buttonName = buttonName;
	}

	public override void Execute(Commander commander, object obj)
	{
		BoxingSqlite sqlite = BoxingSqlite.GetInstance();
		// A balance exactly equal to TrainingCoins is enough.
		if (sqlite.GetCoins() < GlobalHelper.TrainingCoins) {
			BoxingUIHandler.CurrencyEvent currencyEvent = new BoxingUIHandler.CurrencyEvent();
			currencyEvent.currency = BoxingUIHandler.Currency.Coins;
			currencyEvent.value = "Training";
			EventManager.GetInstance().Post(currencyEvent);
		} else {
			sqlite.DecreaseCoins(GlobalHelper.TrainingCoins);
			Boxer boxer = sqlite.GetPlayerInfo().boxer;
			// The attribute is looked up by name through reflection and cast to int, so it must be
			// a public int field of Boxer.
			FieldInfo field = typeof(Boxer).GetField(BoxerGym.Attributes[int.Parse(buttonName.Substring(6)) - 1]);
			field.SetValue(boxer, (int)field.GetValue(boxer) + GlobalHelper.TrainingStep);
			sqlite.Update(boxer);
			BoxerGym.ShowAttributes("attr", boxer);
			SoundManager.GetInstance().PlayEffect("fx_purchased");
			FlurryLoggerUtils.GetInstance().Consume("Coins", GlobalHelper.TrainingCoins, buttonName);
		}
		OnExecuteEnd(commander, obj);
	}
}
