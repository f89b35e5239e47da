namespace Obmerio.ZalnoRen.Lite.Core.Settings;

/// <summary>
/// Keys of outside services kept in the user settings.
/// </summary>
public sealed class ApiSettings
{
    public string GoogleApiKey { get; set; }
}
