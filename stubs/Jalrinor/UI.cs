// Stand-in for the maker's UI module (Jalrinor.UI): a tapped UIEvent is offered to each live
// UIHandler until one handles it; list selectors and the gallery keep a current index.
using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.UI
{
	public enum UIAction
	{
		Click
	}

	public class UIEvent : MonoBehaviour
	{
		void OnClick()
		{
			foreach (UIHandler handler in UIHandler.handlers.ToArray())
				if (handler != null && handler.Handle(this)) break;
		}
	}

	public abstract class UIHandler : MonoBehaviour
	{
		internal static readonly List<UIHandler> handlers = new List<UIHandler>();

		protected virtual void Awake()
		{
			handlers.RemoveAll(h => h == null);
			handlers.Add(this);
		}

		internal bool Handle(UIEvent uiEvent)
		{
			return OnHandleAction(UIAction.Click, uiEvent.name, uiEvent);
		}

		protected abstract bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);
	}

	public abstract class AbsListSelector<T> : MonoBehaviour
	{
		public int currentIndex;

		public List<T> Items { get; set; }

		public T GetItem(int index)
		{
			return Items[index];
		}

		public T Current()
		{
			return Items == null || Items.Count == 0 ? default(T) : GetItem(currentIndex);
		}
	}

	public class UIGallery : MonoBehaviour
	{
		public int currentIndex;
	}
}
