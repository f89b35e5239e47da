/*
 * Seeds a single default warehouse when the "Warehouse" data type is selected, and reports
 * progress as one step. It first asks the warehouse repository for an existing default. If one
 * exists it stops with a completed report, so repeated runs add no duplicates. Otherwise it adds a
 * central, active warehouse and reports completion or failure based on the add response. The two
 * short overloads pass the full DataTypes list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Repositories
{
    public class WarehouseSeedService : IModuleSeedProgressService
    {
        /// <summary>
        /// Both logger properties resolve from the host container on each access, so each log call
        /// creates a new logger.
        /// </summary>
        private ILoggerFactory _loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();

        private ILogger _logger => _loggerFactory.CreateLogger<WarehouseSeedService>();

        /// <summary>
        /// This is the only data type the service handles. The selection check looks for entry 0.
        /// </summary>
        public IReadOnlyList<string> DataTypes { get; } = new[] { "Warehouse" };

        public Task SeedAsync() => SeedAsync(DataTypes, null);

        public Task SeedAsync(Action<SeedDataProgress> progress) => SeedAsync(DataTypes, progress);

        public async Task SeedAsync(
            IReadOnlyCollection<string> selectedDataTypes,
            Action<SeedDataProgress> progress)
        {
            if (selectedDataTypes == null)
            {
                throw new ArgumentNullException(nameof(selectedDataTypes));
            }

            // A selection without "Warehouse" does nothing and sends no progress reports.
            if (!selectedDataTypes.Contains(DataTypes[0]))
            {
                return;
            }

            // Starting is reported before the repository is resolved.
            progress?.Invoke(new SeedDataProgress("Warehouse", 0, 1, SeedDataProgressState.Starting, null));
            IWarehouseDefinitionRepository warehouseRepository = HostManager.GetRequiredService<IWarehouseDefinitionRepository>();

            WarehouseDefinitionEntity existingWarehouse = await warehouseRepository.GetDefaultWarehouseAsync();
            if (existingWarehouse != null)
            {
                _logger.LogInformation("Warehouse seed skipped. Default warehouse already exists: {Code}.", existingWarehouse.Code);
                progress?.Invoke(new SeedDataProgress("Warehouse", 1, 1, SeedDataProgressState.Completed, existingWarehouse.Name));
                return;
            }

            // Failure is read from the response rather than caught as an exception. CreatedDate
            // uses local time.
            var response = await warehouseRepository.AddAsync(new WarehouseDefinitionEntity
            {
                Code = "MERKEZ",
                Name = "Merkez Depo",
                WarehouseType = "Central",
                IsDefault = true,
                WarehouseStatu = "Active",
                CreatedDate = DateTime.Now
            }, true);

            // The final report is sent before logging, and its state depends on whether the add
            // succeeded.
            progress?.Invoke(new SeedDataProgress(
                "Warehouse",
                1,
                1,
                response.IsSuccess ? SeedDataProgressState.Completed : SeedDataProgressState.Failed,
                "Merkez Depo"));

            if (response.IsSuccess)
            {
                _logger.LogInformation("Warehouse seed completed. Default warehouse created.");
            }
            else
            {
                _logger.LogWarning("Warehouse seed failed: {Message}.", response.Message);
            }
        }
    }
}
