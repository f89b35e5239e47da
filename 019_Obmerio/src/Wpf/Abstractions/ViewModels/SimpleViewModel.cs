/*
 * Base view models for simple views and dialogs. SimpleViewModelBase runs the close flow:
 * CloseCommand calls OnClose, which raises Closing when IsDirty is set so handlers can cancel,
 * then raises Closed unless a handler canceled. isClosing blocks re-entry, and IsCloseCanceled
 * records the outcome. SimpleViewModel adds small dialog options and a title resource key, and the
 * generic form adds a bindable Model.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using DevExpress.Mvvm;
using System.ComponentModel;

namespace Obmerio.Wpf.Abstractions.ViewModels;

public abstract class SimpleViewModel<T> : SimpleViewModel
{
    private T model;
    public T Model
    {
        get => model;
        set => SetProperty(ref model, value);
    }
}

public abstract class SimpleViewModel : SimpleViewModelBase
{
    public DialogOptions SimpleDialogOptions { get; set; } = new DialogOptions()
    {
        Size = DialogSize.Small
    };

    public string TitleResourceKey = "SimpleTitle";
}

public abstract class SimpleViewModelBase : LocalizableBase, ICanNotify
{
    private bool isLoading = false;
    public bool IsLoading
    {
        get => isLoading;
        set => SetProperty(ref isLoading, value);
    }

    #region Properties
    protected bool isClosing = false;
    /// <summary>
    /// Null means no close outcome is pending, true means a close was canceled, and false means one
    /// was confirmed. OnClosed resets this to null after raising Closed, so only Closed handlers
    /// see false.
    /// </summary>
    protected bool? isCloseCanceled = null;

    public bool? IsCloseCanceled
    {
        get => isCloseCanceled;
    }

    protected IMessageService messageService;

    #endregion

    #region Events
    public event CancelEventHandler Closing;
    public event EventHandler Closed;

    #endregion

    #region Commands
    public IAsyncCommand ClosingCommand { get; }
    public IAsyncCommand CloseCommand { get; }


    #endregion

    #region Constructors
    protected SimpleViewModelBase(
        IMessageService messageService = null)
    {
        this.messageService = messageService ??
            HostManager.GetService<IMessageService>();

        ClosingCommand = new AsyncCommand<CancelEventArgs>(OnClosing, CanClosing);
        CloseCommand = new AsyncCommand(OnClose, CanClose);
    }
    #endregion

    #region Methods
    /// <summary>
    /// ClosingCommand is disabled while a close is in progress.
    /// </summary>
    private bool CanClosing(object obj)
    {
        return !isClosing;
    }
    protected virtual async Task OnClosing(CancelEventArgs e)
    {
        Closing?.Invoke(this, e);

        // Handlers run synchronously; the await only keeps the async shape for overrides.
        await Task.CompletedTask;
    }
    /// <summary>
    /// Handles the result of a confirmation window. True completes the close; false or null counts
    /// as canceled. The re-entry guard is released in both cases.
    /// </summary>
    protected void OnConfirmDialogClosed(object sender, WindowClosedEventArgs e)
    {
        if (e.DialogResult == true)
        {
            isCloseCanceled = false;
            OnClosed(EventArgs.Empty);
        }
        else
        {
            isCloseCanceled = true;
        }
        isClosing = false;
    }

    public virtual async Task OnClose()
    {
        if (isClosing) return;

        isClosing = true;

        // Closing handlers are asked only when IsDirty is set; otherwise the view model closes at
        // once.
        if (IsDirty)
        {
            var args = new CancelEventArgs();
            await OnClosing(args);

            if (!args.Cancel) OnClosed(EventArgs.Empty);
            else isCloseCanceled = true;

            isClosing = false;
        }
        else
        {
            OnClosed(EventArgs.Empty);
        }
    }
    public virtual bool CanClose()
    {
        return true;
    }
    public void OnClosed(EventArgs e)
    {
        Closed?.Invoke(this, e);
        isCloseCanceled = null;
        isClosing = false;
    }
    public void OnNotify(string message, MessageTypes type)
    {
        // With no message service, the notification is dropped.
        messageService?.Show(new MessageEventArgs(type, message, null));
    }
    #endregion

}
