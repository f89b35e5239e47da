// Stand-in for DevExpress.Utils / DevExpress.Office / DevExpress.Spreadsheet (not served here):
// document formats, the spreadsheet workbook (kept as the bytes it was loaded from), SVG images
// (kept as their markup) and the registration of assemblies trusted for deserialization.
using System.Reflection;
using System.Xml.Linq;

namespace DevExpress.Utils
{
    public static class DeserializationSettings
    {
        /// <summary>Nothing deserializes types here (a report keeps its layout as bytes), so no list is kept.</summary>
        public static void RegisterTrustedAssembly(Assembly assembly) { }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        SvgImage(XDocument document) => Document = document;

        /// <summary>The parsed SVG markup.</summary>
        public XDocument Document { get; }

        /// <summary>Reads the SVG markup from the stream; invalid markup throws.</summary>
        public static SvgImage FromStream(Stream stream) => new(XDocument.Load(stream));
    }
}

namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.Data { internal static class NamespaceMarker { } }

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }
}

namespace DevExpress.XtraSpreadsheet { internal static class NamespaceMarker { } }

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, Xlsx, Xls, Xlsm, Csv, Text }

    public class WorkbookSaveOptions
    {
        public DocumentFormat DefaultFormat { get; set; } = DocumentFormat.Xlsx;
        public DocumentFormat CurrentFormat { get; set; }
    }

    public class WorkbookOptions
    {
        public WorkbookSaveOptions Save { get; } = new();
    }

    /// <summary>Workbook stand-in: holds the file it was loaded from and saves it back; cells are not read.</summary>
    public class Workbook
    {
        byte[] content = Array.Empty<byte>();

        public WorkbookOptions Options { get; } = new();

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            content = copy.ToArray();
            Options.Save.CurrentFormat = format;
        }

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            if (format != Options.Save.CurrentFormat && content.Length > 0)
                throw new NotSupportedException($"Converting a {Options.Save.CurrentFormat} workbook to {format} is not available in this build.");
            stream.Write(content);
        }
    }
}
