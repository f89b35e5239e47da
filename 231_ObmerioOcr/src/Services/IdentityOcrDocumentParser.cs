/*
 * Builds an IdentityOcrDocument from OCR text and reports the document type ForeignIdentityCard.
 * Each field is found by trying several Turkish and English labels, and the raw text is kept.
 */
using System.Text.RegularExpressions;
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

internal sealed partial class IdentityOcrDocumentParser : IDocumentOcrParser
{
    public string DocumentType => "ForeignIdentityCard";
    public Type DocumentModelType => typeof(IdentityOcrDocument);

    public OcrDocument Parse(OcrTextResult textResult)
    {
        ArgumentNullException.ThrowIfNull(textResult);

        string text = textResult.Text;
        // Labels are tried in the order listed, and the first label that begins a line wins.
        // Fields with no matching label stay null. If no label gives an identity number, the code
        // first takes any standalone 11-digit number starting with 99, then any standalone
        // 11-digit number not starting with 0.
        return new IdentityOcrDocument
        {
            DocumentType = DocumentType,
            RawText = text,
            ForeignerIdentityNumber = OcrTextParser.FindLabeledValue(
                    text,
                    "Yabancı Kimlik No",
                    "Foreign Identity No",
                    "Identity No",
                    "Kimlik No")
                ?? OcrTextParser.FirstMatch(text, ForeignerIdentityNumberRegex())
                ?? OcrTextParser.FirstMatch(text, IdentityNumberRegex()),
            FirstName = OcrTextParser.FindLabeledValue(text, "Adı", "Ad", "Given Name", "Name"),
            LastName = OcrTextParser.FindLabeledValue(text, "Soyadı", "Soyad", "Surname", "Last Name"),
            BirthDate = OcrTextParser.FindLabeledValue(text, "Doğum Tarihi", "Date of Birth", "Birth Date"),
            DocumentNumber = OcrTextParser.FindLabeledValue(text, "Seri No", "Belge No", "Document No", "Card No"),
            Nationality = OcrTextParser.FindLabeledValue(text, "Uyruğu", "Uyruk", "Nationality")
        };
    }

    /// <summary>
    /// The \b boundaries stop a match inside a longer run of digits. This pattern is tried first,
    /// so a 99-prefixed number is preferred even when another 11-digit number appears earlier in
    /// the text.
    /// </summary>
    [GeneratedRegex(@"\b99[0-9]{9}\b", RegexOptions.Compiled)]
    private static partial Regex ForeignerIdentityNumberRegex();

    [GeneratedRegex(@"\b[1-9][0-9]{10}\b", RegexOptions.Compiled)]
    private static partial Regex IdentityNumberRegex();

}
