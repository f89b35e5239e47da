/*
 * Maps a download URL to a path in the app's local updates folder, named after the URL's last
 * segment.
 */
using Obmerio.Core.Common;

namespace Obmerio.Updater;

public static class UpdateDownloadCache
{
    public static string GetFilePath(Uri downloadUrl)
    {
        ArgumentNullException.ThrowIfNull(downloadUrl);

        var fileName = Path.GetFileName(downloadUrl.LocalPath);
        // For example, a URL ending in '/' yields "installer".
        if (string.IsNullOrWhiteSpace(fileName))
            fileName = "installer";

        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        return Path.Combine(appInfo.LocalUpdatesPath, fileName);
    }
}
