/*
 * Contract for a provider of SQL query text. Every member returns a string rather than running
 * anything. The fixed list and report queries are properties, while the overdue, totals, balance
 * and transaction queries are methods whose text depends on the dates or ids passed in.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

public interface ISqlScriptsService
{
    string CaseTransactionListQuery { get; }
   
    string CustomerListQuery { get; }
    
    string FileListQuery { get; }
    
    string InstallmentPlanListQuery { get; }
    
    string InstallmentListQuery { get; }
    
    /// <summary>
    /// The overdue queries depend on a reference date, so text built for one day must be rebuilt
    /// for another.
    /// </summary>
    string OverdueInstallmentListQuery(DateTime referenceDate);
    
    string OverdueInstallmentDetailListQuery(DateTime referenceDate);


    string ProductListQuery { get; }
        
    string PurchaseReportQuery { get; }
    
    string ReminderListQuery { get; }
    
    string SalesReportQuery { get; }
    
    string CustomerTransactionListQuery { get; }
    
    string CustomerActivityListQuery { get; }
    
    /// <summary>
    /// From here on the methods take a nullable start and end date, and how a null bound is handled
    /// is up to the implementation.
    /// </summary>
    string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate);
    
    string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate);
    
    string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate);

    /// <summary>
    /// Adds an optional case definition id to the date range.
    /// </summary>
    string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId);
    
    /// <summary>
    /// Takes one last date and a required case definition id, and returns query text rather than a
    /// task.
    /// </summary>
    string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId);
    
    string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate);
    
    string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate);
    
    string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate);
    
    string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate);


    string ProductTotalsQuery(DateTime? startDate, DateTime? endDate);

    /// <summary>
    /// Adds an optional product id to the date range.
    /// </summary>
    string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, Guid? productId);

    
}
