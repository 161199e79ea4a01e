// Stand-in for the maker's handlers: Handler calls back after a delay of game time, UnityHandler
// receives the native side's messages (sent by name, as UnitySendMessage does) and raises its
// events, and YxThreadHandler runs work on a worker thread and hands the result back on the main
// thread in a later frame.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalrinor.Cs;
using UnityEngine;

public class Handler : SingletonScript<Handler>
{
	public class Message
	{
	}

	private class Delayed
	{
		public float at;
		public int frame;
		public Action<Message> callback;
	}

	private readonly List<Delayed> delayed = new List<Delayed>();

	// Called back in a later frame, once delaySec of game time has passed.
	public void HandleDelay(Action<Message> callback, float delaySec)
	{
		delayed.Add(new Delayed { at = Time.time + delaySec, frame = Host.frameCount, callback = callback });
	}

	void Update()
	{
		foreach (Delayed entry in delayed.ToArray())
		{
			if (entry.frame >= Host.frameCount || Time.time < entry.at) continue;
			delayed.Remove(entry);
			entry.callback(new Message());
		}
	}
}

public class UnityHandler : MonoBehaviour
{
	public enum Message
	{
		Exit,
		Pause,
		Resume,
		FullScreenClosed
	}

	public Action<Message> onHandle;
	public Action<int> onPurchaseSuccess;
	public Action<string> onVideoCompleted;
	public Action<string> onVideoStarted;
	public Action<string> onVideoShow;
	public Action<string> onVideoHide;
	public Action<string> onVideoFetchCompleted;
	public Action<string> onVideoFetchFailed;

	public void Clear()
	{
		onHandle = null;
		onPurchaseSuccess = null;
		onVideoCompleted = onVideoStarted = onVideoShow = onVideoHide = onVideoFetchCompleted = onVideoFetchFailed = null;
	}

	// The native side's messages.
	void OnHandle(string message)
	{
		if (onHandle != null) onHandle((Message)Enum.Parse(typeof(Message), message, true));
	}

	void OnPurchaseSuccess(string id)
	{
		if (onPurchaseSuccess != null) onPurchaseSuccess(int.Parse(id));
	}

	void OnVideoCompleted(string id)
	{
		Raise(onVideoCompleted, id);
	}

	void OnVideoStarted(string id)
	{
		Raise(onVideoStarted, id);
	}

	void OnVideoShow(string id)
	{
		Raise(onVideoShow, id);
	}

	void OnVideoHide(string id)
	{
		Raise(onVideoHide, id);
	}

	void OnVideoFetchCompleted(string id)
	{
		Raise(onVideoFetchCompleted, id);
	}

	void OnVideoFetchFailed(string id)
	{
		Raise(onVideoFetchFailed, id);
	}

	private static void Raise(Action<string> handler, string id)
	{
		if (handler != null) handler(id);
	}
}

public class YxThreadHandler : SingletonScript<YxThreadHandler>
{
	private readonly List<KeyValuePair<int, Action>> waiting = new List<KeyValuePair<int, Action>>();

	public void Run<T>(Func<T> work, Action<T> onDone = null)
	{
		Task<T> task = Task.Run(work);
		waiting.Add(new KeyValuePair<int, Action>(Host.frameCount, () =>
		{
			try
			{
				T result = task.Result;
				if (onDone != null) onDone(result);
			}
			catch (AggregateException e)
			{
				Debug.LogError(e.InnerException);
			}
		}));
	}

	// Work handed over in an earlier frame is finished (waited for) and called back here.
	void Update()
	{
		foreach (KeyValuePair<int, Action> entry in waiting.ToArray())
		{
			if (entry.Key >= Host.frameCount) continue;
			waiting.Remove(entry);
			entry.Value();
		}
	}
}
