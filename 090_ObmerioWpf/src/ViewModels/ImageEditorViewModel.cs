/*
 * Gives the image editor dialog a fresh empty ImageEditorModel, the title resource key
 * ImageEditorTitle and medium dialog options with width 800 and height 600.
 */
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public class ImageEditorViewModel : SimpleViewModel<ImageEditorModel>
{
    public ImageEditorViewModel()
    {
        Model = new ImageEditorModel();

        TitleResourceKey = "ImageEditorTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 600,
            Width = 800
        };
    }
}
