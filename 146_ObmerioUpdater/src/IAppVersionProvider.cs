/*
 * Contract for reporting the version of the application currently installed.
 */
namespace Obmerio.Updater;

public interface IAppVersionProvider
{
    Version GetCurrentVersion();
}
