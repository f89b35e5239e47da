using Obmerio.Core.ViewModels;
using Obmerio.Ocr;

namespace Obmerio.Ocr;

/// <summary>
/// OCR runtime settings.
/// </summary>
public sealed class OcrSettingsModel : BindableBase
{
    /// <summary>
    /// The initial language comes from the same mapper as the profile default below, so Language
    /// and PaddleModelProfile agree before any setter runs.
    /// </summary>
    private string language = PaddleOcrModelProfileMapper.GetLanguage(PaddleOcrModelProfile.LatinV5);
    private PaddleOcrModelProfile paddleModelProfile = PaddleOcrModelProfile.LatinV5;
    private bool enable180Classification = true;
    private bool allowRotateDetection;
    /// <summary>
    /// Images are enlarged by this factor before recognition; at 2.0 a 1712x1080 card becomes
    /// 3424x2160.
    /// </summary>
    private float preprocessingScaleFactor = 2.0f;
    private bool enableRegionOcr = true;
    private bool enableOpenCvPreprocessing = true;
    private bool enableDebugArtifacts;

    /// <summary>
    /// Gets the OCR language profile, for example tur+eng.
    /// </summary>
    public string Language
    {
        get => language;
        // The setter is private so Language can only change through PaddleModelProfile and can
        // never drift from the selected profile.
        private set => SetProperty(ref language, value);
    }

    /// <summary>
    /// Gets or sets the PaddleOCR model profile used by the local Paddle engine.
    /// </summary>
    public PaddleOcrModelProfile PaddleModelProfile
    {
        get => paddleModelProfile;
        set
        {
            // SetProperty returns false when the value is unchanged, so Language is only
            // recomputed, and only raises its own change notification, on a real profile change.
            if (!SetProperty(ref paddleModelProfile, value))
            {
                return;
            }

            Language = PaddleOcrModelProfileMapper.GetLanguage(value);
        }
    }

    /// <summary>
    /// Gets or sets whether a 180-degree text-line orientation classifier is enabled.
    /// </summary>
    public bool Enable180Classification
    {
        get => enable180Classification;
        set => SetProperty(ref enable180Classification, value);
    }

    /// <summary>
    /// Gets or sets whether PaddleOCR detection may rotate 90-degree text.
    /// </summary>
    public bool AllowRotateDetection
    {
        get => allowRotateDetection;
        set => SetProperty(ref allowRotateDetection, value);
    }

    /// <summary>
    /// Gets or sets the preprocessing scale factor for image-based OCR.
    /// </summary>
    public float PreprocessingScaleFactor
    {
        get => preprocessingScaleFactor;
        set => SetProperty(ref preprocessingScaleFactor, value);
    }

    /// <summary>
    /// Gets or sets whether model field zones should be OCR'd inside their own crop.
    /// </summary>
    public bool EnableRegionOcr
    {
        get => enableRegionOcr;
        set => SetProperty(ref enableRegionOcr, value);
    }

    /// <summary>
    /// Gets or sets whether the OpenCvSharp image preprocessing pipeline is enabled.
    /// </summary>
    public bool EnableOpenCvPreprocessing
    {
        get => enableOpenCvPreprocessing;
        set => SetProperty(ref enableOpenCvPreprocessing, value);
    }

    /// <summary>
    /// Gets or sets whether OCR stages should save intermediate artifacts for diagnostics.
    /// </summary>
    public bool EnableDebugArtifacts
    {
        get => enableDebugArtifacts;
        set => SetProperty(ref enableDebugArtifacts, value);
    }
}
