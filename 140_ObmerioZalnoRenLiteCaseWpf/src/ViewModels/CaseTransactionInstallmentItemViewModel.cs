using DevExpress.Mvvm;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// One open instalment row of a cash collection and the part of it this transaction applies. On
/// edit, OriginalApplyAmount is what the transaction had already applied; it is owed again while
/// the row is being edited.
/// </summary>
public class CaseTransactionInstallmentItemViewModel : BindableBase
{
    private bool isSelected;
    private decimal applyAmount;

    public Guid Id { get; set; }
    public Guid InstallmentId { get; set; }
    public Guid? InstallmentPlanId { get; set; }
    public Guid? CaseTransactionId { get; set; }
    public int OrderNumber { get; set; }
    public DateTime DueDate { get; set; }
    public string DocumentNumber { get; set; }
    public decimal InstallmentAmount { get; set; }
    public decimal PaidAmount { get; set; }
    public decimal OriginalApplyAmount { get; set; }
    public decimal CollectableAmount => Math.Max(0m, InstallmentAmount - PaidAmount + OriginalApplyAmount);

    public bool IsSelected { get => isSelected; set => SetProperty(ref isSelected, value); }
    public decimal ApplyAmount { get => applyAmount; set => SetProperty(ref applyAmount, value); }
}
