/*
 * Turns OCR text from a passport into a PassportOcrDocument. Labeled values are looked up first,
 * and MRZ names or a passport-number pattern are used only when no label is found.
 */
using System.Text.RegularExpressions;
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

internal sealed partial class PassportOcrDocumentParser : IDocumentOcrParser
{
    public string DocumentType => "Passport";

    public Type DocumentModelType => typeof(PassportOcrDocument);

    public OcrDocument Parse(OcrTextResult textResult)
    {
        ArgumentNullException.ThrowIfNull(textResult);

        string normalizedText = textResult.Text;
        // Null when no line looks like MRZ, which in turn makes both MRZ names null.
        string? mrz = ExtractMrz(normalizedText);
        (string? firstName, string? lastName) = ParseMrzNames(mrz);

        return new PassportOcrDocument
        {
            DocumentType = DocumentType,
            RawText = normalizedText,
            PassportNumber = OcrTextParser.FindLabeledValue(normalizedText, ["Pasaport No", "Passport No", "Passport Number"]) ?? OcrTextParser.FirstMatch(normalizedText, PassportNumberRegex()),
            FirstName = OcrTextParser.FindLabeledValue(normalizedText, ["Adı", "Ad", "Given Name", "Name"]) ?? firstName,
            LastName = OcrTextParser.FindLabeledValue(normalizedText, ["Soyadı", "Soyad", "Surname", "Last Name"]) ?? lastName,
            Nationality = OcrTextParser.FindLabeledValue(normalizedText, ["Uyruğu", "Uyruk", "Nationality"]),
            BirthDate = OcrTextParser.FindLabeledValue(normalizedText, ["Doğum Tarihi", "Date of Birth", "Birth Date"]),
            ExpirationDate = OcrTextParser.FindLabeledValue(normalizedText, ["Geçerlilik Tarihi", "Expiry Date", "Expiration Date"]),
            Mrz = mrz,
        };
    }

    /// <summary>
    /// Keeps only lines of at least 30 characters that contain '&lt;', and turns spaces into '&lt;'
    /// fillers; the kept lines are joined back with newlines.
    /// </summary>
    private static string? ExtractMrz(string text)
    {
        string[] lines = text
            .Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(x => x.Contains('<', StringComparison.Ordinal) && x.Length >= 30)
            .Select(x => x.Replace(' ', '<'))
            .ToArray();

        return lines.Length == 0 ? null : string.Join(Environment.NewLine, lines);
    }

    private static (string? FirstName, string? LastName) ParseMrzNames(string? mrz)
    {
        if (string.IsNullOrWhiteSpace(mrz))
        {
            return (null, null);
        }

        // Uses the first MRZ line that starts with 'P'; a line of five characters or fewer leaves
        // no name field and yields no names.
        string firstLine = mrz.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(x => x.StartsWith('P')) ?? string.Empty;
        if (string.IsNullOrWhiteSpace(firstLine) || firstLine.Length <= 5)
        {
            return (null, null);
        }

        // Skips the first five characters and trims '<' from both ends. For example,
        // "P<XXXABC<<DEF<<<" gives "ABC<<DEF", which splits into ["ABC", "DEF"].
        string namePart = firstLine[5..].Trim('<');
        string[] pieces = namePart.Split("<<", 2, StringSplitOptions.None);
        string? firstName = pieces.Length > 0 ? OcrTextParser.Normalize(pieces[0].Replace('<', ' ')) : null;
        string? lastName = pieces.Length > 1 ? OcrTextParser.Normalize(pieces[1].Replace('<', ' ')) : null;
        // The returned FirstName is the piece after the first "<<" and LastName the piece before
        // it, so the example gives FirstName "DEF" and LastName "ABC"; blank pieces become null.
        return (string.IsNullOrWhiteSpace(lastName) ? null : lastName, string.IsNullOrWhiteSpace(firstName) ? null : firstName);
    }

    /// <summary>
    /// Matches either one letter followed by 7–8 digits or any 8–9 character run of capital letters
    /// and digits, each bounded by word breaks.
    /// </summary>
    [GeneratedRegex(@"\b[A-Z][0-9]{7,8}\b|\b[A-Z0-9]{8,9}\b", RegexOptions.Compiled)]
    private static partial Regex PassportNumberRegex();
}
