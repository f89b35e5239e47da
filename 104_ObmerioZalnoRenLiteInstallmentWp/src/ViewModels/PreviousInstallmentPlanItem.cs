/*
 * Holds the display data for a previous installment plan: its customer, source, status and
 * schedule settings, its amount totals and its installment list, all as plain settable properties
 * with no logic.
 */
using System;
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class PreviousInstallmentPlanItem
    {
        public Guid Id { get; set; }
        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string DocumentNumber { get; set; }
        public string SourceType { get; set; }
        /// <summary>
        /// Nullable, so a plan may have no source record.
        /// </summary>
        public Guid? SourceId { get; set; }
        public string InstallmentPlanStatus { get; set; }
        public DateTime TransactionDate { get; set; }
        public int InstallmentCount { get; set; }
        public DateTime FirstInstallmentDate { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The interval is kept as separate month and day counts.
        /// </summary>
        public int InstallmentIntervalMonthCount { get; set; }
        public int InstallmentIntervalDayCount { get; set; }
        public decimal InstallmentAmount { get; set; }
        public bool ApplyLateFee { get; set; }
        public decimal MinimumRemainder { get; set; }
        public decimal TotalRemainder { get; set; }
        public string RemainderCollectionMonth { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add items or loop over it without a null check.
        /// </summary>
        public List<InstallmentDto> Installments { get; set; } = new();
        public string UserName { get; set; }
        /// <summary>
        /// Nothing in this class links the total, paid and remaining amounts; each holds only what
        /// the caller assigns.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        /// <summary>Paid share of the plan total, in percent (0 to 100).</summary>
        public decimal Progress { get; set; }
    }
}
