/*
 * Window-level view model for an EmptyViewModel child that exposes a size and two events.
 * CancelCommand raises Cancel through OnCanceled, while Close is raised only when a caller invokes
 * OnClose.
 */
using System.Windows;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.Wpf.ViewModels
{
    public class EmptyWindowViewModel : Obmerio.Core.ViewModels.BindableBase, IWindowDimensions
    {
        private double width;
        private double height;
        private EmptyViewModel currentViewModel;

        public double Width { get => width; set => SetProperty(ref width, value); }
        public double Height { get => height; set => SetProperty(ref height, value); }
        public EmptyViewModel CurrentViewModel { get => currentViewModel; set => SetProperty(ref currentViewModel, value); }

        public event EventHandler Cancel;
        public event EventHandler Close;
        public IAsyncCommand CancelCommand { get; private set; }

        public EmptyWindowViewModel()
        {
            // CanCancel always returns true, so the command is always enabled.
            CancelCommand = new AsyncCommand(OnCancel, CanCancel);
        }

        private bool CanCancel()
        {
            return true;
        }

        /// <summary>
        /// Cancel handlers run synchronously, and awaiting the completed task adds no asynchrony.
        /// </summary>
        private async Task OnCancel()
        {
            OnCanceled(EventArgs.Empty);
            await Task.CompletedTask;
        }

        public void OnClose(EventArgs e)
        {
            Close?.Invoke(this, e);
        }
        public void OnCanceled(EventArgs e)
        {
            Cancel?.Invoke(this, e);
        }
    }
}
