// Stand-in for Mono.Android's Android.Content, Android.OS, Android.Net and Android.Runtime: the members
// that the app calls.
using System;

namespace Android.Content
{
	public abstract class Context { }

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		internal readonly string Action;
		internal readonly Android.Net.Uri Data;

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}
	}

	public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;
		Uri (string text) => this.text = text;
		public static Uri Parse (string uriString) => new Uri (uriString);
		public override string ToString () => text;
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}
