/*
 * Keeps the set of processed operation ids in memory and mirrors it to disk as a JSON array of
 * GUIDs. The file is read once, at construction, and a missing, unreadable or malformed file
 * yields an empty set. Reads and writes share one lock, and each newly added id rewrites the whole
 * file while that lock is held.
 */
using System.Text.Json;
using Obmerio.Devices.Scale.Abstractions;

namespace Obmerio.Devices.Scale.Services;

public sealed class JsonFileScaleOperationStore : IScaleOperationStore
{
    private readonly string _filePath;
    private readonly object _lock = new();
    private HashSet<Guid> _processedOperations;

    public JsonFileScaleOperationStore(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
            throw new ArgumentException("Dosya yolu boş olamaz.", nameof(filePath));

        _filePath = filePath;
        _processedOperations = Load();
    }

    public bool HasProcessed(Guid operationId)
    {
        lock (_lock)
        {
            return _processedOperations.Contains(operationId);
        }
    }

    public void MarkAsProcessed(Guid operationId)
    {
        lock (_lock)
        {
            // Add returns false for an id already present, so repeated marks cause no file write.
            if (_processedOperations.Add(operationId))
                Persist();
        }
    }

    private HashSet<Guid> Load()
    {
        if (!File.Exists(_filePath))
            return new HashSet<Guid>();

        try
        {
            var json = File.ReadAllText(_filePath);
            var list = JsonSerializer.Deserialize<Guid[]>(json);
            return list is null ? new HashSet<Guid>() : new HashSet<Guid>(list);
        }
        catch (Exception ex) when (ex is IOException or JsonException)
        {
            // A corrupt or unreadable file is treated as empty; the next new id then overwrites it
            // with the in-memory set.
            return new HashSet<Guid>();
        }
    }

    private void Persist()
    {
        var directory = Path.GetDirectoryName(_filePath);

        // A bare file name gives an empty directory, meaning the current directory, so nothing is
        // created.
        if (!string.IsNullOrEmpty(directory))
            Directory.CreateDirectory(directory);

        var json = JsonSerializer.Serialize(_processedOperations.ToArray());
        File.WriteAllText(_filePath, json);
    }
}
