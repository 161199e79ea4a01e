using Jalrinor.Events;
using UnityEngine;

public class CurrencyAnim : MonoBehaviour
{
	public class CurrencyAnimEvent : IEvent
	{
		public UIAnchor anchor;
		public string currency;
		public int currencyCount;
	}
}
