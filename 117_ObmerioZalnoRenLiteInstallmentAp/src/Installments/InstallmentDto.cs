/*
 * Presents an installment for display, with change-notifying properties for its plan, customer,
 * amounts, status, notes and last message. Unlike the create and update inputs, nothing here is
 * gated or validated. DueMonth, DueYear and RemainingAmount are recomputed on every read from the
 * stored values. DueMonth and DueYear come from DateTime.Month and DateTime.Year, which always
 * give Gregorian values.
 */
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

public class InstallmentDto : ValidatableDto<Guid>
{
    private Guid? installmentPlanId;
    private string description;
    private Guid customerId;
    /// <summary>
    /// Only CustomerName starts as an empty string; the other strings start as null.
    /// </summary>
    private string customerName = string.Empty;
    private string documentNumber;
    private int orderNumber;
    private DateTime dueDate;
    private decimal amount;
    private decimal paidAmount;
    private string status;
    private string notes;
    private string lastMessageContent;
    private DateTime? lastMessageDate;

    /// <summary>
    /// A plain auto-property, so assigning it does not go through SetProperty.
    /// </summary>
    public int InternalId { get; set; }

    public Guid? InstallmentPlanId
    {
        get => installmentPlanId;
        set => SetProperty(ref installmentPlanId, value);
    }

    public string Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    public Guid CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }

    public string CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }

    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }

    public int OrderNumber
    {
        get => orderNumber;
        set => SetProperty(ref orderNumber, value);
    }

    /// <summary>
    /// تاریخ سررسید
    /// </summary>
    public DateTime DueDate
    {
        get => dueDate;
        set => SetProperty(ref dueDate, value);
    }

    /// <summary>
    /// ماه سررسید
    /// </summary>
    public int DueMonth => DueDate.Month;

    /// <summary>
    /// سال سررسید
    /// </summary>
    public int DueYear => DueDate.Year;

    public decimal Amount
    {
        get => amount;
        set => SetProperty(ref amount, value);
    }

    public decimal PaidAmount
    {
        get => paidAmount;
        set => SetProperty(ref paidAmount, value);
    }

    public string InstallmentStatus
    {
        get => status;
        set => SetProperty(ref status, value);
    }

    public string Notes
    {
        get => notes;
        set => SetProperty(ref notes, value);
    }

    public string LastMessageContent
    {
        get => lastMessageContent;
        set => SetProperty(ref lastMessageContent, value);
    }

    /// <summary>
    /// Nullable, so an installment with no recorded message can carry no date.
    /// </summary>
    public DateTime? LastMessageDate
    {
        get => lastMessageDate;
        set => SetProperty(ref lastMessageDate, value);
    }

    /// <summary>
    /// For example, an Amount of 1,000,000 with a PaidAmount of 250,000 gives 750,000. A fully paid
    /// installment gives 0, and a PaidAmount above Amount makes the result negative.
    /// </summary>
    public decimal RemainingAmount => Amount - PaidAmount;
}
