/*
 * Report row for one product. It repeats most of the stored ProductEntity fields and puts the
 * brand and group names next to their ids. It also carries the group's active flag and input,
 * output and balance quantities. Every member is nullable, so a row with no brand, group or stock
 * data still fits. It is the element type of the list returned by the parameterless
 * IProductDataService.GetDetailListAsync.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels
{
    public partial class ListOfProduct
    {
        public string? ProductName { get; set; }
        public string? UnitType { get; set; }
        public decimal? Price1 { get; set; }
        public decimal? Price2 { get; set; }
        public decimal? Price3 { get; set; }
        public decimal? Price4 { get; set; }
        public decimal? Price5 { get; set; }
        public decimal? BuyPrice { get; set; }
        public Guid? ProductBrandId { get; set; }
        public string? ProductBrandName { get; set; }
        public Guid? ProductGroupId { get; set; }
        public string? ProductGroupName { get; set; }
        public bool? ProductGroupIsActive { get; set; }
        public bool? IsRetailFavorite { get; set; }
        public bool? ShowAtRetail { get; set; }
        public int? Order { get; set; }
        public string? BarcodeNumber { get; set; }
        public string? ScalePriceLookUp { get; set; }
        public bool? SendToScale { get; set; }
        public int? Vat { get; set; }
        public string? BackColor { get; set; }
        public string? ForeColor { get; set; }
        public string? ProductCode { get; set; }
        public DateTime? PriceModificationDate { get; set; }
        public bool? IsMadeInTurkey { get; set; }
        public string? Remark1 { get; set; }
        public string? Remark2 { get; set; }
        public string? SpecialCode1 { get; set; }
        public string? SpecialCode2 { get; set; }
        /// <summary>
        /// These three quantities have no matching property on ProductEntity.
        /// </summary>
        public decimal? OutputQuantity { get; set; }
        public decimal? InputQuantity { get; set; }
        public decimal? BalanceQuantity { get; set; }
    }
}
