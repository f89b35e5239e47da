/*
 * Asynchronous initialisation of the main view model against a given main window.
 */
using System.Threading.Tasks;

namespace Obmerio.Wpf.Abstractions.Services;

public interface IMainViewModel
{
    Task InitializeAsync(IMainWindow window);
}
