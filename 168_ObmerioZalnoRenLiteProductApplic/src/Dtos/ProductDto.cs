/*
 * Carries a product's catalogue, pricing, barcode, scale, retail display and stock values as an
 * int-keyed data transfer object. Each stored value sits in a nullable private field. Every
 * writable property passes a ref to its field into the inherited SetProperty, so all assignments
 * share one path. One read-only property, BuyPriceWithVat, is computed from two fields rather than
 * stored.
 */
using Obmerio.Core.Dtos;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    /// <summary>
    /// Gets its int key type from Dto&lt;int&gt;, and its setters rely on the SetProperty helper
    /// inherited from the base type.
    /// </summary>
    public class ProductDto : Dto<int>
    {
        /// <summary>
        /// Every backing field is nullable, value types included, so an unset price, flag or id
        /// reads as null rather than zero or false.
        /// </summary>
        private string? productName;
        private string? productCode;
        private int? productGroupId;
        private string? productGroupName;
        private string? specialCode2;
        private string? specialCode1;
        private string? remark2;
        private string? remark1;
        private bool? isMadeInTurkey;
        private DateTime? priceModificationDate;
        private string? foreColor;
        private string? backColor;
        private bool? sendToScale;
        private string? scalePriceLookUp;
        private string? barcodeNumber;
        private string? additionalBarcodeNumbers;
        private int? order;
        private bool? showAtRetail;
        private int? vat;
        private bool? isRetailFavorite;
        private decimal? buyPrice;
        private decimal? price5;
        private decimal? price4;
        private decimal? price3;
        private decimal? price2;
        private decimal? price1;
        private string? unitType;
        private int? productBrandId;
        private string? productBrandName;
        private decimal? outputQuantity;
        private decimal? inputQuantity;
        private decimal? balanceQuantity;
        private byte[]? thumbnailContent;

        /// <summary>
        /// Getters return the field directly, and setters pass the value and a ref to the field
        /// into SetProperty, so any change to how assignment behaves belongs there and not in these
        /// accessors.
        /// </summary>
        public string? ProductName { get => productName; set => SetProperty(ref productName, value); }
        public string? UnitType { get => unitType; set => SetProperty(ref unitType, value); }
        public decimal? Price1 { get => price1; set => SetProperty(ref price1, value); }
        public decimal? Price2 { get => price2; set => SetProperty(ref price2, value); }
        public decimal? Price3 { get => price3; set => SetProperty(ref price3, value); }
        public decimal? Price4 { get => price4; set => SetProperty(ref price4, value); }
        public decimal? Price5 { get => price5; set => SetProperty(ref price5, value); }
        public decimal? BuyPrice { get => buyPrice; set => SetProperty(ref buyPrice, value); }
        public int? ProductBrandId { get => productBrandId; set => SetProperty(ref productBrandId, value); }
        public string? ProductBrandName { get => productBrandName; set => SetProperty(ref productBrandName, value); }
        public int? ProductGroupId { get => productGroupId; set => SetProperty(ref productGroupId, value); }
        public string? ProductGroupName { get => productGroupName; set => SetProperty(ref productGroupName, value); }
        public bool? IsRetailFavorite { get => isRetailFavorite; set => SetProperty(ref isRetailFavorite, value); }
        public bool? ShowAtRetail { get => showAtRetail; set => SetProperty(ref showAtRetail, value); }
        public int? Order { get => order; set => SetProperty(ref order, value); }
        public string? BarcodeNumber { get => barcodeNumber; set => SetProperty(ref barcodeNumber, value); }
        public string? AdditionalBarcodeNumbers { get => additionalBarcodeNumbers; set => SetProperty(ref additionalBarcodeNumbers, value); }
        public string? ScalePriceLookUp { get => scalePriceLookUp; set => SetProperty(ref scalePriceLookUp, value); }
        public bool? SendToScale { get => sendToScale; set => SetProperty(ref sendToScale, value); }
        public int? Vat { get => vat; set => SetProperty(ref vat, value); }
        public string? BackColor { get => backColor; set => SetProperty(ref backColor, value); }
        public string? ForeColor { get => foreColor; set => SetProperty(ref foreColor, value); }
        public string? ProductCode { get => productCode; set => SetProperty(ref productCode, value); }
        public DateTime? PriceModificationDate { get => priceModificationDate; set => SetProperty(ref priceModificationDate, value); }
        public bool? IsMadeInTurkey { get => isMadeInTurkey; set => SetProperty(ref isMadeInTurkey, value); }
        public string? Remark1 { get => remark1; set => SetProperty(ref remark1, value); }
        public string? Remark2 { get => remark2; set => SetProperty(ref remark2, value); }
        public string? SpecialCode1 { get => specialCode1; set => SetProperty(ref specialCode1, value); }
        public string? SpecialCode2 { get => specialCode2; set => SetProperty(ref specialCode2, value); }
        
        /// <summary>
        /// NotMapped tells mapping frameworks that honour the attribute, such as Entity Framework,
        /// not to map this property to a column, so it is recomputed on every read.
        /// </summary>
        [NotMapped]
        public decimal? BuyPriceWithVat
        {
            // Treats vat as a whole-number percentage added to the buy price. Lifted nullable
            // arithmetic makes the result null when buyPrice or vat is null. Because buyPrice is
            // decimal, the division is decimal, not integer: 200 with vat 18 gives 200 + 3600/100
            // = 236, and 10.50 with vat 8 gives 10.50 + 0.84 = 11.34.
            get => buyPrice + (buyPrice * vat / 100);
        }
        /// <summary>
        /// Nothing here keeps BalanceQuantity equal to InputQuantity minus OutputQuantity, so each
        /// quantity must be set on its own.
        /// </summary>
        public decimal? OutputQuantity { get => outputQuantity; set => SetProperty(ref outputQuantity, value); }
        public decimal? InputQuantity { get => inputQuantity; set => SetProperty(ref inputQuantity, value); }
        public decimal? BalanceQuantity { get => balanceQuantity; set => SetProperty(ref balanceQuantity, value); }
        /// <summary>
        /// Holds the raw thumbnail bytes; nothing here checks their format or size.
        /// </summary>
        public byte[]? ThumbnailContent { get => thumbnailContent; set => SetProperty(ref thumbnailContent, value); }
    }
}
