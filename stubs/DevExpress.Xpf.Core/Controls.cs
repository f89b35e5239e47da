// Stand-in for DevExpress layout control, map, rich edit, spreadsheet, document preview and report
// designer (not served here). Layout groups are stack panels; the map works out coordinates but
// draws no tiles; the rich editor is a WPF RichTextBox (RTF and plain text); the spreadsheet keeps
// the workbook file; preview and designer are plain stand-ins holding their documents.
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using DevExpress.XtraReports.UI;
using RichDocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;

namespace DevExpress.Xpf.LayoutControl
{
    public enum LayoutGroupView { Group, GroupBox, Tabs }

    public class LayoutGroup : StackPanel
    {
        public static readonly DependencyProperty HeaderProperty = Dp.Of<LayoutGroup, object?>(nameof(Header));

        public object? Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        /// <summary>
        /// View is stored but ignored here, so every group just stacks its children. In DevExpress,
        /// GroupBox draws a framed group with its Header and Tabs shows each child as a tab.
        /// </summary>
        public LayoutGroupView View { get; set; }
    }

    public class LayoutControl : LayoutGroup { }

    public class LayoutItem : ContentControl
    {
        public static readonly DependencyProperty LabelProperty = Dp.Of<LayoutItem, object?>(nameof(Label));

        /// <summary>
        /// Label is stored but not drawn by this stub, so only the item's content appears.
        /// DevExpress shows the label beside the content.
        /// </summary>
        public object? Label { get => GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    }
}

namespace DevExpress.Xpf.Map
{
    public class CoordPoint { }

    public class GeoPoint : CoordPoint
    {
        public GeoPoint() { }
        public GeoPoint(double latitude, double longitude) => (Latitude, Longitude) = (latitude, longitude);
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public abstract class MapItem { }

    public class MapPushpin : MapItem
    {
        public string? Text { get; set; }
        public CoordPoint? Location { get; set; }
    }

    public abstract class MapDataAdapterBase { }

    public class MapItemStorage : MapDataAdapterBase
    {
        public ObservableCollection<MapItem> Items { get; } = new();
    }

    public class TileImageRequestOptions
    {
        public int ParallelRequestCount { get; set; } = 4;
        public int MaxAttemptsCount { get; set; } = 1;
        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; } = 10000;
    }

    public class MapWebRequestEventArgs : EventArgs
    {
        public string? UserAgent { get; set; }
        public string? Referer { get; set; }
        public string? Accept { get; set; }
    }

    public abstract class MapDataProviderBase { }

    /// <summary>Tile source stand-in: no tiles are downloaded, so WebRequest is never raised here.</summary>
    public class OpenStreetMapDataProvider : MapDataProviderBase
    {
        public TileImageRequestOptions RequestOptions { get; set; } = new();
        public event EventHandler<MapWebRequestEventArgs>? WebRequest;
    }

    public abstract class LayerBase { }

    public class ImageLayer : LayerBase
    {
        public MapDataProviderBase? DataProvider { get; set; }
    }

    public class VectorLayer : LayerBase
    {
        public MapDataAdapterBase? Data { get; set; }
    }

    [ContentProperty(nameof(Layers))]
    public class MapControl : Control
    {
        public Collection<LayerBase> Layers { get; } = new();
        public CoordPoint CenterPoint { get; set; } = new GeoPoint();
        public double ZoomLevel { get; set; } = 1;

        /// <summary>The geographic point under a point of the control (Web Mercator, 256-pixel tiles, centred on CenterPoint).</summary>
        public CoordPoint ScreenPointToCoordPoint(Point point)
        {
            var center = CenterPoint as GeoPoint ?? new GeoPoint();
            var size = 256 * Math.Pow(2, ZoomLevel);
            var latitude = center.Latitude * Math.PI / 180;
            var x = (center.Longitude + 180) / 360 * size + point.X - ActualWidth / 2;
            var y = (1 - Math.Log(Math.Tan(latitude) + 1 / Math.Cos(latitude)) / Math.PI) / 2 * size + point.Y - ActualHeight / 2;
            return new GeoPoint(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / size))) * 180 / Math.PI, x / size * 360 - 180);
        }
    }
}

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>Rich text editor over the WPF RichTextBox: loads and saves RTF and plain text; HTML is kept as its text.</summary>
    public class RichEditControl : RichTextBox
    {
        public static readonly DependencyProperty BarManagerProperty = Dp.Of<RichEditControl, DevExpress.Xpf.Bars.BarManager?>(nameof(BarManager));

        public DevExpress.Xpf.Bars.BarManager? BarManager { get => (DevExpress.Xpf.Bars.BarManager?)GetValue(BarManagerProperty); set => SetValue(BarManagerProperty, value); }

        public bool ReadOnly { get => IsReadOnly; set => IsReadOnly = value; }

        TextRange Content => new(Document.ContentStart, Document.ContentEnd);

        public string RtfText
        {
            get { using var stream = new MemoryStream(); SaveDocument(stream, RichDocumentFormat.Rtf); return Encoding.UTF8.GetString(stream.ToArray()); }
            set => LoadDocument(Encoding.UTF8.GetBytes(value ?? ""), RichDocumentFormat.Rtf);
        }

        /// <summary>The text as HTML paragraphs; set, the markup is loaded as its plain text.</summary>
        public string HtmlText
        {
            // Only the plain text goes out, one paragraph per line. Bold, fonts and other
            // formatting are dropped, whereas DevExpress exports them as HTML markup.
            get => "<html><body>" + string.Concat(Content.Text.TrimEnd('\r', '\n').Split('\n').Select(line => "<p>" + WebUtility.HtmlEncode(line.TrimEnd('\r')) + "</p>")) + "</body></html>";
            set => Content.Text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(value ?? "", @"</p>|<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));
        }

        public void LoadDocument(byte[] content, RichDocumentFormat format) => LoadDocument(new MemoryStream(content), format);

        public void LoadDocument(Stream stream, RichDocumentFormat format)
        {
            if (format == RichDocumentFormat.Html)
                HtmlText = new StreamReader(stream).ReadToEnd();
            else
                Content.Load(stream, DataFormat(format));
        }

        public void SaveDocument(Stream stream, RichDocumentFormat format)
        {
            if (format == RichDocumentFormat.Html)
                stream.Write(Encoding.UTF8.GetBytes(HtmlText));
            else
                Content.Save(stream, DataFormat(format));
        }

        static string DataFormat(RichDocumentFormat format) => format switch
        {
            RichDocumentFormat.Rtf => DataFormats.Rtf,
            RichDocumentFormat.PlainText => DataFormats.Text,
            _ => throw new NotSupportedException($"{format} documents are not available in this build; use RTF or plain text.")
        };
    }

    /// <summary>The editor's commands, for bar items to bind to.</summary>
    public class RichEditUICommand { }

    public class RichEditFontSizeEditSettings : DevExpress.Xpf.Editors.BaseEditSettings
    {
        public static readonly DependencyProperty RichEditControlProperty = Dp.Of<RichEditFontSizeEditSettings, RichEditControl?>(nameof(RichEditControl));
        public RichEditControl? RichEditControl { get => (RichEditControl?)GetValue(RichEditControlProperty); set => SetValue(RichEditControlProperty, value); }
    }

    public class RichEditStyleEditSettings : DevExpress.Xpf.Editors.BaseEditSettings
    {
        public static readonly DependencyProperty RichEditControlProperty = Dp.Of<RichEditStyleEditSettings, RichEditControl?>(nameof(RichEditControl));
        public RichEditControl? RichEditControl { get => (RichEditControl?)GetValue(RichEditControlProperty); set => SetValue(RichEditControlProperty, value); }
    }

    public class FontComboBoxEditSettings : DevExpress.Xpf.Editors.BaseEditSettings { }
    public class RichEditFontSizeComboBoxEditSettings : DevExpress.Xpf.Editors.BaseEditSettings { }
    public class RichEditStyleComboBoxEditSettings : DevExpress.Xpf.Editors.BaseEditSettings { }
}

namespace DevExpress.Xpf.Spreadsheet
{
    /// <summary>Spreadsheet stand-in: holds its workbook, cells are not shown.</summary>
    public class SpreadsheetControl : Control
    {
        public DevExpress.Spreadsheet.Workbook Document { get; } = new();
    }

    /// <summary>The spreadsheet's commands, for bar items to bind to.</summary>
    public class SpreadsheetUICommand { }
}

namespace DevExpress.Xpf.DocumentViewer
{
    public enum CommandBarStyle { None, Bars, Ribbon }

    public enum DocumentViewerStringId { }
    public class DocumentViewerLocalizer : DevExpress.Utils.Localization.XtraLocalizer<DocumentViewerStringId> { }
}

namespace DevExpress.Xpf.Printing
{
    /// <summary>Preview stand-in: holds the document (a report) it is given; pages are not rendered.</summary>
    public class DocumentPreviewControl : Control
    {
        public static readonly DependencyProperty DocumentProperty = Dp.Of<DocumentPreviewControl, object?>(nameof(Document));
        public static readonly DependencyProperty CommandBarStyleProperty = Dp.Of<DocumentPreviewControl, DevExpress.Xpf.DocumentViewer.CommandBarStyle>(nameof(CommandBarStyle));

        public object? Document { get => GetValue(DocumentProperty); set => SetValue(DocumentProperty, value); }
        /// <summary>
        /// The style is kept but no toolbar or ribbon appears here. DevExpress builds its command
        /// bars from this value.
        /// </summary>
        public DevExpress.Xpf.DocumentViewer.CommandBarStyle CommandBarStyle { get => (DevExpress.Xpf.DocumentViewer.CommandBarStyle)GetValue(CommandBarStyleProperty); set => SetValue(CommandBarStyleProperty, value); }
    }

    public enum PrintingStringId { }
    public class PrintingLocalizer : DevExpress.Utils.Localization.XtraLocalizer<PrintingStringId> { }
}

namespace DevExpress.Xpf.Reports.UserDesigner
{
    public enum ReportDesignerDocumentViewKind { Designer, Preview }

    public class ReportDesignerDocument
    {
        readonly ReportDesigner designer;

        internal ReportDesignerDocument(ReportDesigner designer, XtraReport report) => (this.designer, Report) = (designer, report);

        public XtraReport Report { get; }
        /// <summary>
        /// Changing ViewKind shows nothing in this stub. In DevExpress it switches the document
        /// between the design surface and a print preview.
        /// </summary>
        public ReportDesignerDocumentViewKind ViewKind { get; set; }

        public void Activate() => designer.ActiveDocument = this;

        /// <summary>
        /// force is ignored, and the document is always removed at once with no prompt. DevExpress
        /// can ask about unsaved changes when a document is closed without force.
        /// </summary>
        public void Close(bool force = false)
        {
            designer.Documents.Remove(this);
            if (designer.ActiveDocument == this)
                designer.ActiveDocument = designer.Documents.LastOrDefault();
        }
    }

    /// <summary>Designer stand-in: keeps the open report documents; no design surface is drawn.</summary>
    public class ReportDesigner : Control
    {
        public ObservableCollection<ReportDesignerDocument> Documents { get; } = new();
        public ReportDesignerDocument? ActiveDocument { get; internal set; }

        public ReportDesignerDocument NewDocument(Func<XtraReport>? createReport = null) => Open(createReport?.Invoke() ?? new XtraReport());

        /// <summary>Asks for a report layout file and opens it; null when none is chosen.</summary>
        public ReportDesignerDocument? OpenDocument()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Report layout (*.repx)|*.repx|All files (*.*)|*.*" };
            if (dialog.ShowDialog() != true)
                return null;
            using var stream = File.OpenRead(dialog.FileName);
            return OpenDocument(stream);
        }

        public ReportDesignerDocument OpenDocument(Stream stream) => Open(XtraReport.FromStream(stream, true));

        ReportDesignerDocument Open(XtraReport report)
        {
            var document = new ReportDesignerDocument(this, report);
            Documents.Add(document);
            document.Activate();
            return document;
        }
    }

    /// <summary>Windows the designer opens (editors, wizards).</summary>
    public class ExtensionWindow : Window { }
}
