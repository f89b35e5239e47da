/*
 * Turns OCR text into an IdentityCard. It runs the Turkish identity document parser, copies that
 * document's fields, takes the confidence from the OCR result, and flags whether the identity
 * number passes the checksum.
 */
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

public sealed class IdentityCardTextParser
{
    private readonly TurkishIdentityOcrDocumentParser parser = new();

    public IdentityCard Parse(OcrTextResult textResult)
    {
        ArgumentNullException.ThrowIfNull(textResult);

        // The direct cast throws InvalidCastException if the parser returns some other OcrDocument
        // type.
        var document = (TurkishIdentityOcrDocument)parser.Parse(textResult);

        return new IdentityCard
        {
            IdentityNumber = document.IdentityNumber,
            FirstName = document.FirstName,
            LastName = document.LastName,
            BirthDate = document.BirthDate,
            Gender = document.Gender,
            DocumentNumber = document.DocumentNumber,
            Nationality = document.Nationality,
            ExpirationDate = document.ExpirationDate,
            RawText = document.RawText,
            Confidence = textResult.Confidence,
            IsValidIdentityNumber = IsValidTurkishIdentityNumber(document.IdentityNumber)
        };
    }

    private static bool IsValidTurkishIdentityNumber(string? identityNumber)
    {
        // Anything that is not exactly 11 digits, or that starts with 0, is rejected before any
        // arithmetic.
        if (string.IsNullOrWhiteSpace(identityNumber) ||
            identityNumber.Length != 11 ||
            identityNumber.Any(character => !char.IsDigit(character)) ||
            identityNumber[0] == '0')
        {
            return false;
        }

        int[] digits = identityNumber.Select(character => character - '0').ToArray();
        int oddSum = digits[0] + digits[2] + digits[4] + digits[6] + digits[8];
        int evenSum = digits[1] + digits[3] + digits[5] + digits[7];
        // Example: for 12345678950, oddSum = 1+3+5+7+9 = 25 and evenSum = 2+4+6+8 = 20. That gives
        // 25*7-20 = 155, so the tenth digit must be 5. The sum of the first ten digits is 45+5 =
        // 50, so the eleventh digit must be 0, and the number is accepted.
        int expectedTenthDigit = (oddSum * 7 - evenSum) % 10;
        // C# % keeps the sign of the dividend. For example, oddSum 1 and evenSum 36 give 7-36 =
        // -29 and a remainder of -9, which becomes 1 here.
        if (expectedTenthDigit < 0)
        {
            expectedTenthDigit += 10;
        }

        int expectedEleventhDigit = digits.Take(10).Sum() % 10;

        return digits[9] == expectedTenthDigit && digits[10] == expectedEleventhDigit;
    }
}
