/*
 * Carries one installment plan's data: customer, document, source, status, amounts, schedule
 * settings, remainder settings and user. Every property except InternalId has a private backing
 * field and writes through SetProperty, inherited from ValidatableDto<Guid>. The class adds no
 * rules, no validation and no derived values. Unlike UpdateInstallmentPlanInput, it also holds
 * CustomerName, PaidAmount, RemainingAmount and InternalId.
 */
using Obmerio.Core;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans
{
    public class InstallmentPlanDto : ValidatableDto<Guid>
    {
        private Guid customerId;

        /// <summary>
        /// The default is Guid.Empty, and nothing here rejects it. UpdateInstallmentPlanInput's
        /// validator, by contrast, fails on an empty CustomerId.
        /// </summary>
        public Guid CustomerId
        {
            get { return customerId; }
            set { SetProperty(ref customerId, value); }
        }

        private string customerName;

        public string CustomerName
        {
            get { return customerName; }
            set { SetProperty(ref customerName, value); }
        }

        private string documentNumber;

        public string DocumentNumber
        {
            get { return documentNumber; }
            set { SetProperty(ref documentNumber, value); }
        }

        private string sourceType;

        public string SourceType
        {
            get { return sourceType; }
            set { SetProperty(ref sourceType, value); }
        }

        /// <summary>
        /// This is nullable, so a plan with no source keeps null here rather than Guid.Empty.
        /// SourceType is a separate free string, and no link between the two is enforced.
        /// </summary>
        private Guid? sourceId;

        public Guid? SourceId
        {
            get { return sourceId; }
            set { SetProperty(ref sourceId, value); }
        }

        /// <summary>
        /// Holds a plain status string. InstallmentPlanStatusManager.GetDisplayName maps an exact
        /// code match to its translated name and returns any other string unchanged.
        /// </summary>
        private string installmentPlanStatu;

        public string InstallmentPlanStatus
        {
            get { return installmentPlanStatu; }
            set { SetProperty(ref installmentPlanStatu, value); }
        }

        private decimal totalAmount;

        public decimal TotalAmount
        {
            get { return totalAmount; }
            set { SetProperty(ref totalAmount, value); }
        }

        private decimal paidAmount;

        public decimal PaidAmount
        {
            get { return paidAmount; }
            set { SetProperty(ref paidAmount, value); }
        }

        /// <summary>
        /// This amount is stored, not computed. Setting TotalAmount to 1000 and PaidAmount to 400
        /// leaves RemainingAmount at whatever was last assigned. Any relation among the three
        /// amounts is up to whoever fills the object.
        /// </summary>
        private decimal remainingAmount;

        public decimal RemainingAmount
        {
            get { return remainingAmount; }
            set { SetProperty(ref remainingAmount, value); }
        }

        /// <summary>
        /// With no initializer, this starts at DateTime.MinValue. UpdateInstallmentPlanInput
        /// instead starts its TransactionDate at the local time of construction.
        /// </summary>
        private DateTime transactionDate;

        public DateTime TransactionDate
        {
            get { return transactionDate; }
            set { SetProperty(ref transactionDate, value); }
        }

        private int installmentCount;

        public int InstallmentCount
        {
            get { return installmentCount; }
            set { SetProperty(ref installmentCount, value); }
        }

        private DateTime firstInstallmentDate;

        public DateTime FirstInstallmentDate
        {
            get { return firstInstallmentDate; }
            set { SetProperty(ref firstInstallmentDate, value); }
        }

        private string description;

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        /// <summary>
        /// The month interval and the day interval are two independent ints, both 0 by default. The
        /// class neither combines them nor checks their range.
        /// </summary>
        private int installmentIntervalMonthCount;

        public int InstallmentIntervalMonthCount
        {
            get { return installmentIntervalMonthCount; }
            set { SetProperty(ref installmentIntervalMonthCount, value); }
        }

        private int installmentIntervalDayCount;

        public int InstallmentIntervalDayCount
        {
            get { return installmentIntervalDayCount; }
            set { SetProperty(ref installmentIntervalDayCount, value); }
        }

        private decimal installmentAmount;

        public decimal InstallmentAmount
        {
            get { return installmentAmount; }
            set { SetProperty(ref installmentAmount, value); }
        }

        private bool applyLateFee;

        public bool ApplyLateFee
        {
            get { return applyLateFee; }
            set { SetProperty(ref applyLateFee, value); }
        }

        private decimal minimumRemainder;

        public decimal MinimumRemainder
        {
            get { return minimumRemainder; }
            set { SetProperty(ref minimumRemainder, value); }
        }

        private decimal minimumSliceRemainder;

        public decimal MinimumSliceRemainder
        {
            get { return minimumSliceRemainder; }
            set { SetProperty(ref minimumSliceRemainder, value); }
        }

        private decimal totalRemainder;

        public decimal TotalRemainder
        {
            get { return totalRemainder; }
            set { SetProperty(ref totalRemainder, value); }
        }

        /// <summary>
        /// This is a string rather than a number or a date, so no parsing or range check happens
        /// here.
        /// </summary>
        private string remainderCollectionMonth;

        public string RemainderCollectionMonth
        {
            get { return remainderCollectionMonth; }
            set { SetProperty(ref remainderCollectionMonth, value); }
        }

        private string userName;

        public string UserName
        {
            get { return userName; }
            set { SetProperty(ref userName, value); }
        }

        /// <summary>
        /// This auto-property bypasses SetProperty, so writes to it skip whatever SetProperty does
        /// for the other members.
        /// </summary>
        public int InternalId { get; set; }
    }
}
