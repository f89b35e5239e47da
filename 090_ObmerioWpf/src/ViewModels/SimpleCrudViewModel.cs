/*
 * Base for CRUD view models shown in simple dialogs, defaulting to a small dialog and the
 * SimpleTitle resource key.
 */
using Obmerio.Core.Common;

namespace Obmerio.Wpf.ViewModels;

public abstract class SimpleCrudViewModel : CrudViewModel
{
    public DialogOptions SimpleDialogOptions { get; set; } = new DialogOptions { Size = DialogSize.Small };
    public string TitleResourceKey = "SimpleTitle";
    public SimpleCrudViewModel()
    {
    }


}
