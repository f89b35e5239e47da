/*
 * Builds SQL Server query text for report and list screens over stock, customer, case, installment
 * and file tables. Fixed list queries are verbatim strings exposed as properties. The report
 * methods splice optional date bounds into their WHERE clauses as quoted literals, each truncated
 * to midnight and formatted through ToISO8601String. A start date is inclusive and an end date
 * exclusive, and a null bound drops its condition. In the business-amount and product-list
 * queries, sales-side figures come from SalesInvoice, TemporarySalesInvoice and
 * PurchaseReturnInvoice receipts, and purchase-side figures from PurchaseInvoice,
 * TemporaryPurchaseInvoice and SalesReturnInvoice. The class holds no state, so its members can be
 * called in any order.
 */
using System;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.SqlServer
{
    /// <summary>
    /// Implements ISqlScriptsService without fields, so each member returns a new string that
    /// depends only on its arguments.
    /// </summary>
    public class SqlServerScripts : ISqlScriptsService
    {
        /// <summary>
        /// Sums sales line totals per product group. A line whose product or group is missing still
        /// passes the LEFT JOINs and is summed into a row whose ProductGroupName is NULL.
        /// </summary>
        public string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Each optional date clause carries its own trailing AND, so the ReceiptType test
            // always closes the WHERE and it is never empty. Dates lose their time part: an end
            // date of the 10th at 14:00 becomes midnight of the 10th, and because that bound is
            // exclusive, no line from the 10th is counted. Lines without a StockTransactions row
            // drop out, because a NULL ReceiptType fails the IN test.
            return $@"
         SELECT
             pg.GroupName AS ProductGroupName,
             SUM(std.Total) AS GroupTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pg.GroupName
        ";
        }

        /// <summary>
        /// Same shape as ProductGroupTotalsQuery but keyed on the product brand, so lines without a
        /// brand collect under a NULL ProductBrandName.
        /// </summary>
        public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // The bounds test the detail line's TransactionDate, not the receipt header's.
            return $@"
         SELECT
             pb.BrandName AS ProductBrandName,
             SUM(std.Total) AS BrandTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductBrands pb ON pb.Id = p.ProductBrandId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pb.BrandName
        ";
        }

        /// <summary>
        /// Sums sold quantity and amount per product name, short name and unit price. Because unit
        /// price is a grouping key, a product sold at 10 and also at 12 yields two rows, one for
        /// each price.
        /// </summary>
        public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Lines without a product get NULL names and are grouped together for each unit price.
            return $@"
         SELECT
             p.ProductName AS ProductName,
             p.ShortName AS ShortName,
             std.UnitPrice AS UnitPrice,
             SUM(std.Quantity) AS TotalQuantity,
             SUM(std.Total) AS TotalAmount
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY p.ProductName, p.ShortName, std.UnitPrice
        ";
        }

        /// <summary>
        /// Totals receipt headers rather than detail lines: it sums st.GrandTotal, and the date
        /// bounds test st.TransactionDate. A customer with receipts of both sales types, or paid in
        /// two payment types, gets one row per combination.
        /// </summary>
        public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Receipts without a customer keep a NULL CustomerName through the LEFT JOIN and are
            // grouped into shared rows.
            return $@"
         SELECT
             c.CustomerName AS CustomerName,
             st.ReceiptType AS ReceiptType,
             st.PaymentType AS PaymentType,
             SUM(st.GrandTotal) AS Total
         FROM StockTransactions st
             LEFT JOIN Customers c ON c.Id = st.CustomerId
         WHERE
             {(startDate is null ? "" : $"st.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate is null ? "" : $"st.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY st.ReceiptType, st.PaymentType, c.CustomerName
        ";
        }

        /// <summary>
        /// Lists every product group with its purchase-side and sales-side amounts for the period.
        /// Subquery a sums lines of purchase, temporary purchase and sales-return invoices.
        /// Subquery b sums lines of sales, temporary sales and purchase-return invoices. Both are
        /// grouped by ProductGroupId and LEFT JOINed to ProductGroups, so a group with no matching
        /// lines still appears, with NULL amounts rather than zero.
        /// </summary>
        public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Both subqueries repeat the same date clauses, so buying and selling cover the same
            // interval. Lines whose product has no group form a NULL ProductGroupId bucket, which
            // matches no pg.Id and never reaches the output.
            return $@"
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
                     {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                     {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.ProductGroupId) b ON b.ProductGroupId = pg.Id
        ";
        }

        /// <summary>
        /// Same buying/selling split as the product-group version. Here each line is attributed to
        /// a customer group through its receipt's CustomerId, not through the product.
        /// </summary>
        public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // Lines on receipts without a customer, or of customers without a group, form a NULL
            // CustomerGroupId bucket that matches no CustomerGroups row and is dropped.
            return $@"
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
                     {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                     {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.CustomerGroupId) b ON b.CustomerGroupId = cg.Id
        ";
        }

        /// <summary>
        /// Brand counterpart of ProductGroupBusinessAmountTotalsQuery: it lists every brand, takes
        /// amounts through p.ProductBrandId, and gives brands without activity NULL amounts.
        /// </summary>
        public string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // As in the other business-amount queries, the receipt-type list decides the side:
            // each kind of return invoice is counted on the side opposite its original movement.
            return $@"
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
                       {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                       {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
                       st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.ProductBrandId) b ON b.ProductBrandId = pb.Id
        ";
        }

        /// <summary>
        /// Lists each sales and temporary sales line with cost and margin. The net amount is
        /// VatBase when present, otherwise Total divided by 1 plus the VAT rate: Total 118, Vat 18
        /// and no VatBase give 118 / 1.18 = 100. With BuyPrice 20 and Quantity 4, Cost is 80 and
        /// Balance is 20. Complimentary lines report 0 for both. The 100.0 literal keeps the VAT
        /// division from being integer arithmetic, and a NULL Vat counts as 0 percent. No date
        /// filter is applied here.
        /// </summary>
        public string SalesReportQuery => @"
        SELECT
            std.Id,
            p.ProductName,
            p.ShortName,
            std.BuyPrice,
            std.UnitPrice,
            std.UnitType,
            std.Quantity,
            std.Total,
            std.Vat,
            std.VatBase,
            std.IsComplimentary,
            CASE WHEN std.IsComplimentary = 1 THEN 0 ELSE (std.BuyPrice * std.Quantity) END AS Cost,
            CASE WHEN std.IsComplimentary = 1 THEN 0 ELSE COALESCE(std.VatBase, std.Total / (1 + COALESCE(std.Vat, 0) / 100.0)) - (std.BuyPrice * std.Quantity) END AS Balance,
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
        WHERE st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
        ";

        /// <summary>
        /// Purchase-line counterpart of the sales report, with different meanings for the two
        /// figures. Cost is the line's net amount, computed as in SalesReportQuery. Balance is the
        /// product's current Price1 times the quantity minus that net amount, with a NULL Price1
        /// taken as 0. For Price1 30, Quantity 4 and a net amount of 100, Balance is 120 - 100 =
        /// 20. BuyPrice here comes from the product, not the line, and complimentary lines are not
        /// zeroed.
        /// </summary>
        public string PurchaseReportQuery => @"
        SELECT
            std.Id,
            p.ProductName,
            p.ShortName,
            p.BuyPrice,
            std.UnitPrice,
            std.UnitType,
            std.Quantity,
            std.Total,
            std.Vat,
            std.VatBase,
            std.IsComplimentary,
            COALESCE(std.VatBase, std.Total / (1 + COALESCE(std.Vat, 0) / 100.0)) AS Cost,
            (ISNULL(p.Price1,0) * std.Quantity) - COALESCE(std.VatBase, std.Total / (1 + COALESCE(std.Vat, 0) / 100.0)) AS Balance,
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
        WHERE st.ReceiptType IN ('PurchaseInvoice','TemporaryPurchaseInvoice')
        ";

        /// <summary>
        /// Lists every product with stock movements and valuation. Inputs add purchase, temporary
        /// purchase and sales-return quantities (b) to the Entry of lines without a receipt (bb).
        /// Outputs add sales, temporary sales and purchase-return quantities (a) to the Output of
        /// lines without a receipt (aa). Each part is COALESCEd to 0, so inputs 10 + 2 and outputs
        /// 7 + 1 give BalanceQuantity 4. The derived table pp lets the outer SELECT reuse that
        /// alias. BrutProfitRate is Price1 as a percentage of BuyPrice, 100 / 80 * 100 = 125, and
        /// IIF returns 0 when BuyPrice is 0 to avoid dividing by zero.
        /// </summary>
        public string ProductListQuery => @"
		SELECT 
			pp.*,
            pp.BalanceQuantity * pp.BuyPrice AS TotalBuyAmount,
            pp.BalanceQuantity * pp.Price1 AS TotalSellAmount,
            ((pp.BalanceQuantity * pp.Price1)-(pp.BalanceQuantity * pp.BuyPrice)) AS TotalBalanceAmount,
            IIF(pp.BuyPrice=0,0,(pp.Price1 / pp.BuyPrice * 100))  AS BrutProfitRate
		FROM 
         (SELECT
             p.*,
             pg.GroupName AS ProductGroupName, 
             pb.BrandName AS ProductBrandName, 
             pg.IsActive AS ProductGroupIsActive,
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
             	GROUP BY std.ProductId) bb ON bb.ProductId=p.Id) pp
        ";

        /// <summary>
        /// Lists every customer with group, province and district names and ledger totals from
        /// CustomerTransactions. Balance is total Debt minus total Receivable. InstallmentBalance
        /// sums each installment's unpaid part (0 when overpaid) over plans that are not Closed or
        /// Canceled. InstallableBalance is Balance minus InstallmentBalance, floored at 0: debt
        /// 1000, receivable 300 and installments 500 give 200, while installments of 800 give 0.
        /// LastActivityDate ignores entries dated after the server's GETDATE(). LastTransactionDate
        /// is the customer's latest CaseTransactions date. TotalDebt and TotalReceivable themselves
        /// stay NULL for customers without entries.
        /// </summary>
        public string CustomerListQuery => @"
        SELECT 
	        c.*,
            cg.GroupName AS CustomerGroupName, 
            p.Name AS ProvinceName,
            d.Name AS DistrictName,
	        a.TotalDebt,
	        b.TotalReceivable,
            (COALESCE(a.TotalDebt, 0)-COALESCE(b.TotalReceivable, 0)) AS Balance,
            COALESCE(ib.InstallmentBalance, 0) AS InstallmentBalance,
            CASE
                WHEN COALESCE(a.TotalDebt, 0) - COALESCE(b.TotalReceivable, 0) - COALESCE(ib.InstallmentBalance, 0) > 0
                THEN COALESCE(a.TotalDebt, 0) - COALESCE(b.TotalReceivable, 0) - COALESCE(ib.InstallmentBalance, 0)
                ELSE 0
            END AS InstallableBalance,
            (SELECT Max(DocumentDate) FROM CustomerTransactions ctx WHERE ctx.CustomerId = c.Id AND ctx.DocumentDate <= GETDATE()) AS LastActivityDate,
	        (SELECT Max(ctx.TransactionDate) FROM CaseTransactions ctx WHERE ctx.CustomerId = c.Id) AS LastTransactionDate
        FROM Customers c 
             LEFT JOIN CustomerGroups cg ON cg.Id = c.CustomerGroupId
             LEFT JOIN Provinces p ON p.Id = c.ProvinceId
             LEFT JOIN Districts d ON d.Id = c.DistrictId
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
        LEFT JOIN
            (SELECT
                i.CustomerId,
                SUM(CASE WHEN i.Amount > i.PaidAmount THEN i.Amount - i.PaidAmount ELSE 0 END) AS InstallmentBalance
            FROM Installments i
                INNER JOIN InstallmentPlans ip ON ip.Id = i.InstallmentPlanId
            WHERE ip.InstallmentPlanStatus NOT IN ('Closed', 'Canceled')
            GROUP BY i.CustomerId) ib ON ib.CustomerId = c.Id
        ";

        /// <summary>
        /// Lists ledger entries with the customer name and the case or invoice they came from.
        /// ReceiptId is a string compared with a fixed prefix concatenated with a CaseTransactions
        /// or StockTransactions id. Each entry therefore joins to whichever table its prefix names,
        /// and the other side stays NULL. Entries that follow neither pattern keep NULL case and
        /// invoice columns.
        /// </summary>
        public string CustomerTransactionListQuery => @"
	    SELECT 
		    ct.*,
		    ct2.CaseDefinitionId, 
		    cd.CaseName AS CaseDefinitionName,
            c.CustomerName,
            st.InvoiceNumber AS InvoiceNumber
	    FROM CustomerTransactions ct 
	        LEFT JOIN Customers c ON c.Id = ct.CustomerId
		    LEFT JOIN CaseTransactions ct2 ON CONCAT('Kasa',ct2.Id) = ct.ReceiptId
            LEFT JOIN CaseDefinitions cd ON cd.Id = ct2.CaseDefinitionId 
            LEFT JOIN StockTransactions st ON CONCAT('Fatura', st.Id) = ct.ReceiptId
        ";

        /// <summary>
        /// Returns every customer activity row with its customer's name, without filter or
        /// ordering.
        /// </summary>
        public string CustomerActivityListQuery => @"
        SELECT
            ca.*,
            c.CustomerName
        FROM CustomerActivities ca
            LEFT JOIN Customers c ON c.Id = ca.CustomerId
        ";

        /// <summary>
        /// Returns every case transaction with its customer, group and case names. Each name comes
        /// from a LEFT JOIN, so a missing reference yields NULL.
        /// </summary>
        public string CaseTransactionListQuery => @"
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

        /// <summary>
        /// Lists every case definition with its inputs (Debt) and outputs (Receivable) in the
        /// period, and their difference as CaseBalance. LastBalance comes from a correlated
        /// subquery over all of the case's transactions and ignores the date bounds. A case with no
        /// transactions in range gets NULL CaseInput, CaseOutput and CaseBalance.
        /// </summary>
        public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate)
        {
            // No fixed condition follows the date bounds here. So WHERE is written only when a
            // bound exists, and the start clause appends AND only if an end clause follows. Start
            // only gives WHERE start, end only gives WHERE end, both give WHERE start AND end, and
            // neither gives no WHERE.
            return $@"
        SELECT
	        cd.Id,
            cd.Code,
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
                {(startDate is null && endDate is null ? "" : "WHERE")}
                    {(startDate is null ? "" : $"ct.TransactionDate >='{startDate.Value.Date.ToISO8601String()}'{(endDate is null ? "" : " AND")}")}
                    {(endDate is null ? "" : $"ct.TransactionDate <'{endDate.Value.Date.ToISO8601String()}'")}
		        GROUP BY ct.CaseDefinitionId) a ON a.CaseDefinitionId = cd.Id
        ";
        }

        /// <summary>
        /// Lists stock detail lines with receipt type, customer, product and Entry/Output
        /// quantities, optionally narrowed by date range and product.
        /// </summary>
        public string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, Guid? productId)
        {
            // With three optional conditions, WHERE appears only if at least one is set, and each
            // clause adds AND only when a later clause is present. For a start date and a product
            // but no end date, the start clause ends in AND, the end clause is empty, and the
            // product clause closes the WHERE. The product Guid is written as a quoted literal. No
            // receipt-type filter applies, so lines without a receipt stay, with NULL ReceiptType
            // and customer.
            return $@"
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
	        p.ShortName,
	        std.Entry,
	        std.[Output],
	        std.Total,
        st.ShipmentStatus
        FROM StockTransactionDetails std 
	        LEFT JOIN Products p ON p.Id = std.ProductId
	        LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId 
	        LEFT JOIN Customers c ON c.Id = st.CustomerId
        {(startDate is null && endDate is null && productId is null ? "" : "WHERE")}
            {(startDate is null ? "" : $"std.TransactionDate >='{startDate.Value.Date.ToISO8601String()}'{(endDate is null && productId is null ? "" : " AND")}")}
            {(endDate is null ? "" : $"std.TransactionDate <'{endDate.Value.Date.ToISO8601String()}'{(productId is null ? "" : " AND")}")}
            {(productId is null ? "" : $"std.ProductId = '{productId.Value}'")}
        ";
        }

        /// <summary>
        /// Builds, synchronously, a query for one case's cumulative Debt, Receivable and their
        /// difference up to lastDate, which is exclusive and truncated to midnight. A null lastDate
        /// covers all transactions.
        /// </summary>
        public string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId)
        {
            // The doubled braces produce a literal {0} in the outer WHERE, so the resulting SQL
            // carries a placeholder for the case id instead of a value.
            return $@"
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
        {(lastDate is null ? "" : "WHERE")}
            {(lastDate is null ? "" : $"k.TransactionDate <'{lastDate.Value.Date.ToISO8601String()}'")}
            GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id = x.CaseDefinitionId
        WHERE x.CaseDefinitionId = {{0}}
        ";
        }

        /// <summary>
        /// Sums Collection and Expense case transactions per case definition in the date range and
        /// reports Debt minus Receivable as Balance. A null caseDefinitionId returns every case;
        /// otherwise a literal {0} placeholder is emitted for the id. The closing ka.Id IS NOT NULL
        /// gives the outer WHERE a condition that always follows the optional one. It also drops
        /// totals that have no matching case definition row.
        /// </summary>
        public string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId)
        {
            // The inner date clauses end in AND so that the TransactionType test always completes
            // that WHERE. The {0} inside the interpolation hole belongs to an ordinary string, so
            // it stays literal.
            return $@"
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
                    {(startDate is null ? "" : $"k.TransactionDate >='{startDate.Value.Date.ToISO8601String()}' AND")}
                    {(endDate is null ? "" : $"k.TransactionDate <'{endDate.Value.Date.ToISO8601String()}' AND")}
			        k.TransactionType IN ('Collection','Expense')
		        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId
        WHERE
            {(caseDefinitionId is null ? "" : "x.CaseDefinitionId = {0} AND")}
            ka.Id IS NOT NULL
        ";
        }

        /// <summary>
        /// Lists reminders with the linked stock transaction's shipment fields and its customer's
        /// name. Reminders without a matching transaction still appear, with those fields NULL.
        /// </summary>
        public string ReminderListQuery => @"
        SELECT 
	        r.Id,
	        r.RemindingDate,
	        r.Remark,
            r.OrderNumber,
            st.Id AS TransactionId,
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
            LEFT JOIN StockTransactions st
                ON st.Id = r.TransactionId
            LEFT JOIN Customers c
                ON c.Id = st.CustomerId
        ";


        /// <summary>
        /// Selects file metadata columns for every row of Files, without join or filter.
        /// </summary>
        public string FileListQuery => @"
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
            f.ReferenceId,
            f.IsActive,
            f.IsDefault
        FROM Files f 
        ";

        /// <summary>
        /// Lists installment plans with customer name and payment progress. PaidAmount sums
        /// PaidAmount over the plan's installments and is 0 when there are none. RemainingAmount is
        /// TotalAmount minus that: a plan of 1200 with 400 paid shows 800.
        /// </summary>
        public string InstallmentPlanListQuery => @"
        SELECT
            ip.Id,
            ip.CustomerId,
            c.CustomerName,
            ip.DocumentNumber,
            ip.SourceType,
            ip.SourceId,
            ip.InstallmentPlanStatus,
            ip.TransactionDate,
            ip.InstallmentCount,
            ip.FirstInstallmentDate,
            ip.Description,
            ip.InstallmentIntervalMonthCount,
            ip.InstallmentIntervalDayCount,
            ip.InstallmentAmount,
            ip.ApplyLateFee,
            ip.MinimumRemainder,
            ip.TotalRemainder,
            ip.RemainderCollectionMonth,
            ip.UserName,
            ip.TotalAmount,
            COALESCE(paid.PaidAmount, 0) AS PaidAmount,
            ip.TotalAmount - COALESCE(paid.PaidAmount, 0) AS RemainingAmount
        FROM InstallmentPlans ip
            LEFT JOIN Customers c ON c.Id = ip.CustomerId
            LEFT JOIN (
                SELECT i.InstallmentPlanId, SUM(i.PaidAmount) AS PaidAmount
                FROM Installments i
                GROUP BY i.InstallmentPlanId
            ) paid ON paid.InstallmentPlanId = ip.Id
        ";

        /// <summary>
        /// Lists installments with the plan description, the remaining amount and the latest short
        /// message for the installment's customer. The lm subquery ranks each customer's message
        /// items by LastSendAttemptDate descending, breaking ties by the larger Id, and joins only
        /// rank 1. The message join therefore adds at most one row per installment. Items without a
        /// customer id are filtered out before ranking. Customers without messages get NULL message
        /// columns, and a missing customer yields an empty CustomerName.
        /// </summary>
        public string InstallmentListQuery => @"
        SELECT
            i.Id,
            i.InstallmentPlanId,
            ip.Description,
            i.CustomerId,
            COALESCE(c.CustomerName, '') AS CustomerName,
            i.DocumentNumber,
            i.OrderNumber,
            i.DueDate,
            i.Amount,
            i.PaidAmount,
            i.Amount - i.PaidAmount AS RemainingAmount,
            i.InstallmentStatus,
            i.Notes,
            lm.LastMessageContent,
            lm.LastMessageDate
        FROM Installments i
            LEFT JOIN InstallmentPlans ip ON ip.Id = i.InstallmentPlanId
            LEFT JOIN Customers c ON c.Id = i.CustomerId
            LEFT JOIN (
                SELECT
                    CustomerId,
                    MessageContent AS LastMessageContent,
                    LastSendAttemptDate AS LastMessageDate,
                    ROW_NUMBER() OVER (PARTITION BY CustomerId ORDER BY LastSendAttemptDate DESC, Id DESC) AS RowNumber
                FROM BulkShortMessageItems
                WHERE CustomerId IS NOT NULL
                    AND CustomerId <> '00000000-0000-0000-0000-000000000000'
            ) lm ON lm.CustomerId = i.CustomerId AND lm.RowNumber = 1
        ";

        /// <summary>
        /// Groups overdue installments by customer with contact fields, count, outstanding sum and
        /// earliest due date. An installment counts only if its status is Pending_PastDue or
        /// Pending_PartiallyPaid, its due date is before referenceDate's midnight, and it still has
        /// a positive remainder. Three such installments of 100 with 0, 50 and 100 paid give
        /// OverdueCount 2 and Balance 150; the fully paid one fails the remainder test. The INNER
        /// JOIN drops installments without a matching customer.
        /// </summary>
        public string OverdueInstallmentListQuery(DateTime referenceDate)
        {
            // Every customer column in the SELECT that is not aggregated is also listed in the
            // GROUP BY, so a column added to the SELECT must be added there too.
            return $@"
        SELECT
            c.Id,
            c.CustomerName,
            c.MobilePhone,
            c.PhoneNumber,
            c.PhoneNumber2,
            c.FaxNumber,
            c.CustomerType,
            c.CustomerStatu,
            COUNT(i.Id) AS OverdueCount,
            SUM(i.Amount - i.PaidAmount) AS Balance,
            MIN(i.DueDate) AS OldestDueDate
        FROM Installments i
            INNER JOIN Customers c ON c.Id = i.CustomerId
        WHERE i.InstallmentStatus IN ('Pending_PastDue', 'Pending_PartiallyPaid')
            AND i.DueDate < '{referenceDate.Date.ToISO8601String()}'
            AND i.Amount - i.PaidAmount > 0
        GROUP BY c.Id, c.CustomerName, c.MobilePhone, c.PhoneNumber, c.PhoneNumber2, c.FaxNumber, c.CustomerType, c.CustomerStatu
        ";
        }

        /// <summary>
        /// Per-installment version of OverdueInstallmentListQuery with the same filters and join. A
        /// customer's rows here number OverdueCount and their Balance values add up to that query's
        /// Balance. Rows are ordered by DueDate, oldest first.
        /// </summary>
        public string OverdueInstallmentDetailListQuery(DateTime referenceDate)
        {
            // referenceDate is truncated to its date, so installments due later on that same day
            // are not yet treated as overdue.
            return $@"
        SELECT
            i.Id,
            i.CustomerId,
            c.CustomerName,
            c.MobilePhone,
            c.PhoneNumber,
            c.PhoneNumber2,
            c.FaxNumber,
            c.CustomerType,
            c.CustomerStatu,
            i.DocumentNumber,
            i.OrderNumber,
            i.DueDate,
            i.Amount,
            i.PaidAmount,
            i.Amount - i.PaidAmount AS Balance
        FROM Installments i
            INNER JOIN Customers c ON c.Id = i.CustomerId
        WHERE i.InstallmentStatus IN ('Pending_PastDue', 'Pending_PartiallyPaid')
            AND i.DueDate < '{referenceDate.Date.ToISO8601String()}'
            AND i.Amount - i.PaidAmount > 0
        ORDER BY i.DueDate
        ";
        }
    }
}
