using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using GameServer;
using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>Steps the tests of the main menu, the city and its buildings share.</summary>
static class HubSteps
{
	/// <summary>The app's player as the server keeps it (what the player earns elsewhere is set here).</summary>
	public static PlayerProfile ServerPlayer (AppSession app)
		=> app.Server.Find (app.Services.GetRequiredService<GameState> ().CurrentPlayer!.Id)!;

	/// <summary>From the main menu into the city (the start battle button).</summary>
	public static MainHubPage OpenCity (AppSession app)
	{
		app.Phone.Tap ("StartBattleButton");
		return app.WaitForPage<MainHubPage> ();
	}

	/// <summary>The player goes into the city and back: the main menu loads the profile and the chests again.</summary>
	public static void VisitCityAndReturn (AppSession app)
	{
		var state = app.Services.GetRequiredService<GameState> ();
		var profile = state.CurrentPlayer;
		OpenCity (app);
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		app.WaitFor (_ => state.CurrentPlayer != profile, "the menu to load the profile");
	}

	/// <summary>From the main menu, a tap on the city's picture where the building stands (as fractions of the picture).</summary>
	public static TPage OpenBuilding<TPage> (AppSession app, double x, double y) where TPage : Page
	{
		OpenCity (app);
		app.Phone.Tap ("BackgroundImage", x, y);
		return app.WaitForPage<TPage> ();
	}
}
