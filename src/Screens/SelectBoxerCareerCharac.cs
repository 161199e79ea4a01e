public class SelectBoxerCareerCharac : BoxingPanelCharac
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareer;
	}

	public override string GoName()
	{
		return "UI_SelectBoxer_Camera";
	}

	public override string PanelName()
	{
		return "selectboxerpanel";
	}

	/// <summary>
	/// The player's boxer against the career's next opponent, who may be fought while still locked;
	/// waits until the boxer lists have loaded.
	/// </summary>
	private void ShowPair()
	{
		UIPlayerSelector player1 = SelectBoxerNext.Selector(1);
		UIPlayerSelector player2 = SelectBoxerNext.Selector(2);
		if (player1.Items == null || player2.Items == null) {
			Handler.GetInstance().HandleDelay(message => ShowPair(), 0);
			return;
		}
		CareerManager career = SelectBoxerCareerLoopCharac.Career();
		player1.currentIndex = 0;
		player2.SetCurrent(new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer(career.boxers[career.NextOpponent() - 1]))).boxer.Locked = false;
		SelectBoxerNext.ShowPlayer(1);
		SelectBoxerNext.ShowPlayer(2);
	}

	protected override void Fill()
	{
		ShowPair();
	}
}
