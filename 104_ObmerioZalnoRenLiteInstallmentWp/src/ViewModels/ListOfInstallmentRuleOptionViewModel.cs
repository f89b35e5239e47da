/*
 * Sets up the list screen for installment rule options on a generic list view model, with a title
 * key, views for add, edit and duplicate, a dialog size and quick-filter fields. Before the base
 * initializes a batch of items, each item's rule name is filled in from a cached rule list,
 * matched by rule id.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class ListOfInstallmentRuleOptionViewModel
        : ListOfViewModel
        <
            Guid,
            CreateInstallmentRuleOptionInput,
            UpdateInstallmentRuleOptionInput,
            InstallmentRuleOptionDto,
            IInstallmentRuleOptionAppService>
    {
        public ListOfInstallmentRuleOptionViewModel(IInstallmentRuleOptionAppService dataService)
            : base(dataService)
        {
            ListTitleResourceKey = "InstallmentRuleOption_ListTitle";
            AddViewName = "AddInstallmentRuleOption";
            EditViewName = "EditInstallmentRuleOption";
            DuplicateViewName = "AddInstallmentRuleOption";
            ListDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 500, Width = 800 };
            EntityQuickFilterFields =
            [
                nameof(InstallmentRuleOptionDto.RuleName),
                nameof(InstallmentRuleOptionDto.TermCount),
            ];
        }

        protected override async Task InitializeItemsAsync(IEnumerable<InstallmentRuleOptionDto> items)
        {
            // If the cache holds no rule list of this type, names are left unchanged and the base
            // still runs.
            if (DataCache["InstallmentRules"] is IEnumerable<CodeDisplayName<Guid?>> rules)
            {
                foreach (var item in items)
                {
                    // An id that matches no rule sets the name to null.
                    item.RuleName = rules.FirstOrDefault(r => r.Code == item.InstallmentRuleId)?.DisplayName;
                }
            }
            await base.InitializeItemsAsync(items);
        }
    }
}
