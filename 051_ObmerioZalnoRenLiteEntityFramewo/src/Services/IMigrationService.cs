/*
 * Declares a contract for a service that reports context and provider names, takes a connection
 * string through InitAsync, and runs migrations asynchronously.
 */
using System.Threading.Tasks;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

public interface IMigrationService
{
    string ContextName { get; }
    string ProviderName { get; }

    Task<ServiceResponse<string[]>> MigrateAsync();

    Task InitAsync(string connectionString);
}
