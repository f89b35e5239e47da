/*
 * Abstract base for CRUD view models that exposes a DataAction event and resolves ICurrentUser
 * from HostManager on each read.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public abstract class CrudViewModel : SimpleViewModelBase
{
    public event DataActionEventHandler DataAction;
    public ICurrentUser CurrentUser { get => HostManager.GetRequiredService<ICurrentUser>(); }
    public CrudViewModel() : base(null)
    {
    }
}
