/*
 * Report row for file listings that mirrors FileEntity metadata and thumbnail but leaves out
 * FileContent, UserName, IsDefault and IsActive, so listing rows carry no full file bytes.
 */
using Obmerio.Core.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels
{
    public partial class ListOfFile
    {
        [MaxLength(255)]
        public string FileTitle { get; set; }

        [MaxLength(255)]
        public string FileName { get; set; }

        [MaxLength(255)]
        public string FileDescription { get; set; }

        public int FileSize { get; set; }

        [MaxLength(128)]
        public string MimeType { get; set; }

        [MaxLength(64)]
        public string FileExtension { get; set; }

        public DateTime? FileModificationTime { get; set; }

        [MaxLength(64)]
        public string ReferenceTable { get; set; }

        public Guid? FileGroupId { get; set; }

        public Guid? ReferenceId { get; set; }

        public int? DisplayOrder { get; set; }

        /// <summary>
        /// The only byte field kept in the row.
        /// </summary>
        public byte[] ThumbnailContent { get; set; }
    }
}
