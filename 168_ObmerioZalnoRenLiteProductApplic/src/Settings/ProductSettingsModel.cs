/*
 * Bindable print settings for product barcodes and shelf labels. Each of the two kinds has a
 * default document name, a default printer name and a copy count. Every property carries Required,
 * and the two counts also carry an inclusive Range of 1 to 100. Setters store values through
 * SetProperty without checking them, so the attributes only take effect when something runs
 * DataAnnotations validation over this model.
 */
using System.ComponentModel.DataAnnotations;
using Obmerio.Core.ViewModels;
namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings
{
    public sealed class ProductSettingsModel : BindableBase
    {

        private string defaultProductBarcodeDocumentName;

        private string defaultProductShelfLabelDocumentName;

        private string defaultProductBarcodePrinterName;

        private string defaultProductShelfLabelPrinterName;

        /// <summary>
        /// This starts at 1 rather than the int default of 0, so a new instance already satisfies
        /// the Range check. The shelf-label count does the same.
        /// </summary>
        private int numberOfProductBarcodeCopiesToPrint = 1;

        private int numberOfProductShelfLabelCopiesToPrint = 1;


        /// <summary>
        /// For strings, Required also fails on empty or whitespace-only text, because
        /// AllowEmptyStrings is not set. This applies to all four name properties.
        /// </summary>
        [Required(ErrorMessage = "DefaultProductBarcodeDocumentName")]
        public string DefaultProductBarcodeDocumentName
        {
            get => defaultProductBarcodeDocumentName;
            set => SetProperty(ref defaultProductBarcodeDocumentName, value);
        }

        [Required(ErrorMessage = "DefaultProductShelfLabelDocumentName")]
        public string DefaultProductShelfLabelDocumentName
        {
            get => defaultProductShelfLabelDocumentName;
            set => SetProperty(ref defaultProductShelfLabelDocumentName, value);
        }


        [Required(ErrorMessage = "DefaultProductBarcodePrinterName")]
        public string DefaultProductBarcodePrinterName
        {
            get => defaultProductBarcodePrinterName;
            set => SetProperty(ref defaultProductBarcodePrinterName, value);
        }

        [Required(ErrorMessage = "DefaultProductShelfLabelPrinterName")]
        public string DefaultProductShelfLabelPrinterName
        {
            get => defaultProductShelfLabelPrinterName;
            set => SetProperty(ref defaultProductShelfLabelPrinterName, value);
        }


        /// <summary>
        /// Range is inclusive: 1 and 100 pass, while 0 and 101 fail. The {0} placeholder is filled
        /// with the property's display name. The Required that follows can never fail on a
        /// non-nullable int.
        /// </summary>
        [Range(1,100, ErrorMessage ="{0} field can only take values between 1 and 100.")]
        [Required(ErrorMessage = "NumberOfProductBarcodeCopiesToPrint")]
        public int NumberOfProductBarcodeCopiesToPrint
        {
            get => numberOfProductBarcodeCopiesToPrint;
            set => SetProperty(ref numberOfProductBarcodeCopiesToPrint, value);
        }

        [Range(1, 100, ErrorMessage = "{0} field can only take values between 1 and 100.")]
        [Required(ErrorMessage = "NumberOfProductShelfLabelCopiesToPrint")]
        public int NumberOfProductShelfLabelCopiesToPrint
        {
            get => numberOfProductShelfLabelCopiesToPrint;
            set => SetProperty(ref numberOfProductShelfLabelCopiesToPrint, value);
        }




    }

}
