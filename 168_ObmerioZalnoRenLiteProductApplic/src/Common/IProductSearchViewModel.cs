/*
 * Holds an optional synchronous hook and a required asynchronous completion callback taking an
 * object.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common
{
    public interface IProductSearchViewModel
    {
        Action? BeforeExecute { get; set; }

        Func<object, Task> AfterComplete { get; set; }
    }
}
