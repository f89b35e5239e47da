/*
 * Converts in both directions between PaddleOCR model profiles and short language codes. The
 * language strings GetLanguage produces all map back to the same profile through
 * InferModelProfile, and anything unrecognised falls back to LatinV5 ("tur+eng").
 */
namespace Obmerio.Ocr;

/// <summary>
/// Maps legacy language settings to the selected PaddleOCR model profile.
/// </summary>
public static class PaddleOcrModelProfileMapper
{
    /// <summary>
    /// Gets a OCR language display value for the selected model profile.
    /// </summary>
    public static string GetLanguage(PaddleOcrModelProfile modelProfile)
    {
        // The discard arm also catches enum values outside the named members, such as an
        // out-of-range cast, and reports them as "tur+eng".
        return modelProfile switch
        {
            PaddleOcrModelProfile.LatinV5 => "tur+eng",
            PaddleOcrModelProfile.EnglishV5 => "eng",
            PaddleOcrModelProfile.ChineseV5 => "chi_sim",
            PaddleOcrModelProfile.KoreanV5 => "kor",
            PaddleOcrModelProfile.EastSlavicV5 => "rus+ukr",
            PaddleOcrModelProfile.ThaiV5 => "tha",
            PaddleOcrModelProfile.GreekV5 => "ell",
            PaddleOcrModelProfile.CyrillicV5 => "rus",
            PaddleOcrModelProfile.ArabicV5 => "ara",
            PaddleOcrModelProfile.DevanagariV5 => "hin",
            PaddleOcrModelProfile.TeluguV5 => "tel",
            PaddleOcrModelProfile.TamilV5 => "tam",
            _ => "tur+eng"
        };
    }

    /// <summary>
    /// Infers the closest model profile from legacy language values.
    /// </summary>
    public static PaddleOcrModelProfile InferModelProfile(string? language)
    {
        // Null becomes empty and case and surrounding spaces are removed, so null, "" and "
        // TUR+ENG " all reach the LatinV5 default while " ENG " becomes "eng" and maps to
        // EnglishV5.
        var normalized = (language ?? string.Empty).Trim().ToLowerInvariant();

        // Several codes can share one profile, for example "bul" or "srp" give CyrillicV5, so
        // mapping a profile back with GetLanguage gives that profile's own code ("rus"), not the
        // input.
        return normalized switch
        {
            "eng" => PaddleOcrModelProfile.EnglishV5,
            "chi" or "chi_sim" or "zh" or "zh-cn" => PaddleOcrModelProfile.ChineseV5,
            "kor" or "ko" => PaddleOcrModelProfile.KoreanV5,
            "rus+ukr" or "ukr+rus" or "ukr" => PaddleOcrModelProfile.EastSlavicV5,
            "tha" => PaddleOcrModelProfile.ThaiV5,
            "ell" or "gre" => PaddleOcrModelProfile.GreekV5,
            "rus" or "bul" or "srp" or "mkd" => PaddleOcrModelProfile.CyrillicV5,
            "ara" => PaddleOcrModelProfile.ArabicV5,
            "hin" or "mar" or "nep" => PaddleOcrModelProfile.DevanagariV5,
            "tel" => PaddleOcrModelProfile.TeluguV5,
            "tam" => PaddleOcrModelProfile.TamilV5,
            _ => PaddleOcrModelProfile.LatinV5
        };
    }
}
