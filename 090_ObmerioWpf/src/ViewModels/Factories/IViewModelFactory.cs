/*
 * Declares a factory that turns a view-type string into a list, add-or-edit, simple, simple CRUD
 * or empty view model; implementations decide which strings map to which types.
 */
using Obmerio.Wpf.ViewModels;

namespace Obmerio.Wpf.ViewModels.Factories;

public interface IViewModelFactory
{
    ListOfViewModelBase CreateListViewModel(string viewType);

    AddOrEditViewModelBase CreateViewModel(string viewType);
    Obmerio.Wpf.Abstractions.ViewModels.SimpleViewModel CreateSimpleViewModel(string viewType);
    Obmerio.Wpf.ViewModels.SimpleCrudViewModel CreateSimpleCrudViewModel(string viewType);
    Obmerio.Wpf.ViewModels.EmptyViewModel CreateEmptyViewModel(string viewType);
}
