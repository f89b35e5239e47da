/*
 * Exposes the startup setup and seeding operations by passing each call straight to the injected
 * startup repository, with no logic of its own. Callers can check whether setup is required,
 * initialize, read or save a business type, list the seed data types, and run seeding. Seeding can
 * also take a chosen set of data types, a business type and a progress callback.
 */
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Startup.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Startup.Application.Startups
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Obmerio.ZalnoRen.Lite.Core.Common;

    public class StartupAppService : IStartupAppService
    {
        /// <summary>
        /// This is the only state, set once in the constructor and used by every method.
        /// </summary>
        private readonly IStartupRepository startupRepository;

        public StartupAppService(IStartupRepository startupRepository)
        {
            this.startupRepository = startupRepository;
        }

        public Task<bool> IsSetupRequiredAsync()
        {
            return this.startupRepository.IsSetupRequiredAsync();
        }

        public Task InitializeAsync()
        {
            return this.startupRepository.InitializeAsync();
        }

        public Task ExecuteAsync()
        {
            return this.startupRepository.ExecuteAsync();
        }

        /// <summary>
        /// The ExecuteAsync overloads differ only in which arguments they forward, and each returns
        /// the repository's task as is, without awaiting it.
        /// </summary>
        public Task ExecuteAsync(System.Action<StartupSeedProgress> progress)
        {
            return this.startupRepository.ExecuteAsync(progress);
        }

        public IReadOnlyList<string> GetSeedDataTypes()
        {
            return this.startupRepository.GetSeedDataTypes();
        }

        public Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, System.Action<StartupSeedProgress> progress)
        {
            return this.startupRepository.ExecuteAsync(selectedDataTypes, progress);
        }

        public Task<string> GetBusinessTypeAsync()
        {
            return this.startupRepository.GetBusinessTypeAsync();
        }

        public Task<bool> SaveBusinessTypeAsync(string businessType)
        {
            return this.startupRepository.SaveBusinessTypeAsync(businessType);
        }

        public Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, string businessType, System.Action<StartupSeedProgress> progress)
        {
            return this.startupRepository.ExecuteAsync(selectedDataTypes, businessType, progress);
        }
    }
}
