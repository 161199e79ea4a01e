using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from the example's scene table on a fresh world and data folder, and
/// drives it with the example's own commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "boxing-test-" + Guid.NewGuid().ToString("N"));

	protected void Start(string level = "BoxingMainMenu")
	{
		Game.Start(data, level);
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines) Game.Run(line);
	}

	protected static bool Shown(string name)
	{
		return Game.Shown(name);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObjectPool.GetInstance().FindComponent<T>(name);
	}

	protected static bool Logged(string line)
	{
		return Host.Log.Contains(line);
	}

	public void Dispose()
	{
		BoxingSqlite.GetInstance().CloseConnection();
		Host.Reset();
		Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
		if (Directory.Exists(data)) Directory.Delete(data, true);
	}
}
