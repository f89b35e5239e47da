/*
 * Drives a bank branch list screen on top of the generic list view model, setting its add, edit
 * and duplicate views, dialog size and quick-filter fields. When loaded rows arrive, it resets
 * their dirty tracking and, if inline-edit validation is enabled in the user's layout settings,
 * attaches async uniqueness rules for code and name and validates each row. Filtering narrows the
 * shared request by bank and status before the base filter runs, and a command opens the bank
 * account list for the selected branch.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using BankBranchDto = Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches.BankBranchDto;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class ListOfBankBranchViewModel : ListOfViewModel<Guid, CreateBankBranchInput, UpdateBankBranchInput, BankBranchDto, IBankBranchAppService>
{
    private Guid? bankId;
    private string? bankBranchStatu;
    public IAsyncCommand BankAccountListCommand { get; }
    public Guid? BankId { get => bankId; set => bankId = value; }
    public string? BankBranchStatu => bankBranchStatu;
    public ListOfBankBranchViewModel(IBankBranchAppService dataService) : base(dataService)
    {
        BankAccountListCommand = new AsyncCommand(OnBankAccountListCommand);
        ListTitleResourceKey = "BankBranch_ListTitle";

        AddViewName = "AddBankBranch";
        EditViewName = "EditBankBranch";
        DuplicateViewName = "AddBankBranch";

        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.XXLarge,
            Height = 520,
            Width = 900
        };

        EntityQuickFilterFields =
        [
            nameof(BankBranchDto.Code)
            , nameof(BankBranchDto.Name)
            , nameof(BankBranchDto.SwiftCode)
            , nameof(BankBranchDto.Phone)
            , nameof(BankBranchDto.Address)
        ];
    }

    /// <summary>
    /// A new validator is built on every access, so each rule invocation inside the lambdas gets
    /// its own instance.
    /// </summary>
    private Validators.BankBranchValidator bankBranchValidator
        => new();

    protected override async Task InitializeItemsAsync(IEnumerable<BankBranchDto> items)
    {
        var layoutSettings = userSettingsManager.GetObject<LayoutSettingsModel>("LayoutSettings", new LayoutSettingsModel());
        var inlineEdit = layoutSettings?.ValidateListInlineEditing ?? false;
        // With inline validation off, rows only get dirty tracking reset: no rules are added and
        // no validation runs.
        if (!inlineEdit)
        {
            foreach (var item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
            }
            return;
        }

        foreach (var item in items)
        {
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
            await item.InitializeAsync();
            // The cast result is dereferenced below, so each row's ValidatorService must be a
            // ValidatorService of BankBranchDto.
            var validator = item.ValidatorService as Obmerio.Core.Dtos.ValidatorService<BankBranchDto>;
            // Uniqueness is checked with the row's BankId, value and own Id, applied to the whole
            // DTO.
            validator!.Validator.RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await bankBranchValidator.IsCodeUnique(m.BankId, m.Code, m.Id))
                .WithMessage(L["BankBranch_Code_UniqueValidation"]);
            validator!.Validator.RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await bankBranchValidator.IsNameUnique(m.BankId, m.Name, m.Id))
                .WithMessage(L["BankBranch_Name_UniqueValidation"]);
            // Validating right after attaching the rules makes errors visible as soon as the list
            // loads.
            await item.ValidateAsync();
        }
    }

    protected override async Task OnEntityFilter()
    {
        if (BankId.HasValue)
        {
            // Conditions are added to the shared request before the base filter runs.
            entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(BankBranchDto.BankId), FilterOperator.IsEqualTo, BankId.Value));
        }

        // A null, empty or whitespace status adds no status condition.
        if (!string.IsNullOrWhiteSpace(BankBranchStatu))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(BankBranchDto.BankBranchStatu), FilterOperator.IsEqualTo, BankBranchStatu));
        }

        await base.OnEntityFilter();
    }

    private async Task OnBankAccountListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Information);
            return;
        }
        // Passes both the bank and branch ids so the account list opens pre-filtered to this
        // branch.
        await AppCommands.ShowListView<ListOfBankAccountViewModel>(@"ListOfBankAccount", options =>
        {
            options.BankId = SelectedRecord.BankId;
            options.BankBranchId = SelectedRecord.Id;
        });
    }
}
