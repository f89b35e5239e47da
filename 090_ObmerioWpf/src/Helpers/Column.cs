/*
 * Describes one column of a dynamically built grid: field name, settings kind, header, width,
 * visibility and editing flags, with change notification raised only for IsAllSelected.
 * SelectCommand advances IsAllSelected through its three states and then applies the new state
 * either through SelectorFunc or, when none is set, by writing it via reflection into the
 * FieldName property of the enclosing GridControl's filtered and sorted rows.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System.Reflection;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Wpf.Helpers
{
    public class Column : BindableBase
    {
        public Column(SettingsType settings, string fieldname, bool visible)
        {
            Settings = settings;
            FieldName = fieldname;
            Visible = visible;
            ReadOnly = false;
            AllowEditing = true;
            this.SelectCommand = new AsyncCommand<object>(async (parameter) =>
            {
                // Cycle is null to true to false to null, so repeated clicks go select all, clear
                // all, back to undecided.
                if (IsAllSelected == null)
                    IsAllSelected = true;
                else if (IsAllSelected == true)
                    IsAllSelected = false;
                else
                    IsAllSelected = null;
                if (SelectorFunc != null)
                {
                    // SelectorFunc starts on a thread-pool thread and receives the command
                    // parameter and the new state.
                    await Task.Run(() => SelectorFunc(parameter, IsAllSelected));
                }
                else
                {
                    // Without a selector, rows change only when the parameter is the CheckEdit
                    // itself; any other parameter leaves rows as they were, though IsAllSelected
                    // has already moved on.
                    if (parameter is CheckEdit cb)
                    {
                        if (TreeHelper.TryFindParent<GridControl>(cb) is GridControl dgc)
                        {
                            // Only rows that pass the grid's current filter are updated.
                            var list = dgc.DataController.GetAllFilteredAndSortedRows();
                            foreach (var item in list)
                            {
                                // Lookup uses each row's runtime type, so rows without a property
                                // named FieldName are skipped.
                                var prop = item.GetType().GetProperty(FieldName);
                                if (prop != null)
                                {
                                    prop.SetValue(item, IsAllSelected);
                                }
                            }
                        }
                    }
                }
            });
        }

        public IAsyncCommand SelectCommand { get; set; }
        public double Width { get; set; } = 90;
        public SettingsType Settings { get; }
        public string FieldName { get; }
        public string Header { get; set; }
        public bool Visible { get; protected set; }
        public bool ReadOnly { get; set; }
        public bool AllowEditing { get; set; }

        bool? isAllSelected;
        public bool? IsAllSelected
        {
            get => isAllSelected;
            set
            {
                isAllSelected = value;
                RaisePropertyChanged(nameof(IsAllSelected));
            }
        }

        /// <summary>
        /// When set, replaces the built-in reflection update in SelectCommand.
        /// </summary>
        public Func<object, bool?, Task>? SelectorFunc { get; set; }
    }
}
