/*
 * Describes an HTML viewer dialog. The model carries the HTML source and the toolbar and status
 * bar visibility flags, each raising change notification; the view model creates that model and
 * sets a large 800 by 600 dialog titled from the HtmlViewerTitle resource key.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public class HtmlViewerModel : BindableBase
{
    public HtmlViewerModel()
    {
    }
    private string source;
    private bool isStatusBarVisible;
    private bool isToolbarVisible;

    public string Source
    {
        get => source;
        set => SetProperty(ref source, value);
    }

    public bool IsStatusBarVisible { get => isStatusBarVisible; set => SetProperty(ref isStatusBarVisible, value); }
    public bool IsToolbarVisible { get => isToolbarVisible; set => SetProperty(ref isToolbarVisible, value); }
}

public class HtmlViewerViewModel : SimpleViewModel<HtmlViewerModel>
{

    public HtmlViewerViewModel() 
    {
        this.Model = new HtmlViewerModel();
        this.TitleResourceKey = "HtmlViewerTitle";
        this.SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 600,
            Width = 800
        };
    }
}
