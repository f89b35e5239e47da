/*
 * Maps a view name to a view-model type through HostManager, resolves that type from the service
 * container and returns it as the base class the caller asked for. A null name throws
 * ArgumentNullException, and a name with no registered type throws ArgumentException.
 */
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.ZalnoRen.Desktop.ViewModels.Factories;

public class ViewModelFactory : IViewModelFactory
{
    public AddOrEditViewModelBase CreateViewModel(string viewType)
    {
        ArgumentNullException.ThrowIfNull(viewType, nameof(viewType));

        // Lookup is by view name; a null result means no view-model type is registered for this
        // view.
        Type? viewModelType = HostManager.GetViewModelType(viewType);

        if (viewModelType is not null)
        {
            // The as cast yields null rather than an exception when the resolved object does not
            // derive from AddOrEditViewModelBase. The list, simple and empty variants below behave
            // the same way for their own base types.
            return HostManager.GetRequiredService(viewModelType) as AddOrEditViewModelBase;
        }

        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }

    public ListOfViewModelBase CreateListViewModel(string viewType)
    {
        ArgumentNullException.ThrowIfNull(viewType, nameof(viewType));

        Type? viewModelType = HostManager.GetViewModelType(viewType);

        if (viewModelType is not null)
        {
            return HostManager.GetRequiredService(viewModelType) as ListOfViewModelBase;
        }

        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }

    public SimpleCrudViewModel CreateSimpleCrudViewModel(string viewType)
    {
        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }

    public SimpleViewModel CreateSimpleViewModel(string viewType)
    {
        ArgumentNullException.ThrowIfNull(viewType, nameof(viewType));

        var viewModelType = HostManager.GetViewModelType(viewType);

        if (viewModelType is not null)
        {
            return HostManager.GetRequiredService(viewModelType) as SimpleViewModel;
        }

        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }

    public EmptyViewModel CreateEmptyViewModel(string viewType)
    {
        ArgumentNullException.ThrowIfNull(viewType, nameof(viewType));


        var viewModelType = HostManager.GetViewModelType(viewType);

        if (viewModelType is not null)
        {
            return HostManager.GetRequiredService(viewModelType) as EmptyViewModel;
        }
        // "Progress" is reached only when no type is registered under that name; it is then
        // resolved directly as ProgressViewModel.
        if (viewType == "Progress")
        {
            return HostManager.GetRequiredService<ProgressViewModel>();
        }

        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }
}
