/*
 * Dynamic row of named column values kept in a dictionary and reached through dynamic members or a
 * string indexer. It raises PropertyChanged when a column is added or its value changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace Obmerio.Core.Data;

public class ObmerioDataRow : DynamicObject, INotifyPropertyChanged
{
    private readonly IDictionary<string, object> data;

    public ObmerioDataRow()
    {
        data = new Dictionary<string, object>();
    }

    /// <summary>
    /// Wraps the given dictionary itself, so the row and the caller's dictionary see the same
    /// changes.
    /// </summary>
    public ObmerioDataRow(IDictionary<string, object> source)
    {
        data = source;
    }

    public override IEnumerable<string> GetDynamicMemberNames()
    {
        return data.Keys;
    }

    /// <summary>
    /// Always succeeds, so reading an unknown member on a dynamic row yields null instead of
    /// throwing.
    /// </summary>
    public override bool TryGetMember(GetMemberBinder binder, out object result)
    {
        result = this[binder.Name];
        return true;
    }

    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
        this[binder.Name] = value;
        return true;
    }

    public object this[string columnName]
    {
        get
        {
            if (data.ContainsKey(columnName))
            {
                return data[columnName];
            }
            return null;
        }

        set
        {
            if (!data.ContainsKey(columnName))
            {
                data.Add(columnName, value);
                OnPropertyChanged(columnName);
            }
            else
            {
                // Object inequality compares references, so setting a boxed 5 over another boxed 5
                // still counts as a change and raises the event.
                if (data[columnName] != value)
                {
                    data[columnName] = value;
                    OnPropertyChanged(columnName);
                }
            }
        }
    }

    private void OnPropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
