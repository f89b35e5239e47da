/*
 * Keeps processed operation ids in a concurrent in-memory cache and mirrors them to a JSON array
 * of strings on disk, so they survive a restart. The constructor reads the file once into the
 * cache. After that, lookups touch only the cache, and each newly added id rewrites the whole
 * file, as does Dispose. Ids are lower-cased on load and on use. Read and write failures are
 * logged, not thrown, so a missing or unreadable file starts the store empty.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Obmerio.PaymentGateway.Abstractions;

namespace Obmerio.PaymentGateway.Services;

public sealed class JsonFilePaymentGatewayOperationStoreOptions
{
    /// <summary>
    /// By default the file sits in the application's base directory.
    /// </summary>
    public string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "payment-gateway-operations.json");
}

public sealed class JsonFilePaymentGatewayOperationStore : IPaymentGatewayOperationStore, IDisposable
{
    private static readonly JsonSerializerOptions _jsonOptions = new() { WriteIndented = true };

    private readonly string _filePath;
    private readonly ConcurrentDictionary<string, byte> _cache;
    private readonly ILogger<JsonFilePaymentGatewayOperationStore> _logger;
    /// <summary>
    /// Serialises file writes only; the cache is concurrent and needs no lock.
    /// </summary>
    private readonly object _lock = new();
    private bool _disposed;

    public JsonFilePaymentGatewayOperationStore(
        IOptions<JsonFilePaymentGatewayOperationStoreOptions> options,
        ILogger<JsonFilePaymentGatewayOperationStore>? logger = null)
    {
        ArgumentNullException.ThrowIfNull(options);
        _filePath = options.Value.FilePath;
        _logger = logger ?? NullLogger<JsonFilePaymentGatewayOperationStore>.Instance;
        // Loading runs here, after _logger is set, because LoadFromFile logs its failures through
        // it.
        _cache = new ConcurrentDictionary<string, byte>(LoadFromFile(_filePath));
    }

    public Task<bool> HasProcessedAsync(string operationId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(operationId))
        {
            return Task.FromResult(false);
        }

        return Task.FromResult(_cache.ContainsKey(operationId.ToLowerInvariant()));
    }

    public Task MarkAsProcessedAsync(string operationId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(operationId))
        {
            return Task.CompletedTask;
        }

        var key = operationId.ToLowerInvariant();
        // Only a first-time add writes the file; a repeated id causes no I/O.
        if (_cache.TryAdd(key, 0))
        {
            PersistToFile();
        }

        return Task.CompletedTask;
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        PersistToFile();
    }

    private void PersistToFile()
    {
        // The keys are copied to a list so the serializer works on a fixed snapshot rather than
        // the live dictionary.
        var keys = _cache.Keys.ToList();
        lock (_lock)
        {
            try
            {
                var dir = Path.GetDirectoryName(_filePath);
                // A bare file name such as "ops.json" has an empty directory part, so no directory
                // is created and the path resolves against the current directory.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(_filePath, JsonSerializer.Serialize(keys, _jsonOptions));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to persist payment gateway operation store to file. FilePath={FilePath}", _filePath);
            }
        }
    }

    private IEnumerable<KeyValuePair<string, byte>> LoadFromFile(string filePath)
    {
        if (!File.Exists(filePath)) return [];
        try
        {
            var json = File.ReadAllText(filePath);
            // A JSON null literal yields null here, which the next line turns into an empty store.
            var keys = JsonSerializer.Deserialize<List<string>>(json);
            if (keys is null) return [];
            // Blank entries are dropped and the rest are lower-cased to match the keys that
            // lookups use.
            return keys
                .Where(id => !string.IsNullOrWhiteSpace(id))
                .Select(id => new KeyValuePair<string, byte>(id.ToLowerInvariant(), 0));
        }
        catch (JsonException ex)
        {
            _logger.LogError(ex, "Failed to deserialize payment gateway operation store. FilePath={FilePath}", filePath);
            return [];
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load payment gateway operation store from file. FilePath={FilePath}", filePath);
            return [];
        }
    }
}
