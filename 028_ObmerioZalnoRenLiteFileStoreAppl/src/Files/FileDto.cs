/*
 * Holds a stored file's data with the same settable properties as the create and update inputs,
 * plus a computed FileIcon. FileIcon reads MimeType, which this class does not declare, and maps
 * it to a FontIcons.Regular glyph by substring matching. It is recalculated on every read because
 * it has no backing field. As with the inputs, InitializeAsync builds a validator that requires
 * FileName.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using FontIcons = Obmerio.FontAwesome.FontIcons;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
public class FileDto : FileBaseDto, IFileDto
{
    #region Propertyes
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
    /// An int, so sizes above 2,147,483,647 can't be represented.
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
    /// Read-only and not stored, so it never goes through SetProperty and always reflects the
    /// current MimeType.
    /// </summary>
    public char FileIcon
    {
        get
        {
            char ret = FontIcons.Regular.file;
            // A null or empty MimeType keeps the generic file icon.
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
            // From here an if/else-if chain applies: the first listed substring found in MimeType
            // wins. Contains is case-sensitive, so "image/jpeg" gives fileImage, while
            // "Audio/mpeg" matches no branch.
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
                // text/html maps to the same generic icon as the default.
                ret = FontIcons.Regular.file;
            }
            else if (MimeType.Contains("text/xml"))
            {
                ret = FontIcons.Regular.fileXml;
            }
            else if (MimeType.Contains("application/vnd.ms-excel"))
            {
                ret = FontIcons.Regular.fileExcel;
            }
            else if (MimeType.Contains("application/vnd.ms-powerpoint"))
            {
                ret = FontIcons.Regular.filePowerpoint;
            }
            else if (MimeType.Contains("application/vnd.ms-word") || MimeType.Contains("application/msword") || MimeType.Contains("application/vnd.openxmlformats-officedocument.wordprocessingml"))
            {
                // Three substrings select the Word icon: the older vnd.ms-word and msword types,
                // and the wordprocessingml prefix of the Open XML type.
                ret = FontIcons.Regular.fileWord;
            }
            // A type that matches no branch, such as "application/zip", returns the generic file
            // icon.
            return ret;
        }
    }

    private int? displayOrder;
    public int? DisplayOrder
    {
        get => displayOrder;
        set => SetProperty(ref displayOrder, value);
    }

    private byte[]? thumbnailContent;
    public byte[]? ThumbnailContent
    {
        get => thumbnailContent;
        set => SetProperty(ref thumbnailContent, value);
    }
    #endregion

    #region Initialize and Validation
    public async override Task InitializeAsync()
    {
        await base.InitializeAsync();

        // FileName must pass NotEmpty, with the message formatting L["FieldCantBeNullOrEmpty"]
        // with L["FileName"]. The validator exists only once InitializeAsync has completed.
        InlineValidator<FileDto> validator = new();
        validator.RuleFor(x => x.FileName)
        .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FileName"]));

        ValidatorService = new ValidatorService<FileDto>(validator, this);
    }
    #endregion
}
