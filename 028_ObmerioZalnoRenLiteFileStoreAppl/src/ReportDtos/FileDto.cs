/*
 * A report view of a stored file: it has the same data as the list row and the same
 * MimeType-to-glyph mapping for FileIcon. It does not override InitializeAsync, so it has no
 * validator of its own. Ids are nullable ints. MimeType is inherited from FileBaseDto, which comes
 * in through the Application.Contracts.Dtos import.
 */
using System;
using Dto = Obmerio.Core.Dtos.Dto<int>;

using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.FontAwesome.FontIcons;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos
{
    public class FileDto : FileBaseDto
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

        public char FileIcon
        {
            get
            {
                // This default glyph is returned for a null or empty MimeType and for any type the
                // chain below does not recognize.
                var icon = '\uF15B';

                if (MimeType.IsNullOrEmpty())
                    return icon;

                // The first match wins, and each test is an ordinal substring check, so order
                // matters. "image/png" stops at filePng. "image/svg+xml" misses the png, jpg and
                // gif tests and gets fileImage from the general "image/" test before "text/xml" is
                // ever tried. "application/vnd.ms-excel.sheet.macroEnabled.12" contains the Excel
                // string and gets fileExcel. "text/css" and "application/javascript" match nothing
                // and keep the default.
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

                // The value is worked out fresh on each read and has no backing field, so changing
                // MimeType changes what the next read returns.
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
    }
}
