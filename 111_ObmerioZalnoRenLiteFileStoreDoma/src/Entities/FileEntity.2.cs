/*
 * Adds the stored-file columns to the partial FileEntity: descriptive metadata, the raw bytes and
 * an optional thumbnail, the owning record through ReferenceTable and ReferenceId, and an optional
 * link to a FileGroupEntity.
 */
using Obmerio.Core.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities
{
    public partial class FileEntity
    {
        /// <summary>
        /// Nullable, so a file may have no group; the FileGroup attribute below names this as its
        /// foreign key.
        /// </summary>
        public Guid? FileGroupId { get; set; }

        [MaxLength(255)]
        public string FileTitle { get; set; }

        [MaxLength(255)]
        public string FileName { get; set; }

        [MaxLength(255)]
        public string FileDescription { get; set; }

        /// <summary>
        /// The whole file is held inline as bytes on the entity row.
        /// </summary>
        public byte[] FileContent { get; set; }

        /// <summary>
        /// Declared as int, so the recorded size cannot exceed int.MaxValue bytes.
        /// </summary>
        public int FileSize { get; set; }

        [MaxLength(128)]
        public string MimeType { get; set; }

        [MaxLength(64)]
        public string FileExtension { get; set; }

        public DateTime? FileModificationTime { get; set; }

        [MaxLength(64)]
        public string ReferenceTable { get; set; }

        [MaxLength(256)]
        public string UserName { get; set; }

        /// <summary>
        /// With ReferenceTable it points at the owning record; neither part is required.
        /// </summary>
        public Guid? ReferenceId { get; set; }

        public int? DisplayOrder { get; set; }

        public bool IsDefault { get; set; }

        public bool IsActive { get; set; }

        public byte[] ThumbnailContent { get; set; }

        [ForeignKey("FileGroupId")]
        public virtual FileGroupEntity FileGroup { get; set; }
    }
}
