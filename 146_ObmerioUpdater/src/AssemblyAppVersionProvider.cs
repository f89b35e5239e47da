/*
 * Reports the running application's version from assembly metadata. It tries the informational
 * version first, then the file version, then the assembly name version, and falls back to 0.0.0.
 */
using System.Reflection;

namespace Obmerio.Updater;

public sealed class AssemblyAppVersionProvider : IAppVersionProvider
{
    private readonly Assembly _assembly;

    public AssemblyAppVersionProvider()
        : this(Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly())
    {
    }

    public AssemblyAppVersionProvider(Assembly assembly)
    {
        _assembly = assembly ?? throw new ArgumentNullException(nameof(assembly));
    }

    public Version GetCurrentVersion()
    {
        var info = _assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        if (!string.IsNullOrWhiteSpace(info))
        {
            // Drops build metadata after '+', so "1.4.2+abc" parses as 1.4.2. A suffix such as
            // "-beta" still makes TryParse fail, and the method falls through to the file version.
            var plus = info.IndexOf('+', StringComparison.Ordinal);
            info = plus >= 0 ? info[..plus] : info;
            if (Version.TryParse(info, out var v))
                return v;
        }

        var fileVersion = _assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        if (!string.IsNullOrWhiteSpace(fileVersion) && Version.TryParse(fileVersion, out var fv))
            return fv;

        return _assembly.GetName().Version ?? new Version(0, 0, 0);
    }
}
