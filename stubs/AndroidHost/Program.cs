// Stands in for the Android device and its system: starts the game as Android does (MainApplication.OnCreate, then
// MainActivity.OnCreate) and is its screen and finger on the console. The server address is the first argument, else
// the environment variable ANCIENT_DOMINATION_SERVER, else http://127.0.0.1:5080/ (the GameServer stand-in); the app's
// private storage is the folder in ANCIENT_DOMINATION_DATA, else one in the user's local data.
//   dotnet run --project stubs/AndroidHost -- http://127.0.0.1:5080/
// Commands: as Phone.Help lists them (tap, type, return, touch, slide, pick, item, scroll, say, back, screen, shot, quit).
using AndroidHost;
using Microsoft.Maui.Host;

var server = args.FirstOrDefault () ?? Environment.GetEnvironmentVariable ("ANCIENT_DOMINATION_SERVER") ?? "http://127.0.0.1:5080/";
var data = Environment.GetEnvironmentVariable ("ANCIENT_DOMINATION_DATA")
	?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "AncientDominationHost");
var phone = Phone.Start (server.EndsWith ('/') ? server : server + "/", data);

// The screen is printed after each command, once what it set going (animations, requests) has settled, and whenever
// another page or alert comes up by itself.
string Top () => MauiHost.RunOnUiThread (() => phone.Page?.GetHashCode () + "/" + MauiHost.Dialogs.Count);
var top = Top ();
Console.WriteLine (phone.Screen ());
var watch = new Timer (_ => {
	lock (phone) {
		if (Top () == top)
			return;
		Thread.Sleep (300);
		top = Top ();
		Console.WriteLine (phone.Screen ());
	}
}, null, 200, 200);

while (Console.ReadLine () is { } line && line.Trim () != "quit") {
	lock (phone) {
		try {
			var result = phone.Run (line);
			for (int i = 0; i < 12 && result.StartsWith ("=="); i++) {
				Thread.Sleep (250);
				if (result == (result = phone.Screen ()))
					break;
			}
			top = Top ();
			Console.WriteLine (result);
		} catch (Exception e) {
			Console.WriteLine ("! " + e.Message);
		}
	}
}
watch.Dispose ();
phone.Stop ();
