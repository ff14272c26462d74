// Stands in for the game's server (not in this repository): the resource manifest and its
// files. The game's art and music are not here, so every listed file is a blank placeholder made at
// run time: a 1x1 image (SkiaSharp) or a silent MP3.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Dratador.AncientDomination.Common;
using SkiaSharp;

namespace GameServer;

public static class AssetEndpoints
{
    /// <summary>The images the app's pages load by name from its local Images folder.</summary>
    private static readonly string[] UiImages =
    [
        "background.jpg", "icon_clan.png", "icon_story.png", "icon_missions.png", "icon_battle.png", "icon_league.png", "icon_shop.png",
        "adviser_person.png", "adviser_letter.png", "icon_hamburger.png", "icon_leaderboard.png", "icon_settings.png", "icon_history.png",
        "icon_follow.png", "icon_support.png", "icon_changelog.png", "icon_help.png", "icon_bale.png", "icon_medal.png", "icon.png",
        "avatar_01.png", "hero_bg.png", "persia.png", "world-physical.png", "chest_caravan_tribute_closed.png", "chest_caravan_tribute_opened.png",
        "chest_bronze.png", "chest_wooden.png", "chest_default_open.png", "chest_war_spoils_opened.png", "gold_closed.png", "gold_open.png",
        "gold_opening.png", "gold_locked.png", "gold.jpg", "chest_rookie.jpg", "chest_warrior.jpg", "chest_commander.jpg", "chest_legendary.jpg",
        "coins_5000.jpg", "gems_50.jpg", "default_troop.png", "default_avatar.png"
    ];

    /// <summary>The music and effects MusicService plays from its local Sounds folder.</summary>
    private static readonly string[] Sounds = ["Theme.mp3", "GameboardPage.mp3", "victory.mp3", "defeat.mp3", "battle_2.mp3"];

    private static readonly ConcurrentDictionary<string, byte[]> Placeholders = new();

    public static WebApplication MapAssets(this WebApplication app)
    {
        app.MapGet("api/resources/manifest", (ServerState s, HttpRequest req) => new ResourceManifestDto
        {
            Resources = Files(s).Select(f => new ResourceItemDto
            {
                FileName = f.Name, Category = f.Category,
                Url = $"{req.Scheme}://{req.Host}/api/resources/files/{f.Category}/{f.Name}",
                Hash = Convert.ToHexStringLower(SHA256.HashData(Placeholder(f.Name)))
            }).ToList()
        });

        app.MapGet("api/resources/files/{category}/{fileName}", (ServerState s, string category, string fileName) =>
            Files(s).Contains((category, fileName))
                ? Results.Bytes(Placeholder(fileName), Path.GetExtension(fileName) switch { ".png" => "image/png", ".mp3" => "audio/mpeg", _ => "image/jpeg" })
                : Results.NotFound());

        return app;
    }

    /// <summary>
    /// Every file the app loads, by its category folder: the fixed UI images and sounds, and the
    /// images the served game data names (chests, troops, shop items, eras, heroes, empires).
    /// </summary>
    private static HashSet<(string Category, string Name)> Files(ServerState s)
    {
        var images = UiImages.Concat(s.Catalog.Select(i => i.ImageUrl)).Concat(s.Data.Troops.Values.Select(t => t.ImageSource))
            .Concat(s.Data.Chests.Values.SelectMany(c => new[]
            {
                c.ClosedImageUrl,
                // The client's name for the opened image when the template gives none.
                string.IsNullOrWhiteSpace(c.OpenedImageUrl) ? c.ClosedImageUrl.Replace("_closed", "").Replace(".png", "_open.png").Replace(".jpg", "_open.png") : c.OpenedImageUrl
            }));
        var heroes = s.Data.Heroes.Values.SelectMany(h => new[] { h.HeroImage, h.HeroFullLevel1, h.HeroFullLevel2, h.HeroFullLevel3, h.HeroFullLevel4, h.HeroFullLevel5 })
            .Append("cyrous_icon.png");
        var empires = s.Data.Factions.Keys.Select(f => f.ToLower() + ".png");
        return images.Select(n => ("Images", n)).Concat(s.Levels.Select(l => ("Eras", l.Image))).Concat(heroes.Select(n => ("heros", n)))
            .Concat(empires.Select(n => ("empires", n))).Concat(Sounds.Select(n => ("Sounds", n)))
            .Where(f => !string.IsNullOrEmpty(f.Item2)).ToHashSet();
    }

    private static byte[] Placeholder(string fileName) => Placeholders.GetOrAdd(Path.GetExtension(fileName).ToLowerInvariant(), ext =>
    {
        if (ext == ".mp3")
        {
            // About a second of MPEG-1 Layer III frames (128 kbit/s, 44.1 kHz, mono) whose side
            // information is all zero, which decodes as silence.
            const int frameLength = 144 * 128000 / 44100;
            var mp3 = new byte[frameLength * 38];
            for (int i = 0; i < mp3.Length; i += frameLength)
                (mp3[i], mp3[i + 1], mp3[i + 2], mp3[i + 3]) = (0xFF, 0xFB, 0x90, 0xC4);
            return mp3;
        }
        using var bitmap = new SKBitmap(1, 1);
        bitmap.Erase(SKColors.Transparent);
        using var data = bitmap.Encode(ext == ".png" ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 90);
        return data.ToArray();
    });
}
