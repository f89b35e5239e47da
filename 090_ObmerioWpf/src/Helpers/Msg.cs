/*
 * Central entry point for user messages: themed Yes/No and OK boxes, RTF, Markdown and HTML
 * dialogs, and toast notifications. Nearly every method goes through RunOnUI. RunOnUI runs the
 * work directly when already on the UI thread and otherwise marshals it there synchronously with
 * Dispatcher.Invoke; when no WPF Application exists it runs the work inline. Callback overloads
 * turn a dialog result into WindowClosedEventArgs and call the handler on that same thread. Show
 * sends errors to a blocking message box and every other type to a notification. Captions and
 * button texts come from the shared translation source L.
 */
using System;
using System.Windows;
using System.Windows.Threading;

using DevExpress.Xpf.Core;

using Notification.Wpf;

using Obmerio.Core.Common;
using Obmerio.Primitives.Localization;
using Obmerio.Wpf.Windows;

namespace Obmerio.Wpf.Helpers
{
	public static class Msg
	{
		/// <summary>
		/// The single string becomes the message text, not the title; the null title makes the box
		/// fall back to the localized Confirm caption.
		/// </summary>
		public static void Confirm(string title, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
		{
			Confirm(null, title, closed, allowTextSelection, timerTimeout);
		}

		/// <summary>
		/// The handler gets null as sender and runs on the UI thread after the modal box closes.
		/// DialogResult is true only for Yes, and PromptResult is the enum name, such as "Yes" or
		/// "No".
		/// </summary>
		public static void Confirm(string title, string text, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
		{
			RunOnUI(() =>
			{
				var result = Confirm(title, text, allowTextSelection, timerTimeout);
				closed(null, new WindowClosedEventArgs
				{
					DialogResult = result == MessageBoxResult.Yes,
					PromptResult = result.ToString()
				});
			});
		}

		/// <summary>
		/// PromptResult is derived from the bool as "Yes" or "No", matching the names the
		/// text-based Confirm callback reports.
		/// </summary>
		public static void ConfirmRtf(string title, string rtf, EventHandler<WindowClosedEventArgs> closed, Window? owner = null)
		{
			RunOnUI(() =>
			{
				var result = RtfMessageBox.Confirm(title, rtf, owner);
				closed(null, new WindowClosedEventArgs
				{
					DialogResult = result,
					PromptResult = result ? "Yes" : "No"
				});
			});
		}

		/// <summary>
		/// Same as the string overload, but the RTF is passed through as raw bytes.
		/// </summary>
		public static void ConfirmRtf(string title, byte[] rtf, EventHandler<WindowClosedEventArgs> closed, Window? owner = null)
		{
			RunOnUI(() =>
			{
				var result = RtfMessageBox.Confirm(title, rtf, owner);
				closed(null, new WindowClosedEventArgs
				{
					DialogResult = result,
					PromptResult = result ? "Yes" : "No"
				});
			});
		}

		/// <summary>Shows an RTF message and returns true if the user confirms (selects Yes).</summary>
		public static bool ConfirmRtf(string title, string rtf, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Confirm(title, rtf, owner));

		/// <summary>Shows an RTF message, accepting RTF bytes.</summary>
		public static bool ConfirmRtf(string title, byte[] rtf, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Confirm(title, rtf, owner));

		/// <summary>
		/// Displays an RTF license agreement message with custom accept/decline buttons and returns the user's decision.
		/// </summary>
		/// <param name="title">Window title.</param>
		/// <param name="rtf">RTF content containing the license agreement text.</param>
		/// <param name="owner">Optional owner window.</param>
		/// <returns>
		/// <c>true</c> if the user accepts the license; otherwise <c>false</c>.
		/// </returns>
		public static bool ConfirmRtfLicense(string title, byte[] rtf, Window? owner = null)
		{
			return RunOnUI(() =>
				{
					// Decline maps to false and acts as the Cancel button. Accept maps to true and
					// is the default button.
					var buttons = new RtfMessageBoxWindow.ButtonSpec[]
					{
						new(L[Strings.LicenseConfirm_Button_Decline], false, IsCancel: true ),
						new(L[Strings.LicenseConfirm_Button_Accept], true, IsDefault: true)
					};

					// A null result is counted as declining, so the method returns true only when
					// Accept was chosen.
					return RtfMessageBox.Confirm(
							  title,
							  rtf,
							  owner,
							  buttons
							) ?? false;
				});
		}

		/// <summary>Shows an RTF message with custom buttons; returns the clicked value or null if cancelled.</summary>
		public static bool? ConfirmRtf(string title, string rtf, Window? owner, params RtfMessageBoxWindow.ButtonSpec[] buttons) => RunOnUI(() => RtfMessageBox.Confirm(title, rtf, owner, buttons));

		/// <summary>Same as above, but accepts RTF bytes.</summary>
		public static bool? ConfirmRtf(string title, byte[] rtf, Window? owner, params RtfMessageBoxWindow.ButtonSpec[] buttons) => RunOnUI(() => RtfMessageBox.Confirm(title, rtf, owner, buttons));

		/// <summary>
		/// Blocks until the user answers and returns the MessageBoxResult directly. Yes is the
		/// default button.
		/// </summary>
		public static MessageBoxResult Confirm(string title, string text, bool allowTextSelection = true, int? timerTimeout = null)
		{
			var commonParameters =
				new ThemedMessageBoxParameters(MessageBoxImage.Question)
				{
					AllowTextSelection = allowTextSelection
				};
			var defaultResult = MessageBoxResult.Yes;
			// Without a timeout, TimerTimeout and TimerFormat are left unset.
			if(timerTimeout.HasValue)
			{
				var timeOutSpan = TimeSpan.FromSeconds((long)timerTimeout);
				commonParameters.TimerTimeout = timeOutSpan;
				// Example for 5 seconds: timeOutSpan prints as 00:00:05, so TimerFormat becomes
				// "Yes 00:00:05 sec. [{0} {1:%s} sec.]". The bracketed part keeps the {0} and
				// {1:%s} placeholders for the box to fill, and %s formats only the seconds
				// component of a TimeSpan.
				var countdownTimerText = $"{defaultResult} {timeOutSpan} sec.";
				var timerFormat = "{0} {1:%s} sec.";
				commonParameters.TimerFormat = $"{countdownTimerText} [{timerFormat}]";
			}

			// A null title falls back to the localized Confirm caption; only the Show call itself
			// is wrapped in RunOnUI.
			return RunOnUI(()
				=> DevExpress.Xpf.Core.ThemedMessageBox.Show(title ?? L[Strings.Confirm],
				text,
				MessageBoxButton.YesNo,
				defaultResult,
				commonParameters));
		}

		/// <summary>
		/// Dispatcher.Invoke blocks the caller until the action finishes, so the order of effects
		/// matches a direct call. Without Application.Current the action runs on the calling
		/// thread.
		/// </summary>
		private static void RunOnUI(Action action)
		{
			Dispatcher? dispatcher = Application.Current?.Dispatcher;
			if(dispatcher is not null)
			{
				if(!dispatcher.CheckAccess())
					dispatcher.Invoke(action);
				else
					action();
				dispatcher = null;
			}
			else
			{
				action();
			}
		}

		/// <summary>
		/// Uses the same dispatch rules as the void form and hands the function's result back to
		/// the original caller.
		/// </summary>
		private static T RunOnUI<T>(Func<T> func)
		{
			var dispatcher = Application.Current?.Dispatcher;
			if(dispatcher is not null)
			{
				var result = dispatcher.CheckAccess() ? func() : dispatcher.Invoke(func);
				dispatcher = null;
				return result;
			}

			return func();
		}

		/// <summary>
		/// Built like Confirm, but with a single OK button and no return value; text may be null.
		/// </summary>
		public static void Alert(string title, string? text = null, bool allowTextSelection = true, int? timerTimeout = null)
		{
			var commonParameters =
				new ThemedMessageBoxParameters(MessageBoxImage.Question)
				{
					AllowTextSelection = allowTextSelection
				};
			// OK is the only button, so it is also the result the timer text names.
			var defaultResult = MessageBoxResult.OK;
			if(timerTimeout.HasValue)
			{
				var timeOutSpan = TimeSpan.FromSeconds((long)timerTimeout);
				commonParameters.TimerTimeout = timeOutSpan;
				var countdownTimerText = $"{defaultResult} {timeOutSpan} sec.";
				var timerFormat = "{0} {1:%s} sec.";
				commonParameters.TimerFormat = $"{countdownTimerText} [{timerFormat}]";
			}
			// Blocks the caller until the box is closed.
			RunOnUI(()
				=> DevExpress.Xpf.Core.ThemedMessageBox.Show(title, text, MessageBoxButton.OK, defaultResult, commonParameters));
		}

		/// <summary>
		/// The whole ShowCore step runs on the UI thread, including the choice between message box
		/// and notification.
		/// </summary>
		public static void Show(MessageEventArgs args)
		{
			RunOnUI(() => ShowCore(args));
		}

		private static void ShowCore(MessageEventArgs args)
		{
			// Errors get a blocking message box, captioned with the localized Error text when
			// Title is null; every other type becomes a non-blocking notification.
			if(args.MessageType == MessageTypes.Error)
			{
				var result = DevExpress.Xpf.Core.ThemedMessageBox.Show(args.Title ?? L[Strings.Error], args.Message, MessageBoxButton.OK);
				// Closed is optional. DialogResult is true when the box returns OK, and
				// PromptResult carries the result name.
				if(args.Closed is not null)
				{
					var cae = new WindowClosedEventArgs
					{
						DialogResult = result == MessageBoxResult.OK,
						PromptResult = result.ToString()
					};
					args.Closed(null, cae);
				}
			}
			else
			{
				// Default keeps NotificationType.None, and so does any type the switch has no case
				// for.
				NotificationType type = NotificationType.None;
				// A new NotificationManager is created for each message.
				var notificationManager = new NotificationManager(null);
				switch(args.MessageType)
				{
					case MessageTypes.Default:
						break;

					case MessageTypes.Error:
						type = NotificationType.Error;
						break;

					case MessageTypes.Warning:
						type = NotificationType.Warning;
						break;

					case MessageTypes.Information:
						type = NotificationType.Information;
						break;

					case MessageTypes.Success:

						type = NotificationType.Success;
						break;

					case MessageTypes.Textual:

						type = NotificationType.Notification;
						break;
				}

				// Notifications return no result, so Closed is never called on this path.
				notificationManager.Show(args.Message, type);
			}
		}

		/// <summary>
		/// The type defaults to Information, which ShowCore shows as a notification and not as a
		/// box.
		/// </summary>
		public static void Show(string message, MessageTypes messageType = MessageTypes.Information)
		{
			Show(new MessageEventArgs(messageType, message));
		}

		/// <summary>
		/// Follows the same path as Show(string, MessageTypes); only the default type differs.
		/// </summary>
		public static void Error(string message, MessageTypes messageType = MessageTypes.Error)
		{
			Show(new MessageEventArgs(messageType, message));
		}

		/// <summary>
		/// Only exception.Message is shown as the text, and the exception object travels along in
		/// the event args.
		/// </summary>
		public static void Error(string title, Exception exception)
		{
			Show(new MessageEventArgs(title, exception.Message, exception));
		}

		/// <summary>
		/// ShowCore calls Closed only on the message-box path, never for notifications.
		/// </summary>
		public static void Error(string title, string message, EventHandler<WindowClosedEventArgs> closed, Exception? exception)
		{
			Show(new MessageEventArgs(title, message, exception, closed));
		}

		/// <summary>Shows an RTF text in the Windows "Message" style.</summary>
		public static void Rtf(string title, string rtf, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, icon, owner));

		/// <summary>
		/// Options overloads pass RtfMessageBox.Options through unchanged, null included.
		/// </summary>
		public static void Rtf(string title, string rtf, RtfMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, options, icon, owner));

		/// <summary>Shows an RTF-based dialog with Yes/No/OK buttons. Returns the user result (OK → true/Yes for Yes/No).</summary>
		public static bool? Rtf(string title, string rtf, MessageBoxButton buttons, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, buttons, icon, owner));

		/// <summary>Shows an RTF-based dialog with Yes/No/OK buttons. Returns the user result (OK → true/Yes for Yes/No).</summary>
		public static bool? Rtf(string title, string rtf, MessageBoxButton buttons, RtfMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, buttons, options, icon, owner));

		/// <summary>
		/// The byte overloads mirror the string ones and hand the raw RTF bytes to RtfMessageBox.
		/// </summary>
		public static void Rtf(string title, byte[] rtf, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, icon, owner));

		public static void Rtf(string title, byte[] rtf, RtfMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, options, icon, owner));

		/// <summary>Same as above, but accepts RTF bytes.</summary>
		public static bool? Rtf(string title, byte[] rtf, MessageBoxButton buttons, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, buttons, icon, owner));

		/// <summary>Same as above, but accepts RTF bytes.</summary>
		public static bool? Rtf(string title, byte[] rtf, MessageBoxButton buttons, RtfMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, buttons, options, icon, owner));

		/// <summary>
		/// The params array supplies custom ButtonSpec entries, and the bool? result comes straight
		/// from RtfMessageBox.Show.
		/// </summary>
		public static bool? Rtf(string title, string rtf, MessageBoxImage icon, Window? owner, params RtfMessageBoxWindow.ButtonSpec[] buttons) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, icon, owner, buttons));

		public static bool? Rtf(string title, byte[] rtf, MessageBoxImage icon, Window? owner, params RtfMessageBoxWindow.ButtonSpec[] buttons) => RunOnUI(()
			=> RtfMessageBox.Show(title, rtf, icon, owner, buttons));

		/// <summary>
		/// The Markdown and Html families follow the same pattern as Rtf: each wraps the matching
		/// message box call in RunOnUI and returns its result unchanged.
		/// </summary>
		public static void Markdown(string title, string markdown, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Show(title, markdown, icon, owner));

		public static void Markdown(string title, string markdown, MarkdownMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Show(title, markdown, options, icon, owner));

		public static bool? Markdown(string title, string markdown, MessageBoxButton buttons, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Show(title, markdown, buttons, icon, owner));

		public static bool? Markdown(string title, string markdown, MessageBoxButton buttons, MarkdownMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Show(title, markdown, buttons, options, icon, owner));

		// Quick Yes/No facade returning bool
		public static bool ConfirmMarkdown(string title, string markdown, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Confirm(title, markdown, owner));

		/// <summary>
		/// The Options variant of the Yes/No Markdown facade passes options straight to
		/// MarkdownMessageBox.Confirm.
		/// </summary>
		public static bool ConfirmMarkdown(string title, string markdown, MarkdownMessageBox.Options? options, Window? owner = null) => RunOnUI(()
			=> MarkdownMessageBox.Confirm(title, markdown, options, owner));

		/// <summary>
		/// The HTML string is handed to HtmlMessageBox as is; any data URL or document wrapping is
		/// left to that class.
		/// </summary>
		public static void Html(string title, string html, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Show(title, html, icon, owner));

		public static void Html(string title, string html, HtmlMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Show(title, html, options, icon, owner));

		public static bool? Html(string title, string html, MessageBoxButton buttons, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Show(title, html, buttons, icon, owner));

		public static bool? Html(string title, string html, MessageBoxButton buttons, HtmlMessageBox.Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Show(title, html, buttons, options, icon, owner));

		// Quick Yes/No facade returning bool
		public static bool ConfirmHtml(string title, string html, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Confirm(title, html, owner));

		/// <summary>
		/// The Options variant of the Yes/No HTML facade returns HtmlMessageBox.Confirm's bool
		/// directly.
		/// </summary>
		public static bool ConfirmHtml(string title, string html, HtmlMessageBox.Options? options, Window? owner = null) => RunOnUI(()
			=> HtmlMessageBox.Confirm(title, html, options, owner));

		/// <summary>
		/// Shared localization source for captions and button texts. It is assigned once during
		/// type initialization and read through its indexer with Strings keys.
		/// </summary>
		private static ITranslationSource L = Primitives.Helpers.TranslationSource.Instance;
	}
}
