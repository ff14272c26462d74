/*
 * Outcome of one AI move between two provinces. A game match keeps the latest one as its last AI
 * move.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class AiMoveResult
{
    public int SourceProvinceId { get; set; }
    public int TargetProvinceId { get; set; }
    public bool WasAttack { get; set; }
    public bool CapturedProvince { get; set; }
}
