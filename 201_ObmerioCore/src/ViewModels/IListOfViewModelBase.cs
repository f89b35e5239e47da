/*
 * Contract for a list view model, covering asynchronous initialization, loading a layout, reading
 * data, a dirty flag, and events raised when reading data fails or the view is closing.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    [PublicAPI]
    public interface IListOfViewModelBase
    {
        Task InitializeAsync();
        /// <summary>
        /// Calling this without an argument passes false.
        /// </summary>
        void SetIsDirty(bool isDirty = false);
        /// <summary>
        /// The element name is optional and is null when left out.
        /// </summary>
        Task OnLoadLayout(object obj, string elName = null);
        Task OnReadData();
        event MessageEventHandler ReadDataFailed;
        event CancelEventHandler Closing;
        DialogOptions ListDialogOptions { get; set; }
    }
}
