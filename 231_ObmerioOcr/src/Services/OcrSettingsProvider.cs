/*
 * Returns the stored OCR settings. It falls back to a fresh default when no settings manager is
 * available or it returns null.
 */
using Obmerio.Core.Common;

namespace Obmerio.Ocr.Services;

internal static class OcrSettingsProvider
{
    public static OcrSettingsModel GetSettings() =>
          HostManager.GetService<IUserSettingsManager>()
          ?.GetObject(nameof(OcrSettingsModel), new OcrSettingsModel())
          ?? new OcrSettingsModel();

}
