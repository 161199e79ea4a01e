// Stand-in for the maker's command and UI-effect framework: Commander runs commands (a queue runs
// each after the previous one ends), UICommander plays a stored UIEffect on an object and reports
// its states (there is no art, so nothing moves), UISwitcher shows and hides pooled panels, and
// GameObjectPool finds objects by name.
using System;
using System.Collections.Generic;
using Jalrinor.Cs;
using UnityEngine;

public abstract class AbsCommand
{
	internal Action onEnd;

	public abstract void Execute(Commander commander, object obj);

	protected void OnExecuteEnd(Commander commander, object obj)
	{
		Action end = onEnd;
		onEnd = null;
		if (end != null) end();
	}
}

public class Commander : SingletonScript<Commander>
{
	public void Execute(AbsCommand command)
	{
		command.Execute(this, null);
	}

	public void Execute(Type command)
	{
		Execute((AbsCommand)Activator.CreateInstance(command));
	}

	public void ExecuteCommandQueue(AbsCommand[] commands)
	{
		RunFrom(commands, 0);
	}

	private void RunFrom(AbsCommand[] commands, int index)
	{
		if (index >= commands.Length) return;
		commands[index].onEnd = () => RunFrom(commands, index + 1);
		Execute(commands[index]);
	}
}

public enum UICommandState
{
	START,
	ShowComplete,
	HideComplete,
	FINISH,
	End,
	CompleteUICommand
}

public class UICommander : SingletonScript<UICommander>
{
	public delegate void OnState(UICommandState state);

	public void Execute(string goName, GameObject effect, OnState onState = null)
	{
		Execute((GameObject)null, effect, onState);
	}

	// Reports every state of the effect, at once and in order.
	public void Execute(GameObject go, GameObject effect, OnState onState)
	{
		if (onState == null) return;
		foreach (UICommandState state in Enum.GetValues(typeof(UICommandState))) onState(state);
	}
}

public class UIEffect : Singleton<UIEffect>
{
	private readonly Dictionary<string, GameObject> effects = new Dictionary<string, GameObject>();

	// Effects are stored objects, never shown.
	public GameObject Find(string effectName)
	{
		if (effects.ContainsKey(effectName) && effects[effectName] != null) return effects[effectName];
		GameObject effect = new GameObject(effectName);
		effect.active = false;
		UnityEngine.Object.DontDestroyOnLoad(effect);
		effects[effectName] = effect;
		return effect;
	}
}

public class UISwitcher : Singleton<UISwitcher>
{
	public void Show(string panelName)
	{
		GameObjectPool.GetInstance().Find(panelName).SetActiveRecursively(true);
	}

	public void ShowPopup(string panelName)
	{
		GameObjectPool.GetInstance().Find(panelName).SetActiveRecursively(true);
	}

	public void HidePopup(string panelName)
	{
		GameObjectPool.GetInstance().Find(panelName).SetActiveRecursively(false);
	}
}

public class GameObjectPool : Singleton<GameObjectPool>
{
	private readonly List<GameObject> added = new List<GameObject>();

	public void Add(GameObject go)
	{
		added.Add(go);
	}

	// The live object of that name, added ones first; a blank one when there is none.
	public GameObject Find(string name)
	{
		added.RemoveAll(go => go == null);
		foreach (GameObject go in added)
			if (go.name == name) return go;
		foreach (GameObject go in GameObject.world)
			if (go.name == name) return go;
		return new GameObject(name);
	}

	public T FindComponent<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}
}
