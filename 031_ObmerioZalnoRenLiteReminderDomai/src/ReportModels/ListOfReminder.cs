/*
 * A flat reminder row for reports, with the reminder's own fields alongside nullable document,
 * shipment and customer fields.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain.ReportModels;

public class ListOfReminder: Entity<Guid>
{
    
    public string? Remark { get; set; }

    public Guid? TransactionId { get; set; }

    public int? OrderNumber { get; set; }

    /// <summary>
    /// The fields from here through CustomerName have no counterpart on ReminderEntity.
    /// </summary>
    public string? DocumentNumber { get; set; }
    
    public DateTime? ShipmentDate { get; set; }
    
    public string? ShipmentRemark { get; set; }
    
    public string? ShipmentStatus { get; set; }

    public string? CustomerName { get; set; }

    /// <summary>
    /// The location parts here have no length cap, unlike ReminderEntity's 20-character limit.
    /// </summary>
    public string? Province { get; set; }

    public string? District { get; set; }

    public string? Village { get; set; }

    public string? Neighbourhood { get; set; }
    
    /// <summary>
    /// Defaults to local construction time, like the entity.
    /// </summary>
    public DateTime RemindingDate { get; set; } = DateTime.Now;
}
