// Stands in for the game's server, which is not in this repository: a plain in-memory ASP.NET Core
// app with the HTTP endpoints and SignalR hubs the client calls. Start it with
//   dotnet run --project stubs/GameServer -- --urls http://127.0.0.1:5080
await GameServer.GameServerHost.Build(args).RunAsync();
