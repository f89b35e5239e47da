/*
 * A dialog view model for adding, editing or duplicating installment rule options through the rule
 * option app service, leaving loading and saving to AddViewModel. Its constructor only supplies a
 * title resource key for each mode and the same large 460 by 320 dialog options for both edit and
 * create.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class AddInstallmentRuleOptionViewModel : AddViewModel<Guid, CreateInstallmentRuleOptionInput, UpdateInstallmentRuleOptionInput, InstallmentRuleOptionDto, IInstallmentRuleOptionAppService>
    {
        public AddInstallmentRuleOptionViewModel(IInstallmentRuleOptionAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "InstallmentRuleOption_AddNewTitle";
            EditTitleResourceKey = "InstallmentRuleOption_EditTitle";
            DuplicateTitleResourceKey = "InstallmentRuleOption_DuplicateTitle";
            EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 320, Width = 460 };
            CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 320, Width = 460 };
        }
    }
}
