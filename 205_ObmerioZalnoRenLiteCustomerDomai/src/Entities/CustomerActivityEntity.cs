/*
 * Maps a row of the CustomerActivities table: an activity that may belong to a customer and may
 * sit under another activity in the same table. Both links are nullable Guid keys, each tied to a
 * virtual navigation property through ForeignKey. The MaxLength attributes bound the stored text
 * columns.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Entities
{
    [Table("CustomerActivities")]
    public class CustomerActivityEntity : ZalnoRenEntity
    {
        public Guid? CustomerId { get; set; }
        /// <summary>
        /// Self-reference to another activity; a null value leaves the activity without a parent.
        /// </summary>
        public Guid? ParentActivityId { get; set; }

        [MaxLength(30)]
        public string ActivityType { get; set; }

        [MaxLength(255)]
        public string ActivityCarriedWith { get; set; }

        [MaxLength(30)]
        public string ActivityStatus { get; set; }

        [MaxLength(500)]
        public string Title { get; set; }
        /// <summary>
        /// Unlike the other text columns, Description has no MaxLength bound.
        /// </summary>
        public string Description { get; set; }
        public DateTime? ActivityDate { get; set; }

        [MaxLength(255)]
        public string UserName { get; set; }

        [ForeignKey(nameof(CustomerId))]
        public virtual CustomerEntity Customer { get; set; }
        [ForeignKey(nameof(ParentActivityId))]
        public virtual CustomerActivityEntity ParentActivity { get; set; }
    }
}
