namespace Obmerio.ZalnoRen.Lite.Wpf;

/// <summary>
/// List screens the menus open; each member name is the key its module registers with HostManager.RegisterViewModel.
/// </summary>
public enum ListViewName
{
    Analyzes,
    BulkShortMessageSending,
    ListOfBank,
    ListOfBankAccount,
    ListOfBankBranch,
    ListOfBankTransaction,
    ListOfBankTransfer,
    ListOfCaseDefinition,
    ListOfCaseTransaction,
    ListOfCaseTransactionGroup,
    ListOfCustomer,
    ListOfCustomerActivity,
    ListOfCustomerTransaction,
    ListOfDistrict,
    ListOfFile,
    ListOfFileGroup,
    ListOfInstallment,
    ListOfInstallmentPlan,
    ListOfInstallmentRule,
    ListOfInstallmentRuleOption,
    ListOfInvoice,
    ListOfProduct,
    ListOfProductBrand,
    ListOfProductGroup,
    ListOfProvince,
    ListOfStockDocument,
    ListOfStockTransaction,
    ListOfStockTransactionDetail,
    ListOfTranslation,
    ListOfUser,
    ListOfWarehouseDefinition,
}

/// <summary>Edit screens opened by name (keys registered by the modules).</summary>
public enum EditViewName
{
    EditOptions,
}

/// <summary>Dashboard list of the contact module.</summary>
public enum ContactViewName
{
    ListOfContact,
}

/// <summary>Dashboard list of the note module.</summary>
public enum NoteViewName
{
    ListOfNote,
}

/// <summary>Dashboard list of the reminder module.</summary>
public enum ReminderViewName
{
    ListOfReminder,
}

/// <summary>Dashboard list of the installment module.</summary>
public enum InstallmentViewName
{
    ListOfInstallment,
}

/// <summary>Translation keys of the shell's own screen titles.</summary>
public enum UITextKeys
{
    Tools_ListTitle,
}
