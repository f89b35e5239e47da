namespace Obmerio.Ocr;

/// <summary>
/// PaddleOCR recognition model families; Default means none was chosen.
/// </summary>
public enum PaddleOcrModelProfile
{
    Default,
    LatinV5,
    EnglishV5,
    ChineseV5,
    KoreanV5,
    EastSlavicV5,
    ThaiV5,
    GreekV5,
    CyrillicV5,
    ArabicV5,
    DevanagariV5,
    TeluguV5,
    TamilV5
}
