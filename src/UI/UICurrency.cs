using UnityEngine;

/// <summary>
/// The store pack (Coins or Bucks) that a buy button stands for.
/// </summary>
public class UICurrency : MonoBehaviour
{
	public object currency;

	/// <summary>
	/// Fills a pack's place in the panel: its buy button holds the pack, with its count and price.
	/// </summary>
	public static void Show(string panelName, string packName, object currency, int count, float price)
	{
		Transform pack = GameObjectPool.GetInstance().Find(panelName).transform.Find(packName);
		pack.Find("btn_buycurrency").GetComponent<UICurrency>().currency = currency;
		pack.Find("count").GetComponent<UILabel>().text = count.ToString();
		pack.Find("price").GetComponent<UILabel>().text = "$" + price;
	}
}
