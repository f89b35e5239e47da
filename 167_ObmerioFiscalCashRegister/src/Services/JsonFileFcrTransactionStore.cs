using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Obmerio.FiscalCashRegister.Abstractions;

namespace Obmerio.FiscalCashRegister.Services;

/// <summary>
/// Configuration options for <see cref="JsonFileFcrTransactionStore"/>.
/// </summary>
public sealed class JsonFileFcrTransactionStoreOptions
{
    /// <summary>
    /// Full path to the JSON file used for storing processed transactions.
    /// Defaults to "fcr-transactions.json" in the application base directory.
    /// </summary>
    public string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "fcr-transactions.json");
}

/// <summary>
/// An <see cref="IFcrTransactionStore"/> backed by a JSON file.
/// Keeps an in-memory cache for fast reads and flushes to disk on each write.
/// Suitable for POS terminals and low-volume environments.
/// </summary>
public sealed class JsonFileFcrTransactionStore : IFcrTransactionStore, IDisposable
{
    private readonly string _filePath;
    private readonly ConcurrentDictionary<Guid, byte> _cache;
    private readonly ILogger<JsonFileFcrTransactionStore> _logger;
    private bool _disposed;
    private readonly object _lock = new object();

    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        WriteIndented = true
    };

    /// <summary>
    /// Initializes a new instance of <see cref="JsonFileFcrTransactionStore"/>.
    /// </summary>
    /// <param name="options">The options containing the storage path.</param>
    /// <param name="logger">Optional logger for diagnostic output.</param>
    public JsonFileFcrTransactionStore(IOptions<JsonFileFcrTransactionStoreOptions> options, ILogger<JsonFileFcrTransactionStore>? logger = null)
    {
        ArgumentNullException.ThrowIfNull(options);
        _filePath = options.Value.FilePath;
        _logger = logger ?? NullLogger<JsonFileFcrTransactionStore>.Instance;
        // The file is read once here; later changes to it by other processes are not seen.
        _cache = new ConcurrentDictionary<Guid, byte>(LoadFromFile(_filePath));
    }

    /// <inheritdoc />
    public bool HasProcessed(Guid transactionId) => _cache.ContainsKey(transactionId);

    /// <inheritdoc />
    public void MarkAsProcessed(Guid transactionId)
    {
        // TryAdd returns false for an id already present, so a repeated mark causes no file write.
        if (_cache.TryAdd(transactionId, 0))
            PersistToFile();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        if (_disposed)
            return;

        // Set before persisting so a second Dispose call does not write again.
        _disposed = true;
        PersistToFile();
    }

    private void PersistToFile()
    {
        lock (_lock)
        {
            // The key list is copied inside the lock so each file write reflects one consistent
            // set and concurrent writers cannot interleave partial files.
            var snapshot = _cache.Keys.ToList();
            try
            {
                var directory = Path.GetDirectoryName(_filePath);
                // GetDirectoryName returns empty for a bare file name, meaning the working
                // directory, which needs no creation.
                if (!string.IsNullOrEmpty(directory))
                    Directory.CreateDirectory(directory);

                File.WriteAllText(_filePath, JsonSerializer.Serialize(snapshot, _jsonOptions));
            }
            catch (Exception ex)
            {
                // A failed write is only logged; the id stays in memory, so duplicates are still
                // rejected until restart but may be lost afterwards.
                _logger.LogError(ex, "Failed to persist FCR transaction store to file. FilePath={FilePath}", _filePath);
            }
        }
    }

    private IEnumerable<KeyValuePair<Guid, byte>> LoadFromFile(string filePath)
    {
        if (!File.Exists(filePath))
            return Array.Empty<KeyValuePair<Guid, byte>>();

        try
        {
            var json = File.ReadAllText(filePath);
            // A file holding JSON null yields an empty list rather than a failure.
            var ids = JsonSerializer.Deserialize<List<Guid>>(json) ?? [];
            return ids.Select(id => new KeyValuePair<Guid, byte>(id, 0));
        }
        catch (JsonException ex)
        {
            // A corrupt or unreadable file starts the store empty, so previously processed sales
            // are no longer recognised as duplicates.
            _logger.LogError(ex, "Failed to deserialize FCR transaction store. FilePath={FilePath}", filePath);
            return Array.Empty<KeyValuePair<Guid, byte>>();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load FCR transaction store from file. FilePath={FilePath}", filePath);
            return Array.Empty<KeyValuePair<Guid, byte>>();
        }
    }
}
