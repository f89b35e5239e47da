/*
 * View model behind the report designer view. Every command works on a ReportDesigner that arrives
 * through SetReportDesigner, which the attached behavior calls. Each command's Can method
 * therefore reports false until that happens. InitializeAsync puts a blank XtraReport into the
 * model, and NewReport feeds that report to the designer. The two Get methods serialize the active
 * document's layout to XML for callers to store or preview.
 */
using System.IO;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Reports.UserDesigner;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Reporting.Wpf.ViewModels
{
    public class ReportDesignerViewModel : SimpleViewModel<ReportDesignerModel>
    {
        private ReportDesigner reportDesigner;
        public IAsyncCommand NewReportCommand { get; }
        public IAsyncCommand OpenReportCommand { get; }

        public IAsyncCommand OpenReportFromStreamCommand { get; }
        public IAsyncCommand CloseActiveDocumentCommand { get; }
        public IAsyncCommand ActivateFirstDocumentTabCommand { get; }
        public IAsyncCommand SwitchActiveDocumentViewCommand { get; }

        public ReportDesignerViewModel()
        {
            Model = new ReportDesignerModel();
            TitleResourceKey = "ReportDesignerTitle";
            // MaxSize is set together with an explicit 1024 by 600 size.
            SimpleDialogOptions = new() { Size = Core.Common.DialogSize.MaxSize, Height = 600, Width = 1024 };

            NewReportCommand = new AsyncCommand(NewReport, CanNewReport);
            OpenReportCommand = new AsyncCommand(OpenReport, CanOpenReport);
            OpenReportFromStreamCommand = new AsyncCommand(OpenReportFromStream, CanOpenReportFromStream);
            CloseActiveDocumentCommand = new AsyncCommand(CloseActiveDocument, CanCloseActiveDocument);
            ActivateFirstDocumentTabCommand = new AsyncCommand(ActivateFirstDocumentTab, CanActivateFirstDocumentTab);
            SwitchActiveDocumentViewCommand = new AsyncCommand(SwitchActiveDocumentView, CanSwitchActiveDocumentView);
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // Gives NewReport a default report to pass on; before this runs, DefaultReport is
            // null.
            Model.DefaultReport = new XtraReport();
        }

        public async Task<ReportDesignerDocument> NewReport()
        {
            Func<XtraReport>? reportFactory = null;
            // The lambda returns the same DefaultReport instance on every call rather than a new
            // report. When DefaultReport is null, a null factory goes to NewDocument.
            if (Model.DefaultReport != null) reportFactory = () => Model.DefaultReport;
            return reportDesigner.NewDocument(reportFactory);
        }

        public bool CanNewReport() => reportDesigner != null;

        public Task OpenReport()
        {
            reportDesigner.OpenDocument();
            return Task.CompletedTask;
        }

        public bool CanOpenReport() => reportDesigner != null;

        public Task OpenReportFromStream()
        {
            // Reads the Invoice.repx application resource through a relative URI. If the lookup
            // yields no stream, the null-conditional gives null and no document is opened. The
            // using statement disposes the stream after OpenDocument returns.
            using var stream = Application.GetResourceStream(new Uri("Resources/Invoice.repx", UriKind.Relative))?.Stream;
            if (stream is not null)
                reportDesigner.OpenDocument(stream);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Overload that takes ownership of the caller's stream and disposes it after opening. A
        /// null stream does nothing, and exceptions from OpenDocument reach the caller unchanged.
        /// </summary>
        public Task OpenReportFromStream(MemoryStream stream)
        {
            if (stream is not null)
                using (stream)
                {
                    try
                    {
                        reportDesigner.OpenDocument(stream);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            return Task.CompletedTask;
        }

        public Task<Stream> GetReportAsStream()
        {
            MemoryStream stream = new MemoryStream();
            reportDesigner.ActiveDocument.Report.SaveLayoutToXml(stream);
            // The rewind lets the caller read the layout from the start; the caller owns the
            // returned stream.
            stream.Position = 0;
            return Task.FromResult((Stream) stream);
        }

        public Task<byte[]> GetReportAsBytes()
        {
            MemoryStream stream = new MemoryStream();
            reportDesigner.ActiveDocument.Report.SaveLayoutToXml(stream);
            // ToArray copies the whole buffer whatever the position is, so no rewind is needed.
            // Like GetReportAsStream, this needs an active document.
            return Task.FromResult(stream.ToArray());
        }

        public bool CanOpenReportFromStream() => reportDesigner != null;

        public Task CloseActiveDocument()
        {
            reportDesigner.ActiveDocument.Close(true);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Closing needs both a designer and an active document.
        /// </summary>
        public bool CanCloseActiveDocument() => reportDesigner?.ActiveDocument is not null;

        public Task ActivateFirstDocumentTab()
        {
            // First is guarded by CanActivateFirstDocumentTab, which requires at least one open
            // document.
            ReportDesignerDocument firstDocument = reportDesigner.Documents.First();
            firstDocument.Activate();
            return Task.CompletedTask;
        }

        public bool CanActivateFirstDocumentTab() => reportDesigner?.Documents.Any() == true;

        public Task SwitchActiveDocumentView()
        {
            ReportDesignerDocument document = reportDesigner.ActiveDocument;
            // Designer switches to Preview, and any other view kind switches back to Designer.
            document.ViewKind = document.ViewKind == ReportDesignerDocumentViewKind.Designer ? ReportDesignerDocumentViewKind.Preview : ReportDesignerDocumentViewKind.Designer;
            return Task.CompletedTask;
        }

        public bool CanSwitchActiveDocumentView() => reportDesigner?.ActiveDocument is not null;


        internal void SetReportDesigner(ReportDesigner reportDesigner)
        {
            // A later call replaces the earlier designer, and the command states re-evaluate
            // against the new one.
            this.reportDesigner = reportDesigner;
        }
    }
}
