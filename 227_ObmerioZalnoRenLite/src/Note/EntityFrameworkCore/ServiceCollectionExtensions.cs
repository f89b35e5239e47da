/*
 * Registers NoteDataService for dependency injection under both the generic Guid-keyed note data
 * service interface and INoteDataService, returning the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Note.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteNoteEntityFrameworkCore(this IServiceCollection services)
    {

        services.AddTransient<IDataService<NoteEntity, Guid>, NoteDataService>();
        // This is a separate transient registration, so resolving both interfaces yields two
        // distinct instances.
        services.AddTransient<INoteDataService, NoteDataService>();

        return services;
    }
}
