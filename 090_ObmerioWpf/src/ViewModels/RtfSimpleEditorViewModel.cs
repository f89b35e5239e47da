/*
 * Simpler RTF editor dialog whose bindable model holds the document stream. The constructor sets
 * the title key and a 1080 by 640 dialog size. CanSaveRtf checks only the flag set through
 * UpdateModified. No save method here clears that flag, so it changes only through UpdateModified.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class RtfSimpleEditorModel: BindableBase
    {
        private Stream source;
        public Stream Source { get => source; set => SetProperty(ref source, value); }
    }

    public class RtfSimpleEditorViewModel : SimpleViewModel<RtfSimpleEditorModel>
    {
        private bool modified;

        public RtfSimpleEditorViewModel()
        {
            Model = new RtfSimpleEditorModel();
            TitleResourceKey = "RtfSimpleEditorTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 640,
                Width = 1080
            };
        }

        public void UpdateModified(bool modified)
        {
            this.modified = modified;
        }

        public bool CanSaveRtf(string rtfText)
        {
            return modified;
        }
    }
}
