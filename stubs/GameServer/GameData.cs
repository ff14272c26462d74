// Stands in for the game's server (not in this repository): the game data it serves.
using Dratador.AncientDomination.Common;

namespace GameServer;

public static class GameData
{
    public static GameDataDoc Create() => GameDataRegistry.GetDefaultData();
}
