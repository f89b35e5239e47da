/*
 * Standalone progress window view model with the same counter and "Value/MaxValue" Message as
 * ProgressViewModel. It adds a size, arbitrary Content and Cancel and Close events. CancelCommand
 * is always enabled and raises Cancel through OnCanceled, while Close fires only through OnClose.
 */
using DevExpress.Mvvm;
using Obmerio.Core.ViewModels;
using System.Windows.Input;

namespace Obmerio.Wpf.ViewModels
{
    public class ProgressWindowViewModel : Obmerio.Core.ViewModels.BindableBase
    {
        private int value;
        private int maxValue;
        private bool isComplete;
        private string title;
        private double width;
        private double height;
        private object content;

        public int Value
        {
            get => value;
            set
            {
                SetProperty(ref this.value, value);
                // Message is computed rather than stored, so it is re-announced here. For example,
                // Value 4 with MaxValue 10 gives "4/10".
                OnPropertyChanged(nameof(Message));
            }
        }
        public int MaxValue
        {
            get => maxValue;
            set
            {
                SetProperty(ref maxValue, value);
                OnPropertyChanged(nameof(Message));
            }
        }
        public bool IsComplete { get => isComplete; set => SetProperty(ref isComplete, value); }
        public string Message => $"{Value}/{MaxValue}";
        /// <summary>
        /// Unlike the other properties, Title assigns its field directly without change
        /// notification, so a bound title does not refresh after a later change.
        /// </summary>
        public string Title { get => title; set => title = value; }
        public double Width { get => width; set => SetProperty(ref width, value); }
        public double Height { get => height; set => SetProperty(ref height, value); }
        public object Content { get => content;
            set
            {
                SetProperty(ref content, value);
            }
        }

        public event EventHandler Cancel;
        public event EventHandler Close;
        public ICommand CancelCommand { get; private set; }

        public ProgressWindowViewModel()
        {
            CancelCommand = new AsyncCommand(OnCancel, CanCancel);
        }

        private bool CanCancel()
        {
            return true;
        }

        private async Task OnCancel()
        {
            await OnCanceled(EventArgs.Empty);
        }

        public void OnClose(EventArgs e)
        {
            Close?.Invoke(this, e);
        }

        /// <summary>
        /// Handlers run synchronously before the completed task is returned, so awaiting this does
        /// not wait for any asynchronous work started in a handler.
        /// </summary>
        public async Task OnCanceled(EventArgs e)
        {
            Cancel?.Invoke(this, e);
            await Task.CompletedTask;
        }
    }
}
