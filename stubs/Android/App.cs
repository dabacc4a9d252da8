// Stand-in for Mono.Android's Android.App: the activities, action bar tabs, alert dialog and [Activity]
// attribute that the app calls. Activities run on the device stand-in (Device.cs).
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public global::Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Activity : Context
	{
		ActionBar actionBar;
		internal View ContentView;

		public ActionBar ActionBar => actionBar ??= new ActionBar ();
		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		public MenuInflater MenuInflater => new MenuInflater (this);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		internal void Create () => OnCreate (null);

		public void SetContentView (int layoutResID) => ContentView = LayoutInflater.Inflate (layoutResID, null);
		public View FindViewById (int id) => ContentView?.FindViewById<View> (id);
		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);

		public void StartActivity (Type type) => Device.StartActivity (type);
		public void StartActivity (Intent intent) => Device.StartActivity (intent);
		public void Finish () => Device.Finish (this);

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		/// <summary>
		/// Ignores the event and returns false in this stub, whereas Android's Activity hands it to
		/// the window's views and then to OnTouchEvent.
		/// </summary>
		public virtual bool DispatchTouchEvent (MotionEvent ev) => false;
	}

	public class ListActivity : Activity
	{
		internal ListView ListView => ContentView.All ().OfType<ListView> ().First ();

		public IListAdapter ListAdapter {
			get => ListView.Adapter;
			set => ListView.Adapter = value;
		}

		protected virtual void OnListItemClick (ListView l, View v, int position, long id) { }
		internal void ClickItem (int position) =>
			OnListItemClick (ListView, ListAdapter.GetView (position, null, ListView), position, ListAdapter.GetItemId (position));
	}

	public enum ActionBarNavigationMode { Standard, List, Tabs }

	public class ActionBar
	{
		internal readonly List<Tab> Tabs = new List<Tab> ();
		internal Tab Selected;

		public ActionBarNavigationMode NavigationMode { get; set; }
		public Tab NewTab () => new Tab ();

		/// <summary>Adding the first tab selects it.</summary>
		public void AddTab (Tab tab)
		{
			Tabs.Add (tab);
			if (Selected == null)
				SetSelectedNavigationItem (Tabs.Count - 1);
		}

		/// <summary>Selecting another tab raises its TabSelected; the selected one is left as it is.</summary>
		public void SetSelectedNavigationItem (int position)
		{
			if (Tabs [position] == Selected)
				return;
			Selected = Tabs [position];
			Selected.Raise ();
		}

		public class Tab
		{
			internal string Text;
			public event EventHandler<TabEventArgs> TabSelected;
			public Tab SetText (string text)
			{
				Text = text;
				return this;
			}
			internal void Raise () => TabSelected?.Invoke (this, new TabEventArgs ());
		}

		public class TabEventArgs : EventArgs { }
	}

	public class AlertDialog
	{
		string title, message, button;

		public void SetTitle (string title) => this.title = title;
		public void SetMessage (string message) => this.message = message;
		/// <summary>
		/// The handler is dropped here, unlike Android, which calls it when the button is pressed.
		/// </summary>
		public void SetButton (string text, EventHandler<DialogClickEventArgs> handler) => button = text;
		public void Show () => Device.Print ($"dialog: {title}\n{message}\n[{button}]");

		public class Builder
		{
			public Builder (Context context) { }
			public AlertDialog Create () => new AlertDialog ();
		}
	}
}
