/*
 * Lists bank accounts in a WPF view model, narrows server reads by optional bank, branch,
 * account-type and status values, opens transaction and transfer lists for the selected account,
 * and prints account statements from stored report templates. InitializeAsync loads the
 * culture-specific statement templates into a menu and only then sets IsInitialized, so later menu
 * picks trigger printing. Rows arrive through ReadDataMethod, after which InitializeItemsAsync
 * resets dirty tracking and, when layout settings ask for it, adds uniqueness rules and validates
 * each row. Printing loads a .repx template from the report group and feeds it statement data for
 * the selected account.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class ListOfBankAccountViewModel : ListOfViewModel<Guid, CreateBankAccountInput, UpdateBankAccountInput, BankAccountDto, IBankAccountAppService>
{
    #region Parameters

    /// <summary>
    /// A null value adds no bank filter; a set value becomes an equality filter in OnEntityFilter.
    /// </summary>
    private Guid? bankId;
    public Guid? BankId { get => bankId; set => bankId = value; }

    private Guid? bankBranchId;
    public Guid? BankBranchId { get => bankBranchId; set => bankBranchId = value; }

    private string? accountTypeCode;
    public string? AccountTypeCode => accountTypeCode;

    private string? bankAccountStatu;
    public string? BankAccountStatu => bankAccountStatu;

    #endregion

    #region ListView

    /// <summary>
    /// Stays null when no "ReportTemplates" group exists, and the print lookup then matches files
    /// against a null group id.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;

    public IAsyncCommand BankTransactionListCommand { get; }

    public IAsyncCommand BankTransferListCommand { get; }

    public IAsyncCommand PrintBankAccountStatementCommand { get; }

    /// <summary>
    /// The whole collection is replaced in InitializeAsync, so the change is announced with an
    /// explicit OnPropertyChanged because the private setter raises nothing.
    /// </summary>
    public ObservableCollection<SimpleMenuItem> BankAccountStatementReportDocumentMenuItems { get; private set; } = [];

    private SimpleMenuItem? selectedBankAccountStatementReportDocument = null;
    public SimpleMenuItem? SelectedBankAccountStatementReportDocument
    {
        get => selectedBankAccountStatementReportDocument;
        set
        {
            SetProperty(ref selectedBankAccountStatementReportDocument, value, nameof(SelectedBankAccountStatementReportDocument));
            OnPropertyChanged(nameof(SelectedBankAccountStatementReportDocument));

            // During InitializeAsync the first menu item is assigned while IsInitialized is still
            // false, so no print runs at start-up; afterwards each new selection prints using its
            // Key as the report name.
            if (IsInitialized)
            {
                PrintBankAccountStatementCommand.Execute(selectedBankAccountStatementReportDocument?.Key);
            }
        }
    }

    #endregion

    public ListOfBankAccountViewModel(IBankAccountAppService dataService) : base(dataService)
    {
        BankTransactionListCommand = new AsyncCommand(OnBankTransactionListCommand);
        BankTransferListCommand = new AsyncCommand(OnBankTransferListCommand);
        // The menu Key travels as the report name, and can-execute depends only on a record being
        // selected.
        PrintBankAccountStatementCommand = new AsyncCommand<string>(OnPrintBankAccountStatementCommand, CanPrintBankAccountStatementCommand);

        ListTitleResourceKey = "BankAccount_ListTitle";
        AddViewName = nameof(AddBankAccount);
        EditViewName = nameof(EditBankAccount);
        DuplicateViewName = nameof(AddBankAccount);

        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.UltraLarge,
            Height = 520,
            Width = 980
        };

        EntityQuickFilterFields =
        [
            nameof(BankAccountDto.AccountCode),
            nameof(BankAccountDto.AccountName),
            nameof(BankAccountDto.IBAN),
            nameof(BankAccountDto.AccountNo)
        ];

        // Returns null instead of a result whenever TryEnsureSuccess reports the service call
        // failed.
        ReadDataMethod = async dataSourceRequest =>
        {
            return (await dataService.GetDetailListAsync(dataSourceRequest)).TryEnsureSuccess(out var result) ? result : null;
        };
    }

    public override async Task InitializeAsync()
    {
        var group = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = group?.Id;

        if (group != null)
        {
            var files = await FileMetadataCache.GetFilesAsync(group.Id);

            // With culture "en-US", a file named "BankAccountStatement_en-US" matches, while plain
            // "BankAccountStatement" does not; inactive files are dropped.
            var reports = files?.Where(w => w.FileName.StartsWith("BankAccountStatement") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == group.Id && w.IsActive).Cast<IFileDto>().ToList() ?? [];

            BankAccountStatementReportDocumentMenuItems = AppCommands.PrepareMenuItems(reports);
            OnPropertyChanged(nameof(BankAccountStatementReportDocumentMenuItems));

            SelectedBankAccountStatementReportDocument = BankAccountStatementReportDocumentMenuItems.FirstOrDefault();
        }

        // Set even when the group is missing, leaving the menu empty.
        IsInitialized = true;
    }

    #region Validators

    /// <summary>
    /// Each access builds a new validator instance.
    /// </summary>
    private BankAccountValidator bankAccountValidator => new();

    #endregion

    #region Methods for ListView

    protected override async Task InitializeItemsAsync(IEnumerable<BankAccountDto> items)
    {           
        // Falls back to a new default settings object when none is stored.
        var layoutSettings = userSettingsManager.GetObject<LayoutSettingsModel>("LayoutSettings", new LayoutSettingsModel())!;

        if (layoutSettings?.ValidateListInlineEditing == true)
        {
            foreach (var item in items)
            {
                // Clearing the flag before switching tracking on lets freshly loaded rows start
                // clean so only later edits mark them dirty.
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);

                await item.InitializeAsync();
                var validator = item.ValidatorService as ValidatorService<BankAccountDto> ?? default!;

                // The rule targets the whole row so the check receives both the account code and
                // the row's Id.
                validator.Validator
                    .RuleFor(x => x)
                    .MustAsync((m, _) => bankAccountValidator.IsAccountCodeUnique(m.AccountCode, m.Id))
                    .WithMessage(L["BankAccount_AccountCode_UniqueValidation"]);

                validator.Validator
                    .RuleFor(x => x)
                    .MustAsync((m, _) => bankAccountValidator.IsIBANUnique(m.IBAN, m.Id))
                    .WithMessage(L["BankAccount_IBAN_UniqueValidation"]);

                // Runs at load so uniqueness errors appear before the user edits anything.
                await item.ValidateAsync();
            }
        }
        else
        {
            foreach (var item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
            }
        }
    }

    protected override async Task OnEntityFilter()
    {
        // Filters are added to the request before the base method runs.
        if (BankId != null)
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("BankId", Telerik.DataSource.FilterOperator.IsEqualTo, BankId.Value));
        }

        if (BankBranchId != null)
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("BankBranchId", Telerik.DataSource.FilterOperator.IsEqualTo, BankBranchId.Value));
        }

        if (!string.IsNullOrWhiteSpace(AccountTypeCode))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("AccountTypeCode", Telerik.DataSource.FilterOperator.IsEqualTo, AccountTypeCode));
        }

        if (!string.IsNullOrWhiteSpace(BankAccountStatu))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("BankAccountStatu", Telerik.DataSource.FilterOperator.IsEqualTo, BankAccountStatu));
        }

        await base.OnEntityFilter();
    }

    private async Task OnBankTransactionListCommand()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // The delegate reads SelectedRecord when the list view invokes it, not when it is created.
        Action<ListOfBankTransactionViewModel> options = delegate (ListOfBankTransactionViewModel options)
        {
            options.BankAccountId = SelectedRecord.Id;
        };

        await AppCommands.ShowListView<ListOfBankTransactionViewModel>(nameof(ListOfBankTransaction), options);
    }

    private async Task OnBankTransferListCommand()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        Action<ListOfBankTransferViewModel> options = delegate (ListOfBankTransferViewModel options)
        {
            options.BankAccountId = SelectedRecord.Id;
        };

        await AppCommands.ShowListView<ListOfBankTransferViewModel>(nameof(ListOfBankTransfer), options);
    }

    private bool CanPrintBankAccountStatementCommand(string? arg)
    {
        return SelectedRecord != null;
    }

    /// <summary>
    /// Report name is chosen in order: the argument, then the selected menu Key, then
    /// "BankAccountStatement"; with no argument and an empty menu the default name is used.
    /// </summary>
    private async Task OnPrintBankAccountStatementCommand(string? reportName)
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForReportMessage"], MessageTypes.Warning);
            return;
        }

        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedBankAccountStatementReportDocument?.Key;
        }

        if (string.IsNullOrWhiteSpace(reportName))
        {
            reportName = "BankAccountStatement";
        }

        IFileAppService fileAppService = HostManager.GetRequiredService<IFileAppService>();

        // Leading underscores are trimmed from the name, and only .repx files in the
        // report-template group qualify.
        var found = await fileAppService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_')
            && f.FileExtension == ".repx"
            && f.FileGroupId == reportTemplatesFileGroupId);

        found.TryGetData(out var file);

        // A missing file or empty content shows a warning and stops before any report is built.
        if (file?.FileContent == null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        byte[] reportTemplateBytes = file.FileContent;

        // Statement data is built once per call, before the loop, from the selected account.
        Func<IEnumerable<DevExpress.DataAccess.ObjectBinding.ObjectDataSource>, Task> processSources = async (odses) =>
        {
            List<BankAccountStatementInfo> reportData = await ReportDataUtils.CreateBankAccountStatementInfoListAsync(SelectedRecord);
            foreach (var ods in odses)
            {
                // Only data sources declared with the BankAccountStatementInfo type are replaced;
                // clearing Constructor makes the report use the prepared list instead of creating
                // the type itself.
                if (ods.DataSource is Type t && t == typeof(BankAccountStatementInfo))
                {
                    ods.Constructor = null;
                    ods.DataSource = reportData;
                }
            }
            await Task.CompletedTask;
        };

        // The last argument is true when there is no selection, no parameter, or the parameter
        // equals "Preview", and false only for a different parameter.
        await AppCommands.PrintReport(reportTemplateBytes, processSources, SelectedBankAccountStatementReportDocument?.CommandParameter?.Equals("Preview") != false);
    }

    #endregion

}
