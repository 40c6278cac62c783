// Stand-in for the iText PDF library (not served here): only the members that Gloabal.CreateAndFillPdf
// calls, handing the real work of reading the template, filling its AcroForm fields, drawing an image
// into a button and writing the result on to iTextSharp.LGPLv2.Core.
using Sharp = iTextSharp.text.pdf;

namespace iText.Kernel.Pdf
{
    public class PdfReader
    {
        internal readonly Sharp.PdfReader Inner;

        public PdfReader(Stream stream)
        {
            Inner = new Sharp.PdfReader(stream);
        }
    }

    public class PdfWriter : IDisposable
    {
        internal readonly Stream Output;

        public PdfWriter(Stream stream)
        {
            Output = stream;
        }

        public void Dispose()
        {
            Output.Dispose();
        }
    }

    /// <summary>
    /// The template opened for filling; Close writes the filled document to the writer's stream.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        internal readonly Sharp.PdfStamper Stamper;
        private bool closed;

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            Stamper = new Sharp.PdfStamper(reader.Inner, writer.Output);
        }

        public void Close()
        {
            if (closed)
                return;
            closed = true;
            Stamper.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace iText.Forms
{
    using iText.Forms.Fields;
    using iText.Kernel.Pdf;

    public class PdfAcroForm
    {
        private readonly Sharp.AcroFields fields;

        private PdfAcroForm(Sharp.AcroFields fields)
        {
            this.fields = fields;
        }

        public static PdfAcroForm GetAcroForm(PdfDocument document, bool createIfNotExist)
        {
            return new PdfAcroForm(document.Stamper.AcroFields);
        }

        /// <summary>
        /// The field of exactly this name, or null when the form has none.
        /// </summary>
        public PdfFormField? GetField(string name)
        {
            if (!fields.Fields.ContainsKey(name))
                return null;
            return fields.GetFieldType(name) == Sharp.AcroFields.FIELD_TYPE_PUSHBUTTON
                ? new PdfButtonFormField(fields, name)
                : new PdfFormField(fields, name);
        }
    }
}

namespace iText.Forms.Fields
{
    public class PdfFormField
    {
        protected readonly Sharp.AcroFields Fields;
        protected readonly string Name;

        internal PdfFormField(Sharp.AcroFields fields, string name)
        {
            Fields = fields;
            Name = name;
        }

        public PdfFormField SetValue(string value)
        {
            Fields.SetField(Name, value);
            return this;
        }
    }

    public class PdfButtonFormField : PdfFormField
    {
        internal PdfButtonFormField(Sharp.AcroFields fields, string name) : base(fields, name)
        {
        }

        /// <summary>
        /// Draws the image file into the button's appearance, scaled to fit the button.
        /// </summary>
        public PdfButtonFormField SetImage(string path)
        {
            Sharp.PushbuttonField button = Fields.GetNewPushbuttonFromField(Name);
            button.Layout = Sharp.PushbuttonField.LAYOUT_ICON_ONLY;
            button.ProportionalIcon = true;
            button.Image = iTextSharp.text.Image.GetInstance(path);
            Fields.ReplacePushbuttonField(Name, button.Field);
            return this;
        }
    }
}
