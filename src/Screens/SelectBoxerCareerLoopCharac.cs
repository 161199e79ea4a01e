public class SelectBoxerCareerLoopCharac : BoxingPanelCharac
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareerLoop;
	}

	public override string GoName()
	{
		return "UI_CareerLoop_Camera";
	}

	public override string PanelName()
	{
		return "careerlooppanel";
	}

	/// <summary>
	/// Opened after a career fight; a career all done shows the CareerDone popup.
	/// </summary>
	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		base.Usurp(epic, usurped, info);
		if (Career().IsAllDone()) {
			epic.Assist(BoxingUIEpic.CharacterName.CareerDone);
		}
	}

	/// <summary>
	/// The league of the career being played.
	/// </summary>
	public static CareerManager Career()
	{
		return new CareerManager(((BoxingSelectBoxerParam)BoxingSceneParam.Get(BoxingSelectBoxerScene.NAME)).career);
	}

	protected override void Fill()
	{
		CareerManager career = Career();
		int next = career.NextOpponent();
		goPool.FindComponent<UILabel>("loop_rank").text = "Rank " + career.PlayerRank();
		goPool.FindComponent<UILabel>("loop_next").text = next < 0 ? "" : "Next: " + career.Name(next);
		goPool.Find("btn_rn_next").SetActiveRecursively(next >= 0);
	}
}
