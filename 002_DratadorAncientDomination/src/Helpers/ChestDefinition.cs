using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Converters;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// Chest names and images from the synced game data (GameDataRegistry.Chests), read afresh on each
/// access so they follow the latest sync.
/// </summary>
public static class ChestDefinition
{
    /// <summary>
    /// A chest's id (e.g. "chest_war_spoils") to its shown name.
    /// </summary>
    public static Dictionary<string, string> ChestNameTranslations =>
        GameDataRegistry.Chests.ToDictionary(c => c.Key, c => c.Value.Name);

    /// <summary>
    /// A chest's shown name to its closed image, resolved to the downloaded file.
    /// </summary>
    public static Dictionary<string, string> ChestImageMap =>
        GameDataRegistry.Chests.Values.DistinctBy(c => c.Name)
            .ToDictionary(c => c.Name, c => LocalImageConverter.ConvertStatic(c.ClosedImageUrl, "chest"));
}
