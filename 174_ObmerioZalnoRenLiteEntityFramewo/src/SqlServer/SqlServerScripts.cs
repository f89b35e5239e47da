/*
 * Builds the text of SQL Server queries for sales, stock, customer, cash-case, reminder and file
 * listings, and returns it as strings without running anything or holding any state. Methods that
 * take nullable dates insert optional filter fragments straight into the SQL. Each date is cut to
 * midnight with .Date and formatted with ToISO8601String. A start date is an inclusive lower bound
 * and an end date an exclusive upper bound. Parameterless properties return fixed text, and the
 * date methods return different WHERE clauses depending on which arguments are present.
 */
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.SqlServer;

/// <summary>
/// Implements ISqlScriptsService for SQL Server; every member only returns SQL text.
/// </summary>
public class SqlServerScripts : ISqlScriptsService
{


    /// <summary>
    /// Sums detail totals per product group for sales invoices. Each optional date fragment ends in
    /// AND so it can sit before the fixed ReceiptType condition. With no dates, the WHERE holds
    /// only that condition. An end time of 5 pm becomes midnight of the same day through .Date, so
    /// the rows from that whole day fall outside the range. Details whose receipt has no matching
    /// StockTransactions row are dropped, because their st.ReceiptType is NULL.
    /// </summary>
    public string ProductGroupTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
         SELECT
             pg.GroupName AS ProductGroupName,
             SUM(std.Total) AS GroupTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductGroups pg ON pg.Id = p.ProductGroupId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY pg.GroupName
        ";

    /// <summary>
    /// Works like ProductGroupTotalsQuery but groups by brand through Products.ProductBrandId.
    /// Products without a brand all fall into one group whose BrandName is NULL.
    /// </summary>
    public string ProductBrandTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
         SELECT
             pb.BrandName AS ProductBrandName,
             SUM(std.Total) AS BrandTotal
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN ProductBrands pb ON pb.Id = p.ProductBrandId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY pb.BrandName
        ";

    /// <summary>
    /// Groups by product name and unit price together, so a product sold at 10 on some invoices and
    /// at 12 on others gives two rows. Each row has its own quantity and amount sums.
    /// </summary>
    public string ProductTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
         SELECT
             p.ProductName AS ProductName,
             std.UnitPrice AS UnitPrice,
             SUM(std.Quantity) AS TotalQuantity,
             SUM(std.Total) AS TotalAmount
         FROM StockTransactionDetails std
             LEFT JOIN Products p ON p.Id = std.ProductId
             LEFT JOIN StockTransactions st ON st.Id = std.ReceiptId
         WHERE
             {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY p.ProductName, std.UnitPrice
        ";

    /// <summary>
    /// Sums invoice GrandTotal from StockTransactions itself, not from the detail lines, and
    /// filters on st.TransactionDate. Since ReceiptType is fixed to SalesInvoice, grouping by it
    /// adds no split, and the result is one row per customer and payment type.
    /// </summary>
    public string CustomerTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
         SELECT
             c.CustomerName AS CustomerName,
             st.ReceiptType AS ReceiptType,
             st.PaymentType AS PaymentType,
             SUM(st.GrandTotal) AS Total
         FROM StockTransactions st
             LEFT JOIN Customers c ON c.Id = st.CustomerId
         WHERE
             {(!startDate.HasValue ? "" : "st.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
             {(!endDate.HasValue ? "" : "st.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
             st.ReceiptType='SalesInvoice'
         GROUP BY st.ReceiptType, st.PaymentType, c.CustomerName
        ";

    /// <summary>
    /// Returns every product group with purchase-side and sales-side amounts taken from two
    /// separate subqueries. Subquery a counts purchase, temporary purchase and sales return
    /// invoices as buying. Subquery b counts sales, temporary sales and purchase return invoices as
    /// selling. Both subqueries get the same date fragments. The amounts are not wrapped in
    /// COALESCE, so a group with no matching details keeps a NULL amount rather than 0.
    /// </summary>
    public string ProductGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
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
                     {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                     {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY p.ProductGroupId) b ON b.ProductGroupId = pg.Id
        ";

    /// <summary>
    /// Same buying and selling split as the product-group version, but the group comes from the
    /// customer on the receipt header (StockTransactions.CustomerId to Customers). A detail
    /// therefore counts toward its customer's group, not toward a product group.
    /// </summary>
    public string CustomerGroupBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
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
                     {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                     {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                     {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                     st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                 GROUP BY c.CustomerGroupId) b ON b.CustomerGroupId = cg.Id
        ";

    /// <summary>
    /// Brand variant of the buying and selling split, joined through Products.ProductBrandId.
    /// Brands with no movements in the range get NULL amounts.
    /// </summary>
    public string ProductBrandBusinessAmountTotalsQuery(DateTime? startDate, DateTime? endDate) => $@"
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
                       {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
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
                       {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                       {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
                       st.ReceiptType IN ('SalesInvoice','TemporarySalesInvoice','PurchaseReturnInvoice')
                   GROUP BY p.ProductBrandId) b ON b.ProductBrandId = pb.Id
        ";

    /// <summary>
    /// Lists sales-invoice lines with cost computed from the product's current BuyPrice. For
    /// example, Total 150, BuyPrice 10 and Quantity 12 give Cost 120 and Balance 30. This text has
    /// no date filter.
    /// </summary>
    public string SalesReportQuery => @"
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

    /// <summary>
    /// Computes stock per product from four sources. Subquery a adds receipt-based quantities from
    /// outgoing receipt types. Subquery aa adds the Output column of details with no ReceiptId.
    /// Subqueries b and bb do the same on the input side, with Entry for detail rows that have no
    /// receipt. COALESCE turns a missing source into 0. For example, 5 sold plus 2 returned to the
    /// supplier plus 1 standalone output gives Output 8, and 20 purchased plus 3 standalone entries
    /// gives Input 23, so the Balance is 15. Receipt-less rows never reach a or b, because their
    /// ReceiptType is NULL.
    /// </summary>
    public string ProductListQuery => @"
         SELECT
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
             	GROUP BY std.ProductId) bb ON bb.ProductId=p.Id
        ";

    /// <summary>
    /// Adds debt and receivable sums per customer and takes Balance as debt minus receivable, so
    /// debt 400 and receivable 150 give a Balance of 250. A customer with no CustomerTransactions
    /// gets NULL for both sums and for Balance. LastActivityDate reads
    /// CustomerTransactions.DocumentDate, while LastTransactionDate reads CaseTransactions.
    /// </summary>
    public string CustomerListQuery => @"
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

    /// <summary>
    /// Links a customer transaction to a case transaction when ReceiptId equals 'Kasa' followed by
    /// the case transaction Id. For example, case transaction 42 matches ReceiptId 'Kasa42'. Rows
    /// with any other ReceiptId get NULL case columns.
    /// </summary>
    public string CustomerTransactionListQuery => @"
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
    /// Builds the WHERE of the inner subquery from which dates are present. With no dates there is
    /// no WHERE. With a start date only, the clause is the start condition followed by AND 1=1,
    /// where 1=1 closes the dangling AND. With an end date only, the end condition stands alone,
    /// and with both dates they are joined by AND. CaseInput and CaseOutput respect the range, but
    /// LastBalance sums all of the case's transactions regardless of date. A case with no rows in
    /// the range gets NULL input, output and balance.
    /// </summary>
    public string CaseDefinitionListQuery(DateTime? startDate, DateTime? endDate) => $@"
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
                    {(!startDate.HasValue ? "" : "ct.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
                    {(!endDate.HasValue ? (startDate.HasValue ? "1=1" : "") : "ct.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "'")}
		        GROUP BY ct.CaseDefinitionId) a ON a.CaseDefinitionId = cd.Id
        ";

    /// <summary>
    /// Has three optional filters: the two date fragments end in AND, and the product fragment
    /// closes the chain. With only productId 7, the clause is WHERE std.ProductId = '7'. With dates
    /// but no product, 1=1 closes the chain, and with nothing given, no WHERE is emitted. The query
    /// filters on no receipt type, so details without a receipt also appear, with a NULL
    /// ReceiptType.
    /// </summary>
    public string ProductTransactionQuery(DateTime? startDate, DateTime? endDate, int? productId) => $@"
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
            {(!startDate.HasValue ? "" : "std.TransactionDate >='" + startDate.Value.Date.ToISO8601String() + "' AND")}
            {(!endDate.HasValue ? "" : "std.TransactionDate <'" + endDate.Value.Date.ToISO8601String() + "' AND")}
            {(!productId.HasValue ? (startDate.HasValue || endDate.HasValue ? "1=1" : "") : $"std.ProductId = '{productId.Value}'")}
        ";

    /// <summary>
    /// Sums debt and receivable for one case over all transactions before midnight of lastDate, or
    /// over all time when lastDate is null. For example, debt 500 and receivable 200 give a Balance
    /// of 300. The filter on x means a case with no transactions returns no row rather than zeros.
    /// </summary>
    public string GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, int caseDefinitionId) => $@"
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
        {(!lastDate.HasValue ? "" : "WHERE")}
            {(!lastDate.HasValue ? "" : "k.TransactionDate <'" + lastDate.Value.Date.ToISO8601String() + "'")}
	        GROUP BY k.CaseDefinitionId) AS x
        LEFT JOIN CaseDefinitions ka ON ka.Id=x.CaseDefinitionId 
        WHERE x.CaseDefinitionId = {caseDefinitionId}
        ";

    /// <summary>
    /// Counts only Collection and Expense transactions within the optional range, per case
    /// definition. The ka.Id IS NOT NULL condition always ends the outer WHERE, which removes sums
    /// whose CaseDefinitionId has no definition row and leaves the optional caseDefinitionId
    /// fragment something to follow its AND.
    /// </summary>
    public string GetCaseBalanceQuery(DateTime? startDate, DateTime? endDate, int? caseDefinitionId) => $@"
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
            {(!caseDefinitionId.HasValue ? "" : $"x.CaseDefinitionId = {caseDefinitionId.Value} AND")}
            ka.Id IS NOT NULL
        ";

    /// <summary>
    /// Joins each reminder to its stock transaction through TransactionId to get document and
    /// shipment fields, and reaches the customer through that transaction. Reminders without a
    /// matching transaction keep NULL for those fields.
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
    /// Reads file metadata, thumbnail and reference columns from Files alone. ReferenceTable and
    /// ReferenceId are returned as stored, with no join to the records they name.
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
            f.ReferenceId
        FROM Files f 
        ";
}
