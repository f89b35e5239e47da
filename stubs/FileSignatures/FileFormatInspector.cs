// Stand-in for FileSignatures (not served here): tells a file's format from the magic bytes at
// its start, for the kinds of files the program stores (images, PDF, Office/ZIP, archives...).
using System.IO.Compression;

namespace FileSignatures;

/// <summary>A detected format: its media (MIME) type and usual extension.</summary>
public class FileFormat
{
    /// <param name="signature">Bytes expected from <paramref name="offset"/> on; -1 matches any byte.</param>
    public FileFormat(string mediaType, string extension, int offset, params int[] signature)
    {
        MediaType = mediaType;
        Extension = extension;
        Offset = offset;
        Signature = signature;
    }

    public string MediaType { get; }

    public string Extension { get; }

    internal int Offset { get; }

    internal int[] Signature { get; }

    internal bool Matches(byte[] header, int length)
        => length >= Offset + Signature.Length
           && Signature.Select((b, i) => b < 0 || header[Offset + i] == b).All(match => match);
}

public class FileFormatInspector
{
    private const int HeaderLength = 64;

    private static readonly FileFormat Zip = new("application/zip", "zip", 0, 0x50, 0x4B, 0x03, 0x04);

    private static readonly FileFormat[] Formats =
    [
        new("image/png", "png", 0, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A),
        new("image/jpeg", "jpg", 0, 0xFF, 0xD8, 0xFF),
        new("image/gif", "gif", 0, 'G', 'I', 'F', '8'),
        // BMP: "BM", the file size, then four reserved zero bytes.
        new("image/bmp", "bmp", 0, 'B', 'M', -1, -1, -1, -1, 0, 0, 0, 0),
        new("image/tiff", "tif", 0, 0x49, 0x49, 0x2A, 0x00),
        new("image/tiff", "tif", 0, 0x4D, 0x4D, 0x00, 0x2A),
        new("image/x-icon", "ico", 0, 0x00, 0x00, 0x01, 0x00),
        new("image/webp", "webp", 8, 'W', 'E', 'B', 'P'),
        new("application/pdf", "pdf", 0, '%', 'P', 'D', 'F'),
        new("application/x-rar-compressed", "rar", 0, 'R', 'a', 'r', '!', 0x1A, 0x07),
        new("application/x-7z-compressed", "7z", 0, '7', 'z', 0xBC, 0xAF, 0x27, 0x1C),
        new("application/gzip", "gz", 0, 0x1F, 0x8B),
        // Old (OLE compound) Word/Excel/PowerPoint files share one signature.
        new("application/x-ole-storage", "ole", 0, 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1),
        Zip,
    ];

    // Office Open XML files are ZIP archives told apart by their main part.
    private static readonly (string Part, FileFormat Format)[] OfficeParts =
    [
        ("word/document.xml", new("application/vnd.openxmlformats-officedocument.wordprocessingml.document", "docx", 0)),
        ("xl/workbook.xml", new("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "xlsx", 0)),
        ("ppt/presentation.xml", new("application/vnd.openxmlformats-officedocument.presentationml.presentation", "pptx", 0)),
    ];

    /// <summary>Returns the format whose signature the stream starts with, or null when none matches.
    /// The stream is read from its start and left at its start.</summary>
    public FileFormat? DetermineFileFormat(Stream stream)
    {
        ArgumentNullException.ThrowIfNull(stream);
        var header = new byte[HeaderLength];
        stream.Position = 0;
        int length = stream.ReadAtLeast(header, HeaderLength, throwOnEndOfStream: false);
        stream.Position = 0;

        var format = Formats.FirstOrDefault(f => f.Matches(header, length));
        if (format == Zip)
        {
            format = OfficeFormat(stream) ?? Zip;
            stream.Position = 0;
        }
        return format;
    }

    private static FileFormat? OfficeFormat(Stream stream)
    {
        try
        {
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
            return OfficeParts.Where(p => archive.GetEntry(p.Part) is not null).Select(p => p.Format).FirstOrDefault();
        }
        catch (InvalidDataException)
        {
            return null;
        }
    }
}
