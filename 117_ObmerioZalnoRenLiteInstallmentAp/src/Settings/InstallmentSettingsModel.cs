/*
 * Holds print settings for three outputs: installment plan forms, installment receipts and
 * promissory notes. Each output has a document name, a printer name and a copy count, and
 * promissory notes also have a print style. Document and printer names start null, copy counts
 * start at 1, and the print style starts as FreeForm.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings
{
    public sealed class InstallmentSettingsModel : BindableBase
    {
        #region Installment Plan Form Setting

        /// <summary>
        /// Null until chosen. No document name is assumed here.
        /// </summary>
        private string defaultInstallmentPlanDocumentName;

        public string DefaultInstallmentPlanDocumentName
        {
            get => defaultInstallmentPlanDocumentName;
            set => SetProperty(ref defaultInstallmentPlanDocumentName, value, nameof(DefaultInstallmentPlanDocumentName));
        }


        /// <summary>
        /// Null until chosen. Nothing here checks that a printer with this name exists.
        /// </summary>
        private string defaultInstallmentPlanPrinterName;

        public string DefaultInstallmentPlanPrinterName
        {
            get => defaultInstallmentPlanPrinterName;
            set => SetProperty(ref defaultInstallmentPlanPrinterName, value, nameof(DefaultInstallmentPlanPrinterName));
        }


        /// <summary>
        /// Starts at 1. The setter accepts any int, so 0 or a negative count is stored as given.
        /// </summary>
        private int numberOfInstallmentPlanCopiesToPrint = 1;

        public int NumberOfInstallmentPlanCopiesToPrint
        {
            get => numberOfInstallmentPlanCopiesToPrint;
            set => SetProperty(ref numberOfInstallmentPlanCopiesToPrint, value, nameof(NumberOfInstallmentPlanCopiesToPrint));
        }

        #endregion Installment Plan Form Setting
        #region Installment Receipt

        /// <summary>
        /// The receipt group repeats the plan form group's three settings, kept in separate fields
        /// so each output can differ.
        /// </summary>
        private string defaultInstallmentReceiptDocumentName;

        public string DefaultInstallmentReceiptDocumentName
        {
            get => defaultInstallmentReceiptDocumentName;
            set => SetProperty(ref defaultInstallmentReceiptDocumentName, value, nameof(DefaultInstallmentReceiptDocumentName));
        }


        private string defaultInstallmentReceiptPrinterName;

        public string DefaultInstallmentReceiptPrinterName
        {
            get => defaultInstallmentReceiptPrinterName;
            set => SetProperty(ref defaultInstallmentReceiptPrinterName, value, nameof(DefaultInstallmentReceiptPrinterName));
        }


        /// <summary>
        /// Starts at 1, and like the other copy counts it has no range check.
        /// </summary>
        private int numberOfInstallmentReceiptCopiesToPrint = 1;

        public int NumberOfInstallmentReceiptCopiesToPrint
        {
            get => numberOfInstallmentReceiptCopiesToPrint;
            set => SetProperty(ref numberOfInstallmentReceiptCopiesToPrint, value, nameof(NumberOfInstallmentReceiptCopiesToPrint));
        }

        #endregion Installment Receipt
        #region Promissory Note

        private string defaultInstallmentPromissoryNoteDocumentName;

        public string DefaultInstallmentPromissoryNoteDocumentName
        {
            get => defaultInstallmentPromissoryNoteDocumentName;
            set => SetProperty(ref defaultInstallmentPromissoryNoteDocumentName, value, nameof(DefaultInstallmentPromissoryNoteDocumentName));
        }


        /// <summary>
        /// Only the promissory note group has a print style. It is plain text starting as FreeForm,
        /// so any string is accepted.
        /// </summary>
        private string installmentPromissoryNotePrintStyle = "FreeForm";

        public string InstallmentPromissoryNotePrintStyle
        {
            get => installmentPromissoryNotePrintStyle;
            set => SetProperty(ref installmentPromissoryNotePrintStyle, value, nameof(InstallmentPromissoryNotePrintStyle));
        }


        private string defaultInstallmentPromissoryNotePrinterName;

        public string DefaultInstallmentPromissoryNotePrinterName
        {
            get => defaultInstallmentPromissoryNotePrinterName;
            set => SetProperty(ref defaultInstallmentPromissoryNotePrinterName, value, nameof(DefaultInstallmentPromissoryNotePrinterName));
        }


        /// <summary>
        /// Starts at 1, independent of the plan and receipt copy counts.
        /// </summary>
        private int numberOfInstallmentPromissoryNoteCopiesToPrint = 1;

        public int NumberOfInstallmentPromissoryNoteCopiesToPrint
        {
            get => numberOfInstallmentPromissoryNoteCopiesToPrint;
            set => SetProperty(ref numberOfInstallmentPromissoryNoteCopiesToPrint, value, nameof(NumberOfInstallmentPromissoryNoteCopiesToPrint));
        }

        #endregion
    }
}
