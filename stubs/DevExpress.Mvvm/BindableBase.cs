// Stand-in for DevExpress.Mvvm (not served here): the property-change base class and the splash
// screen view model built on it, plus the message box service contract the view models call.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DevExpress.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>Stores the value and raises PropertyChanged; false when the value was already equal.</summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>What a splash screen window shows while the program starts.</summary>
    public class DXSplashScreenViewModel : BindableBase
    {
        string? title, subtitle, status, copyright;
        Uri? logo;
        object? tag;
        bool isIndeterminate = true;

        public string? Title { get => title; set => SetProperty(ref title, value); }
        public string? Subtitle { get => subtitle; set => SetProperty(ref subtitle, value); }
        public string? Status { get => status; set => SetProperty(ref status, value); }
        public string? Copyright { get => copyright; set => SetProperty(ref copyright, value); }
        public Uri? Logo { get => logo; set => SetProperty(ref logo, value); }
        public object? Tag { get => tag; set => SetProperty(ref tag, value); }
        public bool IsIndeterminate { get => isIndeterminate; set => SetProperty(ref isIndeterminate, value); }
    }

    public enum MessageButton { OK, OKCancel, YesNoCancel, YesNo }
    public enum MessageIcon { None, Error, Question, Warning, Information }
    public enum MessageResult { None, OK, Cancel, Yes, No }

    public interface IMessageBoxService
    {
        MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon);
    }
}

// Namespaces the view models import without using anything from them.
namespace DevExpress.Mvvm.DataAnnotations { internal static class NamespaceMarker { } }
namespace DevExpress.Mvvm.POCO { internal static class NamespaceMarker { } }
namespace DevExpress.Mvvm.Native { internal static class NamespaceMarker { } }
