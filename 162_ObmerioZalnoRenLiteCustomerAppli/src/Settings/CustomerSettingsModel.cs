/*
 * Holds default customer settings as bindable properties: the status applied by default, and how
 * account statements are printed. Unless changed, the status is "Active", the document and printer
 * names are null, print preview is on, and one copy is printed.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings
{
    public sealed class CustomerSettingsModel : BindableBase
    {
        private string defaultCustomerStatu = "Active";
        public string DefaultCustomerStatu
        {
            get { return defaultCustomerStatu; }
            set { SetProperty(ref defaultCustomerStatu, value); }
        }

        /// <summary>
        /// Both this name and the printer name start null, so any code that reads them must handle
        /// a missing value.
        /// </summary>
        private string defaultAccountStatementDocumentName = null;
        public string DefaultAccountStatementDocumentName
        {
            get { return defaultAccountStatementDocumentName; }
            set { SetProperty(ref defaultAccountStatementDocumentName, value); }
        }

        private string defaultAccountStatementPrinterName = null;
        public string DefaultAccountStatementPrinterName
        {
            get { return defaultAccountStatementPrinterName; }
            set { SetProperty(ref defaultAccountStatementPrinterName, value); }
        }

        private bool enableAccountStatementPrintPreview = true;
        public bool EnableAccountStatementPrintPreview
        {
            get { return enableAccountStatementPrintPreview; }
            set { SetProperty(ref enableAccountStatementPrintPreview, value); }
        }

        private int numberOfAccountStatementCopiesToPrint = 1;

        public int NumberOfAccountStatementCopiesToPrint
        {
            get { return numberOfAccountStatementCopiesToPrint; }
            // The setter stores any int, including zero or negative values. No range check happens
            // here.
            set { SetProperty(ref numberOfAccountStatementCopiesToPrint , value); }
        }
    }
}
