/*
 * Describes a file carried as data: name, extension, owner, raw content, thumbnail, size and MIME
 * type. It also has a read-only IsImage flag and an Invalidate hook.
 */
namespace Obmerio.Core.Common
{
    public interface IFileDto
    {
        string FileName { get; set; }
        string FileExtension { get; set; }
        DateTime? FileModificationTime { get; set; }
        string UserName { get; set; }
        bool IsDefault { get; set; }
        byte[] FileContent { get; set; }
        byte[] ThumbnailContent { get; set; }
        int FileSize { get; set; }
        string MimeType { get; set; }
        public bool IsImage { get; }

        void Invalidate();
    }
}
