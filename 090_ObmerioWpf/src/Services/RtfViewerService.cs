/*
 * Normalises RTF content given as a byte array or a stream into bytes. It then opens the simple
 * RTF editor through AppCommands, together with the file extension and Result taken from the args.
 */
using System;
using System.IO;
using Obmerio.Core.Extensions;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Services
{
    public class RtfViewerService : IRtfViewerService
    {
        public void Show(RtfViewerEventArgs args)
        {
            ArgumentNullException.ThrowIfNull(args);

            byte[] contentBytes = null;
            if (args.Value is byte[] bytes)
            {
                contentBytes = bytes;
            }

            if (args.Value is Stream stream)
            {
                // Rewinding first means the whole stream is read even if it was already consumed;
                // a non-seekable stream throws here.
                stream.Position = 0;
                contentBytes = stream.ToBytes();
            }

            AppCommands.ShowRtfSimpleEditor(contentBytes, args.FileExtension, args.Result);
        }
    }
}
