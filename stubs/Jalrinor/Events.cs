// Stand-in for the maker's framework event bus (Jalrinor.Events) and the event types of its
// achievement and store modules: Post calls at once every handler registered for the event's type
// or a base type of it.
using System;
using System.Collections;
using System.Collections.Generic;
using Jalrinor.Cs;
using UnityEngine;

namespace Jalrinor.Events
{
	public interface IEvent
	{
	}

	public class Event : IEvent
	{
	}

	public class EventManager : Singleton<EventManager>
	{
		private readonly Dictionary<Type, List<KeyValuePair<Delegate, Action<IEvent>>>> handlers =
			new Dictionary<Type, List<KeyValuePair<Delegate, Action<IEvent>>>>();

		public void Register<T>(Action<T> handler) where T : IEvent
		{
			if (!handlers.ContainsKey(typeof(T))) handlers[typeof(T)] = new List<KeyValuePair<Delegate, Action<IEvent>>>();
			handlers[typeof(T)].Add(new KeyValuePair<Delegate, Action<IEvent>>(handler, evt => handler((T)evt)));
		}

		public void Unregister<T>(Action<T> handler) where T : IEvent
		{
			if (handlers.ContainsKey(typeof(T))) handlers[typeof(T)].RemoveAll(entry => entry.Key.Equals(handler));
		}

		public void Post<T>(T evt) where T : IEvent
		{
			for (Type type = evt.GetType(); type != null; type = type.BaseType)
			{
				List<KeyValuePair<Delegate, Action<IEvent>>> list;
				if (!handlers.TryGetValue(type, out list)) continue;
				foreach (KeyValuePair<Delegate, Action<IEvent>> entry in list.ToArray()) entry.Value(evt);
			}
		}

		public void Post<T>(T evt, float delaySec, MonoBehaviour mono) where T : IEvent
		{
			mono.StartCoroutine(PostLater(evt, delaySec));
		}

		private IEnumerator PostLater<T>(T evt, float delaySec) where T : IEvent
		{
			yield return new WaitForSeconds(delaySec);
			Post(evt);
		}
	}
}

namespace Jalrinor.Achievements
{
	public abstract class AbsAchievementEvent : Jalrinor.Events.IEvent
	{
	}
}

namespace Jalrinor.Stores
{
	public enum StoreEventType
	{
		COINS,
		Bucks,
		VideoCompleted
	}

	public class StoreEvent : Jalrinor.Events.IEvent
	{
		public StoreEventType storeEventType;
		public string value;
		public string pid;

		public static void Post(StoreEventType type)
		{
			StoreEvent evt = new StoreEvent();
			evt.storeEventType = type;
			Jalrinor.Events.EventManager.GetInstance().Post(evt);
		}
	}
}
