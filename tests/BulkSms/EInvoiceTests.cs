using System.Reflection;
using System.Xml.Linq;
using Autofac;
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Case.Application;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EInvoice.Application;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Installment.Application;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Invoice.Application;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.Application;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.BulkSms;

[Collection("HostManager")]
public class EInvoiceTests
{
    /// <summary>
    /// The logged-in user of the shell (008, WPF).
    /// </summary>
    public class Clerk : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name == "get_UserName"
            ? "admin"
            : throw new NotSupportedException(method.Name);
    }

    private static readonly DateTime March = new(2026, 3, 10, 9, 30, 0);

    /// <summary>
    /// A stand-in for the eLogo post-box service: answers each SOAP call by its body element.
    /// sendResult is the SendDocumentResult's inner XML; the PDF and UBL are the stored documents.
    /// </summary>
    private sealed class PostBox : IDisposable
    {
        public readonly byte[] Pdf = [0x25, 0x50, 0x44, 0x46, 0x2D, 1, 2, 3];
        public readonly byte[] Ubl = "<Invoice>e-fatura</Invoice>"u8.ToArray();
        public Func<string> SendResult = () => "<resultCode>1</resultCode><resultMsg>OK</resultMsg>";
        public LocalHttpServer Server { get; }
        public List<string> Calls { get; } = [];

        public PostBox() => Server = new LocalHttpServer(request =>
        {
            var call = XDocument.Parse(request.Body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            lock (Calls) Calls.Add(call.Name.LocalName);
            return (200, Soap(call.Name.LocalName switch
            {
                "Login" => "<LoginResponse><LoginResult>true</LoginResult><sessionID>S-1</sessionID></LoginResponse>",
                "CheckGibUser" => "<CheckGibUserResponse><CheckGibUserResult><resultCode>1</resultCode></CheckGibUserResult><userList><string>urn:mail:pk@acme.com.tr</string></userList></CheckGibUserResponse>",
                "SendDocument" => $"<SendDocumentResponse><SendDocumentResult>{SendResult()}</SendDocumentResult><refId>77</refId></SendDocumentResponse>",
                "GetDocumentData" => "<GetDocumentDataResponse><GetDocumentDataResult><resultCode>1</resultCode></GetDocumentDataResult><document><binaryData><Value>"
                    + Convert.ToBase64String(request.Body.Contains("DATAFORMAT=PDF") ? Pdf : Ubl) + "</Value></binaryData><fileName>f</fileName></document></GetDocumentDataResponse>",
                _ => $"<{call.Name.LocalName}Response />"
            }));
        });

        private static string Soap(string inner) =>
            $"""<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>{inner}</s:Body></s:Envelope>""";

        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// The e-invoice modules with the real invoice, stock, product, customer, cash-box, reminder,
    /// installment and settings modules, on a migrated database; null for PostgreSQL without ZR_PG.
    /// </summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new CaseApplicationModule(), new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new InstallmentApplicationModule(), new InstallmentEntityFrameworkCoreModule(), new InstallmentEntityFrameworkCoreSqliteModule(), new InstallmentEntityFrameworkCorePostgreSqlModule(),
            new ReminderEntityFrameworkCoreModule(), new ReminderEntityFrameworkCoreSqliteModule(), new ReminderEntityFrameworkCorePostgreSqlModule(),
            new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule(),
            new StockApplicationModule(), new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
            new InvoiceApplicationModule(), new InvoiceEntityFrameworkCoreModule(),
            new AdjustmentEntityFrameworkCoreModule(), new AdjustmentEntityFrameworkCoreSqliteModule(), new AdjustmentEntityFrameworkCorePostgreSqlModule(),
            new EInvoiceApplicationModule(), new EInvoiceEntityFrameworkCoreModule(), new EInvoiceEntityFrameworkCoreSqliteModule(),
            new EInvoiceEntityFrameworkCorePostgreSqlModule(), new EInvoiceEntityFrameworkCoreSqlServerModule()
        ];
        var host = ZalnoRenTestHost.Start(provider, modules, b => b.Register(_ => DispatchProxy.Create<ICurrentUser, Clerk>()));
        if (host == null) return null;
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("EInvoiceDbContext"));
        return host;
    }

    /// <summary>
    /// The business settings as the e-invoice settings screen saves them: the service address
    /// points at the local post box.
    /// </summary>
    private static async Task SettingsAsync(ZalnoRenTestHost host, PostBox postBox, string? userName = "demo")
    {
        var adjustment = Ok(await host.Resolve<IAdjustmentRepository>().AddAsync(new AdjustmentEntity { BusinessName = "Zalno Market", TaxNumber = "1234567890" }));
        var properties = host.Resolve<IAdjustmentPropertyRepository>();
        foreach (var (name, value) in new[] { ("EInvoice_ELogoServiceUrl", postBox.Server.BaseUrl + "PostBoxService.svc"), ("EInvoice_ELogoUserName", userName),
                     ("EInvoice_ELogoPassword", "secret"), ("EInvoice_XsltUuid", "xslt-1") })
            Ok(await properties.AddAsync(new AdjustmentPropertyEntity { AdjustmentId = adjustment.Id, Name = name, Value = value }));
    }

    /// <summary>A sales invoice of two colas to a company customer, saved through the invoice screen's service.</summary>
    private static async Task<Guid> InvoiceAsync(ZalnoRenTestHost host)
    {
        var customer = Ok(await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity
        {
            CustomerCode = "C1", CustomerName = "Acme Ltd", CompanyName = "Acme Ltd", CustomerLegalType = "LegalEntity", TaxNumber = "9876543210", TaxOffice = "Kadıköy"
        }));
        var cola = Ok(await host.Resolve<IProductAppService>().AddAsync(new CreateProductInput
        {
            ProductName = "Cola 1L", ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = 10m, BuyPrice = 5m, BarcodeNumber = "8690000000011"
        }));
        var line = new AddOrEditInvoiceDetailDto { ProductId = cola.Id, UnitType = "P", Vat = 20m };
        line.SetIsDirtyActive(true);
        line.UnitPrice = 10m;
        line.Quantity = 2m;
        var invoice = new AddOrEditInvoiceDto
        {
            ReceiptType = "SalesInvoice", DocumentNumber = "A-1", CustomerId = customer.Id, TransactionDate = host.At(March), PaymentType = "OnCredit", UserName = "admin",
            InvoiceDetails = [line], Total = line.SubTotal, Tax = line.VatAmount, Discount = 0m, GrandTotal = line.Total, OnCredit = line.Total
        };
        return Ok(await host.Resolve<IInvoiceAppService>().AddAsync(invoice)).Id;
    }

    /// <summary>
    /// The invoice is sent to the post box named by the settings: the record and its log are
    /// saved, the EINVOICE number is reserved from its definition, and the PDF and UBL the post
    /// box keeps come back.
    /// </summary>
    private static async Task SendAsync(string provider)
    {
        using var host = await StartAsync(provider);
        if (host is null) return;
        using var postBox = new PostBox();
        await SettingsAsync(host, postBox);
        var invoiceId = await InvoiceAsync(host);
        var service = host.Resolve<IEInvoiceService>();

        var sent = await service.SendInvoiceAsync(invoiceId);

        Assert.True(sent.Status == "Sent", sent.ErrorCode + " " + sent.ErrorMessage);
        Assert.Contains("SendDocument", postBox.Calls);
        var record = Ok(await host.Resolve<IEInvoiceRecordAppService>().GetByInvoiceIdAsync(invoiceId));
        Assert.Equal(("EINVOICE", 77, sent.Uuid), (record.DocumentType, record.ExternalRefId, record.Uuid));
        var xml = XDocument.Parse(record.RequestXml);
        Assert.Equal("MPI2026000000001", xml.Root!.Elements().First(e => e.Name.LocalName == "ID").Value);
        Assert.Contains("Cola 1L", record.RequestXml);
        var definition = Ok(await host.Resolve<IEInvoiceDocumentNumberDefinitionAppService>().GetByDocumentTypeAsync("EINVOICE"));
        Assert.Equal(("MPI", 1, 2026), (definition.Prefix, definition.Counter, definition.Year));
        Assert.Equal("Sent", Assert.Single(Ok(await host.Resolve<IEInvoiceRecordLogAppService>().GetListByEInvoiceRecordIdAsync(record.Id))).StatusAfter);

        Assert.Equal(postBox.Pdf, await service.DownloadPdfAsync(invoiceId));
        Assert.Equal(postBox.Ubl, await service.DownloadXmlAsync(invoiceId));
    }

    [Fact]
    public Task An_invoice_is_sent_to_the_post_box_and_its_documents_read_back() => SendAsync("Sqlite");

    [Fact]
    public Task An_invoice_is_sent_to_the_post_box_and_its_documents_read_back_on_postgresql() => SendAsync("Npgsql");

    /// <summary>
    /// A send the post box refuses is stored as failed with the mapped message; sending the record
    /// again uses a new UUID, and the record once sent can neither be deleted nor prepared again.
    /// </summary>
    [Fact]
    public async Task A_refused_send_is_retried_with_a_new_uuid_and_a_sent_record_is_locked()
    {
        using var host = (await StartAsync("Sqlite"))!;
        using var postBox = new PostBox { SendResult = () => "<resultCode>-2</resultCode><resultMsg>Geçersiz session</resultMsg>" };
        await SettingsAsync(host, postBox);
        var invoiceId = await InvoiceAsync(host);
        var service = host.Resolve<IEInvoiceService>();

        var refused = await service.SendInvoiceAsync(invoiceId);
        Assert.Equal(("Failed", "-2"), (refused.Status, refused.ErrorCode));
        Assert.StartsWith("eLogo oturum süresi dolmuş", refused.ErrorMessage);
        var (recordId, firstUuid) = (refused.Id, refused.Uuid);

        // The record screen sends the stored record again.
        postBox.SendResult = () => "<resultCode>1</resultCode>";
        var sent = await service.SendRecordAsync(recordId);
        Assert.Equal(("Sent", recordId), (sent.Status, sent.Id));
        Assert.NotEqual(firstUuid, sent.Uuid);

        Assert.False((await host.Resolve<IEInvoiceRecordAppService>().DeleteAsync(sent.Id)).IsSuccess);
        Assert.Equal("AlreadySent", (await service.PrepareInvoiceForApprovalAsync(invoiceId, true)).ErrorCode);
        Assert.Equal(2, postBox.Calls.Count(c => c == "SendDocument"));
    }

    /// <summary>
    /// Without the post-box user the send stops before any call, with the record failed.
    /// </summary>
    [Fact]
    public async Task A_send_without_post_box_credentials_fails_before_calling_the_service()
    {
        using var host = (await StartAsync("Sqlite"))!;
        using var postBox = new PostBox();
        await SettingsAsync(host, postBox, userName: null);
        var invoiceId = await InvoiceAsync(host);

        var record = await host.Resolve<IEInvoiceService>().SendInvoiceAsync(invoiceId);

        Assert.Equal(("Failed", "Options"), (record.Status, record.ErrorCode));
        Assert.Empty(postBox.Calls);
    }

    /// <summary>
    /// Document numbers run per document type and year: the counter restarts in a new year.
    /// </summary>
    [Fact]
    public async Task Document_numbers_run_per_type_and_restart_each_year()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var definitions = host.Resolve<IEInvoiceDocumentNumberDefinitionAppService>();

        var numbers = new List<string>();
        foreach (var (type, date) in new[] { ("EINVOICE", March), ("EINVOICE", March.AddDays(1)), ("EARCHIVE", March), ("EINVOICE", new DateTime(2027, 1, 2)) })
            numbers.Add(Ok(await definitions.ReserveDocumentNumberAsync(type, date)));

        Assert.Equal(["MPI2026000000001", "MPI2026000000002", "MPA2026000000001", "MPI2027000000001"], numbers);
    }
}
