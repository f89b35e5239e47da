using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Core.Services;

/// <summary>
/// The seed and report packages installed into the current database, one entry per package code.
/// </summary>
public interface IPackageInstallationHistory
{
    Task<IReadOnlyList<PackageInstallationInfo>> GetAsync();

    /// <summary>
    /// Adds the package's entry, or replaces the entry stored under the same package code.
    /// </summary>
    Task SaveAsync(PackageInstallationInfo installation);
}
