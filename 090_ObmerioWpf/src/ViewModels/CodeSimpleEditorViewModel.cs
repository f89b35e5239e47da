/*
 * Holds editable source text and a file extension in a change-notifying model, and wraps it in a
 * dialog view model. The dialog opens large, 1100 by 650, and takes its title from the
 * CodeSimpleEditorTitle resource key. SaveText writes edited text back into the model.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public class CodeSimpleEditorModel : BindableBase
{
    public CodeSimpleEditorModel()
    {
    }
    private string source = string.Empty;
    private string fileExtension;

    public string Source
    {
        get => source;
        set => SetProperty(ref source, value);
    }

    public string FileExtension
    {
        get => fileExtension; 
        set => SetProperty(ref fileExtension, value); 
    }
}

public class CodeSimpleEditorViewModel : SimpleViewModel<CodeSimpleEditorModel>
{

    public CodeSimpleEditorViewModel() 
    {
        this.Model = new CodeSimpleEditorModel();
        this.TitleResourceKey = "CodeSimpleEditorTitle";
        this.SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 650,
            Width = 1100
        };
    }

    /// <summary>
    /// Assigning through Source goes through SetProperty, so bindings to the model see the saved
    /// text.
    /// </summary>
    internal void SaveText(string text)
    {
        Model.Source = text;
    }
}
