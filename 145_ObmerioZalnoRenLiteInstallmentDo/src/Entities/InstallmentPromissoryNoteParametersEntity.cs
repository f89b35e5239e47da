/*
 * Promissory-note print settings for a plan: the chosen print method, amount agreement type and
 * suffix choices, guarantor details, creditor name, issue date and place, and court place.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("InstallmentPromissoryNoteParameters")]
public class InstallmentPromissoryNoteParametersEntity : ZalnoRenEntity
{
    /// <summary>
    /// Links this row to its plan. The plan holds a single reference back to it, and
    /// IInstallmentPromissoryNoteParametersRepository.GetByPlanIdAsync fetches it by this id.
    /// </summary>
    public Guid InstallmentPlanId { get; set; }

    public string SelectedPrintMethod { get; set; }

    public string SelectedAmountAgreementType { get; set; }

    public string SelectedPromissoryNoteSuffix { get; set; }

    public string SelectedAcceptanceSuffix { get; set; }

    public string SelectedCentsPayableSuffix { get; set; }

    public string SelectedOrderOfPaymentSuffix { get; set; }

    public string GuarantorFullName { get; set; }

    public string GuarantorPhoneNumber { get; set; }

    public string GuarantorAddress { get; set; }

    public string GuarantorNationalIdentifier { get; set; }

    public string CreditorName { get; set; }

    public DateTime? IssueDate { get; set; }

    public string IssuePlace { get; set; }

    public string CourtPlace { get; set; }

    public InstallmentPlanEntity InstallmentPlan { get; set; }
}
