/*
 * Holds a UBL package's XML file name and text together with a zip file name and its raw bytes.
 */
using System.IO.Compression;

#pragma warning disable CA1416
namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

internal sealed class ELogoUblPackage
{
    public string XmlFileName { get; set; }
    public string ZipFileName { get; set; }
    public byte[] ZipData { get; set; }
    public string XmlContent { get; set; }
}
