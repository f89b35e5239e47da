/*
 * Builds an XtraReport from a .repx layout file on disk.
 */
using DevExpress.XtraReports.UI;

namespace Obmerio.Reporting.Wpf
{
    internal static class ReportLayoutSmokeTest
    {
        public static XtraReport Load(string repxPath)
        {
            // Null, empty or whitespace-only paths fail here, before any file access is attempted.
            if (string.IsNullOrWhiteSpace(repxPath))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(repxPath));

            using FileStream fileStream = File.OpenRead(repxPath);
            // The using declaration closes the file when the method returns, after the layout has
            // been read.
            var report = new XtraReport();
            report.LoadLayoutFromXml(fileStream, false);
            return report;
        }
    }
}
