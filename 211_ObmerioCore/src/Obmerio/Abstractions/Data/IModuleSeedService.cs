/*
 * Contract for a module's asynchronous data seeding.
 */
using System.Threading.Tasks;

namespace Obmerio.Abstractions.Data
{
    public interface IModuleSeedService
    {
        Task SeedAsync();
    }
}
