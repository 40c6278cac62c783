/*
 * Converts Traits to and from a JSON object with Name, Type, Effects and Description, and rebuilds
 * it through the Traits constructor. Type and Effects pass through the serializer, so its settings
 * and converters apply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelneRo;

public class TraitsConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Traits);
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        Traits traits = (Traits)value;
        JObject obj = new JObject
        {
            {"Name", traits.Name},
            {"Type", JToken.FromObject(traits.Type, serializer)},
            {"Effects", JToken.FromObject(traits.Effects, serializer)},
            {"Description", traits.Description}
        };
        
        obj.WriteTo(writer);
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        JObject obj = JObject.Load(reader);
        
        // A missing Name or Type key makes these calls throw, while missing Effects or Description
        // simply yield null.
        string name = obj["Name"].ToObject<string>();
        TraitType type = obj["Type"].ToObject<TraitType>(serializer);
        List<TraitEffects>? effects = obj["Effects"]?.ToObject<List<TraitEffects>>(serializer);
        string? description = obj["Description"]?.ToObject<string>();
        
        return new Traits(name, type, effects, description);
    }
}
