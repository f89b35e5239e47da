/*
 * Holds a stored file's data for reports, with the same properties and the same MimeType-based
 * FileIcon as FileDto. It has no validator, since it overrides no InitializeAsync. Every stored
 * property goes through SetProperty, and FileIcon is recomputed on each read from the MimeType
 * that this class does not declare.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using FontIcons = Obmerio.FontAwesome.FontIcons;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;

public class FileReportDto : FileBaseDto, IFileDto
{
    #region Constructor

    /// <summary>
    /// Creates a new <see cref="FileReportDto"/> object.
    /// </summary>
    public FileReportDto()
    {

    }

    #endregion

    #region Propertyes

    /// <summary>
    /// After the empty constructor, fields hold their defaults: strings, Guids, DisplayOrder and
    /// the thumbnail are null, and FileSize is 0.
    /// </summary>
    private string? fileName;
    public string? FileName
    {
        get => fileName;
        set => SetProperty(ref fileName, value);
    }

    private string? fileTitle;
    public string? FileTitle
    {
        get => fileTitle;
        set => SetProperty(ref fileTitle, value);
    }

    private string? fileDescription;
    public string? FileDescription
    {
        get => fileDescription;
        set => SetProperty(ref fileDescription, value);
    }

    /// <summary>
    /// An int, so its range ends at 2,147,483,647.
    /// </summary>
    private int fileSize;
    public int FileSize
    {
        get => fileSize;
        set => SetProperty(ref fileSize, value);
    }

    private Guid? fileGroupId;
    public Guid? FileGroupId
    {
        get => fileGroupId;
        set => SetProperty(ref fileGroupId, value);
    }

    private string? referenceTable;
    public string? ReferenceTable
    {
        get => referenceTable;
        set => SetProperty(ref referenceTable, value);
    }

    private Guid? referenceId;
    public Guid? ReferenceId
    {
        get => referenceId;
        set => SetProperty(ref referenceId, value);
    }

    /// <summary>
    /// Computed on each read, with no setter or backing field, so changing MimeType is enough to
    /// change the icon.
    /// </summary>
    public char FileIcon
    {
        get
        {
            char ret = FontIcons.Regular.file;
            // A null or empty MimeType returns the generic file icon at once.
            if (MimeType.IsNullOrEmpty()) return ret;
            if (MimeType.Contains("image/png"))
            {
                ret = FontIcons.Regular.filePng;
            }
            if (MimeType.Contains("image/jpg"))
            {
                ret = FontIcons.Regular.fileJpg;
            }
            if (MimeType.Contains("image/gif"))
            {
                ret = FontIcons.Regular.fileGif;
            }
            // This if/else-if chain keeps the first branch whose substring MimeType contains,
            // compared case-sensitively. For example, "video/mp4" gives fileVideo, and "text/xml;
            // charset=utf-8" gives fileXml because Contains also matches inside longer values.
            if (MimeType.Contains("image/"))
            {
                ret = FontIcons.Regular.fileImage;
            }
            else if (MimeType.Contains("audio/"))
            {
                ret = FontIcons.Regular.fileAudio;
            }
            else if (MimeType.Contains("video/"))
            {
                ret = FontIcons.Regular.fileVideo;
            }
            else if (MimeType.Contains("application/pdf"))
            {
                ret = FontIcons.Regular.filePdf;
            }
            else if (MimeType.Contains("text/plain"))
            {
                ret = FontIcons.Regular.fileLines;
            }
            else if (MimeType.Contains("text/html"))
            {
                // HTML gets the same generic icon as the default.
                ret = FontIcons.Regular.file;
            }
            else if (MimeType.Contains("text/xml"))
            {
                ret = FontIcons.Regular.fileXml;
            }
            else if (MimeType.Contains("application/vnd.ms-excel"))
            {
                // Only the legacy vnd.ms-excel and vnd.ms-powerpoint types are matched for
                // spreadsheets and slides.
                ret = FontIcons.Regular.fileExcel;
            }
            else if (MimeType.Contains("application/vnd.ms-powerpoint"))
            {
                ret = FontIcons.Regular.filePowerpoint;
            }
            else if (MimeType.Contains("application/vnd.ms-word") || MimeType.Contains("application/msword") || MimeType.Contains("application/vnd.openxmlformats-officedocument.wordprocessingml"))
            {
                // Word documents match any of three substrings, covering the legacy types and the
                // Open XML wordprocessingml prefix.
                ret = FontIcons.Regular.fileWord;
            }
            // A type matching nothing, such as "application/zip", keeps the generic icon.
            return ret;
        }
    }

    private int? displayOrder;
    public int? DisplayOrder
    {
        get => displayOrder;
        set => SetProperty(ref displayOrder, value);
    }

    /// <summary>
    /// Nullable, and nothing here requires thumbnail bytes.
    /// </summary>
    private byte[]? thumbnailContent;
    public byte[]? ThumbnailContent
    {
        get => thumbnailContent;
        set => SetProperty(ref thumbnailContent, value);
    }

    #endregion
}
