/*
 * Contract exposing context and provider names, initialization from a connection string, and a
 * migration that returns a string array.
 */
namespace Obmerio.Core.Data;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Dtos;
using System.Data.Common;
using System.Threading.Tasks;


public interface IMigrationService
{
	string ContextName { get; }
	string ProviderName { get; }
	Task<ServiceResponse<string[]>> MigrateAsync();

    Task InitAsync(string connectionString);
}
