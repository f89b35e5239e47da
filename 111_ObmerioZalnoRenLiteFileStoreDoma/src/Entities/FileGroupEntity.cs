/*
 * Maps the FileGroups table: a named, optionally typed group with base fields from ZalnoRenEntity
 * and the inverse side of FileEntity.FileGroup.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities
{
    [Table("FileGroups")]
    public class FileGroupEntity : ZalnoRenEntity
    {
        [Required]
        [MaxLength(100)]
        public string GroupName { get; set; }

        [MaxLength(500)]
        public string Description { get; set; }

        [MaxLength(64)]
        public string GroupType { get; set; }

        [MaxLength(64)]
        public string ReferenceTable { get; set; }

        /// <summary>
        /// Defaults to true, so new groups start active.
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Starts as an empty list, so files can be added without a null check.
        /// </summary>
        public virtual ICollection<FileEntity> Files { get; set; } = new List<FileEntity>();
    }
}
