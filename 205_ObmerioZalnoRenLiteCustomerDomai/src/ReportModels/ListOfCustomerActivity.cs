/*
 * Read model for activity listings. It repeats the CustomerActivityEntity columns and length
 * limits and adds CustomerName. Plain values take the place of navigation properties. It derives
 * from Entity<Guid>, not ZalnoRenEntity, and carries no Table attribute.
 */
using Obmerio.Core.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels
{
    public class ListOfCustomerActivity : Entity<Guid>
    {
        public Guid? CustomerId { get; set; }
        /// <summary>
        /// Filled by the query that builds the list, since there is no Customer navigation to read
        /// it from.
        /// </summary>
        public string CustomerName { get; set; }
        public Guid? ParentActivityId { get; set; }

        [MaxLength(30)]
        public string ActivityType { get; set; }

        [MaxLength(255)]
        public string ActivityCarriedWith { get; set; }

        [MaxLength(30)]
        public string ActivityStatus { get; set; }

        [MaxLength(500)]
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime? ActivityDate { get; set; }

        [MaxLength(255)]
        public string UserName { get; set; }
    }
}
