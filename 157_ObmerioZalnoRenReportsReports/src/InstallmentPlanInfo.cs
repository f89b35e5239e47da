using System;
using System.Collections.Generic;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    /// <summary>
    /// Instalment plan header with its rows, for the plan printout.
    /// </summary>
    [HighlightedClass()]
    public class InstallmentPlanInfo
    {
        /// <summary>
        /// The sample totals are consistent: TotalAmount = BaseAmount + AdditionalAmount = 1000 +
        /// 0, and RemainingAmount = TotalAmount − PaidAmount = 1000 − 0.
        /// </summary>
        public InstallmentPlanInfo()
        {
            OrganisationInfo = new OrganisationInfo();
            CustomerInfo = new CustomerInfo();
            // TermCount is 1 to match this single row, whose Amount equals TotalAmount.
            Installments = new List<InstallmentRowInfo>
            {
                new InstallmentRowInfo
                {
                    OrderNumber = 1,
                    DueDate = DateTime.Now.AddMonths(1),
                    Amount = 1000m,
                    PaidAmount = 0m,
                    InstallmentStatus = "Pending_NotDue",
                    StatusText = "Vadesi Gelmemiş"
                }
            };
            // An empty PlanId marks the sample as not belonging to any stored plan.
            PlanId = Guid.Empty;   // Default value for preview purposes
            TermCount = 1;  // Default value for preview purposes
            InterestRate = 0m;  // Default value for preview purposes
            BaseAmount = 1000m;  // Default value for preview purposes
            AdditionalAmount = 0m;  // Default value for preview purposes
            TotalAmount = 1000m;  // Default value for preview purposes
            PaidAmount = 0m;  // Default value for preview purposes
            RemainingAmount = 1000m;  // Default value for preview purposes
            StartDate = DateTime.Now;  // Default value for preview purposes
            RevisedAt = DateTime.Now;  // Default value for preview purposes
            RevisionNumber = 1;  // Default value for preview purposes
            PrintDate = DateTime.Now;  // Default value for preview purposes
        }

        public OrganisationInfo OrganisationInfo { get; set; }
        public CustomerInfo CustomerInfo { get; set; }
        public List<InstallmentRowInfo> Installments { get; set; }
        public Guid PlanId { get; set; }
        public int RevisionNumber { get; set; }
        public int TermCount { get; set; }
        public decimal InterestRate { get; set; }
        public decimal BaseAmount { get; set; }
        public decimal AdditionalAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime RevisedAt { get; set; }
        public DateTime PrintDate { get; set; }
        /// <summary>
        /// RevisionNote is left null, so its field prints blank in preview.
        /// </summary>
        public string RevisionNote { get; set; }
    }
}
