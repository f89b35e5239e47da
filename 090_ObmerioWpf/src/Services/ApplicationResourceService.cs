/*
 * Reads a WPF application resource, addressed by a relative URI, into a byte array.
 */
using Obmerio.Core.Data;
using System;
using System.IO;
using System.Windows;

namespace Obmerio.Wpf.Services
{
    public class ApplicationResourceService : IApplicationResourceService
    {
        public byte[] GetResource(string resourcePath)
        {
            System.Windows.Resources.StreamResourceInfo resourceInfo =
                Application.GetResourceStream(new Uri(resourcePath, UriKind.Relative));

            // When no resource info or stream comes back, callers get an empty array rather than
            // null.
            if (resourceInfo?.Stream == null)
            {
                return Array.Empty<byte>();
            }

            using Stream stream = resourceInfo.Stream;
            using MemoryStream memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            return memoryStream.ToArray();
        }
    }
}
