/*
 * Seeds the single "OrganizationInfo" data type by copying values from the application
 * configuration into an adjustment record. If a record exists, the first one is overwritten and
 * updated. Otherwise a new one is created and added. Services come from HostManager, and progress
 * is reported through an optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.Abstractions.Data;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Repositories;

public class AdjustmentSeedService : IModuleSeedProgressService, IModuleSeedService
{
    /// <summary>
    /// These properties ask HostManager on every access, so each use gets whatever the host
    /// currently provides, and the logger is created anew each time.
    /// </summary>
    private IConfiguration configuration => HostManager.GetRequiredService<IConfiguration>();
    private ILoggerFactory loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger logger => loggerFactory.CreateLogger<AdjustmentSeedService>();

    /// <summary>
    /// Only one data type is listed, and SeedAsync tests for it through index 0.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } = new[]
    {
        "OrganizationInfo"
    };

    public Task SeedAsync()
    {
        return SeedAsync(DataTypes, null);
    }

    public Task SeedAsync(Action<SeedDataProgress> progress)
    {
        return SeedAsync(DataTypes, progress);
    }

    /// <summary>
    /// A selection without "OrganizationInfo" does nothing and reports no progress. A null progress
    /// callback is allowed because every report uses the null-conditional call.
    /// </summary>
    public async Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress> progress)
    {
        if (selectedDataTypes == null)
        {
            throw new ArgumentNullException(nameof(selectedDataTypes));
        }

        if (selectedDataTypes.Contains(DataTypes[0]))
        {
            progress?.Invoke(new SeedDataProgress(
                "OrganizationInfo",
                0,
                1,
                SeedDataProgressState.Running));

            var adjustmentRepository = HostManager.GetRequiredService<IAdjustmentRepository>();
            var existingResult = await adjustmentRepository.GetAllAsync();
            // If loading fails, the seed stops before any write and reports Failed with 0 of 1
            // done.
            if (!existingResult.TryGetData(out var existingAdjustments))
            {
                logger.LogWarning("Adjustment seed skipped. Existing adjustments could not be loaded.");
                progress?.Invoke(new SeedDataProgress(
                    "OrganizationInfo",
                    0,
                    1,
                    SeedDataProgressState.Failed));
                return;
            }

            // Only the first existing record is updated, and any others are left as they are.
            if (existingAdjustments.Any())
            {
                var adjustmentEntity = existingAdjustments.First();
                // Bind copies configuration keys that match property names onto the entity.
                // Properties with no matching key keep their stored values.
                configuration.Bind(adjustmentEntity);
                var updateResult = await adjustmentRepository.UpdateAsync(adjustmentEntity.Id, adjustmentEntity, true);
                // The progress label uses BusinessName and falls back to CompanyName when it is
                // null.
                progress?.Invoke(new SeedDataProgress(
                    "OrganizationInfo",
                    1,
                    1,
                    updateResult.IsSuccess ? SeedDataProgressState.Success : SeedDataProgressState.Failed,
                    adjustmentEntity.BusinessName ?? adjustmentEntity.CompanyName));

                if (updateResult.IsSuccess)
                {
                    logger.LogInformation("Adjustment seed updated existing adjustment. AdjustmentId: {AdjustmentId}.", adjustmentEntity.Id);
                }
                else
                {
                    logger.LogWarning(updateResult.Exception, "Adjustment seed update failed. AdjustmentId: {AdjustmentId}, message: {Message}.", adjustmentEntity.Id, updateResult.Message);
                }

                return;
            }

            // With no existing records, a fresh entity filled only from configuration is added.
            var adjustmentEntity2 = new AdjustmentEntity();
            configuration.Bind(adjustmentEntity2);

            var saveResult = await adjustmentRepository.AddAsync(adjustmentEntity2, true);
            // A failed add is reported as Failed in the progress callback, but nothing is logged
            // for it.
            var saved = saveResult.TryEnsureSuccess();
            progress?.Invoke(new SeedDataProgress(
                "OrganizationInfo",
                1,
                1,
                saved ? SeedDataProgressState.Success : SeedDataProgressState.Failed,
                adjustmentEntity2.BusinessName ?? adjustmentEntity2.CompanyName));

            if (saved)
            {
                logger.LogInformation("Adjustment seed created initial adjustment record.");
            }
        }
    }
}
