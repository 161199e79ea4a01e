// Stand-in for the maker's screen framework: an epic holds the screens (dominators) and popups
// (ministers). Usurp replaces the current screen and keeps the old one on a back stack, Suppress
// goes back, Assist shows a popup over the current screen and Retire closes it.
using System.Collections.Generic;
using UnityEngine;

public abstract class AbsUICharacter
{
	public string Name
	{
		get { return KeyName(); }
	}

	public abstract string KeyName();
}

public abstract class AbsUIDominator : AbsUICharacter
{
	public AbsUIMinister minister;

	public abstract void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info);

	public abstract void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info);

	public abstract void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info);

	public abstract void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info);

	public abstract void Assist(AbsUIEpic epic, AbsUIMinister minister, object info);

	public abstract void Retire(AbsUIEpic epic, AbsUIMinister minister, object info);
}

public abstract class AbsUIMinister : AbsUICharacter
{
	public abstract void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info);

	public abstract void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info);
}

public abstract class AbsUIEpic : MonoBehaviour
{
	public AbsUIDominator potentate;
	private Dictionary<string, AbsUIDominator> oppositions = new Dictionary<string, AbsUIDominator>();
	private Dictionary<string, AbsUIMinister> ministers = new Dictionary<string, AbsUIMinister>();
	private readonly Stack<AbsUIDominator> backStack = new Stack<AbsUIDominator>();

	public abstract AbsUIDominator GenOriginator();

	public abstract Dictionary<string, AbsUIDominator> GenOppositions();

	public abstract Dictionary<string, AbsUIMinister> GenMinisters();

	void Start()
	{
		oppositions = GenOppositions();
		ministers = GenMinisters();
		potentate = GenOriginator();
		potentate.Usurp(this, null, null);
	}

	public AbsUIDominator FindDominator(string name)
	{
		AbsUIDominator dominator;
		return oppositions.TryGetValue(name, out dominator) ? dominator : null;
	}

	public void Usurp(string name)
	{
		Usurp(name, null);
	}

	public void Usurp(string name, object info)
	{
		AbsUIDominator usurper = FindDominator(name);
		if (usurper == null || usurper == potentate) return;
		AbsUIDominator usurped = potentate;
		backStack.Push(usurped);
		potentate = usurper;
		usurped.Usurped(this, usurper, info);
		usurper.Usurp(this, usurped, info);
	}

	public void Suppress()
	{
		Suppress(null);
	}

	public void Suppress(object info)
	{
		if (backStack.Count == 0) return;
		AbsUIDominator suppresser = potentate;
		potentate = backStack.Pop();
		suppresser.Suppressed(this, potentate, info);
		potentate.Suppress(this, suppresser, info);
	}

	public void Assist(string name)
	{
		Assist(name, null);
	}

	public void Assist(string name, object info)
	{
		AbsUIMinister minister;
		if (!ministers.TryGetValue(name, out minister)) return;
		potentate.minister = minister;
		potentate.Assist(this, minister, info);
		minister.Assist(this, potentate, info);
	}

	public void Retire(string name)
	{
		Retire(name, null);
	}

	public void Retire(string name, object info)
	{
		AbsUIMinister minister;
		if (!ministers.TryGetValue(name, out minister)) return;
		if (potentate.minister == minister) potentate.minister = null;
		minister.Retire(this, potentate, info);
		potentate.Retire(this, minister, info);
	}
}
