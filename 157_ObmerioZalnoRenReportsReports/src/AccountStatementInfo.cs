/*
 * Builds a sample customer account statement so a DevExpress report bound to this type has data to
 * preview. The constructor fills an issuing organisation, one customer and seven transactions,
 * three of them sales invoices with line items, using dates taken from the clock at construction
 * time. Nothing here queries or totals anything, so every amount shown is a literal. Callers with
 * real data replace the three reference properties through their setters.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    /// <summary>
    /// The HighlightedClass attribute from DevExpress object binding marks this type so it stands
    /// out in the data source wizard's list of types.
    /// </summary>
    [HighlightedClass()]
    public class AccountStatementInfo
    {
        // Dates
        public DateTime? StartDate { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Property initializers run for each new instance before the constructor body, so EndDate
        /// is the moment of construction. With StartDate at DateTime.MinValue, the default range
        /// covers every sample transaction, all of which are dated one to three days earlier.
        /// </summary>
        public DateTime? EndDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Every nested object is assigned here, so none of the three reference properties starts
        /// out null.
        /// </summary>
        public AccountStatementInfo()
        {
            // The object initializer runs after the OrganisationInfo constructor, so only the
            // listed properties are overwritten; EmailAddress becomes an empty string here.
            OrganisationInfo = new OrganisationInfo
            {
                CompanyId = Guid.Empty,
                CompanyName = "Test Organisation",
                BusinessName = "Test Business",
                TaxNumber = "9876543210",
                TaxOffice = "Test Tax Office",
                Address = "Test Address",
                PhoneNumber = "555-987-6543",
                EmailAddress = ""
            };
            // CustomerInfo's own constructor first fills every field, and then this initializer
            // overwrites eight of them. For example, CustomerCode ends up as CUST-000001 instead
            // of CUST001, while unlisted fields such as MobilePhone, Iban and Balance (1500) keep
            // the constructor's values.
            CustomerInfo = new CustomerInfo
            {
                CustomerId = Guid.Empty,
                CustomerCode = "CUST-000001",
                CustomerName = "Test Customer",
                TaxNumber = "1234567890",
                TaxOffice = "Test Tax Office",
                Address = "Test Address",
                PhoneNumber = "555-123-4567",
                EmailAddress = "test@example.com"
            };

            // Rows are in insertion order, not DocumentDate order: the first is three days back
            // and later ones are one or two days back. Balance is a literal on each row, not a
            // computed running total. For instance, FTR-000002 shows 2500, which is the preceding
            // 500 plus its Debt of 2000.
            CustomerTransactions = new List<CustomerTransactionInfo>
                {
                    new CustomerTransactionInfo
                    {
                        // TransactionType holds a code such as SalesInvoice, CaseCollection or
                        // CasePayment, and TransactionTypeText holds the label printed for it.
                        // Both are set together on every row, and nothing keeps them in step.
                        TransactionType = "SalesInvoice",
                        TransactionTypeText = "Satış Faturası",
                        DocumentDate = DateTime.Now.AddDays(-3),
                        DocumentNumber = "FTR-000001",
                        Debt = 1000m,
                        Receivable = 0m,
                        Balance = 1000m,
                        Remark = "Test remark for FTR-000001",
                        TransactionDetails = new List<InvoiceDetailInfo>
                        {
                            new InvoiceDetailInfo
                            {
                                // The sample lines follow one pattern. Total is Quantity times
                                // UnitPrice (2 × 500 = 1000), and SubTotal equals Total because
                                // both discounts are zero. VatAmount is Vat percent of SubTotal
                                // (1000 × 18 / 100 = 180), and VatBase is SubTotal minus VatAmount
                                // (1000 − 180 = 820). All are literals, so editing one value
                                // updates none of the others.
                                ProductName = "Product 1",
                                Quantity = 2m,
                                UnitPrice = 500m,
                                Total = 1000m,
                                Discount = 0m,
                                DiscountAmount = 0m,
                                SubTotal = 1000m,
                                Vat = 18m,
                                VatAmount = 180m,
                                VatBase = 820m,
                                UnitType = "P",
                                UnitTypeText = "Piece"
                            },
                            new InvoiceDetailInfo
                            {
                                ProductName = "Product 2",
                                Quantity = 1m,
                                UnitPrice = 500m,
                                Total = 500m,
                                Discount = 0m,
                                DiscountAmount = 0m,
                                SubTotal = 500m,
                                Vat = 18m,
                                VatAmount = 90m,
                                VatBase = 410m,
                                UnitType = "P",
                                UnitTypeText = "Piece"
                            },
                            new InvoiceDetailInfo
                            {
                                ProductName = "Product 3",
                                Quantity = 3m,
                                UnitPrice = 200m,
                                Total = 600m,
                                Discount = 0m,
                                DiscountAmount = 0m,
                                SubTotal = 600m,
                                Vat = 18m,
                                VatAmount = 108m,
                                VatBase = 492m,
                                UnitType = "P",
                                UnitTypeText = "Piece"
                            }
                        }
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "CaseCollection",
                        TransactionTypeText = "Tahsilat",
                        DocumentDate = DateTime.Now.AddDays(-1),
                        DocumentNumber = "COL-000001",
                        Debt = 0m,
                        Receivable = 500m,
                        Balance = 500m,
                        Remark = "Test remark for COL-000001"
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "CasePayment",
                        TransactionTypeText = "Ödeme",
                        DocumentDate = DateTime.Now.AddDays(-1),
                        DocumentNumber = "PAY-000001",
                        Debt = 0m,
                        Receivable = 500m,
                        Balance = 500m,
                        Remark = "Test remark for PAY-000001"
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "SalesInvoice",
                        TransactionTypeText = "Satış Faturası",
                        DocumentDate = DateTime.Now.AddDays(-2),
                        DocumentNumber = "FTR-000002",
                        Debt = 2000m,
                        Receivable = 0m,
                        Balance = 2500m,
                        Remark = "Test remark for FTR-000002",
                        TransactionDetails = new List<InvoiceDetailInfo>
                        {
                            new InvoiceDetailInfo
                            {
                                // Same pattern: 4 × 500 = 2000, 18% of that is 360, and 2000 − 360
                                // = 1640. This single line equals the 2000 Debt of FTR-000002.
                                ProductName = "Product 4",
                                Quantity = 4m,
                                UnitPrice = 500m,
                                Total = 2000m,
                                Discount = 0m,
                                DiscountAmount = 0m,
                                SubTotal = 2000m,
                                Vat = 18m,
                                VatAmount = 360m,
                                VatBase = 1640m,
                                UnitType = "P",
                                UnitTypeText = "Piece"
                            }
                        }
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "CasePayment",
                        TransactionTypeText = "Ödeme",
                        DocumentDate = DateTime.Now.AddDays(-1),
                        DocumentNumber = "PAY-000002",
                        Debt = 0m,
                        Receivable = 1000m,
                        Balance = 1500m,
                        Remark = "Test remark for PAY-000002"
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "CaseCollection",
                        TransactionTypeText = "Tahsilat",
                        DocumentDate = DateTime.Now.AddDays(-1),
                        DocumentNumber = "COL-000002",
                        Debt = 0m,
                        Receivable = 1000m,
                        Balance = 1500m,
                        Remark = "Test remark for COL-000002"
                    },
                    new CustomerTransactionInfo
                    {
                        TransactionType = "SalesInvoice",
                        TransactionTypeText = "Satış Faturası",
                        DocumentDate = DateTime.Now.AddDays(-1),
                        DocumentNumber = "FTR-000003",
                        Debt = 1500m,
                        Receivable = 0m,
                        Balance = 3000m,
                        Remark = "Test remark for FTR-000003",
                        TransactionDetails = new List<InvoiceDetailInfo>
                        {
                            new InvoiceDetailInfo
                            {
                                // Likewise 3 × 500 = 1500, with VAT 270 and VatBase 1230. Its
                                // row's Balance of 3000 is the preceding 1500 plus this 1500 Debt.
                                ProductName = "Product 5",
                                Quantity = 3m,
                                UnitPrice = 500m,
                                Total = 1500m,
                                Discount = 0m,
                                DiscountAmount = 0m,
                                SubTotal = 1500m,
                                Vat = 18m,
                                VatAmount = 270m,
                                VatBase = 1230m,
                                UnitType = "P",
                                UnitTypeText = "Piece"
                            }
                        }
                    },
                };
        }
        public OrganisationInfo OrganisationInfo { get; set; }
        public CustomerInfo CustomerInfo { get; set; }
        /// <summary>
        /// Rows without line items keep the empty TransactionDetails list created by
        /// CustomerTransactionInfo's constructor, so a detail band sees zero lines rather than
        /// null.
        /// </summary>
        public List<CustomerTransactionInfo> CustomerTransactions { get; set; }
    }
}
