/*
 * Loads the player's boxer list on a YxThreadHandler worker and fills Items when the result
 * arrives; callers can then select a boxer by UID.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Utils.Timer;
using Jalrinor.UI;
using Jalrinor.Components;
using Jalrinor.Serialization.Json;
using Jalrinor.Excel.Json;

public class UIPlayerSelector : AbsListSelector<BoxerInfo> {

	public int playerIndex;

	void Awake () {
		SingletonScript<YxThreadHandler>.GetInstance().Run(() => {
			return BoxingSqlite.GetInstance().GetBoxerInfosWithPlayer();
		}, obj => {
			this.Items = obj;
		});
	}

	/// <summary>
	/// Scans every item, so the last UID match sets currentIndex; with no match the index stays
	/// unchanged before Current() is returned.
	/// </summary>
	public BoxerInfo SetCurrent(BoxerInfo boxerInfo) {
		for(int i = 0; i < Items.Count; i++) {
			if(GetItem(i).boxer.UID.Equals(boxerInfo.boxer.UID)) {
				this.currentIndex = i;
			}
		}
		return Current();
	}

}
