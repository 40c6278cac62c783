using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static SelneRo.magic;

namespace SelneRo;

/// <summary>
/// Reading rebuilds the spell through magic's constructor, so every field it takes must come from
/// the JSON.
/// </summary>
public class MagicConverter : JsonConverter
{
    /// <summary>
    /// This controls which class we transform into JSON format
    /// </summary>
    /// <param name="objectType"></param>
    /// <returns></returns>
    public override bool CanConvert(System.Type objectType)
    {
        return objectType == typeof(magic);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        var spell = (magic)value;
        JObject jsonData = new JObject
        {
            ["Name"] = spell.Name,
            ["PowerGrade"] = spell.PowerGrade,
            ["Category"] = JToken.FromObject(spell.Category, serializer),
            ["Element"] = JToken.FromObject(spell.Element, serializer),
            ["SubType"] = JToken.FromObject(spell.SubType, serializer),
            ["Effect"] = spell.Effect,
            ["Damage"] = spell.Damage,
            ["Notes"] = spell.Notes,
            ["Description"] = spell.Description
        };

        jsonData.WriteTo(writer);
    }

    public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Similar code as above.  Deserialize a Json entity into an object
        JObject jsonData = JObject.Load(reader);

        // Extract additional properties as needed. It seemed to want to assume strings were included
        // So we manuall parse everything so it goes in the right place.

        string Name = jsonData["Name"].ToObject<string>();
        // Enums are read with the same serializer so they accept the form WriteJson produced under
        // the same settings. All nine keys are required: a missing one makes the indexer return
        // null and the ToObject call throw, Description included.
        MAGIC_TYPES Category = jsonData["Category"].ToObject<MAGIC_TYPES>(serializer);
        string Damage = jsonData["Damage"].ToObject<string>();
        string Description = jsonData["Description"].ToObject<string>();
        string Effect = jsonData["Effect"].ToObject<string>();
        ELEMENT Element = jsonData["Element"].ToObject<ELEMENT>(serializer);
        string Notes = jsonData["Notes"].ToObject<string>();
        int PowerGrade = jsonData["PowerGrade"].ToObject<int>();
        SUB_TYPES SubType = jsonData["SubType"].ToObject<SUB_TYPES>(serializer);

        // Create a new object of your custom class and populate it properties:
        return new magic(Name, PowerGrade, Category, SubType, Element, Effect, Damage, Notes, Description);
    }
}
