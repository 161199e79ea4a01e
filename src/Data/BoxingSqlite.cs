using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// The game's database. On first use it is made from boxing.sql in Application.persistentDataPath
/// and kept there; rows map to the Jalrinor.Excel.Json classes by column name = field name. Every
/// call holds one lock, shared by every instance (worker threads may race to make the first one),
/// so the worker thread (YxThreadHandler) may use it too.
/// </summary>
public class BoxingSqlite : Singleton<BoxingSqlite>
{
	private SqliteConnection connection;
	private static readonly object sync = new object();
	private readonly System.Random random = new System.Random();

	private SqliteConnection Connection()
	{
		if (connection == null)
		{
			string path = Path.Combine(Application.persistentDataPath, "boxing.db");
			bool fresh = !File.Exists(path);
			Directory.CreateDirectory(Application.persistentDataPath);
			connection = new SqliteConnection("Data Source=" + path);
			connection.Open();
			if (fresh)
			{
				using (StreamReader reader = new StreamReader(typeof(BoxingSqlite).Assembly.GetManifestResourceStream("boxing.sql")))
				{
					Execute(reader.ReadToEnd());
				}
			}
		}
		return connection;
	}

	private SqliteCommand Command(string sql, object[] args)
	{
		SqliteCommand command = Connection().CreateCommand();
		command.CommandText = sql;
		for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
		return command;
	}

	private void Execute(string sql, params object[] args)
	{
		lock (sync)
		{
			using (SqliteCommand command = Command(sql, args)) command.ExecuteNonQuery();
		}
	}

	private List<T> Query<T>(string where, params object[] args) where T : new()
	{
		List<T> rows = new List<T>();
		lock (sync)
		{
			using (SqliteCommand command = Command("SELECT * FROM " + typeof(T).Name + " " + where, args))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					T row = new T();
					for (int i = 0; i < reader.FieldCount; i++)
					{
						FieldInfo field = typeof(T).GetField(reader.GetName(i));
						if (field == null || reader.IsDBNull(i)) continue;
						Type type = field.FieldType == typeof(bool) ? typeof(long) : field.FieldType;
						object value = Convert.ChangeType(reader.GetValue(i), type);
						field.SetValue(row, field.FieldType == typeof(bool) ? (object)((long)value != 0) : value);
					}
					rows.Add(row);
				}
			}
		}
		return rows;
	}

	private T First<T>(string where, params object[] args) where T : new()
	{
		List<T> rows = Query<T>(where, args);
		return rows.Count == 0 ? default(T) : rows[0];
	}

	public List<T> SelectAll<T>() where T : new()
	{
		return Query<T>("");
	}

	/// <summary>
	/// Saves the row over the one with the same key (UID, No or NO); the player's single row has
	/// none.
	/// </summary>
	public void Update<T>(T row)
	{
		List<string> sets = new List<string>();
		List<object> args = new List<object>();
		string key = null;
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (key == null && (field.Name == "UID" || field.Name == "No" || field.Name == "NO")) key = field.Name;
			sets.Add(field.Name + " = @p" + args.Count);
			args.Add(field.GetValue(row));
		}
		string where = key == null ? "" : " WHERE " + key + " = @p" + args.Count;
		if (key != null) args.Add(typeof(T).GetField(key).GetValue(row));
		Execute("UPDATE " + typeof(T).Name + " SET " + string.Join(", ", sets) + where, args.ToArray());
	}

	public void Update(CareerManager career)
	{
		Update(career.career);
	}

	public Player GetPlayer()
	{
		return First<Player>("");
	}

	public Nations GetNation(Player player)
	{
		return First<Nations>("WHERE UID = @p0", player.Nation);
	}

	public Boxer GetBoxer(string uid)
	{
		return First<Boxer>("WHERE UID = @p0", uid);
	}

	public Scene GetScene(string uid)
	{
		return First<Scene>("WHERE UID = @p0", uid);
	}

	public List<Scene> GetScenes()
	{
		return SelectAll<Scene>();
	}

	public List<Career> GetCareers()
	{
		return Query<Career>("ORDER BY No");
	}

	/// <summary>
	/// A reward by its kind: Day1 to Day7 of the daily bonus, or TutorialGift.
	/// </summary>
	public Remaining GetRemaining(string kind)
	{
		return First<Remaining>("WHERE Kind = @p0", kind);
	}

	/// <summary>
	/// The player's boxer, named after the player once the player has a name.
	/// </summary>
	public BoxerInfo GetPlayerInfo()
	{
		Player player = GetPlayer();
		BoxerInfo info = new BoxerInfo(GetBoxer(player.Boxer));
		if (!string.IsNullOrEmpty(player.Name)) info.Name = player.Name;
		return info;
	}

	public BoxerInfo RandomBoxer()
	{
		List<Boxer> opponents = Query<Boxer>("WHERE UID <> @p0", GetPlayer().Boxer);
		lock (random)
		{
			return new BoxerInfo(opponents[random.Next(opponents.Count)]);
		}
	}

	public List<BoxerInfo> GetBoxerInfosWithPlayer()
	{
		List<BoxerInfo> infos = new List<BoxerInfo> { GetPlayerInfo() };
		foreach (Boxer boxer in Query<Boxer>("WHERE UID <> @p0", GetPlayer().Boxer)) infos.Add(new BoxerInfo(boxer));
		return infos;
	}

	public int GetCoins()
	{
		return GetPlayer().Coins;
	}

	public int GetBucks()
	{
		return GetPlayer().Bucks;
	}

	public void IncreaseCoins(int count)
	{
		Execute("UPDATE Player SET Coins = Coins + @p0", count);
	}

	public void DecreaseCoins(int count)
	{
		Execute("UPDATE Player SET Coins = Coins - @p0", count);
	}

	public void IncreaseBucks(int count)
	{
		Execute("UPDATE Player SET Bucks = Bucks + @p0", count);
	}

	public void DecreaseBucks(int count)
	{
		Execute("UPDATE Player SET Bucks = Bucks - @p0", count);
	}

	public void CloseConnection()
	{
		lock (sync)
		{
			if (connection != null) connection.Close();
			connection = null;
		}
	}
}
