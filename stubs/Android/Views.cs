// Stand-in for Mono.Android's Android.Views: views built from the app's own layout files, its menus,
// touch events and the gesture detector.
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public class View
	{
		internal int Id;
		internal string IdName;

		public ViewStates Visibility { get; set; }
		public event EventHandler Click;
		internal void PerformClick () => Click?.Invoke (this, EventArgs.Empty);

		public T FindViewById<T> (int id) where T : View => (T)All ().FirstOrDefault (v => v.Id == id);

		internal virtual IEnumerable<View> All () => new [] { this };
		/// <summary>What the printed screen shows of this view.</summary>
		internal virtual IEnumerable<string> Lines () => Enumerable.Empty<string> ();
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View> ();

		public void AddView (View child) => Children.Add (child);

		internal override IEnumerable<View> All () => Children.SelectMany (c => c.All ()).Prepend (this);
		internal override IEnumerable<string> Lines () =>
			Children.Where (c => c.Visibility == ViewStates.Visible).SelectMany (c => c.Lines ());
	}

	public class LayoutInflater
	{
		readonly Context context;
		internal LayoutInflater (Context context) => this.context = context;

		/// <summary>
		/// The root argument is ignored here; Android attaches the inflated view to a non-null
		/// root.
		/// </summary>
		public View Inflate (int resource, ViewGroup root) => Build (AppResources.Read (context, "layout", resource));

		View Build (System.Xml.Linq.XElement element)
		{
			// Only android:id and android:text are read here; Android's inflater applies every
			// attribute, visibility included.
			var type = typeof (View).Assembly.GetType ("Android.Widget." + element.Name.LocalName);
			var view = (View)Activator.CreateInstance (type);
			view.IdName = AppResources.IdName ((string)element.Attribute (AppResources.Android + "id"));
			view.Id = AppResources.IdOf (context, view.IdName);
			if (view is Android.Widget.TextView text)
				text.Text = (string)element.Attribute (AppResources.Android + "text");
			foreach (var child in element.Elements ())
				((ViewGroup)view).AddView (Build (child));
			return view;
		}
	}

	public class MenuInflater
	{
		readonly Context context;
		internal MenuInflater (Context context) => this.context = context;

		public void Inflate (int menuRes, IMenu menu)
		{
			foreach (var item in AppResources.Read (context, "menu", menuRes).Elements ("item"))
				menu.Add (0, AppResources.IdOf (context, AppResources.IdName ((string)item.Attribute (AppResources.Android + "id"))), 0,
					(string)item.Attribute (AppResources.Android + "title"));
		}
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
	}

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	internal class Menu : IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem> ();

		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem { ItemId = itemId, Title = title };
			Items.Add (item);
			return item;
		}
	}

	internal class MenuItem : IMenuItem
	{
		public int ItemId { get; set; }
		internal string Title;
	}

	internal enum MotionEventActions { Down, Up }

	public class MotionEvent
	{
		internal readonly MotionEventActions Action;
		internal readonly long EventTime;
		readonly float x, y;

		internal MotionEvent (MotionEventActions action, long eventTime, float x, float y)
		{
			Action = action;
			EventTime = eventTime;
			this.x = x;
			this.y = y;
		}

		public float GetX () => x;
		public float GetY () => y;
	}

	public class GestureDetector
	{
		readonly IOnGestureListener listener;
		MotionEvent down;

		public GestureDetector (Context context, IOnGestureListener listener) => this.listener = listener;

		/// <summary>Pairs a down with the next up and hands both to OnFling, with velocities in pixels a second.</summary>
		public bool OnTouchEvent (MotionEvent e)
		{
			if (e.Action == MotionEventActions.Down) {
				down = e;
				return false;
			}
			if (down == null)
				return false;
			var first = down;
			down = null;
			// Averages velocity over the whole down-to-up gesture and flings on any such pair,
			// whereas Android tracks recent movement and needs a minimum fling velocity; 600 to
			// 100 over 200 ms gives -2500 per second.
			float seconds = Math.Max (1, e.EventTime - first.EventTime) / 1000f;
			return listener.OnFling (first, e, (e.GetX () - first.GetX ()) / seconds, (e.GetY () - first.GetY ()) / seconds);
		}

		public interface IOnGestureListener
		{
			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
		}

		public class SimpleOnGestureListener : IOnGestureListener
		{
			public virtual bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
		}
	}
}
