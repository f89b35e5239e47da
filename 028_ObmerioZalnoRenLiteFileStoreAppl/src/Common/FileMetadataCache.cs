/*
 * Serves the file group list and the file list from DynamicCache, reloading a list on a cache
 * miss. GetListAsync uses double-checked locking. It reads once without the lock, then takes the
 * list's own semaphore and reads again. Callers that waited while another caller reloaded then
 * reuse that result instead of reloading. The public methods filter the cached list in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

public static class FileMetadataCache
{
    /// <summary>
    /// One single-slot semaphore per cache key, so loading files does not block loading groups.
    /// </summary>
    private static readonly SemaphoreSlim fileGroupsLoading = new(1, 1);
    private static readonly SemaphoreSlim filesLoading = new(1, 1);

    public static async Task<FileGroupReportDto> GetGroupAsync(string groupType)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(groupType);

        var groups = await GetListAsync<FileGroupReportDto>("FileGroups", fileGroupsLoading);
        // Exact, case-sensitive match; returns null when no group has that type.
        return groups.FirstOrDefault(group => group.GroupType == groupType);
    }

    public static async Task<List<Core.Common.IFileDto>> GetFilesAsync(Guid fileGroupId)
    {
        var files = await GetListAsync<Core.Common.IFileDto>("Files", filesLoading);
        // Returns a new list on each call, empty when the group has no files.
        return files.Where(file => file.FileGroupId == fileGroupId).ToList();
    }

    private static async Task<List<T>> GetListAsync<T>(string cacheKey, SemaphoreSlim loading)
    {
        var cache = DynamicCache.Instance;
        var items = cache.Get<List<T>>(cacheKey);
        if (items != null)
            return items;

        await loading.WaitAsync();
        try
        {
            // Checked again inside the lock because another caller may have finished the reload
            // while this one waited.
            items = cache.Get<List<T>>(cacheKey);
            if (items != null)
                return items;

            await cache.ReLoad(cacheKey);
            // Throws if ReLoad still left nothing under the key, rather than returning null.
            return cache.Get<List<T>>(cacheKey) ?? throw new InvalidOperationException($"Cache '{cacheKey}' was not initialized.");
        }
        finally
        {
            // Released in finally so an exception from ReLoad does not leave later callers waiting
            // forever.
            loading.Release();
        }
    }
}
