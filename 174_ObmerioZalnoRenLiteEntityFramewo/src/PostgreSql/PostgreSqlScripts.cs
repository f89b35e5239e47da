/*
 * Builds PostgreSQL SELECT statements as strings for reports, lists and balances over stock,
 * customer, case, reminder and file tables; none of them is run here. Identifiers are
 * double-quoted to match mixed-case table and column names. Date-range members insert optional
 * bounds as quoted literals taken from the date part, with the start inclusive and the end
 * exclusive. No member holds state, so members can be called in any order.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.PostgreSql;

/// <summary>
/// PostgreSQL form of ISqlScriptsService. The class has no fields, so an instance carries nothing
/// between calls.
/// </summary>
public class PostgreSqlScripts : ISqlScriptsService
{
    /// <summary>
    /// Sales totals per product group: sums the detail-line Total of lines whose receipt is a
    /// SalesInvoice, grouped by group name. Because the joins are LEFT joins, lines whose product
    /// or group is missing add up under a null GroupName row.
    /// </summary>
    public string ProductGroupTotalsQuery(DateTime? startDate,DateTime? endDate)
    {
        // The WHERE always has the ReceiptType condition, so each optional date filter ends in AND
        // and can become an empty string without breaking the syntax. Both bounds use .Date: a
        // start on any afternoon becomes that day's midnight and is inclusive, while the end is
        // exclusive at its own midnight, so a start and end on the same day select nothing.
        // Details without a StockTransactions row are dropped, since their null ReceiptType fails
        // the equality.
        return($@"
         SELECT
             pg.""GroupName"" AS ""ProductGroupName"",
             SUM(std.""Total"") AS ""GroupTotal""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""ProductGroups"" pg ON pg.""Id"" = p.""ProductGroupId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(startDate==null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate==null ? string.Empty :$"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.""ReceiptType""='SalesInvoice'
         GROUP BY pg.""GroupName""
        ");
    }
    /// <summary>
    /// Same shape as ProductGroupTotalsQuery, but grouped by brand name through
    /// Products.ProductBrandId instead of the product group.
    /// </summary>
    public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Date bounds follow the same pattern: optional, each closed by AND, start inclusive and
        // end exclusive at midnight, with the SalesInvoice check always last.
        return ($@"
         SELECT
             pb.""BrandName"" AS ""ProductBrandName"",
             SUM(std.""Total"") AS ""BrandTotal""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""ProductBrands"" pb ON pb.""Id"" = p.""ProductBrandId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
              {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.""ReceiptType""='SalesInvoice'
         GROUP BY pb.""BrandName""
        ");
    }
    /// <summary>
    /// Totals per product and unit price. A product sold at 10 on three lines of quantity 2, and at
    /// 12 on one line of quantity 5, yields two rows (10 with quantity 6, and 12 with quantity 5)
    /// because UnitPrice is in the GROUP BY.
    /// </summary>
    public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // TotalAmount sums the stored line Totals rather than multiplying UnitPrice by
        // TotalQuantity, so the two agree only when every line's Total does.
        return($@"
         SELECT
             p.""ProductName"" AS ""ProductName"",
             std.""UnitPrice"" AS ""UnitPrice"",
             SUM(std.""Quantity"") AS ""TotalQuantity"",
             SUM(std.""Total"") AS ""TotalAmount""
         FROM ""StockTransactionDetails"" std
             LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
             LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
         WHERE
             {(startDate==null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
             {(endDate==null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.""ReceiptType""='SalesInvoice'
         GROUP BY p.""ProductName"", std.""UnitPrice""
        ");
    }
    /// <summary>
    /// Works at receipt level: sums the header GrandTotal from StockTransactions, not detail lines,
    /// and filters on the header's own TransactionDate.
    /// </summary>
    public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Only SalesInvoice receipts pass, so ReceiptType is the same on every row and the
        // grouping in effect splits each customer's total by PaymentType. A customer with cash
        // receipts of 100 and 50 and one credit receipt of 70 gets rows of 150 and 70. Receipts
        // with no customer are grouped under a null CustomerName.
        return($@"
         SELECT
             c.""CustomerName"" AS ""CustomerName"",
             st.""ReceiptType"" AS ""ReceiptType"",
             st.""PaymentType"" AS ""PaymentType"",
             SUM(st.""GrandTotal"") AS ""Total""
         FROM ""StockTransactions"" st
             LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
         WHERE
             {(startDate == null ? string.Empty : $"st.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
              {(endDate == null ? string.Empty : $"st.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
             st.""ReceiptType""='SalesInvoice'
         GROUP BY st.""ReceiptType"", st.""PaymentType"", c.""CustomerName""
        ");
    }
    /// <summary>
    /// Lists every product group with two amounts, each from its own derived table joined on the
    /// group Id. BuyingAmount covers purchase, temporary purchase and sales return receipts;
    /// SellingAmount covers sales, temporary sales and purchase return receipts. A group with no
    /// matching lines still appears, with null amounts rather than zero.
    /// </summary>
    public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Both subqueries insert the same optional date bounds, so buying and selling cover the
        // same window. In each, the IN list is the fixed closing condition that lets every bound
        // end in AND.
        return($@"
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
                     {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                     {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.""ProductGroupId"") b ON b.""ProductGroupId"" = pg.""Id""
        ");
    }
    /// <summary>
    /// Same buying and selling split as ProductGroupBusinessAmountTotalsQuery, but each line is
    /// assigned through its receipt's customer and that customer's CustomerGroupId instead of
    /// through the product.
    /// </summary>
    public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Lines whose receipt has no customer, or whose customer has no group, sum under a null
        // CustomerGroupId in the subqueries. A null never equals cg.Id, so those amounts do not
        // appear in any result row.
        return ($@"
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
                     {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                     {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                     {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
                     st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.""CustomerGroupId"") b ON b.""CustomerGroupId"" = cg.""Id""
        ");
    }
    /// <summary>
    /// Brand version of the business amount totals: every ProductBrands row, with buying and
    /// selling sums grouped by the product's ProductBrandId.
    /// </summary>
    public string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate)
    {
        // Uses the same receipt-type lists and the same optional date bounds as the product group
        // and customer group versions.
        return ($@"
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
                       {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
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
                       {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                       {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
                       st.""ReceiptType"" IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.""ProductBrandId"") b ON b.""ProductBrandId"" = pb.""Id""
        ");
    }
    /// <summary>
    /// Row-level sales report with no parameters: one row per detail line on a SalesInvoice
    /// receipt, with product, group and customer names joined in.
    /// </summary>
    public string SalesReportQuery
    {
        get
        {
            // Cost and Balance are computed per line from the BuyPrice read from Products when the
            // query runs. A line with Quantity 8, Total 120 and BuyPrice 10 gives a Cost of 80 and
            // a Balance of 40. If the product row is missing, BuyPrice is null and both computed
            // columns are null.
            return (@"
        SELECT
            std.""Id"",
            p.""ProductName"",
            p.""BuyPrice"",
            std.""UnitPrice"",
            std.""UnitType"",
            std.""Quantity"",
            std.""Total"",
            (p.""BuyPrice"" * std.""Quantity"") AS ""Cost"",
            std.""Total"" - (p.""BuyPrice"" * std.""Quantity"") AS ""Balance"",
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
        WHERE st.""ReceiptType""='SalesInvoice'
        ");
        }
    }
    /// <summary>
    /// Every product with its group and brand data, plus stock quantities built from four derived
    /// tables keyed by ProductId.
    /// </summary>
    public string ProductListQuery
    {
        get
        {
            // Output is the quantity on sales, temporary sales and purchase return receipts (a)
            // plus the Output column of detail lines with no ReceiptId (aa). Input is the quantity
            // on purchase, temporary purchase and sales return receipts (b) plus the Entry column
            // of receipt-less lines (bb). COALESCE turns each missing side into 0. A product with
            // 50 bought, 5 entered directly, 20 sold and 3 put out directly shows InputQuantity
            // 55, OutputQuantity 23 and BalanceQuantity 32; a product with no movement shows 0, 0
            // and 0.
            return (@"
         SELECT
             p.*,
             pg.""GroupName"" AS ""ProductGroupName"", 
             pg.""IsActive"" AS ""ProductGroupIsActive"",
             pb.""BrandName"" AS ""ProductBrandName"", 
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
                GROUP BY std.""ProductId"") a ON a.""ProductId""=p.""Id""
             LEFT JOIN 
               	(SELECT 
	               		std.""ProductId"" AS ""ProductId"",
	            		SUM(std.""Output"") AS ""OutputQuantity"" 
	            	FROM ""StockTransactionDetails"" std 
	            	WHERE std.""ReceiptId"" is NULL 
	            	GROUP BY std.""ProductId"") aa ON aa.""ProductId""=p.""Id""
             LEFT JOIN
                (SELECT 
                    std.""ProductId"" AS ""ProductId"",
                    SUM(std.""Quantity"") AS ""InputQuantity""
                FROM ""StockTransactionDetails"" std
                    LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
                    LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId""
                WHERE st.""ReceiptType"" in ('PurchaseInvoice','TemporaryPurchaseInvoice','SalesReturnInvoice')
                GROUP BY std.""ProductId"") b ON b.""ProductId""=p.""Id""
             LEFT JOIN 
               	(SELECT 
	               		std.""ProductId"" AS ""ProductId"",
	               		SUM(std.""Entry"") AS ""InputQuantity"" 
	               	FROM ""StockTransactionDetails"" std 
	               	WHERE std.""ReceiptId"" is NULL
	               	GROUP BY std.""ProductId"") bb ON bb.""ProductId""=p.""Id""
        ");
        }
    }
    /// <summary>
    /// Every customer with its group name, debt and receivable totals from CustomerTransactions,
    /// and two latest dates. The dt CTE gives the newest DocumentDate from CustomerTransactions and
    /// the td CTE the newest TransactionDate from CaseTransactions, both grouped by CustomerId.
    /// </summary>
    public string CustomerListQuery
    {
        get
        {
            // Balance is TotalDebt minus TotalReceivable with no COALESCE, so a debt of 900 and a
            // receivable of 400 give 500. A customer with no CustomerTransactions rows gets null
            // for both totals and for Balance. The date columns are likewise null when the
            // customer has no rows in the matching table.
            return(@"
        WITH 
        	dt AS (SELECT Max(ctx.""DocumentDate"") AS ""LastActivityDate"",ctx.""CustomerId"" AS ""CustomerId"" FROM ""CustomerTransactions"" ctx GROUP BY ctx.""CustomerId""),
        	td AS (SELECT Max(ctx.""TransactionDate"") AS ""LastTransactionDate"",ctx.""CustomerId"" AS ""CustomerId"" FROM ""CaseTransactions"" ctx GROUP BY ctx.""CustomerId"")
        SELECT 
	        c.*,
	        cg.""GroupName"" AS ""CustomerGroupName"", 
	        a.""TotalDebt"",
	        b.""TotalReceivable"",
	        (a.""TotalDebt""-b.""TotalReceivable"") AS ""Balance"",
	        dt.""LastActivityDate"",
	        td.""LastTransactionDate""
        FROM ""Customers"" c 
             LEFT JOIN ""CustomerGroups"" cg ON cg.""Id"" = c.""CustomerGroupId""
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
        ");
        }
    }
    /// <summary>
    /// Customer transaction rows with the customer name and, where one can be matched, the case
    /// definition behind them.
    /// </summary>
    public string CustomerTransactionListQuery
    {
        get
        {
            // The case link compares the text 'Kasa' joined with a CaseTransactions Id against the
            // customer transaction's ReceiptId. Only rows whose ReceiptId has exactly that form
            // pick up CaseDefinitionId and CaseDefinitionName; all others get nulls.
            return (@"
	    SELECT 
		    ct.*,
		    ct2.""CaseDefinitionId"", 
		    cd.""CaseName"" AS ""CaseDefinitionName"",
            c.""CustomerName""
	    FROM ""CustomerTransactions"" ct 
	        LEFT JOIN ""Customers"" c ON c.""Id"" = ct.""CustomerId""
		    LEFT JOIN ""CaseTransactions"" ct2 ON CONCAT('Kasa',ct2.""Id"") = ct.""ReceiptId""
		    LEFT JOIN ""CaseDefinitions"" cd ON cd.""Id"" = ct2.""CaseDefinitionId"" 
        ");
        }
    }
    /// <summary>
    /// Every case transaction with the customer name, transaction group name and case name looked
    /// up by their Ids, with no filtering or grouping.
    /// </summary>
    public string CaseTransactionListQuery
    { 
        get 
        {
            return (@"
        SELECT 
	        ct.*,
	        c.""CustomerName"",
	        ctg.""GroupName"" AS ""CaseTransactionGroupName"",
	        cd.""CaseName""
        FROM ""CaseTransactions"" ct
	        LEFT JOIN ""Customers"" c ON c.""Id"" = ct.""CustomerId""
	        LEFT JOIN ""CaseTransactionGroups"" ctg ON ctg.""Id"" = ct.""CaseTransactionGroupId""
	        LEFT JOIN ""CaseDefinitions"" cd ON cd.""Id"" = ct.""CaseDefinitionId""
        ");
        }
    }    
    /// <summary>
    /// Every case definition with its input, output and balance inside an optional date window.
    /// LastBalance is added from all of that definition's case transactions, whatever the window.
    /// </summary>
    public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate)
    {
        // There is no fixed condition after the bounds here, so the WHERE keyword is emitted only
        // when a bound exists, and the start bound adds AND only when an end bound follows. With
        // only an end date, the text reads WHERE followed by just the end comparison. With Debt of
        // 500 and Receivable of 200 in the window, CaseInput is 500, CaseOutput 200 and
        // CaseBalance 300. CaseBalance is null for a definition with no rows in the window, while
        // LastBalance can still hold a value.
        return($@"
        SELECT
	        cd.""Id"",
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
                {(startDate==null && endDate==null ? string.Empty : "WHERE")}
                    {(startDate == null ? string.Empty : $"ct.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}'{(endDate == null ? string.Empty : " AND")}")}
                    {(endDate == null ? string.Empty : $"ct.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}'")}
		        GROUP BY ct.""CaseDefinitionId"") a ON a.""CaseDefinitionId"" = cd.""Id""
        ");
    }
    /// <summary>
    /// Detail-level stock movement listing with receipt type, customer and shipment status,
    /// filtered by any mix of start date, end date and product.
    /// </summary>
    public string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, int? productId)
    {
        // Each filter adds AND only when a later filter is present, and WHERE is emitted only when
        // at least one filter is given. For a start date and productId 7 with no end date, the
        // start piece sees productId set and adds AND, the end piece is empty, and the text
        // becomes WHERE, the start comparison, AND, then ProductId = '7'. With nothing set, all
        // lines are returned. The quoted product Id literal is resolved by PostgreSQL to the
        // integer column's type.
        return($@"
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
	        std.""Entry"",
	        std.""Output"",
	        std.""Total"",
	        st.""ShipmentStatus""
        FROM ""StockTransactionDetails"" std 
	        LEFT JOIN ""Products"" p ON p.""Id"" = std.""ProductId""
	        LEFT JOIN ""StockTransactions"" st ON st.""Id"" = std.""ReceiptId"" 
	        LEFT JOIN ""Customers"" c ON c.""Id"" = st.""CustomerId""
        {(startDate == null && endDate == null && productId==null ? string.Empty : "WHERE")}
            {(startDate == null ? string.Empty : $"std.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}'{(endDate == null && productId == null ? string.Empty : " AND")}")}
            {(endDate == null ? string.Empty : $"std.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}'{(productId == null ? string.Empty : " AND")}")}
            {(productId==null ? string.Empty : $"std.\"ProductId\" = '{productId.Value}'")}
        ");
    }
    /// <summary>
    /// Builds the text for the running balance of one case definition. It uses all of that
    /// definition's case transactions dated before lastDate's midnight, or all of them when
    /// lastDate is null.
    /// </summary>
    public string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, int caseDefinitionId)
    {
        // The derived table sums every definition, and the outer WHERE then keeps only
        // caseDefinitionId, which is inserted as a bare integer. With Debt totalling 1000 and
        // Receivable 350, the Balance is 650. A definition with no transactions before the cutoff
        // yields no row at all rather than a zero balance.
        return($@"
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
        {(lastDate == null ? string.Empty : "WHERE")}
            {(lastDate == null ? string.Empty : $"k.\"TransactionDate\" <'{lastDate.Value.Date.ToISO8601String()}'")}
	        GROUP BY k.""CaseDefinitionId"") AS x
        LEFT JOIN ""CaseDefinitions"" ka ON ka.""Id""=x.""CaseDefinitionId""
        WHERE x.""CaseDefinitionId"" = {caseDefinitionId}
        ");
    }
    /// <summary>
    /// Balances per case definition, counting only Collection and Expense transactions, within an
    /// optional window and optionally for a single definition.
    /// </summary>
    public string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, int? caseDefinitionId)
    {
        // The TransactionType list closes the inner WHERE and ka.Id IS NOT NULL closes the outer
        // one, so every optional piece can end in AND. The outer condition also drops sums whose
        // CaseDefinitionId has no CaseDefinitions row. When caseDefinitionId is null, one row
        // comes back for each definition that has matching transactions.
        return ($@"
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
                    {(startDate == null ? string.Empty : $"k.\"TransactionDate\" >='{startDate.Value.Date.ToISO8601String()}' AND")}
                    {(endDate == null ? string.Empty : $"k.\"TransactionDate\" <'{endDate.Value.Date.ToISO8601String()}' AND")}
			        k.""TransactionType"" IN ('Collection','Expense')
		        GROUP BY k.""CaseDefinitionId"") AS x
        LEFT JOIN ""CaseDefinitions"" ka ON ka.""Id""=x.""CaseDefinitionId""
        WHERE
            {(caseDefinitionId == null ? string.Empty : $"x.\"CaseDefinitionId\" = {caseDefinitionId.Value} AND")}
            ka.""Id"" IS NOT NULL
        ");
    }
    /// <summary>
    /// Reminders with the customer name and the document and shipment columns of the stock
    /// transaction named by TransactionId. A reminder with no matching transaction keeps its own
    /// columns and gets nulls for the rest.
    /// </summary>
    public string ReminderListQuery
    {
        get
        {
            return (@"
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
        ");
        }
    }
    /// <summary>
    /// File metadata from every Files row, with its columns listed one by one, including
    /// ThumbnailContent. ReferenceTable and ReferenceId are returned as stored, with no join to the
    /// table they name.
    /// </summary>
    public string FileListQuery
    {
        get
        {
            return(@"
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
            f.""ReferenceId""
        FROM ""Files"" f 
        ");
        }
    }
}
