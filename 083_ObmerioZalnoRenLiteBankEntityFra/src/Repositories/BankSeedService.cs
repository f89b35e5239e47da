/*
 * Seeds bank records from a Banks.json file, taken either from a zip package in the application
 * folder or from files the caller supplies. Every public SeedAsync overload funnels into
 * SeedCoreAsync. It runs only when "Banks" is selected, and if an exception is thrown it reports
 * the last progress as Failed before rethrowing. SeedBanksAsync loads the seeds and fetches the
 * existing banks once. It then matches each seed by code, ignoring case: unchanged matches are
 * skipped, changed ones are updated and unknown codes are added. Progress callbacks carry a
 * running processed count against the seed total.
 */
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.Text;
using System.Text.Json;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories
{
    public class BankSeedService : IModuleSeedPackageService
    {
        /// <summary>
        /// Default package looked up on disk; its name also appears in error text when a supplied
        /// package has no FileName.
        /// </summary>
        private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.Common.Data.zdtx";
        /// <summary>
        /// Case-insensitive matching lets JSON property names differ in casing from the entity's
        /// properties.
        /// </summary>
        private static readonly JsonSerializerOptions JsonSerializerOptions = new()
        {
            PropertyNameCaseInsensitive = true
        };
        /// <summary>
        /// Resolved from HostManager on every access, so the factory and logger are not held
        /// between calls.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
        private ILogger _logger => _loggerFactory.CreateLogger<BankSeedService>();

        /// <summary>
        /// SeedCoreAsync checks for the literal "Banks" with ordinal comparison, so this entry and
        /// that check must match exactly.
        /// </summary>
        public IReadOnlyList<string> DataTypes { get; } = new[] { "Banks" };
        public IReadOnlyList<string> PackageDataTypes => DataTypes;

        public Task SeedAsync()
            => SeedAsync(progress: null);

        public Task SeedAsync(Action<SeedDataProgress>? progress)
            => SeedAsync(DataTypes, progress);

        /// <summary>
        /// A null package makes SeedBanksAsync read the zip from disk instead.
        /// </summary>
        public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress)
            => SeedCoreAsync(selectedDataTypes, progress, package: null);

        /// <summary>
        /// Only this path validates the package and its Files up front.
        /// </summary>
        public Task SeedAsync(
            IReadOnlyCollection<string> selectedDataTypes,
            SeedDataPackage package,
            Action<SeedDataProgress>? progress)
        {
            ArgumentNullException.ThrowIfNull(selectedDataTypes);
            ArgumentNullException.ThrowIfNull(package);
            ArgumentNullException.ThrowIfNull(package.Files);
            return SeedCoreAsync(selectedDataTypes, progress, package);
        }

        private async Task SeedCoreAsync(
            IReadOnlyCollection<string> selectedDataTypes,
            Action<SeedDataProgress>? progress,
            SeedDataPackage? package)
        {
            ArgumentNullException.ThrowIfNull(selectedDataTypes);

            // The comparison is case-sensitive, so a selection holding only "banks" seeds nothing
            // and returns quietly.
            if (!selectedDataTypes.Contains("Banks", StringComparer.Ordinal))
            {
                return;
            }

            // Tracks the most recent update so a failure report keeps the counts reached; an
            // exception after 3 of 10 seeds reports ("Banks", 3, 10, Failed).
            SeedDataProgress latestProgress = new("Banks", 0, 0, SeedDataProgressState.Started);
            try
            {
                await SeedBanksAsync(update =>
                {
                    latestProgress = update;
                    progress?.Invoke(update);
                }, package);
            }
            catch (Exception ex)
            {
                progress?.Invoke(latestProgress with { State = SeedDataProgressState.Failed });
                _logger.LogWarning(ex, "Bank seed failed.");
                throw;
            }
        }

        private async Task SeedBanksAsync(Action<SeedDataProgress>? progress, SeedDataPackage? package)
        {
            IEnumerable<(string FullName, byte[] Content)> packageFiles;
            if (package == null)
            {
                // Resolves to Files/Common/<package name> under the application base directory.
                var packagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Common", DataPackageFileName);
                if (!File.Exists(packagePath))
                {
                    // A missing package is reported as Skipped and logged, not thrown.
                    progress?.Invoke(new SeedDataProgress("Banks", 0, 0, SeedDataProgressState.Skipped));
                    _logger.LogWarning("Bank seed skipped. Data package not found: {PackagePath}.", packagePath);
                    return;
                }

                progress?.Invoke(new SeedDataProgress("Banks", 0, 0, SeedDataProgressState.Started));
                packageFiles = Extraction.ExtractZip(packagePath);
            }
            else
            {
                progress?.Invoke(new SeedDataProgress("Banks", 0, 0, SeedDataProgressState.Started));
                packageFiles = package.Files;
            }

            // Throws InvalidDataException when Banks.json is absent, empty or deserializes to
            // null; SeedCoreAsync turns that into a Failed report and rethrows.
            var seeds = DeserializePackageFile<List<BankEntity>>(
                packageFiles,
                "Banks.json",
                package?.FileName ?? DataPackageFileName);
            // An empty JSON array is treated as nothing to seed.
            if (seeds.Count == 0)
            {
                progress?.Invoke(new SeedDataProgress("Banks", 0, 0, SeedDataProgressState.Skipped));
                _logger.LogWarning("Bank seed skipped. No bank seed data found.");
                return;
            }

            progress?.Invoke(new SeedDataProgress("Banks", 0, seeds.Count, SeedDataProgressState.Started));

            IBankRepository repository = HostManager.GetRequiredService<IBankRepository>();
            var getBeforeResult = await repository.GetAllAsync();
            // A failed load is reported as Failed but returns normally, so no exception reaches
            // the caller.
            if (!getBeforeResult.TryGetData(out List<BankEntity>? existingBanks))
            {
                progress?.Invoke(new SeedDataProgress("Banks", 0, seeds.Count, SeedDataProgressState.Failed));
                _logger.LogWarning("Bank seed skipped. Existing banks could not be loaded.");
                return;
            }

            var processed = 0;
            var addedCount = 0;
            var updatedCount = 0;
            var skippedCount = 0;
            var failedCount = 0;

            foreach (var seed in seeds)
            {
                // Linear search for each seed, so the work grows with seeds times existing banks;
                // codes match regardless of case.
                var bank = existingBanks!.FirstOrDefault(w => string.Equals(w.Code, seed.Code, StringComparison.OrdinalIgnoreCase));
                if (bank != null)
                {
                    // Only Name, Description and BankStatu decide whether an update is needed;
                    // dates are not compared.
                    if (!HasChanged(bank, seed))
                    {
                        skippedCount++;
                        processed++;
                        progress?.Invoke(new SeedDataProgress("Banks", processed, seeds.Count, SeedDataProgressState.Started, seed.Name));
                        continue;
                    }

                    bank.Name = seed.Name;
                    bank.Description = seed.Description;
                    bank.BankStatu = seed.BankStatu;
                    // Uses the seed's UpdatedDate when present, otherwise local time.
                    bank.UpdatedDate = seed.UpdatedDate ?? DateTime.Now;

                    // A failed update is counted and the loop goes on with the next seed.
                    var updateResult = await repository.UpdateAsync(bank.Id, bank);
                    if (updateResult.IsSuccess)
                    {
                        updatedCount++;
                    }
                    else
                    {
                        failedCount++;
                    }

                    processed++;
                    progress?.Invoke(new SeedDataProgress("Banks", processed, seeds.Count, SeedDataProgressState.Started, seed.Name));
                    continue;
                }

                var newBank = new BankEntity
                {
                    Code = seed.Code,
                    Name = seed.Name,
                    Description = seed.Description,
                    BankStatu = seed.BankStatu,
                    CreatedDate = seed.CreatedDate ?? DateTime.Now,
                    UpdatedDate = seed.UpdatedDate
                };

                var addResult = await repository.AddAsync(newBank);
                // Only a successful add with data counts as added; anything else is a failure.
                if (addResult.TryGetData(out BankEntity? added))
                {
                    // Adding the new entity here lets a later seed with the same code, in any
                    // case, match it as existing rather than be added twice.
                    existingBanks!.Add(added!);
                    addedCount++;
                }
                else
                {
                    failedCount++;
                }

                processed++;
                progress?.Invoke(new SeedDataProgress("Banks", processed, seeds.Count, SeedDataProgressState.Started, seed.Name));
            }

            // Any failed add or update marks the whole run Failed; for 10 seeds with 1 failure the
            // final report is ("Banks", 10, 10, Failed).
            progress?.Invoke(new SeedDataProgress(
                "Banks",
                processed,
                seeds.Count,
                failedCount > 0 ? SeedDataProgressState.Failed : SeedDataProgressState.Completed));
            _logger.LogInformation(
                "Bank seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.",
                addedCount,
                updatedCount,
                skippedCount,
                failedCount);
        }

        private static T DeserializePackageFile<T>(
            IEnumerable<(string FullName, byte[] Content)> packageFiles,
            string fileName,
            string packageFileName)
        {
            // When no entry matches, FirstOrDefault yields a default tuple whose content is null,
            // which the following check catches. Entries match on file name alone, ignoring their
            // folder path and case.
            var (_, content) = packageFiles.FirstOrDefault(w =>
                string.Equals(Path.GetFileName(w.FullName), fileName, StringComparison.OrdinalIgnoreCase));
            if (content == null || content.Length == 0)
            {
                throw new InvalidDataException($"Bank seed file was not found in {packageFileName}: {fileName}.");
            }

            // Strips a leading byte-order-mark character left by decoding so the JSON parser does
            // not see it.
            var json = Encoding.UTF8.GetString(content).TrimStart('\uFEFF');
            return JsonSerializer.Deserialize<T>(json, JsonSerializerOptions)
                ?? throw new InvalidDataException($"Bank seed file could not be deserialized: {fileName}.");
        }

        private static bool HasChanged(BankEntity bank, BankEntity seed)
        {
            // Comparison is ordinal and case-sensitive, unlike the code match, so a name that
            // differs only in case still counts as a change.
            return !string.Equals(bank.Name, seed.Name, StringComparison.Ordinal)
                || !string.Equals(bank.Description, seed.Description, StringComparison.Ordinal)
                || !string.Equals(bank.BankStatu, seed.BankStatu, StringComparison.Ordinal);
        }
    }
}
