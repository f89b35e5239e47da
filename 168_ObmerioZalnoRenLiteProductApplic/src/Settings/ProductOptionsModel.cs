/*
 * Bindable options model holding on/off switches for product-code and barcode handling, plus an
 * optional integer start and end pair. Each value is stored through SetProperty from BindableBase.
 * Each Required attribute's ErrorMessage is just the setting's name, not a full sentence.
 */
using System.ComponentModel.DataAnnotations;
using Obmerio.Core.ViewModels;
namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings
{
    public sealed class ProductOptionsModel : BindableBase
    {
        private bool requireProductCode;
        private bool validateProductCodeUniqueness;
        private bool allowAdditionalBarcodeNumbers;
        private bool barcodedSale;
        private int? barcodeStart;
        private int? barcodeEnd;

        /// <summary>
        /// Required only checks for null, and a bool can never be null, so this check always
        /// passes. The same holds for the other bool settings.
        /// </summary>
        [Required(ErrorMessage = "RequireProductCode")]
        public bool Product_RequireCode
        {
            get => requireProductCode;
            set => SetProperty(ref requireProductCode, value);
        }

        [Required(ErrorMessage = "ValidateProductCodeUniqueness")]
        public bool Product_ValidateCodeUniqueness
        {
            get => validateProductCodeUniqueness;
            set => SetProperty(ref validateProductCodeUniqueness, value);
        }

        [Required(ErrorMessage = "AllowAdditionalBarcodeNumbers")]
        public bool Product_AllowAdditionalBarcodeNumbers
        {
            get => allowAdditionalBarcodeNumbers;
            set => SetProperty(ref allowAdditionalBarcodeNumbers, value);
        }
        [Required(ErrorMessage = "BarcodedSale")]
        public bool Product_BarcodedSale
        {
            get => barcodedSale;
            set => SetProperty(ref barcodedSale, value);
        }
        /// <summary>
        /// These two are int?, so Required fails when either is null. Nothing here compares start
        /// with end or limits their values.
        /// </summary>
        [Required(ErrorMessage = "BarcodeStart")]
        public int? Product_BarcodeStart
        {
            get => barcodeStart;
            set => SetProperty(ref barcodeStart, value);
        }
        [Required(ErrorMessage = "BarcodeEnd")]
        public int? Product_BarcodeEnd
        {
            get => barcodeEnd;
            set => SetProperty(ref barcodeEnd, value);
        }
    }
}
