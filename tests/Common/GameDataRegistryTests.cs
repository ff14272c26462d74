/*
 * Checks that GameDataRegistry serves what Load is given and keeps its earlier values for sections
 * the new document leaves null.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Tests.Common;

public class GameDataRegistryTests
{
    [Fact]
    public void LoadedDocumentIsWhatTheRegistryServes()
    {
        var doc = GameDataRegistry.GetDefaultData();
        doc.VipPassPrice = 321;
        // The assertion below expects Load to turn this HTML entity into the ⚔ character.
        doc.Troops["spear"] = new TroopInfo { Icon = "&#9876;" };

        GameDataRegistry.Load(doc);

        Assert.Equal(doc.Heroes.Count, GameDataRegistry.Heroes.Count);
        Assert.Equal(doc.Chests.Keys.OrderBy(k => k), GameDataRegistry.Chests.Keys.OrderBy(k => k));
        Assert.Equal(321, GameDataRegistry.VipPassPrice);
        Assert.Equal("⚔", GameDataRegistry.Troops["spear"].Icon);
    }

    [Fact]
    public void MissingSectionsKeepWhatWasLoadedBefore()
    {
        GameDataRegistry.Load(GameDataRegistry.GetDefaultData());
        var factions = GameDataRegistry.Factions;

        // Every section null, then a null document: neither call may clear what the first Load put
        // in place.
        GameDataRegistry.Load(new GameDataDoc { Factions = null!, Heroes = null!, Walls = null!, Chests = null!, Quests = null!, Troops = null! });
        GameDataRegistry.Load(null!);

        // Same, not Equal: the very object served before is still served.
        Assert.Same(factions, GameDataRegistry.Factions);
        Assert.NotEmpty(GameDataRegistry.Chests);
    }
}
