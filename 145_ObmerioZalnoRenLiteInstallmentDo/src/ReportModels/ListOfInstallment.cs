/*
 * Read model for installment list rows, identified through Entity<Guid>. It carries an
 * installment's own fields plus the customer name, remaining amount and the latest message content
 * and date.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.ReportModels;

public class ListOfInstallment : Entity<Guid>
{
    public Guid? InstallmentPlanId { get; set; }

    public string Description { get; set; }

    public Guid CustomerId { get; set; }

    /// <summary>
    /// Starts as an empty string, so a row whose name is never set still reads as non-null.
    /// </summary>
    public string CustomerName { get; set; } = "";

    public string DocumentNumber { get; set; }

    public int OrderNumber { get; set; }

    public DateTime DueDate { get; set; }

    public decimal Amount { get; set; }

    public decimal PaidAmount { get; set; }

    public decimal RemainingAmount { get; set; }

    public string InstallmentStatus { get; set; }

    public string Notes { get; set; }

    public string LastMessageContent { get; set; }

    public DateTime? LastMessageDate { get; set; }
}
