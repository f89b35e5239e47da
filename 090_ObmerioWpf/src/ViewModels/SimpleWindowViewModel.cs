/*
 * Window hosting a simple view model chosen by name. Initialize disposes the previous child and
 * creates the new one through the injected factory, or through one resolved from HostManager.
 * IsInitialized is cleared before that work and set after it. Unlike the add/edit and list
 * windows, it wires up no commands and no back-reference to the child.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.Wpf.ViewModels
{
    public class SimpleWindowViewModel : LocalizableBase, IWindowDimensions
    {
        private readonly IViewModelFactory _viewModelFactory;

        private SimpleViewModel currentViewModel;
        private bool isLoggedIn;

        public SimpleWindowViewModel(IViewModelFactory viewModelFactory = null)
        {
            _viewModelFactory = viewModelFactory ?? HostManager.GetService<IViewModelFactory>();
        }

        /// <summary>
        /// Width and Height both start at 400.
        /// </summary>
        double height = 400;
        public double Width { get => width; set => SetProperty(ref width, value); }
        double width = 400;
        public double Height { get => height; set => SetProperty(ref height, value); }
        /// <summary>
        /// Reads the child's title key through L, and with no child the key passed to the lookup is
        /// null.
        /// </summary>
        public string Title { get => L[CurrentViewModel?.TitleResourceKey]; }
        public bool IsLoggedIn { get => isLoggedIn; set => SetProperty(ref isLoggedIn, value); }
        public SimpleViewModel CurrentViewModel { get => currentViewModel; set => SetProperty(ref currentViewModel, value); }

        public void Initialize(string viewModelName)
        {
            CurrentViewModel?.Dispose();
            IsInitialized = false;
            IsLoggedIn = true;

            CurrentViewModel = _viewModelFactory.CreateSimpleViewModel(viewModelName);
            IsInitialized = true;
        }
        public override void Dispose()
        {
            CurrentViewModel?.Dispose();
            base.Dispose();
        }
    }
}
