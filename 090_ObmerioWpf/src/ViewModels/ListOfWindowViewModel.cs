/*
 * Window hosting a list view model chosen by name. Initialize disposes the previous child and
 * creates the new one through the factory. It then copies the child's ReadData and ClosingCommand
 * onto the window and gives the child a back-reference, with IsInitialized cleared before this
 * work and set after it. Title reads the child's list title key through L, so it needs a current
 * child.
 */
using System.Windows;
using System.Windows.Input;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.Wpf.ViewModels
{
    public class ListOfWindowViewModel : LocalizableBase, IWindowDimensions
    {
        private readonly IViewModelFactory _viewModelFactory;

        private ListOfViewModelBase currentViewModel;
        private bool isLoggedIn;

        public ListOfWindowViewModel(IViewModelFactory viewModelFactory = null)
        {
            // Uses the injected factory when one is given, and otherwise one resolved from
            // HostManager.
            _viewModelFactory = viewModelFactory?? HostManager.GetService<IViewModelFactory>();
        }


        double height = 400;
        public double Width { get => width; set => SetProperty(ref width, value); }
        double width = 400;
        public double Height { get => height; set => SetProperty(ref height, value); }
        public string Title { get => L[CurrentViewModel.ListTitleResourceKey]; }
        
        public bool IsLoggedIn { get => isLoggedIn; set => SetProperty(ref isLoggedIn, value); }
        public ListOfViewModelBase CurrentViewModel { get => currentViewModel; set => SetProperty(ref currentViewModel, value); }
        public ICommand ReadData { get; set; }
        public ICommand ClosingCommand { get; set; }

        public void Initialize(string viewModelName)
        {
            CurrentViewModel?.Dispose();
            IsInitialized = false;

            IsLoggedIn = true;
            
            CurrentViewModel = _viewModelFactory.CreateListViewModel(viewModelName);
            
            // ReadData and ClosingCommand are plain properties without change notification, so
            // they are copied once per Initialize.
            ReadData = CurrentViewModel?.ReadData;
            ClosingCommand = CurrentViewModel?.ClosingCommand;
            
            CurrentViewModel.WindowViewModel = this;

      
            IsInitialized = true;
        }
        public override void Dispose()
        {
            CurrentViewModel?.Dispose();
            base.Dispose();
        }
    }
}
