public static partial class SceneTable
{
	// The bought amount shown at the buy button.
	static void BoxingMainMenu_Shop()
	{
		Add<CurrencyAnim>("currencyanim");
	}
}
