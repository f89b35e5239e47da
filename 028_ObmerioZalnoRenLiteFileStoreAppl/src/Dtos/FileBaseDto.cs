/*
 * Base DTO for a stored file. Its properties raise change notifications, and read-only flags
 * classify the file by substring tests on MimeType and FileExtension. The flags are computed on
 * each read and have no backing fields, so Invalidate raises PropertyChanged for each of the eight
 * before calling the base Invalidate. This lets bound views refresh them after the mime type or
 * extension changes.
 */
using System;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos
{
    public abstract class FileBaseDto : ValidatableDto<Guid>
    {
        private string fileExtension;
        private byte[] fileContent;
        private string mimeType;
        private string userName;
        private DateTime? fileModificationTime;
        private bool isActive;
		private bool isDefault;

        public int InternalId { get; set; }

        /// <summary>
        /// Setting MimeType or FileExtension notifies only that property, so callers rely on this
        /// call to refresh the derived flags.
        /// </summary>
        public override void Invalidate()
        {
            OnPropertyChanged(nameof(IsImage));
            OnPropertyChanged(nameof(IsPdf));
            OnPropertyChanged(nameof(IsText));
            OnPropertyChanged(nameof(IsXml));
            OnPropertyChanged(nameof(IsCode));
            OnPropertyChanged(nameof(IsWord));
            OnPropertyChanged(nameof(IsExcel));
            OnPropertyChanged(nameof(IsReport));

            base.Invalidate();
        }

        public string FileExtension
        {
            get { return fileExtension; }
            set { SetProperty(ref fileExtension, value); }
        }

        public byte[] FileContent
        {
            get { return fileContent; }
            set { SetProperty(ref fileContent, value); }
        }

        public string MimeType
        {
            get { return mimeType; }
            set { SetProperty(ref mimeType, value); }
        }

        public string UserName
        {
            get { return userName; }
            set { SetProperty(ref userName, value); }
        }

        public DateTime? FileModificationTime
        {
            get { return fileModificationTime; }
            set { SetProperty(ref fileModificationTime, value); }
        }
        public bool IsActive
        {
            get { return isActive; }
            set { SetProperty(ref isActive, value); }
        }
        public bool IsDefault
        {
			get { return isDefault; }
			set { SetProperty(ref isDefault, value); }
		}

        /// <summary>
        /// Substring test, case-sensitive and not anchored; for example, "image/png" gives true.
        /// </summary>
        public bool IsImage => !string.IsNullOrEmpty(mimeType) && mimeType.Contains("image/");

        public bool IsPdf => !string.IsNullOrEmpty(mimeType) && mimeType.Contains("/pdf");

        /// <summary>
        /// Both MimeType and FileExtension must be non-empty even though either test alone decides.
        /// A ".txt" file with no mime type gives false.
        /// </summary>
        public bool IsText => !string.IsNullOrEmpty(mimeType) && !string.IsNullOrEmpty(fileExtension) && (fileExtension.Contains(".txt") || mimeType.Contains("text/"));

        /// <summary>
        /// Layout and report files (".layx", ".repx") count as XML. A mime type such as
        /// "image/svg+xml" with a non-empty extension makes both IsXml and IsImage true.
        /// </summary>
        public bool IsXml => !string.IsNullOrEmpty(mimeType) && !string.IsNullOrEmpty(fileExtension) && (fileExtension.Contains(".xml") || fileExtension.Contains(".layx") || fileExtension.Contains(".repx") || mimeType.Contains("/xml") || mimeType.Contains("+xml"));

        /// <summary>
        /// Decided by extension only; a ".repx" file is also IsXml and IsCode.
        /// </summary>
        public bool IsReport => !string.IsNullOrEmpty(fileExtension) && fileExtension.Contains(".repx");

        public bool IsCode
        {
            get
            {
                if (string.IsNullOrEmpty(fileExtension))
                    return false;

                // Lowercased here only; the other flags compare with the original case.
                string ext = fileExtension.ToLowerInvariant();

                // Substring tests, so ".json" already satisfies the ".js" test, and ".repx" or
                // ".layx" files count as code as well as XML.
                return ext.Contains(".cs") ||
                       ext.Contains(".ts") ||
                       ext.Contains(".js") ||
                       ext.Contains(".json") ||
                       ext.Contains(".xml") ||
                       ext.Contains(".xaml") ||
                       ext.Contains(".html") ||
                       ext.Contains(".htm") ||
                       ext.Contains(".sql") ||
                       ext.Contains(".repx") ||
                       ext.Contains(".layx");
            }
        }

        /// <summary>
        /// The last test matches the Office Open XML word-processing mime type, which ends in
        /// "wordprocessingml.document".
        /// </summary>
        public bool IsWord => !string.IsNullOrEmpty(mimeType) &&
                              (mimeType.Contains("/msword")
                               || mimeType.Contains("/rtf")
                               || mimeType.Contains("/richtext")
                               || mimeType.Contains(".wordprocessingml.document"));

        /// <summary>
        /// Covers legacy Excel, OpenDocument spreadsheets and the Office Open XML sheet type ending
        /// in "spreadsheetml.sheet".
        /// </summary>
        public bool IsExcel => !string.IsNullOrEmpty(mimeType) &&
                               (mimeType.Contains("/vnd.ms-excel")
                                || mimeType.Contains("/vnd.oasis.opendocument.spreadsheet")
                                || mimeType.Contains(".spreadsheetml.sheet"));
    }
}
