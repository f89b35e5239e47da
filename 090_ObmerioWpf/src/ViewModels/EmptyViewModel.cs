/*
 * Base view model offering a cancel command and Cancel and Close events: CancelCommand can always
 * run and only raises Cancel, while OnClose raises Close, leaving the reaction to subscribers.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public abstract class EmptyViewModel : Obmerio.Core.ViewModels.BindableBase
{
	#region Attributes

	/// <summary>
	/// L stays null until a derived class assigns it.
	/// </summary>
	public ITranslationSource L { get; protected set; } = null!;

	public event EventHandler? Cancel;
	public event EventHandler? Close;
	#endregion Attributes

	#region Commands

    public IAsyncCommand CancelCommand
    { get; }
#endregion Commands

	public EmptyViewModel()
	{
		// Commands
		CancelCommand = new AsyncCommand(OnCancel, CanCancel);
	}

	private bool CanCancel()
	{
		return true;
	}

	#region Cancel

	private async Task OnCancel() => await OnCanceled(EventArgs.Empty);
	#endregion Cancel

	public void OnClose(EventArgs e)
	{
		Close?.Invoke(this, e);
	}

	public Task OnCanceled(EventArgs e)
	{
		Cancel?.Invoke(this, e);
		return Task.CompletedTask;
	}
}
