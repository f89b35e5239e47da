/*
 * Plain-text editor dialog whose bindable model holds the text as a string. The constructor sets
 * the title key and an 800 by 600 custom-small size.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class TextSimpleEditorModel: BindableBase
    {
        private string source;
        public string Source { get => source; set => SetProperty(ref source, value); }
    }

    public class TextSimpleEditorViewModel : SimpleViewModel<TextSimpleEditorModel>
    {
        public TextSimpleEditorViewModel()
        {
            Model = new TextSimpleEditorModel();
            TitleResourceKey = "TextSimpleEditorTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }
        /// <summary>
        /// Stores the given text in Model.Source, whose setter raises change notification for bound
        /// views.
        /// </summary>
        internal void SaveText(string fileData)
        {
            Model.Source = fileData;
        }
    }
}
