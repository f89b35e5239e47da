/*
 * Declares what a report designer service exposes: its open documents, the active one, and
 * creating or opening reports, from a stream or otherwise.
 */
using DevExpress.Xpf.Reports.UserDesigner;
using DevExpress.XtraReports.UI;

namespace Obmerio.Reporting.Wpf
{
    public interface IReportDesignerAPIService
    {
        IEnumerable<ReportDesignerDocument> Documents { get; }
        ReportDesignerDocument ActiveDocument { get; }
        ReportDesignerDocument NewReport(XtraReport report = null);
        ReportDesignerDocument Open();
        ReportDesignerDocument Open(Stream stream);
    }
}
