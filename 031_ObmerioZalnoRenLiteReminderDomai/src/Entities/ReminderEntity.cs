/*
 * Maps a reminder to the Reminders table, with a note, optional transaction and order links, a
 * four-level location and the date to remind on.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;

[Table("Reminders")]
public class ReminderEntity : ZalnoRenEntity
{
    public string? Remark { get; set; }

    public Guid? TransactionId { get; set; }

    public int? OrderNumber { get; set; }

    /// <summary>
    /// Each location part is capped at 20 characters.
    /// </summary>
    [MaxLength(20)]
    public string? Province { get; set; }

    [MaxLength(20)]
    public string? District { get; set; }

    [MaxLength(20)]
    public string? Village { get; set; }

    [MaxLength(20)]
    public string? Neighbourhood { get; set; }
    
    /// <summary>
    /// Starts as the local time at construction, so an unset date never stays DateTime.MinValue.
    /// </summary>
    public DateTime RemindingDate { get; set; } = DateTime.Now;
}
