/*
 * Closes the database connection before quitting the application.
 */
using UnityEngine;

public class Quit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingSqlite.GetInstance().CloseConnection();
		Application.Quit();
		OnExecuteEnd(commander, obj);
	}
}
