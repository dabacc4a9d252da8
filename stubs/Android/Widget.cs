// Stand-in for Mono.Android's Android.Widget: the widgets that the app's layouts hold, list adapters and
// toasts. Each widget prints itself on the device's screen.
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup { }

	public class TextView : View
	{
		public string Text { get; set; }

		internal override IEnumerable<string> Lines () => string.IsNullOrEmpty (Text) ? Enumerable.Empty<string> () : new [] { Text };
	}

	public class Button : TextView
	{
		internal override IEnumerable<string> Lines () => new [] { $"[{IdName}] {Text}" };
	}

	public class ProgressBar : View
	{
		internal override IEnumerable<string> Lines () => new [] { "(loading...)" };
	}

	public class ListView : ViewGroup
	{
		internal IListAdapter Adapter;

		/// <summary>Each row as the adapter's GetView builds it: all its texts.</summary>
		internal override IEnumerable<string> Lines () =>
			Enumerable.Range (0, Adapter?.Count ?? 0).Select (i => $"{i}: " + string.Join (" | ",
				Adapter.GetView (i, null, this).All ().OfType<TextView> ().Select (t => t.Text)));
	}

	public interface IListAdapter
	{
		int Count { get; }
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : IListAdapter
	{
		public abstract int Count { get; }
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public enum ToastLength { Short, Long }

	public class Toast
	{
		readonly string text;
		Toast (string text) => this.text = text;

		/// <summary>
		/// Duration and context are ignored here; Android keeps a Long toast on screen longer than
		/// a Short one.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);
		public void Show () => Device.Print ("toast: " + text);
	}
}
