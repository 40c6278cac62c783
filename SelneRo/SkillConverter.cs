using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static SelneRo.Skills;

namespace SelneRo
{
    /// <summary>
    /// Writes and reads Name, skillType, skillEffect, Description and attType only. Percentage is
    /// not stored, so a loaded skill starts at the default 20.
    /// </summary>
    public class SkillConverter : JsonConverter
    {
        /// <summary>
        /// This controls which class we use
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(Skills);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var skill = (Skills)value;

            JObject jsonData = new JObject
            {
                ["Name"] = skill.Name,
                ["skillType"] = JToken.FromObject(skill.skillType, serializer),
                ["skillEffect"] = JToken.FromObject(skill.skillEffect, serializer),
                ["Description"] = skill.Description,
                ["attType"] = JToken.FromObject(skill.attType, serializer)
                

            };

            jsonData.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Similar code as above.  Deserialize a Json entity into an object
            JObject jsonData = JObject.Load(reader);

            // Extract additional properties as needed:
            string name = jsonData["Name"].ToObject<string>();
            // Name and the three enum keys are required and throw when missing. Description may be
            // absent; it then arrives as null rather than the constructor's "" default.
            SkillType skilltype = jsonData["skillType"].ToObject<SkillType>(serializer);
            AttType atttype = jsonData["attType"].ToObject<AttType>(serializer);
            SkillEffect skilleffect = jsonData["skillEffect"].ToObject<SkillEffect>(serializer);
            string? description = jsonData["Description"]?.ToObject<string>();

            // Create a new object of your custom class and populate it properties:
             return new Skills(name, skilltype, atttype, skilleffect, description);
        }
    }
}
