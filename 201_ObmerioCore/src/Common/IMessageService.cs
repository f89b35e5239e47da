/*
 * Contract for showing messages to the user: typed messages, plain text, errors with their
 * exception, confirmations and alerts. Confirm and the Error that takes a closed handler report
 * the window's closing through WindowClosedEventArgs, and prompts take an optional timerTimeout.
 */
using System;

namespace Obmerio.Core.Common;

public interface IMessageService
{
    void Show(MessageEventArgs args);

    void Show(string message);

    void Error(string title, Exception exception);

    void Error(string title, string message, EventHandler<WindowClosedEventArgs> closed, Exception exception);

    void Confirm(string title, string text, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null);

    void Confirm(string title, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null);

    void Alert(string title, string? text = null, bool allowTextSelection = true, int? timerTimeout = null);
}
