/*
 * Sets up the dialog that creates, edits and duplicates installment rule options. It gives each of
 * the three modes its own title key and a 460 by 320 size for edit and create. Loading and saving
 * go to the app service passed to the base class.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// ViewModel for editing the underlying model of the <see cref="InstallmentRuleOptionDto"/> class.
/// </summary>
public class EditInstallmentRuleOptionViewModel : EditViewModel<Guid,
    CreateInstallmentRuleOptionInput, UpdateInstallmentRuleOptionInput, InstallmentRuleOptionDto, IInstallmentRuleOptionAppService>
{
    public EditInstallmentRuleOptionViewModel(IInstallmentRuleOptionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "InstallmentRuleOption_AddNewTitle";
        EditTitleResourceKey = "InstallmentRuleOption_EditTitle";
        DuplicateTitleResourceKey = "InstallmentRuleOption_DuplicateTitle";

        // Height is given before Width here, the reverse of the other dialogs.
        EditDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Height = 320, Width = 460 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Height = 320, Width = 460};
    }
}
