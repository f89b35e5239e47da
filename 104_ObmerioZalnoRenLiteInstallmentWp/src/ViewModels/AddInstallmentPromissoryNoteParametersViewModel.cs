/*
 * A dialog view model for creating, editing or duplicating installment promissory note print
 * parameters, built on the generic AddViewModel with the promissory note parameters app service.
 * The constructor gives all three modes the same title resource key and a large 960 by 760 dialog.
 * It then fills six option lists from VariablesCache through GetCachedItems. Each list is copied
 * once at construction, so it reflects the cache contents at that moment.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class AddInstallmentPromissoryNoteParametersViewModel : AddViewModel<Guid, CreateInstallmentPromissoryNoteParametersInput, UpdateInstallmentPromissoryNoteParametersInput, InstallmentPromissoryNoteParametersDto, IInstallmentPromissoryNoteParametersAppService>
    {
        public AddInstallmentPromissoryNoteParametersViewModel(IInstallmentPromissoryNoteParametersAppService appService) : base(appService)
        {
            // Add, edit and duplicate all share this one title key.
            AddNewTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";
            EditTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";
            DuplicateTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";
            EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Width = 960, Height = 760, };
            CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Width = 960, Height = 760, };

            // Each key names a cached collection of code and display name pairs that feeds one
            // selector in the dialog.
            PrintMethodTypes = GetCachedItems("InstallmentPromissoryNotePrintMethods");
            AmountAgreementTypes = GetCachedItems("InstallmentPromissoryNoteAmountAgreementTypes");
            PromissoryNoteSuffixTypes = GetCachedItems("InstallmentPromissoryNoteSuffixTypes");
            AcceptanceSuffixTypes = GetCachedItems("InstallmentPromissoryNoteAcceptanceSuffixTypes");
            CentsPayableSuffixTypes = GetCachedItems("InstallmentPromissoryNoteCentsPayableSuffixTypes");
            OrderOfPaymentSuffixTypes = GetCachedItems("InstallmentPromissoryNoteOrderOfPaymentSuffixTypes");
        }

        public List<CodeDisplayName<string>> PrintMethodTypes { get; }

        public List<CodeDisplayName<string>> AmountAgreementTypes { get; }

        public List<CodeDisplayName<string>> PromissoryNoteSuffixTypes { get; }

        public List<CodeDisplayName<string>> AcceptanceSuffixTypes { get; }

        public List<CodeDisplayName<string>> CentsPayableSuffixTypes { get; }

        public List<CodeDisplayName<string>> OrderOfPaymentSuffixTypes { get; }

        /// <summary>
        /// If the cached value is null or is not a sequence of CodeDisplayName&lt;string&gt;, this
        /// returns an empty list instead of null, so a bound selector always has a source.
        /// Otherwise ToList makes a separate list.
        /// </summary>
        private List<CodeDisplayName<string>> GetCachedItems(string key) =>
            (VariablesCache[key] as IEnumerable<CodeDisplayName<string>>)?.ToList() ?? [];
    }
}
