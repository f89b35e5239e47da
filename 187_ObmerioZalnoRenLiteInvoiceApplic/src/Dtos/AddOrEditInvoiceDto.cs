#region using directives

using FluentValidation;

using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

using System.Collections.ObjectModel;

#endregion

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos
{
    /// <summary>
    /// Kullanıcı arayüzü düzenleme ekranına bilgi taşır.
    /// </summary>
    public partial class AddOrEditInvoiceDto : ValidatableDto<Guid>
    {
        public event EventHandler<Guid?>? CustomerChanged;
        public event TextEventHandler? PaymentTypeChanged;
        public event TextEventHandler? ReceiptTypeChanged;

        /// <summary>
        /// Doğrulama kurallarını belirler.
        /// Property değişimlerini izler.
        /// </summary>
        public override async Task InitializeAsync()
        {
            // The base initialization runs first, so the localizer L used in the messages below is
            // expected to be ready before the rules are built.
            await base.InitializeAsync();

            // Property Validation
            InlineValidator<AddOrEditInvoiceDto> validationRules = new InlineValidator<AddOrEditInvoiceDto>();

            validationRules.RuleFor(x => x.ReceiptType).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["InvoiceType"]));
            validationRules.RuleFor(x => x.InvoiceDetails).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["InvoiceDetails"]));
            validationRules.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["CustomerId"]));
            validationRules.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["DocumentNumber"]));
            // GreaterThan(decimal.Zero) rejects zero and negative totals, yet the message still
            // reads as a null-or-empty message.
            validationRules.RuleFor(x => x.GrandTotal).NotEmpty().GreaterThan(decimal.Zero).WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["GrandTotal"]));

            // The validator is bound to this instance, so the rules check the live property values
            // at the time validation runs.
            base.ValidatorService = new ValidatorService<AddOrEditInvoiceDto>(validationRules, this);
        }

        /// <summary>
        /// Fatura detaylarının değiştiğini bildirir.
        /// </summary>
        public void NotifyInvoiceDetailsChanged()
        {
            // The InvoiceDetails property has no change notification of its own, so callers must
            // raise this after adding, removing or editing rows.
            base.OnPropertyChanged(nameof(this.InvoiceDetails));
        }

        /// <summary>
        /// Entity üzerindeki InInternalId değerini tutar.
        /// Id değerini veri tabanı içinde oluşturulan otomatik değer ile etkilenmez.
        /// </summary>
        public int InternalId
        {
            get { return this.internalId; }
            set { base.SetProperty(ref this.internalId, value); }
        }
        private int internalId;

        /// <summary>
        /// Fatura bilgisini oluşturan tarih bilgisi.
        /// </summary>
        public DateTime? TransactionDate
        {
            get { return this.transactionDate; }
            set { base.SetProperty(ref this.transactionDate, value); }
        }
        private DateTime? transactionDate;

        /// <summary>
        /// <para>Alış: 1</para>
        /// <para>Alış iadesi: 2</para>
        /// <para>Satış: 3</para>
        /// <para>Satış iadesi: 4</para>
        /// </summary>
        public string? ReceiptType
        {
            get { return this.receiptType; }
            set 
            {
                // The event fires even when SetProperty found the value unchanged, so handlers may
                // receive the same receipt type again.
                base.SetProperty(ref this.receiptType, value);
                this.ReceiptTypeChanged?.Invoke(this, new TextEventArgs(value));
            }
        }
        private string? receiptType = null!;

        /// <summary>
        /// Fatura oluşturan kullanıcının bilgisi.
        /// </summary>
        public string? UserName
        {
            get { return this.userName; }
            set { base.SetProperty(ref this.userName, value); }
        }
        private string? userName;

        /// <summary>
        /// Fatura oluşturan cari id bilgisi.
        /// </summary>
        public Guid? CustomerId
        {
            get { return this.customerId; }
            set 
            {
                base.SetProperty(ref this.customerId, value);
                // The event fires on every assignment, including a repeated value or null, and
                // carries the new id.
                this.CustomerChanged?.Invoke(this, value);
            }
        }
        /// <summary>
        /// This re-raises CustomerChanged with the current id without assigning it, so listeners
        /// can be refreshed on demand.
        /// </summary>
        public void NotifyCustomerChanged()
        {
            this.CustomerChanged?.Invoke(this, this.CustomerId);
        }
        private Guid? customerId;

        /// <summary>
        /// Fatura oluşturan müşteri adı,
        /// </summary>
        public string? CustomerName
        {
            get { return this.customerName; }
            set { base.SetProperty(ref this.customerName, value); }
        }
        private string? customerName;

        /// <summary>
        /// <para>Nakit: Cash</para>
        /// <para>Kredi kartı: CreditCard</para>
        /// <para>Vade farklı: OnCredit</para>
        /// </summary>
        public string? PaymentType
        {
            get { return this.paymentType; }
            set { base.SetProperty(ref this.paymentType, value);
                // IsCash, IsMixed, IsCreditCard and IsOnCredit are computed from PaymentType, so
                // each needs its own notification here or bound views keep the old state.
                this.PaymentTypeChanged?.Invoke(this, new TextEventArgs(value));

                base.OnPropertyChanged(nameof(this.IsCash));
                base.OnPropertyChanged(nameof(this.IsMixed));
                base.OnPropertyChanged(nameof(this.IsCreditCard));
                base.OnPropertyChanged(nameof(this.IsOnCredit));
            }
        }
        private string? paymentType;

        /// <summary>
        /// <para>Kdv hariç fiyatlar: VatExcluded</para>
        /// <para>Kdv dahil fiyatlar: VatIncluded</para>
        /// </summary>
        public string? PriceDisplayType
        {
            get { return this.priceDisplayType; }
            set { base.SetProperty(ref this.priceDisplayType, value); }
        }
        private string? priceDisplayType;

        /// <summary>
        /// Net değer toplamı.
        /// </summary>
        public decimal? Total
        {
            get { return this.total; }
            set { base.SetProperty(ref this.total, value); }
        }
        private decimal? total;

        /// <summary>
        /// Fatura üzerindeki indirim bilgisi.
        /// </summary>
        public decimal? Discount
        {
            get { return this.discount; }
            set 
            { 
                base.SetProperty(ref this.discount, value);

                if(this.InvoiceDetails != null)
                {
                    // Example: rows totalling 120 with a discount of 20 give a GrandTotal of 100.
                    // If either the discount or any row total is null, the result is null. When
                    // InvoiceDetails is null, GrandTotal is left unchanged.
                    this.GrandTotal = this.InvoiceDetails.Sum(s => s.Total) - this.Discount;
                }
            }
        }
        private decimal? discount;

        /// <summary>
        /// Net değer - Yekün indirim. <br />
        /// Bu değer miktar ve birim fiyat çarpımından ve eğer varsa kalem indiriminden hesaplanır.
        /// </summary>
        public decimal? GrandTotal
        {
            get { return this.grandTotal; }
            set { base.SetProperty(ref this.grandTotal, value); }
        }
        private decimal? grandTotal;

        /// <summary>
        /// Belge numarası
        /// </summary>
        public string? DocumentNumber
        {
            get { return this.documentNumber; }
            set { base.SetProperty(ref this.documentNumber, value); }
        }
        private string? documentNumber = null!;

        /// <summary>
        /// Fatura numarası
        /// </summary>
        public string? InvoiceNumber
        {
            get { return this.invoiceNumber; }
            set { base.SetProperty(ref this.invoiceNumber, value); }
        }
        private string? invoiceNumber = null!;

        /// <summary>
        /// Fatura ile ilgili açıklamalar.
        /// </summary>
        public string? Remark
        {
            get { return this.remark; }
            set { base.SetProperty(ref this.remark, value); }
        }
        private string? remark;

        public Guid? CaseDefinitionId
        {
            get { return this.caseDefinitionId; }
            set { base.SetProperty(ref this.caseDefinitionId, value); }
        }
        private Guid? caseDefinitionId;

        public string? SellerName
        {
            get { return this.sellerName; }
            set { base.SetProperty(ref this.sellerName, value); }
        }
        private string? sellerName = null!;

        /// <summary>
        /// This is stored as given and is not included in the GrandTotal recalculation made when
        /// Discount is set.
        /// </summary>
        public decimal? RowDiscount
        {
            get { return this.rowDiscount; }
            set { base.SetProperty(ref this.rowDiscount, value); }
        }
        private decimal? rowDiscount;

        /// <summary>
        /// Karma ödeme nakit tutarı
        /// </summary>
        public decimal? Cash
        {
            get { return this.cash; }
            set { base.SetProperty(ref this.cash, value); }
        }
        private decimal? cash;

        /// <summary>
        /// Karma ödeme kredi kartı tutarı
        /// </summary>
        public decimal? CreditCard
        {
            get { return this.creditCard; }
            set { base.SetProperty(ref this.creditCard, value); }
        }
        private decimal? creditCard;

        /// <summary>
        /// Karma ödeme vade farkı tutarı
        /// </summary>
        public decimal? OnCredit
        {
            get { return this.onCredit; }
            set { base.SetProperty(ref this.onCredit, value); }
        }
        private decimal? onCredit;

        public Guid? CaseDefinitionId2
        {
            get { return this.caseDefinitionId2; }
            set { base.SetProperty(ref this.caseDefinitionId2, value); }
        }
        private Guid? caseDefinitionId2;

        /// <summary>
        /// Faturanın vadesi
        /// </summary>
        public DateTime? MaturityDate
        {
            get { return this.maturityDate; }
            set { base.SetProperty(ref this.maturityDate, value); }
        }
        private DateTime? maturityDate;

        /// <summary>
        /// Sevk tarihi
        /// </summary>
        public DateTime? ShipmentDate
        {
            get { return this.shipmentDate; }
            set { base.SetProperty(ref this.shipmentDate, value); }
        }
        private DateTime? shipmentDate;

        /// <summary>
        /// Sevk durumu
        /// </summary>
        public string? ShipmentStatus
        {
            get { return this.shipmentStatus; }
            set { base.SetProperty(ref this.shipmentStatus, value); }
        }
        private string? shipmentStatus = null!;

        /// <summary>
        /// Sevk durumu açıklama bilgisi
        /// </summary>
        public string? ShipmentRemark
        {
            get { return this.shipmentRemark; }
            set { base.SetProperty(ref this.shipmentRemark, value); }
        }
        private string? shipmentRemark = null!;

        public Guid? WarehouseId
        {
            get { return this.warehouseId; }
            set { base.SetProperty(ref this.warehouseId, value); }
        }
        private Guid? warehouseId;

        /// <summary>
        /// Fatura üzerindeki toplam kdv tutarı.
        /// </summary>
        public decimal? Tax
        {
            get { return this.tax; }
            set { base.SetProperty(ref this.tax, value); }
        }
        private decimal? tax;

        /// <summary>
        /// Faturayı alan müşteri bilgisi.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public CustomerDto? Customer
        {
            get { return this.customer; }
            set { base.SetProperty(ref this.customer, value); }
        }
        private CustomerDto? customer;

        /// <summary>
        /// Faturada satılan ürünler.
        /// Mevcut değer mapping ile service layer tarafından atanır.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ObservableCollection<AddOrEditInvoiceDetailDto>? InvoiceDetails { get; set; }

        /// <summary>
        /// PaymentType eninde sonunda sting ifade ettiği için bu property yazıldı.
        /// </summary>
        public bool IsCash => PaymentType == "Cash";

        /// <summary>
        /// PaymentType eninde sonunda sting ifade ettiği için bu property yazıldı.
        /// </summary>
        public bool IsMixed => PaymentType == "Mixed";

        /// <summary>
        /// PaymentType eninde sonunda sting ifade ettiği için bu property yazıldı.
        /// </summary>
        public bool IsCreditCard => PaymentType == "CreditCard";

        /// <summary>
        /// PaymentType eninde sonunda sting ifade ettiği için bu property yazıldı.
        /// </summary>
        public bool IsOnCredit => PaymentType == "OnCredit";
    }
}
