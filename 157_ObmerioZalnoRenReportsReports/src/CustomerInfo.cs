/*
 * Carries a customer's identity, contact, tax and bank details plus a balance, with a constructor
 * that gives every property a sample value. Unlike the other types here, it has no
 * HighlightedClass attribute. AccountStatementInfo creates one and then overwrites some of its
 * fields.
 */
using System;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    public class CustomerInfo
    {
        public CustomerInfo()
        {
            CustomerId = Guid.Empty;
            CustomerCode = "CUST001";
            CustomerName = "John Doe";
            MobilePhone = "+1-555-123-4567";
            PhoneNumber = "+1-555-987-6543";
            PhoneNumber2 = "+1-555-678-1234";
            FaxNumber = "+1-555-321-7654";
            EmailAddress = "info@sample.com";
            WebAddress = "www.samplecustomer.com";
            ContactPerson = "Jane Smith";
            // This 11-digit literal is larger than int's maximum of 2,147,483,647, so it needs the
            // long? type.
            NationalIdentifier = 12345678901;
            Address = "456 Customer Lane, Customer City, Country";
            Notes = "Preferred customer";
            CompanyName = "Sample Customer Inc.";
            TaxOffice = "Customer Tax Office";
            TaxNumber = "0987654321";
            BankName = "Sample Bank";
            BankBranchName = "Main Branch";
            BankAccountNumber = "1234567890123456";
            Iban = "TR00 0000 0000 0000 0000 0000 00";
            CustomerGroupName = "VIP Customers";
            Balance = 1500.00m;
        }
        public Guid CustomerId { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string MobilePhone { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumber2 { get; set; }
        public string FaxNumber { get; set; }
        public string EmailAddress { get; set; }
        public string WebAddress { get; set; }
        public string ContactPerson { get; set; }
        public long? NationalIdentifier { get; set; }
        public string Address { get; set; }
        public string Notes { get; set; }
        public string CompanyName { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNumber { get; set; }
        public string BankName { get; set; }
        public string BankBranchName { get; set; }
        public string BankAccountNumber { get; set; }
        public string Iban { get; set; }
        public string CustomerGroupName { get; set; }
        /// <summary>
        /// Balance is a plain decimal, unlike the nullable amounts in the transaction types, so it
        /// is never null.
        /// </summary>
        public decimal Balance { get; set; }
    }
}
