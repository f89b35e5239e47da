namespace Obmerio.Core.Extensions;

public static class StreamExtensions
{
    /// <summary>
    /// The stream's bytes: a MemoryStream's whole content, any other stream read from its current position to the end.
    /// </summary>
    public static byte[] ToBytes(this Stream stream)
    {
        ArgumentNullException.ThrowIfNull(stream);
        if (stream is MemoryStream memoryStream)
            return memoryStream.ToArray();

        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }
}
