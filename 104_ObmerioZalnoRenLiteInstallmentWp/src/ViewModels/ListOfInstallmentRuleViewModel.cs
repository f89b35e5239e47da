/*
 * Sets up the list screen for installment rules on the generic list view model, with a title key,
 * views for add, edit and duplicate, a dialog size and one quick-filter field.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class ListOfInstallmentRuleViewModel
        : ListOfViewModel
        <
            Guid,
            CreateInstallmentRuleInput,
            UpdateInstallmentRuleInput,
            InstallmentRuleDto,
            IInstallmentRuleAppService>
    {
        public ListOfInstallmentRuleViewModel(IInstallmentRuleAppService dataService)
            : base(dataService)
        {
            ListTitleResourceKey = "InstallmentRule_ListTitle";
            AddViewName = "AddInstallmentRule";
            EditViewName = "EditInstallmentRule";
            // Duplicating reuses the add view.
            DuplicateViewName = "AddInstallmentRule";
            ListDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 500, Width = 800 };
            EntityQuickFilterFields =
            [
                nameof(CreateInstallmentRuleInput.RuleName),
            ];
        }
    }
}
