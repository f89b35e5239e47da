/*
 * Bindable menu entry. Key, Header and IconURL raise change notifications, while Command,
 * CommandParameter, Value, Id and SubItems are plain properties that do not. SubItems starts null,
 * so a collection must be assigned before nested items can be added.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class SimpleMenuItem : BindableBase
    {
        private string key;
        private string header;
        private string iconURL;

        public string Key { get => key; set => SetProperty(ref key, value); }
        public string Header { get => header; set => SetProperty(ref header, value); }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; } = null;
        public string IconURL { get => iconURL; set => SetProperty(ref iconURL, value); }
        public decimal? Value { get; set; } = null;
        public Guid? Id { get; set; }
        public ObservableCollection<SimpleMenuItem> SubItems { get; set; }
    }
}
