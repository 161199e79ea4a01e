/*
 * Switches the shop to its specials page: the specials panel shows and the rings panel hides.
 */
using UnityEngine;

public class ShopSpecials : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Transform shop = goPool.Find("shoppanel").transform;
		shop.Find("specialpanel").gameObject.SetActiveRecursively(true);
		shop.Find("ringspanel").gameObject.SetActiveRecursively(false);
		OnExecuteEnd(commander, obj);
	}
}
