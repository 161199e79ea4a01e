using Jalrinor.Excel.Json;

/// <summary>
/// Fills the player's attributes and the coin price of each paid training.
/// </summary>
public class BoxerGym : BoxingCommand
{
	// The attributes that addexp01..addexp05 raise, in that order.
	public static readonly string[] Attributes = { "Power", "Speed", "Stamina", "Defense", "Technique" };

	public override void Execute(Commander commander, object obj)
	{
		ShowAttributes("attr", BoxingSqlite.GetInstance().GetPlayerInfo().boxer);
		for (int i = 1; i <= Attributes.Length; i++) {
			goPool.FindComponent<UILabel>("addexpcoins0" + i).text = GlobalHelper.TrainingCoins.ToString();
		}
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// Shows each attribute of the boxer in the label named prefix01..prefix05.
	/// </summary>
	public static void ShowAttributes(string prefix, Boxer boxer)
	{
		for (int i = 0; i < Attributes.Length; i++) {
			GameObjectPool.GetInstance().FindComponent<UILabel>(prefix + "0" + (i + 1)).text = typeof(Boxer).GetField(Attributes[i]).GetValue(boxer).ToString();
		}
	}
}
