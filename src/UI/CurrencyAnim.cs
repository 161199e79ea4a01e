/*
 * Listens for CurrencyAnimEvent from Awake until OnDestroy; each event moves this object to the
 * event's anchor, sets the icon and count, and runs a coroutine that shows both children for
 * seconds and then hides them.
 */
using System.Collections;
using Jalrinor.Events;
using UnityEngine;

/// <summary>
/// Shows a bought amount, its icon and "+count", at the buy button for a while.
/// </summary>
public class CurrencyAnim : MonoBehaviour
{
	public class CurrencyAnimEvent : IEvent
	{
		public UIAnchor anchor;
		public string currency;
		public int currencyCount;
	}

	public float seconds = 1f;

	void Awake()
	{
		EventManager.GetInstance().Register<CurrencyAnimEvent>(OnCurrencyAnim);
		// Starts hidden, so nothing shows until an event arrives.
		Show(false);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<CurrencyAnimEvent>(OnCurrencyAnim);
	}

	void OnCurrencyAnim(CurrencyAnimEvent animEvent)
	{
		transform.position = animEvent.anchor.transform.position;
		// Any currency other than exactly "Bucks" gets the coin sprite.
		transform.Find("currencyanim_icon").GetComponent<UISprite>().spriteName = "Bucks".Equals(animEvent.currency) ? "money_01" : "coin_01";
		transform.Find("currencyanim_count").GetComponent<UILabel>().text = "+" + animEvent.currencyCount;
		StartCoroutine(Play());
	}

	IEnumerator Play()
	{
		Show(true);
		yield return new WaitForSeconds(seconds);
		Show(false);
	}

	void Show(bool show)
	{
		transform.Find("currencyanim_icon").gameObject.SetActiveRecursively(show);
		transform.Find("currencyanim_count").gameObject.SetActiveRecursively(show);
	}
}
