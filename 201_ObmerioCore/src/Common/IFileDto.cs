/*
 * Describes a stored file: its metadata, raw content and thumbnail bytes, size in an int and MIME
 * type. IsImage and FileGroupId are read-only, and each implementation derives them and decides
 * what Invalidate does.
 */
using System;

namespace Obmerio.Core.Common;

public interface IFileDto
{
    Guid Id { get; set; }
    string? FileName { get; set; }
    string? FileTitle { get; set; }
    string? FileDescription { get; set; }
    string? FileExtension { get; set; }
    DateTime? FileModificationTime { get; set; }
    string? UserName { get; set; }
    bool IsActive { get; set; }
    bool IsDefault { get; set; }
    byte[]? FileContent { get; set; }
    byte[]? ThumbnailContent { get; set; }
    int FileSize { get; set; }
    string? MimeType { get; set; }

    bool IsImage { get; }

    Guid? FileGroupId { get; }

    void Invalidate();
}
