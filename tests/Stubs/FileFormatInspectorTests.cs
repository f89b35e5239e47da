using System.IO.Compression;
using FileSignatures;
using Xunit;

namespace ZalnoRen.Tests.Stubs;

public class FileFormatInspectorTests
{
    [Theory]
    [InlineData(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13 }, "image/png")]
    [InlineData(new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x31, 0x2E, 0x37, 0x0A }, "application/pdf")]
    [InlineData(new byte[] { 0x42, 0x4D, 0x57, 0x20, 0x6C, 0x69, 0x73, 0x74, 0x0A, 0x61, 0x62 }, null)]
    public void DetermineFileFormat_reads_the_magic_bytes(byte[] header, string? mediaType)
    {
        Assert.Equal(mediaType, new FileFormatInspector().DetermineFileFormat(new MemoryStream(header))?.MediaType);
    }

    [Fact]
    public void DetermineFileFormat_tells_an_xlsx_from_a_plain_zip()
    {
        var stream = new MemoryStream();
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true))
        {
            zip.CreateEntry("xl/workbook.xml");
        }

        Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            new FileFormatInspector().DetermineFileFormat(stream)?.MediaType);
    }
}
