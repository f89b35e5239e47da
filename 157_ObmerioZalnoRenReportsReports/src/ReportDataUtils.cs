/*
 * Builds the flat data objects that printed reports bind to: invoices, product labels, cash
 * receipts, installment payment receipts, installment plans, promissory notes, customer account
 * statements and bank account statements. Public entry points load records through repositories or
 * app services resolved from HostManager. They fill in customers and products from the shared
 * DynamicCache dictionaries "CustomersById" and "ProductsById", then pass the data to private
 * helpers that copy organisation, customer and line fields into info objects. Labels come from the
 * translation source L and from the unit, receipt and installment status managers. Most entry
 * points log through the message service and rethrow on failure. The invoice and receipt paths
 * throw InvalidOperationException when the cache dictionaries they need are absent.
 */
using Humanizer;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Currency.Common;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using System.Globalization;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System.Linq.Expressions;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using CurrencyTypeItem = Obmerio.Currency.Common.CurrencyTypeItem;
using CurrencyTypeManager = Obmerio.Currency.Common.CurrencyTypeManager;
using ReceiptTypeManager = Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common.ReceiptTypeManager;

namespace Obmerio.ZalnoRen.Reports.Reports;

/// <summary>
/// Stateless apart from the static service handles and the shared cache reference below, so every
/// method can be called from any report without creating an instance. Apart from the promissory
/// note builder, each public method returns a list holding one info object, or an empty list when
/// the main record cannot be read.
/// </summary>
public static class ReportDataUtils
    {
        /// <summary>
        /// Resolved from HostManager on every access rather than stored, so the catch blocks below
        /// always use whatever message service is currently registered.
        /// </summary>
        private static IMessageService MessageService => HostManager.GetRequiredService<IMessageService>();

        /// <summary>
        /// Tolerates a null organisation: CompanyId becomes Guid.Empty and the text fields become
        /// null, so a report still prints with blank company details. The logo is always taken from
        /// applicationSettings, so that argument must not be null.
        /// </summary>
        static OrganisationInfo CreateOrganisationInfo(AdjustmentDto organization,
            IApplicationSettings applicationSettings)
        {
            return new OrganisationInfo
            {
                CompanyId = organization?.CompanyId ?? Guid.Empty,
                BusinessName = organization?.BusinessName,
                CompanyName = organization?.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo,
                TaxOffice = organization?.TaxOffice,
                TaxNumber = organization?.TaxNumber,
                MersisNumber = organization?.MersisNumber,
                EmailAddress = organization?.EmailAddress,
                WebAddress = organization?.WebAddress,
                PhoneNumber = organization?.PhoneNumber,
                PhoneNumber2 = organization?.PhoneNumber2,
                Address = organization?.Address
            };
        }

        /// <summary>
        /// Null-tolerant copy of a customer DTO. With a null model, CustomerId is Guid.Empty,
        /// Balance is 0 and every text field is null. Callers rely on this when the customer cache
        /// is missing or holds no entry for the id.
        /// </summary>
        static CustomerInfo CreateCustomerInfo(CustomerDto model)
        {
            return new CustomerInfo
            {
                CustomerId = model?.Id ?? Guid.Empty,
                CustomerName = model?.CustomerName,
                CustomerCode = model?.CustomerCode,
                TaxOffice = model?.TaxOffice,
                TaxNumber = model?.TaxNumber,
                EmailAddress = model?.EmailAddress,
                PhoneNumber = model?.PhoneNumber,
                PhoneNumber2 = model?.PhoneNumber2,
                Address = model?.Address,
                BankAccountNumber = model?.BankAccountNumber,
                Iban = model?.Iban,
                NationalIdentifier = model?.NationalIdentifier,
                BankBranchName = model?.BankBranchName,
                BankName = model?.BankName,
                ContactPerson = model?.ContactPerson,
                CustomerGroupName = model?.CustomerGroupName,
                CompanyName = model?.CompanyName,
                FaxNumber = model?.FaxNumber,
                MobilePhone = model?.MobilePhone,
                Notes = model?.Notes,
                WebAddress = model?.WebAddress,
                Balance = model?.Balance ?? 0
            };
        }

        /// <summary>
        /// Unlike the property-based services, this field is resolved once, when the class is first
        /// initialised. ITranslationSource must therefore be registered with HostManager before any
        /// member of this class is touched, or type initialisation fails.
        /// </summary>
        private static ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        /// <summary>
        /// Shared singleton cache. This file only reads from it, using the keys "CustomersById" and
        /// "ProductsById", and expects other code to have filled them.
        /// </summary>
        private static DynamicCache DataCache = DynamicCache.Instance;

        /// <summary>
        /// Resolved from HostManager on each access, like MessageService.
        /// </summary>
        static UnitTypeManager unitTypeManager => HostManager.GetRequiredService<UnitTypeManager>();
        /// <summary>
        /// Builds one printable invoice line from a detail DTO. The transaction date comes from the
        /// invoice header and the user name from the current user, so every line of one invoice
        /// carries the same date and user. When the detail's unit type code matches no known unit
        /// type, the text falls back to the localised "UnitType_Invalid" label instead of being
        /// left empty.
        /// </summary>
        static InvoiceDetailInfo CreateInvoiceDetailInfo(AddOrEditInvoiceDetailDto d, AddOrEditInvoiceDto model,
            ICurrentUser currentUser)
        {
            var unitType = unitTypeManager.UnitTypes.FirstOrDefault(w => w.Code == d.UnitType);
            return new InvoiceDetailInfo
            {
                InvoiceDetailId = d.Id,
                ProductName = d.Product?.ProductName,
                Quantity = d.Quantity,
                UnitPrice = d.UnitPrice,
                Discount = d.Discount,
                Vat = d.Vat,
                UnitType = d.UnitType,
                UnitTypeText = unitType != null ? unitType.DisplayName : L["UnitType_Invalid"],
                Remark = d.Remark,
                Total = d.Total,
                ProductId = d.ProductId,
                TransactionDate = model.TransactionDate,
                UserName = currentUser.UserName,
                DiscountAmount = d.DiscountAmount,
                VatAmount = d.VatAmount,
                SubTotal = d.SubTotal,
                VatBase = d.VatBase,
            };
        }
        /// <summary>
        /// Maps every detail of the invoice in its existing order. model.InvoiceDetails must not be
        /// null.
        /// </summary>
        static List<InvoiceDetailInfo> CreateInvoiceDetailInfo(AddOrEditInvoiceDto model, ICurrentUser currentUser)
        {
            return model.InvoiceDetails.Select(d => CreateInvoiceDetailInfo(d, model, currentUser)).ToList();
        }

        /// <summary>
        /// Loads an installment plan and its installments and builds promissory note data from
        /// them. If the plan or its installment list cannot be read, an empty list is returned.
        /// When printMethod equals "SinglePromissoryNote", ignoring case, the result is one
        /// combined note covering all installments; any other value, including null, gives one note
        /// per installment. The optional string arguments are copied unchanged into every note,
        /// except that amountAgreementType also decides the note text and creditorName falls back
        /// to the organisation's business name.
        /// </summary>
        public static async Task<List<InstallmentPromissoryNoteInfo>> CreateInstallmentPromissoryNoteInfoAsync(
            IApplicationSettings applicationSettings,
            Guid planId,
            string amountAgreementType = null,
            string muharrerSenetSuffix = null,
            string kabulEyleriSuffix = null,
            string kurusOdeyecegiSuffix = null,
            string emruhavaleSuffix = null,
            string kefilAdiSoyadi = null,
            string kefilTelefonu = null,
            string kefilAdresi = null,
            string kefilTckn = null,
            string duzenlemeYeri = null,
            string mahkemeYeri = null,
            string creditorName = null,
            DateTime? issueDate = null,
            string printMethod = null)
        {
            try
            {
                var installmentPlanRepository = HostManager.GetRequiredService<IInstallmentPlanRepository>();
                var installmentRepository = HostManager.GetRequiredService<IInstallmentRepository>();
                var adjustmentAppService = HostManager.GetRequiredService<IAdjustmentAppService>();

                // A plan that cannot be read ends the method quietly with no notes; only
                // exceptions reach the catch block.
                var planResponse = await installmentPlanRepository.GetByIdAsync(planId);
                if (!planResponse.TryGetData(out var plan) || plan == null)
                {
                    return new List<InstallmentPromissoryNoteInfo>();
                }

                var adjustmentsResponse = await adjustmentAppService.GetAllAsync();
                // The success flag is ignored on purpose: if the read fails, adjustments stays
                // null and organisation becomes null, which CreateOrganisationInfo turns into
                // blank company fields.
                adjustmentsResponse.TryGetData(out var adjustments);
                var organization = adjustments?.FirstOrDefault();

                // Unlike the invoice and receipt paths, a missing customer cache is tolerated
                // here. The customer then stays null and prints as blank details.
                var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
                var customer = customersById?.GetValueOrDefault(plan.CustomerId);

                var response = await installmentRepository.GetByPlanIdAsync(planId);
                if (!response.TryGetData(out var items) || items == null)
                {
                    return new List<InstallmentPromissoryNoteInfo>();
                }

                // The currency code comes from the "Main_CurrencyType" setting. If no currency
                // type has that code, currencyType is null and is passed to the notes as is.
                var currencyTypeCode = applicationSettings.GetPropertyValue<string>("Main_CurrencyType");
                var currencyType = HostManager.GetRequiredService<CurrencyTypeManager>().CurrencyTypes
                    .FirstOrDefault(w => w.Code == currencyTypeCode);

                // Sorted by order number first, so the first and last installments used for the
                // combined note are the lowest and highest order numbers. DueDate only breaks ties
                // between equal order numbers.
                var installments = items.OrderBy(i => i.OrderNumber).ThenBy(i => i.DueDate).ToList();
                var notes = new List<InstallmentPromissoryNoteInfo>();

                if (string.Equals(printMethod, "SinglePromissoryNote", StringComparison.OrdinalIgnoreCase))
                {
                    var firstInstallment = installments.FirstOrDefault();
                    var lastInstallment = installments.LastOrDefault();

                    // Both are null only when the plan has no installments. In that case no
                    // combined note is added and an empty list is returned.
                    if (firstInstallment != null && lastInstallment != null)
                    {
                        // Sums over all installments, cancelled ones included. Example: three
                        // installments of 1000 with 1000 paid give total 3000, paid 1000 and a
                        // remaining amount of 2000 after the Math.Max clamp below.
                        var totalAmount = installments.Sum(i => i.Amount);
                        var paidAmount = installments.Sum(i => i.PaidAmount);

                        // The combined note passes explicit overrides so that the helper does not
                        // fall back to the first installment's own figures. The due date is the
                        // midpoint between the first and last due dates, and the amounts are
                        // plan-wide sums. The status is merged from all installments. The document
                        // number is the first installment's, or the plan's when that is blank.
                        notes.Add(CreateInstallmentPromissoryNoteInfo(
                            applicationSettings,
                            organization,
                            customer,
                            plan,
                            currencyType,
                            firstInstallment,
                            amountAgreementType,
                            muharrerSenetSuffix,
                            kabulEyleriSuffix,
                            kurusOdeyecegiSuffix,
                            emruhavaleSuffix,
                            kefilAdiSoyadi,
                            kefilTelefonu,
                            kefilAdresi,
                            kefilTckn,
                            duzenlemeYeri,
                            mahkemeYeri,
                            creditorName,
                            issueDate,
                            dueDate: CalculateAverageDueDate(firstInstallment.DueDate, lastInstallment.DueDate),
                            amount: totalAmount,
                            remainingAmount: Math.Max(0, totalAmount - paidAmount),
                            totalAmount: totalAmount,
                            paidAmount: paidAmount,
                            installmentStatus: ResolveCombinedInstallmentStatus(installments),
                            installmentDocumentNumber: string.IsNullOrWhiteSpace(firstInstallment.DocumentNumber)
                                ? plan.DocumentNumber
                                : firstInstallment.DocumentNumber,
                            installmentOrderNumber: firstInstallment.OrderNumber,
                            orderNumber: firstInstallment.OrderNumber));
                    }
                }
                else
                {
                    // No overrides are passed here, so each note takes its own installment's
                    // amount, due date, status and numbers, while TotalAmount falls back to the
                    // plan's total.
                    foreach (var installment in installments)
                    {
                        notes.Add(CreateInstallmentPromissoryNoteInfo(
                            applicationSettings,
                            organization,
                            customer,
                            plan,
                            currencyType,
                            installment,
                            amountAgreementType,
                            muharrerSenetSuffix,
                            kabulEyleriSuffix,
                            kurusOdeyecegiSuffix,
                            emruhavaleSuffix,
                            kefilAdiSoyadi,
                            kefilTelefonu,
                            kefilAdresi,
                            kefilTckn,
                            duzenlemeYeri,
                            mahkemeYeri,
                            creditorName,
                            issueDate));
                    }
                }

                return notes;
            }
            catch (Exception ex)
            {
                // Logs through the message service and then uses a bare throw, so the caller still
                // receives the original exception with its stack trace.
                ReportDataUtils.MessageService.Error("Error",
                    "Error creating installment promissory note info for printing.", null, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the plan description unchanged when no agreement type is given. Otherwise it
        /// replaces the description entirely with a fixed sentence that embeds the agreement type,
        /// trimmed and lower-cased with tr-TR rules. Under those rules "I" becomes dotless "ı" and
        /// "İ" becomes "i", unlike invariant lower-casing.
        /// </summary>
        private static string BuildInstallmentPromissoryNoteNoteText(string description,
            string amountAgreementType)
        {
            if (string.IsNullOrWhiteSpace(amountAgreementType))
            {
                return description;
            }

            return
                $"Senetin bedeli {amountAgreementType.Trim().ToLower(CultureInfo.GetCultureInfo("tr-TR"))} akzolunmuştur.";
        }

        /// <summary>
        /// Assembles one note. Every nullable override argument wins when set, and otherwise the
        /// value comes from the installment or, for TotalAmount and TransactionDate, from the plan.
        /// issueDate replaces the plan's transaction date, and a blank creditorName falls back to
        /// the organisation's business name. PrintDate uses local time at the moment of the call.
        /// </summary>
        private static InstallmentPromissoryNoteInfo CreateInstallmentPromissoryNoteInfo(
            IApplicationSettings applicationSettings,
            AdjustmentDto organization,
            CustomerDto customer,
            InstallmentPlanEntity plan,
            CurrencyTypeItem currencyType,
            InstallmentEntity installment,
            string amountAgreementType,
            string muharrerSenetSuffix,
            string kabulEyleriSuffix,
            string kurusOdeyecegiSuffix,
            string emruhavaleSuffix,
            string kefilAdiSoyadi,
            string kefilTelefonu,
            string kefilAdresi,
            string kefilTckn,
            string duzenlemeYeri,
            string mahkemeYeri,
            string creditorName,
            DateTime? issueDate,
            DateTime? dueDate = null,
            decimal? amount = null,
            decimal? remainingAmount = null,
            decimal? totalAmount = null,
            decimal? paidAmount = null,
            string installmentStatus = null,
            string installmentDocumentNumber = null,
            int? installmentOrderNumber = null,
            int? orderNumber = null)
        {
            // Resolved once into locals because status, amount and paid amount each feed more than
            // one output field. This keeps the display name and the remaining amount consistent
            // with the values stored on the note.
            var resolvedInstallmentStatus = installmentStatus ?? installment.InstallmentStatus;
            var resolvedAmount = amount ?? installment.Amount;
            var resolvedPaidAmount = paidAmount ?? installment.PaidAmount;

            // RemainingAmount is clamped at zero when not supplied. Example: amount 500 with 650
            // paid gives 0 rather than -150.
            return new InstallmentPromissoryNoteInfo
            {
                CurrencyType = currencyType,
                OrganisationInfo = CreateOrganisationInfo(organization, applicationSettings),
                CustomerInfo = CreateCustomerInfo(customer),
                PlanId = plan.Id,
                PlanDocumentNumber = plan.DocumentNumber,
                InstallmentDocumentNumber = installmentDocumentNumber ?? installment.DocumentNumber,
                InstallmentOrderNumber = installmentOrderNumber ?? installment.OrderNumber,
                TransactionDate = issueDate ?? plan.TransactionDate,
                DueDate = dueDate ?? installment.DueDate,
                Amount = resolvedAmount,
                OrderNumber = orderNumber ?? installment.OrderNumber,
                RemainingAmount = remainingAmount ?? Math.Max(0, resolvedAmount - resolvedPaidAmount),
                TotalAmount = totalAmount ?? plan.TotalAmount,
                PaidAmount = resolvedPaidAmount,
                PrintDate = DateTime.Now,
                InstallmentStatus = resolvedInstallmentStatus,
                InstallmentStatusDisplayName = GetInstallmentStatusDisplayName(resolvedInstallmentStatus),
                AmountAgreementType = amountAgreementType,
                MuharrerSenetSuffix = muharrerSenetSuffix,
                KabulEyleriSuffix = kabulEyleriSuffix,
                KurusOdeyecegiSuffix = kurusOdeyecegiSuffix,
                EmruhavaleSuffix = emruhavaleSuffix,
                CreditorName = !string.IsNullOrWhiteSpace(creditorName)
                    ? creditorName
                    : organization?.BusinessName,
                KefilAdiSoyadi = kefilAdiSoyadi,
                KefilTelefonu = kefilTelefonu,
                KefilAdresi = kefilAdresi,
                KefilTckn = kefilTckn,
                DuzenlemeYeri = duzenlemeYeri,
                MahkemeYeri = mahkemeYeri,
                NoteText = BuildInstallmentPromissoryNoteNoteText(plan.Description, amountAgreementType)
            };
        }

        /// <summary>
        /// Maps the five known status codes to localised labels. Any other code, including null, is
        /// returned unchanged so it still shows on the printout.
        /// </summary>
        private static string GetInstallmentStatusDisplayName(string installmentStatus)
        {
            return installmentStatus switch
            {
                "Pending_NotDue" => L["InstallmentStatus_Pending_NotDue"],
                "Pending_PastDue" => L["InstallmentStatus_Pending_PastDue"],
                "Pending_PartiallyPaid" => L["InstallmentStatus_Pending_PartiallyPaid"],
                "Paid" => L["InstallmentStatus_Paid"],
                "Canceled" => L["InstallmentStatus_Canceled"],
                _ => installmentStatus
            };
        }

        /// <summary>
        /// Merges many installment statuses into one, checking in a fixed order where the first
        /// matching rule wins. Empty input gives Pending_NotDue. All Canceled gives Canceled, and
        /// all Paid gives Paid. Any Pending_PastDue gives Pending_PastDue. Any payment made, or any
        /// Paid or partially paid installment, gives Pending_PartiallyPaid. Anything else gives
        /// Pending_NotDue. Comparisons are ordinal, so status codes must match case exactly.
        /// </summary>
        private static string ResolveCombinedInstallmentStatus(IReadOnlyCollection<InstallmentEntity> installments)
        {
            if (installments == null || installments.Count == 0)
            {
                return "Pending_NotDue";
            }

            if (installments.All(i => string.Equals(i.InstallmentStatus, "Canceled", StringComparison.Ordinal)))
            {
                return "Canceled";
            }

            if (installments.All(i => string.Equals(i.InstallmentStatus, "Paid", StringComparison.Ordinal)))
            {
                return "Paid";
            }

            // Past due outranks partial payment. Example: [Paid, Pending_PastDue] returns
            // Pending_PastDue, even though one installment is fully paid.
            if (installments.Any(i => string.Equals(i.InstallmentStatus, "Pending_PastDue", StringComparison.Ordinal)))
            {
                return "Pending_PastDue";
            }

            // Reached only when the list is not uniformly Paid or Canceled. Example: [Paid,
            // Canceled] fails both "All" checks and has no past due entry, so the Paid entry makes
            // it Pending_PartiallyPaid.
            if (installments.Any(i => i.PaidAmount > 0 || string.Equals(i.InstallmentStatus, "Paid", StringComparison.Ordinal) || string.Equals(i.InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal)))
            {
                return "Pending_PartiallyPaid";
            }

            return "Pending_NotDue";
        }

        /// <summary>
        /// Returns the calendar midpoint between two due dates at day precision; any time of day is
        /// dropped. Example: due dates 3 days apart give 1.5, which rounds away from zero to 2, so
        /// the result is the first date plus 2 days. If the last date precedes the first, the day
        /// count is negative and the result moves backwards the same way.
        /// </summary>
        private static DateTime CalculateAverageDueDate(DateTime firstDueDate, DateTime lastDueDate)
        {
            var totalDays = (lastDueDate.Date - firstDueDate.Date).TotalDays;
            return firstDueDate.Date.AddDays(Math.Round(totalDays / 2d, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Resolved from HostManager on each access.
        /// </summary>
        static ReceiptTypeManager receiptTypeManager => HostManager.GetRequiredService<ReceiptTypeManager>();

        /// <summary>
        /// Copies an invoice model into print form. model.TransactionDate must have a value,
        /// because .Value throws InvalidOperationException when it is null. Null totals print as 0.
        /// The receipt type text expects model.ReceiptType to match a code known to the receipt
        /// type manager, because the DisplayName lookup is applied directly to the FirstOrDefault
        /// result.
        /// </summary>
        private static async Task<InvoiceInfo> CreateInvoiceInfo(AdjustmentDto organization,
            AddOrEditInvoiceDto model, IApplicationSettings applicationSettings, ICurrentUser currentUser)
        {
            return new InvoiceInfo
            {
                OrganisationInfo = CreateOrganisationInfo(organization, applicationSettings),
                CustomerInfo = CreateCustomerInfo(model.Customer),
                InvoiceDetails = CreateInvoiceDetailInfo(model, currentUser),
                InvoiceId = model.Id,
                DocumentNumber = model.DocumentNumber,
                InvoiceDate = model.TransactionDate.Value,
                TotalAmount = model.Total.GetValueOrDefault(),
                TaxAmount = model.Tax.GetValueOrDefault(),
                GrandTotal = model.GrandTotal.GetValueOrDefault(),
                Remark = model.Remark,
                ShipmentDate = model.ShipmentDate,
                ShipmentRemark = model.ShipmentRemark,
                ReceiptType = model.ReceiptType,
                ReceiptTypeText = receiptTypeManager.ReceiptTypes.FirstOrDefault(w => w.Code == model.ReceiptType)
                    .DisplayName,
            };
        }

        /// <summary>
        /// Overload for an invoice that is already loaded as a model. It wraps the single result in
        /// a list and logs and rethrows any failure.
        /// </summary>
        public static async Task<List<InvoiceInfo>> CreateInvoicesInfo(IApplicationSettings applicationSettings,
            ICurrentUser currentUser, AddOrEditInvoiceDto model, AdjustmentDto organization)
        {
            var o = new List<InvoiceInfo>();
            try
            {
                o.Add(await CreateInvoiceInfo(organization, model, applicationSettings, currentUser));
            }
            catch (Exception ex)
            {
                MessageService.Error("Error", "Error creating invoice info for printing.", null, ex);
                throw;
            }

            return o;
        }

        /// <summary>
        /// Overload that loads the invoice by id and rebuilds the edit model from the stored
        /// entity. id must have a value, since it is cast to Guid. An invoice that cannot be read
        /// yields an empty list. Customers and products are taken from the shared cache, and both
        /// cache entries must exist. A missing entry throws InvalidOperationException, which is
        /// logged and rethrown like any other failure here.
        /// </summary>
        public static async Task<List<InvoiceInfo>> CreateInvoicesInfo(IApplicationSettings applicationSettings,
            ICurrentUser currentUser, Guid? id, AdjustmentDto organization)
        {
            var o = new List<InvoiceInfo>();
            try
            {
                var invoiceRepository = HostManager.GetRequiredService<IInvoiceRepository>();
                var invoiceData = await invoiceRepository.GetByIdAsync((Guid)id);
                if (!invoiceData.TryGetData(out var invoice) || invoice == null)
                {
                    return o;
                }

                AddOrEditInvoiceDto model = invoice.EntityToModel(new AddOrEditInvoiceDto());

                // The cache dictionary itself is mandatory, but an unknown customer id is not:
                // GetValueOrDefault then leaves Customer null, which prints as blank customer
                // details.
                model.Customer = (DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById")
                    ?? throw new InvalidOperationException("Customer cache has not been initialized."))
                    .GetValueOrDefault(invoice.CustomerId);

                List<AddOrEditInvoiceDetailDto> invoiceDetails = new List<AddOrEditInvoiceDetailDto>();
                var productsById = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById") ??
                    throw new InvalidOperationException("Product cache has not been initialized.");

                foreach (var detail in invoice.InvoiceDetails)
                {
                    // The entity's values are copied after InitializeAsync, so wherever both set
                    // the same property, the entity's value is the one kept.
                    var addOrEditInvoiceData = new AddOrEditInvoiceDetailDto();
                    await addOrEditInvoiceData.InitializeAsync();
                    invoiceDetails.Add(addOrEditInvoiceData);
                    detail.EntityToModel(addOrEditInvoiceData);
                    // Details without a ProductId get no product, so their printed product name is
                    // null. Ids missing from the product cache also yield null.
                    addOrEditInvoiceData.Product = detail.ProductId is null
                        ? null
                        : productsById.GetValueOrDefault(detail.ProductId.Value);
                }

                // The model exposes its details as an ObservableCollection, so the rebuilt list is
                // wrapped in one before it is handed to CreateInvoiceInfo.
                model.InvoiceDetails = new System.Collections.ObjectModel.ObservableCollection<AddOrEditInvoiceDetailDto>(invoiceDetails);
                o.Add(await CreateInvoiceInfo(organization, model, applicationSettings, currentUser));
            }
            catch (Exception ex)
            {
                MessageService.Error("Error", "Error creating invoice info for printing.", null, ex);
                throw;
            }

            return o;
        }

        /// <summary>
        /// Builds product label data from an invoice line. model.Product must not be null, because
        /// most fields are read directly from it. ProductId prefers the line's ProductId, then the
        /// product's Id, then Guid.Empty. VAT and unit type come from the line, with VAT falling
        /// back to the product's value, so the label reflects what was sold on that line.
        /// </summary>
        public static List<ProductDetailInfo> CreateProductDetailInfo(IApplicationSettings applicationSettings,
            AddOrEditInvoiceDetailDto model)
        {
            var o = new List<ProductDetailInfo>();
            o.Add(new ProductDetailInfo
            {
                CompanyName = applicationSettings.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo,
                ProductId = model.ProductId ?? model.Product?.Id ?? Guid.Empty,
                ProductName = model.Product.ProductName,
                ShortName = model.Product.ShortName,
                BuyPrice = model.Product.BuyPrice,
                ProductCode = model.Product.ProductCode,
                AdditionalBarcodeNumbers = model.Product.AdditionalBarcodeNumbers,
                BarcodeNumber = model.Product.BarcodeNumber,
                ScalePriceLookUp = model.Product.ScalePriceLookUp,
                SendToScale = model.Product.SendToScale,
                BackColor = model.Product.BackColor,
                ForeColor = model.Product.ForeColor,
                ProductBrandId = model.Product.ProductBrandId,
                IsMadeInTurkey = model.Product.IsMadeInTurkey,
                ProductGroupId = model.Product.ProductGroupId,
                Price1 = model.Product.Price1,
                Price2 = model.Product.Price2,
                Price3 = model.Product.Price3,
                Price4 = model.Product.Price4,
                Price5 = model.Product.Price5,
                Vat = model.Vat ?? model.Product.Vat,
                ProductBrandName = model.Product.ProductBrandName,
                ProductGroupName = model.Product.ProductGroupName,
                IsRetailFavorite = model.Product.IsRetailFavorite,
                ShowAtRetail = model.Product.ShowAtRetail,
                Order = model.Product.Order,
                UnitType = model.UnitType,
                UnitTypeText = unitTypeManager.UnitTypes.FirstOrDefault(w => w.Code == model.UnitType)?.DisplayName ?? L["UnitType_Invalid"],
                Remark1 = model.Product.Remark1,
                Remark2 = model.Product.Remark2,
                SpecialCode1 = model.Product.SpecialCode1,
                SpecialCode2 = model.Product.SpecialCode2,
                PriceModificationDate = model.Product.PriceModificationDate
            });
            return o;
        }

        /// <summary>
        /// Builds label data from a product creation input, copying its fields one to one. Only the
        /// unit type text is derived, falling back to the localised "UnitType_Invalid" label when
        /// the code is unknown.
        /// </summary>
        public static List<ProductDetailInfo> CreateProductDetailInfo(IApplicationSettings applicationSettings,
            CreateProductInput model)
        {
            var o = new List<ProductDetailInfo>();
            o.Add(new ProductDetailInfo
            {
                CompanyName = applicationSettings.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo,
                ProductId = model.Id,
                ProductName = model.ProductName,
                ShortName = model.ShortName,
                ProductStatu = model.ProductStatu,
                BuyPrice = model.BuyPrice,
                ProductCode = model.ProductCode,
                AdditionalBarcodeNumbers = model.AdditionalBarcodeNumbers,
                BarcodeNumber = model.BarcodeNumber,
                ScalePriceLookUp = model.ScalePriceLookUp,
                SendToScale = model.SendToScale,
                BackColor = model.BackColor,
                ForeColor = model.ForeColor,
                ProductBrandId = model.ProductBrandId,
                IsMadeInTurkey = model.IsMadeInTurkey,
                ProductGroupId = model.ProductGroupId,
                Price1 = model.Price1,
                Price2 = model.Price2,
                Price3 = model.Price3,
                Price4 = model.Price4,
                Price5 = model.Price5,
                Vat = model.Vat,
                ProductBrandName = model.ProductBrandName,
                ProductGroupName = model.ProductGroupName,
                IsRetailFavorite = model.IsRetailFavorite,
                ShowAtRetail = model.ShowAtRetail,
                Order = model.Order,
                UnitType = model.UnitType,
                UnitTypeText = unitTypeManager.UnitTypes.FirstOrDefault(w => w.Code == model.UnitType)?.DisplayName ?? L["UnitType_Invalid"],
                Remark1 = model.Remark1,
                Remark2 = model.Remark2,
                SpecialCode1 = model.SpecialCode1,
                SpecialCode2 = model.SpecialCode2,
                PriceModificationDate = model.PriceModificationDate
            });
            return o;
        }

        /// <summary>
        /// Builds label data from a stored product DTO, with the same unit type fallback as the
        /// other overloads.
        /// </summary>
        public static List<ProductDetailInfo> CreateProductDetailInfo(IApplicationSettings applicationSettings,
            ProductDto model)
        {
            var o = new List<ProductDetailInfo>();
            o.Add(new ProductDetailInfo
            {
                CompanyName = applicationSettings.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo,
                ProductId = model.Id,
                ProductName = model.ProductName,
                ShortName = model.ShortName,
                ProductStatu = model.ProductStatu,
                BuyPrice = model.BuyPrice,
                ProductCode = model.ProductCode,
                BarcodeNumber = model.BarcodeNumber,
                ScalePriceLookUp = model.ScalePriceLookUp,
                SendToScale = model.SendToScale,
                BackColor = model.BackColor,
                ForeColor = model.ForeColor,
                ProductBrandId = model.ProductBrandId,
                IsMadeInTurkey = model.IsMadeInTurkey,
                ProductGroupId = model.ProductGroupId,
                Price1 = model.Price1,
                Price2 = model.Price2,
                Price3 = model.Price3,
                Price4 = model.Price4,
                Price5 = model.Price5,
                Vat = model.Vat,
                ProductBrandName = model.ProductBrandName,
                ProductGroupName = model.ProductGroupName,
                IsRetailFavorite = model.IsRetailFavorite,
                ShowAtRetail = model.ShowAtRetail,
                Order = model.Order,
                UnitType = model.UnitType,
                UnitTypeText = unitTypeManager.UnitTypes.FirstOrDefault(w => w.Code == model.UnitType)?.DisplayName ?? L["UnitType_Invalid"],
                Remark1 = model.Remark1,
                Remark2 = model.Remark2,
                SpecialCode1 = model.SpecialCode1,
                SpecialCode2 = model.SpecialCode2,
                PriceModificationDate = model.PriceModificationDate
            });
            return o;
        }

        /// <summary>
        /// Builds cash receipt data for one case transaction. A transaction that cannot be read
        /// yields an empty list. When the transaction names a non-empty case definition, that
        /// definition is read too, and a failed read also yields an empty list. A successful read
        /// that returns null simply leaves the definition fields at their defaults. The customer
        /// cache must exist, but a transaction without a customer prints blank customer details.
        /// </summary>
        public static async Task<List<CaseTransactionInfo>> CreateReceiptsInfo(IApplicationSettings applicationSettings,
            ICurrentUser currentUser, Guid id, AdjustmentDto organization)
        {
            var o = new List<CaseTransactionInfo>();
            try
            {
                var caseTransactionRepository = HostManager.GetRequiredService<ICaseTransactionRepository>();
                HostManager.GetRequiredService<ICustomerRepository>();
                var caseDefinitionRepository = HostManager.GetRequiredService<ICaseDefinitionRepository>();

                var caseTransactionResponse = await caseTransactionRepository.GetByIdAsync(id);
                if (!caseTransactionResponse.TryGetData(out var caseTransaction) || caseTransaction == null)
                {
                    return o;
                }

                CaseDefinitionEntity caseDefinition = null;
                if (caseTransaction.CaseDefinitionId.HasValue && caseTransaction.CaseDefinitionId.Value != Guid.Empty)
                {
                    var caseDefinitionResponse =
                        await caseDefinitionRepository.GetByIdAsync(caseTransaction.CaseDefinitionId.Value);
                    if (!caseDefinitionResponse.TryGetData(out caseDefinition))
                    {
                        return o;
                    }
                }

                var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById") ??
                                    throw new InvalidOperationException("Customer cache has not been initialized.");
                // A transaction with no CustomerId, or an id absent from the cache, leaves
                // customer null, and CreateCustomerInfo turns that into blank fields with a zero
                // balance.
                var customer = caseTransaction.CustomerId.HasValue
                    ? customersById.GetValueOrDefault(caseTransaction.CustomerId.Value)
                    : null;

                // Only the exact code "Collection" gets the collection label; any other
                // transaction type, null included, is labelled as a payment.
                var transactionInfo = new CaseTransactionInfo
                {
                    OrganisationInfo = CreateOrganisationInfo(organization, applicationSettings),
                    CustomerInfo = CreateCustomerInfo(customer),
                    TransactionDate = caseTransaction.TransactionDate,
                    TransactionType = caseTransaction.TransactionType,
                    TransactionTypeName = caseTransaction.TransactionType == "Collection"
                        ? L["CaseTransactionType_Collection"]
                        : L["CaseTransactionType_Payment"],
                    CustomerId = caseTransaction.CustomerId,
                    DocumentNumber = caseTransaction.DocumentNumber,
                    TransferId = caseTransaction.TransferId,
                    CaseDefinitionId = caseTransaction.CaseDefinitionId,
                    CaseDefinitionInfo = new CaseDefinitionInfo()
                };

                // The definition fields are filled after construction so that a null definition
                // gives Guid.Empty, null text and IsActive false rather than failing.
                transactionInfo.CaseDefinitionInfo.Id = caseDefinition?.Id ?? Guid.Empty;
                transactionInfo.CaseDefinitionInfo.Code = caseDefinition?.Code;
                transactionInfo.CaseDefinitionInfo.CaseName = caseDefinition?.CaseName;
                transactionInfo.CaseDefinitionInfo.IsActive = caseDefinition?.IsActive ?? false;
                // The amount column depends on direction. A "Collection" prints the Debt value,
                // and everything else prints Receivable. Example: a Collection with Debt 250 and
                // Receivable null shows 250.
                transactionInfo.Amount = caseTransaction.TransactionType == "Collection"
                    ? caseTransaction.Debt
                    : caseTransaction.Receivable;
                // The balance is the customer's cached balance at print time, not a figure derived
                // from this transaction. It is written to both the receipt and its customer block
                // so the two stay equal.
                transactionInfo.Balance = customer?.Balance ?? 0;
                transactionInfo.CustomerInfo.Balance = transactionInfo.Balance;
                transactionInfo.Remark = caseTransaction.Remark;

                o.Add(transactionInfo);
            }
            catch (Exception ex)
            {
                MessageService.Error("Error", "Error creating receipt info for printing.", null, ex);
                throw;
            }

            return o;
        }

        /// <summary>
        /// Extends the receipt for a case transaction with the details of the installment it paid.
        /// The base receipt comes from CreateReceiptsInfo, which logs and rethrows its own failures
        /// before this method's try block starts. If no receipt is produced, or no installment can
        /// be found, the plain receipt is returned unchanged.
        /// </summary>
        public static async Task<List<CaseTransactionInfo>> CreateInstallmentPaymentReceiptInfoAsync(
            IApplicationSettings applicationSettings,
            ICurrentUser currentUser,
            Guid caseTransactionId,
            Guid installmentId,
            AdjustmentDto organization)
        {
            var receiptInfos = await CreateReceiptsInfo(applicationSettings, currentUser, caseTransactionId, organization);
            if (receiptInfos.Count == 0)
            {
                return receiptInfos;
            }

            try
            {
                var installmentRepository = HostManager.GetRequiredService<IInstallmentRepository>();
                var installmentPlanRepository = HostManager.GetRequiredService<IInstallmentPlanRepository>();
                var installmentStatusManager = HostManager.GetRequiredService<InstallmentStatusManager>();

                InstallmentEntity installment = null;

                var installmentCollectionsResponse = await installmentRepository
                    .GetCollectionsByCaseTransactionIdAsync(caseTransactionId);

                // The installment is looked up first through the collections linked to this case
                // transaction. When installmentId is Guid.Empty, the first linked collection is
                // used.
                if (installmentCollectionsResponse.TryGetData(out var installmentCollections) &&
                    installmentCollections != null)
                {
                    var matchedCollection = installmentId != Guid.Empty
                        ? installmentCollections.FirstOrDefault(x => x.InstallmentId == installmentId)
                        : installmentCollections.FirstOrDefault();

                    installment = matchedCollection?.Installment;
                }

                // Fallback for a given installment id that is not among the transaction's
                // collections: the installment is read directly by id. A failed read leaves it
                // null.
                if (installment == null && installmentId != Guid.Empty)
                {
                    var installmentResponse = await installmentRepository.GetByIdAsync(installmentId);
                    installmentResponse.TryGetData(out installment);
                }

                if (installment == null)
                {
                    return receiptInfos;
                }

                // CreateReceiptsInfo returns at most one item, so index 0 is the receipt to
                // extend. Its transaction type label is replaced with a fixed caption for
                // installment collections.
                var info = receiptInfos[0];
                info.TransactionTypeName = "TAKSİT TAHSİLAT";
                // A blank installment document number is replaced by "T" followed by the internal
                // id. Example: InternalId 42 prints as "T42".
                info.InstallmentDocumentNumber = string.IsNullOrWhiteSpace(installment.DocumentNumber)
                    ? $"T{installment.InternalId}"
                    : installment.DocumentNumber;
                info.InstallmentOrderNumber = installment.OrderNumber;
                info.InstallmentDueDate = installment.DueDate;
                // Clamped at zero, so an overpaid installment shows 0 remaining instead of a
                // negative amount.
                info.InstallmentRemainingAmount = Math.Max(0, installment.Amount - installment.PaidAmount);
                info.InstallmentStatus = installment.InstallmentStatus;
                // Here the display name comes from InstallmentStatusManager, whereas the
                // promissory note and plan paths use their own switch over translation keys.
                info.InstallmentStatusDisplayName = installmentStatusManager.GetDisplayName(installment.InstallmentStatus);

                // The plan's document number is added only when the installment belongs to a plan
                // and that plan can be read. Otherwise the field is left unset and the receipt
                // still prints.
                if (installment.InstallmentPlanId != null && installment.InstallmentPlanId.Value != Guid.Empty)
                {
                    var installmentPlanResponse =
                        await installmentPlanRepository.GetByIdAsync(installment.InstallmentPlanId.Value);
                    if (installmentPlanResponse.TryGetData(out var installmentPlan) && installmentPlan != null)
                    {
                        info.InstallmentPlanDocumentNumber = installmentPlan.DocumentNumber;
                    }
                }

                return receiptInfos;
            }
            catch (Exception ex)
            {
                MessageService.Error("Error", "Error creating installment receipt info for printing.", null, ex);
                throw;
            }
        }

        /// <summary>
        /// Maps customer transaction type codes to localised labels for the account statement.
        /// "Debt" and "Receivable" use the keys "Debiting" and "Crediting". Any unknown code is
        /// returned unchanged.
        /// </summary>
        private static string GetTransactionTypeText(string transactionType)
        {
            return transactionType switch
            {
                "SalesInvoice" => L["ReceiptType_SalesInvoice"],
                "PurchaseInvoice" => L["ReceiptType_PurchaseInvoice"],
                "SalesReturnInvoice" => L["ReceiptType_SalesReturnInvoice"],
                "PurchaseReturnInvoice" => L["ReceiptType_PurchaseReturnInvoice"],
                "TemporaryPurchaseInvoice" => L["ReceiptType_TemporaryPurchaseInvoice"],
                "TemporarySalesInvoice" => L["ReceiptType_TemporarySalesInvoice"],
                "CaseCollection" => L["ReceiptType_CaseCollection"],
                "CasePayment" => L["ReceiptType_CasePayment"],
                "Debt" => L["Debiting"],
                "Receivable" => L["Crediting"],
                _ => transactionType
            };
        }

    /// <summary>
    /// Builds a customer account statement from all of the customer's transactions, with a running
    /// balance per row. When includeDetails is true, invoice-linked rows also carry their stock
    /// lines. A failed transaction read returns an empty list, while a customer with no
    /// transactions still gets one statement with no rows and null start and end dates. The
    /// organisation block only carries the company name and logo from the application settings.
    /// </summary>
    public static async Task<List<AccountStatementInfo>> CreateAccountStatementInfoListAsync(CustomerDto listOfCustomerDto, bool includeDetails)
    {
        var o = new List<AccountStatementInfo>();
        var applicationSettings = HostManager.GetRequiredService<IApplicationSettings>();
        var customerTransactionRepository = HostManager.GetRequiredService<ICustomerTransactionRepository>();

        var stockTransactionDetailRepository = HostManager.GetRequiredService<IStockTransactionDetailRepository>();

        var transactionsResponse = await customerTransactionRepository.ReadListAsync(w =>
            w.CustomerId == listOfCustomerDto.Id);
        if (!transactionsResponse.TryGetData(out var transactionsList))
        {
            return o;
        }

        // Ordered by document date with Id as a tie-breaker, so rows on the same date keep a
        // stable order and the running balance is the same on every print.
        var items = transactionsList
            .OrderBy(x => x.DocumentDate)
            .ThenBy(x => x.Id)
            .ToList();

        // Optional here: if the product cache is absent, detail lines simply print without product
        // name or unit.
        var productsById = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById");

        decimal balance = 0;
        var customerTransactions = new List<CustomerTransactionInfo>();

        foreach (var entity in items)
        {
            // Running balance equals debts minus receivables so far, with nulls counted as 0.
            // Example: debt 100, then receivable 30, then debt 50 gives balances 100, 70 and 120.
            balance += entity.Debt.GetValueOrDefault() - entity.Receivable.GetValueOrDefault();

            var item = new CustomerTransactionInfo
            {
                TransactionType = entity.TransactionType,
                TransactionTypeText = GetTransactionTypeText(entity.TransactionType),
                DocumentNumber = entity.DocumentNumber,
                DocumentDate = entity.DocumentDate,
                Debt = entity.Debt,
                Receivable = entity.Receivable,
                Balance = balance,
                Remark = entity.Remark,
                ReceiptId = entity.ReceiptId
            };

            customerTransactions.Add(item);
            // Detail lines are loaded only when requested and only for rows whose ReceiptId starts
            // with "Fatura". The rest of that string is expected to parse as the invoice Guid; if
            // it does not parse, the row prints without details.
            if (entity.ReceiptId != null && entity.ReceiptId.StartsWith("Fatura") && includeDetails)
            {
                if (Guid.TryParse(entity.ReceiptId.Replace("Fatura", ""), out var faturaId))
                {
                    var stockTransactionDetailsResponse =
                        await stockTransactionDetailRepository.ReadListAsync(d => d.ReceiptId == faturaId);
                    // A failed detail read abandons the whole statement and returns an empty list,
                    // not just that row's details.
                    if (!stockTransactionDetailsResponse.TryGetData(out var stockTransactionDetails))
                    {
                        return new List<AccountStatementInfo>();
                    }

                    if (stockTransactionDetails != null)
                    {
                        var details = new List<InvoiceDetailInfo>();
                        foreach (var stockTransactionDetail in stockTransactionDetails)
                        {
                            // Lines without a ProductId, or with an id not in the cache, get no
                            // product. Their name, unit type and unit type text are then null.
                            var product = stockTransactionDetail.ProductId.HasValue
                                ? productsById?.GetValueOrDefault(stockTransactionDetail.ProductId.Value)
                                : null;

                            var detail = new InvoiceDetailInfo
                            {
                                ProductId = stockTransactionDetail.ProductId,
                                Quantity = stockTransactionDetail.Quantity,
                                UnitPrice = stockTransactionDetail.UnitPrice,
                                Discount = stockTransactionDetail.Discount,
                                Vat = stockTransactionDetail.Vat,
                                Total = stockTransactionDetail.Total,
                                Remark = stockTransactionDetail.Remark,
                                ProductName = product?.ProductName,
                                UnitType = product?.UnitType,
                                UnitTypeText = HostManager.GetRequiredService<UnitTypeManager>().UnitTypes
                                    .FirstOrDefault(u => u.Code == product?.UnitType)?.DisplayName,
                                CustomerOrderNumber = stockTransactionDetail.CustomerOrderNumber,
                                DiscountAmount = stockTransactionDetail.DiscountAmount,
                                SubTotal = stockTransactionDetail.SubTotal,
                                VatAmount = stockTransactionDetail.VatAmount,
                                VatBase = stockTransactionDetail.VatBase
                            };
                            details.Add(detail);
                        }

                        item.TransactionDetails = details;
                    }
                }
            }
        }

        // The statement period spans the first and last rows in sorted order, so it reflects the
        // transactions actually found rather than a requested range.
        var info = new AccountStatementInfo()
        {
            StartDate = items.FirstOrDefault()?.DocumentDate,
            EndDate = items.LastOrDefault()?.DocumentDate,
            OrganisationInfo = new OrganisationInfo
            {
                CompanyName = applicationSettings.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo
            },
            CustomerInfo = new CustomerInfo
            {
                CustomerId = listOfCustomerDto.Id,
                CustomerCode = listOfCustomerDto.CustomerCode,
                CustomerName = listOfCustomerDto.CustomerName,
                TaxOffice = listOfCustomerDto.TaxOffice,
                TaxNumber = listOfCustomerDto.TaxNumber,
                EmailAddress = listOfCustomerDto.EmailAddress,
                PhoneNumber = listOfCustomerDto.PhoneNumber,
                PhoneNumber2 = listOfCustomerDto.PhoneNumber2,
                Address = listOfCustomerDto.Address,
                BankAccountNumber = listOfCustomerDto.BankAccountNumber,
                Iban = listOfCustomerDto.Iban,
                NationalIdentifier = listOfCustomerDto.NationalIdentifier,
                BankBranchName = listOfCustomerDto.BankBranchName,
                BankName = listOfCustomerDto.BankName,
                ContactPerson = listOfCustomerDto.ContactPerson,
                CustomerGroupName = listOfCustomerDto.CustomerGroupName,
                CompanyName = listOfCustomerDto.CompanyName,
                FaxNumber = listOfCustomerDto.FaxNumber,
                MobilePhone = listOfCustomerDto.MobilePhone,
                Notes = listOfCustomerDto.Notes,
                WebAddress = listOfCustomerDto.WebAddress,
            },
            CustomerTransactions = customerTransactions
        };
        o.Add(info);

        return o;
    }

    /// <summary>
    /// Builds a printable installment schedule for one plan. A plan that cannot be read yields an
    /// empty list. The organisation and customer may be missing and then print blank. If the
    /// installments cannot be read, the plan still prints with no rows and zero totals. Interest,
    /// base and additional amounts, the revision number and the note are set to fixed values, and
    /// StartDate and RevisedAt are both today's date.
    /// </summary>
    public static async Task<List<InstallmentPlanInfo>> CreateInstallmentPlanInfoAsync(IApplicationSettings applicationSettings, Guid planId)
    {
        var o = new List<InstallmentPlanInfo>();
        try
        {
            var installmentPlanRepository = HostManager.GetRequiredService<IInstallmentPlanRepository>();
            var installmentRepository = HostManager.GetRequiredService<IInstallmentRepository>();
            var adjustmentAppService = HostManager.GetRequiredService<IAdjustmentAppService>();

            var planResponse = await installmentPlanRepository.GetByIdAsync(planId);
            if (!planResponse.TryGetData(out var plan) || plan == null)
            {
                return o;
            }

            var adjustmentsResponse = await adjustmentAppService.GetAllAsync();
            adjustmentsResponse.TryGetData(out var adjustments);
            var organization = adjustments?.FirstOrDefault();

            var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
            var customer = customersById?.GetValueOrDefault(plan.CustomerId);

            List<InstallmentRowInfo> rows = new List<InstallmentRowInfo>();
            var response = await installmentRepository.GetByPlanIdAsync(planId);
            if (response.TryGetData(out var items) && items != null)
            {
                // Rows are ordered by order number only, and each status code is mapped to the
                // same localised labels as GetInstallmentStatusDisplayName, with unknown codes
                // shown as they are.
                rows = items
                    .OrderBy(i => i.OrderNumber)
                    .Select(i => new InstallmentRowInfo
                    {
                        OrderNumber = i.OrderNumber,
                        DueDate = i.DueDate,
                        Amount = i.Amount,
                        PaidAmount = i.PaidAmount,
                        InstallmentStatus = i.InstallmentStatus,
                        StatusText = i.InstallmentStatus switch
                        {
                            "Pending_NotDue" => L["InstallmentStatus_Pending_NotDue"],
                            "Pending_PastDue" => L["InstallmentStatus_Pending_PastDue"],
                            "Pending_PartiallyPaid" => L["InstallmentStatus_Pending_PartiallyPaid"],
                            "Paid" => L["InstallmentStatus_Paid"],
                            "Canceled" => L["InstallmentStatus_Canceled"],
                            _ => i.InstallmentStatus
                        }
                    })
                    .ToList();
            }

            // Totals are summed from the rows, cancelled ones included. The remaining amount is a
            // plain difference with no clamp. Example: three rows of 400 with 400 paid give total
            // 1200, paid 400 and remaining 800.
            var totalPaidAmount = rows.Sum(r => r.PaidAmount);
            var totalAmount = rows.Sum(r => r.Amount);

            var info = new InstallmentPlanInfo
            {
                OrganisationInfo = CreateOrganisationInfo(organization, applicationSettings),
                CustomerInfo = CreateCustomerInfo(customer),
                Installments = rows,
                PlanId = plan.Id,
                TermCount = rows.Count,
                InterestRate = 0,
                BaseAmount = 0,
                AdditionalAmount = 0,
                TotalAmount = totalAmount,
                PaidAmount = totalPaidAmount,
                RemainingAmount = totalAmount - totalPaidAmount,
                StartDate = DateTime.Today,
                RevisedAt = DateTime.Today,
                RevisionNumber = 0,
                RevisionNote = null,
                PrintDate = DateTime.Now
            };

            o.Add(info);
        }
        catch (Exception ex)
        {
            MessageService.Error("Error", "Error creating installment plan info for printing.", null, ex);
            throw;
        }

        return o;
    }

    /// <summary>
    /// Builds a bank account statement from every transaction of one account. The transactions come
    /// through the app service with a single equality filter on BankAccountId. A failed read yields
    /// an empty list, while an account with no transactions still yields one statement with no rows
    /// and zero totals.
    /// </summary>
    public static async Task<List<BankAccountStatementInfo>> CreateBankAccountStatementInfoListAsync(
        BankAccountDto bankAccountDto)
    {
        var o = new List<BankAccountStatementInfo>();
        var applicationSettings = HostManager.GetRequiredService<IApplicationSettings>();
        var bankTransactionBusinessService = HostManager.GetRequiredService<IBankTransactionAppService>();

        var dataSourceRequest = new DataSourceRequest
        {
            Filters = new List<IFilterDescriptor>()
        };

        dataSourceRequest.Filters.Add(new FilterDescriptor(nameof(BankTransactionDto.BankAccountId), FilterOperator.IsEqualTo,
            bankAccountDto.Id));

        var transactionResponse = await bankTransactionBusinessService.GetDetailListAsync(dataSourceRequest);
        if (!transactionResponse.TryGetData(out var transactionResult))
        {
            return o;
        }

        // The result's Data is untyped, so it is cast to BankTransactionDto, and a null Data is
        // treated as empty. The cast throws if an element is of another type.
        var source = transactionResult.Data?.Cast<BankTransactionDto>() ?? Array.Empty<BankTransactionDto>();

        // Ordered by transaction date with Id as a tie-breaker, which also fixes which rows give
        // StartDate and EndDate below.
        var orderedTransactions = source
            .OrderBy(x => x.TransactionDate)
            .ThenBy(x => x.Id)
            .ToList();

        var transactions = orderedTransactions
            .Select(x => new BankTransactionInfo
            {
                Id = x.Id,
                BankAccountId = x.BankAccountId,
                TransactionNo = x.TransactionNo,
                TransactionTypeCode = x.TransactionTypeCode,
                DirectionCode = x.DirectionCode,
                StatusCode = x.StatusCode,
                TransactionDate = x.TransactionDate,
                ValueDate = x.ValueDate,
                Amount = x.Amount,
                CurrencyType = x.CurrencyType,
                ExchangeRate = x.ExchangeRate,
                LocalAmount = x.LocalAmount,
                CurrentAccountId = x.CurrentAccountId,
                CashAccountId = x.CashAccountId,
                Description = x.Description,
                RelatedEntityType = x.RelatedEntityType,
                RelatedEntityId = x.RelatedEntityId,
                CancelReason = x.CancelReason,
                BankInput = x.BankInput,
                BankOutput = x.BankOutput,
                BankBalance = x.BankBalance,
                GrossAmount = x.GrossAmount,
                CommissionAmount = x.CommissionAmount,
                NetAmount = x.NetAmount,
                ReconciliationStatusCode = x.ReconciliationStatusCode,
                ReconciliationDate = x.ReconciliationDate,
                StatementReferenceNo = x.StatementReferenceNo
            })
            .ToList();

        // TotalInput and TotalOutput are sums over the listed rows, with null amounts counted as
        // 0. ClosingBalance is not computed from them: it is the account's stored BankBalance,
        // else its OpeningBalance, else 0. Example: BankBalance null and OpeningBalance 1000 give
        // a closing balance of 1000.
        var info = new BankAccountStatementInfo
        {
            OrganisationInfo = new OrganisationInfo
            {
                CompanyName = applicationSettings.CompanyName,
                CompanyLogo = applicationSettings.CompanyLogo
            },
            BankAccountInfo = new BankAccountInfo
            {
                Id = bankAccountDto.Id,
                BankId = bankAccountDto.BankId,
                AccountCode = bankAccountDto.AccountCode,
                AccountName = bankAccountDto.AccountName,
                AccountTypeCode = bankAccountDto.AccountTypeCode,
                CurrencyType = bankAccountDto.CurrencyType,
                IBAN = bankAccountDto.IBAN,
                AccountNo = bankAccountDto.AccountNo,
                BranchCode = bankAccountDto.BranchCode,
                BranchName = bankAccountDto.BranchName,
                OpeningBalance = bankAccountDto.OpeningBalance,
                OpeningBalanceDate = bankAccountDto.OpeningBalanceDate,
                BankAccountStatu = bankAccountDto.BankAccountStatu,
                Description = bankAccountDto.Description,
                BankInput = bankAccountDto.BankInput,
                BankOutput = bankAccountDto.BankOutput,
                BankBalance = bankAccountDto.BankBalance
            },
            BankTransactions = transactions,
            StartDate = transactions.FirstOrDefault()?.TransactionDate,
            EndDate = transactions.LastOrDefault()?.TransactionDate,
            PrintDate = DateTime.Now,
            OpeningBalance = bankAccountDto.OpeningBalance ?? 0,
            TotalInput = transactions.Sum(x => x.BankInput ?? 0),
            TotalOutput = transactions.Sum(x => x.BankOutput ?? 0),
            ClosingBalance = bankAccountDto.BankBalance ?? bankAccountDto.OpeningBalance ?? 0
        };

        o.Add(info);

        return o;
    }
}
