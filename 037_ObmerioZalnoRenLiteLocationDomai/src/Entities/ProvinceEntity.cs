using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Entities
{
    /// <summary>
    /// Maps to the "Provinces" table; the key columns come from ZalnoRenEntity.
    /// </summary>
    [Table("Provinces")]
    public class ProvinceEntity : ZalnoRenEntity
    {
        [MaxLength(50)]
        public string? Code { get; set; }

        [MaxLength(255)]
        public string? Name { get; set; }

        public string? ExternalCode { get; set; }

        /// <summary>
        /// "Active", "Passive" or "Archived" (ProvinceStatuManager); only "Active" ones are usable.
        /// </summary>
        public string? ProvinceStatu { get; set; }

        public string? Description { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }
}
