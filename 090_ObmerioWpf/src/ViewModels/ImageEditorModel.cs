/*
 * Holds one ImageSource for binding; the Source setter stores it through the base class's
 * SetProperty.
 */
using Obmerio.Core.ViewModels;
using System.Windows.Media;

namespace Obmerio.Wpf.ViewModels;

public class ImageEditorModel : BindableBase
{
    ImageSource source;

    public ImageSource Source
    {
        get => source;
        set => SetProperty(ref source, value);
    }
}
