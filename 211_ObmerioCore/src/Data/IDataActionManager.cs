/*
 * Contract for asynchronously reacting to DataActionEventArgs change notifications.
 */
namespace Obmerio.Core.Data;
using System.Threading.Tasks;

public interface IDataActionManager
{
    Task OnDataChanged(object sender, DataActionEventArgs e);
}
