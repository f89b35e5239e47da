/*
 * Builds a UBL 2.1 invoice XML document from an invoice report model, optional supplier data and
 * e-invoice settings, then wraps it in a single-entry zip package. Build calls BuildXml, which
 * assembles the root element from helper methods in a fixed child order, and passes the serialized
 * text to BuildPackageFromXml. A set of static helpers reopens XML text that was already built to
 * read or replace the root-level ID and UUID, to read or insert the archive delivery-type
 * reference, or to read the UUID back from a zip. An instance holds only the options and the
 * supplier record. The XML editing helpers return a newly serialized string and do not change
 * their input.
 */
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using System.Globalization;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

using Invoice = Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels.Invoice;

/// <summary>
/// An instance is tied to one options object and one optional supplier record and stores no
/// per-invoice state, so Build can be called repeatedly on the same instance.
/// </summary>
internal sealed class ELogoUblBuilder
{
    /// <summary>
    /// Default namespace of the root Invoice element; the three prefixed namespaces below are
    /// declared on the root so child elements serialize with cac, cbc and ext prefixes.
    /// </summary>
    private static readonly XNamespace InvoiceNamespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";

    private static readonly XNamespace CacNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    private static readonly XNamespace CbcNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    private static readonly XNamespace ExtNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";

    /// <summary>
    /// IsRealPerson, ResolveSchemeId and ResolveCustomerVknTckn compare legal-type values against
    /// these case-insensitively; any other value, null included, falls through to the number-length
    /// and name rules.
    /// </summary>
    private const string NaturalPersonCustomerLegalType = "NaturalPerson";
    private const string LegalEntityCustomerLegalType = "LegalEntity";

    private readonly EInvoiceOptionsModel options;
    /// <summary>
    /// Supplier data source. When it is null the supplier number is null, so the Signature block
    /// and the supplier PartyIdentification are omitted and the supplier name falls back to the
    /// configured app name.
    /// </summary>
    private readonly AdjustmentEntity? adjustment;

    public ELogoUblBuilder(EInvoiceOptionsModel options, AdjustmentEntity? adjustment = null)
    {
        this.options = options;
        this.adjustment = adjustment;
    }

    /// <summary>
    /// The uuid becomes the entry name, so the package holds '&lt;uuid&gt;.xml' inside
    /// '&lt;uuid&gt;.zip'.
    /// </summary>
    public ELogoUblPackage Build(Invoice invoice, string uuid, string documentType, string? documentNumber = null)
    {
        var xmlFileName = $"{uuid}.xml";
        var document = BuildXml(invoice, uuid, documentType, documentNumber);
        // XDocument.ToString does not emit the XML declaration, so it is written by hand followed
        // by a newline; the body is unindented, and the same string is both zipped and returned as
        // XmlContent.
        var xmlContent = document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);

        return BuildPackageFromXml(xmlFileName, xmlContent);
    }

    /// <summary>
    /// Takes raw text instead of a document, so it can also package text produced by the Set*
    /// helpers.
    /// </summary>
    public static ELogoUblPackage BuildPackageFromXml(string xmlFileName, string xmlContent)
    {
        // A blank name is replaced by a random GUID name so that neither the entry name nor the
        // derived zip name is empty.
        var safeXmlFileName = string.IsNullOrWhiteSpace(xmlFileName) ? $"{Guid.NewGuid()}.xml" : xmlFileName;
        // Null content becomes an empty entry; GetBytes writes UTF-8 without a byte-order mark.
        var xmlBytes = Encoding.UTF8.GetBytes(xmlContent ?? string.Empty);

        using (var stream = new MemoryStream())
        {
            // leaveOpen is true so the memory stream outlives the archive. The archive writes its
            // central directory on dispose, so ToArray must run only after this block closes, as
            // it does below.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                var entry = zip.CreateEntry(safeXmlFileName, CompressionLevel.Optimal);

                using (var entryStream = entry.Open())
                {
                    entryStream.Write(xmlBytes, 0, xmlBytes.Length);
                }
            }

            // ChangeExtension swaps only the last extension, so 'abc.xml' becomes 'abc.zip'.
            return new ELogoUblPackage
            {
                XmlFileName = safeXmlFileName,
                ZipFileName = Path.ChangeExtension(safeXmlFileName, ".zip"),
                ZipData = stream.ToArray(),
                XmlContent = xmlContent
            };
        }
    }

    /// <summary>
    /// Replaces the text of the first direct root child whose local name is ID, in any namespace.
    /// Nested IDs inside AdditionalDocumentReference or InvoiceLine are never touched. Malformed
    /// XML makes Parse throw, and this method does not catch it, unlike the TryRead helpers.
    /// </summary>
    public static string? SetInvoiceDocumentNumber(string xmlContent, string documentNumber)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return xmlContent;
        }

        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);

        var root = document.Root;
        var documentNumberElement = root?.Elements().FirstOrDefault(x => x.Name.LocalName == "ID");

        // When the root has no ID child, the document is reserialized without change.
        if (documentNumberElement is not null)
        {
            // A null number clears the element to empty text rather than removing it.
            documentNumberElement.Value = documentNumber ?? string.Empty;
        }

        // If the parsed text had no declaration, the null-conditional yields null, which
        // concatenates as empty, so the result then begins with a bare newline.
        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Reads the same root-level ID that SetInvoiceDocumentNumber writes. Blank input, a parse
    /// failure or a missing ID all give null, while an empty ID element gives an empty string.
    /// </summary>
    public static string? TryReadDocumentNumber(string xmlContent)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return null;
        }

        try
        {
            var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);

            var documentNumberElement = document.Root?
                .Elements()
                .FirstOrDefault(x => x.Name.LocalName == "ID");

            return documentNumberElement?.Value;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Counterpart of SetInvoiceDocumentNumber for the root-level UUID child, with the same
    /// local-name matching, uncaught parse errors and null-to-empty replacement.
    /// </summary>
    public static string? SetInvoiceUuid(string xmlContent, string uuid)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return xmlContent;
        }

        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);

        var root = document.Root;
        var invoiceUuidElement = root?.Elements().FirstOrDefault(x => x.Name.LocalName == "UUID");

        if (invoiceUuidElement is not null)
        {
            invoiceUuidElement.Value = uuid ?? string.Empty;
        }

        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Finds the root-level AdditionalDocumentReference whose ID child is exactly 'gonderimSekli'
    /// (case-sensitive) and passes its DocumentType text through
    /// EArchiveDeliveryTypeManager.Normalize; any exception while parsing or normalizing yields
    /// null.
    /// </summary>
    public static string? GetArchiveDeliveryType(string xmlContent)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return null;
        }

        try
        {
            var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);

            var root = document.Root;
            var additionalDocumentReference = root?.Elements()
                .FirstOrDefault(x => x.Name.LocalName == "AdditionalDocumentReference" && x.Elements().Any(y => y.Name.LocalName == "ID" && y.Value == "gonderimSekli"));

            var value = additionalDocumentReference?.Elements()
                .FirstOrDefault(x => x.Name.LocalName == "DocumentType")?
                .Value;

            return EArchiveDeliveryTypeManager.Normalize(value);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Writes the delivery type into the matching reference, or creates one dated from the
    /// document's own IssueDate when none exists. Parse errors propagate, and blank input or a
    /// document without a root is returned as given.
    /// </summary>
    public static string? SetArchiveDeliveryType(string xmlContent, string deliveryType)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return xmlContent;
        }

        // Normalized once up front so the insert path and the update path write the same value.
        var normalizedDeliveryType = EArchiveDeliveryTypeManager.Normalize(deliveryType);
        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
        var root = document.Root;

        if (root is null)
        {
            return xmlContent;
        }

        var shipmentTypeReference = root.Elements().FirstOrDefault(x =>
            x.Name.LocalName == "AdditionalDocumentReference"
            && x.Elements().Any(y => y.Name.LocalName == "ID" && y.Value == "gonderimSekli"));

        if (shipmentTypeReference is null)
        {
            shipmentTypeReference = BuildAdditionalDocumentReference(
                "gonderimSekli",
                ResolveIssueDate(document),
                normalizedDeliveryType);

            // The new reference is placed after the LineCountNumeric child, which is where
            // BuildXml puts its archive references; without that element the reference is appended
            // as the last root child, after the invoice lines.
            var legalMonetaryTotal = root.Elements().FirstOrDefault(x => x.Name.LocalName == "LineCountNumeric");

            if (legalMonetaryTotal is not null)
            {
                legalMonetaryTotal.AddAfterSelf(shipmentTypeReference);
            }
            else
            {
                root.Add(shipmentTypeReference);
            }
        }
        else
        {
            // An existing reference that has no DocumentType child is left unchanged, and no child
            // is added.
            var documentTypeElement = shipmentTypeReference.Elements().FirstOrDefault(x => x.Name.LocalName == "DocumentType");

            if (documentTypeElement is not null)
            {
                documentTypeElement.Value = normalizedDeliveryType;
            }
        }

        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Opens the zip read-only and takes the first entry whose name ends in .xml, in any case. It
    /// returns the first UUID element at any depth, because Descendants is used instead of root
    /// children. Null data, no XML entry, no UUID, or any read or parse failure give null.
    /// </summary>
    public static string? TryReadUuidFromZip(byte[] zipData)
    {
        if (zipData is null || zipData.Length == 0)
        {
            return null;
        }

        try
        {
            using var stream = new MemoryStream(zipData);
            using var zip = new ZipArchive(stream, ZipArchiveMode.Read);

            var entry = zip.Entries.FirstOrDefault(x => x.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
            if (entry is null)
            {
                return null;
            }

            using var entryStream = entry.Open();
            var xmlDocument = XDocument.Load(entryStream);

            return xmlDocument.Descendants()
                .FirstOrDefault(x => x.Name.LocalName == "UUID")?
                .Value;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Assembles the whole invoice in the child order shown. LINQ to XML skips null children and
    /// flattens the arrays and sequences the helpers return, so optional parts simply drop out of
    /// the output.
    /// </summary>
    private XDocument BuildXml(Invoice invoice, string uuid, string documentType, string? documentNumber)
    {
        // A missing transaction date uses the current local time for IssueDate, IssueTime and the
        // dates inside the archive references.
        var issueDate = invoice.TransactionDate ?? DateTime.Now;
        // An explicit document number wins. Otherwise ResolveDocumentNumber returns empty when the
        // ELogo-numbering option is set, or normalizes the invoice's own number.
        var resolvedDocumentNumber = string.IsNullOrWhiteSpace(documentNumber)
            ? ResolveDocumentNumber(invoice, issueDate, options.EInvoice_UseELogoDocumentNumber)
            : documentNumber;

        var customer = invoice.Customer;
        var supplierVknTckn = adjustment?.TaxNumber;
        var customerVknTckn = ResolveCustomerVknTckn(customer);
        var resolvedDocumentType = string.IsNullOrWhiteSpace(documentType)
            ? options.EInvoice_DefaultDocumentType
            : documentType;
        // The match is ordinal and case-sensitive, so 'earchive' does not count as archive and no
        // archive references are emitted.
        var isArchive = string.Equals(resolvedDocumentType, "EARCHIVE", StringComparison.Ordinal)
            || string.Equals(resolvedDocumentType, "EARCHIVETYPE2", StringComparison.Ordinal);
        var profileId = EInvoiceScenarioManager.ResolveDefaultProfileId(options.EInvoice_DefaultScenario, resolvedDocumentType);
        var invoiceTypeCode = InvoiceTypeCodeManager.Default;

        // Currency is fixed to TRY here and in every Amount. LineCountNumeric counts detail rows,
        // matching the 1..n numbering given to each InvoiceLine.
        return new XDocument(
            new XDeclaration("1.0", "UTF-8", null),
            new XElement(InvoiceNamespace + "Invoice",
                new XAttribute(XNamespace.Xmlns + "cac", CacNamespace),
                new XAttribute(XNamespace.Xmlns + "cbc", CbcNamespace),
                new XAttribute(XNamespace.Xmlns + "ext", ExtNamespace),

                new XElement(ExtNamespace + "UBLExtensions"),

                Cbc("UBLVersionID", "2.1"),
                Cbc("CustomizationID", "TR1.2"),
                Cbc("ProfileID", profileId),

                Cbc("ID", resolvedDocumentNumber),
                Cbc("CopyIndicator", "false"),
                Cbc("UUID", uuid),
                Cbc("IssueDate", issueDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                Cbc("IssueTime", issueDate.ToString("HH:mm:ss", CultureInfo.InvariantCulture)),
                Cbc("InvoiceTypeCode", invoiceTypeCode),

                BuildNotes(invoice),

                Cbc("DocumentCurrencyCode", "TRY"),
                Cbc("LineCountNumeric", invoice.InvoiceDetails.Count.ToString(CultureInfo.InvariantCulture)),

                BuildArchiveAdditionalDocumentReferences(issueDate, isArchive, customer?.EmailAddress),

                BuildSignature(supplierVknTckn, resolvedDocumentNumber),
                BuildSupplierParty(supplierVknTckn),
                BuildCustomerParty(
                    customerVknTckn,
                    customer?.CustomerLegalType,
                    customer?.CustomerName,
                    customer?.CompanyName,
                    customer?.TaxOffice,
                    customer?.Address,
                    customer?.EmailAddress),

                BuildTaxTotal(invoice),
                BuildMonetaryTotal(invoice),

                invoice.InvoiceDetails.Select((line, index) => BuildLine(line, index + 1))
            )
        );
    }

    /// <summary>
    /// When useELogoDocumentNumber is set, the empty result leaves the root ID blank, and
    /// BuildSignature then uses the supplier number for its reference. Otherwise InvoiceNumber is
    /// preferred over DocumentNumber, and a null invoice reaches normalization with a null
    /// candidate and an empty id.
    /// </summary>
    public static string ResolveDocumentNumber(
        Invoice invoice,
        DateTime issueDate,
        bool useELogoDocumentNumber)
    {
        if (useELogoDocumentNumber)
        {
            return string.Empty;
        }

        var candidate = invoice?.InvoiceNumber ?? invoice?.DocumentNumber;
        return ResolveDocumentNumber(candidate, issueDate, invoice?.Id ?? Guid.Empty);
    }

    /// <summary>
    /// Overload for callers that have only a raw number; with the default id, the fallback sequence
    /// is 1.
    /// </summary>
    public static string ResolveDocumentNumber(
        string? candidate,
        DateTime issueDate,
        Guid invoiceId = default)
    {
        return NormalizeDocumentNumber(candidate, issueDate, invoiceId);
    }

    /// <summary>
    /// Produces a 16-character number made of a 3-character serial, the 4-digit issue year and a
    /// 9-digit zero-padded sequence.
    /// </summary>
    private static string NormalizeDocumentNumber(string? candidate, DateTime issueDate, Guid invoiceId)
    {
        var year = issueDate.Year.ToString(CultureInfo.InvariantCulture);
        // Keeps only letters and digits, upper-cased, so 'abc-2024/000000123' becomes
        // 'ABC2024000000123'.
        var cleaned = new string((candidate ?? string.Empty).Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());

        // A cleaned value of length 16 that carries the issue year at positions 3–6 and only
        // digits after it is returned as is.
        if (cleaned.Length == 16 &&
            cleaned[..3].All(char.IsLetterOrDigit) &&
            cleaned[3..7] == year &&
            cleaned[7..].All(char.IsDigit))
        {
            return cleaned;
        }

        // Otherwise the serial is the first three characters, digits included, and a shorter
        // serial is padded from 'MPL': 'X' becomes 'XMP' and empty becomes 'MPL'.
        var serial = new string(cleaned.Where(char.IsLetterOrDigit).Take(3).ToArray());
        var serialPadded = serial.Length == 3 ? serial : (serial + "MPL")[..3];

        // All digits of the cleaned value are run together. With issue year 2024,
        // 'ABC2023000000123' fails the year check and yields serial 'ABC' and sequence
        // 2023000000123.
        var numericSource = new string(cleaned.Where(char.IsDigit).ToArray());
        // No digits, more digits than a long can hold, or a zero value fall back to a sequence
        // derived from the invoice id, or to 1 when the id is empty.
        if (!long.TryParse(
            numericSource.Length == 0 ? string.Empty : numericSource,
            out var sequence) || sequence <= 0)
        {
            sequence = invoiceId == Guid.Empty ? 1 : GetStablePositiveSequence(invoiceId);
        }

        // Keeps the last nine digits, so 2023000000123 becomes 123 and the result is
        // 'ABC2024000000123'. An exact multiple of a billion becomes 0 and is raised to 1.
        sequence %= 1_000_000_000L;
        if (sequence <= 0)
        {
            sequence = 1;
        }

        // Pads the sequence to nine digits: candidate 'A-12' in 2024 gives 'A12' + '2024' +
        // '000000012'.
        return $"{serialPadded}{year}{sequence:000000000}";
    }

    /// <summary>
    /// Reads the first eight bytes of the GUID's byte array as an Int64 and clears the sign bit, so
    /// the same id always yields the same non-negative value. The caller turns a zero result into 1
    /// after the modulo.
    /// </summary>
    private static long GetStablePositiveSequence(Guid id)
    {
        return BitConverter.ToInt64(id.ToByteArray(), 0) & long.MaxValue;
    }

    /// <summary>
    /// Archive invoices get three references in a fixed order and other invoices get none. The
    /// delivery type depends only on whether the customer e-mail is non-blank.
    /// </summary>
    private static object[] BuildArchiveAdditionalDocumentReferences(
        DateTime issueDate,
        bool isArchive,
        string? customerEmail)
    {
        if (!isArchive)
        {
            return Array.Empty<object>();
        }

        var deliveryType = string.IsNullOrWhiteSpace(customerEmail) ? "KAGIT" : "ELEKTRONIK";
        return new object[]
        {
            BuildAdditionalDocumentReference("gonderimSekli", issueDate, deliveryType),
            BuildAdditionalDocumentReference("duzenlemeTarihi", issueDate, issueDate.ToString("HH:mm:ss", CultureInfo.InvariantCulture)),
            BuildAdditionalDocumentReference("EINVOICE", issueDate, "2")
        };
    }

    /// <summary>
    /// Shared by BuildXml and SetArchiveDeliveryType, so inserted references have the same
    /// three-child shape as built ones.
    /// </summary>
    private static XElement BuildAdditionalDocumentReference(string id, DateTime issueDate, string documentType)
    {
        return new XElement(CacNamespace + "AdditionalDocumentReference",
            Cbc("ID", id),
            Cbc("IssueDate", issueDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
            Cbc("DocumentType", documentType));
    }

    /// <summary>
    /// Parses the root IssueDate with the invariant culture. A missing or unparsable value falls
    /// back to the current local time, so an inserted reference's date may then differ from the
    /// invoice's.
    /// </summary>
    private static DateTime ResolveIssueDate(XDocument document)
    {
        var issueDateText = document.Root?.Elements()
            .FirstOrDefault(x => x.Name.LocalName == "IssueDate")?
            .Value;

        return DateTime.TryParse(issueDateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out var issueDate)
            ? issueDate
            : DateTime.Now;
    }

    /// <summary>
    /// Splits on CRLF before LF and CR so a Windows line break yields one break, then trims lines
    /// and drops blank ones: 'a\r\n\r\n b ' gives Note elements 'a' and 'b'.
    /// </summary>
    private static object[] BuildNotes(Invoice invoice)
    {
        if (string.IsNullOrWhiteSpace(invoice.Remark))
        {
            return Array.Empty<object>();
        }

        return invoice.Remark
            .Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
            .Select(x => x?.Trim())
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Select(x => Cbc("Note", x!))
            .Cast<object>()
            .ToArray();
    }

    /// <summary>
    /// With no supplier number it returns null and no Signature element is emitted. The reference
    /// URI is '#Signature_' plus the document number, or plus the supplier number when the document
    /// number is blank.
    /// </summary>
    private XElement? BuildSignature(string? supplierVknTckn, string? documentNumber)
    {
        if (string.IsNullOrWhiteSpace(supplierVknTckn))
        {
            return null;
        }

        var signatureId = string.IsNullOrWhiteSpace(documentNumber)
            ? "Signature_" + supplierVknTckn
            : "Signature_" + documentNumber;

        return new XElement(CacNamespace + "Signature",
            new XElement(CbcNamespace + "ID",
                new XAttribute("schemeID", "VKN_TCKN"),
                supplierVknTckn),
            new XElement(CacNamespace + "SignatoryParty",
                PartyIdentification(supplierVknTckn, null),
                new XElement(CacNamespace + "PostalAddress",
                    Cbc("CitySubdivisionName", string.Empty),
                    Cbc("CityName", string.Empty),
                    new XElement(CacNamespace + "Country",
                        Cbc("IdentificationCode", "TR"),
                        Cbc("Name", "Türkiye")))),
            new XElement(CacNamespace + "DigitalSignatureAttachment",
                new XElement(CacNamespace + "ExternalReference",
                    Cbc("URI", "#" + signatureId))));
    }

    /// <summary>
    /// The party name prefers business name, then company name, then the configured app name, while
    /// the Person name puts company name first.
    /// </summary>
    private XElement BuildSupplierParty(string? vknTckn)
    {
        var businessName = adjustment?.BusinessName;
        var companyName = adjustment?.CompanyName;
        var supplierPartyName = ResolveSupplierPartyName(
            businessName,
            companyName,
            options.EInvoice_ELogoAppName);
        var address = adjustment?.Address;
        var taxOffice = adjustment?.TaxOffice;
        var email = adjustment?.EmailAddress;
        var webAddress = adjustment?.WebAddress;
        var phone = adjustment?.PhoneNumber;

        var supplierParty = new XElement(CacNamespace + "Party",
            Cbc("WebsiteURI", webAddress ?? string.Empty),
            PartyIdentification(vknTckn, null),
            PartyName(supplierPartyName),
            new XElement(CacNamespace + "PostalAddress",
                Cbc("StreetName", address ?? string.Empty),
                Cbc("BuildingName", string.Empty),
                Cbc("BuildingNumber", string.Empty),
                Cbc("CitySubdivisionName", string.Empty),
                Cbc("CityName", string.Empty),
                Cbc("PostalZone", string.Empty),
                Cbc("Region", string.Empty),
                new XElement(CacNamespace + "Country",
                    Cbc("IdentificationCode", "TR"),
                    Cbc("Name", "Türkiye"))),
            new XElement(CacNamespace + "PartyTaxScheme",
                new XElement(CacNamespace + "TaxScheme",
                    Cbc("Name", taxOffice ?? string.Empty))),
            new XElement(CacNamespace + "Contact",
                Cbc("Telephone", phone ?? string.Empty),
                Cbc("Telefax", string.Empty),
                Cbc("ElectronicMail", email ?? string.Empty)));

        var supplierPersonName = ResolveSupplierPersonName(companyName, businessName, supplierPartyName);
        // With a null legal type, IsRealPerson decides by the number. An 11-character supplier
        // number adds a Person and any other non-blank number never does; a blank number adds one
        // only if the name has at least two words.
        var supplierPerson = BuildPerson(null, vknTckn, supplierPersonName);
        if (supplierPerson is not null)
        {
            supplierParty.Add(supplierPerson);
        }

        return new XElement(CacNamespace + "AccountingSupplierParty", supplierParty);
    }

    /// <summary>
    /// Customer fields arrive already extracted. The Contact block carries only the e-mail, with
    /// telephone and fax left empty.
    /// </summary>
    private XElement BuildCustomerParty(
        string? vknTckn,
        string? customerLegalType,
        string? customerName,
        string? companyName,
        string? taxOffice,
        string? address,
        string? emailAddress)
    {
        var customerParty = new XElement(CacNamespace + "Party",
            Cbc("WebsiteURI", string.Empty),
            PartyIdentification(vknTckn, customerLegalType),
            BuildPartyName(customerLegalType, vknTckn, customerName, companyName),
            new XElement(CacNamespace + "PostalAddress",
                Cbc("StreetName", address ?? string.Empty),
                Cbc("BuildingName", string.Empty),
                Cbc("BuildingNumber", string.Empty),
                Cbc("CitySubdivisionName", string.Empty),
                Cbc("CityName", string.Empty),
                Cbc("PostalZone", string.Empty),
                Cbc("Region", string.Empty),
                new XElement(CacNamespace + "Country",
                    Cbc("IdentificationCode", "TR"),
                    Cbc("Name", "Türkiye"))),
            new XElement(CacNamespace + "PartyTaxScheme",
                new XElement(CacNamespace + "TaxScheme",
                    Cbc("Name", taxOffice ?? string.Empty))),
            new XElement(CacNamespace + "Contact",
                Cbc("Telephone", string.Empty),
                Cbc("Telefax", string.Empty),
                Cbc("ElectronicMail", emailAddress ?? string.Empty)));

        // The Person is appended after Contact, as the last child of Party, and only when
        // IsRealPerson holds and the name splits into at least two words.
        var customerPerson = BuildPerson(customerLegalType, vknTckn, customerName, companyName);
        if (customerPerson is not null)
        {
            customerParty.Add(customerPerson);
        }

        return new XElement(CacNamespace + "AccountingCustomerParty", customerParty);
    }

    /// <summary>
    /// A real person is named by customer name only. Otherwise the company name is used unless it
    /// is null, because ?? keeps an empty company name.
    /// </summary>
    private static XElement? BuildPartyName(string? customerLegalType, string? vknTckn, string? customerName, string? companyName)
    {
        var partyName = IsRealPerson(customerLegalType, vknTckn, customerName, companyName)
            ? customerName
            : companyName ?? customerName;

        return PartyName(partyName);
    }

    private static string? ResolveSupplierPartyName(string? businessName, string? companyName, string? fallbackAppName)
    {
        return FirstNonEmpty(businessName, companyName, fallbackAppName);
    }

    private static string? ResolveSupplierPersonName(string? companyName, string? businessName, string? fallbackName)
    {
        return FirstNonEmpty(companyName, businessName, fallbackName);
    }

    /// <summary>
    /// Returns null rather than an empty Person when the party is not a real person or the name is
    /// a single word, so callers can skip adding it.
    /// </summary>
    private static XElement? BuildPerson(string? customerLegalType, string? vknTckn, string? customerName, string? companyName = null)
    {
        if (!IsRealPerson(customerLegalType, vknTckn, customerName, companyName))
        {
            return null;
        }

        if (!TrySplitPersonName((customerName ?? string.Empty).Trim(), out var firstName, out var familyName))
        {
            return null;
        }

        return new XElement(CacNamespace + "Person",
            Cbc("FirstName", firstName),
            Cbc("FamilyName", familyName));
    }

    /// <summary>
    /// The first space-separated word becomes FirstName and the rest, rejoined with single spaces,
    /// becomes FamilyName: 'First  Middle Last' gives 'First' and 'Middle Last'. Only spaces
    /// separate words.
    /// </summary>
    private static bool TrySplitPersonName(string fullName, out string? firstName, out string? familyName)
    {
        firstName = null;
        familyName = null;

        if (string.IsNullOrWhiteSpace(fullName))
        {
            return false;
        }

        var parts = fullName.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 2)
        {
            return false;
        }

        firstName = parts.FirstOrDefault();
        familyName = string.Join(' ', parts.Skip(1));

        return !string.IsNullOrWhiteSpace(firstName) && !string.IsNullOrWhiteSpace(familyName);
    }

    /// <summary>
    /// A blank number omits PartyIdentification entirely; the schemeID attribute comes from
    /// ResolveSchemeId.
    /// </summary>
    private static XElement? PartyIdentification(string? vknTckn, string? customerLegalType = null)
    {
        if (string.IsNullOrWhiteSpace(vknTckn))
        {
            return null;
        }

        var schemeId = ResolveSchemeId(customerLegalType, vknTckn);

        return new XElement(CacNamespace + "PartyIdentification",
            new XElement(CbcNamespace + "ID",
                new XAttribute("schemeID", schemeId),
                vknTckn ?? string.Empty));
    }

    /// <summary>
    /// An explicit legal type decides first. Failing that, an 11-character number means a person.
    /// With neither a number nor a company name, a customer name of two or more words means a
    /// person. Anything else is not a person.
    /// </summary>
    private static bool IsRealPerson(
        string? customerLegalType,
        string? vknTckn,
        string? customerName,
        string? companyName)
    {
        if (string.Equals(customerLegalType, NaturalPersonCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        if (string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        if (vknTckn?.Length == 11)
        {
            return true;
        }

        if (string.IsNullOrWhiteSpace(vknTckn) &&
            string.IsNullOrWhiteSpace(companyName))
        {
            return TrySplitPersonName((customerName ?? string.Empty).Trim(), out _, out _);
        }

        return false;
    }

    /// <summary>
    /// The customer is dynamic, so member access and the string casts bind at runtime, and a
    /// missing member or a non-string value throws there. Natural persons use NationalIdentifier
    /// and legal entities the trimmed TaxNumber; an unknown type prefers a non-blank TaxNumber,
    /// untrimmed, over NationalIdentifier.
    /// </summary>
    private static string? ResolveCustomerVknTckn(dynamic? customer)
    {
        if (customer is null)
        {
            return null;
        }

        var customerLegalType = (string)customer.CustomerLegalType;

        if (string.Equals(customerLegalType, NaturalPersonCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return customer.NationalIdentifier?.ToString(CultureInfo.InvariantCulture);
        }

        if (string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return customer.TaxNumber?.Trim();
        }

        return string.IsNullOrWhiteSpace((string)customer.TaxNumber)
            ? customer.NationalIdentifier?.ToString(CultureInfo.InvariantCulture)
            : customer.TaxNumber;
    }

    /// <summary>
    /// Uses the same precedence as the first steps of IsRealPerson, so the scheme and the Person
    /// decision agree whenever the legal type is set. With no type, a null number gives VKN.
    /// </summary>
    private static string ResolveSchemeId(string? customerLegalType, string? vknTckn)
    {
        if (string.Equals(customerLegalType, NaturalPersonCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return "TCKN";
        }

        if (string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return "VKN";
        }

        return vknTckn?.Length == 11 ? "TCKN" : "VKN";
    }

    /// <summary>
    /// Always returns an element, writing an empty Name for a null name.
    /// </summary>
    private static XElement? PartyName(string? name) =>
        new(CacNamespace + "PartyName",
            Cbc("Name", name ?? string.Empty));

    /// <summary>
    /// A null array, or one whose values are all blank, gives null.
    /// </summary>
    private static string? FirstNonEmpty(params string?[]? values)
    {
        return values?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
    }

    /// <summary>
    /// Lines are grouped by rate, with null counted as 0, in first-appearance order. Rate 20 with
    /// bases 100 and 50 and VAT 20 and 10, plus rate 10 with base 30 and VAT 3, gives subtotals
    /// 150.00/30.00 and 30.00/3.00 and a total of 33.00.
    /// </summary>
    private static XElement BuildTaxTotal(Invoice invoice)
    {
        var taxAmount = invoice.InvoiceDetails.Sum(x => x.VatAmount ?? 0);

        // Each line's taxable base falls back from VatBase to SubTotal, then Total, then 0.
        var taxSubtotals = invoice.InvoiceDetails
            .GroupBy(x => x.Vat ?? 0)
            .Select(group =>
                new XElement(CacNamespace + "TaxSubtotal",
                    Amount("TaxableAmount", group.Sum(x => x.VatBase ?? x.SubTotal ?? x.Total ?? 0)),
                    Amount("TaxAmount", group.Sum(x => x.VatAmount ?? 0)),
                    Cbc("Percent", Format(group.Key)),
                    new XElement(CacNamespace + "TaxCategory",
                        new XElement(CacNamespace + "TaxScheme",
                            Cbc("Name", "KDV"),
                            Cbc("TaxTypeCode", "0015")))));

        return new XElement(CacNamespace + "TaxTotal",
            Amount("TaxAmount", taxAmount),
            taxSubtotals);
    }

    /// <summary>
    /// The line sum uses SubTotal then Total, not VatBase, so it can differ from the taxable
    /// amounts in TaxTotal.
    /// </summary>
    private static XElement BuildMonetaryTotal(Invoice invoice)
    {
        var taxExclusiveAmount = invoice.InvoiceDetails.Sum(x => x.SubTotal ?? x.Total ?? 0);
        var totalTaxAmount = invoice.InvoiceDetails.Sum(x => x.VatAmount ?? 0);
        // Only one discount source is used: RowDiscount counts only when Discount is null.
        var allowanceTotal = invoice.Discount ?? invoice.RowDiscount ?? 0;
        var chargeTotal = 0;
        // A GrandTotal on the invoice overrides the computed value for both TaxInclusiveAmount and
        // PayableAmount. Lines of 180, VAT 33, discount 10 and no GrandTotal give
        // TaxExclusiveAmount 170.00 and payable 203.00.
        var payableAmount = invoice.GrandTotal ?? (taxExclusiveAmount + totalTaxAmount - allowanceTotal);

        return new XElement(CacNamespace + "LegalMonetaryTotal",
            Amount("LineExtensionAmount", taxExclusiveAmount),
            Amount("TaxExclusiveAmount", taxExclusiveAmount - allowanceTotal),
            Amount("TaxInclusiveAmount", payableAmount),
            Amount("AllowanceTotalAmount", allowanceTotal),
            Amount("ChargeTotalAmount", chargeTotal),
            Amount("PayableAmount", payableAmount));
    }

    /// <summary>
    /// index is 1-based, as BuildXml supplies it.
    /// </summary>
    private XElement BuildLine(InvoiceDetail detail, int index)
    {
        // Quantity falls back to Output, then 1. The line amount falls back to SubTotal, then
        // Total, then unit price times quantity, so a unit price of 12.5 and quantity 4 with no
        // totals give 50.00.
        var quantity = detail.Quantity ?? detail.Output ?? 1;
        var lineAmount = detail.SubTotal ?? detail.Total ?? ((detail.UnitPrice ?? 0) * quantity);
        var taxAmount = detail.VatAmount ?? 0;

        // The three configured source options are passed in order together with the candidate
        // detail fields; the manager picks the value, and a null result becomes an empty Name.
        var itemName = EInvoiceItemNameSourceManager.ResolveValue(
            new[] { options?.EInvoice_ItemNameSource, options?.EInvoice_ItemNameSource2, options?.EInvoice_ItemNameSource3 },
            detail?.ProductName,
            detail?.ShortName,
            detail?.ProductCode,
            detail?.Remark1,
            detail?.Remark2,
            detail?.SpecialCode1,
            detail?.SpecialCode2) ?? string.Empty;

        // Has no empty fallback: a blank description makes CbcOptional omit the Description
        // element.
        var itemDescription = EInvoiceItemDescriptionSourceManager.ResolveValue(
            new[] { options?.EInvoice_ItemDescriptionSource, options?.EInvoice_ItemDescriptionSource2, options?.EInvoice_ItemDescriptionSource3 },
            detail?.ProductName,
            detail?.ShortName,
            detail?.ProductCode,
            detail?.Remark1,
            detail?.Remark2,
            detail?.SpecialCode1,
            detail?.SpecialCode2);

        // The candidate fields differ from those for name and description, using ProductId and
        // ProductGroupName instead of ProductName and the remarks.
        var sellersItemId = EInvoiceItemCodeSourceManager.ResolveValue(
            new[] { options?.EInvoice_ItemCodeSource, options?.EInvoice_ItemCodeSource2, options?.EInvoice_ItemCodeSource3 },
            detail?.ProductId,
            detail?.ProductGroupName,
            detail?.ShortName,
            detail?.ProductCode,
            detail?.SpecialCode1,
            detail?.SpecialCode2) ?? string.Empty;

        var unitCode = EInvoiceUnitCodeManager.ResolveFromUnitType(
            detail?.UnitType,
            null);

        // Note is always emitted, empty when the detail has no remark. The line's taxable amount
        // uses VatBase, or else the line amount computed above.
        return new XElement(CacNamespace + "InvoiceLine",
            Cbc("ID", index.ToString(CultureInfo.InvariantCulture)),
            Cbc("Note", detail.Remark ?? string.Empty),
            new XElement(CbcNamespace + "InvoicedQuantity",
                new XAttribute("unitCode", unitCode),
                Format(quantity)),
            Amount("LineExtensionAmount", lineAmount),
            new XElement(CacNamespace + "TaxTotal",
                Amount("TaxAmount", taxAmount),
                new XElement(CacNamespace + "TaxSubtotal",
                    Amount("TaxableAmount", detail.VatBase ?? lineAmount),
                    Amount("TaxAmount", taxAmount),
                    Cbc("Percent", Format(detail.Vat ?? 0)),
                    new XElement(CacNamespace + "TaxCategory",
                        new XElement(CacNamespace + "TaxScheme",
                            Cbc("Name", "KDV"),
                            Cbc("TaxTypeCode", "0015"))))),
            new XElement(CacNamespace + "Item",
                CbcOptional("Description", itemDescription),
                Cbc("Name", itemName),
                new XElement(CacNamespace + "SellersItemIdentification",
                    Cbc("ID", sellersItemId))),
            new XElement(CacNamespace + "Price",
                Amount("PriceAmount", detail.UnitPrice ?? 0)));
    }

    /// <summary>
    /// Trims the value and omits the element when it is blank, whereas Cbc always emits and uses an
    /// empty string for null.
    /// </summary>
    private static XElement? CbcOptional(string name, string? value)
    {
        return string.IsNullOrWhiteSpace(value)
            ? null
            : new XElement(CbcNamespace + name, value.Trim());
    }

    private static XElement Cbc(string name, string value) =>
        new(CbcNamespace + name, value ?? string.Empty);

    /// <summary>
    /// Every amount carries currencyID TRY and two decimals.
    /// </summary>
    private static XElement Amount(string name, decimal value) =>
        new(CbcNamespace + name,
            new XAttribute("currencyID", "TRY"),
            Format(value));

    /// <summary>
    /// The invariant culture and the '0.00' pattern give a dot separator and no grouping, so 1234.5
    /// becomes '1234.50' in any culture.
    /// </summary>
    private static string Format(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);
}
