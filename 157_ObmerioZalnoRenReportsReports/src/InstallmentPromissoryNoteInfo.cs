/*
 * Holds the data for one installment promissory note report and derives its printable texts from
 * raw fields. The computed properties recalculate on every read from Amount, the two dates, and
 * the nested customer and organisation objects, so callers only need to set those inputs. The
 * amount is shown in three forms: whole and fractional digits wrapped in '#' marks, the same two
 * parts spelled out as words, and a combined wording. The constructor fills every property with
 * placeholder values, so an instance bound with no other data still renders.
 */
using DevExpress.DataAccess.ObjectBinding;
using Obmerio.Currency.Common;
using System;
using System.Globalization;
using System.Linq;
using Humanizer;

namespace Obmerio.ZalnoRen.Reports.Reports;

[HighlightedClassAttribute]
public class InstallmentPromissoryNoteInfo
{
    public CurrencyTypeItem? CurrencyType { get; set; }
    public OrganisationInfo OrganisationInfo { get; set; }
    public CustomerInfo CustomerInfo { get; set; }

    public Guid PlanId { get; set; }
    public string PlanDocumentNumber { get; set; }
    public string InstallmentDocumentNumber { get; set; }
    public int InstallmentOrderNumber { get; set; }
    public DateTime TransactionDate { get; set; }
    public DateTime DueDate { get; set; }
    public decimal Amount { get; set; }
    public decimal RemainingAmount { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal PaidAmount { get; set; }
    public DateTime PrintDate { get; set; }
    public string InstallmentStatus { get; set; }
    public string InstallmentStatusDisplayName { get; set; }

    public string AmountAgreementType { get; set; }
    public string MuharrerSenetSuffix { get; set; }
    public string KabulEyleriSuffix { get; set; }
    public string KurusOdeyecegiSuffix { get; set; }
    public string EmruhavaleSuffix { get; set; }

    public string CreditorName { get; set; }
    public string KefilAdiSoyadi { get; set; }
    public string KefilTelefonu { get; set; }
    public string KefilAdresi { get; set; }
    public string KefilTckn { get; set; }
    public string DuzenlemeYeri { get; set; }
    public string MahkemeYeri { get; set; }

    public string NoteText { get; set; }

    /// <summary>
    /// Returns empty for null or whitespace; otherwise returns the value trimmed and lowercased
    /// with Turkish rules.
    /// </summary>
    public string AmountAgreementTypeText => ToTurkishLower(AmountAgreementType);
    public string AmountText => HumanizeAmount(Amount);
    
    /// <summary>
    /// Counts days between the date parts only, so times of day are ignored. A due date 30 days
    /// after the transaction gives 30, and a due date on or before it gives 0.
    /// </summary>
    public int TermDayCount => Math.Max(0, (DueDate.Date - TransactionDate.Date).Days);

    public string TermText => TermDayCount > 0
        ? $"{TermDayCount} gün"
        : string.Empty;
    
    /// <summary>
    /// Truncates toward zero, so 1234.99 gives 1234. Amounts outside the int range make the cast
    /// throw.
    /// </summary>
    public int AmountWholePart => (int)Math.Truncate(Amount);
    /// <summary>
    /// CurrencyType?.Symbol yields nothing when CurrencyType is null, which leaves only the
    /// trailing space after the closing mark.
    /// </summary>
    public string AmountWholePartText => $"#{AmountWholePart:###.###.###}# {CurrencyType?.Symbol}";
    /// <summary>
    /// Keeps two places by truncating, not rounding: 1234.567 gives 56.
    /// </summary>
    public int AmountFractionalPart => (int)((Amount - AmountWholePart) * 100);
    public string AmountFractionalPartText => $"#{AmountFractionalPart:00}#";
    
    public string AmountWholeText
    {
        get
        {
            // ToWords spells the number in the current culture. Spaces are then removed and the
            // first letter is capitalised, so in English 1000 becomes #Onethousand#.
            string word = AmountWholePart.ToWords();
            word = word.Replace(" ", string.Empty);
            word = word[0].ToString().ToUpper() + word.Substring(1);

            return $"#{word}#";
        }
    }

    public string AmountFractionalText
    {
        get
        {
            // Uses the same shaping as the whole part. A zero fraction is still spelled out rather
            // than left blank.
            string word = AmountFractionalPart.ToWords();
            word = word.Replace(" ", string.Empty);
            word = word[0].ToString().ToUpper() + word.Substring(1);

            return $"#{word}#";
        }
    }

    /// <summary>
    /// Prefers the company name. A null or whitespace-only value falls through to the next one, and
    /// the result is empty when none has text.
    /// </summary>
    public string CustomerDisplayName => FirstNonEmpty(
        CustomerInfo?.CompanyName,
        CustomerInfo?.CustomerName);

    /// <summary>
    /// CreditorName overrides both organisation names whenever it has text.
    /// </summary>
    public string OrganisationDisplayName => FirstNonEmpty(
        CreditorName,
        OrganisationInfo?.CompanyName,
        OrganisationInfo?.BusinessName);

    public string CustomerIdentityNumberText => CustomerInfo?.NationalIdentifier?.ToString() ?? string.Empty;

    public string CustomerTaxNumberText => CustomerInfo?.TaxNumber ?? string.Empty;
    public  int OrderNumber { get; set; }

    /// <summary>
    /// Empty parts are dropped together with their separator. Only an identity number gives just
    /// that number; both give "identity / tax".
    /// </summary>
    public string CustomerIdentityAndTaxText => JoinNonEmpty(" / ", CustomerIdentityNumberText, CustomerTaxNumberText);

    public InstallmentPromissoryNoteInfo()
    {
        OrganisationInfo = new OrganisationInfo();
        CustomerInfo = new CustomerInfo();

        PlanId = Guid.Empty;
        PlanDocumentNumber = "PLAN001";
        InstallmentDocumentNumber = "SNT001";
        InstallmentOrderNumber = 1;
        TransactionDate = DateTime.Today;
        DueDate = DateTime.Today.AddMonths(1);
        Amount = 1000m;
        RemainingAmount = 1000m;
        TotalAmount = 1000m;
        PaidAmount = 0m;
        PrintDate = DateTime.Now;
        InstallmentStatus = "Pending_NotDue";
        InstallmentStatusDisplayName = "Vadesi Gelmemiş";

        NoteText = "Bu senet, taksit planındaki ilgili borç dilimi için düzenlenmiştir.";
        
        OrderNumber = 1;
        EmruhavaleSuffix = "sine";
        AmountAgreementType = "nakden";
        MuharrerSenetSuffix = "m";
        KabulEyleriSuffix = "m";
        KurusOdeyecegiSuffix = "m";

        KefilAdiSoyadi = "Kefil Adı Soyadı";
        KefilTelefonu = "0555 000 00 00";
        KefilAdresi = "Kefil Adresi";
        KefilTckn = "12345678901";

        DuzenlemeYeri = "İstanbul";
        MahkemeYeri = "İstanbul";
    }
    
    private static string HumanizeAmount(decimal amount)
    {
        // Uses the same split as AmountWholePart and AmountFractionalPart, but spells both with
        // spaces kept and joins them with a comma, e.g. "one thousand, fifty" for 1000.50 in
        // English.
        var wholePart = (int)Math.Truncate(amount);
        var fractionalPart = (int)((amount - wholePart) * 100);

        return $"{wholePart.ToWords()}, {fractionalPart.ToWords()}";
    }

    private static string FirstNonEmpty(params string?[] values)
    {
        return values.FirstOrDefault(v => !string.IsNullOrWhiteSpace(v)) ?? string.Empty;
    }

    private static string JoinNonEmpty(string separator, params string?[] values)
    {
        return string.Join(separator, values.Where(v => !string.IsNullOrWhiteSpace(v)));
    }

    private static string ToTurkishLower(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return string.Empty;
        }

        // Turkish casing maps 'I' to dotless 'ı', which an invariant lowercase would not do.
        return value.Trim().ToLower(CultureInfo.GetCultureInfo("tr-TR"));
    }
}
