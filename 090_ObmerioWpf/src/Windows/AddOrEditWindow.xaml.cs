/*
 * Themed dialog window for adding or editing, whose closing is decided by its view model.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Xpf.Core;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.Wpf.Windows;

/// <summary>
///     Interaction logic for AddOrEditWindow.xaml
/// </summary>
public partial class AddOrEditWindow : ThemedWindow
{
    public AddOrEditWindow()
    {
        InitializeComponent();
        // WPF elements default to en-US for binding formatting; taking the current culture's tag
        // makes dates and numbers display in the user's culture.
        Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
    }

    public void SetClosing(AddOrEditViewModelBase cvm)
    {
        // The command runs before e.Cancel is read so it can set IsCloseCanceled; a null flag lets
        // the window close, and each call adds another handler.
        Closing += (s, e) =>
        {
            ((ICommand)cvm.CloseCommand)?.Execute(s);
            e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
        };
    }
}
