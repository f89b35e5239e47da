/*
 * Drives the bank list screen. It sets the base list's view names, dialog size and quick-filter
 * fields, and narrows the data request by status. It opens the branch or account list for the
 * selected bank. When inline validation is on, each loaded item is initialized, given code and
 * name uniqueness rules, then validated, one item after another.
 */
using DevExpress.Data;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections;
using System.Collections.Generic;

namespace  Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

public class ListOfBankViewModel : ListOfViewModel<Guid, CreateBankInput, UpdateBankInput, BankDto, IBankAppService>
{
    public string? BankStatu { get; }

    public IAsyncCommand BankBranchListCommand { get; }

    public IAsyncCommand BankAccountListCommand { get; }

    public ListOfBankViewModel(IBankAppService dataService) : base(dataService)
    {
        BankBranchListCommand = new AsyncCommand(OnBankBranchListCommand);
        BankAccountListCommand = new AsyncCommand(OnBankAccountListCommand);

        ListTitleResourceKey = "Bank_ListTitle";
        AddViewName = "AddBank";
        EditViewName = "EditBank";
        DuplicateViewName = "AddBank";
        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 520,
            Width = 900

        };
        EntityQuickFilterFields = new List<string>
        {
            nameof(BankDto.Code), 
            nameof(BankDto.Name), 
        };
    }

    /// <summary>
    /// A new validator is built on each access, including each time a rule is evaluated.
    /// </summary>
    BankValidator bankValidator => new BankValidator();

    protected override async Task InitializeItemsAsync(IEnumerable<BankDto> items)
    {
        var layoutSettings = userSettingsManager.GetObject("LayoutSettings", new LayoutSettingsModel());
        // A missing settings object counts as inline validation being off.
        bool isValidateInlineEditing = layoutSettings?.ValidateListInlineEditing ?? false;

        if (!isValidateInlineEditing)
        {
            foreach (var item in items)
            {
                // Whichever branch runs, every item ends up with its dirty flag cleared and dirty
                // tracking turned on.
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

            // The item's validator service must be a ValidatorService<BankDto>; otherwise the
            // as-cast yields null and the next statement throws.
            var dtoValidator = (item.ValidatorService as ValidatorService<BankDto>)!;

            // Both rules target the whole dto because each needs Code or Name together with Id.
            // They are added after InitializeAsync and before ValidateAsync so that the first
            // validation includes them.
            dtoValidator.Validator
                .RuleFor(m => m)
                .MustAsync(async (m, cancellation) =>
                {
                    return await bankValidator.IsCodeUnique(m.Code, m.Id);
                })
                .WithMessage(L["Bank_Code_UniqueValidation"]);


            dtoValidator.Validator
                .RuleFor(m => m)
                .MustAsync(async (m, cancellation) =>
                {
                    // The name is checked against the cached lookup, so the cache must be filled
                    // before this rule runs.
                    return await bankValidator.IsNameUniqueCached(m.Name, m.Id);
                })
                .WithMessage(L["Bank_Name_UniqueValidation"]);

            await item.ValidateAsync();
        }

    }

    protected override async Task OnEntityFilter()
    {
        if (!string.IsNullOrWhiteSpace(BankStatu))
        {
            // The filter is added before the base call so the base filtering includes it; it
            // matches status text by equality.
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor(nameof(BankDto.BankStatu), Telerik.DataSource.FilterOperator.IsEqualTo, BankStatu));
        }
        await base.OnEntityFilter();
    }

    async Task OnBankBranchListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // The lambda reads SelectedRecord when the list view applies it, not when the lambda is
        // created.
        Action<ListOfBankBranchViewModel> options = options =>
        {
            options.BankId = SelectedRecord.Id;
        };

        await AppCommands.ShowListView<ListOfBankBranchViewModel>("ListOfBankBranch", options);

    }

    async Task OnBankAccountListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // As with the branch list, the account list view model gets the selected bank's id as its
        // BankId.
        Action<ListOfBankAccountViewModel> options = options =>
        {
            options.BankId = SelectedRecord.Id;
        };

        await AppCommands.ShowListView<ListOfBankAccountViewModel>("ListOfBankAccount", options);

    }


}
