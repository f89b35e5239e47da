/*
 * Dialog view model for showing a PDF from a stream. The bindable model holds the Source stream,
 * and the constructor sets the title key and an 800 by 600 custom-small dialog size.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class PdfViewerModel: BindableBase
    {
        private Stream source;
        /// <summary>
        /// Setting Source raises change notification; the stream is only held here, never disposed.
        /// </summary>
        public Stream Source { get => source; set => SetProperty(ref source, value); }
    }

    public class PdfViewerViewModel : SimpleViewModel<PdfViewerModel>
    {
        public PdfViewerViewModel()
        {
            Model = new PdfViewerModel();
            TitleResourceKey = "PdfViewerTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }
    }
}
