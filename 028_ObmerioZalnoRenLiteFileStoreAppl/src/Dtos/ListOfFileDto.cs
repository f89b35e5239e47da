/*
 * A list row for a stored file: it has the same data fields as the edit DTO and adds an icon glyph
 * from the FontIcons Regular set, chosen from the inherited MimeType. Group and reference ids here
 * are nullable ints, where the edit DTO uses Guids. FileIcon has no backing field and is worked
 * out on every read, while the other properties keep their values in fields through SetProperty.
 * InitializeAsync attaches the same non-empty FileName rule as the edit DTO.
 */
using System;

using Obmerio.FontAwesome;
using Obmerio.FontAwesome.FontIcons;
using Dto = Obmerio.Core.Dtos.Dto<int>;
using FluentValidation;

using Obmerio.Core.Dtos;
using System.Threading.Tasks;
using Obmerio.Core.ViewModels;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos
{
    public class ListOfFileDto : FileBaseDto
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

        int? fileGroupId;
        public int? FileGroupId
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

        int? referenceId;
        public int? ReferenceId
        {
            get => referenceId;
            set => SetProperty(ref referenceId, value);
        }

        public char FileIcon
        {
            get
            {
                // This fallback glyph is kept when MimeType is null or empty, or when it matches
                // none of the checks below.
                char icon = '\uF15B';

                if (MimeType.IsNullOrEmpty())
                    return icon;
                
                // The checks run top to bottom and the first match wins, so the png, jpg and gif
                // tests must stay ahead of the general "image/" test. For example, "image/webp"
                // misses those three and gets fileImage, while "application/zip" matches nothing
                // and keeps the fallback. Contains is ordinal and case-sensitive, so "IMAGE/PNG"
                // also keeps the fallback. A suffix does not stop a match: "text/plain;
                // charset=utf-8" still maps to fileLines. Any of the three Word strings gives
                // fileWord.
                if (MimeType.Contains("image/png"))
                    icon = Regular.filePng; // Image
                else if (MimeType.Contains("image/jpg"))
                    icon = Regular.fileJpg; // Image
                else if (MimeType.Contains("image/gif"))
                    icon = Regular.fileGif; // Image
                else if (MimeType.Contains("image/"))
                    icon = Regular.fileImage; // Image
                else if (MimeType.Contains("audio/"))
                    icon = Regular.fileAudio; // Audio.
                else if (MimeType.Contains("video/"))
                    icon = Regular.fileVideo; // Video
                else if (MimeType.Contains("application/pdf"))
                    icon = Regular.filePdf; // pdf
                else if (MimeType.Contains("text/plain"))
                    icon = Regular.fileLines; // txt;
                else if (MimeType.Contains("text/html"))
                    icon = Regular.file; // html-css-js
                else if (MimeType.Contains("text/xml"))
                    icon = Regular.fileXml; // xml
                else if (MimeType.Contains("application/vnd.ms-excel"))
                    icon = Regular.fileExcel; // excel
                else if (MimeType.Contains("application/vnd.ms-powerpoint"))
                    icon = Regular.filePowerpoint; // powerpoint
                else if (MimeType.Contains("application/vnd.ms-word")
                    || MimeType.Contains("application/msword")
                    || MimeType.Contains("application/vnd.openxmlformats-officedocument.wordprocessingml"))
                    icon = Regular.fileWord; // word

                return icon;
            }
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

            var val = new InlineValidator<ListOfFileDto>();

            // As in the edit DTO, a FileName that is null, empty or only whitespace fails with the
            // localized message.
            val.RuleFor(x => x.FileName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FileName"]));

            ValidatorService = new ValidatorService<ListOfFileDto>(val, this);
        }
        #endregion
    }
}
