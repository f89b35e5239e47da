/*
 * Holds the editable fields of a stored file on top of FileBaseDto and adds one validation rule.
 * Each property keeps its value in a field and goes through the inherited SetProperty.
 * InitializeAsync must be awaited before validation is used, because it builds the validator and
 * hands it to ValidatorService. FileGroupId and ReferenceId are nullable Guids, so a file can
 * belong to no group and point at no record.
 */
using System;
using System.Threading.Tasks;

using Obmerio.Core.Dtos;
using Obmerio.Core.Common;

using FluentValidation;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos
{
    public class AddOrEditFileDto : FileBaseDto, IFileDto
    {
        string fileName;
        public string FileName
        {
            get => fileName;
            set => SetProperty(ref fileName, value);
        }

        string fileTitle;
        public string FileTitle
        {
            get => fileTitle;
            set => SetProperty(ref fileTitle, value);
        }

        string description;
        public string FileDescription
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        int fileSize;
        public int FileSize
        {
            get => fileSize;
            set => SetProperty(ref fileSize, value);
        }

        Guid? fileGroupId;
        public Guid? FileGroupId
        {
            get => fileGroupId;
            set => SetProperty(ref fileGroupId, value);
        }

        string referenceTable;
        public string ReferenceTable
        {
            get => referenceTable;
            set => SetProperty(ref referenceTable, value);
        }

        Guid? referenceId;
        public Guid? ReferenceId
        {
            get => referenceId;
            set => SetProperty(ref referenceId, value);
        }

        int? displayOrder;
        public int? DisplayOrder
        {
            get => displayOrder;
            set => SetProperty(ref displayOrder, value);
        }

        byte[] thumbnailContent;
        public byte[] ThumbnailContent
        {
            get => thumbnailContent;
            set => SetProperty(ref thumbnailContent, value);
        }

        #region Base
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var val = new InlineValidator<AddOrEditFileDto>();

            // NotEmpty rejects null, an empty string and text made only of whitespace. The message
            // puts the localized field label into the localized template.
            val.RuleFor(x => x.FileName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FileName"]));

            // This is assigned after the base call, so it replaces any validator the base may have
            // set. It is bound to this instance.
            ValidatorService = new ValidatorService<AddOrEditFileDto>(val, this);
        }
        #endregion
        #region SetModifiedFlags


        public override void Invalidate()
        {
            base.Invalidate();
        }

        #endregion
    }
}
