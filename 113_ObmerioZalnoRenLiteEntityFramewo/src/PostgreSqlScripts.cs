/*
 * Builds raw PostgreSQL query text for the report and list screens over stock, customer, case,
 * installment, reminder and file tables, as the ISqlScriptsService implementation. Each member
 * only returns a SQL string and never opens a connection or runs anything itself. Date-filtered
 * methods cut each DateTime to its day with .Date, format it with ToISO8601String and paste it in
 * as a quoted literal, with starts inclusive (>=) and ends exclusive (<). Where a WHERE clause has
 * a fixed last predicate, each optional fragment ends in AND; otherwise WHERE and the joining ANDs
 * appear only when some filter is present. Two case-balance methods leave a literal {0} in the
 * text, which must be substituted before the query runs.
 */
using System;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Table and column names are double-quoted throughout because PostgreSQL folds unquoted
/// identifiers to lower case, so the mixed-case names would not resolve without the quotes. Any
/// edit to these strings must keep that quoting and the doubled "" escaping used inside verbatim
/// strings.
/// </summary>
public class PostgreSqlScripts : ISqlScriptsService
{
    /// <summary>
    /// Sums line totals per product group over sales and temporary sales invoices, optionally
    /// limited to a date range.
    /// </summary>
    public string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // The range is built from whole days. A start at 14:30 becomes midnight of that day, and
        // the end keeps only rows before midnight of the end day, so that day itself is excluded.
        // Each date fragment ends in AND because the receipt-type test always follows. Detail rows
        // with no matching StockTransactions row have a NULL ReceiptType and drop out. Products
        // with no group are summed under a NULL group name.
        return $@"
         SELECT
             pg.""GroupName"" AS ""ProductGroupName"",
             SUM(std.""Total"") AS ""GroupTotal""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""ProductGroups"" pg ON pg.""Id"" = p.""ProductGroupId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pg.""GroupName""
        ";
    }

    /// <summary>
    /// Same as the group totals but keyed on brand: sales line totals per BrandName, with the same
    /// optional whole-day range.
    /// </summary>
    public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // The range test is on the detail row's TransactionDate, not on the parent transaction's.
        // Rows whose product has no brand are summed together under a NULL BrandName.
        return $@"
         SELECT
             pb.""BrandName"" AS ""ProductBrandName"",
             SUM(std.""Total"") AS ""BrandTotal""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""ProductBrands"" pb ON pb.""Id"" = p.""ProductBrandId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY pb.""BrandName""
        ";
    }

    /// <summary>
    /// Per-product sales quantity and amount. Because UnitPrice is part of the grouping, a product
    /// sold at two prices yields two rows, one for each price.
    /// </summary>
    public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Grouping is by name and short name rather than by product Id, so two products that share
        // both names and a price would merge into one row.
        return $@"
         SELECT
             p.""ProductName"" AS ""ProductName"",
             p.""ShortName"" AS ""ShortName"",
             std.""UnitPrice"" AS ""UnitPrice"",
             SUM(std.""Quantity"") AS ""TotalQuantity"",
             SUM(std.""Total"") AS ""TotalAmount""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY p.""ProductName"", p.""ShortName"", std.""UnitPrice""
        ";
    }

    /// <summary>
    /// Customer totals over whole invoices rather than detail lines, summing GrandTotal from
    /// StockTransactions.
    /// </summary>
    public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Here the date filter uses st.TransactionDate because no detail table is joined. Each
        // customer can appear once per ReceiptType and PaymentType pair. Transactions without a
        // customer group under a NULL CustomerName.
        return $@"
         SELECT
             c.""CustomerName"" AS ""CustomerName"",
             st.""ReceiptType"" AS ""ReceiptType"",
             st.""PaymentType"" AS ""PaymentType"",
             SUM(st.""GrandTotal"") AS ""Total""
         FROM ""StockTransactions"" st
             LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
         WHERE
             {(!startDate.HasValue ? "" : "st.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "st.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice')
         GROUP BY st.""ReceiptType"", st.""PaymentType"", c.""CustomerName""
        ";
    }

    /// <summary>
    /// Lists every product group with its buying and selling amounts. Buying covers purchase,
    /// temporary purchase and sales-return invoices; selling covers sales, temporary sales and
    /// purchase-return invoices.
    /// </summary>
    public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Both sides are built as separate subqueries keyed by ProductGroupId and left-joined to
        // ProductGroups, so groups with no activity still appear. Their amounts come out NULL, not
        // 0, since nothing is coalesced. The same date fragments are repeated inside each
        // subquery, so both sides cover the same range.
        return $@"
         SELECT
             pg.""Id"" AS ""Id"",
             pg.""GroupName"" AS ""GroupName"",
             pg.""IsActive"" AS ""IsActive"",
             a.""BuyingAmount"" AS ""BuyingAmount"",
             b.""SellingAmount"" AS ""SellingAmount""
         FROM ""ProductGroups"" pg
             LEFT JOIN
                 (SELECT
                     p.""ProductGroupId"" AS ""ProductGroupId"",
                     SUM(std.""Total"") AS ""BuyingAmount""
                 FROM ""StockTransactionDetails"" std
                     LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                     LEFT JOIN ""ProductGroups"" pga ON pga.""Id"" = p.""ProductGroupId""
                     LEFT JOIN ""StockTransactions"" st  ON st.""Id"" = std.""ReceiptId""
                 WHERE
                     {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.""ReceiptType"" IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                 GROUP BY p.""ProductGroupId"") a ON a.""ProductGroupId"" = pg.""Id""
             LEFT JOIN
                 (SELECT
                     p.""ProductGroupId"" AS ""ProductGroupId"",
                     SUM(std.""Total"") AS ""SellingAmount""
                 FROM ""StockTransactionDetails"" std
                     LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                     LEFT JOIN ""ProductGroups"" pga ON pga.""Id"" = p.""ProductGroupId""
                     LEFT JOIN ""StockTransactions"" st  ON st.""Id"" = std.""ReceiptId""
                 WHERE
                     {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.""ProductGroupId"") b ON b.""ProductGroupId"" = pg.""Id""
        ";
    }

    /// <summary>
    /// Buying and selling amounts per customer group, using the same receipt-type split as the
    /// product-group version. Here the group is reached through the transaction's customer rather
    /// than the product.
    /// </summary>
    public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Detail rows reach the customer group via StockTransactions.CustomerId and then
        // Customers.CustomerGroupId. Lines on transactions without a customer fall under a NULL
        // group id and match no CustomerGroups row. Groups with no matching lines show NULL
        // amounts.
        return $@"
         SELECT
             cg.""Id"" AS ""Id"",
             cg.""GroupName"" AS ""GroupName"",
             cg.""IsActive"" AS ""IsActive"",
             a.""BuyingAmount"" AS ""BuyingAmount"",
             b.""SellingAmount"" AS ""SellingAmount""
         FROM ""CustomerGroups"" cg
             LEFT JOIN
                 (SELECT
                       c.""CustomerGroupId"" AS ""CustomerGroupId"",
                       SUM(std.""Total"") AS ""BuyingAmount""
                   FROM ""StockTransactionDetails"" std
                       LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
                       LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
                 WHERE
                     {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.""ReceiptType"" IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                 GROUP BY c.""CustomerGroupId"") a ON a.""CustomerGroupId"" = cg.""Id""
             LEFT JOIN
                 (SELECT
                       c.""CustomerGroupId"" AS ""CustomerGroupId"",
                       SUM(std.""Total"") AS ""SellingAmount""
                   FROM ""StockTransactionDetails"" std
                       LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
                       LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
                 WHERE
                     {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.""CustomerGroupId"") b ON b.""CustomerGroupId"" = cg.""Id""
        ";
    }

    /// <summary>
    /// Brand counterpart of the group business-amount query: every brand with its buying and
    /// selling totals for the optional whole-day range.
    /// </summary>
    public string ProductBrandBusinessAmountTotalsQuery(DateTime ? startDate, DateTime ? endDate)
    {
        // The pba join is not referenced in the select or filter. The totals depend only on
        // p.ProductBrandId, so brandless products fall under a NULL id and are not attached to any
        // listed brand.
        return $@"
        SELECT
               pb.""Id"" AS ""Id"",
               pb.""BrandName"" AS ""BrandName"",
               pb.""IsActive"" AS ""IsActive"",
               a.""BuyingAmount"" AS ""BuyingAmount"",
               b.""SellingAmount"" AS ""SellingAmount""
           FROM ""ProductBrands"" pb
               LEFT JOIN
                   (SELECT
                       p.""ProductBrandId"" AS ""ProductBrandId"",
                       SUM(std.""Total"") AS ""BuyingAmount""
                   FROM ""StockTransactionDetails"" std
                       LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                       LEFT JOIN ""ProductBrands"" pba ON pba.""Id"" = p.""ProductBrandId""
                       LEFT JOIN ""StockTransactions"" st  ON st.""Id"" = std.""ReceiptId""
                   WHERE
                       {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                       st.""ReceiptType"" IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                   GROUP BY p.""ProductBrandId"") a ON a.""ProductBrandId"" = pb.""Id""
               LEFT JOIN
                   (SELECT
                       p.""ProductBrandId"" AS ""ProductBrandId"",
                       SUM(std.""Total"") AS ""SellingAmount""
                   FROM ""StockTransactionDetails"" std
                       LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                       LEFT JOIN ""ProductBrands"" pba ON pba.""Id"" = p.""ProductBrandId""
                       LEFT JOIN ""StockTransactions"" st  ON st.""Id"" = std.""ReceiptId""
                   WHERE
                       {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                       st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.""ProductBrandId"") b ON b.""ProductBrandId"" = pb.""Id""
        ";
    }

    /// <summary>
    /// One row per sales line, with cost and margin worked out in SQL. Net revenue is VatBase when
    /// present, otherwise Total divided by (1 + Vat/100), with a missing Vat counted as 0. Example:
    /// Total 118, Vat 18, no VatBase gives 100; with BuyPrice 60 and Quantity 1, Cost is 60 and
    /// Balance is 40. Complimentary lines report 0 for both. The 100.0 literal keeps the division
    /// non-integer. No date filter is included.
    /// </summary>
    public string SalesReportQuery => @"
        SELECT
            std.""Id"",
            p.""ProductName"",
            p.""ShortName"",
            std.""BuyPrice"",
            std.""UnitPrice"",
            std.""UnitType"",
            std.""Quantity"",
            std.""Total"",
            std.""Vat"",
            std.""VatBase"",
            std.""IsComplimentary"",
            CASE WHEN std.""IsComplimentary"" = TRUE THEN 0 ELSE (std.""BuyPrice"" * std.""Quantity"") END AS ""Cost"",
            CASE WHEN std.""IsComplimentary"" = TRUE THEN 0 ELSE COALESCE(std.""VatBase"", std.""Total"" / (1 + COALESCE(std.""Vat"", 0) / 100.0)) - (std.""BuyPrice"" * std.""Quantity"") END AS ""Balance"",
            std.""UserName"",
            c.""CustomerName"",
            p.""ProductGroupId"",
            pg.""GroupName"" AS ""ProductGroupName"",
            std.""Remark"",
            std.""ProductId"",
            st.""CustomerId"",
            std.""TransactionDate""
        FROM ""StockTransactionDetails"" std
            LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
            LEFT JOIN ""ProductGroups"" pg ON pg.""Id"" = p.""ProductGroupId""
            LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
            LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
        WHERE st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice')
        ";

    /// <summary>
    /// One row per purchase line. BuyPrice here comes from the product, not the line. Cost is the
    /// line's net amount (VatBase, or Total stripped of Vat), and Balance is Price1 times Quantity
    /// minus that cost. Example: Total 59 with Vat 18 gives a cost of 50; Price1 20 and Quantity 4
    /// give 80, so Balance is 30. A missing Price1 counts as 0, so Balance turns negative.
    /// </summary>
    public string PurchaseReportQuery => @"
        SELECT
            std.""Id"",
            p.""ProductName"",
            p.""ShortName"",
            p.""BuyPrice"",
            std.""UnitPrice"",
            std.""UnitType"",
            std.""Quantity"",
            std.""Total"",
            std.""Vat"",
            std.""VatBase"",
            std.""IsComplimentary"",
            COALESCE(std.""VatBase"", std.""Total"" / (1 + COALESCE(std.""Vat"", 0) / 100.0)) AS ""Cost"",
            (COALESCE(p.""Price1"",0) * std.""Quantity"") - COALESCE(std.""VatBase"", std.""Total"" / (1 + COALESCE(std.""Vat"", 0) / 100.0)) AS ""Balance"",
            std.""UserName"",
            c.""CustomerName"",
            p.""ProductGroupId"",
            pg.""GroupName"" AS ""ProductGroupName"",
            std.""Remark"",
            std.""ProductId"",
            st.""CustomerId"",
            std.""TransactionDate""
        FROM ""StockTransactionDetails"" std
            LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
            LEFT JOIN ""ProductGroups"" pg ON pg.""Id"" = p.""ProductGroupId""
            LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
            LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
        WHERE st.""ReceiptType"" IN ('PurchaseInvoice','TemporaryPurchaseInvoice')
        ";

    /// <summary>
    /// Lists every product with stock movement and valuation. The inner query pp adds inputs
    /// (purchase, temporary purchase and sales-return quantities plus the Entry column of detail
    /// rows with no ReceiptId). It adds outputs (sales, temporary sales and purchase-return
    /// quantities plus the Output column of such rows). BalanceQuantity is input minus output.
    /// Example: purchased 10, returned by customers 2, manual entry 1, sold 5 gives a balance of 8.
    /// The outer query values that balance at BuyPrice and Price1. BrutProfitRate is
    /// Price1/BuyPrice*100, so 15 over 10 gives 150, and it is forced to 0 when BuyPrice is 0 to
    /// avoid dividing by zero.
    /// </summary>
    public string ProductListQuery => @"
       SELECT
            pp.*,
            pp.""BalanceQuantity"" * pp.""BuyPrice"" AS ""TotalBuyAmount"",
            pp.""BalanceQuantity"" * pp.""Price1"" AS ""TotalSellAmount"",
            ((pp.""BalanceQuantity"" * pp.""Price1"") - (pp.""BalanceQuantity"" * pp.""BuyPrice"")) AS ""TotalBalanceAmount"",
            CASE WHEN pp.""BuyPrice"" = 0 THEN 0 ELSE (pp.""Price1"" / pp.""BuyPrice"" * 100) END AS ""BrutProfitRate""
        FROM
        (SELECT
            p.*,
            pg.""GroupName"" AS ""ProductGroupName"",
            pb.""BrandName"" AS ""ProductBrandName"",
            pg.""IsActive"" AS ""ProductGroupIsActive"",
            COALESCE(a.""OutputQuantity"",0) + COALESCE(aa.""OutputQuantity"",0) AS ""OutputQuantity"",
            COALESCE(b.""InputQuantity"",0) + COALESCE(bb.""InputQuantity"",0) AS ""InputQuantity"",
            ((COALESCE(b.""InputQuantity"",0) + COALESCE(bb.""InputQuantity"",0)) - (COALESCE(a.""OutputQuantity"",0) + COALESCE(aa.""OutputQuantity"",0))) AS ""BalanceQuantity""
        FROM ""Products"" p
            LEFT JOIN ""ProductGroups"" pg ON pg.""Id"" = p.""ProductGroupId""
            LEFT JOIN ""ProductBrands"" pb ON pb.""Id"" = p.""ProductBrandId""
            LEFT JOIN
                (SELECT
                    std.""ProductId"" AS ""ProductId"",
                    SUM(std.""Quantity"") AS ""OutputQuantity""
                FROM ""StockTransactionDetails"" std
                    LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                    LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
                WHERE st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                GROUP BY std.""ProductId"") a ON a.""ProductId"" = p.""Id""
            LEFT JOIN
                (SELECT
                    std.""ProductId"" AS ""ProductId"",
                    SUM(std.""Output"") AS ""OutputQuantity""
                FROM ""StockTransactionDetails"" std
                WHERE std.""ReceiptId"" is NULL
                GROUP BY std.""ProductId"") aa ON aa.""ProductId"" = p.""Id""
            LEFT JOIN
                (SELECT
                    std.""ProductId"" AS ""ProductId"",
                    SUM(std.""Quantity"") AS ""InputQuantity""
                FROM ""StockTransactionDetails"" std
                    LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                    LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
                WHERE st.""ReceiptType"" IN ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                GROUP BY std.""ProductId"") b ON b.""ProductId"" = p.""Id""
            LEFT JOIN
                (SELECT
                    std.""ProductId"" AS ""ProductId"",
                    SUM(std.""Entry"") AS ""InputQuantity""
                FROM ""StockTransactionDetails"" std
                WHERE std.""ReceiptId"" is NULL
                GROUP BY std.""ProductId"") bb ON bb.""ProductId"" = p.""Id""
        ) pp
        ";

    /// <summary>
    /// Lists every customer with group, province and district names, debt and receivable totals
    /// from CustomerTransactions, and the unpaid installment amount. LastActivityDate is the latest
    /// CustomerTransactions DocumentDate not after the current time. LastTransactionDate is the
    /// latest CaseTransactions date. Balance is debt minus receivable with missing sums as 0, while
    /// TotalDebt and TotalReceivable themselves can come back NULL. InstallmentBalance adds the
    /// unpaid part of each installment in plans not Closed or Canceled, and overpaid installments
    /// count as 0. InstallableBalance is Balance minus that, floored at 0: debt 1000, receivable
    /// 300 and installments 500 give 200, while installments of 800 give 0.
    /// </summary>
    public string CustomerListQuery => @"
        WITH 
            dt AS (SELECT Max(ctx.""DocumentDate"") AS ""LastActivityDate"",ctx.""CustomerId"" AS ""CustomerId"" FROM ""CustomerTransactions"" ctx WHERE ctx.""DocumentDate"" <= CURRENT_TIMESTAMP GROUP BY ctx.""CustomerId""),
        	td AS (SELECT Max(ctx.""TransactionDate"") AS ""LastTransactionDate"",ctx.""CustomerId"" AS ""CustomerId"" FROM ""CaseTransactions"" ctx GROUP BY ctx.""CustomerId"")
        SELECT 
	        c.*,
	        cg.""GroupName"" AS ""CustomerGroupName"", 
            p.""Name"" AS ""ProvinceName"",
            d.""Name"" AS ""DistrictName"",
	        a.""TotalDebt"",
	        b.""TotalReceivable"",
            (COALESCE(a.""TotalDebt"", 0)-COALESCE(b.""TotalReceivable"", 0)) AS ""Balance"",
            COALESCE(ib.""InstallmentBalance"", 0) AS ""InstallmentBalance"",
            CASE
                WHEN COALESCE(a.""TotalDebt"", 0) - COALESCE(b.""TotalReceivable"", 0) - COALESCE(ib.""InstallmentBalance"", 0) > 0
                THEN COALESCE(a.""TotalDebt"", 0) - COALESCE(b.""TotalReceivable"", 0) - COALESCE(ib.""InstallmentBalance"", 0)
                ELSE 0
            END AS ""InstallableBalance"",
	        dt.""LastActivityDate"",
	        td.""LastTransactionDate""
        FROM ""Customers"" c 
             LEFT JOIN ""CustomerGroups"" cg ON cg.""Id"" = c.""CustomerGroupId""
             LEFT JOIN ""Provinces"" p ON p.""Id"" = c.""ProvinceId""
             LEFT JOIN ""Districts"" d ON d.""Id"" = c.""DistrictId""
             LEFT JOIN dt ON dt.""CustomerId"" = c.""Id""
             LEFT JOIN td ON td.""CustomerId"" = c.""Id""
        LEFT JOIN 
	        (SELECT 
		        ct.""CustomerId"" AS ""CustomerId"",
		        SUM(ct.""Debt"") AS ""TotalDebt""
	        FROM ""CustomerTransactions"" ct
	        GROUP BY ct.""CustomerId"") a ON a.""CustomerId"" = c.""Id""
        LEFT JOIN 
	        (SELECT
		        ct.""CustomerId"" AS ""CustomerId"", 
		        SUM(ct.""Receivable"") AS ""TotalReceivable""
	        FROM ""CustomerTransactions"" ct
            GROUP BY ct.""CustomerId"") b ON b.""CustomerId"" = c.""Id""
        LEFT JOIN
            (SELECT
                i.""CustomerId"" AS ""CustomerId"",
                SUM(CASE WHEN i.""Amount"" > i.""PaidAmount"" THEN i.""Amount"" - i.""PaidAmount"" ELSE 0 END) AS ""InstallmentBalance""
            FROM ""Installments"" i
                INNER JOIN ""InstallmentPlans"" ip ON ip.""Id"" = i.""InstallmentPlanId""
            WHERE ip.""InstallmentPlanStatus"" NOT IN ('Closed', 'Canceled')
            GROUP BY i.""CustomerId"") ib ON ib.""CustomerId"" = c.""Id""
        ";

    /// <summary>
    /// Customer transactions joined to their source. ReceiptId holds a prefix followed by the
    /// source row's id: 'Kasa' plus a CaseTransactions Id, or 'Fatura' plus a StockTransactions Id.
    /// Both joins rebuild that text with CONCAT to match, so a row gains case-definition fields or
    /// an invoice number depending on its prefix, and the other side stays NULL.
    /// </summary>
    public string CustomerTransactionListQuery => @"
	    SELECT 
		    ct.*,
		    ct2.""CaseDefinitionId"", 
		    cd.""CaseName"" AS ""CaseDefinitionName"",
            c.""CustomerName"",
            st.""InvoiceNumber"" AS ""InvoiceNumber""
	    FROM ""CustomerTransactions"" ct 
	        LEFT JOIN ""Customers"" c ON c.""Id"" = ct.""CustomerId""
		    LEFT JOIN ""CaseTransactions"" ct2 ON CONCAT('Kasa',ct2.""Id"") = ct.""ReceiptId""
            LEFT JOIN ""CaseDefinitions"" cd ON cd.""Id"" = ct2.""CaseDefinitionId"" 
            LEFT JOIN ""StockTransactions"" st ON CONCAT('Fatura', st.""Id"") = ct.""ReceiptId""
        ";

    /// <summary>
    /// Customer activities with the customer name attached. Activities without a matching customer
    /// are kept with a NULL name.
    /// </summary>
    public string CustomerActivityListQuery => @"
        SELECT
            ca.*,
            c.""CustomerName"" AS ""CustomerName""
        FROM ""CustomerActivities"" ca
            LEFT JOIN ""Customers"" c ON c.""Id"" = ca.""CustomerId""
        ";

    /// <summary>
    /// Case transactions with customer, transaction-group and case names added through left joins,
    /// so missing references give NULLs rather than dropping rows.
    /// </summary>
    public string CaseTransactionListQuery => @"
        SELECT 
	        ct.*,
	        c.""CustomerName"",
	        ctg.""GroupName"" AS ""CaseTransactionGroupName"",
	        cd.""CaseName""
        FROM ""CaseTransactions"" ct
	        LEFT JOIN ""Customers"" c ON c.""Id"" = ct.""CustomerId""
	        LEFT JOIN ""CaseTransactionGroups"" ctg ON ctg.""Id"" = ct.""CaseTransactionGroupId""
	        LEFT JOIN ""CaseDefinitions"" cd ON cd.""Id"" = ct.""CaseDefinitionId""
        ";

    /// <summary>
    /// Lists every case definition with inflow (summed Debt) and outflow (summed Receivable) inside
    /// the optional range, and LastBalance over all of its transactions regardless of dates.
    /// </summary>
    public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate)
    {
        // With no fixed predicate in this WHERE, the keyword is emitted only when a date is given,
        // and AND only when both are. Start alone gives WHERE date >= start; both give WHERE date
        // >= start AND date < end. Definitions with no transactions in the range get NULL
        // CaseInput, CaseOutput and CaseBalance, because the subtraction is not coalesced.
        return $@"
        SELECT
	        cd.""Id"",
            cd.""Code"",
	        cd.""CaseName"",
	        cd.""IsActive"",
	        a.""CaseInput"" AS ""CaseInput"",
	        a.""CaseOutput"" AS ""CaseOutput"",
	        (a.""CaseInput""-a.""CaseOutput"") AS ""CaseBalance"",
            (SELECT SUM(ctx.""Debt"")-SUM(ctx.""Receivable"") FROM ""CaseTransactions"" ctx WHERE ctx.""CaseDefinitionId"" = cd.""Id"") AS ""LastBalance""
        FROM ""CaseDefinitions"" cd
	        LEFT JOIN
		        (SELECT
			        ct.""CaseDefinitionId"" AS ""CaseDefinitionId"",
			        SUM(ct.""Debt"") AS ""CaseInput"",
			        SUM(ct.""Receivable"") AS ""CaseOutput""
		        FROM ""CaseTransactions"" ct
                {(!startDate.HasValue && !endDate.HasValue ? "" : "WHERE")}
                    {(!startDate.HasValue ? "" : "ct.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "'" + (endDate.HasValue ? " AND" : ""))}
                    {(!endDate.HasValue ? "" : "ct.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "'")}
		        GROUP BY ct.""CaseDefinitionId"") a ON a.""CaseDefinitionId"" = cd.""Id""
        ";
    }

    /// <summary>
    /// Stock movement lines with their receipt type, customer and shipment status, optionally
    /// filtered by whole-day range and by product.
    /// </summary>
    public string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, Guid? productId)
    {
        // WHERE is emitted only if some filter is present, and each fragment appends AND only when
        // a later filter follows. End date plus product gives WHERE date < end AND ProductId =
        // 'guid'; product alone gives just the ProductId test. The Guid is written in its default
        // string form inside quotes. Lines with no ReceiptId are kept, with NULL receipt fields.
        return $@"
        SELECT 
	        std.""Id"",
	        std.""TransactionDate"",
	        std.""ReceiptId"",
	        st.""ReceiptType"",
	        p.""Id"" AS ""ProductId"", 
	        std.""UserName"",
	        std.""UnitType"",
	        std.""UnitPrice"",
	        c.""CustomerName"",
	        p.""ProductName"",
	        p.""ShortName"",
	        std.""Entry"",
	        std.""Output"",
	        std.""Total"",
	        st.""ShipmentStatus""
        FROM ""StockTransactionDetails"" std 
	        LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
	        LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId"" 
	        LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
        {(!startDate.HasValue && !endDate.HasValue && !productId.HasValue ? "" : "WHERE")}
            {(!startDate.HasValue ? "" : "std.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "'" + (endDate.HasValue || productId.HasValue ? " AND" : ""))}
            {(!endDate.HasValue ? "" : "std.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "'" + (productId.HasValue ? " AND" : ""))}
            {(!productId.HasValue ? "" : $"std.\"ProductId\" = '{productId.Value}'")}
        ";
    }

    /// <summary>
    /// Returns query text for the debt, receivable and balance of one case definition, over all its
    /// transactions before the start of lastDate's day, or over all of them when lastDate is null.
    /// </summary>
    public string GetCashCaseCumulativeBalanceAsync(DateTime ? lastDate, Guid caseDefinitionId)
    {
        // The interpolation hole {"{0}"} writes the literal text {0} into the query in place of
        // the case definition id. The string must have that placeholder substituted before it
        // runs. The LEFT JOIN to CaseDefinitions leaves CaseName and Id NULL if the definition row
        // is missing.
        return $@"
        SELECT 
            ka.""Id"",
	        ka.""CaseName"", 
	        x.""TotalDebt"", 
	        x.""TotalReceivable"", 
	        (x.""TotalDebt"" - x.""TotalReceivable"") AS ""Balance"" 
        FROM 
	        (SELECT 
		        k.""CaseDefinitionId"" AS ""CaseDefinitionId"", 
		        SUM(k.""Debt"") AS ""TotalDebt"", 
		        SUM(k.""Receivable"") AS ""TotalReceivable""
	        FROM ""CaseTransactions"" k 
        {(!lastDate.HasValue ? "" : "WHERE")}
            {(!lastDate.HasValue ? "" : "k.\"TransactionDate\" <'" + lastDate.Value.Date.ToISO8601String() + "'")}
	        GROUP BY k.""CaseDefinitionId"") AS x
        LEFT JOIN ""CaseDefinitions"" ka ON ka.""Id""=x.""CaseDefinitionId""
        WHERE x.""CaseDefinitionId"" = {"{0}"}
        ";
    }

    /// <summary>
    /// Debt, receivable and balance per case definition, counting only Collection and Expense
    /// transactions in the optional whole-day range.
    /// </summary>
    public string GetCaseBalanceQuery(DateTime ? startDate, DateTime ? endDate, Guid ? caseDefinitionId)
    {
        // The date fragments end in AND because the TransactionType test always closes the inner
        // WHERE. In the outer WHERE, a given caseDefinitionId adds a literal {0} placeholder that
        // must be substituted, not the id itself. The fixed ka.Id IS NOT NULL test drops totals
        // whose case definition row no longer exists.
        return $@"
        SELECT 
            ka.""Id"",
	        ka.""CaseName"",
	        x.""TotalDebt"",
	        x.""TotalReceivable"", 
	        (x.""TotalDebt"" - x.""TotalReceivable"") AS ""Balance"" 
        FROM 
	        (SELECT 
		        k.""CaseDefinitionId"" AS ""CaseDefinitionId"", 
		        SUM(k.""Debt"") AS ""TotalDebt"", 
		        SUM(k.""Receivable"") AS ""TotalReceivable""
		        FROM ""CaseTransactions"" k 
                WHERE
                    {(!startDate.HasValue ? "" : "k.\"TransactionDate\" >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                    {(!endDate.HasValue ? "" : "k.\"TransactionDate\" <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
			        k.""TransactionType"" IN ('Collection','Expense')
		        GROUP BY k.""CaseDefinitionId"") AS x
        LEFT JOIN ""CaseDefinitions"" ka ON ka.""Id""=x.""CaseDefinitionId""
        WHERE
            {(!caseDefinitionId.HasValue ? "" : "x.\"CaseDefinitionId\" = {0} AND")}
            ka.""Id"" IS NOT NULL
        ";
    }

    /// <summary>
    /// Reminders with their linked stock transaction's document and shipment fields and that
    /// transaction's customer name. A reminder whose TransactionId matches no transaction is still
    /// returned, with those fields NULL.
    /// </summary>
    public string ReminderListQuery => @"
        SELECT 
	        r.""Id"",
	        r.""RemindingDate"",
	        r.""Remark"",
	        r.""OrderNumber"",
	        r.""TransactionId"",
	        r.""Province"",
	        r.""District"",
	        r.""Village"",
	        r.""Neighbourhood"",
	        c.""CustomerName"",
	        st.""DocumentNumber"",
	        st.""ShipmentDate"",
	        st.""ShipmentRemark"",
	        st.""ShipmentStatus""
        FROM ""Reminders"" r 
	        LEFT JOIN ""StockTransactions"" st ON st.""Id"" = r.""TransactionId"" 
	        LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
        ";

    /// <summary>
    /// Plain unfiltered listing of the named Files columns.
    /// </summary>
    public string FileListQuery => @"
        SELECT 
            f.""Id"",
            f.""FileTitle"",
            f.""FileName"",
            f.""FileGroupId"",
            f.""FileDescription"",
            f.""FileSize"",
            f.""MimeType"",
            f.""FileExtension"",
            f.""FileModificationTime"",
            f.""DisplayOrder"",
            f.""ThumbnailContent"",
            f.""ReferenceTable"",
            f.""ReferenceId"",
            f.""IsActive"",
            f.""IsDefault""
        FROM ""Files"" f 
        ";

    /// <summary>
    /// Lists every installment plan with its customer name and how much has been paid. PaidAmount
    /// sums PaidAmount over the plan's installments and is 0 when there are none. RemainingAmount
    /// is TotalAmount minus that, so a plan of 1200 with 450 paid shows 750.
    /// </summary>
    public string InstallmentPlanListQuery => @"
        SELECT
            ip.""Id"",
            ip.""CustomerId"",
            c.""CustomerName"",
            ip.""DocumentNumber"",
            ip.""SourceType"",
            ip.""SourceId"",
            ip.""InstallmentPlanStatus"",
            ip.""TransactionDate"",
            ip.""InstallmentCount"",
            ip.""FirstInstallmentDate"",
            ip.""Description"",
            ip.""InstallmentIntervalMonthCount"",
            ip.""InstallmentIntervalDayCount"",
            ip.""InstallmentAmount"",
            ip.""ApplyLateFee"",
            ip.""MinimumRemainder"",
            ip.""TotalRemainder"",
            ip.""RemainderCollectionMonth"",
            ip.""UserName"",
            ip.""TotalAmount"",
            COALESCE(paid.""PaidAmount"", 0) AS ""PaidAmount"",
            ip.""TotalAmount"" - COALESCE(paid.""PaidAmount"", 0) AS ""RemainingAmount""
        FROM ""InstallmentPlans"" ip
            LEFT JOIN ""Customers"" c ON c.""Id"" = ip.""CustomerId""
            LEFT JOIN (
                SELECT i.""InstallmentPlanId"", SUM(i.""PaidAmount"") AS ""PaidAmount""
                FROM ""Installments"" i
                GROUP BY i.""InstallmentPlanId""
            ) paid ON paid.""InstallmentPlanId"" = ip.""Id""
        ";

    /// <summary>
    /// One row per installment with its remaining amount, plan description, customer name (empty
    /// string when missing) and the customer's latest bulk SMS. RemainingAmount is not floored, so
    /// an overpaid installment shows a negative value.
    /// </summary>
    public string InstallmentListQuery => @"
        SELECT
            i.""Id"",
            i.""InstallmentPlanId"",
            ip.""Description"",
            i.""CustomerId"",
            COALESCE(c.""CustomerName"", '') AS ""CustomerName"",
            i.""DocumentNumber"",
            i.""OrderNumber"",
            i.""DueDate"",
            i.""Amount"",
            i.""PaidAmount"",
            i.""Amount"" - i.""PaidAmount"" AS ""RemainingAmount"",
            i.""InstallmentStatus"",
            i.""Notes"",
            lm.""LastMessageContent"",
            lm.""LastMessageDate""
        FROM ""Installments"" i
            LEFT JOIN ""InstallmentPlans"" ip ON ip.""Id"" = i.""InstallmentPlanId""
            LEFT JOIN ""Customers"" c ON c.""Id"" = i.""CustomerId""
            LEFT JOIN (
                SELECT
                    bmi.""CustomerId"",
                    bmi.""MessageContent"" AS ""LastMessageContent"",
                    bmi.""LastSendAttemptDate"" AS ""LastMessageDate"",
                    ROW_NUMBER() OVER (PARTITION BY bmi.""CustomerId"" ORDER BY bmi.""LastSendAttemptDate"" DESC NULLS LAST, bmi.""Id"" DESC) AS ""RowNumber""
                FROM ""BulkShortMessageItems"" bmi
                WHERE bmi.""CustomerId"" > 0
            ) lm ON lm.""CustomerId"" = i.""CustomerId"" AND lm.""RowNumber"" = 1
        ";

    /// <summary>
    /// One summary row per customer with overdue installments: how many, the total unpaid, and the
    /// oldest due date, as of referenceDate.
    /// </summary>
    public string OverdueInstallmentListQuery(DateTime referenceDate)
    {
        // An installment counts only if its status is Pending_PastDue or Pending_PartiallyPaid,
        // its DueDate is before midnight of the reference day, and something is still unpaid. An
        // installment due later on the reference day is therefore not counted. The INNER JOIN
        // drops installments with no matching customer. All selected customer columns are listed
        // in GROUP BY so they can appear next to the aggregates.
        return $@"
        SELECT
            c.""Id"",
            c.""CustomerName"",
            c.""MobilePhone"",
            c.""PhoneNumber"",
            c.""PhoneNumber2"",
            c.""FaxNumber"",
            c.""CustomerType"",
            c.""CustomerStatu"",
            COUNT(i.""Id"") AS ""OverdueCount"",
            SUM(i.""Amount"" - i.""PaidAmount"") AS ""Balance"",
            MIN(i.""DueDate"") AS ""OldestDueDate""
        FROM ""Installments"" i
            INNER JOIN ""Customers"" c ON c.""Id"" = i.""CustomerId""
        WHERE i.""InstallmentStatus"" IN ('Pending_PastDue', 'Pending_PartiallyPaid')
            AND i.""DueDate"" < '{referenceDate.Date.ToISO8601String()}'
            AND i.""Amount"" - i.""PaidAmount"" > 0
        GROUP BY c.""Id"", c.""CustomerName"", c.""MobilePhone"", c.""PhoneNumber"", c.""PhoneNumber2"", c.""FaxNumber"", c.""CustomerType"", c.""CustomerStatu""
        ";
    }

    /// <summary>
    /// Per-installment version of the overdue summary, with the same three filters, one row for
    /// each qualifying installment.
    /// </summary>
    public string OverdueInstallmentDetailListQuery(DateTime referenceDate)
    {
        // Rows are ordered by DueDate ascending, so the oldest debts come first. Balance here is
        // the single installment's unpaid amount, not a per-customer total.
        return $@"
        SELECT
            i.""Id"",
            i.""CustomerId"",
            c.""CustomerName"",
            c.""MobilePhone"",
            c.""PhoneNumber"",
            c.""PhoneNumber2"",
            c.""FaxNumber"",
            c.""CustomerType"",
            c.""CustomerStatu"",
            i.""DocumentNumber"",
            i.""OrderNumber"",
            i.""DueDate"",
            i.""Amount"",
            i.""PaidAmount"",
            i.""Amount"" - i.""PaidAmount"" AS ""Balance""
        FROM ""Installments"" i
            INNER JOIN ""Customers"" c ON c.""Id"" = i.""CustomerId""
        WHERE i.""InstallmentStatus"" IN ('Pending_PastDue', 'Pending_PartiallyPaid')
            AND i.""DueDate"" < '{referenceDate.Date.ToISO8601String()}'
            AND i.""Amount"" - i.""PaidAmount"" > 0
        ORDER BY i.""DueDate""
        ";
    }
}
