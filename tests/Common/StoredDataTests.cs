/*
 * Checks how stored gift codes and clan logo names are read back.
 */
using Dratador.AncientDomination.Common;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace Dratador.AncientDomination.Tests.Common;

public class StoredDataTests
{
    [Theory]
    [InlineData(1, "chest_warrior")]
    [InlineData(7, "7")]
    public void GiftCodeChestStoredAsNumberReadsAsTemplateId(int stored, string expected)
    {
        // RewardChest is stored as a number here; reading maps 1 to a template id and keeps 7 as
        // its digits, and writing stores the result as a string.
        var doc = new BsonDocument { { "Code", "X" }, { "RewardChest", stored } };

        var code = BsonSerializer.Deserialize<GiftCode>(doc);

        Assert.Equal(expected, code.RewardChest);
        Assert.Equal(BsonString.Create(expected), code.ToBsonDocument()["RewardChest"]);
    }

    [Fact]
    public void ClanLogoNamesMapToEmojiAndUnknownOnesToTheShield()
    {
        Assert.Equal("🐉", ClanLogoHelper.GetEmojiFromString("dragon"));
        // A name the helper does not know falls back to the shield.
        Assert.Equal("🛡️", ClanLogoHelper.GetEmojiFromString("42"));
        Assert.Equal("🛡️", ClanLogoHelper.GetEmojiFromString(""));
    }
}
