/*
 * Bindable state behind the report preview. It holds the document to show as an untyped object, a
 * flag asking for that document to be created, and the command bar style.
 */
using DevExpress.Xpf.DocumentViewer;
using Obmerio.Core.ViewModels;

namespace Obmerio.Reporting.Wpf
{
    public class ReportPreviewModel : BindableBase
    {
        private object documentSource;
        /// <summary>
        /// Starts as Ribbon until something sets another style.
        /// </summary>
        private CommandBarStyle commandBarStyle = CommandBarStyle.Ribbon;
        private bool requestDocumentCreation;
        public object DocumentSource
        {
            get { return documentSource; }
            set { SetProperty(ref documentSource, value); }
        }

        public bool RequestDocumentCreation
        {
            get { return requestDocumentCreation; }
            set { SetProperty(ref requestDocumentCreation, value); }
        }
        public CommandBarStyle CommandBarStyle
        {
            get => commandBarStyle;
            set => SetProperty(ref commandBarStyle, value);
        }
    }
}
