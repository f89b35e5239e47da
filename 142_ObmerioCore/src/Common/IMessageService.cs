/*
 * Declares the user-facing message calls: plain messages, error reports that carry an exception,
 * confirmations with a close callback, and alerts.
 */
namespace Obmerio.Core.Common
{
	public interface IMessageService
	{
		void Show(MessageEventArgs args);
		void Show(string message);
		void Error(string title, Exception exception);
		void Error(string title, string message, EventHandler<WindowClosedEventArgs> closed, Exception exception);
		/// <summary>
		/// timerTimeout defaults to null and allowTextSelection defaults to true, here and in the
		/// other Confirm and Alert overloads.
		/// </summary>
		void Confirm(string title, string text, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null);
		void Confirm(string title, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null);
		void Alert(string title, string? text = null, bool allowTextSelection = true, int? timerTimeout = null);
	}
}
