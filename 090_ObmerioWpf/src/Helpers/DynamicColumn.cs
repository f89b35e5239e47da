using System.Collections;
using System.Collections.ObjectModel;
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;

namespace Obmerio.Wpf.Helpers
{
    /// <summary>
    /// Column carrying a list of lookup values. The list reference is stored as given, not copied.
    /// </summary>
    public class LookupColumn : Column
    {
        public LookupColumn(SettingsType settings, string fieldname, bool visible, IList source) : base(settings, fieldname, visible)
        {
            Source = source;
        }
        public IList Source { get; }
    }
    /// <summary>
    /// Unlike the extension helpers, this column takes its header text as given and does not
    /// translate it.
    /// </summary>
    public class BindingColumn : Column
    {
        public BindingColumn(SettingsType settings, string fieldname, string header, bool visible) : base(settings, fieldname, visible)
        {
            this.Header = header;
        }
    }
    public static class DynamicColumnExtensions
    {
        /// <summary>
        /// Captured once from the shared instance when the type is first used.
        /// </summary>
        private static ITranslationSource L = TranslationSource.Instance;

        /// <summary>
        /// ReadOnly and AllowEditing are always set as opposites, and isHidden is inverted into
        /// Visible.
        /// </summary>
        public static void AddDataColumn(this ObservableCollection<Column> columns, string name, bool isHidden = false, double width = 90, bool readOnly = false)
        {
            // translate .. uses name as key so we need the whte name for columns
            columns.Add(new Column(SettingsType.Default, name, !isHidden) { Header = L[name], Width = width, ReadOnly = readOnly, AllowEditing = !readOnly });
        }
        public static void AddNumericColumn(this ObservableCollection<Column> columns, string name, bool isHidden = false, double width = 90, bool readOnly = false)
        {
            // translate .. uses name as key so we need the whte name for columns
            columns.Add(new Column(SettingsType.Numeric, name, !isHidden) { Width = width, Header = L[name], ReadOnly = readOnly, AllowEditing = !readOnly });
        }
        /// <summary>
        /// The selector replaces Column's default select-all row update. It receives the command
        /// parameter and the new tri-state value.
        /// </summary>
        public static void AddSelectorColumn(this ObservableCollection<Column> columns, string name, Func<object, bool?, Task> selector, bool isHidden = false, double width = 90, bool readOnly = false)
        {
            // translate .. uses name as key so we need the whte name for columns
            columns.Add(new Column(SettingsType.Selector, name, !isHidden) { Width = width, Header = L[name], ReadOnly = readOnly, AllowEditing = !readOnly, SelectorFunc = selector });
        }
    }
}
