using System.Collections.Generic;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// Shows the career map on the last career open to the player, or hides it.
/// </summary>
public class CareerShow : BoxingCommand
{
	private bool show;

	public CareerShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("careermappanel").SetActiveRecursively(show);
		if (show) {
			List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
			for (int i = 0; i < careers.Count; i++) {
				if (!CareerManager.CareerState.Unavailable.ToString().Equals(careers[i].State)) {
					goPool.FindComponent<UIGallery>("career_uigallery").currentIndex = i;
				}
			}
			Show();
		}
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// The gallery's career: its name, its state and its lock.
	/// </summary>
	public static void Show()
	{
		GameObjectPool pool = GameObjectPool.GetInstance();
		Career career = BoxingSqlite.GetInstance().GetCareers()[pool.FindComponent<UIGallery>("career_uigallery").currentIndex];
		pool.FindComponent<UILabel>("career_name").text = career.Name;
		pool.FindComponent<UILabel>("career_state").text = career.State;
		pool.Find("career_lock").SetActiveRecursively(CareerManager.CareerState.Unavailable.ToString().Equals(career.State));
	}
}
