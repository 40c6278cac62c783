using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelneRo;

/// <summary>
/// Writes Name, Type, Effects and Description only. EffTypes is neither written nor read, so Traits
/// loaded through this converter always have an empty EffTypes list.
/// </summary>
public class TraitsConverter : JsonConverter
{
    /// <summary>
    /// This controls which class we use
    /// </summary>
    /// <param name="objectType"></param>
    /// <returns></returns>
    public override bool CanConvert(System.Type objectType)
    {
        return objectType == typeof(Traits);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        var traits = (Traits)value;

        // Serialize the trait's fields into a JSON object
        JObject jsonData = new JObject
        {
            ["Name"] = traits.Name,
            ["Type"] = JToken.FromObject(traits.Type, serializer),
            ["Effects"] = JToken.FromObject(traits.Effects, serializer),
            ["Description"] = traits.Description,

        };

        // Write the JSON object
        jsonData.WriteTo(writer);
    }

    public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Similar code as above.  Deserialize a Json entity into an object
        JObject jsonData = JObject.Load(reader);

        // Extract additional properties as needed:
        string name = jsonData["Name"].ToObject<string>();
        // Name and Type are required and throw when missing. Effects and Description may be
        // absent; missing Effects becomes one neutral default effect in the constructor.
        TraitType traitType = jsonData["Type"].ToObject<TraitType>(serializer);

        List<TraitEffects> thesEffects = jsonData["Effects"]?.ToObject<List<TraitEffects>>(serializer);
        string? description = jsonData["Description"]?.ToObject<string>();

        // Create a new object of your custom class and populate it properties:
        return new Traits(name, traitType, thesEffects, description);
    }
}
