using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Entities
{
    /// <summary>
    /// Maps to the "Districts" table, overriding the default table name derived from the class.
    /// </summary>
    [Table("Districts")]
    public class DistrictEntity : ZalnoRenEntity
    {
        public Guid ProvinceId { get; set; }

        public virtual ProvinceEntity? Province { get; set; }

        [MaxLength(50)]
        public string? Code { get; set; }

        [MaxLength(255)]
        public string? Name { get; set; }

        public string? ExternalCode { get; set; }

        /// <summary>
        /// Marks the central district of its province.
        /// </summary>
        public bool IsCentral { get; set; }

        /// <summary>
        /// "Active", "Passive" or "Archived" (DistrictStatuManager); only "Active" ones are usable.
        /// </summary>
        public string? DistrictStatu { get; set; }

        public string? Description { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }
}
