/*
 * Sets up a fresh installation. It reports whether any user exists and runs the registered module
 * seed services, either all of them or only those for chosen data types, optionally fed from
 * zipped JSON data packages. It adds a default customer when the configured database model calls
 * for one, and stores setup settings such as the business type as adjustment properties. Every
 * seed run goes through ExecuteCoreAsync, which builds one step per seed service, reports progress
 * through StartupSeedProgress callbacks, and records a package in the installation history once
 * all its selected data types report Completed. InitializeAsync runs the required user data,
 * verifies the admin user and its permissions, and writes a global completion flag so later calls
 * return at once.
 */
namespace Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories
{
    using Obmerio.Abstractions.Data;
    using Obmerio.Core.Common;
    using Obmerio.Core.Data;
    using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
    using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
    using Obmerio.ZalnoRen.Lite.Core.Common;
    using Obmerio.ZalnoRen.Lite.Core.Services;
    using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
    using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
    using Obmerio.ZalnoRen.Lite.Domain.Shared;
    using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
    using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
    using Obmerio.ZalnoRen.Lite.Startup.Domain.Repositories;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    public class EfStartupRepository : IStartupRepository, IExecuteAsync
    {
        // IConfiguration her erişimde container'dan çözümlenir.
        private IConfiguration configuration => HostManager.GetRequiredService<IConfiguration>();

        // InitialSeed tamamlandı bayrağı; yalnızca tüm adımlar doğrulandıktan sonra yazılır.
        private const string InitialSeedPropertyName = "Startup.InitialSeed.Completed";

        /// <summary>
        /// Read on every access; a missing key yields "Empty", which matches neither "General" nor
        /// "RetailSales", so no customer step and no "Customers" data type is offered.
        /// </summary>
        private string databaseModel => configuration.GetValue<string>("DatabaseModel") ?? "Empty";

        /// <summary>
        /// True only when the user list loads and is empty; a failed load throws instead of
        /// reporting that setup is needed.
        /// </summary>
        public async Task<bool> IsSetupRequiredAsync()
        {
            var users = await HostManager.GetRequiredService<IUserRepository>().GetAllAsync();
            if (!users.TryGetData(out var userList))
                throw new InvalidOperationException("User setup status could not be loaded.");

            return !userList.Any();
        }

        /// <summary>
        /// Runs once per database: an existing flag with value "1" returns at once, and any other
        /// value throws rather than seeding again. The flag is written only after every check below
        /// passes, so a throw at any point leaves no flag and the next call starts over.
        /// </summary>
        public async Task InitializeAsync()
        {
            var repository = HostManager.GetRequiredService<IAdjustmentPropertyRepository>();
            var propertiesResult = await repository.GetListAsync(item =>
                item.AdjustmentId == null && item.Name == InitialSeedPropertyName);
            // AdjustmentId null marks the flag as a global property that is not tied to any
            // adjustment record.
            if (!propertiesResult.IsSuccess || !propertiesResult.TryGetData(out var properties) || properties == null)
                throw new InvalidOperationException("Initial seed status could not be loaded.");

            // SingleOrDefault throws if more than one flag record exists.
            var property = properties.SingleOrDefault();
            if (property != null)
            {
                if (property.Value != "1")
                    throw new InvalidOperationException("Initial seed status is invalid.");

                return;
            }

            var adjustmentRepository = HostManager.GetRequiredService<IAdjustmentRepository>();
            var adjustmentListResult = await adjustmentRepository.GetAllAsync();
            if (!adjustmentListResult.IsSuccess || !adjustmentListResult.TryGetData(out var adjustments) ||
                adjustments == null)
                throw new InvalidOperationException("Initial adjustment status could not be loaded.");

            var requiredDataTypes = new HashSet<string>(StringComparer.Ordinal)
            {
                "Users",
                "UserPermissions"
            };

            // OrganizationInfo is required only while no adjustment record exists. For example, on
            // a database that already has one adjustment, the required set stays {Users,
            // UserPermissions}.
            if (!adjustments.Any())
                requiredDataTypes.Add("OrganizationInfo");

            var completedDataTypes = new HashSet<string>(StringComparer.Ordinal);
            var permissionNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Goes through the overload that validates names against GetSeedDataTypes, so each
            // required type must be listed by a registered progress service or an
            // ArgumentException is thrown. A Failed report throws out of the callback and stops
            // the run. Each non-blank CurrentItem reported for UserPermissions is collected as a
            // permission the admin must hold.
            await ExecuteAsync(requiredDataTypes, progress =>
            {
                var dataProgress = progress.DataProgress;
                if (dataProgress == null)
                    return;

                if (dataProgress.State == SeedDataProgressState.Failed)
                    throw new InvalidOperationException($"Initial seed failed: {dataProgress.ResourceKey}.");

                if (dataProgress.State == SeedDataProgressState.Completed)
                    completedDataTypes.Add(dataProgress.ResourceKey);

                if (dataProgress.ResourceKey == "UserPermissions" && !string.IsNullOrWhiteSpace(dataProgress.CurrentItem))
                    permissionNames.Add(dataProgress.CurrentItem);
            });
            // A required type that never reported Completed fails here even if nothing reported
            // Failed, for example when no service produced it.
            if (!requiredDataTypes.IsSubsetOf(completedDataTypes))
                throw new InvalidOperationException("Initial seed steps did not complete.");

            var users = await HostManager.GetRequiredService<IUserRepository>().GetAllAsync();
            // The admin user is matched by the name "admin", ignoring case.
            if (!users.IsSuccess || !users.TryGetData(out var userList) || userList == null ||
                !userList.Any(user => string.Equals(user.UserName, "admin", StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException("Initial admin user could not be verified.");

            // Single throws if two users match "admin" ignoring case.
            var admin = userList.Single(user => string.Equals(user.UserName, "admin", StringComparison.OrdinalIgnoreCase));
            var permissionRepository = HostManager.GetRequiredService<IUserPermissionRepository>();
            var permissionsResult = await permissionRepository.GetListAsync(item => item.UserId == admin.Id);
            // The collected permission set must be non-empty. Every collected name must exist on
            // the admin as an allowed row, and no admin row with a collected name may be denied.
            // Example: collected {Sales.View} and admin rows [Sales.View allowed, sales.view
            // denied] fails the last clause, because the set compares names ignoring case.
            if (!permissionsResult.IsSuccess || !permissionsResult.TryGetData(out var permissions) ||
                permissions == null || permissionNames.Count == 0 ||
                permissionNames.Any(name => !permissions.Any(item =>
                    string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase) && item.IsAllowed)) ||
                permissions.Any(item => permissionNames.Contains(item.Name) && !item.IsAllowed))
                throw new InvalidOperationException("Initial admin permissions could not be verified.");

            // The list is read again because the OrganizationInfo step may have created the first
            // adjustment; at least one must now exist.
            adjustmentListResult = await adjustmentRepository.GetAllAsync();
            if (!adjustmentListResult.IsSuccess || !adjustmentListResult.TryGetData(out adjustments) ||
                adjustments == null || !adjustments.Any())
                throw new InvalidOperationException("Initial adjustment record could not be verified.");

            // Stored with a null AdjustmentId so the query at the top of this method finds it on
            // the next call.
            var completionResult = await repository.AddAsync(
                new AdjustmentPropertyEntity { AdjustmentId = null, Name = InitialSeedPropertyName, Value = "1" });
            if (!completionResult.IsSuccess)
                throw new InvalidOperationException("Initial seed completion could not be saved.");
        }

        /// <summary>
        /// Runs all services with no filter and no progress callback.
        /// </summary>
        public Task ExecuteAsync() => ExecuteAsync(null);

        /// <summary>
        /// These names are exactly what ValidateDataTypes accepts. They are the distinct DataTypes
        /// of seed services that report progress, plus "Customers" for the two models that add a
        /// customer step. Services without the progress interface contribute nothing.
        /// </summary>
        public IReadOnlyList<string> GetSeedDataTypes()
        {
            var dataTypes = HostManager.Host.Services.GetServices<IModuleSeedService>()
                .OfType<IModuleSeedProgressService>()
                .SelectMany(service => service.DataTypes)
                .Distinct(StringComparer.Ordinal)
                .ToList();
            if (databaseModel is "General" or "RetailSales")
                dataTypes.Add("Customers");

            return dataTypes;
        }

        /// <summary>
        /// A null selection means every seed service runs, and "Products" is left out of the data
        /// types each step reports.
        /// </summary>
        public Task ExecuteAsync(Action<StartupSeedProgress> progress)
            => ExecuteCoreAsync(null, progress);

        /// <summary>
        /// Returns "General" when no adjustment exists or the stored value is blank. A stored
        /// "Market" is converted using the stored product schema and written back, so later reads
        /// skip the conversion. The final value is validated, so an unknown stored code throws
        /// ArgumentException.
        /// </summary>
        public async Task<string> GetBusinessTypeAsync()
        {
            var adjustmentResult = await HostManager.GetRequiredService<IAdjustmentRepository>().GetAllAsync();
            if (!adjustmentResult.TryGetData(out var adjustments))
                throw new InvalidOperationException("Business setup settings could not be loaded.");

            var adjustment = adjustments.FirstOrDefault();
            if (adjustment == null)
                return "General";

            var propertyResult = await HostManager.GetRequiredService<IAdjustmentPropertyRepository>()
                .GetPropertiesAsync(adjustment.Id);
            if (!propertyResult.TryGetData(out var properties))
                throw new InvalidOperationException("Business type could not be loaded.");

            var businessType = properties.FirstOrDefault(item => item.Name == "Startup_BusinessType")?.Value;
            if (string.IsNullOrWhiteSpace(businessType))
                return "General";

            if (businessType == "Market")
            {
                var productSchema = properties.FirstOrDefault(item => item.Name == "Startup_MarketProductSchema")?.Value;
                businessType = LegacyBusinessTypeUpgrade.UpgradeBusinessType(businessType, productSchema);
                // False would mean no adjustment was found to write to, and it is treated as a
                // failure.
                if (!await SaveBusinessTypeAsync(businessType))
                    throw new InvalidOperationException("Business type upgrade could not be saved.");
            }

            ValidateBusinessType(businessType);
            return businessType;
        }

        /// <summary>
        /// Validation runs before any write, so an unknown code is never stored.
        /// </summary>
        public async Task<bool> SaveBusinessTypeAsync(string businessType)
        {
            ValidateBusinessType(businessType);
            return await SaveSetupPropertyAsync(
                "Startup_BusinessType",
                businessType,
                "Business type");
        }

        /// <summary>
        /// Setup properties belong to the first adjustment returned. Returns false when none
        /// exists. Returns true without writing when the stored value already equals the new one.
        /// Otherwise it adds or updates the property and throws if the write fails. settingName is
        /// used only in error messages.
        /// </summary>
        private static async Task<bool> SaveSetupPropertyAsync(string propertyName, string value, string settingName)
        {
            var adjustmentResult = await HostManager.GetRequiredService<IAdjustmentRepository>().GetAllAsync();
            if (!adjustmentResult.TryGetData(out var adjustments))
                throw new InvalidOperationException("Business setup settings could not be loaded.");

            var adjustment = adjustments.FirstOrDefault();
            if (adjustment == null)
                return false;

            var repository = HostManager.GetRequiredService<IAdjustmentPropertyRepository>();
            var propertyResult = await repository.GetPropertiesAsync(adjustment.Id);
            if (!propertyResult.TryGetData(out var properties))
                throw new InvalidOperationException($"{settingName} could not be loaded.");

            // Property names are compared exactly, including case.
            var property = properties.FirstOrDefault(item => item.Name == propertyName);
            if (property != null && property.Value == value)
                return true;

            if (property == null)
            {
                var addResult = await repository.AddAsync(
                    new AdjustmentPropertyEntity { AdjustmentId = adjustment.Id, Name = propertyName, Value = value });
                if (!addResult.IsSuccess)
                    throw new InvalidOperationException($"{settingName} could not be saved.");
            }
            else
            {
                property.Value = value;
                var updateResult = await repository.UpdateAsync(property.Id, property);
                if (!updateResult.IsSuccess)
                    throw new InvalidOperationException($"{settingName} could not be saved.");
            }

            return true;
        }

        private static void ValidateBusinessType(string businessType)
        {
            if (!BusinessTypeCodes.IsValid(businessType))
                throw new ArgumentException($"Unknown business type: {businessType}.", nameof(businessType));
        }

        /// <summary>
        /// Loads data packages for the selected types, then runs the seed. Package types are the
        /// selected names listed in some package service's PackageDataTypes. Dependencies are added
        /// even when not selected: Provinces for Districts, and ProductGroups and ProductBrands for
        /// Products. Example: selected {Products} gives [Products, ProductGroups, ProductBrands].
        /// </summary>
        public Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, string businessType,
            Action<StartupSeedProgress> progress)
        {
            ValidateBusinessType(businessType);
            ValidateDataTypes(selectedDataTypes);
            var selected = new HashSet<string>(selectedDataTypes, StringComparer.Ordinal);
            var requiredTypes = HostManager.Host.Services.GetServices<IModuleSeedService>()
                .OfType<IModuleSeedPackageService>()
                .SelectMany(service => service.PackageDataTypes)
                .Where(selected.Contains)
                .Distinct(StringComparer.Ordinal)
                .ToList();
            if (selected.Contains("Districts") && !requiredTypes.Contains("Provinces"))
                requiredTypes.Add("Provinces");

            if (selected.Contains("Products"))
            {
                foreach (var dependency in new[] { "ProductGroups", "ProductBrands" })
                    if (!requiredTypes.Contains(dependency))
                        requiredTypes.Add(dependency);
            }

            var packages = new Dictionary<string, SeedDataPackage>(StringComparer.Ordinal);
            // Splits the types into at most two groups: common types come from the "Common"
            // package and the rest from the business type's package. Every data type in a group
            // maps to the same package object, which lets history be recorded per package later.
            foreach (var group in requiredTypes.GroupBy(SeedDataPackage.IsCommonDataType))
            {
                var package = LoadPackage(group.Key ? "Common" : businessType, [.. group]);
                foreach (var dataType in group)
                    packages.Add(dataType, package);
            }

            // The map also holds dependency types, but only selected types choose services and
            // appear in history records.
            return ExecuteCoreAsync(selected, progress, packages);
        }

        /// <summary>
        /// Finds the package under the application's Files folder and extracts the zip. It checks
        /// each required JSON entry and then the Info metadata file. Any problem throws
        /// InvalidDataException naming the package.
        /// </summary>
        private static SeedDataPackage LoadPackage(string businessType, IReadOnlyCollection<string> requiredTypes)
        {
            var packageName = $"Obmerio.ZalnoRen.Lite.{businessType}.Data.zdtx";
            // Common paketi için Files altındaki alt klasör; diğerleri için BusinessType.
            var directory = businessType == "Common" ? "Common" : "BusinessType";
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", directory, packageName);
            if (!File.Exists(path))
                throw new InvalidDataException($"Business data package was not found: {path}.");

            (string path, byte[] bytes)[] files = Obmerio.Core.Helpers.Extraction.ExtractZip(path).ToArray();
            // Entries are looked up by file name alone, so two entries with the same name in
            // different folders, ignoring case, are rejected instead of one being picked silently.
            var duplicate = files.GroupBy(file => Path.GetFileName(file.path), StringComparer.OrdinalIgnoreCase)
                .FirstOrDefault(group => group.Count() > 1);
            if (duplicate != null)
                throw new InvalidDataException($"Duplicate file in {packageName}: {duplicate.Key}.");

            foreach (var dataType in requiredTypes)
            {
                var entryName = $"{dataType}.json";
                var entry = files.FirstOrDefault(file =>
                    string.Equals(Path.GetFileName(file.path), entryName, StringComparison.OrdinalIgnoreCase));
                // When no entry matches, FirstOrDefault returns a default tuple with null bytes,
                // so a missing file and an empty file both fail here.
                if (entry.bytes == null || entry.bytes.Length == 0)
                    throw new InvalidDataException($"Required data file was not found in {packageName}: {entryName}.");

                using var document = ParsePackageJson(entry.bytes, packageName, entryName);
                if (document.RootElement.ValueKind != System.Text.Json.JsonValueKind.Array ||
                    document.RootElement.GetArrayLength() == 0)
                    throw new InvalidDataException($"Data file must contain a nonempty array: {packageName}/{entryName}.");

                if (dataType == "ProductBrands")
                    ValidateProductBrands(document.RootElement, packageName, entryName);
            }

            var infoName = $"Obmerio.ZalnoRen.Lite.{businessType}.Data.Info.json";
            var info = files.FirstOrDefault(file =>
                string.Equals(Path.GetFileName(file.path), infoName, StringComparison.OrdinalIgnoreCase));
            if (info.bytes == null || info.bytes.Length == 0)
                throw new InvalidDataException($"Package metadata was not found: {packageName}.");

            using var infoDocument = ParsePackageJson(info.bytes, packageName, infoName);
            // For the "Common" package this requires the metadata BusinessType to be "Common";
            // only a "General" package may omit it.
            if (infoDocument.RootElement.ValueKind != System.Text.Json.JsonValueKind.Object ||
                (businessType != "General" &&
                 (!infoDocument.RootElement.TryGetProperty("BusinessType", out var businessTypeProperty) ||
                  businessTypeProperty.ValueKind != System.Text.Json.JsonValueKind.String ||
                  businessTypeProperty.GetString() != businessType)))
                throw new InvalidDataException($"Business type metadata does not match {packageName}.");

            if (infoDocument.RootElement.TryGetProperty("ProductSchema", out _))
                throw new InvalidDataException(
                    $"ProductSchema is not supported in independent business profiles: {packageName}/{infoName}.");

            // PublishTime must parse as a date-time offset with zero offset. A value ending in Z
            // passes; one with a +03:00 offset is rejected even though it is well formed.
            if (!infoDocument.RootElement.TryGetProperty("PublishTime", out var publishTime) ||
                publishTime.ValueKind != System.Text.Json.JsonValueKind.String ||
                !publishTime.TryGetDateTimeOffset(out var publishedAtUtc) ||
                publishedAtUtc == default ||
                publishedAtUtc.Offset != TimeSpan.Zero)
                throw new InvalidDataException(
                    $"Package publish time must be a valid UTC timestamp: {packageName}/{infoName}.");

            var package = new SeedDataPackage(
                businessType,
                packageName,
                Array.AsReadOnly(files),
                publishedAtUtc);

            // Product validation reads the complete package and runs only when Products is among
            // the required types.
            if (requiredTypes.Contains("Products"))
                ProductSeedValidation.ReadAndValidate(package);

            return package;
        }

        /// <summary>
        /// Each record must be an object with a string BrandName and a boolean IsActive. Names must
        /// be 1 to 255 characters, have no surrounding whitespace, and be unique ignoring case, so
        /// "Acme" followed by "ACME" throws. At least one active record must be named "MARKA YOK",
        /// in any case.
        /// </summary>
        private static void ValidateProductBrands(System.Text.Json.JsonElement records, string packageName, string entryName)
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var hasActiveNoBrand = false;
            foreach (var item in records.EnumerateArray())
            {
                if (item.ValueKind != System.Text.Json.JsonValueKind.Object ||
                    !item.TryGetProperty("BrandName", out var brandName) ||
                    brandName.ValueKind != System.Text.Json.JsonValueKind.String ||
                    !item.TryGetProperty("IsActive", out var isActive) ||
                    isActive.ValueKind is not (System.Text.Json.JsonValueKind.True or System.Text.Json.JsonValueKind.False))
                    throw new InvalidDataException($"BrandName and boolean IsActive are required: {packageName}/{entryName}.");

                var name = brandName.GetString();
                if (string.IsNullOrWhiteSpace(name) || name.Length > 255 || name != name.Trim() ||
                    !names.Add(name))
                    throw new InvalidDataException(
                        $"BrandName must be unique, trimmed and contain 1-255 characters: {packageName}/{entryName}.");

                if (string.Equals(name, "MARKA YOK", StringComparison.OrdinalIgnoreCase) &&
                    isActive.GetBoolean())
                    hasActiveNoBrand = true;
            }

            if (!hasActiveNoBrand)
                throw new InvalidDataException(
                    $"An active MARKA YOK brand is required: {packageName}/{entryName}.");
        }

        /// <summary>
        /// Decodes the bytes as UTF-8 and strips leading BOM characters before parsing. JSON errors
        /// are rethrown as InvalidDataException carrying the package and entry names, so every
        /// package error has one type. The caller disposes the returned document.
        /// </summary>
        private static System.Text.Json.JsonDocument ParsePackageJson(byte[] content, string packageName, string entryName)
        {
            try
            {
                // BOM'lu UTF-8 içerik de kabul edilir.
                return System.Text.Json.JsonDocument.Parse(System.Text.Encoding.UTF8.GetString(content).TrimStart('\uFEFF'));
            }
            catch (System.Text.Json.JsonException exception)
            {
                throw new InvalidDataException(
                    $"Invalid JSON in {packageName}/{entryName}: {exception.Message}",
                    exception);
            }
        }

        /// <summary>
        /// No packages are passed, so package-capable services use their plain list overload.
        /// </summary>
        public Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, Action<StartupSeedProgress> progress)
        {
            ValidateDataTypes(selectedDataTypes);
            return ExecuteCoreAsync(new HashSet<string>(selectedDataTypes, StringComparer.Ordinal), progress);
        }

        /// <summary>
        /// Null throws ArgumentNullException. The ordinal comparison treats case differences as
        /// unknown names, and every unknown name is listed. An empty selection passes and then runs
        /// no steps.
        /// </summary>
        private void ValidateDataTypes(IReadOnlyCollection<string> selectedDataTypes)
        {
            ArgumentNullException.ThrowIfNull(selectedDataTypes);
            var unknown = selectedDataTypes.Except(GetSeedDataTypes(), StringComparer.Ordinal).ToArray();
            if (unknown.Length > 0)
                throw new ArgumentException($"Unknown seed data types: {string.Join(", ", unknown)}.", nameof(selectedDataTypes));
        }

        /// <summary>
        /// Builds the step list first, then runs the steps in order, reporting progress before,
        /// during and after each one.
        /// </summary>
        private async Task ExecuteCoreAsync(IReadOnlySet<string>? selectedDataTypes, Action<StartupSeedProgress>? progress,
            IReadOnlyDictionary<string, SeedDataPackage>? packages = null)
        {
            var allSeeds = HostManager.Host.Services.GetServices<IModuleSeedService>();
            // With a null selection every service runs, including those without the progress
            // interface. Otherwise only progress services that list at least one selected type
            // run. The seed overload is chosen per service. A service without the progress
            // interface runs the parameterless SeedAsync, which can happen only when the selection
            // is null. With no selection, the service receives only the callback. A package
            // service with a loaded package runs the package overload with the package of its
            // first selected package type. All other services run the list overload.
            var steps = allSeeds
                .Where(service => selectedDataTypes == null || service is IModuleSeedProgressService progressService &&
                    progressService.DataTypes.Any(selectedDataTypes.Contains))
                .Select(service => (
                    Name: service.GetType().Name,
                    DataTypes: service is IModuleSeedProgressService providedProgress
                        ? providedProgress.DataTypes.Where(key => selectedDataTypes == null
                            ? key != "Products"
                            : selectedDataTypes.Contains(key)).ToArray()
                        : Array.Empty<string>(),
                    Seed: (Func<Action<SeedDataProgress>?, Task>)(dataProgress => service is IModuleSeedProgressService progressService
                        ? (selectedDataTypes == null
                            ? progressService.SeedAsync(dataProgress)
                            : (packages != null && service is IModuleSeedPackageService packageService &&
                               packageService.PackageDataTypes.FirstOrDefault(selectedDataTypes.Contains) is { } packageType
                                ? packageService.SeedAsync(
                                    [.. progressService.DataTypes.Where(selectedDataTypes.Contains)],
                                    packages[packageType],
                                    dataProgress)
                                : progressService.SeedAsync(
                                    [.. progressService.DataTypes.Where(selectedDataTypes.Contains)],
                                    dataProgress)))
                        : service.SeedAsync())))
                .ToList();

            // Customer steps are appended after the module steps, so they run last.
            if (databaseModel == "General")
            {
                if (selectedDataTypes == null || selectedDataTypes.Contains("Customers"))
                    steps.Add(("GeneralCustomer", ["Customers"], InitGeneralCustomer));
            }

            if (databaseModel == "RetailSales")
            {
                if (selectedDataTypes == null || selectedDataTypes.Contains("Customers"))
                    steps.Add(("RetailCustomer", ["Customers"], InitRetailCustomer));
            }

            // Before any seeding, one start event is sent, followed by a Waiting event for every
            // data type of every step. This lets a listener show the full plan up front.
            progress?.Invoke(new StartupSeedProgress(0, steps.Count, string.Empty));
            foreach (var step in steps)
                foreach (var dataType in step.DataTypes)
                    progress?.Invoke(new StartupSeedProgress(0, steps.Count, step.Name,
                        new SeedDataProgress(dataType, 0, 0, SeedDataProgressState.Waiting)));

            // Holds the last state reported for each data type across all steps.
            var dataStates = new Dictionary<string, SeedDataProgressState>(StringComparer.Ordinal);
            var recordedPackages = new HashSet<SeedDataPackage>();
            for (var index = 0; index < steps.Count; index++)
            {
                var step = steps[index];
                // Copied so the callback reports the number of steps finished before this one.
                var completedSteps = index;
                progress?.Invoke(new StartupSeedProgress(index, steps.Count, step.Name));
                await step.Seed(dataProgress =>
                {
                    dataStates[dataProgress.ResourceKey] = dataProgress.State;
                    progress?.Invoke(new StartupSeedProgress(completedSteps, steps.Count, step.Name, dataProgress));
                });

                // After each step, every package not yet recorded is checked. Once all of its
                // selected data types are Completed, it is saved to the installation history once.
                // For example, a package holding Products, ProductGroups and ProductBrands with
                // only Products selected is recorded with [Products] as soon as Products
                // completes. A package whose types were all added only as dependencies gets an
                // empty list and is never recorded.
                if (packages != null)
                {
                    foreach (var package in packages.Values.Distinct().Where(package => !recordedPackages.Contains(package)))
                    {
                        var dataTypes = packages
                            .Where(pair => pair.Value == package && selectedDataTypes.Contains(pair.Key))
                            .Select(pair => pair.Key)
                            .ToArray();
                        if (dataTypes.Length > 0 &&
                            dataTypes.All(key => dataStates.TryGetValue(key, out var state) &&
                                state == SeedDataProgressState.Completed))
                        {
                            await HostManager.GetRequiredService<IPackageInstallationHistory>()
                                .SaveAsync(new PackageInstallationInfo(
                                    package.PackageCode,
                                    package.FileName,
                                    DateTimeOffset.UtcNow,
                                    package.PublishedAtUtc,
                                    dataTypes));
                            recordedPackages.Add(package);
                        }
                    }
                }

                // Reports index + 1 steps finished after this step.
                progress?.Invoke(new StartupSeedProgress(index + 1, steps.Count, step.Name));
            }
        }

        public Task InitGeneralCustomer() => InitGeneralCustomer(null);

        /// <summary>
        /// Finds an existing customer whose code is "general" in any case and reports it as
        /// Completed with its name, so a second run adds nothing. A failed customer load or a
        /// missing active group reports Failed instead of throwing. Otherwise it adds the customer
        /// and reports the result of the insert.
        /// </summary>
        private async Task InitGeneralCustomer(Action<SeedDataProgress>? progress)
        {
            progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Running));
            var repository = HostManager.GetRequiredService<ICustomerRepository>();
            var customersResult = await repository.GetAllAsync();
            if (!customersResult.TryGetData(out var customers))
            {
                progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Failed));
                return;
            }

            var existing = customers.FirstOrDefault(w => string.Equals(w.CustomerCode, "general", StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                progress?.Invoke(new SeedDataProgress("Customers", 1, 1, SeedDataProgressState.Completed,
                    existing.CustomerName));
                return;
            }

            var defaultCustomerGroupId = await GetDefaultCustomerGroupIdAsync();
            if (defaultCustomerGroupId == null)
            {
                progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Failed));
                return;
            }

            var result = await repository.AddAsync(new CustomerEntity
            {
                CustomerCode = "GENERAL",
                CustomerName = "Test Müşteri",
                CustomerType = "Buyer",
                CustomerStatu = "Active",
                CustomerGroupId = defaultCustomerGroupId
            });
            progress?.Invoke(new SeedDataProgress("Customers", 1, 1,
                result.IsSuccess ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        }

        public Task InitRetailCustomer() => InitRetailCustomer(null);

        /// <summary>
        /// Follows the same path as InitGeneralCustomer, using the code "retail".
        /// </summary>
        private async Task InitRetailCustomer(Action<SeedDataProgress>? progress)
        {
            progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Running));
            var repository = HostManager.GetRequiredService<ICustomerRepository>();
            var customersResult = await repository.GetAllAsync();
            if (!customersResult.TryGetData(out var customers))
            {
                progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Failed));
                return;
            }

            var existing = customers.FirstOrDefault(w => string.Equals(w.CustomerCode, "retail", StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                progress?.Invoke(new SeedDataProgress("Customers", 1, 1, SeedDataProgressState.Completed,
                    existing.CustomerName));
                return;
            }

            var defaultCustomerGroupId = await GetDefaultCustomerGroupIdAsync();
            if (defaultCustomerGroupId == null)
            {
                progress?.Invoke(new SeedDataProgress("Customers", 0, 1, SeedDataProgressState.Failed));
                return;
            }

            var result = await repository.AddAsync(new CustomerEntity
            {
                CustomerCode = "RETAIL",
                CustomerName = "Perakende Müşteri",
                CustomerType = "Buyer",
                CustomerStatu = "Active",
                CustomerGroupId = defaultCustomerGroupId
            });
            progress?.Invoke(new SeedDataProgress("Customers", 1, 1,
                result.IsSuccess ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        }

        /// <summary>
        /// Returns the first active group, in repository order, whose trimmed name matches a listed
        /// name ignoring case; otherwise the first active group. Returns null when the load fails
        /// or no group is active. Example: [inactive "GENEL", active "Default"] returns the Id of
        /// "Default".
        /// </summary>
        private static async Task<Guid?> GetDefaultCustomerGroupIdAsync()
        {
            var groups = await HostManager.GetRequiredService<ICustomerGroupRepository>().GetAllAsync();
            if (!groups.TryGetData(out var groupList))
                return null;

            var preferredNames = new[] { "GENEL", "GENERAL", "VARSAYILAN", "DEFAULT" };
            var group = groupList.FirstOrDefault(group => group.IsActive &&
                preferredNames.Contains(group.GroupName?.Trim(), StringComparer.OrdinalIgnoreCase));
            return group?.Id ?? groupList.FirstOrDefault(group => group.IsActive)?.Id;
        }
    }
}
