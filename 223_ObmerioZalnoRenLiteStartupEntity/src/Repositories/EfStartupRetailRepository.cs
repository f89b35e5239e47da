/*
 * Repository shell with access to a runtime database context factory; its constructor and Init do
 * no work.
 */
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories
{
    public class EfStartupRetailRepository
    {
        /// <summary>
        /// Expression-bodied, so each read resolves the factory from the host again.
        /// </summary>
        Obmerio.EntityFrameworkCore.Generic.IRuntimeDbContextFactory _contextFactory =>
            Obmerio.Core.Common.HostManager.GetRequiredService<Obmerio.EntityFrameworkCore.Generic.IRuntimeDbContextFactory>();


        public EfStartupRetailRepository() { }



        public async Task Init() { }


    }

}
