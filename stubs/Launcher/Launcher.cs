// Stand-in for the Android host's launcher: starts the app's MainLauncher activity on the device stand-in
// and passes it the typed commands from standard input.
using System;
using System.Linq;
using System.Reflection;

using Android.App;

public static class Launcher
{
	public static Type MainLauncher (Assembly app) =>
		app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);

	static void Main ()
	{
		Device.Start (MainLauncher (Assembly.Load ("UKLegalNews")));
		Device.Run (Console.In);
	}
}
