/*
 * Swaps the generic "League Bot" name for one of ten fixed Persian names chosen from the id; any
 * other name, including null, is returned unchanged.
 */
namespace Dratador.AncientDomination.Helpers;

public static class BotHelper
{
    private static readonly string[] BotNames = new[]
    {
        "آریا", "کوروش", "داریوش", "سهراب", "رستم", "نادر", "سورنا", "بردیا", "آبتین", "کاوه"
    };

    public static string GetBotName(string? originalName, string? id)
    {
        if (!string.IsNullOrEmpty(originalName) && originalName.Equals("League Bot", StringComparison.OrdinalIgnoreCase))
        {
            // A null id hashes as 0 and gets the first name; string hashes in .NET can differ
            // between process runs, so the same id may map to a different name after a restart.
            int hash = Math.Abs(id != null ? id.GetHashCode() : 0);
            return BotNames[hash % BotNames.Length];
        }
        return originalName;
    }
}
