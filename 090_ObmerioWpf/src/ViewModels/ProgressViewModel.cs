/*
 * Progress child view model that uses the translation source passed to its constructor. Message
 * renders as "Value/MaxValue", for example "3/10".
 */
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class ProgressViewModel: EmptyViewModel
    {
        private int value;
        private int maxValue;
        private bool isComplete;
        private string title;
        private bool isIndeterminate;

        public ProgressViewModel(ITranslationSource l): base()
        {
            L = l;
        }

        /// <summary>
        /// Message has no field of its own, so both Value and MaxValue raise its change after
        /// storing their own value.
        /// </summary>
        public int Value { get => value;
            set 
            { 
                SetProperty(ref this.value, value);
                OnPropertyChanged(nameof(Message));
            } 
        }
        public int MaxValue { get => maxValue; set 
            {
                SetProperty(ref maxValue, value);
                OnPropertyChanged(nameof(Message));
            }
        }
        public bool IsComplete { get => isComplete; set => SetProperty(ref isComplete, value); }
        public string Message => $"{Value}/{MaxValue}";
        public string Title { get => title; set => SetProperty(ref title, value); }
        public bool IsIndeterminate { get => isIndeterminate; set => SetProperty(ref isIndeterminate, value); }
        /// <summary>
        /// Falls back to the literal "Cancel" when the lookup returns null.
        /// </summary>
        public string CancelButtonText => L["Cancel"] ?? "Cancel";
    }
}
