/*
 * Registers the file and file-group data services for dependency injection, each as transient
 * under both the generic IDataService contract for its entity with a Guid key and its own specific
 * interface.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteFileStoreEntityFrameworkCore(this IServiceCollection services)
    {
        // File
        services.AddTransient<IDataService<FileEntity, Guid>, FileDataService>();
        services.AddTransient<IFileDataService, FileDataService>();

        // FileGroup
        services.AddTransient<IDataService<FileGroupEntity, Guid>, FileGroupDataService>();
        services.AddTransient<IFileGroupDataService, FileGroupDataService>();

        return services;
    }
}
