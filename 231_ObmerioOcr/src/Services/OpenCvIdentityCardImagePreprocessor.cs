/*
 * Turns a photo of an identity card front into images prepared for OCR. It either returns one
 * whole enhanced card image or a set of per-field crops located by scaling a fixed template. Every
 * path first runs PrepareIdentityCardForOcr, which loads the image and makes it landscape. It then
 * finds the card by corner detection, with a rough-region and refine fallback, warps it flat, and
 * rotates it upright using a red marker or the photo's position. Finally it denoises, boosts
 * contrast and sharpens the card. When a debug directory is given, each stage writes a timestamped
 * PNG or text file there.
 */
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Templates;
using OpenCvSharp;

namespace Obmerio.Ocr.Services;

internal static class OpenCvIdentityCardImagePreprocessor
{
    /// <summary>
    /// Target width-to-height ratio of the card. It scores region candidates, sets the height of
    /// the warped card from its width, and is the reference for the looser aspect-ratio checks.
    /// </summary>
    private const double IdentityCardAspectRatio = 1.585772508336421;

    /// <summary>
    /// Scales every region of the front template to a card image of the given size, keeping
    /// template order and names; the field-crop path uses these rectangles on the prepared card.
    /// </summary>
    internal static IReadOnlyList<(string Name, OpenCvSharp.Rect Rect)> GetIdentityCardTemplateRegions(int width, int height)
    {
        var template = TurkishIdentityCardFrontOcrTemplate.Definition;

        return template.Regions
            .Select(region => (region.Name, ScaleTemplateRegion(region.Definition, template, width, height)))
            .ToArray();
    }

    /// <summary>
    /// Returns one PNG per known card field, labelled for display, or an empty list when
    /// preprocessing is disabled or no card image could be prepared. Crops come from the enhanced
    /// grayscale card, so each field gets its own resize, threshold and padding.
    /// </summary>
    public static IReadOnlyList<(string Label, byte[] PngBytes)> ProcessFieldRegionsToPngBytes(
        OcrInput input,
        OcrSettingsModel settings,
        string? debugDirectory)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(settings);

        if (!settings.EnableOpenCvPreprocessing)
        {
            return Array.Empty<(string Label, byte[] PngBytes)>();
        }

        // The prepared Mat is owned here and disposed when the method returns; field crops below
        // are views into it, so they must be used before then.
        using var prepared = PrepareIdentityCardForOcr(input, settings, debugDirectory);
        if (prepared is null || prepared.Empty())
        {
            return Array.Empty<(string Label, byte[] PngBytes)>();
        }

        var regions = new List<(string Label, byte[] PngBytes)>();

        foreach (var field in GetIdentityCardFieldRegions(prepared.Width, prepared.Height))
        {
            // Template rectangles are already clamped, but bounding again keeps the crop inside
            // the image even if the prepared size differs from the one used to scale them.
            var safeRegion = BoundRegion(field.Region, prepared.Width, prepared.Height);
            if (safeRegion.Width <= 0 || safeRegion.Height <= 0)
            {
                continue;
            }

            using var fieldCrop = new Mat(prepared, safeRegion);
            using var normalizedField = NormalizeFieldCrop(fieldCrop, field.Type);
            SaveDebugMat(normalizedField, debugDirectory, input.SourceName, $"05-field-{field.DebugName}");
            Cv2.ImEncode(".png", normalizedField, out var encodedField);
            regions.Add((field.Label, encodedField));
        }

        return regions;
    }

    /// <summary>
    /// Runs the same card preparation and returns a single PNG, or null when preprocessing is
    /// disabled or preparation gives an empty or failed result.
    /// </summary>
    public static byte[]? ProcessToPngBytes(
        OcrInput input,
        OcrSettingsModel settings,
        string? debugDirectory)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(settings);

        if (!settings.EnableOpenCvPreprocessing)
        {
            return null;
        }

        using var prepared = PrepareIdentityCardForOcr(input, settings, debugDirectory);
        if (prepared is null || prepared.Empty())
        {
            return null;
        }

        using var ocrReady = BinarizeForOcr(prepared);
        SaveDebugMat(ocrReady, debugDirectory, input.SourceName, "05-opencv-binarized");
        Cv2.ImEncode(".png", prepared, out var encoded);
        return encoded;
    }

    /// <summary>
    /// Runs the full pipeline: load, landscape, card crop, upright, enhance. Each intermediate Mat
    /// is disposed here, and only the enhanced single-channel result is returned, owned by the
    /// caller. Only OpenCVException is turned into null. The InvalidOperationException from LoadMat
    /// and file errors from debug writes propagate.
    /// </summary>
    private static Mat? PrepareIdentityCardForOcr(
        OcrInput input,
        OcrSettingsModel settings,
        string? debugDirectory)
    {
        try
        {
            using var source = LoadMat(input);
            // An unreadable file or undecodable bytes give an empty Mat rather than an exception,
            // so empty is treated as "no card".
            if (source.Empty())
            {
                return null;
            }

            SaveDebugMat(source, debugDirectory, input.SourceName, "00-opencv-source");

            using var oriented = NormalizeOrientation(source);
            SaveDebugMat(oriented, debugDirectory, input.SourceName, "01-opencv-oriented");

            using var cardImage = PrepareCardCrop(oriented, debugDirectory, input.SourceName);
            SaveDebugMat(cardImage, debugDirectory, input.SourceName, "03-opencv-card-cropped");

            using var orientedCard = NormalizeIdentityCardFrontOrientation(cardImage, debugDirectory, input.SourceName);
            SaveDebugMat(orientedCard, debugDirectory, input.SourceName, "03-opencv-card");

            var enhanced = EnhanceCardForOcr(orientedCard, settings);
            SaveDebugMat(enhanced, debugDirectory, input.SourceName, "04-opencv-sharpened");
            return enhanced;
        }
        catch (OpenCVException)
        {
            return null;
        }
    }

    /// <summary>
    /// Finds the card in three steps and always returns a new Mat the caller must dispose. First it
    /// tries corner detection on the whole image. If that finds nothing, it crops a rough
    /// axis-aligned region, trims that to dense edges and retries corners. If even the rough region
    /// is missing, it returns an unchanged copy.
    /// </summary>
    private static Mat PrepareCardCrop(Mat oriented, string? debugDirectory, string sourceName)
    {
        var cornerDetection = TryFindIdentityCardCorners(oriented);
        var corners = cornerDetection.Corners;
        SaveCornerDetectionDebug(oriented, cornerDetection, debugDirectory, sourceName, "02-opencv-corners");
        SaveCornersDebug(oriented, corners, debugDirectory, sourceName, "02-opencv-corners");
        if (corners is not null)
        {
            return CropIdentityCard(oriented, corners);
        }

        var roughRegionDetection = TryFindIdentityCardRegion(oriented);
        SaveRegionDetectionDebug(oriented, roughRegionDetection, debugDirectory, sourceName, "02a-opencv-rough-crop");
        if (!roughRegionDetection.Region.HasValue)
        {
            return oriented.Clone();
        }

        // This Mat is a view into oriented that shares its pixels, so nothing here copies data
        // until RefineRoughCardCrop clones it.
        using var roughCrop = new Mat(oriented, roughRegionDetection.Region.Value);
        SaveDebugMat(roughCrop, debugDirectory, sourceName, "02a-opencv-rough-crop");

        using var refinedCrop = RefineRoughCardCrop(roughCrop);
        SaveDebugMat(refinedCrop, debugDirectory, sourceName, "02aa-opencv-rough-crop-refined");

        var retryDetection = TryFindIdentityCardCorners(refinedCrop);
        SaveCornerDetectionDebug(refinedCrop, retryDetection, debugDirectory, sourceName, "02b-opencv-corners-retry");
        SaveCornersDebug(refinedCrop, retryDetection.Corners, debugDirectory, sourceName, "02b-opencv-corners-retry");
        // Cloning is required because refinedCrop is disposed when this method exits.
        return retryDetection.Corners is null
            ? refinedCrop.Clone()
            : CropIdentityCard(refinedCrop, retryDetection.Corners);
    }

    /// <summary>
    /// A non-blank file path wins over in-memory content; both load as 3-channel BGR, which the
    /// colour conversions later expect.
    /// </summary>
    private static Mat LoadMat(OcrInput input)
    {
        if (!string.IsNullOrWhiteSpace(input.FilePath))
        {
            return Cv2.ImRead(input.FilePath, ImreadModes.Color);
        }

        if (input.Content is { Length: > 0 })
        {
            return Cv2.ImDecode(input.Content, ImreadModes.Color);
        }

        throw new InvalidOperationException("OCR input must include a file path or image content.");
    }

    /// <summary>
    /// Writes a PNG only when a debug directory is set. Names are timestamp, sanitised source name
    /// and stage, so stages sort in order. Characters invalid in file names become underscores, and
    /// a missing source name becomes "ocr".
    /// </summary>
    private static void SaveDebugMat(Mat image, string? debugDirectory, string? sourceName, string stageName)
    {
        if (string.IsNullOrWhiteSpace(debugDirectory))
        {
            return;
        }

        Directory.CreateDirectory(debugDirectory);
        var baseName = string.IsNullOrWhiteSpace(sourceName) ? "ocr" : Path.GetFileNameWithoutExtension(sourceName);
        var safeBaseName = string.Concat(baseName.Select(character =>
            Path.GetInvalidFileNameChars().Contains(character) ? '_' : character));
        var outputPath = Path.Combine(
            debugDirectory,
            $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{safeBaseName}-{stageName}.png");

        Cv2.ImWrite(outputPath, image);
    }

    /// <summary>
    /// Portrait images are turned 90 degrees clockwise so width is at least height. A square image
    /// is copied unchanged. Later steps assume a landscape card.
    /// </summary>
    private static Mat NormalizeOrientation(Mat source)
    {
        if (source.Width >= source.Height)
        {
            return source.Clone();
        }

        var rotated = new Mat();
        Cv2.Rotate(source, rotated, RotateFlags.Rotate90Clockwise);
        return rotated;
    }

    /// <summary>
    /// Tries the edge-contour method first and the foreground-mask method second, taking the first
    /// whose corners pass IsUsableCornerCandidate. If neither passes, the mask result is returned
    /// with a method text such as "DocumentContour-&gt;ForegroundMask" for the debug file.
    /// </summary>
    private static CardCornerDetectionResult TryFindIdentityCardCorners(Mat source)
    {
        var documentResult = TryFindCornersByDocumentContour(source);
        if (IsUsableCornerCandidate(documentResult.Corners, source.Width, source.Height))
        {
            return documentResult;
        }

        var maskResult = TryFindCornersByForegroundMask(source);
        if (IsUsableCornerCandidate(maskResult.Corners, source.Width, source.Height))
        {
            return maskResult;
        }

        return maskResult with { Method = $"{documentResult.Method}->{maskResult.Method}" };
    }

    /// <summary>
    /// Finds the card outline from Canny edges thickened by dilation and closing. It keeps the
    /// largest external contour of at least 20% of the image area whose corners have a card-like
    /// aspect ratio. Score is that contour's area, or 0 when none qualifies.
    /// </summary>
    private static CardCornerDetectionResult TryFindCornersByDocumentContour(Mat source)
    {
        using var gray = new Mat();
        using var blurred = new Mat();
        using var edges = new Mat();
        using var kernel = Cv2.GetStructuringElement(
            MorphShapes.Rect,
            new OpenCvSharp.Size(5, 5));

        Cv2.CvtColor(source, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.GaussianBlur(gray, blurred, new OpenCvSharp.Size(5, 5), 0);
        Cv2.Canny(blurred, edges, 40, 120);
        Cv2.Dilate(edges, edges, kernel, iterations: 2);
        Cv2.MorphologyEx(edges, edges, MorphTypes.Close, kernel, iterations: 2);
        Cv2.FindContours(edges, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

        var imageArea = source.Width * source.Height;
        Point2f[]? bestCorners = null;
        double bestArea = 0;
        OpenCvSharp.Rect? bestRect = null;

        foreach (var contour in contours)
        {
            var contourArea = Cv2.ContourArea(contour);
            if (contourArea < imageArea * 0.2 || contourArea <= bestArea)
            {
                continue;
            }

            var perimeter = Cv2.ArcLength(contour, true);
            // A 2% of perimeter tolerance lets a slightly rounded card outline reduce to four
            // vertices. Any other vertex count falls back to the minimum-area rotated rectangle.
            var approximated = Cv2.ApproxPolyDP(contour, perimeter * 0.02, true);
            var corners = approximated.Length == 4
                ? approximated.Select(point => new Point2f(point.X, point.Y)).ToArray()
                : GetBoxPoints(contour);

            if (!HasIdentityCardAspectRatio(corners))
            {
                continue;
            }

            bestCorners = corners;
            bestArea = contourArea;
            bestRect = Cv2.BoundingRect(contour);
        }

        return new CardCornerDetectionResult(
            Method: "DocumentContour",
            Corners: bestCorners,
            Score: bestArea,
            BoundingRect: bestRect,
            ContourCount: contours.Length);
    }

    /// <summary>
    /// Runs both rough-region detectors and returns the one with a region. When both find one, the
    /// higher score wins, and ties go to the edge-contour result.
    /// </summary>
    private static CardRegionDetectionResult TryFindIdentityCardRegion(Mat source)
    {
        var documentRegion = TryFindRegionByDocumentContour(source);
        var maskRegion = TryFindRegionByForegroundMask(source);

        if (!documentRegion.Region.HasValue)
        {
            return maskRegion;
        }

        if (!maskRegion.Region.HasValue)
        {
            return documentRegion;
        }

        return documentRegion.Score >= maskRegion.Score
            ? documentRegion
            : maskRegion;
    }

    /// <summary>
    /// Separates card from background by Otsu thresholding the blurred L (lightness) channel of
    /// Lab. Large 21x21 closing and opening remove text holes and small specks. Candidates must
    /// cover 18%–95% of the image, have a card-like ratio and not be overly large. Score is area
    /// times extent (contour area over bounding-box area), so a solid rectangle beats a ragged blob
    /// of equal area.
    /// </summary>
    private static CardCornerDetectionResult TryFindCornersByForegroundMask(Mat source)
    {
        using var gray = new Mat();
        using var mask = new Mat();
        using var kernel = Cv2.GetStructuringElement(
            MorphShapes.Rect,
            new OpenCvSharp.Size(21, 21));

        Cv2.CvtColor(source, gray, ColorConversionCodes.BGR2Lab);
        var channels = Cv2.Split(gray);
        try
        {
            // Channel 0 is disposed by this using; the finally block disposes only the remaining
            // channels so none is released twice.
            using var value = channels[0];
            Cv2.GaussianBlur(value, value, new OpenCvSharp.Size(5, 5), 0);
            Cv2.Threshold(value, mask, 0, 255, ThresholdTypes.Otsu);
            Cv2.MorphologyEx(mask, mask, MorphTypes.Close, kernel, iterations: 2);
            Cv2.MorphologyEx(mask, mask, MorphTypes.Open, kernel, iterations: 1);
            Cv2.FindContours(mask, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

            var imageArea = source.Width * source.Height;
            Point2f[]? bestCorners = null;
            double bestScore = 0;
            OpenCvSharp.Rect? bestRect = null;

            foreach (var contour in contours)
            {
                var contourArea = Cv2.ContourArea(contour);
                if (contourArea < imageArea * 0.18 || contourArea > imageArea * 0.95)
                {
                    continue;
                }

                var corners = GetBoxPoints(contour);
                if (!HasIdentityCardAspectRatio(corners))
                {
                    continue;
                }

                var rect = Cv2.BoundingRect(contour);
                if (IsOverlyLargeCandidate(rect, source.Width, source.Height))
                {
                    continue;
                }

                var extent = contourArea / Math.Max(rect.Width * rect.Height, 1);
                var score = contourArea * extent;
                if (score <= bestScore)
                {
                    continue;
                }

                bestCorners = corners;
                bestScore = score;
                bestRect = rect;
            }

            return new CardCornerDetectionResult(
                Method: "ForegroundMask",
                Corners: bestCorners,
                Score: bestScore,
                BoundingRect: bestRect,
                ContourCount: contours.Length);
        }
        finally
        {
            foreach (var channel in channels.Skip(1))
            {
                channel.Dispose();
            }
        }
    }

    /// <summary>
    /// Rough edge-based detector with lower Canny thresholds and an extra closing pass compared
    /// with the corner detector, so weaker outlines still form a contour.
    /// </summary>
    private static CardRegionDetectionResult TryFindRegionByDocumentContour(Mat source)
    {
        using var gray = new Mat();
        using var blurred = new Mat();
        using var edges = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new OpenCvSharp.Size(5, 5));

        Cv2.CvtColor(source, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.GaussianBlur(gray, blurred, new OpenCvSharp.Size(5, 5), 0);
        Cv2.Canny(blurred, edges, 30, 100);
        Cv2.Dilate(edges, edges, kernel, iterations: 2);
        Cv2.MorphologyEx(edges, edges, MorphTypes.Close, kernel, iterations: 3);
        Cv2.FindContours(edges, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

        return FindBestRegionCandidate(source, contours, "DocumentContourRegion");
    }

    /// <summary>
    /// Rough mask detector that thresholds plain grayscale with Otsu, unlike the corner mask which
    /// uses the Lab lightness channel.
    /// </summary>
    private static CardRegionDetectionResult TryFindRegionByForegroundMask(Mat source)
    {
        using var gray = new Mat();
        using var mask = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new OpenCvSharp.Size(21, 21));

        Cv2.CvtColor(source, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.GaussianBlur(gray, gray, new OpenCvSharp.Size(5, 5), 0);
        Cv2.Threshold(gray, mask, 0, 255, ThresholdTypes.Otsu);
        Cv2.MorphologyEx(mask, mask, MorphTypes.Close, kernel, iterations: 2);
        Cv2.MorphologyEx(mask, mask, MorphTypes.Open, kernel, iterations: 1);
        Cv2.FindContours(mask, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

        return FindBestRegionCandidate(source, contours, "ForegroundMaskRegion");
    }

    /// <summary>
    /// Picks the best axis-aligned card region from contours covering 4%–98% of the image with a
    /// long-to-short ratio of 1.15–2.1. Score is area × (0.5 + extent) × (0.5 + aspect closeness) ×
    /// edge penalty. For example, area 100000, extent 0.9, ratio 1.6 (closeness about 0.991) and no
    /// edge contact give about 100000 × 1.4 × 1.491 ≈ 208740. A zero best score leaves Region null.
    /// </summary>
    private static CardRegionDetectionResult FindBestRegionCandidate(
        Mat source,
        IReadOnlyCollection<OpenCvSharp.Point[]> contours,
        string method)
    {
        var imageArea = source.Width * source.Height;
        OpenCvSharp.Rect? bestRegion = null;
        double bestScore = 0;

        foreach (var contour in contours)
        {
            var contourArea = Cv2.ContourArea(contour);
            if (contourArea < imageArea * 0.04 || contourArea > imageArea * 0.98)
            {
                continue;
            }

            var rotatedRect = Cv2.MinAreaRect(contour);
            // Width and height are taken as long and short sides, so the ratio does not depend on
            // the rotated rectangle's angle.
            var width = Math.Max(rotatedRect.Size.Width, rotatedRect.Size.Height);
            var height = Math.Min(rotatedRect.Size.Width, rotatedRect.Size.Height);
            if (height <= 0)
            {
                continue;
            }

            var aspectRatio = width / height;
            if (aspectRatio < 1.15f || aspectRatio > 2.1f)
            {
                continue;
            }

            var rotatedRegion = GetExpandedRegionFromRotatedRect(rotatedRect, source.Width, source.Height, paddingRatio: 0.02);
            var boundingRegion = BoundRegion(Cv2.BoundingRect(contour), source.Width, source.Height);
            var extent = contourArea / Math.Max(boundingRegion.Width * boundingRegion.Height, 1);
            var aspectScore = 1.0 - Math.Min(Math.Abs(aspectRatio - IdentityCardAspectRatio) / IdentityCardAspectRatio, 1.0);
            var edgePenalty = GetEdgeTouchPenalty(rotatedRegion, source.Width, source.Height);
            var candidateScore = contourArea * (0.5 + extent) * (0.5 + aspectScore) * edgePenalty;

            if (candidateScore <= bestScore)
            {
                continue;
            }

            bestScore = candidateScore;
            bestRegion = rotatedRegion;
        }

        return new CardRegionDetectionResult(
            Method: method,
            Region: bestRegion,
            Score: bestScore,
            ContourCount: contours.Count);
    }

    /// <summary>
    /// With no corners the source is copied unchanged; otherwise the quadrilateral is warped to a
    /// flat rectangle.
    /// </summary>
    private static Mat CropIdentityCard(Mat source, Point2f[]? corners)
    {
        return corners is null ? source.Clone() : WarpPerspective(source, corners);
    }

    /// <summary>
    /// Chooses a clockwise quarter-turn count and applies it. A red marker, when found, decides the
    /// rotation. Without one, the photo's position decides, and the fallback only ever gives 0 or
    /// 180 degrees. Photo cues are computed in both cases so the debug text can show them.
    /// </summary>
    private static Mat NormalizeIdentityCardFrontOrientation(Mat card, string? debugDirectory, string? sourceName)
    {
        var redMarkerCenter = TryFindRedIdentityMarkerCenter(card);
        var photoCenterX = TryFindPhotoCenterX(card);
        var orientation = GetPhotoOrientation(card);

        var rotation = redMarkerCenter is not null
            ? GetRotationToMoveRedMarkerTopRight(redMarkerCenter.Value, card.Width, card.Height)
            : GetFallbackRotation(photoCenterX, orientation, card.Width);

        SaveOrientationDebug(debugDirectory, sourceName, redMarkerCenter, photoCenterX, orientation, rotation);
        return RotateCard(card, rotation);
    }

    /// <summary>
    /// A null photoCenterX makes the first comparison false, so only the darkness comparison
    /// decides. A photo centre past 55% of the width means the card is upside down and needs 180
    /// degrees.
    /// </summary>
    private static int GetFallbackRotation(double? photoCenterX, (double LeftScore, double RightScore, bool IsPhotoLikelyOnRight) orientation, int width)
    {
        if (photoCenterX > width * 0.55)
        {
            return 2;
        }

        return orientation.IsPhotoLikelyOnRight ? 2 : 0;
    }

    /// <summary>
    /// Maps 0–3 clockwise quarter turns to OpenCV rotations. Any other value returns an unrotated
    /// copy.
    /// </summary>
    private static Mat RotateCard(Mat card, int clockwiseQuadrants)
    {
        return clockwiseQuadrants switch
        {
            0 => card.Clone(),
            1 => Rotate(card, RotateFlags.Rotate90Clockwise),
            2 => Rotate(card, RotateFlags.Rotate180),
            3 => Rotate(card, RotateFlags.Rotate90Counterclockwise),
            _ => card.Clone()
        };
    }

    private static Mat Rotate(Mat card, RotateFlags rotateFlags)
    {
        var rotated = new Mat();
        Cv2.Rotate(card, rotated, rotateFlags);
        return rotated;
    }

    /// <summary>
    /// Locates red-to-magenta marks by masking HSV hues 0–18 and 135–180 with minimum saturation
    /// and value, then cleaning the mask with an opening and closing. The centre is the
    /// area-weighted mean of the centroids of blobs between 0.03% and 8% of the card area. For
    /// example, blobs of area 100 at (10,10) and 300 at (50,30) give (40,25). It returns null when
    /// no blob qualifies.
    /// </summary>
    private static OpenCvSharp.Point2d? TryFindRedIdentityMarkerCenter(Mat card)
    {
        using var hsv = new Mat();
        using var redMaskLow = new Mat();
        using var redMaskHigh = new Mat();
        using var redMaskExtra = new Mat();
        using var redMask = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Ellipse, new OpenCvSharp.Size(7, 7));

        Cv2.CvtColor(card, hsv, ColorConversionCodes.BGR2HSV);
        // Hue values are on OpenCV's 0–180 scale for 8-bit images, so 165–180 and 0–18 meet across
        // the wrap-around.
        Cv2.InRange(hsv, new Scalar(0, 25, 30), new Scalar(18, 255, 255), redMaskLow);
        Cv2.InRange(hsv, new Scalar(135, 20, 30), new Scalar(164, 255, 255), redMaskHigh);
        Cv2.InRange(hsv, new Scalar(165, 20, 30), new Scalar(180, 255, 255), redMaskExtra);
        Cv2.BitwiseOr(redMaskLow, redMaskHigh, redMask);
        Cv2.BitwiseOr(redMask, redMaskExtra, redMask);
        Cv2.MorphologyEx(redMask, redMask, MorphTypes.Open, kernel, iterations: 1);
        Cv2.MorphologyEx(redMask, redMask, MorphTypes.Close, kernel, iterations: 2);
        Cv2.FindContours(redMask, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

        var imageArea = card.Width * card.Height;
        var weightedX = 0.0;
        var weightedY = 0.0;
        var totalWeight = 0.0;

        foreach (var contour in contours)
        {
            var area = Cv2.ContourArea(contour);
            if (area < imageArea * 0.0003 || area > imageArea * 0.08)
            {
                continue;
            }

            var moments = Cv2.Moments(contour);
            if (Math.Abs(moments.M00) < double.Epsilon)
            {
                continue;
            }

            weightedX += (moments.M10 / moments.M00) * area;
            weightedY += (moments.M01 / moments.M00) * area;
            totalWeight += area;
        }

        return totalWeight <= 0 ? null : new OpenCvSharp.Point2d(
            weightedX / totalWeight,
            weightedY / totalWeight);
    }

    /// <summary>
    /// Predicts where the marker lands after each clockwise quarter turn; width and height swap for
    /// odd turns. It picks the turn that puts the marker nearest the new top-right corner. For
    /// example, a 1000×630 card with the marker at (100,580) gives distances of about 1071, 589,
    /// 112 and 901 for 0–3 turns, so it rotates 180 degrees.
    /// </summary>
    private static int GetRotationToMoveRedMarkerTopRight(OpenCvSharp.Point2d redMarkerCenter, int width, int height)
    {
        var candidates = new[]
        {
            new RotationCandidate(0, redMarkerCenter, width, height),
            new RotationCandidate(1, new OpenCvSharp.Point2d(height - redMarkerCenter.Y, redMarkerCenter.X), height, width),
            new RotationCandidate(2, new OpenCvSharp.Point2d(width - redMarkerCenter.X, height - redMarkerCenter.Y), width, height),
            new RotationCandidate(3, new OpenCvSharp.Point2d(redMarkerCenter.Y, width - redMarkerCenter.X), height, width)
        };

        return candidates
            .OrderBy(candidate => Distance(candidate.MarkerCenter, new OpenCvSharp.Point2d(candidate.Width, 0)))
            .First()
            .ClockwiseQuadrants;
    }

    private static double Distance(OpenCvSharp.Point2d first, OpenCvSharp.Point2d second)
    {
        var dx = first.X - second.X;
        var dy = first.Y - second.Y;
        return Math.Sqrt((dx * dx) + (dy * dy));
    }

    /// <summary>
    /// Compares darkness in two windows covering 30% of the width and 60% of the height, one near
    /// each side. The photo is judged to be on the right only if the right score beats the left by
    /// more than 3% and exceeds 20.
    /// </summary>
    private static (double LeftScore, double RightScore, bool IsPhotoLikelyOnRight) GetPhotoOrientation(Mat card)
    {
        using var gray = new Mat();
        Cv2.CvtColor(card, gray, ColorConversionCodes.BGR2GRAY);

        var left = GetPhotoRegionDarknessScore(gray, new OpenCvSharp.Rect(
            (int)Math.Round(card.Width * 0.04),
            (int)Math.Round(card.Height * 0.18),
            (int)Math.Round(card.Width * 0.30),
            (int)Math.Round(card.Height * 0.60)));

        var right = GetPhotoRegionDarknessScore(gray, new OpenCvSharp.Rect(
            (int)Math.Round(card.Width * 0.66),
            (int)Math.Round(card.Height * 0.18),
            (int)Math.Round(card.Width * 0.30),
            (int)Math.Round(card.Height * 0.60)));

        return (left, right, right > left * 1.03 && right > 20);
    }

    /// <summary>
    /// Writes the orientation cues and the chosen rotation as key=value lines, using the same
    /// naming scheme as the debug images.
    /// </summary>
    private static void SaveOrientationDebug(
        string? debugDirectory,
        string? sourceName,
        OpenCvSharp.Point2d? redMarkerCenter,
        double? photoCenterX,
        (double LeftScore, double RightScore, bool IsPhotoLikelyOnRight) orientation,
        int rotation)
    {
        if (string.IsNullOrWhiteSpace(debugDirectory))
        {
            return;
        }

        Directory.CreateDirectory(debugDirectory);
        var baseName = string.IsNullOrWhiteSpace(sourceName) ? "ocr" : Path.GetFileNameWithoutExtension(sourceName);
        var safeBaseName = string.Concat(baseName.Select(character =>
            Path.GetInvalidFileNameChars().Contains(character) ? '_' : character));
        var outputPath = Path.Combine(
            debugDirectory,
            $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{safeBaseName}-02-opencv-orientation.txt");

        var redMarkerText = redMarkerCenter is null
            ? "null"
            : $"{redMarkerCenter.Value.X:0.##},{redMarkerCenter.Value.Y:0.##}";
        var content =
            $"redMarkerCenter={redMarkerText}{Environment.NewLine}" +
            $"photoCenterX={(photoCenterX.HasValue ? photoCenterX.Value.ToString("0.##") : "null")}{Environment.NewLine}" +
            $"leftScore={orientation.LeftScore:0.##}{Environment.NewLine}" +
            $"rightScore={orientation.RightScore:0.##}{Environment.NewLine}" +
            $"isPhotoLikelyOnRight={orientation.IsPhotoLikelyOnRight}{Environment.NewLine}" +
            $"clockwiseQuadrants={rotation}{Environment.NewLine}" +
            $"rotationDegrees={rotation * 90}";

        File.WriteAllText(outputPath, content);
    }

    /// <summary>
    /// Scores how photo-like a window is: its mean darkness (255 minus mean brightness) plus 120
    /// times the share of pixels at or below 105. The score runs from 0 to 375, and a window with
    /// no area scores 0.
    /// </summary>
    private static double GetPhotoRegionDarknessScore(Mat gray, OpenCvSharp.Rect region)
    {
        var safeRegion = BoundRegion(region, gray.Width, gray.Height);
        if (safeRegion.Width <= 0 || safeRegion.Height <= 0)
        {
            return 0;
        }

        using var crop = new Mat(gray, safeRegion);
        using var dark = new Mat();
        Cv2.Threshold(crop, dark, 105, 255, ThresholdTypes.BinaryInv);

        var darkRatio = (double)Cv2.CountNonZero(dark) / (safeRegion.Width * safeRegion.Height);
        var meanBrightness = Cv2.Mean(crop).Val0;
        return (255 - meanBrightness) + (darkRatio * 120);
    }

    /// <summary>
    /// Clamps a rectangle into a width×height image while keeping it at least 1×1. For example,
    /// (-10,5,50,20) in a 40×30 image becomes (0,5,40,20).
    /// </summary>
    private static OpenCvSharp.Rect BoundRegion(OpenCvSharp.Rect region, int width, int height)
    {
        var left = Math.Clamp(region.X, 0, width - 1);
        var top = Math.Clamp(region.Y, 0, height - 1);
        var right = Math.Clamp(region.Right, left + 1, width);
        var bottom = Math.Clamp(region.Bottom, top + 1, height);
        return new OpenCvSharp.Rect(left, top, right - left, bottom - top);
    }

    /// <summary>
    /// Grows a rectangle by paddingRatio of its own size on each side, then clamps it to the image.
    /// For example, 200×100 at ratio 0.03 gains 6 px left and right and 3 px top and bottom.
    /// </summary>
    private static OpenCvSharp.Rect ExpandRegion(OpenCvSharp.Rect region, int width, int height, double paddingRatio)
    {
        var padX = (int)Math.Round(region.Width * paddingRatio);
        var padY = (int)Math.Round(region.Height * paddingRatio);
        var expanded = new OpenCvSharp.Rect(
            region.X - padX,
            region.Y - padY,
            region.Width + (padX * 2),
            region.Height + (padY * 2));

        return BoundRegion(expanded, width, height);
    }

    /// <summary>
    /// Trims a rough crop to the span of dense edges, so background around the card is cut before
    /// corners are retried. Returns a copy of the input when no dominant region is found.
    /// </summary>
    private static Mat RefineRoughCardCrop(Mat roughCrop)
    {
        using var gray = new Mat();
        using var blurred = new Mat();
        using var edges = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new OpenCvSharp.Size(5, 5));

        Cv2.CvtColor(roughCrop, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.GaussianBlur(gray, blurred, new OpenCvSharp.Size(5, 5), 0);
        Cv2.Canny(blurred, edges, 40, 120);
        Cv2.Dilate(edges, edges, kernel, iterations: 1);
        Cv2.MorphologyEx(edges, edges, MorphTypes.Close, kernel, iterations: 2);

        var dominantRegion = FindDominantContentRegion(edges, roughCrop.Width, roughCrop.Height);
        if (!dominantRegion.HasValue)
        {
            return roughCrop.Clone();
        }

        using var trimmed = new Mat(roughCrop, dominantRegion.Value);
        return trimmed.Clone();
    }

    /// <summary>
    /// Finds the outermost columns and rows whose edge-pixel counts reach a threshold, builds the
    /// box between them and pads it by 3%. The result is rejected unless it covers 10%–95% of the
    /// crop. For an 800×500 crop, a column needs 20 edge pixels and a row needs 16.
    /// </summary>
    private static OpenCvSharp.Rect? FindDominantContentRegion(Mat edgeMask, int width, int height)
    {
        var rowThreshold = Math.Max(8, (int)Math.Round(height * 0.04));
        var columnThreshold = Math.Max(8, (int)Math.Round(width * 0.02));

        var left = FindFirstDenseIndex(edgeMask, iterateColumns: true, threshold: rowThreshold, reverse: false);
        var right = FindFirstDenseIndex(edgeMask, iterateColumns: true, threshold: rowThreshold, reverse: true);
        var top = FindFirstDenseIndex(edgeMask, iterateColumns: false, threshold: columnThreshold, reverse: false);
        var bottom = FindFirstDenseIndex(edgeMask, iterateColumns: false, threshold: columnThreshold, reverse: true);

        if (left is null || right is null || top is null || bottom is null || right <= left || bottom <= top)
        {
            return null;
        }

        var result = ExpandRegion(
            new OpenCvSharp.Rect(left.Value, top.Value, right.Value - left.Value + 1, bottom.Value - top.Value + 1),
            width,
            height,
            paddingRatio: 0.03);

        var regionAreaRatio = (double)(result.Width * result.Height) / (width * height);
        return regionAreaRatio is >= 0.10 and <= 0.95 ? result : null;
    }

    /// <summary>
    /// Scans columns or rows from the start, or from the end when reverse is set, and returns the
    /// first index with at least threshold non-zero pixels, or null if none has.
    /// </summary>
    private static int? FindFirstDenseIndex(Mat edgeMask, bool iterateColumns, int threshold, bool reverse)
    {
        if (iterateColumns)
        {
            var start = reverse ? edgeMask.Width - 1 : 0;
            var endExclusive = reverse ? -1 : edgeMask.Width;
            var step = reverse ? -1 : 1;

            for (var index = start; index != endExclusive; index += step)
            {
                using var column = edgeMask.Col(index);
                if (Cv2.CountNonZero(column) >= threshold)
                {
                    return index;
                }
            }

            return null;
        }

        var startRow = reverse ? edgeMask.Height - 1 : 0;
        var endRowExclusive = reverse ? -1 : edgeMask.Height;
        var rowStep = reverse ? -1 : 1;

        for (var index = startRow; index != endRowExclusive; index += rowStep)
        {
            using var row = edgeMask.Row(index);
            if (Cv2.CountNonZero(row) >= threshold)
            {
                return index;
            }
        }

        return null;
    }

    /// <summary>
    /// Converts a rotated rectangle to its axis-aligned bounding box, rounding outward with floor
    /// and ceiling, then pads and clamps it.
    /// </summary>
    private static OpenCvSharp.Rect GetExpandedRegionFromRotatedRect(
        RotatedRect rotatedRect,
        int width,
        int height,
        double paddingRatio)
    {
        var points = rotatedRect.Points();
        var minX = points.Min(point => point.X);
        var minY = points.Min(point => point.Y);
        var maxX = points.Max(point => point.X);
        var maxY = points.Max(point => point.Y);

        var rect = new OpenCvSharp.Rect(
            (int)Math.Floor(minX),
            (int)Math.Floor(minY),
            Math.Max(1, (int)Math.Ceiling(maxX - minX)),
            Math.Max(1, (int)Math.Ceiling(maxY - minY)));

        return ExpandRegion(rect, width, height, paddingRatio);
    }

    /// <summary>
    /// Rejects a corner set only when it looks like the whole frame: its bounding box touches an
    /// image edge within 1% and covers at least 90% of the image. A null set or one without exactly
    /// four points is rejected too.
    /// </summary>
    private static bool IsUsableCornerCandidate(Point2f[]? corners, int width, int height)
    {
        if (corners is null || corners.Length != 4)
        {
            return false;
        }

        var ordered = OrderCorners(corners);
        var region = GetRegionFromCorners(ordered, width, height);
        var touchesEdge = TouchesFrameEdge(region, width, height, toleranceRatio: 0.01);
        var areaRatio = (double)(region.Width * region.Height) / (width * height);

        return !touchesEdge || areaRatio < 0.90;
    }

    private static OpenCvSharp.Rect GetRegionFromCorners(IReadOnlyList<Point2f> corners, int width, int height)
    {
        var minX = corners.Min(point => point.X);
        var minY = corners.Min(point => point.Y);
        var maxX = corners.Max(point => point.X);
        var maxY = corners.Max(point => point.Y);

        return BoundRegion(new OpenCvSharp.Rect(
            (int)Math.Floor(minX),
            (int)Math.Floor(minY),
            Math.Max(1, (int)Math.Ceiling(maxX - minX)),
            Math.Max(1, (int)Math.Ceiling(maxY - minY))), width, height);
    }

    /// <summary>
    /// Leaves candidates away from the frame edge unscaled (1.0). Edge-touching candidates get
    /// 0.65, or 0.25 when they span more than 95% of the width or height, since those are likely
    /// the background or the frame itself.
    /// </summary>
    private static double GetEdgeTouchPenalty(OpenCvSharp.Rect region, int width, int height)
    {
        var touchesEdge = TouchesFrameEdge(region, width, height, toleranceRatio: 0.01);
        if (!touchesEdge)
        {
            return 1.0;
        }

        var widthRatio = (double)region.Width / width;
        var heightRatio = (double)region.Height / height;

        return widthRatio > 0.95 || heightRatio > 0.95 ? 0.25 : 0.65;
    }

    /// <summary>
    /// Tolerance is toleranceRatio of each dimension with a 1 px minimum; a 1000 px width at 0.01
    /// allows 10 px.
    /// </summary>
    private static bool TouchesFrameEdge(OpenCvSharp.Rect region, int width, int height, double toleranceRatio)
    {
        var horizontalTolerance = Math.Max(1, (int)Math.Round(width * toleranceRatio));
        var verticalTolerance = Math.Max(1, (int)Math.Round(height * toleranceRatio));

        return region.X <= horizontalTolerance ||
               region.Y <= verticalTolerance ||
               region.Right >= width - horizontalTolerance ||
               region.Bottom >= height - verticalTolerance;
    }

    /// <summary>
    /// Flags a mask contour as too large to be the card. That holds when it spans over 92% of
    /// either dimension, over 85% along an axis where it touches a side, or over 75% in either
    /// dimension when it touches both a horizontal and a vertical side.
    /// </summary>
    private static bool IsOverlyLargeCandidate(OpenCvSharp.Rect region, int width, int height)
    {
        var widthRatio = (double)region.Width / width;
        var heightRatio = (double)region.Height / height;
        var touchesLeftOrRight = region.X <= 1 || region.Right >= width - 1;
        var touchesTopOrBottom = region.Y <= 1 || region.Bottom >= height - 1;

        return widthRatio > 0.92 ||
               heightRatio > 0.92 ||
               (touchesLeftOrRight && widthRatio > 0.85) ||
               (touchesTopOrBottom && heightRatio > 0.85) ||
               (touchesLeftOrRight && touchesTopOrBottom && (widthRatio > 0.75 || heightRatio > 0.75));
    }

    /// <summary>
    /// Looks for the portrait photo as the largest dark blob after Otsu inversion and a 15×15
    /// closing. The blob's box must cover 2.5%–25% of the card, have width/height between 0.45 and
    /// 1.3, and be at least 20% of the card height. Returns its centre X, or null.
    /// </summary>
    private static double? TryFindPhotoCenterX(Mat card)
    {
        using var gray = new Mat();
        using var binary = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new OpenCvSharp.Size(15, 15));

        Cv2.CvtColor(card, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.Threshold(gray, binary, 0, 255, ThresholdTypes.BinaryInv | ThresholdTypes.Otsu);
        Cv2.MorphologyEx(binary, binary, MorphTypes.Close, kernel, iterations: 2);
        Cv2.FindContours(binary, out var contours, out _, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

        var region = card.Width * card.Height;
        OpenCvSharp.Rect? bestRect = null;
        var bestArea = 0;

        foreach (var contour in contours)
        {
            var rect = Cv2.BoundingRect(contour);
            var area = rect.Width * rect.Height;
            var ratio = rect.Width / (double)Math.Max(rect.Height, 1);
            if (area < region * 0.025 || area > region * 0.25 || ratio < 0.45 || ratio > 1.3 || rect.Height < card.Height * 0.2)
            {
                continue;
            }

            if (area > bestArea)
            {
                bestRect = rect;
                bestArea = area;
            }
        }

        return bestRect is null ? null : bestRect.Value.X + (bestRect.Value.Width / 2d);
    }

    /// <summary>
    /// Corners of the minimum-area rotated rectangle around a contour, used when polygon
    /// approximation does not give four points.
    /// </summary>
    private static Point2f[] GetBoxPoints(OpenCvSharp.Point[] contour)
    {
        var boundingRect = Cv2.MinAreaRect(contour);
        return boundingRect.Points();
    }

    /// <summary>
    /// Accepts corners whose long-to-short side ratio is between 1.35 and 1.90, measuring each side
    /// pair by its longer edge. Because it uses max over min, landscape and portrait quadrilaterals
    /// pass alike.
    /// </summary>
    private static bool HasIdentityCardAspectRatio(IReadOnlyList<Point2f> corners)
    {
        var ordered = OrderCorners(corners);
        var widthTop = Distance(ordered[0], ordered[1]);
        var widthBottom = Distance(ordered[2], ordered[3]);
        var heightLeft = Distance(ordered[0], ordered[3]);
        var heightRight = Distance(ordered[1], ordered[2]);

        var width = Math.Max(widthTop, widthBottom);
        var height = Math.Max(heightLeft, heightRight);
        if (width <= 0 || height <= 0)
        {
            return false;
        }

        var ratio = Math.Max(width, height) / Math.Min(width, height);
        return ratio is >= 1.35 and <= 1.90;
    }

    /// <summary>
    /// Warps the ordered quadrilateral onto a landscape rectangle. Width is the longer measured
    /// side clamped to 900–2200 px, and height comes from width and the card ratio, clamped to
    /// 560–1400. For example, a measured 800×500 card becomes 900×568. Replicated borders avoid
    /// black fill at the edges.
    /// </summary>
    private static Mat WarpPerspective(Mat source, IReadOnlyList<Point2f> corners)
    {
        var ordered = OrderCorners(corners);
        var width = (int)Math.Round(Math.Max(Distance(ordered[0], ordered[1]), Distance(ordered[2], ordered[3])));
        var height = (int)Math.Round(Math.Max(Distance(ordered[0], ordered[3]), Distance(ordered[1], ordered[2])));

        if (width < height)
        {
            (width, height) = (height, width);
        }

        width = Math.Clamp(width, 900, 2200);
        height = Math.Clamp((int)Math.Round(width / IdentityCardAspectRatio), 560, 1400);

        var destination = new[]
        {
            new Point2f(0, 0),
            new Point2f(width - 1, 0),
            new Point2f(width - 1, height - 1),
            new Point2f(0, height - 1)
        };

        using var transform = Cv2.GetPerspectiveTransform(ordered, destination);
        var warped = new Mat();
        Cv2.WarpPerspective(source, warped, transform, new OpenCvSharp.Size(width, height), InterpolationFlags.Cubic, BorderTypes.Replicate);
        return warped;
    }

    /// <summary>
    /// Orders corners as top-left, top-right, bottom-right, bottom-left. The smallest and largest
    /// x+y give top-left and bottom-right, and the largest and smallest x−y give top-right and
    /// bottom-left. WarpPerspective's destination points use this same order.
    /// </summary>
    private static Point2f[] OrderCorners(IReadOnlyList<Point2f> corners)
    {
        var topLeft = corners.OrderBy(point => point.X + point.Y).First();
        var bottomRight = corners.OrderByDescending(point => point.X + point.Y).First();
        var topRight = corners.OrderByDescending(point => point.X - point.Y).First();
        var bottomLeft = corners.OrderBy(point => point.X - point.Y).First();

        return [topLeft, topRight, bottomRight, bottomLeft];
    }

    private static double Distance(Point2f first, Point2f second)
    {
        var dx = first.X - second.X;
        var dy = first.Y - second.Y;
        return Math.Sqrt((dx * dx) + (dy * dy));
    }

    /// <summary>
    /// Upscales the card, converts it to grayscale, denoises it with non-local means, applies CLAHE
    /// (clip 2.0 on an 8×8 tile grid) and sharpens it. The result is single-channel, which the
    /// field and binarize steps rely on.
    /// </summary>
    private static Mat EnhanceCardForOcr(Mat source, OcrSettingsModel settings)
    {
        using var resized = ResizeForOcr(source, settings);
        using var gray = new Mat();
        using var denoised = new Mat();
        Cv2.CvtColor(resized, gray, ColorConversionCodes.BGR2GRAY);
        Cv2.FastNlMeansDenoising(gray, denoised, h: 10, templateWindowSize: 7, searchWindowSize: 21);

        using var claheedSource = Cv2.CreateCLAHE(2.0, new OpenCvSharp.Size(8, 8));

        using var claheed = new Mat();
        claheedSource.Apply(denoised, claheed);
        return SharpenForOcr(claheed);
    }

    /// <summary>
    /// Unsharp mask: 1.6 × source − 0.6 × blur, with the kernel size derived from sigma 1.2. A
    /// pixel of 100 over a blurred 80 becomes 112; results saturate to 0–255.
    /// </summary>
    private static Mat SharpenForOcr(Mat source)
    {
        using var blurred = new Mat();
        var sharpened = new Mat();
        Cv2.GaussianBlur(source, blurred, new OpenCvSharp.Size(), sigmaX: 1.2);
        Cv2.AddWeighted(source, alpha: 1.6, blurred, beta: -0.6, gamma: 0, sharpened);
        return sharpened;
    }

    /// <summary>
    /// Draws the ordered corner quadrilateral and its corner dots on a copy of the image and saves
    /// it. With null corners, the plain image is saved.
    /// </summary>
    private static void SaveCornersDebug(
        Mat source,
        IReadOnlyList<Point2f>? corners,
        string? debugDirectory,
        string? sourceName,
        string stageName)
    {
        using var annotated = source.Clone();
        if (corners is not null)
        {
            var ordered = OrderCorners(corners)
                .Select(point => new OpenCvSharp.Point((int)Math.Round(point.X), (int)Math.Round(point.Y)))
                .ToArray();

            Cv2.Polylines(annotated, [ordered], isClosed: true, color: Scalar.LimeGreen, thickness: 5, lineType: LineTypes.Link8);
            foreach (var point in ordered)
            {
                Cv2.Circle(annotated, point, radius: 12, color: Scalar.Red, thickness: -1, lineType: LineTypes.Link8);
            }
        }

        SaveDebugMat(annotated, debugDirectory, sourceName, stageName);
    }

    /// <summary>
    /// Writes the corner detector's method, contour count, score, bounding box and ordered corners
    /// as a text file beside the matching debug image.
    /// </summary>
    private static void SaveCornerDetectionDebug(
        Mat source,
        CardCornerDetectionResult detectionResult,
        string? debugDirectory,
        string? sourceName,
        string stageName)
    {
        if (string.IsNullOrWhiteSpace(debugDirectory))
        {
            return;
        }

        Directory.CreateDirectory(debugDirectory);
        var baseName = string.IsNullOrWhiteSpace(sourceName) ? "ocr" : Path.GetFileNameWithoutExtension(sourceName);
        var safeBaseName = string.Concat(baseName.Select(character =>
            Path.GetInvalidFileNameChars().Contains(character) ? '_' : character));
        var outputPath = Path.Combine(
            debugDirectory,
            $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{safeBaseName}-{stageName}.txt");

        var cornersText = detectionResult.Corners is null
            ? "null"
            : string.Join(
                " | ",
                OrderCorners(detectionResult.Corners).Select((point, index) =>
                    $"p{index + 1}={point.X:0.##},{point.Y:0.##}"));
        var rectText = detectionResult.BoundingRect is null
            ? "null"
            : $"x={detectionResult.BoundingRect.Value.X},y={detectionResult.BoundingRect.Value.Y},w={detectionResult.BoundingRect.Value.Width},h={detectionResult.BoundingRect.Value.Height}";
        var content =
            $"sourceWidth={source.Width}{Environment.NewLine}" +
            $"sourceHeight={source.Height}{Environment.NewLine}" +
            $"method={detectionResult.Method}{Environment.NewLine}" +
            $"contourCount={detectionResult.ContourCount}{Environment.NewLine}" +
            $"score={detectionResult.Score:0.##}{Environment.NewLine}" +
            $"boundingRect={rectText}{Environment.NewLine}" +
            $"corners={cornersText}";

        File.WriteAllText(outputPath, content);
    }

    /// <summary>
    /// Writes the rough region detector's method, contour count, score and region as a text file
    /// for the given stage.
    /// </summary>
    private static void SaveRegionDetectionDebug(
        Mat source,
        CardRegionDetectionResult detectionResult,
        string? debugDirectory,
        string? sourceName,
        string stageName)
    {
        if (string.IsNullOrWhiteSpace(debugDirectory))
        {
            return;
        }

        Directory.CreateDirectory(debugDirectory);
        var baseName = string.IsNullOrWhiteSpace(sourceName) ? "ocr" : Path.GetFileNameWithoutExtension(sourceName);
        var safeBaseName = string.Concat(baseName.Select(character =>
            Path.GetInvalidFileNameChars().Contains(character) ? '_' : character));
        var outputPath = Path.Combine(
            debugDirectory,
            $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{safeBaseName}-{stageName}.txt");

        var regionText = detectionResult.Region is null
            ? "null"
            : $"x={detectionResult.Region.Value.X},y={detectionResult.Region.Value.Y},w={detectionResult.Region.Value.Width},h={detectionResult.Region.Value.Height}";

        var content =
            $"sourceWidth={source.Width}{Environment.NewLine}" +
            $"sourceHeight={source.Height}{Environment.NewLine}" +
            $"method={detectionResult.Method}{Environment.NewLine}" +
            $"contourCount={detectionResult.ContourCount}{Environment.NewLine}" +
            $"score={detectionResult.Score:0.##}{Environment.NewLine}" +
            $"region={regionText}";

        File.WriteAllText(outputPath, content);
    }

    /// <summary>
    /// Prepares one field crop. It upscales the crop and applies a light blur. Number, date, gender
    /// and nationality fields then get an Otsu binarisation that ends as dark text on white; name
    /// fields keep the blurred grayscale. Finally it adds a 20 px white border on every side. The
    /// padded Mat is returned to the caller to dispose.
    /// </summary>
    private static Mat NormalizeFieldCrop(Mat source, IdentityCardFieldRegionType fieldType)
    {
        using var resized = ResizeFieldCrop(source, fieldType);
        using var gray = new Mat();
        using var prepared = new Mat();
        var padded = new Mat();

        Cv2.GaussianBlur(resized, gray, new OpenCvSharp.Size(3, 3), 0);

        if (fieldType is IdentityCardFieldRegionType.IdentityNumber
            or IdentityCardFieldRegionType.BirthDate
            or IdentityCardFieldRegionType.Gender
            or IdentityCardFieldRegionType.DocumentNumber
            or IdentityCardFieldRegionType.Nationality
            or IdentityCardFieldRegionType.ExpirationDate)
        {
            using var binary = new Mat();
            Cv2.Threshold(gray, binary, 0, 255, ThresholdTypes.BinaryInv | ThresholdTypes.Otsu);
            Cv2.BitwiseNot(binary, prepared);
        }

        // For name fields nothing was written to prepared, so it is still empty and takes the
        // blurred grayscale instead.
        if (prepared.Empty())
        {
            gray.CopyTo(prepared);
        }

        const int horizontalPadding = 20;
        const int verticalPadding = 20;

        Cv2.CopyMakeBorder(
            prepared,
            padded,
            top: verticalPadding,
            bottom: verticalPadding,
            left: horizontalPadding,
            right: horizontalPadding,
            BorderTypes.Constant,
            Scalar.All(255));

        return padded;
    }

    /// <summary>
    /// Upscales narrow field crops to a minimum width, 700 px for surname and given names and 600
    /// px otherwise, keeping the aspect ratio. Wider crops are copied unchanged.
    /// </summary>
    private static Mat ResizeFieldCrop(Mat source, IdentityCardFieldRegionType fieldType)
    {
        var minimumWidth = fieldType is IdentityCardFieldRegionType.LastName
            or IdentityCardFieldRegionType.FirstName
            ? 700
            : 600;

        if (source.Width >= minimumWidth)
        {
            return source.Clone();
        }

        var scale = minimumWidth / (double)source.Width;
        var height = (int)Math.Round(source.Height * scale);
        var resized = new Mat();

        Cv2.Resize(
            source,
            resized,
            new OpenCvSharp.Size(minimumWidth, height),
            fx: 0,
            fy: 0,
            interpolation: InterpolationFlags.Cubic);

        return resized;
    }

    /// <summary>
    /// Yields the eight fields in a fixed order, each with a display label, debug name, template
    /// rectangle and type. It runs lazily on enumeration. The dictionary throws on duplicate
    /// template names (ignoring case), and the lookups throw if a template name is absent.
    /// </summary>
    private static IEnumerable<IdentityCardFieldRegion> GetIdentityCardFieldRegions(int width, int height)
    {
        var regions = GetIdentityCardTemplateRegions(width, height)
            .ToDictionary(x => x.Name, x => x.Rect, StringComparer.OrdinalIgnoreCase);

        yield return new IdentityCardFieldRegion(
            "T.C. Kimlik No / TR Identity No",
            "identity-number",
            regions["IdentityNumber"],
            IdentityCardFieldRegionType.IdentityNumber);

        yield return new IdentityCardFieldRegion(
            "Soyadı / Surname",
            "surname",
            regions["Surname"],
            IdentityCardFieldRegionType.LastName);

        yield return new IdentityCardFieldRegion(
            "Adı / Given Name(s)",
            "first-name",
            regions["GivenNames"],
            IdentityCardFieldRegionType.FirstName);

        yield return new IdentityCardFieldRegion(
            "Doğum Tarihi / Date of Birth",
            "birth-date",
            regions["BirthDate"],
            IdentityCardFieldRegionType.BirthDate);

        yield return new IdentityCardFieldRegion(
            "Cinsiyeti / Gender",
            "gender",
            regions["Gender"],
            IdentityCardFieldRegionType.Gender);

        yield return new IdentityCardFieldRegion(
            "Seri No / Document No",
            "document-number",
            regions["DocumentNumber"],
            IdentityCardFieldRegionType.DocumentNumber);

        yield return new IdentityCardFieldRegion(
            "Uyruğu / Nationality",
            "nationality",
            regions["Nationality"],
            IdentityCardFieldRegionType.Nationality);

        yield return new IdentityCardFieldRegion(
            "Son Geçerlilik / Valid Until",
            "expiration-date",
            regions["ExpiryDate"],
            IdentityCardFieldRegionType.ExpirationDate);
    }

    /// <summary>
    /// Scales a template rectangle proportionally from the template's pixel size to the target
    /// image and clamps it. For example, x = 100 on a 1000 px template becomes 200 on a 2000 px
    /// image. Width and height are kept at least 1.
    /// </summary>
    private static OpenCvSharp.Rect ScaleTemplateRegion(
        OcrTemplateRect templateRect,
        OcrTemplateDefinition template,
        int width,
        int height)
    {
        var x = (int)Math.Round(width * (templateRect.X / (double)template.WidthPixels));
        var y = (int)Math.Round(height * (templateRect.Y / (double)template.HeightPixels));
        var regionWidth = (int)Math.Round(width * (templateRect.Width / (double)template.WidthPixels));
        var regionHeight = (int)Math.Round(height * (templateRect.Height / (double)template.HeightPixels));

        return BoundRegion(new OpenCvSharp.Rect(x, y, Math.Max(1, regionWidth), Math.Max(1, regionHeight)), width, height);
    }

    /// <summary>
    /// Combines an adaptive Gaussian threshold (31 px blocks, offset 12) with a global Otsu
    /// threshold, both as ink-white masks. It ORs them, closes and dilates with a 3×3 kernel, then
    /// inverts to black text on white.
    /// </summary>
    private static Mat BinarizeForOcr(Mat source)
    {
        using var gray = new Mat();
        using var blurred = new Mat();
        using var adaptive = new Mat();
        using var otsu = new Mat();
        using var combined = new Mat();
        using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new OpenCvSharp.Size(3, 3));

        Cv2.GaussianBlur(source, gray, new OpenCvSharp.Size(3, 3), 0);

        var binarized = new Mat();
        Cv2.AdaptiveThreshold(
            gray,
            adaptive,
            maxValue: 255,
            AdaptiveThresholdTypes.GaussianC,
            ThresholdTypes.BinaryInv,
            blockSize: 31,
            c: 12);
        Cv2.Threshold(gray, otsu, 0, 255, ThresholdTypes.BinaryInv | ThresholdTypes.Otsu);

        Cv2.BitwiseOr(adaptive, otsu, combined);
        Cv2.MorphologyEx(combined, combined, MorphTypes.Close, kernel, iterations: 1);
        Cv2.Dilate(combined, combined, kernel, iterations: 1);
        Cv2.BitwiseNot(combined, binarized);
        return binarized;
    }

    /// <summary>
    /// Upscales the card to its width times the configured scale factor (clamped 1–4), with the
    /// target clamped to 1200–2400 px. It never downscales. For example, a 900 px card with factor
    /// 1 goes to 1200 px, while a 2500 px card stays 2500 px.
    /// </summary>
    private static Mat ResizeForOcr(Mat source, OcrSettingsModel settings)
    {
        var scaleFactor = Math.Clamp(settings.PreprocessingScaleFactor, 1f, 4f);
        var minimumWidth = 1200;
        var targetWidth = Math.Clamp(
            (int)Math.Round(source.Width * scaleFactor),
            minimumWidth,
            2400);

        if (source.Width >= targetWidth)
        {
            return source.Clone();
        }

        var scale = targetWidth / (double)source.Width;
        var height = (int)Math.Round(source.Height * scale);
        var resized = new Mat();

        Cv2.Resize(
            source,
            resized,
            new OpenCvSharp.Size(targetWidth, height),
            fx: 0,
            fy: 0,
            interpolation: InterpolationFlags.Cubic);

        return resized;
    }

    /// <summary>
    /// A rotation option for the red-marker search: the quarter-turn count, where the marker ends
    /// up, and the rotated image size.
    /// </summary>
    private readonly record struct RotationCandidate(
        int ClockwiseQuadrants,
        OpenCvSharp.Point2d MarkerCenter,
        int Width,
        int Height);

    /// <summary>
    /// One field to crop: display label, debug file stage suffix, rectangle in the prepared card
    /// and the type that picks resize and threshold rules.
    /// </summary>
    private readonly record struct IdentityCardFieldRegion(
        string Label,
        string DebugName,
        OpenCvSharp.Rect Region,
        IdentityCardFieldRegionType Type);

    /// <summary>
    /// Field kinds; the type decides minimum crop width and whether the crop is binarised.
    /// </summary>
    private enum IdentityCardFieldRegionType
    {
        IdentityNumber,
        LastName,
        FirstName,
        BirthDate,
        Gender,
        DocumentNumber,
        Nationality,
        ExpirationDate
    }

    /// <summary>
    /// Corner detector outcome. Score is contour area for the edge method and area × extent for the
    /// mask method, and Corners is null when no candidate qualified.
    /// </summary>
    private readonly record struct CardCornerDetectionResult(
        string Method,
        Point2f[]? Corners,
        double Score,
        OpenCvSharp.Rect? BoundingRect,
        int ContourCount);

    /// <summary>
    /// Rough region detector outcome; Region is null when no contour passed the area and ratio
    /// filters.
    /// </summary>
    private readonly record struct CardRegionDetectionResult(
        string Method,
        OpenCvSharp.Rect? Region,
        double Score,
        int ContourCount);
}
