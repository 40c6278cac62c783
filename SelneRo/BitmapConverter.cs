/*
 * Serializes images as base64 PNG strings for both Newtonsoft.Json and System.Text.Json. The two
 * converters share ToBase64 and FromBase64, so both formats read and write the same text.
 */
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
        // The value is cast to Bitmap, so an Image that is not a Bitmap throws
        // InvalidCastException here.
        writer.WriteValue(ToBase64((Bitmap)value));
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var base64 = (string)reader.Value;
        // A JSON null arrives as a null string and is returned as null rather than decoded.
        if (base64 == null)
            return null;
        return FromBase64(base64);
    }

    internal static string ToBase64(Bitmap bmp)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return Convert.ToBase64String(ms.ToArray());
        }
    }

    internal static Bitmap FromBase64(string base64)
    {
        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
        using (Bitmap loaded = new Bitmap(ms))
        {
            // GDI+ needs the source stream alive for a Bitmap loaded from it. The image is
            // therefore copied into a new Bitmap, which lets both the stream and the first bitmap
            // be disposed.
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
        return BitmapConverter.FromBase64(reader.GetString());
    }

    public override void Write(System.Text.Json.Utf8JsonWriter writer, Bitmap value, System.Text.Json.JsonSerializerOptions options)
    {
        writer.WriteStringValue(BitmapConverter.ToBase64(value));
    }
}
