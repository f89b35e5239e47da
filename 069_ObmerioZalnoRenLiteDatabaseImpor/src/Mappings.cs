/*
 * Converts rows read from the source database into target domain entities, with one static method
 * per source row type; two of them expand a single row into lists of name/value settings or
 * permissions. Every mapper gets its ids from the shared ImportMappingContext. GetOrCreateId gives
 * the target Guid for the row's own source id. GetOptionalId, GetRequiredId, GetOptionalReceiptId
 * and the group and buy-price lookups turn source foreign keys into target ids or values. Customer
 * and product mapping also need the context's default customer group and product brand, and throw
 * if either is missing. The private switch helpers at the end turn source text codes into target
 * code strings: most return an empty string for unknown text, but the payment helper throws.
 */
using System.Globalization;
using Obmerio.Abstractions;
using Obmerio.Core;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos;

/// <summary>
/// Holds no fields of its own, so each call depends only on the source row and the context passed
/// in.
/// </summary>
public static class Mappings
{
    /// <summary>
    /// Builds the settings record from an Ayarlar row: firmaadi fills both BusinessName and
    /// CompanyName, and firmaid is resolved through GetOptionalId under the AdjustmentEntity type
    /// key.
    /// </summary>
    public static AdjustmentEntity AdjustmentEntity(
        Ayarlar item,
        ImportMappingContext context)
    {
        // Id comes from GetOrCreateId keyed by the source id, InternalId keeps the raw source id
        // and LegacyId holds its ToLegacyId form; every entity mapper in this class repeats this
        // trio, so each target row can be traced back to its source row.
        var entity = new AdjustmentEntity
        {
            Id = context.GetOrCreateId<AdjustmentEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            Address = item.adres,
            BusinessName = item.firmaadi,
            CompanyId = context.GetOptionalId<AdjustmentEntity>(item.firmaid),
            CompanyName = item.firmaadi,
            EmailAddress = item.email,
            MersisNumber = item.mersisno,
            PhoneNumber = item.tel,
            PhoneNumber2 = item.tel2,
            TaxNumber = item.vergino,
            TaxOffice = item.vergidairesi,
            WebAddress = item.web,
            ApplicationDate = item.programtarihi
        };

        return entity;
    }


    /// <summary>
    /// Expands the same Ayarlar row into seven name/value settings that all point at one adjustment
    /// id; values are stored as strings, or null when unknown.
    /// </summary>
    public static List<AdjustmentPropertyEntity> AdjustmentProperties(
        Ayarlar item,
        ImportMappingContext context)
    {
        // Resolves the adjustment id with the same type key and source id that AdjustmentEntity
        // passes to GetOrCreateId, so the settings belong to the adjustment built from this row.
        var adjustmentId = context.GetRequiredId<AdjustmentEntity>(item.id, "AdjustmentProperty", "AdjustmentId");

        // Only the first three values come from the source row; the last four are fixed defaults
        // written for every import, with LastFraudInfoSynchronizationDate left null.
        List<AdjustmentPropertyEntity> entities =
        [
            new AdjustmentPropertyEntity
            {
                // Setting ids are fresh random Guids that bypass the context, so mapping the same
                // row twice gives different ids. The barcode start becomes an invariant-culture
                // integer string, or null when TryConvertInt yields no value; barkodlusatis is
                // stored as "1" or "0".
                Id = Guid.NewGuid(),
                AdjustmentId = adjustmentId,
                Name = "Product_BarcodeStart",
                Value = item.barkodbaslangic.TryConvertInt()?.ToString(CultureInfo.InvariantCulture)
            },
            new AdjustmentPropertyEntity
            {
                Id = Guid.NewGuid(),
                AdjustmentId = adjustmentId,
                Name = "Product_BarcodeEnd",
                Value = item.sonbarkod?.ToString(CultureInfo.InvariantCulture)
            },
            new AdjustmentPropertyEntity
            {
                Id = Guid.NewGuid(),
                AdjustmentId = adjustmentId,
                Name = "Product_BarcodedSale",
                Value = item.barkodlusatis ? "1" : "0"
            },
            new AdjustmentPropertyEntity{Id=Guid.NewGuid(), AdjustmentId=adjustmentId, Name = "Stock_AllowNegative", Value = "1"},
            new AdjustmentPropertyEntity{Id=Guid.NewGuid(), AdjustmentId=adjustmentId, Name = "AllowShareFraudInfo", Value = "1"},
            new AdjustmentPropertyEntity{Id=Guid.NewGuid(), AdjustmentId=adjustmentId, Name = "ValidateListInlineEditing", Value = "0"},
            new AdjustmentPropertyEntity{Id=Guid.NewGuid(), AdjustmentId=adjustmentId, Name = "LastFraudInfoSynchronizationDate", Value = null}
        ];

        return entities;
    }

    /// <summary>
    /// Maps a Cari row to a customer, trimming code and name and marking every imported customer as
    /// Active.
    /// </summary>
    public static CustomerEntity CustomerEntity(Cari item, ImportMappingContext context)
    {
        // The CustomerGroupId throw happens while the initializer runs, before any customer type
        // is chosen; customer-group lookups must be loaded into the context first, otherwise every
        // customer row fails.
        var entity = new CustomerEntity
        {
            Address = item.adres,
            BankAccountNumber = item.bankahesapno,
            BankBranchName = item.bankasube,
            BankName = item.bankaadi,
            CompanyName = item.sirketunvani,
            ContactPerson = item.ilgili,
            CustomerCode = item.carikodu?.Trim(),
            CustomerName = item.cariadi?.Trim(),
            CustomerStatu = "Active",
            EmailAddress = item.email,
            FaxNumber = item.fax,
            Iban = item.iban,
            Id = context.GetOrCreateId<CustomerEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CustomerGroupId = context.DefaultCustomerGroupId ??
                              throw new InvalidOperationException(
                                  "Customer.CustomerGroupId requires a default target customer group. Load customer-group lookups first."),
            MobilePhone = item.cep,
            Notes = item.notlar,
            PhoneNumber = item.tel,
            PhoneNumber2 = item.tel2,
            TaxNumber = item.vergino,
            TaxOffice = item.vergidairesi,
            WebAddress = item.web
        };

        // A null group name becomes an empty string and so ends up as Other. ToLower uses the
        // current culture: under an invariant or English culture, "ALICI" lowercases to "alici"
        // with a dotted i, which does not contain "alıcı". Under a Turkish culture it lowercases
        // to "alıcı" and matches.
        var groupName = (item.grupadi ?? "").ToLower().Trim();
        // The combined check must come first, because a name holding both words would otherwise
        // stop at Buyer. For example, "Alıcı ve Satıcı" gives BuyerAndSeller, "Satıcılar" gives
        // Seller and "Personel" gives Other. Contains is an ordinal, case-sensitive match on the
        // lowered text.
        if (groupName.Contains("alıcı") &&
            groupName.Contains("satıcı"))
            entity.CustomerType = "BuyerAndSeller";
        else if (groupName.Contains("alıcı"))
            entity.CustomerType = "Buyer";
        else if (groupName.Contains("satıcı"))
            entity.CustomerType = "Seller";
        else
            entity.CustomerType = "Other";

        return entity;
    }

    /// <summary>
    /// Maps a CariIslem row to a customer account movement. The customer and the receipt are
    /// optional links, so a missing reference does not stop the row here.
    /// </summary>
    public static CustomerTransactionEntity CustomerTransactionEntity(CariIslem item, ImportMappingContext context)
    {
        // islemtipi goes through the same receipt-type table as stock receipts; text it does not
        // list becomes an empty TransactionType rather than an error.
        var transactionTypeCode = GetReceiptTypeCode(item.islemtipi);

        return new CustomerTransactionEntity
        {
            Id = context.GetOrCreateId<CustomerTransactionEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CustomerId = context.GetOptionalId<CustomerEntity>(item.cariid),
            Debt = item.borc,
            DocumentDate = item.tarih,
            DocumentNumber = item.belgeno,
            ReceiptId = context.GetOptionalReceiptId(item.fisid),
            Receivable = item.alacak,
            Remark = item.aciklama,
            TransactionType = transactionTypeCode
        };
    }

    /// <summary>
    /// Maps a reminder, linking it through faturaid to a stock transaction id taken from the
    /// context, if the context has one.
    /// </summary>
    public static ReminderEntity ReminderEntity(Hatirlatmalar item, ImportMappingContext context)
        => new()
        {
            Id = context.GetOrCreateId<ReminderEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            RemindingDate = item.tarih,
            TransactionId = context.GetOptionalId<StockTransactionEntity>(item.faturaid),
            Remark = item.aciklama
        };

    /// <summary>
    /// Unlike most source rows here, UrunGrubu has a nullable id, so a row without one is rejected
    /// before any id is created.
    /// </summary>
    public static ProductGroupEntity ProductGroupEntity(UrunGrubu item, ImportMappingContext context)
    {
        // Throwing here keeps GetOrCreateId from ever being called with a missing key. A null
        // durum makes IsActive false, and grupadi must be non-null for Trim to succeed.
        if (!item.id.HasValue)
            throw new InvalidOperationException("ProductGroup.Id has no source id.");

        return new ProductGroupEntity
        {
            Id = context.GetOrCreateId<ProductGroupEntity>(item.id.Value),
            InternalId = item.id.Value,
            LegacyId = ImportMappingContext.ToLegacyId(item.id.Value),
            GroupName = item.grupadi.Trim(),
            IsActive = item.durum.GetValueOrDefault()
        };
    }


    /// <summary>
    /// Maps an Urunler row to a product. Nullable integer flags become nullable booleans: null
    /// stays null, 1 becomes true and any other number becomes false.
    /// </summary>
    public static ProductEntity ProductEntity(Urunler item, ImportMappingContext context)
    {
        // The unit is resolved before the entity is built, so a null birim throws inside
        // GetUnitTypeCode and no product is returned.
        var unitTypeCode = GetUnitTypeCode(item.birim);
        // durum drives two fields differently. With 0, ShowAtRetail is false and ProductStatu is
        // Passive. With 2, ShowAtRetail is false but the status is Active. With null, ShowAtRetail
        // is null and the status is Active, because null == 0 is false. ProductBrandId throws
        // unless product-brand lookups were loaded, and urungrubu goes through GetProductGroupId.
        var entity = new ProductEntity
        {
            Id = context.GetOrCreateId<ProductEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            ScalePriceLookUp = item.plu?.ToString(),
            BackColor = item.BackColor?.ToString(),
            BarcodeNumber = item.barkod,
            BuyPrice = item.alisfiyati,
            IsRetailFavorite = item.favori == null ? null : item.favori == 1,
            ForeColor = item.ForeColor?.ToString(),
            IsMadeInTurkey = item.turkmali == null ? null : item.turkmali == 1,
            PriceModificationDate = item.degistirmetarihi,
            Order = item.sira,
            Price1 = item.fiyat1,
            Price2 = item.fiyat2,
            Price3 = item.fiyat3,
            Price4 = item.fiyat4,
            Price5 = item.fiyat5,
            ProductCode = item.urunkodu?.Trim(),
            ProductBrandId = context.DefaultProductBrandId ??
                             throw new InvalidOperationException(
                                 "Product.ProductBrandId requires a default target product brand. Load product-brand lookups first."),
            ProductName = item.urunadi?.Trim(),
            Remark1 = item.aciklama1,
            Remark2 = item.aciklama2,
            SendToScale = item.terazigonder == null ? null : item.terazigonder == 1,
            SpecialCode1 = item.ozelkod1,
            SpecialCode2 = item.ozelkod2,
            ShowAtRetail = item.durum == null ? null : item.durum == 1,
            UnitType = unitTypeCode,
            Vat = item.kdv,
            ProductGroupId = context.GetProductGroupId(item.urungrubu),
            ProductStatu = item.durum == 0 ? "Passive" : "Active"
        };

        return entity;
    }

    /// <summary>
    /// Maps a note; only the id trio and the text are carried over.
    /// </summary>
    public static NoteEntity NoteEntity(Notlar item, ImportMappingContext context) =>
        new()
        {
            Id = context.GetOrCreateId<NoteEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            Remark = item.aciklama
        };

    /// <summary>
    /// Maps a contact one field to one field; no value is trimmed or checked.
    /// </summary>
    public static ContactEntity ContactEntity(Rehber item, ImportMappingContext context)
        => new()
        {
            Id = context.GetOrCreateId<ContactEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CompanyName = item.firmaadi,
            EmailAddress = item.email,
            FullName = item.adsoyad,
            Mobile = item.cep,
            Phone = item.tel,
            WebAddress = item.web,
            Remark = item.aciklama
        };


    /// <summary>
    /// Every imported transaction group is marked active whatever the source says, and grupadi must
    /// be non-null for Trim to work.
    /// </summary>
    public static CaseTransactionGroupEntity CaseTransactionGroupEntity(KasaIslemGrubu item, ImportMappingContext context)
        => new()
        {
            Id = context.GetOrCreateId<CaseTransactionGroupEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            GroupName = item.grupadi.Trim(),
            IsActive = true
        };

    /// <summary>
    /// Expands a Kullanici row into a fixed list of named permissions for the user id resolved
    /// through GetRequiredId under the UserEntity type key.
    /// </summary>
    public static List<UserPermissionEntity> UserPermissions(Kullanici item, ImportMappingContext context)
    {
        // The user id is looked up with the same type key and source id that UserEntity passes to
        // GetOrCreateId, so the permissions attach to the user built from the same row.
        var userId = context.GetRequiredId<UserEntity>(item.id, "UserPermission", "UserId");

        // Each name gets a new random id. Several names share one source flag: Tools and Products
        // both use uruntanimlari, Reminders and Contacts both use rehber, and SalesReports,
        // Analyzes and every Analyze entry use satisraporlari. Entries with no source flag, such
        // as ProductBrands, Layouts, ZReports and the Installment entries, are always allowed.
        List<UserPermissionEntity> entities =
        [
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Adjustments",IsAllowed = item.ayarlar},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Tools",IsAllowed = item.uruntanimlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Products",IsAllowed = item.uruntanimlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "ProductBrands",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "ProductGroups",IsAllowed = item.urungruplari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "CustomerGroups",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Customers",IsAllowed = item.caritanimlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "CustomerTransactions",IsAllowed = item.cariislemleri},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Users",IsAllowed = item.kullanicitanimlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "CaseDefinitions",IsAllowed = item.kasatanimlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "CaseTransactions",IsAllowed = item.kasaislemleri},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "RetailSales",IsAllowed = item.perakendesatis},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Invoices",IsAllowed = item.faturalar},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "StockStatus",IsAllowed = item.stokdurumu},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "SalesReports",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Reminders",IsAllowed = item.rehber},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Notes",IsAllowed = item.notlar},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Contacts",IsAllowed = item.rehber},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Upgrade",IsAllowed = item.guncelleme},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AddInvoice",IsAllowed = item.faturaekle},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "EditInvoice",IsAllowed = item.faturaduzelt},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "DeleteInvoice",IsAllowed = item.faturasil},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "PrintInvoice",IsAllowed = item.faturayazdir},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "DeleteRow",IsAllowed = item.satirsil},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "ModifyPrice",IsAllowed = item.fiyatdegistir},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "ApplyDiscount",IsAllowed = item.indirim},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Price1Price2",IsAllowed = item.fiyat1fiyat2},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Layouts",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "LayoutManagement",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Migrations",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "CaseTransactionGroups",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Files",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "FileGroups",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Translations",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "ZReports",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "Analyzes",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductGroupSales",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductGroupBusinessAmountTotals",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductBrandSales",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductBrandBusinessAmountTotals",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeCaseActions",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductSales",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeCustomerTotals",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeBusinessTotals",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeBankTransactions",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeBankAccountBalances",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeInstallmentCollectionAnalysis",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeSalesTrendAnalysis",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeSalesReportAnalysis",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzePurchaseReportAnalysis",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "AnalyzeProductProfitMarginAnalysis",IsAllowed = item.satisraporlari},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "InstallmentPlans",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "InstallmentRules",IsAllowed = true},
            new UserPermissionEntity {Id = Guid.NewGuid(), UserId = userId, Name = "InstallmentRuleOptions",IsAllowed = true}
        ];

        return entities;
    }

    /// <summary>
    /// Maps a cash register definition; the name is trimmed, so kasaadi must not be null, and every
    /// definition is imported as active.
    /// </summary>
    public static CaseDefinitionEntity CaseDefinitionEntity(KasaTanimlari item, ImportMappingContext context)
        => new()
        {
            Id = context.GetOrCreateId<CaseDefinitionEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CaseName = item.kasaadi.Trim(),
            IsActive = true
        };


    /// <summary>
    /// Maps a Kullanici row to a user: kullaniciadi fills both UserName and FullName, parola is
    /// carried over as read, and the status is always Active.
    /// </summary>
    public static UserEntity UserEntity(Kullanici item, ImportMappingContext context)
    {
        // LastLoginDate stays null unless songiris parses as a date.
        DateTime? lastLogInDate = null;
        // DateTime.Parse reads the text with the current culture, so the same text can parse
        // differently on machines with other cultures. A null value, empty text or text it cannot
        // read throws, the empty catch swallows the error, and the user is still imported with no
        // login date.
        try
        {
            lastLogInDate = DateTime.Parse(item.songiris);
        }
        catch
        {
            /*ignore*/
        }

        return new UserEntity
        {
            Id = context.GetOrCreateId<UserEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            LastLoginDate = lastLogInDate,
            UserName = item.kullaniciadi,
            FullName = item.kullaniciadi,
            Password = item.parola,
            UserStatu = "Active"
        };
    }


    /// <summary>
    /// Maps a KasaIslem row to a cash transaction; every reference on it is optional except for
    /// what the context's own lookups demand.
    /// </summary>
    public static CaseTransactionEntity CaseTransactionEntity(KasaIslem item,
        ImportMappingContext context)
    {
        // Text not listed in GetProcessTypeCode gives an empty TransactionType rather than an
        // error.
        var processTypeCode = GetProcessTypeCode(item.islemtipi);

        // TransferId resolves virmanid against the ids of other cash transactions. The group goes
        // through GetCaseTransactionGroupId, and the receipt through GetOptionalReceiptId, the
        // same lookup that customer transactions use.
        return new CaseTransactionEntity
        {
            Id = context.GetOrCreateId<CaseTransactionEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CaseDefinitionId = context.GetOptionalId<CaseDefinitionEntity>(item.kasaid),
            CaseTransactionGroupId = context.GetCaseTransactionGroupId(item.islemgrupid),
            CustomerId = context.GetOptionalId<CustomerEntity>(item.cariid),
            Debt = item.borc,
            DocumentNumber = item.belgeno,
            ReceiptId = context.GetOptionalReceiptId(item.fisid),
            Receivable = item.alacak,
            Remark = item.aciklama,
            TransactionDate = item.tarih,
            TransactionType = processTypeCode,
            TransferId = context.GetOptionalId<CaseTransactionEntity>(item.virmanid)
        };
    }

    /// <summary>
    /// Maps a StokIslem row to a stock receipt. This mapper fails hard in two places: an unknown
    /// payment type, and whatever GetRequiredId does when the customer cannot be resolved.
    /// </summary>
    public static StockTransactionEntity StockTransactionEntity(StokIslem item, ImportMappingContext context)
    {
        // The payment code is computed first because it both fills PaymentType and picks which
        // register id to link. Unknown payment text throws here, before the shipment or receipt
        // codes are worked out.
        var paymentTypeCode = GetPaymentTypeCode(item.odemetipi);
        var shipmentCode = GetShipmentTypeCode(item.sevkdurumu);
        var receiptTypeCode = GetReceiptTypeCode(item.fistipi);

        // Only a pure credit card payment reads kasaid2. For example, odemetipi "Kredi Kartı"
        // gives CreditCard and the kasaid2 register, while "Karışık" gives Mixed and still uses
        // kasaid. An unknown sevkdurumu leaves ShipmentStatus empty, and fistipi shares the
        // receipt-type table with customer transactions.
        var entity = new StockTransactionEntity
        {
            Id = context.GetOrCreateId<StockTransactionEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            CaseDefinitionId =
                context.GetOptionalId<CaseDefinitionEntity>(paymentTypeCode == "CreditCard"
                    ? item.kasaid2
                    : item.kasaid),
            CustomerId =
                context.GetRequiredId<CustomerEntity>(item.cariid, "StockTransaction", "CustomerId"),
            DocumentNumber = item.belgeno,
            Remark = item.aciklama,
            TransactionDate = item.tarih,
            MaturityDate = item.vadetarihi,
            GrandTotal = item.geneltoplam,
            Discount = item.indirim,
            UserName = item.kullaniciadi,
            Cash = item.nakit,
            CreditCard = item.kredikarti,
            OnCredit = item.veresiye,
            PaymentType = paymentTypeCode,
            ReceiptType = receiptTypeCode,
            RowDiscount = item.satirindirim,
            SellerName = item.saticiadi,
            ShipmentDate = item.sevktarihi,
            ShipmentRemark = item.sevkaciklama,
            ShipmentStatus = shipmentCode,
            Total = item.toplam
        };

        return entity;
    }

    /// <summary>
    /// Maps one StokIslemDetay line of a stock receipt. Its parent receipt, its product and its buy
    /// price all come from the context.
    /// </summary>
    public static StockTransactionDetailEntity StockTransactionDetailEntity(
        StokIslemDetay item,
        ImportMappingContext context)
    {
        // Uses the same unit table as products, so a null birim throws and an unknown unit becomes
        // "P".
        var unitTypeCode = GetUnitTypeCode(item.birim);

        // ReceiptId is resolved here with GetOptionalId against stock transaction ids, not with
        // GetOptionalReceiptId. BuyPrice is the one field that needs the whole source item, which
        // is handed to the context.
        var entity = new StockTransactionDetailEntity
        {
            Id = context.GetOrCreateId<StockTransactionDetailEntity>(item.id),
            InternalId = item.id,
            LegacyId = ImportMappingContext.ToLegacyId(item.id),
            Remark = item.aciklama,
            TransactionDate = item.tarih,
            Discount = item.isk,
            Total = item.toplam,
            UserName = item.kullaniciadi,
            CustomerOrderNumber = item.musterisira,
            DiscountAmount = item.isktutar,
            Entry = item.giren,
            Output = item.cikan,
            ProductId = context.GetOptionalId<ProductEntity>(item.urunid),
            Quantity = item.adet,
            ReceiptId = context.GetOptionalId<StockTransactionEntity>(item.fisid),
            SubTotal = item.aratoplam,
            UnitPrice = item.birimfiyat,
            BuyPrice = context.GetStockTransactionDetailBuyPrice(item),
            UnitType = unitTypeCode,
            Vat = item.kdv,
            VatAmount = item.kdvtutar,
            VatBase = item.kdvmatrahi
        };

        return entity;
    }

    /// <summary>
    /// Matches source receipt and transaction type text exactly, so a change in case or spacing
    /// does not match.
    /// </summary>
    private static string GetReceiptTypeCode(string islemTipi)
    {
        var code = string.Empty;
        // A null or unlisted value matches no case and leaves code empty. The two plain stock
        // entries map to temporary invoices: "Stok Giriş" gives TemporaryPurchaseInvoice and "Stok
        // Çıkış" gives TemporarySalesInvoice.
        switch (islemTipi)
        {
            case "Alış İade Faturası":
                code = "PurchaseReturnInvoice";
                break;
            case "Borç":
                code = "Debt";
                break;
            case "Satış Faturası":
                code = "SalesInvoice";
                break;
            case "Stok Giriş":
                code = "TemporaryPurchaseInvoice";
                break;
            case "Kasa Tahsilat":
                code = "CaseCollection";
                break;
            case "Stok Çıkış":
                code = "TemporarySalesInvoice";
                break;
            case "Kasa Ödeme":
                code = "CasePayment";
                break;
            case "Alış Faturası":
                code = "PurchaseInvoice";
                break;
            case "Alacak":
                code = "Receivable";
                break;
            case "Satış İade Faturası":
                code = "SalesReturnInvoice";
                break;
        }

        // Callers store this result as is, so an empty string reaches the entity as the type.
        return code;
    }

    /// <summary>
    /// Matches the four cash transaction kinds exactly and returns an empty string for anything
    /// else, including null.
    /// </summary>
    private static string GetProcessTypeCode(string islemTipi)
    {
        var code = string.Empty;

        switch (islemTipi)
        {
            case "Tahsilat":
                code = "Collection";
                break;
            case "Masraf":
                code = "Expense";
                break;
            case "Ödeme":
                code = "Payment";
                break;
            case "Virman":
                code = "Transfer";
                break;
        }

        return code;
    }

    /// <summary>
    /// Maps unit text to a unit code and falls back to "P" for anything it does not know, so only
    /// "kg" and "g" are distinct results.
    /// </summary>
    private static string GetUnitTypeCode(string birim)
    {
        var code = string.Empty;

        // ToLower uses the current culture, and a null unit throws. For example, "KG" becomes "kg"
        // and matches. Under a Turkish culture, "KILOGRAM" lowercases to "kılogram" with a dotless
        // ı, misses the "kilogram" case and falls to "P".
        switch (birim.ToLower())
        {
            case "adet":
                code = "P";
                break;
            case "kg":
            case "kilogram":
                code = "kg";
                break;
            case "g":
            case "gr":
            case "gram":
                code = "g";
                break;
            // Unknown units are counted as pieces instead of raising an error, the same result as
            // "adet".
            default:
                code = "P";
                break;
        }

        return code;
    }

    /// <summary>
    /// Unlike the other helpers, an unknown payment type is treated as bad data.
    /// </summary>
    private static string GetPaymentTypeCode(string odemeTipi)
    {
        var code = string.Empty;

        switch (odemeTipi)
        {
            case "Veresiye":
                code = "OnCredit";
                break;
            case "Nakit":
                code = "Cash";
                break;
            case "Kredi Kartı":
                code = "CreditCard";
                break;
            case "Karışık":
                code = "Mixed";
                break;
            default:
                // Null or unlisted payment text throws a plain Exception, which stops mapping of
                // the current stock transaction; the four listed values are matched exactly.
                throw new Exception("Stok hareket veriyle oynanmış. İşlem devam edemiyor.");
        }

        return code;
    }

    /// <summary>
    /// Maps shipment state text exactly; null or unlisted text stays an empty string, so a stock
    /// transaction with no recognised shipment state still imports.
    /// </summary>
    private static string GetShipmentTypeCode(string sevkDurumu)
    {
        var code = string.Empty;
        switch (sevkDurumu)
        {
            case "Kısmi Sevk":
                code = "Partial";
                break;
            case "Beklemede":
                code = "Waiting";
                break;
            case "Sevk Edildi":
                code = "Shipped";
                break;
        }

        return code;
    }
}
