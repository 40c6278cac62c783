using Newtonsoft.Json;
using System.Drawing;

namespace SelneRo;
public class BitmapConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Bitmap) || objectType == typeof(Image);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        Bitmap bmp = (Bitmap)value;
        using (MemoryStream ms = new MemoryStream())
        {
            // PNG keeps the pixels exactly; the source file format is not kept.
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            string base64 = Convert.ToBase64String(ms.ToArray());
            writer.WriteValue(base64);
        }
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var base64 = (string)reader.Value;
        if (base64 == null)
            return null;
        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
        using (Bitmap loaded = new Bitmap(ms))
        {
            // A Bitmap built from a stream needs that stream kept open; the copy lets both be
            // disposed here.
            return new Bitmap(loaded);
        }
    }
}

/// <summary>
/// The System.Text.Json form of BitmapConverter: a bitmap is a base64 PNG string.
/// </summary>
public class BitmapJsonConverter : System.Text.Json.Serialization.JsonConverter<Bitmap>
{
    public override Bitmap Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
    {
        using (MemoryStream ms = new MemoryStream(reader.GetBytesFromBase64()))
        using (Bitmap loaded = new Bitmap(ms))
        {
            return new Bitmap(loaded);
        }
    }

    public override void Write(System.Text.Json.Utf8JsonWriter writer, Bitmap value, System.Text.Json.JsonSerializerOptions options)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            value.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            writer.WriteBase64StringValue(ms.ToArray());
        }
    }
}
