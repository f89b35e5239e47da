/*
 * The constructor and Init both have empty bodies, so creating this service and awaiting Init
 * change no data, and nothing here reads the factory property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Domain.Interfaces;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services
{
    public class InitialRetailDataService
    {
        /// <summary>
        /// Looked up through HostManager on each access rather than held in a field.
        /// </summary>
        IRuntimeDbContextFactory _contextFactory => HostManager.GetRequiredService<IRuntimeDbContextFactory>();
        public InitialRetailDataService()
        {
        }

        public async Task Init()
        {
        }
    }
}
