using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;

namespace Dratador.AncientDomination.Common;

/// <summary>
/// Reads a string field that may have been stored as either an int or a string.
/// </summary>
public class FlexibleStringSerializer : SerializerBase<string>
{
    // Handles Reading: Converts Integer (Mongo) OR String (Local) -> C# String
    public override string Deserialize(BsonDeserializationContext context, BsonDeserializationArgs args)
    {
        var bsonType = context.Reader.GetCurrentBsonType();

        // Stored ints 0–2 map to the chest template ids; any other int becomes its decimal text,
        // e.g. 7 becomes "7".
        if (bsonType == BsonType.Int32)
        {
            int val = context.Reader.ReadInt32();
            return val switch
            {
                0 => "chest_rookie",
                1 => "chest_warrior",
                2 => "chest_commander",
                _ => val.ToString()
            };
        }

        if (bsonType == BsonType.String)
        {
            return context.Reader.ReadString();
        }

        // The null must be consumed so the reader moves past the value.
        if (bsonType == BsonType.Null)
        {
            context.Reader.ReadNull();
            return null;
        }

        // Fallback for Boolean or other unexpected types from Mongo
        context.Reader.SkipValue();
        return null;
    }
    
    // Handles Writing: Always write as String to keep JSON clean
    public override void Serialize(BsonSerializationContext context, BsonSerializationArgs args, string value)
    {
        if (value == null)
        {
            context.Writer.WriteNull();
            return;
        }
        // Output is always a string, so old int values are rewritten as strings when saved again.
        context.Writer.WriteString(value);
    }
}
