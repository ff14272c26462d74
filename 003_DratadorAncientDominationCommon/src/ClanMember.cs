/*
 * One member entry embedded in a clan, with role, trophies, donations and join time. DisplayAvatar
 * turns the stored avatar or the hero type into an image path, and neither it nor IsOnline is
 * persisted.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ClanMember
{
    [BsonRepresentation(BsonType.ObjectId)]
    public string UserId { get; set; }
    
    public string Name { get; set; }

    /// <summary>Persisted avatar filename, e.g. "avatar_03.png". Falls back to hero portrait when empty.</summary>
    public string Avatar { get; set; } = string.Empty;

    /// <summary>Determines the fallback portrait when Avatar is empty.</summary>
    public HeroType HeroType { get; set; } = HeroType.Cyrus;

    public int Trophies { get; set; }
    public int Level { get; set; } = 1;
    
    [BsonIgnore]
    public string DisplayAvatar 
    { 
        get 
        { 
            // An empty avatar and the literal default file name are treated alike, so rawAvatar
            // holds the default name in both cases.
            var rawAvatar = (string.IsNullOrEmpty(Avatar) || Avatar == "default_avatar.png") ? "default_avatar.png" : Avatar;
            
            if (string.IsNullOrEmpty(Avatar) || Avatar == "default_avatar.png")
            {
                // With no custom avatar, the hero portrait takes priority; if HeroType has no
                // registry entry, the default name falls through to the steps below.
                if (GameDataRegistry.Heroes.TryGetValue(HeroType, out var heroInfo))
                {
                    return heroInfo.PortraitImageSource;
                }
            }

            // Bare file names are joined under the local base path, so "avatar_03.png" becomes
            // base/heros/avatar_03.png; names that already contain a slash are returned unchanged.
            if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) && !rawAvatar.Contains("/") && !rawAvatar.Contains("\\"))
            {
                return System.IO.Path.Combine(GameConfig.LocalResourceBasePath, "heros", rawAvatar); 
            }

            return rawAvatar; 
        } 
    }

    public ClanRole Role { get; set; }
    
    public int DonationsGiven { get; set; } = 0;
    public int DonationsReceived { get; set; } = 0;
    public DateTime JoinedAt { get; set; } = DateTime.UtcNow;

    [BsonIgnore] // Never persisted
    public bool IsOnline { get; set; } = false;
}
