#region using directives

using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

using System.ComponentModel.DataAnnotations.Schema;

#endregion

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos
{
    /// <summary>
    /// Kullanıcı arayüzü liste formuna bilgi suyar.
    /// </summary>
    public class ListOfInvoiceDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Internal id değeri.
        /// </summary>
        public int InternalId { get; set; } = default!;

        /// <summary>
        /// The list row validates only ReceiptType and DocumentNumber. The totals and customer are
        /// not checked at this level.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Property Validation
            InlineValidator<ListOfInvoiceDto> validationRules = new InlineValidator<ListOfInvoiceDto>();

            // The field label comes from the "ReceiptType" key, whereas the edit form uses
            // "InvoiceType" for the same property.
            validationRules.RuleFor(x => x.ReceiptType).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["ReceiptType"]));
            validationRules.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["DocumentNumber"]));

            base.ValidatorService = new ValidatorService<ListOfInvoiceDto>(validationRules, this);
        }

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
            // Unlike the edit form, this setter raises no ReceiptTypeChanged event.
            set { base.SetProperty(ref this.receiptType, value); }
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
            // Setting the id alone does not update CustomerName. Only assigning Customer does
            // that.
            set { base.SetProperty(ref this.customerId, value); }
        }
        private Guid? customerId;

        /// <summary>
        /// Fatura oluşturan müşteri adı,
        /// </summary>
        public string? CustomerName
        {
            get 
            {
                return this.customerName; 
            }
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
            // No Is* flags exist on this class, so nothing else needs to be notified when this
            // changes.
            set { base.SetProperty(ref this.paymentType, value); }
        }
        private string? paymentType;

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
            // No GrandTotal recalculation happens here. The row only shows the stored values.
            set { base.SetProperty(ref this.discount, value); }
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
            set {  base.SetProperty(ref this.invoiceNumber, value); }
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
            set 
            { 
                base.SetProperty(ref this.shipmentRemark, value);
            }
        }
        private string? shipmentRemark = null!;

        /// <summary>
        /// Faturayı alan müşteri bilgisi.
        /// </summary>
        public CustomerDto? Customer
        {
            get 
            {
                return this.customer;
            }
            set 
            { 
                base.SetProperty(ref this.customer, value);
                // CustomerName always follows the assigned Customer, and a null Customer clears
                // it. If CustomerName is set directly, the next Customer assignment overwrites it.
                this.CustomerName = customer?.CustomerName;
            }
        }
        private CustomerDto? customer;
    }
}
