/*
 * RTF editor dialog view model that keeps the document as a stream in a plain model. Source wraps
 * Model.Source and raises the change notification itself, because the model raises none.
 */
using System.Text;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class RtfEditorModel
    {
        public Stream Source { get; set; }
    }

    public class RtfEditorViewModel : SimpleViewModel<RtfEditorModel>
    {
        private bool modified;

        public RtfEditorViewModel()
        {
            Model = new RtfEditorModel();
            TitleResourceKey = "RtfEditorTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }

        public Stream Source { get => Model.Source; set { Model.Source = value; OnPropertyChanged(); } }

        /// <summary>
        /// The view reports edits through this method, and CanSaveRtf ignores its text argument and
        /// returns only this flag.
        /// </summary>
        public void UpdateModified(bool modified)
        {
            this.modified = modified;
        }

        public bool CanSaveRtf(string rtfText)
        {
            return modified;
        }

        /// <summary>
        /// Encodes the text as UTF-8 into a new MemoryStream and replaces Source, which notifies
        /// bindings. It then clears the flag so saving stays disabled until the next reported edit.
        /// The previous stream is not disposed here.
        /// </summary>
        public void SaveRtf(string rtfText)
        {
            var bytes = Encoding.UTF8.GetBytes(rtfText);
            Source = new MemoryStream(bytes);
            modified = false;
        }
    }
}
