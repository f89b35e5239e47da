/*
 * Carries the data for creating a stored file on top of FileBaseDto, with every declared property
 * stored through SetProperty. Only FileName is validated, and only after InitializeAsync has built
 * the validator. ReferenceTable is taken as given, not derived from the group.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
public class CreateFileInput : FileBaseDto, IFileDto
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
    /// Held as an int, so the largest value is 2,147,483,647. Nothing here rejects zero or negative
    /// values.
    /// </summary>
    private int fileSize;
    public int FileSize
    {
        get => fileSize;
        set => SetProperty(ref fileSize, value);
    }

    /// <summary>
    /// Nullable, so a file can be created without a group, and no rule here checks it.
    /// </summary>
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

    /// <summary>
    /// Nullable like ReferenceTable, and the validator requires neither.
    /// </summary>
    private Guid? referenceId;
    public Guid? ReferenceId
    {
        get => referenceId;
        set => SetProperty(ref referenceId, value);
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

        // The base initialization runs first. FileName then fails NotEmpty when it is null, empty
        // or whitespace, with the message built from L["FieldCantBeNullOrEmpty"] and
        // L["FileName"].
        InlineValidator<CreateFileInput> validator = new();
        validator.RuleFor(x => x.FileName)
        .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FileName"]));

        ValidatorService = new ValidatorService<CreateFileInput>(validator, this);
    }
    #endregion
}
