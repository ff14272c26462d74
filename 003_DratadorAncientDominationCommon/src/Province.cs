/*
 * Province model for the game map, stored in MongoDB and JSON as plain values. PathData and
 * ColorHex hold the text forms of its shape and colour. Path is excluded from both serializers,
 * and Color only from JSON.
 */
using System.Text.Json.Serialization;
using Dratador.AncientDomination.Common;
using MongoDB.Bson.Serialization.Attributes;
using SkiaSharp;

[BsonIgnoreExtraElements]
public class Province
{
    public int Id { get; set; }

    [JsonIgnore]
    [BsonIgnore] // Ignore SKPath for Mongo serialization
    public SKPath Path { get; set; }

    public Faction? Faction { get; set; }

    [JsonIgnore]
    public SKColor Color { get; set; }

    public int Gold { get; set; }

    [JsonIgnore]
    [BsonIgnore]
    public int TotalTroops => Troops?.Values.Sum() ?? 0;

    public string PathData { get; set; } = string.Empty;

    public string ColorHex { get; set; } = string.Empty;

    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> Troops { get; set; } = new();

    public int Miners { get; set; }

    public List<int> NeighborIds { get; set; } = new();
    
    public string NameFa { get; set; } = string.Empty;
    public string NameEn { get; set; } = string.Empty;
    public float CentroidX { get; set; }
    public float CentroidY { get; set; }
    public float Area { get; set; }
    public bool IsCapital { get; set; }
}
