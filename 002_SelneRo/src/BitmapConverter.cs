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
        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
        using (Bitmap loaded = new Bitmap(ms))
        {
            // A Bitmap built from a stream needs that stream kept open; the copy lets both be
            // disposed here.
            return new Bitmap(loaded);
        }
    }
}
