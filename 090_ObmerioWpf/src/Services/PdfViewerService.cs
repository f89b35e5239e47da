/*
 * Normalises PDF content given as a byte array or a stream into bytes, then opens it through
 * AppCommands.ShowPdfViewer.
 */
using System;
using System.IO;
using Obmerio.Core.Extensions;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Services
{
    public class PdfViewerService : IPdfViewerService
    {
        public void Show(PdfViewerEventArgs args)
        {
            ArgumentNullException.ThrowIfNull(args);

            byte[] contentBytes = null;
            if (args.Value is byte[] bytes)
            {
                contentBytes = bytes;
            }

            // A stream is rewound before it is read, so it must be seekable.
            if (args.Value is Stream stream)
            {
                stream.Position = 0;
                contentBytes = stream.ToBytes();
            }

            // Any other Value type leaves contentBytes null, and null is still passed on.
            AppCommands.ShowPdfViewer(contentBytes);
        }
    }
}
