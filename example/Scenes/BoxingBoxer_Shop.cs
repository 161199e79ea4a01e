public static partial class SceneTable
{
	// The tutorial gift's amount shown at its button.
	static void BoxingBoxer_Shop()
	{
		Add<CurrencyAnim>("currencyanim");
	}
}
