/*
 * Switches the shop to its rings page: the rings panel shows and the specials panel hides.
 */
using UnityEngine;

public class ShopRings : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Transform shop = goPool.Find("shoppanel").transform;
		shop.Find("ringspanel").gameObject.SetActiveRecursively(true);
		shop.Find("specialpanel").gameObject.SetActiveRecursively(false);
		OnExecuteEnd(commander, obj);
	}
}
