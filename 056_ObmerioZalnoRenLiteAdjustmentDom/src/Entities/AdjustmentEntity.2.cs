#nullable disable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities
{
    #region Using directives

    #endregion

    /// <summary>
    ///     Entity class for Adjustment
    /// </summary>
    public partial class AdjustmentEntity
    {
        /// <summary>
        /// Adjustment properties
        /// </summary>
        public ICollection<AdjustmentPropertyEntity> Properties { get; set; }

        /// <summary>
        ///     Business name
        /// </summary>
        [MaxLength(200)]
        public string BusinessName { get; set; }

        /// <summary>
        ///     Company name
        /// </summary>
        [MaxLength(250)]
        public string CompanyName { get; set; }

        /// <summary>
        ///     Company logo image stored as binary data
        /// </summary>
        public byte[] CompanyLogo { get; set; }

        /// <summary>
        ///     Tax office
        /// </summary>
        [MaxLength(50)]
        public string TaxOffice { get; set; }

        /// <summary>
        ///     Tax number
        /// </summary>
        [MaxLength(50)]
        public string TaxNumber { get; set; }

        /// <summary>
        ///     Mersis number
        /// </summary>
        [MaxLength(100)]
        public string MersisNumber { get; set; }

        /// <summary>
        ///     Email address
        /// </summary>
        [MaxLength(150)]
        public string EmailAddress { get; set; }

        /// <summary>
        ///     Web address
        /// </summary>
        [MaxLength(150)]
        public string WebAddress { get; set; }

        /// <summary>
        ///     Phone number
        /// </summary>
        [MaxLength(100)]
        public string PhoneNumber { get; set; }

        /// <summary>
        ///     Phone number 2
        /// </summary>
        [MaxLength(100)]
        public string PhoneNumber2 { get; set; }

        /// <summary>
        ///     Address
        /// </summary>
        [MaxLength(100)]
        public string Address { get; set; }

        /// <summary>
        ///     Company ID
        /// </summary>
        public Guid? CompanyId { get; set; }

        /// <summary>
        ///     Application date
        /// </summary>
        public DateTime? ApplicationDate { get; set; }
    }
}
