/*
 * Pairs a bindable model holding Markdown and Html text with a dialog view model. The dialog's
 * constructor sets its title key and an 800 by 600 custom-small size. The two text properties
 * notify independently, and nothing here converts one into the other.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class MarkdownViewerModel : BindableBase
    {
        private string markdown;
        private string html;

        public string Markdown { get => markdown; set => SetProperty(ref markdown, value); }
        public string Html { get => html; set => SetProperty(ref html, value); }
    }

    public class MarkdownViewerViewModel : SimpleViewModel<MarkdownViewerModel>
    {
        public MarkdownViewerViewModel()
        {
            Model = new MarkdownViewerModel();
            TitleResourceKey = "MarkdownViewerTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.CustomSmall,
                Height = 600,
                Width = 800
            };
        }
    }
}
