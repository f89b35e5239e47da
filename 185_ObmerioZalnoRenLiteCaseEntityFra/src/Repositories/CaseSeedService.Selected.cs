/*
 * Seeds the chosen Case data types from a data package: either the package the caller passes in,
 * or a zip read from Files/BusinessType under the application base directory. The requested names
 * are narrowed to the known DataTypes, and one progress entry is reported per type: Skipped when
 * no zip exists, Pending otherwise. The package files and a package file name then go to the
 * per-type seeders, with CaseDefinitions always run before CaseTransactionGroups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;

public partial class CaseSeedService
{
    /// <summary>
    /// Seçili Case veri türlerini verilen paketten, paket yoksa uygulamanın yanındaki
    /// Files/BusinessType altındaki genel paketten yükler; genel paket bulunamazsa türler atlanır.
    /// </summary>
    private async Task SeedSelectedAsync(
        IReadOnlyCollection<string> selectedDataTypes,
        Action<SeedDataProgress>? progress,
        SeedDataPackage? package)
    {
        // Matching is ordinal and case-sensitive, so "casedefinitions" is dropped, as is any
        // unknown name. The list follows DataTypes order, not the caller's order. An empty result
        // returns before any progress is reported.
        var types = DataTypes.Where(t => selectedDataTypes.Contains(t, StringComparer.Ordinal)).ToList();
        if (types.Count == 0)
            return;

        IEnumerable<(string FileName, byte[] Bytes)> packageFiles;
        if (package is null)
        {
            var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "BusinessType", DataPackageFileName);
            if (!File.Exists(packagePath))
            {
                types.ForEach(t => progress?.Invoke(new SeedDataProgress(t, 0, 0, SeedDataProgressState.Skipped)));
                logger.LogWarning("Case seed skipped. Data package not found: {PackagePath}.", packagePath);
                return;
            }

            types.ForEach(t => progress?.Invoke(new SeedDataProgress(t, 0, 0, SeedDataProgressState.Pending)));
            packageFiles = Extraction.ExtractZip(packagePath);
        }
        else
        {
            types.ForEach(t => progress?.Invoke(new SeedDataProgress(t, 0, 0, SeedDataProgressState.Pending)));
            packageFiles = package.Files;
        }

        // A passed package's own name wins; the default file name is used for the zip read from
        // disk.
        var packageFileName = package?.FileName ?? DataPackageFileName;
        if (types.Contains("CaseDefinitions"))
            await SeedCaseDefinitionsAsync(packageFiles, progress, packageFileName);
        if (types.Contains("CaseTransactionGroups"))
            await SeedCaseTransactionGroupsAsync(packageFiles, progress, packageFileName);
    }
}
