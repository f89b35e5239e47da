/*
 * Builds SQLite SQL text for the ISqlScriptsService reports and lists; every member only returns a
 * string and runs nothing. Fixed lists are properties, while reports with optional bounds are
 * methods that write the bounds into the SQL as quoted literals. Each bound is cut to midnight
 * with .Date and formatted with ToISO8601String; start dates are inclusive and end dates
 * exclusive. Receipt types split movements into an incoming set (PurchaseInvoice,
 * TemporaryPurchaseInvoice, SalesReturnInvoice) and an outgoing set (SalesInvoice,
 * TemporarySalesInvoice, PurchaseReturnInvoice), while the plain totals reports count only
 * SalesInvoice.
 */
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Sqlite
{
    /// <summary>
    /// Holds no state: each member builds or returns its SQL text on every call, so a result
    /// depends only on the arguments passed.
    /// </summary>
    public class SqliteScripts : ISqlScriptsService
    {
        /// <summary>
        /// Sums detail totals of SalesInvoice receipts per product group name. Each date fragment
        /// ends in AND so that the fixed ReceiptType test always closes the WHERE clause; with both
        /// dates null the clause is just that test. Details whose product or group row is missing
        /// fall into one row with a NULL ProductGroupName.
        /// </summary>
        public string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Bounds test the detail row's own TransactionDate, not the receipt's. A startDate at
            // 15:30 is cut to that day's midnight and kept with >=; an endDate at 15:30 is also
            // cut to midnight, so all of the end day is left out by <.
            string query = $@"
         SELECT
             pg.GroupName AS ProductGroupName,
             SUM(std.Total) AS GroupTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY pg.GroupName
        ";
            return query;
        }

        /// <summary>
        /// Same shape as the group totals but keyed by brand: SUM(std.Total) per BrandName over
        /// SalesInvoice details, with a NULL BrandName collecting details whose product has no
        /// brand row.
        /// </summary>
        public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string query = $@"
         SELECT
             pb.BrandName AS ProductBrandName,
             SUM(std.Total) AS BrandTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductBrands pb ON pb.Id = p.ProductBrandId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY pb.BrandName
        ";
            return query;
        }

        /// <summary>
        /// Groups by product name and unit price together, so a product sold at two prices yields
        /// two rows: details of 3 units at 5 and 2 units at 6 give TotalQuantity 3 and 2 in
        /// separate rows, not one row of 5.
        /// </summary>
        public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string query = $@"
         SELECT
             p.ProductName AS ProductName,
             std.UnitPrice AS UnitPrice,
             SUM(std.Quantity) AS TotalQuantity,
             SUM(std.Total) AS TotalAmount
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY p.ProductName, std.UnitPrice
        ";
            return query;
        }

        /// <summary>
        /// Works on receipt headers, not details: sums GrandTotal per customer, receipt type and
        /// payment type, filtering on the header's TransactionDate. Only SalesInvoice passes the
        /// WHERE, so ReceiptType is the same in every row; receipts with no matching customer group
        /// under a NULL CustomerName.
        /// </summary>
        public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string query = $@"
         SELECT
             c.CustomerName AS CustomerName,
             st.ReceiptType AS ReceiptType,
             st.PaymentType AS PaymentType,
             SUM(st.GrandTotal) AS Total
         FROM StockTransactions st
             LEFT JOIN Customers c ON c.Id = st.CustomerId
         WHERE
             {(startDate == null ? "" : $"st.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate == null ? "" : $"st.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY st.ReceiptType, st.PaymentType, c.CustomerName
        ";
            return query;
        }

        /// <summary>
        /// Starts from ProductGroups so every group gets a row even with no movements, then
        /// attaches BuyingAmount summed over incoming receipt types and SellingAmount over outgoing
        /// ones. A group with nothing in one direction gets NULL there, not 0, since no COALESCE is
        /// applied.
        /// </summary>
        public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Both subqueries get the same date fragments, so buying and selling cover one window;
            // the ReceiptType IN test also drops details with no receipt, because st is NULL for
            // them.
            string query = $@"
         SELECT
             pg.Id AS Id,
             pg.GroupName AS GroupName,
             pg.IsActive AS IsActive,
             a.BuyingAmount AS BuyingAmount,
             b.SellingAmount AS SellingAmount
         FROM ProductGroups pg
             LEFT JOIN
                 (SELECT
                     p.ProductGroupId,
                     SUM(std.Total) AS BuyingAmount
                 FROM StockTransactionDetails std
                     LEFT JOIN Products p ON p.Id = std.ProductId
                     LEFT JOIN ProductGroups pga ON pga.Id = p.ProductGroupId
                     LEFT JOIN StockTransactions st  ON st.Id = std.ReceiptId
                 WHERE
                     {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                 GROUP BY p.ProductGroupId) a ON a.ProductGroupId = pg.Id
             LEFT JOIN
                 (SELECT
                     p.ProductGroupId,
                     SUM(std.Total) AS SellingAmount
                 FROM StockTransactionDetails std
                     LEFT JOIN Products p ON p.Id = std.ProductId
                     LEFT JOIN ProductGroups pga ON pga.Id = p.ProductGroupId
                     LEFT JOIN StockTransactions st  ON st.Id = std.ReceiptId
                 WHERE
                     {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.ProductGroupId) b ON b.ProductGroupId = pg.Id
        ";
            return query;
        }

        /// <summary>
        /// Same buying and selling split as the product group version, but a detail reaches its
        /// customer group through the receipt's CustomerId, so amounts go to the group of the
        /// customer on the receipt; dates still test the detail's TransactionDate.
        /// </summary>
        public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string query = $@"
         SELECT
             cg.Id AS Id,
             cg.GroupName AS GroupName,
             cg.IsActive AS IsActive,
             a.BuyingAmount AS BuyingAmount,
             b.SellingAmount AS SellingAmount
         FROM CustomerGroups cg
             LEFT JOIN
                 (SELECT
                       c.CustomerGroupId,
                       SUM(std.Total) AS BuyingAmount
                   FROM StockTransactionDetails std
                       LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
                       LEFT JOIN Customers c ON c.Id = st.CustomerId
                 WHERE
                     {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                 GROUP BY c.CustomerGroupId) a ON a.CustomerGroupId = cg.Id
             LEFT JOIN
                 (SELECT
                       c.CustomerGroupId,
                       SUM(std.Total) AS SellingAmount
                   FROM StockTransactionDetails std
                       LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
                       LEFT JOIN Customers c ON c.Id = st.CustomerId
                 WHERE
                     {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.CustomerGroupId) b ON b.CustomerGroupId = cg.Id
        ";
            return query;
        }

        /// <summary>
        /// Brand counterpart of the product group business totals: one row per brand, with NULL
        /// BuyingAmount or SellingAmount when no detail in the window belongs to a product of that
        /// brand.
        /// </summary>
        public string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string query = $@"
        SELECT
               pb.Id AS Id,
               pb.BrandName AS BrandName,
               pb.IsActive AS IsActive,
               a.BuyingAmount AS BuyingAmount,
               b.SellingAmount AS SellingAmount
           FROM ProductBrands pb
               LEFT JOIN
                   (SELECT
                       p.ProductBrandId,
                       SUM(std.Total) AS BuyingAmount
                   FROM StockTransactionDetails std
                       LEFT JOIN Products p ON p.Id = std.ProductId
                       LEFT JOIN ProductBrands pba ON pba.Id = p.ProductBrandId
                       LEFT JOIN StockTransactions st  ON st.Id = std.ReceiptId
                   WHERE
                       {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                       st.ReceiptType IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                   GROUP BY p.ProductBrandId) a ON a.ProductBrandId = pb.Id
               LEFT JOIN
                   (SELECT
                       p.ProductBrandId,
                       SUM(std.Total) AS SellingAmount
                   FROM StockTransactionDetails std
                       LEFT JOIN Products p ON p.Id = std.ProductId
                       LEFT JOIN ProductBrands pba ON pba.Id = p.ProductBrandId
                       LEFT JOIN StockTransactions st  ON st.Id = std.ReceiptId
                   WHERE
                       {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                       st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.ProductBrandId) b ON b.ProductBrandId = pb.Id
        ";
            return query;
        }

        /// <summary>
        /// Lists every SalesInvoice detail line with profit columns and no date filter. Cost is the
        /// product's BuyPrice as stored now times the line quantity, and Balance is Total minus
        /// Cost: BuyPrice 4, Quantity 3 and Total 15 give Cost 12 and Balance 3. A later BuyPrice
        /// change alters Cost for past lines, and a missing product leaves Cost and Balance NULL.
        /// </summary>
        public string SalesReportQuery
        {
            get
            {
                string query = @"
        SELECT
            std.Id,
            p.ProductName,
            p.BuyPrice,
            std.UnitPrice,
            std.UnitType,
            std.Quantity,
            std.Total,
            (p.BuyPrice * std.Quantity) AS Cost,
            std.Total - (p.BuyPrice * std.Quantity) AS Balance,
            std.UserName,
            c.CustomerName,
            p.ProductGroupId,
            pg.GroupName AS ProductGroupName,
            std.Remark,
            std.ProductId,
            st.CustomerId,
            std.TransactionDate
        FROM StockTransactionDetails std
            LEFT JOIN Products p ON p.Id = std.ProductId
            LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
            LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
            LEFT JOIN Customers c ON c.Id = st.CustomerId
        WHERE st.ReceiptType='SalesInvoice'
        ";
                return query;
            }
        }
        /// <summary>
        /// Returns every product with stock in, out and balance quantities; COALESCE turns each
        /// missing part into 0 so no sum is NULL. For example 10 purchased, 4 sold and a
        /// receipt-less Entry of 2 give InputQuantity 12, OutputQuantity 4 and BalanceQuantity 8.
        /// </summary>
        public string ProductListQuery
        {
            get
            {
                // a and b read Quantity from details whose receipt has a listed type, while aa and
                // bb read Output and Entry from details whose ReceiptId is NULL, so no detail line
                // is counted by both pairs.
                string query = @"
         SELECT
             p.*,
             pg.GroupName AS ProductGroupName, 
             pg.IsActive AS ProductGroupIsActive,
             pb.BrandName AS ProductBrandName, 
             COALESCE(a.OutputQuantity,0) + COALESCE(aa.OutputQuantity,0) AS OutputQuantity,
             COALESCE(b.InputQuantity,0) + COALESCE(bb.InputQuantity,0) AS InputQuantity,
             ((COALESCE(b.InputQuantity,0) + COALESCE(bb.InputQuantity,0)) - (COALESCE(a.OutputQuantity,0) + COALESCE(aa.OutputQuantity,0))) AS BalanceQuantity
         FROM Products p
             LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
             LEFT JOIN ProductBrands pb ON pb.Id = p.ProductBrandId
             LEFT JOIN
                (SELECT 
                    std.ProductId, 
                    SUM(std.Quantity) AS OutputQuantity
                FROM StockTransactionDetails std
                    LEFT JOIN Products p ON p.Id = std.ProductId
                    LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
                WHERE st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                GROUP BY std.ProductId) a ON a.ProductId=p.Id
             LEFT JOIN 
              	(SELECT 
              		std.ProductId,
              		SUM(std.[Output]) AS OutputQuantity 
              	FROM StockTransactionDetails std 
              	WHERE std.ReceiptId is NULL 
              	GROUP BY std.ProductId) aa ON aa.ProductId=p.Id
             LEFT JOIN
                (SELECT 
                    std.ProductId,
                    SUM(std.Quantity) AS InputQuantity
                FROM StockTransactionDetails std
                    LEFT JOIN Products p ON p.Id = std.ProductId
                    LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
                WHERE st.ReceiptType in ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                GROUP BY std.ProductId) b ON b.ProductId=p.Id
             LEFT JOIN 
              	(SELECT 
              		std.ProductId,
              		SUM(std.Entry) AS InputQuantity 
              	FROM StockTransactionDetails std 
              	WHERE std.ReceiptId is NULL 
              	GROUP BY std.ProductId) bb ON bb.ProductId=p.Id
        ";
                return query;
            }
        }
        /// <summary>
        /// Lists customers with debt and receivable totals from CustomerTransactions. Balance is
        /// TotalDebt minus TotalReceivable, so debts of 100 and receivables of 30 give 70, and a
        /// customer with no transactions gets NULL totals and a NULL Balance, not 0.
        /// </summary>
        public string CustomerListQuery
        {
            get
            {
                // LastActivityDate is the latest DocumentDate in CustomerTransactions, while
                // LastTransactionDate comes from CaseTransactions, so the two can differ or be
                // NULL separately.
                string query = @"
        SELECT 
	        c.*,
            cg.GroupName AS CustomerGroupName, 
	        a.TotalDebt,
	        b.TotalReceivable,
	        (a.TotalDebt-b.TotalReceivable) AS Balance,
	        (SELECT Max(DocumentDate) FROM CustomerTransactions ctx WHERE ctx.CustomerId = c.Id) AS LastActivityDate,
	        (SELECT Max(ctx.TransactionDate) FROM CaseTransactions ctx WHERE ctx.CustomerId = c.Id) AS LastTransactionDate
        FROM Customers c 
             LEFT JOIN CustomerGroups cg ON cg.Id = c.CustomerGroupId
        LEFT JOIN 
	        (SELECT 
		        ct.CustomerId,
		        SUM(ct.Debt) AS TotalDebt
	        FROM CustomerTransactions ct
	        GROUP BY ct.CustomerId) a ON a.CustomerId = c.Id
        LEFT JOIN 
	        (SELECT
		        ct.CustomerId, 
		        SUM(ct.Receivable ) AS TotalReceivable
	        FROM CustomerTransactions ct
	        GROUP BY ct.CustomerId ) b ON b.CustomerId = c.Id
        ";
                return query;
            }
        }

        /// <summary>
        /// Lists customer transactions with customer name and, where one exists, the case
        /// transaction and case definition behind them.
        /// </summary>
        public string CustomerTransactionListQuery
        {
            get
            {
                // The case transaction is matched as text: its Id prefixed with 'Kasa' must equal
                // the customer transaction's ReceiptId, so ReceiptId 'Kasa12' links to case
                // transaction 12 and any other ReceiptId leaves the case columns NULL.
                string query = @"
	    SELECT 
		    ct.*,
		    ct2.CaseDefinitionId, 
		    cd.CaseName AS CaseDefinitionName,
            c.CustomerName
	    FROM CustomerTransactions ct 
	        LEFT JOIN Customers c ON c.Id = ct.CustomerId
		    LEFT JOIN CaseTransactions ct2 ON CONCAT('Kasa',ct2.Id) = ct.ReceiptId
		    LEFT JOIN CaseDefinitions cd ON cd.Id = ct2.CaseDefinitionId 
        ";
                return query;
            }
        }

        /// <summary>
        /// Lists every case transaction with customer, transaction group and case names joined as
        /// optional lookups; a missing reference leaves its name NULL and drops no row.
        /// </summary>
        public string CaseTransactionListQuery
        {
            get
            {
                string query = @"
        SELECT 
	        ct.*,
	        c.CustomerName,
	        ctg.GroupName AS CaseTransactionGroupName,
	        cd.CaseName
        FROM CaseTransactions ct
	        LEFT JOIN Customers c ON c.Id = ct.CustomerId
	        LEFT JOIN CaseTransactionGroups ctg ON ctg.Id = ct.CaseTransactionGroupId
	        LEFT JOIN CaseDefinitions cd ON cd.Id = ct.CaseDefinitionId
        ";
                return query;
            }
        }

        /// <summary>
        /// Per case definition, sums Debt as CaseInput and Receivable as CaseOutput within the
        /// optional window, with CaseBalance as their difference. LastBalance is a correlated
        /// subquery without date tests, so it covers all transactions of the definition whatever
        /// window is passed.
        /// </summary>
        public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate)
        {
            // No fixed condition closes this WHERE, so WHERE is written only when a date is given
            // and the start fragment adds AND only when an end follows: start alone gives one >=
            // test, both give the two tests joined by a single AND.
            string query = $@"
        SELECT
	        cd.Id,
	        cd.CaseName,
	        cd.IsActive,
	        a.CaseInput AS CaseInput,
	        a.CaseOutput AS CaseOutput,
	        (a.CaseInput-a.CaseOutput) AS CaseBalance,
            (SELECT SUM(ctx.Debt)-SUM(ctx.Receivable) FROM CaseTransactions ctx WHERE ctx.CaseDefinitionId = cd.Id) AS LastBalance
        FROM CaseDefinitions cd
	        LEFT JOIN
		        (SELECT
			        ct.CaseDefinitionId,
			        SUM(ct.Debt) AS CaseInput,
			        SUM(ct.Receivable) AS CaseOutput
		        FROM CaseTransactions ct
                {(!startDate.HasValue && !endDate.HasValue ? "" : "WHERE")}
                    {(startDate == null ? "" : $"ct.TransactionDate >='{startDate.Value.Date.ToISO8601String()}'{(endDate == null ? "" : " AND")}")}
                    {(endDate == null ? "" : $"ct.TransactionDate <'{endDate.Value.Date.ToISO8601String()}'")}
		        GROUP BY ct.CaseDefinitionId) a ON a.CaseDefinitionId = cd.Id
        ";
            return query;
        }

        /// <summary>
        /// Lists stock detail lines with receipt, customer and product data, filtered by any mix of
        /// start date, end date and product id. WHERE appears only if one is set, and each fragment
        /// adds AND only when a later one is present; with only productId 7 the clause is WHERE
        /// std.ProductId = '7'.
        /// </summary>
        public string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, int? productId)
        {
            string query = $@"
        SELECT 
	        std.Id,
	        std.TransactionDate,
	        std.ReceiptId,
	        st.ReceiptType,
	        p.Id AS ProductId, 
	        std.UserName,
	        std.UnitType,
	        std.UnitPrice,
	        c.CustomerName,
	        p.ProductName,
	        std.Entry,
	        std.[Output],
	        std.Total,
            st.ShipmentStatus
        FROM StockTransactionDetails std 
	        LEFT JOIN Products p ON p.Id = std.ProductId
	        LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId 
	        LEFT JOIN Customers c ON c.Id = st.CustomerId
        {(!startDate.HasValue && !endDate.HasValue && !productId.HasValue ? "" : "WHERE")}
            {(startDate == null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}'{(endDate == null && productId == null ? "" : " AND")}")}
            {(endDate == null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}'{(productId == null ? "" : " AND")}")}
            {(productId == null ? "" : $"std.ProductId = '{productId.Value}'")}
        ";
            return query;
        }

        /// <summary>
        /// Returns an opening balance for one case: Debt and Receivable sums of transactions before
        /// lastDate's midnight, or of all transactions when lastDate is null. caseDefinitionId is
        /// written in as an integer. A case with no transactions in range has no row in the grouped
        /// subquery, so the query returns no rows rather than zeros.
        /// </summary>
        public string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, int caseDefinitionId)
        {
            string query = $@"
        SELECT 
            ka.Id,
	        ka.CaseName, 
	        x.TotalDebt, 
	        x.TotalReceivable, 
	        (x.TotalDebt - x.TotalReceivable) AS Balance 
        FROM 
	        (SELECT 
		        k.CaseDefinitionId, 
		        SUM(k.Debt) AS TotalDebt, 
		        SUM(k.Receivable) AS TotalReceivable
	        FROM CaseTransactions k 
        {(lastDate == null ? "" : $"WHERE")}
            {(lastDate == null ? "" : $"k.TransactionDate <'{lastDate.Value.Date.ToISO8601String()}'")}
	        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId
        WHERE x.CaseDefinitionId = {caseDefinitionId}
        ";
            return query;
        }

        /// <summary>
        /// Per-case totals over Collection and Expense transactions only; that fixed test closes
        /// the inner WHERE, so both date fragments can end in AND. The outer WHERE keeps only
        /// totals whose CaseDefinitionId has a definition row, optionally narrowed to one
        /// caseDefinitionId, and cases with no such transactions give no row.
        /// </summary>
        public string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, int? caseDefinitionId)
        {
            string query = $@"
        SELECT 
            ka.Id,
	        ka.CaseName,
	        x.TotalDebt,
	        x.TotalReceivable, 
	        (x.TotalDebt - x.TotalReceivable) AS Balance 
        FROM 
	        (SELECT 
		        k.CaseDefinitionId, 
		        SUM(k.Debt) AS TotalDebt, 
		        SUM(k.Receivable) AS TotalReceivable
		        FROM CaseTransactions k 
                WHERE
                    {(startDate == null ? "" : $"k.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                    {(endDate == null ? "" : $"k.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
			        k.TransactionType IN ('Collection','Expense')
		        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId
        WHERE
            {(caseDefinitionId == null ? "" : $"x.CaseDefinitionId = {caseDefinitionId.Value} AND")}
            ka.Id IS NOT NULL
        ";
            return query;
        }

        /// <summary>
        /// Lists reminders with the shipment fields of their linked stock transaction; the customer
        /// is reached through that transaction, so a TransactionId matching no receipt leaves both
        /// shipment data and CustomerName NULL.
        /// </summary>
        public string ReminderListQuery
        {
            get
            {
                string query = $@"
        SELECT 
	        r.Id,
	        r.RemindingDate,
	        r.Remark,
	        r.OrderNumber,
	        r.TransactionId,
	        r.Province,
	        r.District,
	        r.Village,
	        r.Neighbourhood,
	        c.CustomerName,
	        st.DocumentNumber,
	        st.ShipmentDate,
	        st.ShipmentRemark,
	        st.ShipmentStatus
        FROM Reminders r 
	        LEFT JOIN StockTransactions st ON st.Id = r.TransactionId 
	        LEFT JOIN Customers c ON c.Id = st.CustomerId
        ";
                return query;
            }
        }


        /// <summary>
        /// Lists file metadata with an explicit column list that includes ThumbnailContent;
        /// ReferenceTable and ReferenceId are returned as stored, with no join to the rows they
        /// name.
        /// </summary>
        public string FileListQuery
        {
            get
            {
                string query = $@"
        SELECT 
            f.Id,
            f.FileTitle,
            f.FileName,
            f.FileGroupId,
            f.FileDescription,
            f.FileSize,
            f.MimeType,
            f.FileExtension,
            f.FileModificationTime,
            f.DisplayOrder,
            f.ThumbnailContent,
            f.ReferenceTable,
            f.ReferenceId
        FROM Files f 
        ";
                return query;
            }
        }
    }    
}
