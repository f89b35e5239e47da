/*
 * Builds SQLite query text for the reports and list screens over stock, customer, cash-case,
 * installment and file tables. Properties return fixed SQL. Methods splice optional date bounds
 * into the WHERE clauses, each bound cut to midnight of its day. In those bounds the start is
 * inclusive and the end exclusive, so an end date excludes its own day. The class keeps no state
 * and runs nothing, so members can be called in any order. Any literal {0} left in the text is for
 * the caller to fill.
 */
using Obmerio.Core.Extensions;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Sqlite
{
    /// <summary>
    /// Implements the scripts service with SQLite syntax such as datetime('now','localtime') and
    /// IIF. Every member returns a SQL string and touches no connection.
    /// </summary>
    public class SqliteScripts: Abstractions.ISqlScriptsService
    {
        /// <summary>
        /// Sums sales line totals per product group name. Lines whose product or group is missing
        /// fall into a row whose name is null.
        /// </summary>
        public string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate)
        {

            // Each optional date clause carries its own trailing AND, so the fixed ReceiptType
            // predicate always closes the WHERE. With no dates, WHERE leads straight into that
            // predicate. A start time of 14:30 becomes midnight of the same day through .Date, so
            // the whole start day is counted.
            string result = $@"
         SELECT
             pg.GroupName AS ProductGroupName,
             SUM(std.Total) AS GroupTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pg.GroupName
        ";
            return result;
        }

        /// <summary>
        /// Same shape as the group totals, but grouped by product brand name through the product's
        /// brand id.
        /// </summary>
        public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate)
        {

            string result = $@"
         SELECT
             pb.BrandName AS ProductBrandName,
             SUM(std.Total) AS BrandTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductBrands pb ON pb.Id = p.ProductBrandId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pb.BrandName
        ";

            return result;
        }

        /// <summary>
        /// Groups sales lines by product name, short name and unit price, so one product sold at
        /// two prices yields two rows. For example, 3 units at 10 and 2 units at 12 give rows of
        /// quantity 3 and total 30, and quantity 2 and total 24.
        /// </summary>
        public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string result = $@"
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
             {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY p.ProductName, p.ShortName, std.UnitPrice
        ";

            return result;
        }

        /// <summary>
        /// Works on transaction headers rather than detail lines. It sums GrandTotal per receipt
        /// type, payment type and customer name. The date bounds here test st.TransactionDate
        /// instead of the detail line's date.
        /// </summary>
        public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string result = $@"
         SELECT
             c.CustomerName AS CustomerName,
             st.ReceiptType AS ReceiptType,
             st.PaymentType AS PaymentType,
             SUM(st.GrandTotal) AS Total
         FROM StockTransactions st
             LEFT JOIN Customers c ON c.Id = st.CustomerId
         WHERE
             {(!startDate.HasValue ? "" : $"st.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : $"st.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY st.ReceiptType, st.PaymentType, c.CustomerName
        ";
            return result;
        }

        /// <summary>
        /// Lists every product group, because the query starts from ProductGroups and LEFT JOINs
        /// two aggregates. BuyingAmount sums purchases, temporary purchases and sales returns.
        /// SellingAmount sums sales, temporary sales and purchase returns.
        /// </summary>
        public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            // A group with no matching lines in the date range gets NULL, not 0, for that amount.
            // Both subqueries repeat the same optional date clauses, so the two amounts always
            // cover the same period.
            string result = $@"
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
                     {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                     {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.ProductGroupId) b ON b.ProductGroupId = pg.Id
        ";
            return result;
        }
        /// <summary>
        /// Same buying and selling split as the product-group version, keyed by the customer's
        /// group. Lines reach a group through st.CustomerId and then c.CustomerGroupId, so a line
        /// with no customer lands under a NULL group id that matches no group row.
        /// </summary>
        public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string result = $@"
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
                     {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                     {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.CustomerGroupId) b ON b.CustomerGroupId = cg.Id
        ";
            return result;
        }

        /// <summary>
        /// Brand counterpart of the group business totals: every brand row, with buying and selling
        /// sums per ProductBrandId for the optional period.
        /// </summary>
        public string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
        {
            string result = $@"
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
                       {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                       {(!startDate.HasValue ? "" : $"std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : $"std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                       st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.ProductBrandId) b ON b.ProductBrandId = pb.Id
        ";
            return result;
        }

        /// <summary>
        /// Produces one row per sales line. Complimentary lines get 0 for both Cost and Balance.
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
        /// Produces one row per purchase line. Cost is the net purchase amount: VatBase, or Total
        /// with VAT removed. Balance is that line's quantity valued at the product's Price1 minus
        /// that cost. For example, Total 59, Vat 18 and no VatBase give a cost of 50. With Price1
        /// 80 and quantity 1, Balance is 30.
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
            (COALESCE(p.Price1,0) * std.Quantity) - COALESCE(std.VatBase, std.Total / (1 + COALESCE(std.Vat, 0) / 100.0)) AS Balance,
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
        /// Computes stock on hand per product and values it. BalanceQuantity = InputQuantity −
        /// OutputQuantity. Input adds purchase, temporary purchase and sales-return quantities to
        /// the Entry of detail rows that have no receipt. Output adds sales, temporary sales and
        /// purchase-return quantities to the Output of detail rows that have no receipt. For
        /// example, purchases 10 + entry 2 − sales 7 − output 1 = 4. COALESCE turns a product with
        /// no movement into 0 instead of NULL. BrutProfitRate is Price1 / BuyPrice × 100, so 150
        /// over 100 gives 150. IIF returns 0 instead of dividing when BuyPrice is 0.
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
        /// Adds each customer's group, province and district names and account totals. Balance is
        /// total Debt minus total Receivable. InstallmentBalance sums the unpaid part of
        /// installments in plans that are not Closed or Canceled. InstallableBalance is Balance
        /// minus InstallmentBalance, floored at 0. For example, 1000 − 300 − 500 gives 200, while
        /// an installment balance of 800 gives 0. LastActivityDate ignores documents dated after
        /// the local current time. TotalDebt and TotalReceivable themselves stay NULL for customers
        /// with no transactions.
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
            (SELECT Max(DocumentDate) FROM CustomerTransactions ctx WHERE ctx.CustomerId = c.Id AND ctx.DocumentDate <= datetime('now', 'localtime')) AS LastActivityDate,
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
        /// A customer transaction's ReceiptId is matched against two prefixed forms: 'Kasa' joined
        /// to a case transaction id, and 'Fatura' joined to a stock transaction id. Whichever form
        /// matches fills either the case columns or the invoice number. An id in neither form
        /// leaves both NULL.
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
        /// Lists customer activities with the customer name. A missing customer gives a NULL name
        /// and keeps the row.
        /// </summary>
        public string CustomerActivityListQuery => @"
        SELECT
            ca.*,
            c.CustomerName
        FROM CustomerActivities ca
            LEFT JOIN Customers c ON c.Id = ca.CustomerId
        ";

        /// <summary>
        /// Lists cash-case transactions with customer, transaction-group and case names, all
        /// through LEFT JOINs, so no transaction is dropped for a missing reference.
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
        /// Lists every case definition with its Debt and Receivable totals for the optional period.
        /// CaseBalance is input minus output. LastBalance always covers all of that case's
        /// transactions, with no date limit.
        /// </summary>
        public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate)
        {

            // Unlike the other methods, WHERE is written only when a bound exists, and the start
            // clause adds AND only when an end follows. Only a start gives "WHERE date >=
            // 'start'". Only an end gives "WHERE date < 'end'". Both give the two tests joined by
            // AND. A case with no transactions in range gets NULL for input, output and
            // CaseBalance.
            string result=$@"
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
                {(!startDate.HasValue && !endDate.HasValue ? "" :"WHERE")}
                    {(!startDate.HasValue? "" : "ct.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + (endDate.HasValue ? "' AND" : "'"))}
                    {(!endDate.HasValue ? "" : "ct.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "'")}
		        GROUP BY ct.CaseDefinitionId) a ON a.CaseDefinitionId = cd.Id
        ";

             return result;
        }

        /// <summary>
        /// Lists stock movement lines with their receipt type, customer and shipment status,
        /// optionally filtered by period and by one product.
        /// </summary>
        public string ProductTransactionQuery(DateTime? startDate,DateTime? endDate, Guid? productId)
        {
            // WHERE appears if any filter is set. Each date clause ends in AND. The product slot
            // then writes the product test with the id upper-cased. When only dates are set, it
            // writes 1=1 instead, to consume the dangling AND. With no filters at all, the slot
            // writes nothing.
            string result = $@"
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
        {(!startDate.HasValue && !endDate.HasValue && !productId.HasValue ? "" : "WHERE")}
            {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
            {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() +"' AND")}
            {(!productId.HasValue ? (!startDate.HasValue && !endDate.HasValue ? "" : "1=1") : $"std.ProductId = '{productId.Value.ToString().ToUpperInvariant()}'")}
        ";

            return result;
        }

        /// <summary>
        /// Returns case totals up to, but not including, lastDate's day, plus their difference as
        /// Balance. Without lastDate, all transactions are summed.
        /// </summary>
        public string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId)
        {

            // The doubled braces in this interpolated string emit a literal {0}, so the final
            // filter on CaseDefinitionId is left as a placeholder for the caller to supply.
            string result =$@"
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
        {(!lastDate.HasValue ? "": "WHERE" )}
            {(!lastDate.HasValue ? "" : "k.TransactionDate <'" + lastDate.Value.Date.ToISO8601String() + "'")}
	        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId
        WHERE x.CaseDefinitionId = {{0}}
        ";

            return result;
        }

        /// <summary>
        /// Sums Debt and Receivable per case for Collection and Expense transactions in the
        /// optional period, and returns their difference as Balance.
        /// </summary>
        public string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId)
        {
            // The optional case filter is a plain string inside the interpolation hole, so its {0}
            // stays literal as a placeholder. "ka.Id IS NOT NULL" always closes the outer WHERE:
            // it absorbs that AND and drops sums whose case id has no definition row.
            string result = $@"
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
                    {(!startDate.HasValue ? "" : "k.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                    {(!endDate.HasValue ? "" : "k.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
			        k.TransactionType IN ('Collection','Expense')
		        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId
        WHERE
            {(!caseDefinitionId.HasValue? "":"x.CaseDefinitionId = {0} AND")}
            ka.Id IS NOT NULL
        ";

            return result;
        }

        /// <summary>
        /// Joins reminders to their stock transaction through TransactionId, adding document and
        /// shipment details, and the customer name through that transaction.
        /// </summary>
        public string ReminderListQuery => @"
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

        /// <summary>
        /// Returns file metadata and thumbnail columns from Files as stored, with no joins or
        /// filters.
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
        /// Lists installment plans with their customer name and repayment progress. PaidAmount sums
        /// PaidAmount over the plan's installments, with 0 when it has none. RemainingAmount is
        /// TotalAmount minus that sum, so a plan of 1200 with payments of 300 and 300 shows 600.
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
        /// Adds the newest bulk message per customer to each installment. ROW_NUMBER ranks a
        /// customer's messages by LastSendAttemptDate, then Id, both descending. Joining only
        /// RowNumber = 1 gives each installment at most one message, with the higher Id breaking
        /// ties. Messages with CustomerId of 0 or less are left out. RemainingAmount is Amount −
        /// PaidAmount per installment.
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
                WHERE CustomerId > 0
            ) lm ON lm.CustomerId = i.CustomerId AND lm.RowNumber = 1
        ";

        /// <summary>
        /// Groups overdue installments by customer, giving OverdueCount, the summed unpaid Balance
        /// and the OldestDueDate. An installment counts only if its status is Pending_PastDue or
        /// Pending_PartiallyPaid, it falls due before referenceDate's day, and something is still
        /// unpaid. The INNER JOIN drops installments without a matching customer.
        /// </summary>
        public string OverdueInstallmentListQuery(DateTime referenceDate) => @"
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
            AND i.DueDate < '" + referenceDate.Date.ToISO8601String() + @"'
            AND i.Amount - i.PaidAmount > 0
        GROUP BY c.Id, c.CustomerName, c.MobilePhone, c.PhoneNumber, c.PhoneNumber2, c.FaxNumber, c.CustomerType, c.CustomerStatu
        ";

        /// <summary>
        /// Applies the same overdue filter as the grouped list but returns one row per installment,
        /// each with its own unpaid Balance. Rows are sorted by DueDate, oldest first.
        /// </summary>
        public string OverdueInstallmentDetailListQuery(DateTime referenceDate) => @"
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
            AND i.DueDate < '" + referenceDate.Date.ToISO8601String() + @"'
            AND i.Amount - i.PaidAmount > 0
        ORDER BY i.DueDate
        ";
    }
}
