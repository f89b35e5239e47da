/*
 * Hosts one add, edit, copy or view child view model inside a window. InitializeAsync first
 * disposes any previous child and then builds a new one by name through a factory taken from
 * HostManager. It picks the title key and IsNew from the CrudViewMode, passes the mode and a
 * back-reference to the child, and copies the child's save and close commands onto the window.
 * IsInitialized is cleared at the start and set again only at the end, so it reads true only once
 * the child is fully wired. Dispose releases the current child before the base.
 */
using System.Windows;
using System.Windows.Input;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using DevExpress.Mvvm.DataAnnotations;

namespace Obmerio.Wpf.ViewModels
{
    public class AddOrEditWindowViewModel : LocalizableBase, IWindowDimensions
    {
        /// <summary>
        /// The factory is not cached: every read of this property asks HostManager again.
        /// </summary>
        private IViewModelFactory _viewModelFactory => HostManager.GetRequiredService<IViewModelFactory>();

        private bool isNew;
        private AddOrEditViewModelBase currentViewModel;
        private bool isLoggedIn;
        private CrudViewMode crudViewMode;
        private string titleResourceKey;

        public AddOrEditWindowViewModel()
        {

        }

        /// <summary>
        /// Width and Height both start at 400, and their fields are declared next to the opposite
        /// property.
        /// </summary>
        double height = 400;
        public double Width { get => width; set => SetProperty(ref width, value); }
        double width = 400;
        public double Height { get => height; set => SetProperty(ref height, value); }
        /// <summary>
        /// Title has no backing field of its own and is looked up in L on every read, so the
        /// TitleResourceKey setter raises the change for it.
        /// </summary>
        public string Title { get =>L[titleResourceKey]; }
        public bool IsNew { get => isNew; set => SetProperty(ref isNew, value); }
        public CrudViewMode CrudViewMode { get => crudViewMode; set => SetProperty(ref crudViewMode, value); }
        public string TitleResourceKey { get => titleResourceKey;
            set
            {
                SetProperty(ref titleResourceKey, value);
                OnPropertyChanged(nameof(Title));
            }
        }

        
        public bool IsLoggedIn { get => isLoggedIn; set => SetProperty(ref isLoggedIn, value); }
        public AddOrEditViewModelBase CurrentViewModel { get => currentViewModel; set => SetProperty(ref currentViewModel, value); }
        public ICommand Save { get; set; }
        public ICommand CloseCommand { get; set; }
        public async Task InitializeAsync(string viewModelName, CrudViewMode crudViewMode = CrudViewMode.Add)
        {
            CurrentViewModel?.Dispose();
            IsInitialized = false;

            IsLoggedIn = true;
            CrudViewMode = crudViewMode;

            CurrentViewModel = _viewModelFactory.CreateViewModel(viewModelName); 
            // Add and Copy set IsNew to true, while Edit and View set it to false. For example,
            // Copy uses DuplicateTitleResourceKey with IsNew true. A mode outside these four cases
            // leaves the previous title key and IsNew unchanged.
            switch (crudViewMode)
            {
                case CrudViewMode.Add:
                    TitleResourceKey = CurrentViewModel.AddNewTitleResourceKey;
                    IsNew = true;
                    break;
                case CrudViewMode.Edit:
                    TitleResourceKey = CurrentViewModel.EditTitleResourceKey;
                    IsNew = false;
                    break;
                case CrudViewMode.Copy:
                    TitleResourceKey = CurrentViewModel.DuplicateTitleResourceKey;
                    IsNew = true;
                    break;
                case CrudViewMode.View:
                    TitleResourceKey = CurrentViewModel.ViewTitleResourceKey;
                    IsNew = false;
                    break;
            }
            // The child gets the mode and a back-reference to this window only after the title is
            // chosen.
            CurrentViewModel.CrudViewMode = crudViewMode;
            CurrentViewModel.WindowViewModel = this;

            // Save and CloseCommand are auto-properties that raise no change notification, so a
            // binding that read them before this point is not refreshed.
            Save = CurrentViewModel.SaveAndExitCommand;
            CloseCommand = CurrentViewModel.CloseCommand;
            IsInitialized = true;
            // Nothing here awaits real work, so the method finishes synchronously.
            await Task.CompletedTask;
        }
        public override void Dispose()
        {
            CurrentViewModel?.Dispose();
            base.Dispose();
        }
    }
}
