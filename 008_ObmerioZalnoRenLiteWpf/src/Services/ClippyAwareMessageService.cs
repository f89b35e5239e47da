/*
 * Shows general messages through the assistant when it can take them, and otherwise falls back to
 * the standard message dialog. Errors, confirmations and alerts skip the assistant and always go
 * straight to that fallback.
 */
using System;
using Obmerio.Core.Common;
using Obmerio.Wpf.Services;

namespace Obmerio.ZalnoRen.Lite.Wpf.Services;

public sealed class ClippyAwareMessageService : IMessageService
{
	private readonly IClippyAssistantService clippyAssistantService;
	/// <summary>
	/// Created by this class for its own use rather than injected.
	/// </summary>
	private readonly MessageService fallbackMessageService = new();

	public ClippyAwareMessageService(IClippyAssistantService clippyAssistantService)
	{
		this.clippyAssistantService = clippyAssistantService;
	}

	public void Show(MessageEventArgs args)
	{
		// A true result means the assistant displayed the message; false lets the dialog handle
		// it.
		if (this.clippyAssistantService.TryShowNotification(args))
		{
			return;
		}

		this.fallbackMessageService.Show(args);
	}

	public void Show(string message)
	{
		// A plain string is always treated as an Information message.
		this.Show(new MessageEventArgs(MessageTypes.Information, message));
	}

	public void Error(string title, Exception exception)
	{
		this.fallbackMessageService.Error(title, exception);
	}

	public void Error(string title, string message, EventHandler<WindowClosedEventArgs> closed, Exception exception)
	{
		this.fallbackMessageService.Error(title, message, closed, exception);
	}

	public void Confirm(string title, string text, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
	{
		this.fallbackMessageService.Confirm(title, text, closed, allowTextSelection, timerTimeout);
	}

	public void Confirm(string title, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
	{
		this.fallbackMessageService.Confirm(title, closed, allowTextSelection, timerTimeout);
	}

	public void Alert(string title, string? text = null, bool allowTextSelection = true, int? timerTimeout = null)
	{
		this.fallbackMessageService.Alert(title, text, allowTextSelection, timerTimeout);
	}
}
