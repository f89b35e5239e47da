/*
 * Simpler spreadsheet editor dialog view model whose bindable model holds the document stream. The
 * constructor sets the title key and an 800 by 600 custom-small dialog size. Unlike the other
 * spreadsheet editor, it has no Source property of its own, so the stream is reached only through
 * Model.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class SpreadsheetSimpleEditorModel: BindableBase
    {
        private Stream source;
        public Stream Source { get => source; set => SetProperty(ref source, value); }
    }

    public class SpreadsheetSimpleEditorViewModel : SimpleViewModel<SpreadsheetSimpleEditorModel>
    {
        public SpreadsheetSimpleEditorViewModel()
        {
            Model = new SpreadsheetSimpleEditorModel();
            TitleResourceKey = "SpreadsheetSimpleEditorTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }
    }
}
