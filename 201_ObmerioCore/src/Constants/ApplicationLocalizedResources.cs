namespace Obmerio.Core.Constants;

/// <summary>
/// Names of application-wide text resources; each constant is its own translation key.
/// </summary>
public static class ApplicationLocalizedResources
{
    public const string ReadDataFailedMessage = nameof(ReadDataFailedMessage);
    public const string ExportFailedMessage = nameof(ExportFailedMessage);
}
