using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Entities
{
    /// <summary>
    /// Stored name/value property of a customer; the customer's properties are deleted with it.
    /// </summary>
    [Table("CustomerProperties")]
    public class CustomerPropertyEntity : ZalnoRenEntity
    {
        public Guid? CustomerId { get; set; }

        [MaxLength(255)]
        public string Name { get; set; }

        public string Value { get; set; }

        [ForeignKey(nameof(CustomerId))]
        public virtual CustomerEntity Customer { get; set; }
    }
}
