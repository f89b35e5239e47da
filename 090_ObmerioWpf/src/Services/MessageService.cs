/*
 * Implements the message service by forwarding each call to the static Msg helper. Titles, texts,
 * closed handlers, exceptions and options are passed through as given, so any change in how
 * messages look or behave belongs in Msg rather than here.
 */
using System;
using System.Windows;
using Obmerio.Core.Common;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Services
{
    public class MessageService : IMessageService
    {
        public void Show(MessageEventArgs args)
        {
            Msg.Show(args);
        }

        public void Show(string message)
        {
            // A bare message string is always sent as a Success-type message.
            Msg.Show(message, MessageTypes.Success);
        }

        public void Error(string title, Exception exception)
        {
            Msg.Error(title, exception);
        }

        public void Error(string title, string message, EventHandler<WindowClosedEventArgs> closed, Exception exception)
        {
            Msg.Error(title, message, closed, exception);
        }

        /// <summary>
        /// allowTextSelection defaults to true and timerTimeout to null, and both go to Msg
        /// unchanged.
        /// </summary>
        public void Confirm(string title, string text, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
        {
            Msg.Confirm(title, text, closed, allowTextSelection, timerTimeout);
        }

        public void Confirm(string title, EventHandler<WindowClosedEventArgs> closed, bool allowTextSelection = true, int? timerTimeout = null)
        {
            Msg.Confirm(title, closed, allowTextSelection, timerTimeout);
        }

        /// <summary>
        /// text defaults to null, so a title-only alert passes null on to Msg.
        /// </summary>
        public void Alert(string title, string text = null, bool allowTextSelection = true, int? timerTimeout = null)
        {
            Msg.Alert(title, text, allowTextSelection, timerTimeout);
        }
    }
}
