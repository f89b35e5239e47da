/*
 * Creating, editing and duplicating a product share one path: each command runs the optional
 * BeforeExecute hook, then asks AppCommands to show the "AddOrEditProduct" view with
 * OnAfterComplete as its completion callback. Whatever object that callback receives is passed on
 * to AfterComplete when a handler is set.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;
using Obmerio.Wpf.Helpers;
using System;
using System.Dynamic;
using System.Threading.Tasks;


namespace Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.ViewModels;

public class ProductSearchViewModel : Obmerio.Core.ViewModels.BindableBase, IProductSearchViewModel
{
    public IAsyncCommand NewProductCommand { get; }
    public IAsyncCommand EditProductCommand { get; }
    public IAsyncCommand DuplicateProductCommand { get; }



    public ProductSearchViewModel()
    {
        // Edit and duplicate take the product's Guid as their command parameter; creating a new
        // product takes none.
        EditProductCommand = new AsyncCommand<Guid>(OnEditProduct);
        DuplicateProductCommand = new AsyncCommand<Guid>(OnDuplicateProduct);
        NewProductCommand = new AsyncCommand(OnNewProduct);
    }
    /// <summary>
    /// Runs synchronously before the view is requested; a null hook is skipped.
    /// </summary>
    public Action BeforeExecute { get; set; }
    public Func<object, Task> AfterComplete { get; set; }
    /// <summary>
    /// Passes the dto on unchanged as object, and completes at once when no AfterComplete handler
    /// is assigned.
    /// </summary>
    private async Task OnAfterComplete(dynamic dto)
    {
        if (AfterComplete is not null)
        {
            await AfterComplete(dto);
        }
    }
    public virtual Task OnDuplicateProduct(Guid id)
    {
        BeforeExecute?.Invoke();
        return AppCommands.ShowDuplicateView("AddOrEditProduct",
            id: id,
            afterComplete: OnAfterComplete);

    }
    public virtual Task OnEditProduct(Guid id)
    {
        BeforeExecute?.Invoke();
        return AppCommands.ShowEditView("AddOrEditProduct", id: id, afterComplete: OnAfterComplete);
    }
    public virtual Task OnNewProduct()
    {
        BeforeExecute?.Invoke();
        return AppCommands.ShowCreateView("AddOrEditProduct", afterComplete: OnAfterComplete);
    }


}
