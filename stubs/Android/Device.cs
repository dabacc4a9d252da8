// Stand-in for the Android device: a UI thread, the activity stack, the app's resources read from its
// assembly, and the typed commands that stand for a user's touches. The screen is printed after each.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

using Android.Content;
using Android.Views;

namespace Android.App
{
	public static class Device
	{
		public static TextWriter Out = Console.Out;

		static readonly List<Activity> activities = new List<Activity> ();
		static UiThread ui;

		static Activity Top => activities.LastOrDefault ();

		/// <summary>Starts the app at the given activity, as the launcher does.</summary>
		public static void Start (Type launcher)
		{
			activities.Clear ();
			ui = new UiThread ();
			Do (() => StartActivity (launcher));
		}

		public static void Run (TextReader input)
		{
			string line;
			while (Top != null && (line = input.ReadLine ()) != null && line.Trim () != "quit")
				Command (line);
		}

		public static void Command (string line)
		{
			Out.WriteLine ("> " + line);
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string arg = words.Length > 1 ? words [1] : null;
			int n = int.TryParse (arg, out int number) ? number : -1;
			var list = Top as ListActivity;
			Action action = (words.FirstOrDefault (), arg) switch {
				("tap", _) when Top.FindViewById (AppResources.IdOf (Top, arg)) is View view => view.PerformClick,
				("tab", _) when n >= 0 && n < Top.ActionBar.Tabs.Count => () => Top.ActionBar.SetSelectedNavigationItem (n),
				("back", null) => () => Finish (Top),
				("swipe", "left") => () => Swipe (600, 100),
				("swipe", "right") => () => Swipe (100, 600),
				("item", _) when list?.ListAdapter != null && n >= 0 && n < list.ListAdapter.Count => () => list.ClickItem (n),
				("menu", null) => ListMenu,
				("menu", _) when OptionsMenu ().Items.FirstOrDefault (i => i.ItemId == n) is IMenuItem item => () => Top.OnOptionsItemSelected (item),
				_ => null
			};
			if (action == null)
				Print ("not possible here: " + line);
			else
				Do (action);
		}

		internal static void Print (string text) => Out.WriteLine (text);

		internal static void StartActivity (Type type)
		{
			var activity = (Activity)Activator.CreateInstance (type);
			activities.Add (activity);
			activity.Create ();
		}

		internal static void Finish (Activity activity) => activities.Remove (activity);

		/// <summary>An ActionView intent is the browser's: the device shows the address it would open.</summary>
		internal static void StartActivity (Intent intent)
		{
			if (intent.Action == Intent.ActionView)
				Print ("browser opens " + intent.Data);
		}

		static void Swipe (float fromX, float toX)
		{
			Top.DispatchTouchEvent (new MotionEvent (MotionEventActions.Down, 0, fromX, 400));
			Top.DispatchTouchEvent (new MotionEvent (MotionEventActions.Up, 200, toX, 410));
		}

		/// <summary>The options menu as the activity's OnCreateOptionsMenu builds it.</summary>
		static Menu OptionsMenu ()
		{
			var menu = new Menu ();
			Top.OnCreateOptionsMenu (menu);
			return menu;
		}

		static void ListMenu ()
		{
			foreach (var item in OptionsMenu ().Items)
				Print ($"menu {item.ItemId}: {item.Title}");
		}

		/// <summary>Runs a user's action on the UI thread, lets every load that it started finish, then shows the screen.</summary>
		static void Do (Action action)
		{
			SynchronizationContext.SetSynchronizationContext (ui);
			action ();
			ui.Settle ();
			var top = Top;
			if (top == null) {
				Print ("== app closed ==");
				return;
			}
			Print ($"== {top.GetType ().Name} ==");
			if (top.ActionBar.Tabs.Count > 0)
				Print ("tabs: " + string.Join (" | ", top.ActionBar.Tabs.Select (t => t == top.ActionBar.Selected ? $"[{t.Text}]" : t.Text)));
			foreach (var line in top.ContentView?.Lines () ?? Enumerable.Empty<string> ())
				Print (line);
		}

		/// <summary>The main thread's queue; it counts the async void operations that are still running.</summary>
		class UiThread : SynchronizationContext
		{
			readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)> ();
			int running;

			public override void Post (SendOrPostCallback d, object state) => queue.Add ((d, state));
			public override void OperationStarted () => Interlocked.Increment (ref running);
			public override void OperationCompleted () => Interlocked.Decrement (ref running);

			public void Settle ()
			{
				while (Volatile.Read (ref running) > 0 || queue.Count > 0)
					if (queue.TryTake (out var work, 50))
						work.Item1 (work.Item2);
			}
		}
	}

	/// <summary>The app's resources as its assembly carries them, named through its Resource class.</summary>
	static class AppResources
	{
		internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

		static FieldInfo [] Fields (Context context, string kind) =>
			context.GetType ().Assembly.GetTypes ().First (t => t.Name == "Resource").GetNestedType (kind).GetFields ();

		internal static XElement Read (Context context, string folder, int id)
		{
			string name = Fields (context, char.ToUpper (folder [0]) + folder.Substring (1)).First (f => (int)f.GetRawConstantValue () == id).Name;
			using (var stream = context.GetType ().Assembly.GetManifestResourceStream ($"Resources/{folder}/{name}.{(folder == "layout" ? "axml" : "xml")}"))
				return XElement.Load (stream);
		}

		/// <summary>"@+id/name" and "@id/name" give name; the platform's own ids, such as "@android:id/list", give none.</summary>
		internal static string IdName (string attribute) =>
			attribute != null && (attribute.StartsWith ("@+id/") || attribute.StartsWith ("@id/")) ? attribute.Substring (attribute.IndexOf ('/') + 1) : null;

		internal static int IdOf (Context context, string name) =>
			(int?)Fields (context, "Id").FirstOrDefault (f => f.Name == name)?.GetRawConstantValue () ?? 0;
	}
}
