/*
 * View model for the OCR settings page that copies persisted options into its bound model and
 * writes them back under the "OcrSettingsModel" key. LoadFromSettings must run before the model
 * shows stored values, and a missing record yields defaults. It also lazily builds the list of
 * Paddle model profiles offered for selection.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.Ocr.Wpf.ViewModels;

public sealed class OcrSettingsViewModel : SimpleViewModel<OcrSettingsModel>, ISettingsViewModel
{
    private IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>>? paddleModelItems;

    public OcrSettingsViewModel()
    {
        Model = new OcrSettingsModel();
    }

    public IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>> PaddleModelItems
    {
        // Built once and cached, so the display names stay fixed for this view model's lifetime.
        get => paddleModelItems ??= CreatePaddleModelItems();
    }

    public void LoadFromSettings()
    {
        // A null from the store is replaced with a fresh default model, so the reads below never
        // hit null.
        var settings = userSettingsManager.GetObject<OcrSettingsModel>(
            "OcrSettingsModel",
            new OcrSettingsModel()) ?? new OcrSettingsModel();

        Model.PaddleModelProfile = ResolvePaddleModelProfile(settings);
        Model.Enable180Classification = settings.Enable180Classification;
        Model.AllowRotateDetection = settings.AllowRotateDetection;
        // A non-positive stored scale becomes 2, and every value is then clamped to 1..4: 0 gives
        // 2, 0.5 gives 1, and 6 gives 4.
        Model.PreprocessingScaleFactor = Math.Clamp(
            settings.PreprocessingScaleFactor <= 0 ? 2f : settings.PreprocessingScaleFactor,
            1f,
            4f);
        Model.EnableRegionOcr = settings.EnableRegionOcr;
        Model.EnableOpenCvPreprocessing = settings.EnableOpenCvPreprocessing;
        Model.EnableDebugArtifacts = settings.EnableDebugArtifacts;
    }

    public void SaveSettings()
    {
        // A new object is written rather than Model itself, so the saved scale is clamped again
        // even if the bound value left the range.
        var settings = new OcrSettingsModel
        {
            PaddleModelProfile = Model.PaddleModelProfile,
            Enable180Classification = Model.Enable180Classification,
            AllowRotateDetection = Model.AllowRotateDetection,
            PreprocessingScaleFactor = Math.Clamp(Model.PreprocessingScaleFactor, 1f, 4f),
            EnableRegionOcr = Model.EnableRegionOcr,
            EnableOpenCvPreprocessing = Model.EnableOpenCvPreprocessing,
            EnableDebugArtifacts = Model.EnableDebugArtifacts
        };

        userSettingsManager.SetObject("OcrSettingsModel", settings);
    }

    private static PaddleOcrModelProfile ResolvePaddleModelProfile(OcrSettingsModel settings)
    {
        // An explicit profile wins, and only Default defers to a profile inferred from the stored
        // language.
        return settings.PaddleModelProfile != PaddleOcrModelProfile.Default
            ? settings.PaddleModelProfile
            : PaddleOcrModelProfileMapper.InferModelProfile(settings.Language);
    }

    private IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>> CreatePaddleModelItems()
    {
        // Every enum member, Default included, becomes a selectable item.
        return Enum.GetValues<PaddleOcrModelProfile>()
            .Select(model => new CodeDisplayName<PaddleOcrModelProfile>(
                model,
                GetPaddleModelDisplayName(model),
                true))
            .ToList();
    }

    private static string GetPaddleModelDisplayName(PaddleOcrModelProfile model)
    {
        // Members without a case here, such as Default, fall back to their enum name.
        return model switch
        {
            PaddleOcrModelProfile.LatinV5 => "Latin V5",
            PaddleOcrModelProfile.EnglishV5 => "English V5",
            PaddleOcrModelProfile.ChineseV5 => "Chinese V5",
            PaddleOcrModelProfile.KoreanV5 => "Korean V5",
            PaddleOcrModelProfile.EastSlavicV5 => "East Slavic V5",
            PaddleOcrModelProfile.ThaiV5 => "Thai V5",
            PaddleOcrModelProfile.GreekV5 => "Greek V5",
            PaddleOcrModelProfile.CyrillicV5 => "Cyrillic V5",
            PaddleOcrModelProfile.ArabicV5 => "Arabic V5",
            PaddleOcrModelProfile.DevanagariV5 => "Devanagari V5",
            PaddleOcrModelProfile.TeluguV5 => "Telugu V5",
            PaddleOcrModelProfile.TamilV5 => "Tamil V5",
            _ => model.ToString()
        };
    }
}
