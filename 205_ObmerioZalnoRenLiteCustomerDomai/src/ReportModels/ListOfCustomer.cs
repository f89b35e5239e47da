/*
 * A flat Guid-keyed row built on Entity that carries each lookup id beside its display name, with
 * money totals and dates nullable so an absent value stays distinct from zero or a real date.
 */
using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels
{
    /// <summary>
    /// Customer row of the customer list query: the stored customer columns plus the group,
    /// province and district names, the account totals and the last activity dates.
    /// </summary>
    public class ListOfCustomer : Entity<Guid>
    {
        public int InternalId { get; set; }
        public string LegacyId { get; set; }
        /// <summary>
        /// A null id means the customer has no group; CustomerGroupName then has nothing to name.
        /// </summary>
        public Guid? CustomerGroupId { get; set; }
        public string CustomerGroupName { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerType { get; set; }
        public string CustomerLegalType { get; set; }
        public string CustomerLegalEntityType { get; set; }
        public string CustomerStatu { get; set; }
        public string MobilePhone { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumber2 { get; set; }
        public string FaxNumber { get; set; }
        public string EmailAddress { get; set; }
        public string WebAddress { get; set; }
        public string ContactPerson { get; set; }
        /// <summary>
        /// Held as a number, so leading zeros are lost and no value beyond 19 digits fits.
        /// </summary>
        public long? NationalIdentifier { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// ProvinceId and DistrictId are nullable, and their names sit beside them on the same row.
        /// </summary>
        public Guid? ProvinceId { get; set; }
        public string ProvinceName { get; set; }
        public Guid? DistrictId { get; set; }
        public string DistrictName { get; set; }
        public string Coordinates { get; set; }
        public string Notes { get; set; }
        public string CompanyName { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNumber { get; set; }
        public string BankName { get; set; }
        public string BankBranchName { get; set; }
        public string BankAccountNumber { get; set; }
        public string Iban { get; set; }
        public DateTime? AddedToBlackListDate { get; set; }
        public DateTime? SendFraudInfoDate { get; set; }
        /// <summary>
        /// Nullable totals: null means no figure was given, which is not the same as 0.
        /// </summary>
        public decimal? TotalDebt { get; set; }
        public decimal? TotalReceivable { get; set; }
        public decimal? Balance { get; set; }
        public decimal? InstallmentBalance { get; set; }
        public decimal? InstallableBalance { get; set; }
        /// <summary>
        /// Null when no date is recorded.
        /// </summary>
        public DateTime? LastActivityDate { get; set; }
        public DateTime? LastTransactionDate { get; set; }
    }
}
