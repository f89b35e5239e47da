/*
 * Maps the CustomerGroups table: a named group with an active flag and its customers. The
 * Customers collection starts as an empty list, so items can be added to a new group without a
 * null check.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Entities
{
    [Table("CustomerGroups")]
    public class CustomerGroupEntity : ZalnoRenEntity
    {
        [MaxLength(255)]
        public string GroupName { get; set; }
        public bool IsActive { get; set; }
        public virtual ICollection<CustomerEntity> Customers { get; set; } = new List<CustomerEntity>();
    }
}
