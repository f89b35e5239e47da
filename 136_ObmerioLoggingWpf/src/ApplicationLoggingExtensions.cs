/*
 * Subscribes to the application's dispatcher unhandled-exception event and logs each UI-thread
 * exception as a Serilog error, leaving Handled unset, then returns the same application for
 * chaining.
 */
using System.Windows;
using Serilog;

namespace Obmerio.Logging.Wpf;

public static class ApplicationLoggingExtensions
{
    public static Application UseObmerioLogging(this Application application)
    {
        application.DispatcherUnhandledException += (_, args) =>
        {
            Log.Error(args.Exception, "Unhandled UI exception.");
        };
        return application;
    }
}
