/*
 * Defines the startup service contract: checking whether setup is required, initializing, and
 * running seeding with optional progress callbacks. Seeding can be limited to data types chosen
 * from GetSeedDataTypes, and a business type can be read, saved or passed in.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Core.Common;
namespace Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
public interface IStartupAppService
{
    Task<bool> IsSetupRequiredAsync();
    Task InitializeAsync();
    Task ExecuteAsync();
    Task ExecuteAsync(Action<StartupSeedProgress>? progress);
    IReadOnlyList<string> GetSeedDataTypes();
    Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, Action<StartupSeedProgress>? progress);
    Task<string> GetBusinessTypeAsync();
    Task<bool> SaveBusinessTypeAsync(string businessType);
    Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, string businessType, Action<StartupSeedProgress>? progress);
}
