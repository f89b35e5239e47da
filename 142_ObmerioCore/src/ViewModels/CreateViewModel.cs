/*
 * Declares a factory delegate that produces a BindableBase-derived view model.
 */
namespace Obmerio.Core.ViewModels
{
    public delegate TViewModel CreateViewModel<TViewModel>() where TViewModel : BindableBase;
}
