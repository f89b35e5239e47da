/*
 * Reads every file entry of a ZIP or 7z archive fully into memory and returns each entry's archive
 * path with its bytes. Both methods check the path first, skip directory entries, and copy each
 * entry stream into a byte array. They throw InvalidDataException when no file entries remain, so
 * a returned list is never empty.
 */
using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;

namespace Obmerio.Core.Helpers;

public static class Extraction
{
    public static IReadOnlyList<(string Name, byte[] Content)> ExtractZip(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            throw new ArgumentException("Dosya yolu boş olamaz.", nameof(filePath));
        }

        if (!File.Exists(filePath))
        {
            throw new FileNotFoundException("Zip dosyası bulunamadı.", filePath);
        }

        using var archive = ZipFile.OpenRead(filePath);
        var results = new List<(string Name, byte[] Content)>();

        foreach (var entry in archive.Entries)
        {
            // Directory entries in a ZIP have an empty Name because their path ends in a slash.
            // FullName is stored below so that nested paths such as "docs/a.txt" are kept.
            if (string.IsNullOrWhiteSpace(entry.Name))
            {
                // Klasörleri atla
                continue;
            }

            using var entryStream = entry.Open();
            using var memoryStream = new MemoryStream();
            entryStream.CopyTo(memoryStream);

            results.Add((entry.FullName, memoryStream.ToArray()));
        }

        // An empty archive, or one that holds only folders, ends here instead of returning an
        // empty list.
        if (results.Count == 0)
        {
            throw new InvalidDataException("Zip dosyası içinde okunabilir bir dosya bulunamadı.");
        }

        return results;
    }

    public static IReadOnlyList<(string Name, byte[] Content)> Extract7Zip(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            throw new ArgumentException("Dosya yolu boş olamaz.", nameof(filePath));
        }

        if (!File.Exists(filePath))
        {
            throw new FileNotFoundException("7z dosyası bulunamadı.", filePath);
        }

        using var archive = SevenZipArchive.Open(filePath);
        var results = new List<(string Name, byte[] Content)>();

        foreach (var entry in archive.Entries)
        {
            if (entry.IsDirectory)
            {
                continue;
            }

            using var stream = entry.OpenEntryStream();
            using var ms = new MemoryStream();
            stream.CopyTo(ms);

            // Key is the entry's path inside the 7z archive, which matches the FullName used for
            // ZIP.
            results.Add((entry.Key, ms.ToArray()));
        }

        if (results.Count == 0)
        {
            throw new InvalidDataException("7z dosyası içinde okunabilir bir dosya bulunamadı.");
        }

        return results;
    }
}
