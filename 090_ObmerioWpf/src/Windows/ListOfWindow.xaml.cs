/*
 * Builds the window and makes WPF bindings format numbers and dates with the user's current
 * culture.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Globalization;
using System.Windows.Markup;

namespace Obmerio.Wpf.Windows;
public partial class ListOfWindow
{
    public ListOfWindow()
    {
        InitializeComponent();

        Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
    }
}
