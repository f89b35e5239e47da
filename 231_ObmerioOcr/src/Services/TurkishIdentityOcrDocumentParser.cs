/*
 * Extracts identity-card fields from OCR text by splitting it into normalized lines, finding label
 * lines with the label regexes, and reading each value from the text after the label on the same
 * line or from up to ten following lines, stopping early when another field's label appears. Parse
 * runs one independent search per field, then falls back to whole-text matches for the identity
 * number and nationality, to unlabelled lines for the document number, and to the list of valid
 * dates for both dates. Names are chosen by score over all candidates rather than by first match.
 * Every helper is static and no state is kept between calls.
 */
using Obmerio.Ocr.Models;
using System.Text.RegularExpressions;

namespace Obmerio.Ocr.Services;

internal sealed partial class TurkishIdentityOcrDocumentParser : IDocumentOcrParser
{
    /// <summary>
    /// How many lines after a label line each search inspects: with a label at index 3 of 20 lines,
    /// indexes 4 through 13 are checked, and the end is clamped to the last line.
    /// </summary>
    private const int DefaultLookAhead = 10;

    public string DocumentType => "TurkishIdentityCard";

    public Type DocumentModelType => typeof(TurkishIdentityOcrDocument);

    /// <summary>
    /// Throws on a null result; any field may come back null when neither its label search nor its
    /// fallback finds a value.
    /// </summary>
    public OcrDocument Parse(OcrTextResult textResult)
    {
        ArgumentNullException.ThrowIfNull(textResult);

        string text = textResult.Text;
        string[] lines = GetLines(text);
        // Every valid date in the whole text, in order of appearance; both date fallbacks draw on
        // this list.
        var dates = DateRegex()
            .Matches(text)
            .Select(x => OcrTextParser.Normalize(x.Value))
            .Where(IsValidDate)
            .ToArray();
        // A labelled birth date wins; otherwise the first valid date anywhere in the text is taken
        // as the birth date.
        string? birthDate = FindDateAfterLabel(lines, BirthDateLabelRegex()) ?? dates.FirstOrDefault();
        // The expiration fallback excludes the birth date chosen above, so this step must run
        // after it.
        string? expirationDate =
            FindDateAfterLabel(lines, ExpirationDateLabelRegex()) ?? FindExpirationDateFallback(dates, birthDate);

        // The identity number falls back to the first eleven-digit match anywhere in the text when
        // no label line yields one.
        return new TurkishIdentityOcrDocument
        {
            DocumentType = DocumentType,
            RawText = text,
            IdentityNumber = FindValueAfterLabel(lines, IdentityNumberLabelRegex(), TurkishIdentityNumberRegex()) ?? OcrTextParser.FirstMatch(text, TurkishIdentityNumberRegex()),
            FirstName = FindNameAfterLabel(lines, FirstNameLabelRegex()),
            LastName = FindNameAfterLabel(lines, LastNameLabelRegex()),
            BirthDate = birthDate,
            Gender = FindGenderAfterLabel(lines),
            DocumentNumber = FindDocumentNumber(lines),
            Nationality = FindNationality(lines, text),
            ExpirationDate = expirationDate
        };
    }

    /// <summary>
    /// Splits on CR and LF, trims, normalizes and drops lines that are blank before or after
    /// normalization, so the lookahead indexes count only non-blank lines.
    /// </summary>
    private static string[] GetLines(string text) =>
        text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(OcrTextParser.Normalize)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToArray();

    /// <summary>
    /// Returns the first value found near any occurrence of the label, checking the label line's
    /// own segment first and then up to DefaultLookAhead following lines. If one occurrence yields
    /// nothing, the scan moves on to later label lines. The optional isValid filter is applied to
    /// each normalized match.
    /// </summary>
    private static string? FindValueAfterLabel(
        IReadOnlyList<string> lines,
        Regex labelRegex,
        Regex valueRegex,
        Func<string, bool>? isValid = null)
    {
        for (int i = 0; i < lines.Count; i++)
        {
            Match match = labelRegex.Match(lines[i]);
            if (!match.Success)
            {
                continue;
            }

            string labeledSegment = GetLabeledSegment(lines[i], labelRegex);
            string inlineValue = labeledSegment;
            if (ExtractValue(inlineValue, valueRegex, isValid) is { } inline)
            {
                return inline;
            }

            int end = Math.Min(lines.Count - 1, i + DefaultLookAhead);
            for (int j = i + 1; j <= end; j++)
            {
                // Stops before another field's value can be taken for this one.
                if (IsDifferentPrimaryLabel(lines[j], labelRegex))
                {
                    break;
                }

                // A repeated label line contributes only its segment after the label, not the
                // label text itself.
                string candidateLine = labelRegex.IsMatch(lines[j]) ? GetLabeledSegment(lines[j], labelRegex) : lines[j];
                if (ExtractValue(candidateLine, valueRegex, isValid) is { } value)
                {
                    return value;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Tries the labelled search first, then the first nationality-like match anywhere in the text;
    /// either result is then canonicalized.
    /// </summary>
    private static string? FindNationality(IReadOnlyList<string> lines, string text)
    {
        string? value = FindValueAfterLabel(lines, NationalityLabelRegex(), NationalityRegex()) ??
                        OcrTextParser.FirstMatch(text, NationalityRegex());

        return NormalizeNationality(value);
    }

    /// <summary>
    /// Removes spaces and trims punctuation, then maps the recognized forms: a value that compacts
    /// to "C/TUR" matches the partial pattern and becomes "T.C./TUR", and one that compacts to
    /// "T.C./TUR" also returns "T.C./TUR". Anything else comes back in its compacted form.
    /// </summary>
    private static string? NormalizeNationality(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        string normalized = OcrTextParser.Normalize(value).Replace(" ", string.Empty).Trim('-', ',', ';', ':');
        if (PartialTurkishNationalityRegex().IsMatch(normalized))
        {
            return "T.C./TUR";
        }

        if (TurkishNationalityRegex().IsMatch(normalized))
        {
            return normalized.Contains("/TUR", StringComparison.OrdinalIgnoreCase) ? "T.C./TUR" : "T.C.";
        }

        return normalized;
    }

    /// <summary>
    /// Follows the same label-then-lookahead walk as FindValueAfterLabel, but accepts any date
    /// passing IsValidDate and does not reject segments that contain field label words.
    /// </summary>
    private static string? FindDateAfterLabel(IReadOnlyList<string> lines, Regex labelRegex)
    {
        for (int i = 0; i < lines.Count; i++)
        {
            Match match = labelRegex.Match(lines[i]);
            if (!match.Success)
            {
                continue;
            }

            string labeledSegment = GetLabeledSegment(lines[i], labelRegex);
            string inlineValue = labeledSegment;
            if (ExtractDateValue(inlineValue) is { } date)
            {
                return date;
            }

            int end = Math.Min(lines.Count - 1, i + DefaultLookAhead);
            for (int j = i + 1; j <= end; j++)
            {
                if (IsDifferentPrimaryLabel(lines[j], labelRegex))
                {
                    break;
                }

                string candidateLine = labelRegex.IsMatch(lines[j]) ? GetLabeledSegment(lines[j], labelRegex) : lines[j];
                if (ExtractDateValue(candidateLine) is { } next)
                {
                    return next;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Label-then-lookahead search that returns the first GenderRegex match in the label segment or
    /// in the following lines.
    /// </summary>
    private static string? FindGenderAfterLabel(IReadOnlyList<string> lines)
    {
        for (int i = 0; i < lines.Count; i++)
        {
            Match match = GenderLabelRegex().Match(lines[i]);
            if (!match.Success)
            {
                continue;
            }

            string inlineValue = GetLabeledSegment(lines[i], GenderLabelRegex());
            if (ExtractGenderValue(inlineValue) is { } inline)
            {
                return inline;
            }

            int end = Math.Min(lines.Count - 1, i + DefaultLookAhead);
            for (int j = i + 1; j <= end; j++)
            {
                if (IsDifferentPrimaryLabel(lines[j], GenderLabelRegex()))
                {
                    break;
                }

                string candidateLine = GenderLabelRegex().IsMatch(lines[j])
                    ? GetLabeledSegment(lines[j], GenderLabelRegex())
                    : lines[j];

                if (ExtractGenderValue(candidateLine) is { } value)
                {
                    return value;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Unlike the other searches, the lookahead stops only at name, birth-date, gender and
    /// expiration labels, so it reads past nationality lines. When no labelled value is found, any
    /// line without a field label word that holds a document-number pattern is used.
    /// </summary>
    private static string? FindDocumentNumber(IReadOnlyList<string> lines)
    {
        for (int i = 0; i < lines.Count; i++)
        {
            Match match = DocumentNumberLabelRegex().Match(lines[i]);
            if (!match.Success)
            {
                continue;
            }

            string inlineValue = GetLabeledSegment(lines[i], DocumentNumberLabelRegex());
            if (ExtractValue(inlineValue, DocumentNumberRegex()) is { } inline)
            {
                return inline;
            }

            int end = Math.Min(lines.Count - 1, i + DefaultLookAhead);
            for (int j = i + 1; j <= end; j++)
            {
                if (ShouldStopDocumentNumberSearch(lines[j]))
                {
                    break;
                }

                string candidateLine = DocumentNumberLabelRegex().IsMatch(lines[j])
                    ? GetLabeledSegment(lines[j], DocumentNumberLabelRegex())
                    : lines[j];

                if (ExtractValue(candidateLine, DocumentNumberRegex()) is { } value)
                {
                    return value;
                }
            }
        }

        return FindStandaloneValue(lines, DocumentNumberRegex());
    }

    private static bool ShouldStopDocumentNumberSearch(string line) =>
        FirstNameLabelRegex().IsMatch(line) ||
        LastNameLabelRegex().IsMatch(line) ||
        BirthDateLabelRegex().IsMatch(line) ||
        GenderLabelRegex().IsMatch(line) ||
        ExpirationDateLabelRegex().IsMatch(line);

    /// <summary>
    /// Makes no FieldLabelRegex check, so a gender code is taken even from text that still contains
    /// label words.
    /// </summary>
    private static string? ExtractGenderValue(string value)
    {
        Match match = GenderRegex().Match(value);
        return match.Success ? OcrTextParser.Normalize(match.Value) : null;
    }

    /// <summary>
    /// Scans every line in order, skips those containing a field label word, and returns the first
    /// value ExtractValue accepts.
    /// </summary>
    private static string? FindStandaloneValue(
        IReadOnlyList<string> lines,
        Regex valueRegex,
        Func<string, bool>? isValid = null)
    {
        foreach (string line in lines)
        {
            if (FieldLabelRegex().IsMatch(line))
            {
                continue;
            }

            if (ExtractValue(line, valueRegex, isValid) is { } value)
            {
                return value;
            }
        }

        return null;
    }

    /// <summary>
    /// Collects candidates from every occurrence of the label and its lookahead lines, and keeps
    /// the best-scoring one instead of the first.
    /// </summary>
    private static string? FindNameAfterLabel(IReadOnlyList<string> lines, Regex labelRegex)
    {
        string? bestValue = null;
        int bestScore = 0;

        for (int i = 0; i < lines.Count; i++)
        {
            Match match = labelRegex.Match(lines[i]);
            if (!match.Success)
            {
                continue;
            }

            string labeledSegment = GetLabeledSegment(lines[i], labelRegex);
            UpdateBestNameCandidate(labeledSegment, ref bestValue, ref bestScore);

            int end = Math.Min(lines.Count - 1, i + DefaultLookAhead);
            for (int j = i + 1; j <= end; j++)
            {
                if (IsDifferentPrimaryLabel(lines[j], labelRegex))
                {
                    break;
                }

                string candidateLine = labelRegex.IsMatch(lines[j]) ? GetLabeledSegment(lines[j], labelRegex) : lines[j];
                UpdateBestNameCandidate(candidateLine, ref bestValue, ref bestScore);
            }
        }

        return bestValue;
    }

    /// <summary>
    /// Returns the text after the last label match on the line, trimmed of spaces, colons, hyphens
    /// and slashes, and cut before any other field's label that follows. For "Soyadı / Surname
    /// YILMAZ Adı / Given Name(s) ALI" with the last-name label, the tail is "YILMAZ Adı / Given
    /// Name(s) ALI", a first-name label is found at index 7, and "YILMAZ" is returned. An empty
    /// tail comes back empty.
    /// </summary>
    private static string GetLabeledSegment(string line, Regex labelRegex)
    {
        Match labelMatch = labelRegex.Matches(line)
            .Cast<Match>()
            .Where(match => match.Success)
            .OrderByDescending(match => match.Index)
            .FirstOrDefault()!;

        if (!labelMatch.Success)
        {
            return line;
        }

        string tail = line[(labelMatch.Index + labelMatch.Length)..].Trim(' ', ':', '-', '/', '\\');
        if (string.IsNullOrWhiteSpace(tail))
        {
            return tail;
        }

        // Only labels starting after index 0 count, so a tail that begins with a label is returned
        // whole; callers' FieldLabelRegex checks then reject it when it holds one of that regex's
        // words.
        int nextLabelIndex = GetNextPrimaryLabelIndex(tail);
        return nextLabelIndex > 0
            ? tail[..nextLabelIndex].Trim(' ', ':', '-', '/', '\\')
            : tail;
    }

    /// <summary>
    /// Looks only at the first match of each primary label regex and returns the smallest start
    /// index above zero, or -1 when none qualifies.
    /// </summary>
    private static int GetNextPrimaryLabelIndex(string value)
    {
        IEnumerable<int> indexes = new[]
            {
                FirstNameLabelRegex().Match(value),
                LastNameLabelRegex().Match(value),
                BirthDateLabelRegex().Match(value),
                GenderLabelRegex().Match(value),
                DocumentNumberLabelRegex().Match(value),
                NationalityLabelRegex().Match(value),
                ExpirationDateLabelRegex().Match(value)
            }
            .Where(match => match.Success)
            .Select(match => match.Index)
            .Where(index => index > 0);

        return indexes.DefaultIfEmpty(-1).Min();
    }

    /// <summary>
    /// Returns false for lines with the current label, so repeated labels keep the search going,
    /// and true for any of the seven primary labels otherwise. The identity-number label is not in
    /// this set, so a line carrying it never ends a lookahead.
    /// </summary>
    private static bool IsDifferentPrimaryLabel(string line, Regex currentLabelRegex)
    {
        if (currentLabelRegex.IsMatch(line))
        {
            return false;
        }

        return FirstNameLabelRegex().IsMatch(line) ||
               LastNameLabelRegex().IsMatch(line) ||
               BirthDateLabelRegex().IsMatch(line) ||
               GenderLabelRegex().IsMatch(line) ||
               DocumentNumberLabelRegex().IsMatch(line) ||
               NationalityLabelRegex().IsMatch(line) ||
               ExpirationDateLabelRegex().IsMatch(line);
    }

    /// <summary>
    /// Because the comparison is strict less-than, a later candidate with an equal score replaces
    /// the current best. Since bestScore starts at 0, a negative score is never taken.
    /// </summary>
    private static void UpdateBestNameCandidate(string value, ref string? bestValue, ref int bestScore)
    {
        string? candidate = NormalizeNameCandidate(value);
        if (candidate is null)
        {
            return;
        }

        int score = GetNameCandidateScore(candidate);
        if (score < bestScore)
        {
            return;
        }

        bestValue = candidate;
        bestScore = score;
    }

    /// <summary>
    /// Any digit in the raw text discards the candidate before cleanup. Characters outside the
    /// allowed letters, apostrophes, spaces and hyphens become spaces, then the whole string is
    /// tried as a name and, failing that, its leading tokens.
    /// </summary>
    private static string? NormalizeNameCandidate(string value)
    {
        if (string.IsNullOrWhiteSpace(value) ||
            FieldLabelRegex().IsMatch(value) ||
            value.Any(char.IsDigit))
        {
            return null;
        }

        string normalized = OcrTextParser.Normalize(NameCleanupRegex().Replace(value, " ")).Trim(' ', '-', '\'', '’');
        if (string.IsNullOrWhiteSpace(normalized) || FieldLabelRegex().IsMatch(normalized))
        {
            return null;
        }

        if (NoisyNameCandidateRegex().IsMatch(normalized))
        {
            return null;
        }

        // For "ALI VELI DEMIR KAYA" the four tokens exceed the three-token limit, and the
        // leading-token fallback yields "ALI VELI".
        return TryNormalizeNameTokens(normalized) ??
               TryNormalizeNameTokens(ExtractLeadingNameCandidate(normalized));
    }

    /// <summary>
    /// Accepts one to three tokens of at least two characters each, none in the noisy list, with at
    /// least two letters overall and at least 70% of letters uppercase. "Ali VELI" has 5 uppercase
    /// of 7 letters (0.714) and passes; "Ali Veli" has 2 of 7 and fails.
    /// </summary>
    private static string? TryNormalizeNameTokens(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        string normalized = OcrTextParser.Normalize(value).Trim(' ', '-', '\'', '’');
        if (string.IsNullOrWhiteSpace(normalized) || FieldLabelRegex().IsMatch(normalized) || NoisyNameCandidateRegex().IsMatch(normalized))
        {
            return null;
        }

        string[] tokens = normalized.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length is 0 or > 3 || tokens.Any(x => x.Length < 2) || tokens.Any(IsNoisyNameToken))
        {
            return null;
        }

        int letterCount = normalized.Count(char.IsLetter);
        if (letterCount < 2)
        {
            return null;
        }

        int upperCount = normalized.Count(char.IsUpper);
        if ((double)upperCount / letterCount < 0.7)
        {
            return null;
        }

        return normalized;
    }

    /// <summary>
    /// Takes tokens from the left while each passes the same length, noise and uppercase-ratio
    /// checks, stopping at the first failing token or after two accepted tokens.
    /// </summary>
    private static string? ExtractLeadingNameCandidate(string value)
    {
        string[] tokens = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        List<string> accepted = [];

        foreach (string token in tokens)
        {
            if (token.Length < 2 || IsNoisyNameToken(token))
            {
                break;
            }

            int tokenLetters = token.Count(char.IsLetter);
            if (tokenLetters < 2)
            {
                break;
            }

            int tokenUpper = token.Count(char.IsUpper);
            if ((double)tokenUpper / tokenLetters < 0.7)
            {
                break;
            }

            accepted.Add(token);
            if (accepted.Count == 2)
            {
                break;
            }
        }

        return accepted.Count == 0 ? null : string.Join(' ', accepted);
    }

    /// <summary>
    /// Two-letter tokens rejected as name parts, compared without regard to case.
    /// </summary>
    private static bool IsNoisyNameToken(string value) =>
        value.Equals("AN", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("IN", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("NA", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("NN", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("NV", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("ON", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("RN", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("SN", StringComparison.OrdinalIgnoreCase) ||
        value.Equals("WN", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Uppercase letters weigh most, letters add points up to a cap of 12, and each token costs 8.
    /// "ALI" scores 30+12-8 = 34 and "ALI VELI" scores 70+28-16 = 82, so the fuller all-caps
    /// candidate wins.
    /// </summary>
    private static int GetNameCandidateScore(string value)
    {
        int letterCount = value.Count(char.IsLetter);
        int upperCount = value.Count(char.IsUpper);
        int tokenCount = value.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
        return upperCount * 10 + Math.Min(letterCount, 12) * 4 - tokenCount * 8;
    }

    /// <summary>
    /// Rejects blank text and any text containing a field label word; FieldLabelRegex has no word
    /// boundaries, so it also matches inside longer words. Otherwise returns the normalized first
    /// match of valueRegex, filtered by isValid when one is given.
    /// </summary>
    private static string? ExtractValue(string value, Regex valueRegex, Func<string, bool>? isValid = null)
    {
        if (string.IsNullOrWhiteSpace(value) || FieldLabelRegex().IsMatch(value))
        {
            return null;
        }

        Match match = valueRegex.Match(value);
        if (!match.Success)
        {
            return null;
        }

        string normalized = OcrTextParser.Normalize(match.Value);
        return isValid is null || isValid(normalized)
            ? normalized
            : null;
    }

    /// <summary>
    /// Returns the first match that is a real calendar date, so an invalid match such as 31.02.2020
    /// is skipped in favour of a later valid one in the same text.
    /// </summary>
    private static string? ExtractDateValue(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        foreach (Match match in DateRegex().Matches(value))
        {
            string normalized = OcrTextParser.Normalize(match.Value);
            if (IsValidDate(normalized))
            {
                return normalized;
            }
        }

        return null;
    }

    /// <summary>
    /// Treats '-' and '/' as '.', so mixed separators are accepted, then requires day, month and
    /// year with the year in 1900..2100. The range checks run first, so DaysInMonth only sees a
    /// valid year and month: 29.02.2024 passes, while 29.02.2023 fails because February 2023 has 28
    /// days.
    /// </summary>
    private static bool IsValidDate(string value)
    {
        string[] parts = value.Replace('-', '.').Replace('/', '.').Split('.');
        if (parts.Length != 3 || !int.TryParse(parts[0], out int day) ||
            !int.TryParse(parts[1], out int month) ||
            !int.TryParse(parts[2], out int year))
        {
            return false;
        }

        if (day is < 1 or > 31 || month is < 1 or > 12 || year is < 1900 or > 2100)
        {
            return false;
        }

        return day <= DateTime.DaysInMonth(year, month);
    }

    /// <summary>
    /// Needs at least two distinct dates and returns the last one in text order that differs from
    /// the birth date. With 01.01.1990, 01.01.2030 and 01.01.1990 and a birth date of 01.01.1990,
    /// two distinct dates remain and 01.01.2030 is returned; a single distinct date gives null.
    /// </summary>
    private static string? FindExpirationDateFallback(IEnumerable<string> dates, string? birthDate)
    {
        string[] orderedDates = dates.Distinct(StringComparer.Ordinal).ToArray();
        return orderedDates.Length <= 1
            ? null
            : orderedDates.LastOrDefault(date => !string.Equals(date, birthDate, StringComparison.Ordinal));
    }

    /// <summary>
    /// Eleven digits with a non-zero first digit, not embedded in a longer digit run.
    /// </summary>
    [GeneratedRegex(@"(?<!\d)[1-9][0-9]{10}(?!\d)", RegexOptions.Compiled)]
    private static partial Regex TurkishIdentityNumberRegex();

    /// <summary>
    /// Two-digit day and month whose first digits are limited to 0-3 and 0-1, then a four-digit
    /// year. The two separators may differ, and IsValidDate does the real range check.
    /// </summary>
    [GeneratedRegex(@"\b[0-3][0-9][./-][0-1][0-9][./-]\d{4}\b", RegexOptions.Compiled)]
    private static partial Regex DateRegex();

    /// <summary>
    /// Nine characters: a letter, two digits, a letter or digit, then five digits, in either case.
    /// </summary>
    [GeneratedRegex(@"\b[A-Z][0-9]{2}[A-Z0-9][0-9]{5}\b", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex DocumentNumberRegex();

    /// <summary>
    /// A letter pair such as E/M or K/F, or a lone E or K as a whole word.
    /// </summary>
    [GeneratedRegex(@"\b[EK]\s*/\s*[MF]\b|\b[EK]\b", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex GenderRegex();

    /// <summary>
    /// Allows optional dots and spaces: a C/TUR combination optionally preceded by T, a standalone
    /// T.C., or a bare /TUR.
    /// </summary>
    [GeneratedRegex(@"(?<!\w)(?:T\s*\.?\s*)?C\s*\.?\s*/\s*TUR(?!\w)|(?<!\w)T\s*\.?\s*C\s*\.?(?!\w)|(?<!\w)/\s*TUR(?!\w)", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex NationalityRegex();

    /// <summary>
    /// Applied to the compacted value, so it must match the whole string.
    /// </summary>
    [GeneratedRegex(@"^(?:T\.?C\.?/TUR|TC/TUR)$", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex TurkishNationalityRegex();

    [GeneratedRegex(@"^(?:C\.?/TUR|/TUR)$", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex PartialTurkishNationalityRegex();

    /// <summary>
    /// Matches runs of anything other than the listed Latin and Turkish letters, apostrophes,
    /// spaces and hyphens.
    /// </summary>
    [GeneratedRegex(@"[^A-ZÇĞİÖŞÜa-zçğıöşü'’ -]+", RegexOptions.Compiled)]
    private static partial Regex NameCleanupRegex();

    [GeneratedRegex(@"^(?:NV|NN|NI|WN|RN|MV|SN)$", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex NoisyNameCandidateRegex();

    [GeneratedRegex(@"T\.?C\.?\s*Kimlik No|TR Identity No|Kimlik No|Identity No", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex IdentityNumberLabelRegex();

    /// <summary>
    /// The combined two-part label is listed before the short forms so it is consumed whole; the
    /// lookarounds keep the short standalone forms from matching inside other words.
    /// </summary>
    [GeneratedRegex(@"(?<!\p{L})(?:Adı|Adi)(?!\p{L})\s*/\s*Given Name(?:\(s\))?|Ad[iı]\w*\s+Given Name(?:\(s\))?|Given Name(?:\(s\))?|(?<!\p{L})(?:Adı|Adi)(?!\p{L})", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex FirstNameLabelRegex();

    [GeneratedRegex(@"(?:Soyadı|Soyadi)\s*/\s*Surname|Soyadı|Soyadi|Soyad|Surname", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex LastNameLabelRegex();

    [GeneratedRegex(@"Doğum Tarihi|Dogum Tarihi|Date of Birth|Birth Date", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex BirthDateLabelRegex();

    /// <summary>
    /// No word boundaries are used, so any of these alternatives can match inside a longer word.
    /// </summary>
    [GeneratedRegex(@"Cinsiyeti|Cinsiyet|Gender|Gend|Sex", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex GenderLabelRegex();

    [GeneratedRegex(@"Seri No|Belge No|Document No|Card No|Serial No", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex DocumentNumberLabelRegex();

    [GeneratedRegex(@"Uyruğu|Uyrugu|Uyruk|Nationality|Natronality", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex NationalityLabelRegex();

    [GeneratedRegex(@"Son Geçerlilik|Son Gecerlilik|Geçerlilik Tarihi|Gecerlilik Tarihi|Valid Until|Expiry Date|Expiration Date", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex ExpirationDateLabelRegex();

    /// <summary>
    /// Broader than the primary label regexes, since it also covers identity-number and signature
    /// words and matches substrings; it rejects lines and candidates that contain label words
    /// rather than values.
    /// </summary>
    [GeneratedRegex(@"Kimlik|Identity|Soyad|Soyadi|Surname|Adı|Adi|Given Name|Doğum|Dogum|Birth|Cinsiyet|Gender|Gend|Seri|Document|Uyru|Uyrugu|Nationality|Natronality|Geçerlilik|Gecerlilik|Valid|Signature", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex FieldLabelRegex();
}
