/*
 * Maps a row of the Customers table, holding identity, contact, address, tax and bank details for
 * one customer. The nullable CustomerGroupId links each customer to at most one
 * CustomerGroupEntity. The Properties and Activities collections hold the customer's dependent
 * rows. MaxLength attributes set the size of each bounded text column.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Entities
{
    [Table("Customers")]
    public class CustomerEntity : ZalnoRenEntity
    {
        /// <summary>
        /// Nullable, so a customer may exist without a group; paired with the CustomerGroup
        /// navigation below.
        /// </summary>
        public Guid? CustomerGroupId { get; set; }

        [MaxLength(255)]
        public string CustomerCode { get; set; }

        [MaxLength(255)]
        public string CustomerName { get; set; }

        [MaxLength(20)]
        public string CustomerType { get; set; }

        [MaxLength(20)]
        public string CustomerLegalType { get; set; }

        [MaxLength(40)]
        public string CustomerLegalEntityType { get; set; }

        /// <summary>
        /// The property name is used as it stands; renaming it changes the mapped column unless a
        /// mapping overrides it.
        /// </summary>
        [MaxLength(20)]
        public string CustomerStatu { get; set; }

        [MaxLength(255)]
        public string MobilePhone { get; set; }

        [MaxLength(255)]
        public string PhoneNumber { get; set; }

        [MaxLength(255)]
        public string PhoneNumber2 { get; set; }

        [MaxLength(255)]
        public string FaxNumber { get; set; }

        [MaxLength(255)]
        public string EmailAddress { get; set; }

        [MaxLength(255)]
        public string WebAddress { get; set; }

        [MaxLength(255)]
        public string ContactPerson { get; set; }
        /// <summary>
        /// Stored as a nullable 64-bit number rather than text, so numeric rules apply to it.
        /// </summary>
        public long? NationalIdentifier { get; set; }
        /// <summary>
        /// Address and Notes carry no MaxLength, so they have no length bound.
        /// </summary>
        public string Address { get; set; }
        public Guid? ProvinceId { get; set; }
        public Guid? DistrictId { get; set; }
        /// <summary>
        /// Coordinates are kept as one text value of up to 255 characters, not as separate numbers.
        /// </summary>
        [MaxLength(255)]
        public string Coordinates { get; set; }
        public string Notes { get; set; }


        [MaxLength(255)]
        public string CompanyName { get; set; }

        [MaxLength(55)]
        public string TaxOffice { get; set; }

        [MaxLength(55)]
        public string TaxNumber { get; set; }

        [MaxLength(90)]
        public string BankName { get; set; }

        [MaxLength(55)]
        public string BankBranchName { get; set; }

        [MaxLength(255)]
        public string BankAccountNumber { get; set; }

        [MaxLength(255)]
        public string Iban { get; set; }
        /// <summary>
        /// Both dates are nullable and carry no default in this class.
        /// </summary>
        public DateTime? AddedToBlackListDate { get; set; }
        public DateTime? SendFraudInfoDate { get; set; }


        [ForeignKey(nameof(CustomerGroupId))]
        public virtual CustomerGroupEntity CustomerGroup { get; set; }
        /// <summary>
        /// Neither collection is initialised or marked virtual here, so both stay null until
        /// something assigns them, unlike CustomerGroupEntity.Customers.
        /// </summary>
        public ICollection<CustomerPropertyEntity> Properties {  get; set; }
        /// <summary>
        /// Inverse side of CustomerActivityEntity.Customer.
        /// </summary>
        public ICollection<CustomerActivityEntity> Activities { get; set; }
    }
}
