// Stand-in for DevExpress.Xpf.Editors (not served here): the data editors as plain WPF controls
// holding their edit value, label and popup state, and the editor localizer base.
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Editors
{
    public class EditValueChangedEventArgs : EventArgs
    {
        public EditValueChangedEventArgs(object? oldValue, object? newValue) => (OldValue, NewValue) = (oldValue, newValue);
        public object? OldValue { get; }
        public object? NewValue { get; }
    }

    public class OpenPopupEventArgs : CancelEventArgs { }

    public class BaseEdit : Control
    {
        public static readonly DependencyProperty EditValueProperty = Dp.Of<BaseEdit, object?>(nameof(EditValue), null,
            (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue), twoWay: true);
        public static readonly DependencyProperty IsReadOnlyProperty = Dp.Of<BaseEdit, bool>(nameof(IsReadOnly));
        public static readonly DependencyProperty NullTextProperty = Dp.Of<BaseEdit, string?>(nameof(NullText));
        public static readonly DependencyProperty LabelProperty = Dp.Of<BaseEdit, object?>(nameof(Label));
        public static readonly DependencyProperty LabelPositionProperty = Dp.Of<BaseEdit, Dock>(nameof(LabelPosition), Dock.Top);
        public static readonly DependencyProperty LabelStretchProperty = Dp.Of<BaseEdit, bool>(nameof(LabelStretch), true);
        public static readonly DependencyProperty ShowSizeGripProperty = Dp.Of<BaseEdit, bool>(nameof(ShowSizeGrip), true);

        public object? EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public string? NullText { get => (string?)GetValue(NullTextProperty); set => SetValue(NullTextProperty, value); }
        public object? Label { get => GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public Dock LabelPosition { get => (Dock)GetValue(LabelPositionProperty); set => SetValue(LabelPositionProperty, value); }
        public bool LabelStretch { get => (bool)GetValue(LabelStretchProperty); set => SetValue(LabelStretchProperty, value); }
        public bool ShowSizeGrip { get => (bool)GetValue(ShowSizeGripProperty); set => SetValue(ShowSizeGripProperty, value); }

        /// <summary>The text shown for the edit value; empty when there is none.</summary>
        public virtual string DisplayText => EditValue?.ToString() ?? string.Empty;

        public event EventHandler<EditValueChangedEventArgs>? EditValueChanged;

        protected virtual void OnEditValueChanged(object? oldValue, object? newValue)
            => EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(oldValue, newValue));

        /// <summary>The editor that hosts the element (for instance a grid in an editor's popup), or null.</summary>
        public static BaseEdit? GetOwnerEdit(DependencyObject? element)
        {
            while (element != null && element is not BaseEdit)
                element = (element is Visual or Visual3D ? VisualTreeHelper.GetParent(element) : null)
                    ?? LogicalTreeHelper.GetParent(element)
                    ?? (element as FrameworkElement)?.TemplatedParent
                    ?? (element as DataViewBase)?.DataControl;
            return element as BaseEdit;
        }
    }

    public class TextEdit : BaseEdit
    {
        public static readonly DependencyProperty TextProperty = Dp.Of<TextEdit, string?>(nameof(Text), null,
            (d, e) => ((TextEdit)d).EditValue = e.NewValue, twoWay: true);
        public static readonly DependencyProperty AllowNullInputProperty = Dp.Of<TextEdit, bool>(nameof(AllowNullInput), true);

        public string? Text { get => (string?)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool AllowNullInput { get => (bool)GetValue(AllowNullInputProperty); set => SetValue(AllowNullInputProperty, value); }

        protected override void OnEditValueChanged(object? oldValue, object? newValue)
        {
            if (!Equals(Text, DisplayText))
                Text = DisplayText;
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    public class ButtonEdit : TextEdit { }

    public class PasswordBoxEdit : TextEdit { }

    public class SpinEdit : ButtonEdit
    {
        /// <summary>
        /// These limits and the step are only stored: EditValue is neither clamped nor stepped
        /// here, unlike in DevExpress's spin editor.
        /// </summary>
        public decimal MinValue { get; set; } = decimal.MinValue;
        public decimal MaxValue { get; set; } = decimal.MaxValue;
        public decimal Increment { get; set; } = 1;
        public bool ShowSpinButtons { get; set; } = true;
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public static readonly DependencyProperty PopupContentTemplateProperty = Dp.Of<PopupBaseEdit, ControlTemplate?>(nameof(PopupContentTemplate));
        public static readonly DependencyProperty IsPopupOpenProperty = Dp.Of<PopupBaseEdit, bool>(nameof(IsPopupOpen));

        public ControlTemplate? PopupContentTemplate { get => (ControlTemplate?)GetValue(PopupContentTemplateProperty); set => SetValue(PopupContentTemplateProperty, value); }
        public bool IsPopupOpen { get => (bool)GetValue(IsPopupOpenProperty); private set => SetValue(IsPopupOpenProperty, value); }

        public event EventHandler<OpenPopupEventArgs>? PopupOpening;
        public event EventHandler? PopupOpened;
        public event EventHandler<CancelEventArgs>? PopupClosing;

        /// <summary>
        /// Only IsPopupOpen and the events change here; unlike DevExpress, no popup window is shown
        /// and PopupContentTemplate is never applied.
        /// </summary>
        public void ShowPopup()
        {
            var args = new OpenPopupEventArgs();
            PopupOpening?.Invoke(this, args);
            if (IsPopupOpen || args.Cancel)
                return;
            IsPopupOpen = true;
            PopupOpened?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup()
        {
            var args = new CancelEventArgs();
            PopupClosing?.Invoke(this, args);
            if (!args.Cancel)
                IsPopupOpen = false;
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Of<ComboBoxEdit, IEnumerable?>(nameof(ItemsSource));

        public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool IsTextEditable { get; set; } = true;
    }

    public class CheckEdit : BaseEdit
    {
        /// <summary>
        /// IsChecked is not tied to EditValue in this stub, while in DevExpress a check editor's
        /// edit value is its checked state.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = Dp.Of<CheckEdit, bool?>(nameof(IsChecked), false, twoWay: true);
        public static readonly DependencyProperty ContentProperty = Dp.Of<CheckEdit, object?>(nameof(Content));

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public object? Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class TrackBarEdit : BaseEdit
    {
        /// <summary>
        /// Value is copied into EditValue, but a new EditValue does not flow back to Value, and
        /// Minimum and Maximum do not bound it; DevExpress keeps the two in step within the range.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = Dp.Of<TrackBarEdit, double>(nameof(Value), 0d,
            (d, e) => ((TrackBarEdit)d).EditValue = e.NewValue, twoWay: true);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 10;
        public double TickFrequency { get; set; } = 1;
    }

    public class ListBoxEdit : BaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Of<ListBoxEdit, IEnumerable?>(nameof(ItemsSource));
        /// <summary>
        /// SelectedItem is not tied to EditValue here, unlike DevExpress, where the list editor's
        /// edit value follows its selection.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = Dp.Of<ListBoxEdit, object?>(nameof(SelectedItem), null, twoWay: true);

        public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object? SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    }

    public class ImageEdit : BaseEdit { }

    /// <summary>Editor settings given to an editor hosted elsewhere (for instance in a bar).</summary>
    public class BaseEditSettings : DependencyObject { }

    public class FontEditSettings : BaseEditSettings { }

    public class CustomEditMenuItemsEventArgs : EventArgs
    {
        public IList<object> EditMenuItems { get; } = new List<object>();
    }

    /// <summary>Lets the image editor switch to an edit mode; the menu of edit commands can be changed through CustomEditMenuItems.</summary>
    public class ImageEditToEditModeBehavior : Behavior<ImageEdit>
    {
        /// <summary>
        /// Never raised in this stub.
        /// </summary>
        public event EventHandler<CustomEditMenuItemsEventArgs>? CustomEditMenuItems;
    }

    public enum EditorStringId { }
    public class EditorLocalizer : DevExpress.Utils.Localization.XtraLocalizer<EditorStringId> { }
}
