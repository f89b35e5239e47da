/*
 * Answers yes-or-no questions about an e-invoice request XML string for the rules in
 * CreateEInvoiceRecordInput. Each public check first parses the text through TryGetRequestXml,
 * then finds elements by local name only, so namespaces are ignored. Most checks return false when
 * parsing fails. HasRequiredVatInfoForInvoiceLines returns true instead and leaves that failure to
 * HasValidRequestXml.
 */
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;

public static class EInvoiceRecordRequestXmlValidation
{
    public static bool HasValidRequestXml(string requestXml) =>
        TryGetRequestXml(requestXml, out _);

    /// <summary>
    /// ReadRootValue searches only the root's direct children and takes the first match, so a
    /// deeper InvoiceTypeCode is ignored and a whitespace-only value counts as missing.
    /// </summary>
    public static bool HasInvoiceTypeCode(string requestXml) =>
        TryGetRequestXml(requestXml, out var document) &&
        !string.IsNullOrWhiteSpace(ReadRootValue(document, "InvoiceTypeCode"));

    /// <summary>
    /// Passes only when the first root-level IssueDate parses as a date under the invariant
    /// culture; a missing element gives null, which TryParse rejects.
    /// </summary>
    public static bool HasIssueDate(string requestXml)
    {
        if (!TryGetRequestXml(requestXml, out var document))
        {
            return false;
        }

        var value = ReadRootValue(document, "IssueDate");
        return System.DateTime.TryParse(
            value,
            CultureInfo.InvariantCulture,
            DateTimeStyles.None,
            out _);
    }

    public static bool HasCustomerTaxNumber(string requestXml)
    {
        if (!TryGetRequestXml(requestXml, out var document))
        {
            return false;
        }

        // AccountingCustomerParty must be a direct child of the root, but PartyIdentification may
        // sit at any depth beneath it. Only the first PartyIdentification found is checked, and
        // its ID must be a direct child.
        var party = document.Root?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "AccountingCustomerParty");

        var identification = party?
            .Descendants()
            .FirstOrDefault(x => x.Name.LocalName == "PartyIdentification");

        var value = identification?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "ID")?
            .Value;

        return !string.IsNullOrWhiteSpace(value);
    }

    public static bool HasCustomerName(string requestXml)
    {
        if (!TryGetRequestXml(requestXml, out var document))
        {
            return false;
        }

        var party = document.Root?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "AccountingCustomerParty")?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "Party");

        var partyName = party?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "PartyName")?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "Name")?
            .Value;

        // A non-blank PartyName/Name is enough; otherwise Person must supply both FirstName and
        // FamilyName, so a person with only a first name fails.
        if (!string.IsNullOrWhiteSpace(partyName))
        {
            return true;
        }

        var person = party?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "Person");

        var firstName = person?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "FirstName")?
            .Value;

        var familyName = person?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == "FamilyName")?
            .Value;

        return !string.IsNullOrWhiteSpace(firstName) &&
               !string.IsNullOrWhiteSpace(familyName);
    }

    public static bool HasInvoiceLines(string requestXml)
    {
        if (!TryGetRequestXml(requestXml, out var document))
        {
            return false;
        }

        return document.Root?
            .Elements()
            .Any(x => x.Name.LocalName == "InvoiceLine") == true;
    }

    public static bool HasRequiredVatInfoForInvoiceLines(string requestXml)
    {
        if (!TryGetRequestXml(requestXml, out var document))
        {
            return true;
        }

        // The comparison is ordinal and case-sensitive, so only the exact code ISTISNA skips the
        // per-line VAT check, and "istisna" is still checked.
        if (string.Equals(ReadRootValue(document, "InvoiceTypeCode"), "ISTISNA", System.StringComparison.Ordinal))
        {
            return true;
        }

        var invoiceLines = document.Root?
            .Elements()
            .Where(x => x.Name.LocalName == "InvoiceLine")
            .ToList();

        // An invoice with no lines passes here because HasInvoiceLines reports that case.
        if (invoiceLines == null || invoiceLines.Count == 0)
        {
            return true;
        }

        return invoiceLines.All(HasVatInfo);
    }

    private static bool HasVatInfo(XElement invoiceLine)
    {
        // Only the first TaxSubtotal anywhere inside the line is checked, so later subtotals never
        // count. A line with no TaxSubtotal fails because the helpers then read from null.
        var taxSubtotal = invoiceLine?
            .Descendants()
            .FirstOrDefault(x => x.Name.LocalName == "TaxSubtotal");

        return HasDecimalValue(taxSubtotal, "TaxableAmount")
               && HasDecimalValue(taxSubtotal, "TaxAmount")
               && HasPositiveDecimalValue(taxSubtotal, "Percent");
    }

    private static bool HasDecimalValue(XElement parent, string localName)
    {
        var value = parent?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == localName)?
            .Value;

        // NumberStyles.Number accepts a sign, a decimal point and thousands separators, so
        // "1,000.50" and "0" both pass, while a missing element fails.
        return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out _);
    }

    private static bool HasPositiveDecimalValue(XElement parent, string localName)
    {
        var value = parent?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == localName)?
            .Value;

        // Percent must parse and be above zero: "18" passes, while "0" and "-5" fail.
        return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var decimalValue)
               && decimalValue > 0;
    }

    private static bool TryGetRequestXml(string requestXml, out XDocument document)
    {
        document = null;

        if (string.IsNullOrWhiteSpace(requestXml))
        {
            return false;
        }

        try
        {
            // Any parse exception becomes false. PreserveWhitespace keeps whitespace text nodes,
            // so element values may carry surrounding whitespace.
            document = XDocument.Parse(requestXml, LoadOptions.PreserveWhitespace);
            return document.Root != null;
        }
        catch
        {
            return false;
        }
    }

    private static string ReadRootValue(XDocument document, string localName)
    {
        return document?.Root?
            .Elements()
            .FirstOrDefault(x => x.Name.LocalName == localName)?
            .Value;
    }
}
