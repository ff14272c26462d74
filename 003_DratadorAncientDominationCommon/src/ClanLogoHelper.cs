/*
 * Turns clan logos into emoji for display, with a shield for any value that has no named case.
 */
namespace Dratador.AncientDomination.Common;

public static class ClanLogoHelper
{
    public static string GetEmoji(ClanLogo logo)
    {
        return logo switch
        {
            ClanLogo.Lion => "🦁",
            ClanLogo.Eagle => "🦅",
            ClanLogo.Dragon => "🐉",
            ClanLogo.Wolf => "🐺",
            ClanLogo.Bear => "🐻",
            ClanLogo.Hawk => "🪶",
            ClanLogo.Tiger => "🐯",
            ClanLogo.Phoenix => "🔥",
            ClanLogo.Serpent => "🐍",
            ClanLogo.Scorpion => "🦂",
            _ => "🛡️"
        };
    }

    public static string GetEmojiFromString(string logoString)
    {
        // Parsing ignores case, so "wolf" gives the wolf emoji, and a numeric string such as "3"
        // also parses to Wolf. A string that fails to parse gets the shield, and so does a number
        // outside the named values, through GetEmoji's default case.
        if (Enum.TryParse<ClanLogo>(logoString, true, out var logo))
        {
            return GetEmoji(logo);
        }
        return "🛡️";
    }
}
