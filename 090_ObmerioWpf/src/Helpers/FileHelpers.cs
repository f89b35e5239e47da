/*
 * Loads a file from disk into an IFileDto: name without extension, extension, raw bytes, byte
 * count, a MIME type and, for images, a 128-size thumbnail. Invalidate is called once at the end,
 * after every field has been filled.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Helpers;
using System.IO;
using FileSignatures;

namespace Obmerio.Wpf.Helpers
{
    public static class FileHelpers
    {
        public static void HandleFileOpen(IFileDto model, string v)
        {
            var inspector = new FileFormatInspector();

            var fi = new FileInfo(v);
            // The whole file is read into memory at once; a missing or unreadable path throws
            // here, before any field of the model is set.
            var content = File.ReadAllBytes(v);
            model.FileName = Path.GetFileNameWithoutExtension(fi.Name);
            model.FileExtension = fi.Extension;
            model.FileContent = content;
            model.FileSize = content.Length;
            MemoryStream ms = new MemoryStream(content);
            // The type is first taken from the content's signature.
            var fileFormat = inspector.DetermineFileFormat(ms);
            if (fileFormat is not null)
            {
                model.MimeType = fileFormat.MediaType;
            }
            else
            {
                // When no signature matches, ms.IsBinary(1) chooses between the extension-based
                // map and text/plain.
                if (!ms.IsBinary(1))
                {
                    model.MimeType = MimeTypeMap.GetMimeType(model.FileExtension);
                }
                else
                {
                    model.MimeType = "text/plain";
                }
            }
            // IsImage is read only after MimeType has been set.
            if (model.IsImage)
            {
                model.ThumbnailContent = ImageHelpers.CreateThumbnail(content, 128);
            }
            model.Invalidate();
        }
    }
}
