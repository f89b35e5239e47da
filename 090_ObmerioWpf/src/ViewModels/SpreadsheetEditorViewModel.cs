/*
 * Spreadsheet editor dialog view model. Its plain model holds the document stream, and Source
 * forwards to it while raising the change notification itself. The constructor sets the title key
 * and an 800 by 600 custom-small dialog size.
 */
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class SpreadsheetEditorModel
    {
        public Stream Source { get; set; }
    }

    public class SpreadsheetEditorViewModel : SimpleViewModel<SpreadsheetEditorModel>
    {
        public SpreadsheetEditorViewModel()
        {
            Model = new SpreadsheetEditorModel();
            TitleResourceKey = "SpreadsheetEditorTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }

        public Stream Source { get => Model.Source; set { Model.Source = value; OnPropertyChanged(); } }
    }
}
