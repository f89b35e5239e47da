/*
 * Delegate that builds a new view model derived from BindableBase, taking no arguments.
 */
namespace Obmerio.Core.ViewModels
{
   
    public delegate TViewModel CreateViewModel<TViewModel>() where TViewModel : BindableBase;
}
