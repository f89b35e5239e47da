using FileSignatures;
using System;
using System.IO;

namespace Obmerio.Core.Helpers;

public static class FileExtensions
{
    public static bool IsBinary(string filePath, int requiredConsecutiveNul = 1)
    {
        using (StreamReader streamReader = new StreamReader(filePath))
        {
            return IsBinary(streamReader, requiredConsecutiveNul);
        }
    }

    /// <summary>
    /// Verilen requiredConsecutiveNul değerinde ardışık 'NUL' karakter var mı? Varsa Binary aksi halde Text
    /// </summary>
    /// <param name="stream">Stream to analyse</param>
    /// <param name="requiredConsecutiveNul">Ardışık 'NUL' karakter sınır değeri</param>
    /// <returns>
    /// true = Binary, 
    /// false = Not binary (Text)
    /// </returns>
    public static bool IsBinary(this Stream stream, int requiredConsecutiveNul = 1)
    {
        // Disposing the reader also disposes the caller's stream.
        using (StreamReader streamReader = new StreamReader(stream))
        {
            return IsBinary(streamReader, requiredConsecutiveNul);
        }
    }

    /// <summary>
    /// Verilen requiredConsecutiveNul değerinde ardışık 'NUL' karakter var mı? Varsa Binary aksi halde Text
    /// </summary>
    /// <param name="bytes">Bytes to analyse</param>
    /// <param name="requiredConsecutiveNul">Ardışık 'NUL' karakter sınır değeri</param>
    /// <returns>
    /// true = Binary, 
    /// false = Not binary (Text)
    /// </returns>
    public static bool IsBinary(this byte[] bytes, int requiredConsecutiveNul = 1)
    {
        using (StreamReader streamReader = new StreamReader(new MemoryStream(bytes)))
        {
            return IsBinary(streamReader, requiredConsecutiveNul);
        }
    }

    /// <summary>
    /// Counts only consecutive NULs among decoded characters, up to 8000 characters. With a limit
    /// of 2, "a\0b\0" gives false and "a\0\0" gives true. Empty input gives false.
    /// </summary>
    public static bool IsBinary(StreamReader streamReader, int requiredConsecutiveNul = 1)
    {
        // Analyze first 8000 chars
        int nulCount = 0;
        for (int i = 0; i < 8000; ++i)
        {
            // Returns false as soon as the stream ends, so short files never reach the
            // 8000-character limit.
            if (streamReader.EndOfStream)
                return false;

            // Read returns -1 at the end, but EndOfStream is checked first, so a 0 here is a real
            // NUL character.
            if ((char)streamReader.Read() == 0)
            {
                ++nulCount;
                if (nulCount >= requiredConsecutiveNul)
                    return true;
            }
            else
            {
                // Any non-NUL character resets the count, so scattered NULs do not add up.
                nulCount = 0;
            }
        }

        return false;
    }

    public static string GetMimeType(string fileName, byte[] bytes)
    {
        MemoryStream ms = new MemoryStream(bytes);

        // MIME Type için FileSignatures kütüphanesi.
        FileFormatInspector inspector = new FileFormatInspector();
        // The inspector checks the content's byte signature first. The file name is used only when
        // no signature matches.
        FileFormat format = inspector.DetermineFileFormat(ms);
        if (format != null)
        {
            return format.MediaType;
        }
        else if (!IsBinary(ms)) // Binary kontrolü
        {
            return MimeTypeMap.GetMimeType(fileName);
        }
        else
            return "text/plain";
    }
}
