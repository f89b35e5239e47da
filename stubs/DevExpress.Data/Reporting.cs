// Stand-in for DevExpress.XtraReports / DevExpress.DataAccess / DevExpress.XtraPrinting (not served
// here). A report keeps its layout as the bytes it was loaded from and writes them back unchanged;
// the layout is not interpreted and the print engine is a stand-in that prints nothing.
using System.Text;

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>Lists a class first among the object data sources offered in the report designer.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HighlightedClassAttribute : Attribute { }

    /// <summary>Lists a member first among the data members of a highlighted class.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class HighlightedMemberAttribute : Attribute { }

    /// <summary>How a data source object is built (type constructor and its arguments).</summary>
    public class ObjectConstructorInfo { }

    /// <summary>A report data source over plain objects: a Type to build, or the object (list) itself.</summary>
    public class ObjectDataSource
    {
        public object? DataSource { get; set; }
        public ObjectConstructorInfo? Constructor { get; set; }
    }
}

namespace DevExpress.DataAccess.CollectionDataSource { internal static class NamespaceMarker { } }

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : IDisposable
    {
        byte[]? layout;

        public object? DataSource { get; set; }

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            var report = new XtraReport();
            report.LoadLayoutFromXml(stream, loadState);
            return report;
        }

        public void LoadLayoutFromXml(Stream stream, bool loadState)
        {
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            layout = copy.ToArray();
        }

        /// <summary>Writes the loaded layout back; a new report writes an empty layout.</summary>
        public void SaveLayoutToXml(Stream stream)
            => stream.Write(layout ?? Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><XtraReportsLayoutSerializer />"));

        /// <summary>Print engine stand-in: nothing is sent to the printer.</summary>
        public void Print(string printerName = "") { }

        public void Dispose() { }
    }
}

namespace DevExpress.XtraReports
{
    public static class DataSourceManager
    {
        /// <summary>The report's data sources of type T (here: its DataSource, when it is one).</summary>
        public static IEnumerable<T> GetDataSources<T>(UI.XtraReport? report, bool includeSubReports)
            => report?.DataSource is T source ? new[] { source } : Array.Empty<T>();
    }
}

namespace DevExpress.XtraPrinting
{
    public enum ExportFormat { Pdf, Html, Mht, Rtf, Docx, Xls, Xlsx, Csv, Txt, Image }
}
