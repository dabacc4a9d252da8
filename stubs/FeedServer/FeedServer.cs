// Stand-in for the feed publishers' web servers: an HTTP proxy on 127.0.0.1 that answers each GET for a
// full URL with the file that its folder holds for that URL, and 404 for any other.
// Usage: FeedServer <port> [folder]; the folder defaults to the sample feeds beside the program.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

public static class FeedServer
{
	/// <summary>Starts serving; port 0 takes a free one, which the listener's LocalEndpoint tells.</summary>
	public static TcpListener Start (int port, string folder)
	{
		var listener = new TcpListener (IPAddress.Loopback, port);
		listener.Start ();
		Task.Run (async () => {
			while (true) {
				var client = await listener.AcceptTcpClientAsync ();
				_ = Task.Run (() => Answer (client, folder));
			}
		});
		return listener;
	}

	/// <summary>The file name that stands for a URL: its address after the scheme, with each other character made '_'.</summary>
	public static string FileName (string url) =>
		Regex.Replace (url.Substring (url.IndexOf ("//") + 2), "[^A-Za-z0-9.=-]", "_") + ".xml";

	static void Answer (TcpClient client, string folder)
	{
		using (client) {
			var stream = client.GetStream ();
			var reader = new StreamReader (stream, Encoding.ASCII);
			string [] request = (reader.ReadLine () ?? "").Split (' ');
			while (!string.IsNullOrEmpty (reader.ReadLine ())) { }
			string file = request.Length == 3 && request [0] == "GET" && request [1].Contains ("//") ? Path.Combine (folder, FileName (request [1])) : null;
			byte [] body = File.Exists (file) ? File.ReadAllBytes (file) : new byte [0];
			string status = File.Exists (file) ? "200 OK" : "404 Not Found";
			stream.Write (Encoding.ASCII.GetBytes ($"HTTP/1.1 {status}\r\nContent-Type: application/rss+xml\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
			stream.Write (body);
		}
	}

	static void Main (string [] args)
	{
		Start (int.Parse (args [0]), args.Length > 1 ? args [1] : Path.Combine (AppContext.BaseDirectory, "feeds"));
		Console.WriteLine ($"Feed stand-in on 127.0.0.1:{args [0]}");
		Thread.Sleep (Timeout.Infinite);
	}
}
