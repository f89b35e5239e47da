/*
 * Builds the catalogue of entities that the importer can target, returning it through the
 * IImportableEntityDefinitionProvider contract. Each entry pairs a key taken from a Modules
 * member, a plural label, and the fully qualified name of a domain entity type given as a string.
 * Many entries also carry a list of that entity's property names. The whole catalogue is assembled
 * inside one method on every call, so the class holds no state and needs no set-up or call order.
 */
using System.Collections.Generic;
using Obmerio.Importing.Entities;

namespace Obmerio.ZalnoRen.Lite.Wpf;

/// <summary>
/// Implements IImportableEntityDefinitionProvider so the importing code can get the entity list
/// through the interface. Adding an importable entity means adding one more entry to the list
/// below. The class has no fields or constructor logic, so any instance gives the same result, and
/// sharing one instance between callers needs no locking.
/// </summary>
public class ImportableEntityDefinitionProvider : IImportableEntityDefinitionProvider
{
    /// <summary>
    /// Allocates a new list and new definition objects on every call and keeps no cache. A caller
    /// can therefore add, remove or reorder entries in the returned list without changing what
    /// later calls return. The price is that the whole catalogue is rebuilt each time. Nothing is
    /// read from configuration or from the entity types themselves, so the result depends only on
    /// the literals written here and the names of the Modules members.
    /// </summary>
    public List<ImportableEntityDefinition> GetImportableEntityDefinitions()
    {
        var entityTypes = new List<ImportableEntityDefinition>
        {
            new(
                nameof(Modules.Adjustment),
                "Adjustments",
                "Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities.AdjustmentEntity"),
            new(
                nameof(Modules.AdjustmentProperty),
                "AdjustmentProperties",
                "Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities.AdjustmentPropertyEntity"),
            new(
                nameof(Modules.Bank),
                "Banks",
                "Obmerio.ZalnoRen.Lite.Bank.Domain.Entities.BankEntity",
                ["Code", "Name"]),
            new(
                nameof(Modules.BankBranch),
                "BankBranches",
                "Obmerio.ZalnoRen.Lite.Bank.Domain.Entities.BankBranchEntity",
                ["BankId", "Code"]),
            new(
                nameof(Modules.BankAccount),
                "BankAccounts",
                "Obmerio.ZalnoRen.Lite.Bank.Domain.Entities.BankAccountEntity",
                ["AccountCode", "IBAN"]),
            new(
                nameof(Modules.BankTransaction),
                "BankTransactions",
                "Obmerio.ZalnoRen.Lite.Bank.Domain.Entities.BankTransactionEntity"),
            new(
                nameof(Modules.BankTransfer),
                "BankTransfers",
                "Obmerio.ZalnoRen.Lite.Bank.Domain.Entities.BankTransferEntity",
                ["TransferNo"]),
            new(
                nameof(Modules.BulkShortMessageBatch),
                "BulkShortMessageBatches",
                "Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities.BulkShortMessageBatchEntity"),
            new(
                nameof(Modules.BulkShortMessageItem),
                "BulkShortMessageItems",
                "Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities.BulkShortMessageItemEntity"),
            new(
                nameof(Modules.Campaign),
                "Campaigns",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignEntity",
                ["Code"]),
            new(
                nameof(Modules.CampaignScope),
                "CampaignScopes",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignScopeEntity",
                ["CampaignId", "ScopeTypeCode", "TargetEntityType", "TargetEntityId", "IncludeOrExcludeCode"]),
            new(
                nameof(Modules.CampaignCondition),
                "CampaignConditions",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignConditionEntity",
                ["CampaignId", "ConditionTypeCode", "OperatorCode", "TargetEntityType", "TargetEntityId", "GroupNo"]),
            new(
                nameof(Modules.CampaignAction),
                "CampaignActions",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignActionEntity",
                ["CampaignId", "ActionTypeCode", "TargetLevelCode", "GiftProductId"]),
            new(
                nameof(Modules.CampaignBundleItem),
                "CampaignBundleItems",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignBundleItemEntity",
                ["CampaignId", "TargetEntityType", "TargetEntityId"]),
            new(
                nameof(Modules.CampaignCoupon),
                "CampaignCoupons",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignCouponEntity",
                ["Code"]),
            new(
                nameof(Modules.CampaignUsage),
                "CampaignUsages",
                "Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities.CampaignUsageEntity"),
            new(
                nameof(Modules.CaseDefinition),
                "CaseDefinitions",
                "Obmerio.ZalnoRen.Lite.Case.Domain.Entities.CaseDefinitionEntity",
                ["CaseName"]),
            new(
                nameof(Modules.CaseTransaction),
                "CaseTransactions",
                "Obmerio.ZalnoRen.Lite.Case.Domain.Entities.CaseTransactionEntity"),
            new(
                nameof(Modules.CaseTransactionGroup),
                "CaseTransactionGroups",
                "Obmerio.ZalnoRen.Lite.Case.Domain.Entities.CaseTransactionGroupEntity",
                ["GroupName"]),
            new(
                nameof(Modules.Contact),
                "Contacts",
                "Obmerio.ZalnoRen.Lite.Contact.Domain.Entities.ContactEntity"),
            new(
                nameof(Modules.Customer),
                "Customers",
                "Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.CustomerEntity",
                ["CustomerCode"]),
            new(
                nameof(Modules.CustomerGroup),
                "CustomerGroups",
                "Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.CustomerGroupEntity",
                ["GroupName"]),
            new(
                nameof(Modules.CustomerProperty),
                "CustomerProperties",
                "Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.CustomerPropertyEntity"),
            new(
                nameof(Modules.CustomerTransaction),
                "CustomerTransactions",
                "Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.CustomerTransactionEntity"),
            new(
                nameof(Modules.CustomerActivity),
                "CustomerActivities",
                "Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.CustomerActivityEntity"),
            new(
                nameof(Modules.EInvoiceDocumentNumberDefinition),
                "EInvoiceDocumentNumberDefinitions",
                "Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities.EInvoiceDocumentNumberDefinition",
                ["DocumentType"]),
            new(
                nameof(Modules.EInvoiceRecord),
                "EInvoiceRecords",
                "Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities.EInvoiceRecord"),
            new(
                nameof(Modules.EInvoiceRecordLog),
                "EInvoiceRecordLogs",
                "Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities.EInvoiceRecordLog"),
            new(
                nameof(Modules.File),
                "Files",
                "Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities.FileEntity"),
            new(
                nameof(Modules.FileGroup),
                "FileGroups",
                "Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities.FileGroupEntity",
                ["GroupName"]),
            new(
                nameof(Modules.Note),
                "Notes",
                "Obmerio.ZalnoRen.Lite.Note.Domain.Entities.NoteEntity"),
            new(
                nameof(Modules.InstallmentRule),
                "InstallmentRules",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentRuleEntity",
                ["RuleName"]),
            new(
                nameof(Modules.InstallmentRuleOption),
                "InstallmentRuleOptions",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentRuleOptionEntity"),
            new(
                nameof(Modules.InstallmentPlan),
                "InstallmentPlans",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentPlanEntity"),
            new(
                nameof(Modules.InstallmentPromissoryNoteParameters),
                "InstallmentPromissoryNoteParameters",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentPromissoryNoteParametersEntity"),
            new(
                nameof(Modules.Installment),
                "Installments",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentEntity"),
            new(
                nameof(Modules.InstallmentCaseTransaction),
                "InstallmentCaseTransactions",
                "Obmerio.ZalnoRen.Lite.Installment.Domain.Entities.InstallmentCaseTransactionEntity"),
            new(
                nameof(Modules.Province),
                "Provinces",
                "Obmerio.ZalnoRen.Lite.Location.Domain.Entities.ProvinceEntity",
                ["Code"]),
            new(
                nameof(Modules.District),
                "Districts",
                "Obmerio.ZalnoRen.Lite.Location.Domain.Entities.DistrictEntity",
                ["ProvinceId", "Code"]),
            new(
                nameof(Modules.Product),
                "Products",
                "Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductEntity",
                ["ProductCode", "BarcodeNumber"]),
            new(
                nameof(Modules.ProductBrand),
                "ProductBrands",
                "Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductBrandEntity",
                ["BrandName"]),
            new(
                nameof(Modules.ProductGroup),
                "ProductGroups",
                "Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductGroupEntity",
                ["GroupName"]),
            new(
                nameof(Modules.ProductProperty),
                "ProductProperties",
                "Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductPropertyEntity"),
            new(
                nameof(Modules.Reminder),
                "Reminders",
                "Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities.ReminderEntity"),
            new(
                nameof(Modules.StockTransaction),
                "StockTransactions",
                "Obmerio.ZalnoRen.Lite.Stock.Domain.Entities.StockTransactionEntity"),
            new(
                nameof(Modules.StockTransactionDetail),
                "StockTransactionDetails",
                "Obmerio.ZalnoRen.Lite.Stock.Domain.Entities.StockTransactionDetailEntity"),
            new(
                nameof(Modules.Translation),
                "Translations",
                "Obmerio.ZalnoRen.Lite.Translation.Domain.Entities.TranslationEntity",
                ["CultureName", "TranslationKey"]),
            new(
                nameof(Modules.UserPermission),
                "UserPermissions",
                "Obmerio.ZalnoRen.Lite.Identity.Domain.Entities.UserPermissionEntity"),
            new(
                nameof(Modules.User),
                "Users",
                "Obmerio.ZalnoRen.Lite.Identity.Domain.Entities.UserEntity",
                ["UserName"]),
            new(
                nameof(Modules.WarehouseDefinition),
                "WarehouseDefinitions",
                "Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities.WarehouseDefinitionEntity",
                ["Code"]),
            new(
                nameof(Modules.StockDocument),
                "StockDocuments",
                "Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities.StockDocumentEntity"),
            new(
                nameof(Modules.StockDocumentDetail),
                "StockDocumentDetails",
                "Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities.StockDocumentDetailEntity")
        };

        // Returns the list just built as a List, not a read-only view, so the caller owns a
        // mutable copy. No entry is checked for duplicates, null or empty strings before it is
        // returned. Any such check, or any lookup of the named types, happens wherever the
        // definitions are used, and no part of it happens here.
        return entityTypes;
    }
}
