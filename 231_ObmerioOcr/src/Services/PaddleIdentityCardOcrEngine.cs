/*
 * Runs PaddleOCR over identity-card images and returns merged text with a confidence score.
 * RecognizeAsync admits one caller at a time and moves the work to the thread pool. Recognize
 * loads a preprocessed image and, if region OCR is on, reads each field region under its key. It
 * then reads the whole image and merges all lines without duplicates. The engine is cached for one
 * settings combination and rebuilt when OcrSettingsProvider returns different values; a predictor
 * failure is retried once on a throwaway engine with rotation and 180° classification off.
 */
using Sdcb.PaddleOCR;
using Sdcb.PaddleOCR.Models;
using Sdcb.PaddleOCR.Models.Local;
using Obmerio.Core.Common;
using Obmerio.Ocr.Models;
using OpenCvSharp;

namespace Obmerio.Ocr.Services;

internal sealed class PaddleIdentityCardOcrEngine(IAppInfo appInfo) : IOcrEngine, IIdentityCardOcrEngine, IDisposable
{
    /// <summary>
    /// Guards engine and activeSettings so GetOrCreateEngine and Dispose never swap or free them at
    /// the same time.
    /// </summary>
    private readonly object engineSync = new();
    /// <summary>
    /// Admits one recognition at a time, so the engine handed out by GetOrCreateEngine is never run
    /// by two callers at once and is not replaced while a run is using it.
    /// </summary>
    private readonly SemaphoreSlim recognitionLock = new(1, 1);
    private PaddleOcrAll? engine;
    /// <summary>
    /// The settings the cached engine was built with; the record's value equality decides whether
    /// the engine can be reused.
    /// </summary>
    private PaddleEngineSettings? activeSettings;
    private bool disposed;

    public async Task<OcrTextResult> RecognizeAsync(OcrInput input, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(input);
        cancellationToken.ThrowIfCancellationRequested();

        // The wait sits outside the try, so a wait cancelled before taking the slot does not
        // Release a slot it never held.
        await recognitionLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            return await Task.Run(() => Recognize(input, cancellationToken), cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            recognitionLock.Release();
        }
    }

    private OcrTextResult Recognize(OcrInput input, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // Settings are read fresh on every call, so a change takes effect on the next recognition
        // without rebuilding this object.
        OcrSettingsModel settings = OcrSettingsProvider.GetSettings();
        // An empty string means debug artifacts are off; it is passed through to the preprocessor
        // in that form.
        string debugDirectory = GetDebugDirectory(settings);

        using Mat image = LoadImage(input, settings, debugDirectory);

        List<string> texts = [];
        List<float> confidences = [];
        if (settings.EnableRegionOcr)
        {
            // Each region's text is stored under its key line; a region that decodes to an empty
            // Mat or reads as blank adds neither text nor confidence.
            foreach ((string key, byte[] regionImage) in OpenCvIdentityCardImagePreprocessor.ProcessFieldRegionsToPngBytes(input, settings, debugDirectory))
            {
                using Mat regionMat = Cv2.ImDecode(regionImage, ImreadModes.Color);
                if (regionMat.Empty())
                {
                    continue;
                }

                (string text, float confidence) = RunOcr(regionMat, cancellationToken);
                if (string.IsNullOrWhiteSpace(text))
                {
                    continue;
                }

                texts.Add($"{key}{Environment.NewLine}{text}");
                confidences.Add(confidence);
            }
        }

        (string fullText, float fullConfidence) = RunOcr(image, cancellationToken);
        texts.Add(fullText);
        confidences.Add(fullConfidence);

        // Confidence is the best single pass; for example, regions scoring 0.82 and 0.91 with a
        // full pass of 0.76 give 0.91.
        return new OcrTextResult
        {
            Text = MergeText(texts),
            Confidence = confidences.Count == 0 ? 0 : confidences.Max(),
            Language = string.IsNullOrWhiteSpace(settings.Language) ? "tur+eng" : settings.Language,
            SourceName = input.SourceName,
        };
    }

    private (string Text, float Confidence) RunOcr(Mat image, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        OcrSettingsModel settings = OcrSettingsProvider.GetSettings();
        PaddleEngineSettings requestedSettings = PaddleEngineSettings.From(settings);
        // May dispose the cached engine and build a new one if the settings changed since the last
        // run.
        PaddleOcrAll currentEngine = GetOrCreateEngine(requestedSettings);
        using Mat paddleImage = PrepareImageForPaddle(image);
        PaddleOcrResult result;
        try
        {
            result = currentEngine.Run(paddleImage);
        }
        catch (InvalidOperationException exception) when (IsPaddlePredictorFailure(exception) && requestedSettings.CanUseSafeMode)
        {
            using PaddleOcrAll safeEngine = CreateEngine(requestedSettings.ToSafeMode());
            // Only a recognised predictor failure with rotation or 180° classification enabled
            // reaches here; the fallback engine lives for this one run and the cached engine stays
            // unchanged, so later calls try the full settings again.
            result = safeEngine.Run(paddleImage);
        }

        // A null text from the engine is treated as empty before normalisation.
        string text = OcrTextParser.Normalize(result.Text ?? string.Empty);
        return (text, GetConfidence(result));
    }

    /// <summary>
    /// Always returns a new 3-channel BGR Mat that the caller must dispose; a 3-channel input is
    /// cloned rather than returned as is, and any channel count other than 1, 3 or 4 throws.
    /// </summary>
    internal static Mat PrepareImageForPaddle(Mat image)
    {
        ArgumentNullException.ThrowIfNull(image);
        return image.Channels() switch
        {
            3 => image.Clone(),
            1 => image.CvtColor(ColorConversionCodes.GRAY2BGR),
            4 => image.CvtColor(ColorConversionCodes.BGRA2BGR),
            var channels => throw new InvalidOperationException($"Unsupported image channel count for PaddleOCR: {channels}."),
        };
    }

    /// <summary>
    /// Walks the whole InnerException chain and matches Paddle's status-code message without regard
    /// to case, so a wrapped predictor failure is also caught.
    /// </summary>
    internal static bool IsPaddlePredictorFailure(Exception exception)
    {
        for (Exception? current = exception; current is not null; current = current.InnerException)
        {
            if (current is InvalidOperationException &&
                current.Message.Contains("Running predictor failed with Paddle status code", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    private PaddleOcrAll GetOrCreateEngine(PaddleEngineSettings requestedSettings)
    {
        lock (engineSync)
        {
            ObjectDisposedException.ThrowIf(disposed, this);
            if (engine is not null && activeSettings == requestedSettings)
            {
                return engine;
            }

            // The previous engine is freed before it is replaced, so at most one cached engine is
            // alive.
            engine?.Dispose();
            engine = CreateEngine(requestedSettings);
            activeSettings = requestedSettings;
            return engine;
        }
    }

    private sealed record PaddleEngineSettings(PaddleOcrModelProfile ModelProfile, bool Enable180Classification, bool AllowRotateDetection)
    {
        /// <summary>
        /// With both flags already off, safe mode would rebuild the same configuration, so no
        /// fallback is attempted.
        /// </summary>
        public bool CanUseSafeMode => Enable180Classification || AllowRotateDetection;

        public static PaddleEngineSettings From(OcrSettingsModel settings)
        {
            return new PaddleEngineSettings(settings.PaddleModelProfile, settings.Enable180Classification, settings.AllowRotateDetection);
        }

        public PaddleEngineSettings ToSafeMode()
        {
            return this with { Enable180Classification = false, AllowRotateDetection = false };
        }
    }

    /// <summary>
    /// Reads Regions and each Score by reflection, accepts float or double scores and skips any
    /// other kind; for example, scores 0.9 and 0.8 average to 0.85, and no regions or no scores
    /// give 0.
    /// </summary>
    private static float GetConfidence(object result)
    {
        if (result.GetType().GetProperty("Regions")?.GetValue(result) is not System.Collections.IEnumerable regions)
        {
            return 0;
        }

        List<float> scores = [];
        foreach (object? region in regions)
        {
            object? score = region?.GetType().GetProperty("Score")?.GetValue(region);
            if (score is float floatScore)
            {
                scores.Add(floatScore);
            }
            else if (score is double doubleScore)
            {
                scores.Add((float)doubleScore);
            }
        }

        return scores.Count == 0 ? 0 : scores.Average();
    }

    /// <summary>
    /// Any profile not listed falls back to the Latin model.
    /// </summary>
    internal static FullOcrModel ResolveModel(PaddleOcrModelProfile modelProfile) => modelProfile switch
    {
        PaddleOcrModelProfile.LatinV5 => LocalFullModels.LatinV5,
        PaddleOcrModelProfile.EnglishV5 => LocalFullModels.EnglishV5,
        PaddleOcrModelProfile.ChineseV5 => LocalFullModels.ChineseV5,
        PaddleOcrModelProfile.KoreanV5 => LocalFullModels.KoreanV5,
        PaddleOcrModelProfile.EastSlavicV5 => LocalFullModels.EastSlavicV5,
        PaddleOcrModelProfile.ThaiV5 => LocalFullModels.ThaiV5,
        PaddleOcrModelProfile.GreekV5 => LocalFullModels.GreekV5,
        PaddleOcrModelProfile.CyrillicV5 => LocalFullModels.CyrillicV5,
        PaddleOcrModelProfile.ArabicV5 => LocalFullModels.ArabicV5,
        PaddleOcrModelProfile.DevanagariV5 => LocalFullModels.DevanagariV5,
        PaddleOcrModelProfile.TeluguV5 => LocalFullModels.TeluguV5,
        PaddleOcrModelProfile.TamilV5 => LocalFullModels.TamilV5,
        _ => LocalFullModels.LatinV5,
    };

    private static PaddleOcrAll CreateEngine(PaddleEngineSettings settings)
    {
        return new PaddleOcrAll(ResolveModel(settings.ModelProfile), _ => { })
        {
            Enable180Classification = settings.Enable180Classification,
            AllowRotateDetection = settings.AllowRotateDetection,
        };
    }

    private string GetDebugDirectory(OcrSettingsModel settings)
    {
        if (!settings.EnableDebugArtifacts)
        {
            return string.Empty;
        }

        // Artifacts go under the app's local data folder in Ocr/debug, which is created if
        // missing.
        string path = Path.Combine(appInfo.LocalDataPath, "Ocr", "debug");
        Directory.CreateDirectory(path);
        return path;
    }

    private static Mat LoadImage(OcrInput input, OcrSettingsModel settings, string debugDirectory)
    {
        // Source order is the preprocessed PNG first, then the file path, then the raw content
        // bytes; if none is usable the method throws.
        byte[]? preprocessed = OpenCvIdentityCardImagePreprocessor.ProcessToPngBytes(input, settings, debugDirectory);
        if (preprocessed is not null && preprocessed.Length > 0)
        {
            return Cv2.ImDecode(preprocessed, ImreadModes.Color);
        }

        if (!string.IsNullOrWhiteSpace(input.FilePath))
        {
            return Cv2.ImRead(input.FilePath, ImreadModes.Color);
        }

        return input.Content is { Length: > 0 }
            ? Cv2.ImDecode(input.Content, ImreadModes.Color)
            : throw new InvalidOperationException("OCR input must include a file path or image content.");
    }

    /// <summary>
    /// Splits every text into trimmed lines, collapses runs of spaces to single spaces and keeps
    /// only the first of lines that match case-insensitively. For example, "T.C.  KIMLIK" followed
    /// by "t.c. kimlik" yields the single line "T.C. KIMLIK".
    /// </summary>
    private static string MergeText(IEnumerable<string> texts)
    {
        List<string> lines = [];
        HashSet<string> seen = new(StringComparer.OrdinalIgnoreCase);
        foreach (string text in texts)
        {
            foreach (string rawLine in text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (string.IsNullOrWhiteSpace(rawLine))
                {
                    continue;
                }

                string normalized = string.Join(' ', rawLine.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                if (seen.Add(normalized))
                {
                    lines.Add(normalized);
                }
            }
        }

        return string.Join(Environment.NewLine, lines);
    }

    public void Dispose()
    {
        // A second call returns at once, so the engine and semaphore are freed only once.
        if (disposed)
        {
            return;
        }

        lock (engineSync)
        {
            engine?.Dispose();
            engine = null;
            activeSettings = null;
        }

        // The semaphore is disposed outside engineSync, after the engine has been released.
        recognitionLock.Dispose();
        disposed = true;
    }
}
