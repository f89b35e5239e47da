// Stand-in for Sdcb.PaddleOCR (not served here): the PaddleOCR engine and its models. No OCR engine
// or model ships with this build, so a run finds no text regions and reads no text.
using OpenCvSharp;
using Sdcb.PaddleOCR.Models;

namespace Sdcb.PaddleOCR
{
    /// <summary>One text region found in an image, with the engine's confidence in it.</summary>
    public readonly record struct PaddleOcrResultRegion(string Text, float Score);

    public sealed class PaddleOcrResult(IReadOnlyList<PaddleOcrResultRegion> regions)
    {
        public IReadOnlyList<PaddleOcrResultRegion> Regions { get; } = regions;

        /// <summary>The regions' text, one region a line.</summary>
        public string Text => string.Join("\n", Regions.Select(r => r.Text));
    }

    /// <summary>Detection, 180° classification and recognition with one model.</summary>
    public sealed class PaddleOcrAll : IDisposable
    {
        /// <param name="configure">Sets the inference device options; the stand-in has none to set.</param>
        public PaddleOcrAll(FullOcrModel model, Action<object> configure)
        {
            Model = model ?? throw new ArgumentNullException(nameof(model));
            ArgumentNullException.ThrowIfNull(configure);
        }

        public FullOcrModel Model { get; }
        public bool Enable180Classification { get; set; }
        public bool AllowRotateDetection { get; set; }

        /// <summary>Reads the text in a BGR image: none, as no engine runs.</summary>
        public PaddleOcrResult Run(Mat image)
        {
            ArgumentNullException.ThrowIfNull(image);
            return new PaddleOcrResult([]);
        }

        public void Dispose() { }
    }
}

namespace Sdcb.PaddleOCR.Models
{
    /// <summary>A detection + classification + recognition model set for one script or language.</summary>
    public sealed class FullOcrModel(string name)
    {
        public string Name { get; } = name;
        public override string ToString() => Name;
    }
}

namespace Sdcb.PaddleOCR.Models.Local
{
    /// <summary>The model sets that would ship inside the package, by script or language.</summary>
    public static class LocalFullModels
    {
        public static FullOcrModel LatinV5 { get; } = new(nameof(LatinV5));
        public static FullOcrModel EnglishV5 { get; } = new(nameof(EnglishV5));
        public static FullOcrModel ChineseV5 { get; } = new(nameof(ChineseV5));
        public static FullOcrModel KoreanV5 { get; } = new(nameof(KoreanV5));
        public static FullOcrModel EastSlavicV5 { get; } = new(nameof(EastSlavicV5));
        public static FullOcrModel ThaiV5 { get; } = new(nameof(ThaiV5));
        public static FullOcrModel GreekV5 { get; } = new(nameof(GreekV5));
        public static FullOcrModel CyrillicV5 { get; } = new(nameof(CyrillicV5));
        public static FullOcrModel ArabicV5 { get; } = new(nameof(ArabicV5));
        public static FullOcrModel DevanagariV5 { get; } = new(nameof(DevanagariV5));
        public static FullOcrModel TeluguV5 { get; } = new(nameof(TeluguV5));
        public static FullOcrModel TamilV5 { get; } = new(nameof(TamilV5));
    }
}
