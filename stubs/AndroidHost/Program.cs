// Stands in for the Android device and its system: starts the game as Android does (MainApplication.OnCreate, then
// MainActivity.OnCreate) and is its screen and finger on the console. The server address is the first argument, else
// the environment variable ANCIENT_DOMINATION_SERVER, else http://127.0.0.1:5080/ (the GameServer stand-in); the app's
// private storage is the folder in ANCIENT_DOMINATION_DATA, else one in the user's local data.
//   dotnet run --project stubs/AndroidHost -- http://127.0.0.1:5080/
// Commands: tap <x:Name or text>, type <x:Name> <text>, back, screen, shot <file.png>, quit.
using AndroidHost;
using Microsoft.Maui.Host;

var server = args.FirstOrDefault () ?? Environment.GetEnvironmentVariable ("ANCIENT_DOMINATION_SERVER") ?? "http://127.0.0.1:5080/";
var data = Environment.GetEnvironmentVariable ("ANCIENT_DOMINATION_DATA")
	?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "AncientDominationHost");
var phone = Phone.Start (server.EndsWith ('/') ? server : server + "/", data);

// The screen is printed again whenever another page or alert comes up.
var shown = "";
void Print (string screen)
{
	lock (phone) {
		shown = screen;
		Console.WriteLine (screen);
	}
}
string Top () => MauiHost.RunOnUiThread (() => phone.Page?.GetHashCode () + "/" + MauiHost.Dialogs.Count);
var top = Top ();
Print (phone.Screen ());
var watch = new Timer (_ => {
	var now = Top ();
	if (now != top) {
		top = now;
		Thread.Sleep (300);
		Print (phone.Screen ());
	}
}, null, 200, 200);

while (Console.ReadLine () is { } line && line.Trim () != "quit") {
	try {
		var result = phone.Run (line);
		Thread.Sleep (300);
		Print (result);
	} catch (Exception e) {
		Console.WriteLine ("! " + e.Message);
	}
}
watch.Dispose ();
phone.Stop ();
