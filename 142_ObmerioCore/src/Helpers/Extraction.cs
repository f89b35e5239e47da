/*
 * Reads a zip or 7z archive from disk fully into memory and returns each file entry's path inside
 * the archive paired with its decompressed bytes. Both methods follow the same path: check the
 * path, open the archive, skip folder entries, copy each entry stream into a MemoryStream, then
 * throw if no file was read. The archive is disposed on return, but ToArray gives each entry its
 * own byte array.
 */
using SharpCompress.Archives.SevenZip;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Obmerio.Core.Helpers;

public static class Extraction
{
    public static IReadOnlyList<(string fileName, byte[] bytes)> ExtractZip(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            throw new ArgumentException("Dosya yolu boş olamaz.", nameof(filePath));
        }

        if (!File.Exists(filePath))
        {
            throw new FileNotFoundException("Zip dosyası bulunamadı.", filePath);
        }

        using ZipArchive archive = ZipFile.OpenRead(filePath);
        List<(string fileName, byte[] bytes)> result = new();

        foreach (ZipArchiveEntry entry in archive.Entries)
        {
            // A zip folder entry's FullName ends in a slash, so its Name is empty. Such entries
            // are skipped here as folders.
            if (string.IsNullOrWhiteSpace(entry.Name))
            {
                continue;
            }

            using Stream entryStream = entry.Open();
            using MemoryStream ms = new();
            entryStream.CopyTo(ms);

            // FullName keeps the folder part, e.g. "docs/a.txt" rather than "a.txt", so files with
            // the same name in different folders stay apart.
            result.Add((entry.FullName, ms.ToArray()));
        }

        // An archive holding only folders, or nothing at all, is reported as invalid data instead
        // of returning an empty list.
        if (result.Count == 0)
        {
            throw new InvalidDataException("Zip dosyası içinde okunabilir bir dosya bulunamadı.");
        }

        return result;
    }

    public static IReadOnlyList<(string fileName, byte[] bytes)> Extract7Zip(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            throw new ArgumentException("Dosya yolu boş olamaz.", nameof(filePath));
        }

        if (!File.Exists(filePath))
        {
            throw new FileNotFoundException("7z dosyası bulunamadı.", filePath);
        }

        using SevenZipArchive archive = SevenZipArchive.Open(filePath);
        List<(string fileName, byte[] bytes)> result = new();

        foreach (SevenZipArchiveEntry entry in archive.Entries)
        {
            if (entry.IsDirectory)
            {
                continue;
            }

            using Stream entryStream = entry.OpenEntryStream();
            using MemoryStream ms = new();
            entryStream.CopyTo(ms);

            // Key is the entry's path inside the 7z archive, the counterpart of the zip FullName.
            result.Add((entry.Key, ms.ToArray()));
        }

        if (result.Count == 0)
        {
            throw new InvalidDataException("7z dosyası içinde okunabilir bir dosya bulunamadı.");
        }

        return result;
    }
}
