/*
 * Describes the issuing organisation printed on reports. The constructor fills placeholder contact
 * and tax details and leaves CompanyLogo null.
 */
using System;

namespace Obmerio.ZalnoRen.Reports.Reports;

public class OrganisationInfo
{
    public Guid CompanyId { get; set; }
    /// <summary>
    /// BusinessName is the last fallback for InstallmentPromissoryNoteInfo's organisation display
    /// name, after CreditorName and CompanyName.
    /// </summary>
    public string BusinessName { get; set; }
    public string CompanyName { get; set; }
    /// <summary>
    /// Nullable raw image bytes; nothing in this class sets them.
    /// </summary>
    public byte[]? CompanyLogo { get; set; }

    public string TaxOffice { get; set; }
    public string TaxNumber { get; set; }

    public string MersisNumber { get; set; }

    public string EmailAddress { get; set; }
    public string WebAddress { get; set; }

    public string PhoneNumber { get; set; }
    public string PhoneNumber2 { get; set; }

    public string Address { get; set; }

    public OrganisationInfo()
    {
        CompanyId = Guid.Empty;
        BusinessName = "Sample Business";
        CompanyName = "Sample Company Ltd.";
        TaxOffice = "Sample Tax Office";
        TaxNumber = "1234567890";
        MersisNumber = "0987654321";
        EmailAddress = "info@sample.com";
        WebAddress = "www.sample.com";
        PhoneNumber = "+1-234-567-8900";
        PhoneNumber2 = "+1-234-567-8901";
        Address = "123 Sample Street, Sample City, Country";
    }
}
