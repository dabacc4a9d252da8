using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

using Android.App;
using UKLegalNews;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class AppTests
{
	/// <summary>
	/// The sample feed folder in the test output directory; each file is named by
	/// FeedServer.FileName for the URL it answers.
	/// </summary>
	static readonly string Feeds = Path.Combine (AppContext.BaseDirectory, "feeds");

	/// <summary>Starts the app from its launcher activity with the feed stand-in serving the folder, types the
	/// commands, and returns the screens printed: [0] at start, then one after each command.</summary>
	static string [] Run (string feedFolder, params string [] commands)
	{
		var server = FeedServer.Start (0, feedFolder);
		try {
			WebRequest.DefaultWebProxy = new WebProxy ("http://" + server.LocalEndpoint);
			var output = new StringWriter ();
			// Device keeps static state (output, activity stack, UI thread), which is why the
			// assembly turns off parallel test runs.
			Device.Out = output;
			Device.Start (Launcher.MainLauncher (typeof (News).Assembly));
			foreach (string command in commands)
				Device.Command (command);
			// Each command is echoed as a line starting with "> ", so splitting there puts the
			// start screen at [0] and the screen after command k at [k], beginning with that
			// command's text; three commands give four pieces.
			return Regex.Split (output.ToString (), "^> ", RegexOptions.Multiline);
		} finally {
			server.Stop ();
		}
	}

	/// <summary>
	/// Row i must read "i: " then pattern i, and no row numbered rows.Length may appear; with no
	/// patterns the list must be empty. Patterns are regexes, so literal | and . are escaped.
	/// </summary>
	static void Rows (string screen, params string [] rows)
	{
		for (int i = 0; i < rows.Length; i++)
			Assert.Matches ($"(?m)^{i}: {rows [i]}$", screen);
		Assert.DoesNotMatch ($"(?m)^{rows.Length}: ", screen);
	}

	[Fact]
	public void StartsAtHomeWhoseButtonsOpenNewsAndBillsWithAdBanners ()
	{
		var news = Run (Feeds, "tap btnNews", "back", "back");
		// Carriage returns are dropped so the check holds where WriteLine ends lines with \r\n.
		Assert.StartsWith ("== MainActivity ==\n[btnNews] News\n[btnBills] Bills\n", news [0].Replace ("\r", ""));
		Assert.Contains ("== News ==", news [1]);
		Assert.Contains ("[ad banner ADMOB_AD_UNIT_ID: requested, no ad served]", news [1]);
		// The splash screen is finished, so Back from home leaves the app.
		Assert.Contains ("== MainActivity ==", news [2]);
		Assert.Contains ("== app closed ==", news [3]);

		var bills = Run (Feeds, "tap btnBills");
		Assert.Contains ("== Bills ==", bills [1]);
		Assert.Contains ("[ad banner YOUR_ADMOB_AD_UNIT_ID: requested, no ad served]", bills [1]);
	}

	[Fact]
	public void NewsTabsListTheirFeedsNewestFirst ()
	{
		var s = Run (Feeds, "tap btnNews", "tab 1", "tab 2");
		Assert.Contains ("tabs: [News] | Reports | SDT & SRA", s [1]);
		// s[1] is the screen after tapping btnNews, with the News tab selected first.
		Assert.Contains ("Found: 5 (tap title for full article)", s [1]);
		// Both feeds merged; the item with no pubDate comes last and has no date.
		Rows (s [1], @"Legal aid review published \| The review sets out three options\. \| Fri, 11 Dec 2026 @\d\d:\d\d",
			"New practice direction on bundles .*", "Court fees to rise in April .*", "Firm fined for data breach .*",
			@"Library reading list \| Undated list of new titles\. \| ");
		Assert.Contains ("Found: 2 (tap title for full article)", s [2]);
		Rows (s [2], @"R v Brown: sentencing \| Sentence reduced on appeal\. \| Sat, 12 Dec 2026 \d\d:\d\d", "Smith v Jones.*");
		Assert.Contains ("tabs: News | Reports | [SDT & SRA]", s [3]);
		Rows (s [3], "SRA consults on fees .*", "Solicitor struck off .*");
	}

	[Fact]
	public void BillsTabsFilterOneFeedByCategorySortedByTitle ()
	{
		var s = Run (Feeds, "tap btnBills", "tab 1", "tab 2");
		// s[1] to s[3] are the Commons, Lords and Other tabs in order.
		Assert.Contains ("Found: 2 (tap Bill title for more information)", s [1]);
		Rows (s [1], @"Victims' Rights Bill \| Committee stage\.", "Water Bill .*");
		Rows (s [2], "Arbitration Bill .*", "Housing Bill .*");
		// Any other category, and no category at all.
		Rows (s [3], "Energy Bill .*", "Pension Schemes Bill .*");
	}

	[Fact]
	public void TappingARowShowsItsTitleAndOpensItsLink ()
	{
		var s = Run (Feeds, "tap btnNews", "item 0", "menu 1", "item 1");
		Assert.StartsWith ("item 0\ntoast: Legal aid review published\nbrowser opens http://news.example/legal-aid\n", s [2].Replace ("\r", ""));
		// menu 1 left News for Bills, and item 1 is the second Commons row, so Water Bill is shown
		// and opened.
		Assert.StartsWith ("item 1\ntoast: Water Bill\nbrowser opens http://bills.example/water\n", s [4].Replace ("\r", ""));

		// A Reports row opens even when the News tab's feeds could not be fetched.
		string reportsOnly = Directory.CreateTempSubdirectory ().FullName;
		string reports = FeedServer.FileName ("http://www.lawgazette.co.uk/XmlServers/navsectionRSS.aspx?navsectioncode=32");
		File.Copy (Path.Combine (Feeds, reports), Path.Combine (reportsOnly, reports));
		s = Run (reportsOnly, "tap btnNews", "tab 1", "item 0");
		Assert.Contains ("browser opens http://news.example/r-v-brown", s [3]);
	}

	[Fact]
	public void FeedThatCannotBeFetchedLeavesItsTabAtFoundZero ()
	{
		string empty = Directory.CreateTempSubdirectory ().FullName;
		var s = Run (empty, "tap btnNews", "menu 1");
		Assert.Contains ("Found: 0 (tap title for full article)", s [1]);
		Assert.Contains ("Found: 0 (tap Bill title for more information)", s [2]);
		Rows (s [2]);
	}

	[Fact]
	public void SwipesMoveBetweenTabsAndStopAtTheEnds ()
	{
		var s = Run (Feeds, "tap btnNews", "swipe right", "swipe left", "swipe left", "swipe left", "swipe right",
			"menu 1", "swipe left", "swipe right", "swipe right");
		// After s[1] on News, swipe right stays on the first tab, each swipe left moves one tab on
		// until the last, where s[5] stays; menu 1 at s[7] opens Bills, where the same holds.
		Assert.Contains ("tabs: [News] | Reports | SDT & SRA", s [2]);
		Assert.Contains ("tabs: News | [Reports] | SDT & SRA", s [3]);
		Rows (s [3], "R v Brown: sentencing .*", "Smith v Jones.*");
		Assert.Contains ("tabs: News | Reports | [SDT & SRA]", s [4]);
		Assert.Contains ("tabs: News | Reports | [SDT & SRA]", s [5]);
		Assert.Contains ("tabs: News | [Reports] | SDT & SRA", s [6]);
		Assert.Contains ("tabs: Commons | [Lords] | Other", s [8]);
		Rows (s [8], "Arbitration Bill .*", "Housing Bill .*");
		Assert.Contains ("tabs: [Commons] | Lords | Other", s [9]);
		Assert.Contains ("tabs: [Commons] | Lords | Other", s [10]);
	}

	[Fact]
	public void MenuShowsAboutDialogAndMovesBetweenScreens ()
	{
		var s = Run (Feeds, "tap btnNews", "menu", "menu 2", "menu 0", "tap btnBills", "menu", "menu 1");
		Assert.StartsWith ("menu\nmenu 0: Home\nmenu 1: Bills\nmenu 2: About this app\n", s [2].Replace ("\r", ""));
		Assert.StartsWith ("menu 2\ndialog: About UK Legal News\nLegal News, Parliament Bills", s [3].Replace ("\r", ""));
		Assert.Contains ("== MainActivity ==", s [4]);
		Assert.Contains ("menu 1: News", s [6]);
		Assert.Contains ("== News ==", s [7]);
	}
}
