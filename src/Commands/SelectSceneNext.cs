using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class SelectSceneNext : BoxingCommand
{
	private bool next;

	public SelectSceneNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		UIGallery gallery = goPool.FindComponent<UIGallery>("scene_uigallery");
		gallery.currentIndex = Step(gallery.currentIndex, next, goPool.FindComponent<UISceneSelector>("Scene").Items.Count);
		Show();
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// The index after (or before) this one in a list of count, wrapping round.
	/// </summary>
	public static int Step(int index, bool next, int count)
	{
		return (index + (next ? 1 : count - 1)) % count;
	}

	/// <summary>
	/// Fills the ring screen: the ring's name and lock, the round count and the round time.
	/// </summary>
	public static void Show()
	{
		GameObjectPool pool = GameObjectPool.GetInstance();
		Scene scene = pool.FindComponent<UISceneSelector>("Scene").GetItem(pool.FindComponent<UIGallery>("scene_uigallery").currentIndex);
		pool.FindComponent<UILabel>("scene_name").text = scene.Name;
		pool.Find("scene_lock").SetActiveRecursively(scene.Locked);
		pool.FindComponent<UILabel>("round_count").text = GlobalHelper.RoundCounts[pool.FindComponent<UIGallery>("roundcount_uigallery").currentIndex].ToString();
		int time = GlobalHelper.RoundTimes[pool.FindComponent<UIGallery>("roundtime_uigallery").currentIndex];
		pool.FindComponent<UILabel>("round_time").text = time / 60 + ":" + (time % 60).ToString("00");
	}
}
