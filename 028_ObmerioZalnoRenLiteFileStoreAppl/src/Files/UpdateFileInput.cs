/*
 * Carries the data for updating a stored file on top of FileBaseDto, with the same properties as
 * the create input, each routed through SetProperty. Only FileName is validated, and only after
 * InitializeAsync. No setter here updates another property, so a changed FileGroupId leaves
 * ReferenceTable and ReferenceId as they were.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
public class UpdateFileInput : FileBaseDto, IFileDto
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
    /// An int capped at 2,147,483,647. Zero or negative values pass, since no rule checks them.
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

    /// <summary>
    /// Free text, not derived from a group type as in CreateFileGroupInput.GroupType.
    /// </summary>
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

    private int? displayOrder;
    public int? DisplayOrder
    {
        get => displayOrder;
        set => SetProperty(ref displayOrder, value);
    }

    /// <summary>
    /// Nullable, and the validator does not check it.
    /// </summary>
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

        // Built after the base initialization. NotEmpty fails FileName when it is null, empty or
        // whitespace, with the message built from L["FieldCantBeNullOrEmpty"] and L["FileName"].
        InlineValidator<UpdateFileInput> validator = new();
        validator.RuleFor(x => x.FileName)
        .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FileName"]));

        ValidatorService = new ValidatorService<UpdateFileInput>(validator, this);
    }
    #endregion
}
