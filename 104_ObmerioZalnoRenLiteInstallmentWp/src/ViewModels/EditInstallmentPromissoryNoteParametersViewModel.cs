/*
 * Sets up the dialog that edits the print parameters of installment promissory notes. The
 * constructor fixes the title keys and the dialog sizes. It also fills six option lists once, each
 * through GetCachedItems, from the shared VariablesCache. Each list is a new list taken from the
 * cache at construction time. The properties are get-only, so nothing shown here refreshes them
 * while the dialog is open.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.Wpf.ViewModels;

using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// ViewModel for editing the underlying model of the <see cref="InstallmentPromissoryNoteParametersDto"/> class.
/// </summary>
public class EditInstallmentPromissoryNoteParametersViewModel : EditViewModel<Guid,
    CreateInstallmentPromissoryNoteParametersInput, UpdateInstallmentPromissoryNoteParametersInput, InstallmentPromissoryNoteParametersDto, IInstallmentPromissoryNoteParametersAppService>
{
    public EditInstallmentPromissoryNoteParametersViewModel(IInstallmentPromissoryNoteParametersAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";
        EditTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";
        // All three modes use one resource key, so adding, editing and duplicating show the same
        // title.
        DuplicateTitleResourceKey = "PrintSettings_InstallmentPromissoryNote";

        // Edit and create both open at 960 by 760. Change both lines together, or the two dialogs
        // will differ in size.
        EditDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Width = 960, Height = 760 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.CustomSize, Width = 960, Height = 760 };
        
        // Each key names a cache entry. An entry that is missing or of another type gives an empty
        // list, not an error.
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
    /// The pattern test fails on null or on any other type and returns an empty list. On a match,
    /// ToList copies the entries into a new list.
    /// </summary>
    private List<CodeDisplayName<string>> GetCachedItems(string key)
    {
        return VariablesCache[key] is IEnumerable<CodeDisplayName<string>> items
            ? items.ToList()
            : [];
    }
}
