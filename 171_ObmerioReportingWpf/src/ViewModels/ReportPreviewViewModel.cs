/*
 * View model behind the report preview. It loads a report from a stream or a byte array and raises
 * the creation request before assigning the document source. It then collects the report's
 * ObjectDataSource components and passes them to an optional async callback, so the caller can
 * supply their data.
 */
using System.IO;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Reporting.Wpf.ViewModels
{
    public class ReportPreviewViewModel : SimpleViewModel<ReportPreviewModel>
    {
        public ReportPreviewViewModel()
        {
            Model = new ReportPreviewModel();
            TitleResourceKey = "ReportPreviewTitle";
            SimpleDialogOptions = new() { Size = Core.Common.DialogSize.MaxSize, Height = 600, Width = 900 };
        }

        public async Task OpenReportFromStream(Stream stream, Func<IEnumerable<ObjectDataSource>, Task>? setDataSource = null)
        {
            Model.RequestDocumentCreation = true;
            Model.DocumentSource = XtraReport.FromStream(stream, true);
            IEnumerable<ObjectDataSource>? odses = DataSourceManager.GetDataSources<ObjectDataSource>(Model.DocumentSource as XtraReport, false);
            // Without a callback, the data sources are found but left as loaded.
            if (setDataSource != null)
            {
                await setDataSource.Invoke(odses);
            }

            await Task.CompletedTask;
        }

        public async Task OpenReportFromBytes(byte[] bytes, Func<IEnumerable<ObjectDataSource>, Task>? setDataSource = null)
        {
            // The bytes are wrapped in a MemoryStream and go through the stream path.
            await OpenReportFromStream(new MemoryStream(bytes), setDataSource);
        }
    }
}
