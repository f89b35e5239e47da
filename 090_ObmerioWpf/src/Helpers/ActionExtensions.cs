/*
 * Wraps an action so that a burst of calls runs it only once, after the calls have paused for the
 * given delay. Each wrapper keeps its own lock and pending-call token in the closure. Every call
 * replaces that token and starts a fresh delay. When a delay ends, its continuation runs the
 * action only if its token is still the latest one. The action runs on the synchronization context
 * captured when the wrapper was built, or on a thread-pool thread if there was none.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Wpf.Helpers
{
    public static class ActionExtensions
    {
        /// <summary>
        /// With the default 300 ms, calls at 0, 100 and 200 ms leave only the third call's token
        /// pending, so the action runs once, at about 500 ms, with the third argument.
        /// </summary>
        public static Action<T> Debounce<T>(this Action<T> func, int milliseconds = 300)
        {
            object pendingInvocation = null;
            object gate = new object();
            // The context is captured once, when Debounce is called, not on each call, so build
            // the wrapper on the thread whose context should run the action.
            SynchronizationContext synchronizationContext = SynchronizationContext.Current;

            return arg =>
            {
                object invocation = new object();
                Task delayTask;

                lock (gate)
                {
                    delayTask = Task.Delay(milliseconds);
                    pendingInvocation = invocation;
                }

                _ = delayTask.ContinueWith(t =>
                {
                    bool shouldInvoke;

                    lock (gate)
                    {
                        shouldInvoke = t.IsCompletedSuccessfully && pendingInvocation == invocation;
                        // The token is cleared only while it is still this call's token, so a
                        // newer call's pending token is never wiped out.
                        if (pendingInvocation == invocation)
                        {
                            pendingInvocation = null;
                        }
                    }

                    if (!shouldInvoke)
                    {
                        return;
                    }

                    if (synchronizationContext == null)
                    {
                        func(arg);
                    }
                    else
                    {
                        synchronizationContext.Post(_ => func(arg), null);
                    }
                }, TaskScheduler.Default);
            };
        }

        /// <summary>
        /// This overload uses the same token-and-delay scheme as the generic one, for actions that
        /// take no argument.
        /// </summary>
        public static Action Debounce(this Action func, int milliseconds = 300)
        {
            object pendingInvocation = null;
            object gate = new object();
            SynchronizationContext synchronizationContext = SynchronizationContext.Current;

            return () =>
            {
                object invocation = new object();
                Task delayTask;

                lock (gate)
                {
                    delayTask = Task.Delay(milliseconds);
                    pendingInvocation = invocation;
                }

                _ = delayTask.ContinueWith(t =>
                {
                    bool shouldInvoke;

                    lock (gate)
                    {
                        shouldInvoke = t.IsCompletedSuccessfully && pendingInvocation == invocation;
                        if (pendingInvocation == invocation)
                        {
                            pendingInvocation = null;
                        }
                    }

                    if (!shouldInvoke)
                    {
                        return;
                    }

                    if (synchronizationContext == null)
                    {
                        func();
                    }
                    else
                    {
                        synchronizationContext.Post(_ => func(), null);
                    }
                }, TaskScheduler.Default);
            };
        }
    }
}
