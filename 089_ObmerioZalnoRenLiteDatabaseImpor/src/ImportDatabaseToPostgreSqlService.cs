/*
 * Copies data from a SQL Server source database into a PostgreSQL target, one domain table per
 * public Import method, and also loads product images from a folder into file records. Each import
 * raises a starting Progress event, reads all source rows through a data service, and returns
 * without writing anything when the target table already has rows or when any read fails. Source
 * rows are then mapped by a lambda to target entities and handed to one of the two
 * BuildAndExecuteSql overloads, which turn them into literal INSERT statements run through
 * PostgreSqlRawService. Initialize must run first, because every import builds its raw service
 * from the stored target connection string. Some imports look up rows that others write: case
 * categories by name, case transaction groups, stock transactions and the freshly inserted users,
 * so the order in which the Import methods are called matters.
 */
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.Helpers;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.PostgreSql.Raw;
using Obmerio.EntityFrameworkCore.Services;
using Obmerio.EntityFrameworkCore.SqlServer;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities.References;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities.References;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities.References;
using Obmerio.ZalnoRen.Lite.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities.References;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities.References;
using System.Data.Common;
using System.Text;
using IEntity = Obmerio.Core.Data.IEntity;
using PostgreSqlEntityExtensions = Obmerio.EntityFrameworkCore.PostgreSql.Raw.EntityExtensions;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.PostgreSql
{
    /// <summary>
    /// Holds connection settings from Initialize and reuses them across many import calls; the
    /// Import methods keep no other state between calls apart from the Progress subscribers.
    /// </summary>
    public class ImportDatabaseToPostgreSqlService : IImportDatabaseService
    {
            
        /// <summary>
        /// Prefixed to every table name in the generated INSERT, DELETE and lookup SQL, where the
        /// table name itself is double-quoted so PostgreSQL keeps its mixed case.
        /// </summary>
        private const string TargetSchemaName = "public";

        /// <summary>
        /// EF context factories built in Initialize; their option lambdas choose between a live
        /// connection and a connection string at the moment a context is created.
        /// </summary>
        private IGenericDbContextFactory<GenericDbContext> _targetContextFactory;
        private IGenericDbContextFactory<GenericDbContext> _sourceContextFactory;
        /// <summary>
        /// Source database name, passed to SqlServerRawService for the ad-hoc source queries in
        /// ImportProductGroups and ImportCaseTransactionGroups.
        /// </summary>
        private string _sourceDbName;
        /// <summary>
        /// Folder whose top-level files ImportProductImages reads; each file name without extension
        /// must be a product id.
        /// </summary>
        private string _productImagesFolder;
        private string _targetDbName;
        private string _sourceConnectionString;
        /// <summary>
        /// Used to build a new PostgreSqlConfiguration in every import, so it must be set before
        /// any Import method runs.
        /// </summary>
        private string _targetConnectionString;
        private DbConnection _sourceConnection;
        /// <summary>
        /// Passed to PostgreSqlRawService through an `as NpgsqlConnection` cast, so any connection
        /// of another type reaches the service as null.
        /// </summary>
        private DbConnection _targetConnection;
        /// <summary>
        /// Raised with (name, 0, 0) when an import starts, then with (table, done, total) for each
        /// row in the list overload of BuildAndExecuteSql and for each stored image file.
        /// </summary>
        public event ProgressEventHandler Progress;
        /// <summary>
        /// Upper bound on rows per multi-row INSERT; for example, 2,500 products produce chunks of
        /// 1,000, 1,000 and 500, so three statements are sent.
        /// </summary>
        private readonly int _chunkCount = 1000;

        /// <summary>
        /// Does nothing; all settings arrive through Initialize, which has to be called before any
        /// import.
        /// </summary>
        public ImportDatabaseToPostgreSqlService()
        {
        }

        /// <summary>
        /// Stores the names and connection strings and builds the source (SQL Server) and target
        /// (Npgsql) context factories.
        /// </summary>
        public void Initialize(string sourceDbName, string sourceConnectionString, string targetDbName, string targetConnectionString, string productImagesFolder)
        {
            // Only ImportProductImages reads this folder path.
            _productImagesFolder = productImagesFolder;

            _sourceDbName = sourceDbName;
            _targetDbName = targetDbName;
            _sourceConnectionString = sourceConnectionString;
            // The lambda reads the fields when a context is configured rather than when Initialize
            // runs, so a connection assigned later is picked up and takes precedence over the
            // connection string.
            Action<DbContextOptionsBuilder> sourceContextInitializer = o =>
            {
                if (_sourceConnection != null)
                    o.UseSqlServer(_sourceConnection);
                else
                    o.UseSqlServer(_sourceConnectionString);
            };
            // The factory keeps the initializer and applies it to each context it creates.
            _sourceContextFactory = new GenericDbContextFactory(options: sourceContextInitializer);

            _targetConnectionString = targetConnectionString;
            // Same rule as the source initializer: a non-null _targetConnection wins over
            // _targetConnectionString.
            Action<DbContextOptionsBuilder> targetContextInitializer = o =>
            {
                if (_targetConnection != null)
                    o.UseNpgsql(_targetConnection);
                else
                    o.UseNpgsql(_targetConnectionString);
            };
            _targetContextFactory = new GenericDbContextFactory(options: targetContextInitializer);
        }

        /// <summary>
        /// Imports source settings into Adjustments one row at a time, then writes a fixed list of
        /// default AdjustmentProperties that does not depend on the source.
        /// </summary>
        public async Task ImportAdjustments()
        {
            // The start event carries zero counts; only the list overload of BuildAndExecuteSql
            // reports per-row progress, so this import emits nothing after this event.
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("Adjustments", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new AdjustmentDataService();
            // A failed read ends the method quietly, and nothing has been written at that point.
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            // Sorting by source id makes the target rows go in in ascending source order.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id);

            var targetDataResponse = await dataService.GetTargetAll();
            // Target rows are fetched only so they can be counted; the check below ends the method
            // when any exist, so on a second run both Adjustments and AdjustmentProperties are
            // skipped.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // A new raw service is created per import; it takes the target configuration plus the
            // optional live connection.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            var tableName = "Adjustments";
            // Uses the single-item overload, so each source row becomes its own INSERT round trip,
            // and a failed row does not stop the loop because that overload ignores the result.
            foreach (var item in sourceData)
            {
                await BuildAndExecuteSql(item,
                    TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        // The description records the source id, for example id 7 gives "Ayarlar
                        // Tablosu ıd: 7"; EditDate is the import time, not a source value.
                        return new AdjustmentEntity()
                        {
                            AdjustmentDescription = "Ayarlar Tablosu ıd: " + s.id,
                            AdjustmentKey = s.key,
                            AdjustmentValue = s.value,
                            EditDate = DateTime.Now,

                        };
                    });
            }

            // AdjustmentProperties is filled from the hard-coded list below, regardless of what
            // the source holds.
            var tableNameProperty = "AdjustmentProperties";

            // Every value is stored as a string and AdjustmentType says how to read it: "Bool"
            // holds "true"/"false", "Number" holds digits, "NumberArray" holds a comma-separated
            // list such as "20,50,100", and "Select" adds a SelectableValue text listing the
            // allowed options; the last entry has an empty type.
            var sourceDataProperty = new List<AdjustmentPropertyEntity>()
            {
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Faturada KDV göster",
                    AdjustmentKey="ShowVat",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Faturada Bedelsiz Ibaresi",
                    AdjustmentKey="ShowVatWord",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Faturada KayitYetki.Fiyat.Liste Bilgisini göster,",
                    AdjustmentKey="ShowAllPricesInRecipt",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Faturada Perakende Basim Adedi",
                    AdjustmentKey="ReceiptDefaultPrintCount",
                    AdjustmentValue="2",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Ürün Grubu Tanim Yetkisi",
                    AdjustmentKey="CanDefineProductGroup",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Yazici Secimi",
                    AdjustmentKey="CanChangeDefultPrinter",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Toptan Basim Adedi",
                    AdjustmentKey="WholesalePrintCount",
                    AdjustmentValue="2",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Rapordan Ici Gosterilme Sekli",
                    AdjustmentKey="ReportReceiptType",
                    AdjustmentValue="WholePrint",
                    EditDate=DateTime.Now,
                    AdjustmentType="Select",
                    SelectableValue="[\r\n{FaturaTipi:JustExit, Aciklama:Faturaya Bakis},\r\n{FaturaTipi:JustPrint, Aciklama:Basim Önizleme},\r\n{FaturaTipi:WholePrint, Aciklama:Tam Basim},\r\n{FaturaTipi:PosDefultPrint, Aciklama:POS Yazicisindan Tam Basim}\r\n]"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Fiyat Formati",
                    AdjustmentKey="PriceFormat",
                    AdjustmentValue="2",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Kurus Olmadan Fiyat Formati",
                    AdjustmentKey="PriceRounderAddFormat",
                    AdjustmentValue="0",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Yuzdeli Fiyat Formati",
                    AdjustmentKey="RatePriceFormat",
                    AdjustmentValue="2",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Barkodsuz Urun Gorunsun",
                    AdjustmentKey="ShowAllProduct",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Stok Hareketi Yaninda Fis Yazdir",
                    AdjustmentKey="PrintOnTransaction",
                    AdjustmentValue="false",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Tartisi Birimi",
                    AdjustmentKey="Weight_Reading_Type",
                    AdjustmentValue="Unit",
                    EditDate=DateTime.Now,
                    AdjustmentType="Select",
                    SelectableValue="[\r\n{Deger:Too,Aciklama:Ton},\r\n{Deger:Kilogram,Aciklama:Kilogram},\r\n{Deger:Unit,Aciklama:Bilgisayar Belirlesin}]"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Ödeme Onita Otomatik Tamamla",
                    AdjustmentKey="AutoPaymentComplete",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Fis Yaninda Eksper Yazdir",
                    AdjustmentKey="ShowUserThrough",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Ödeme araliklari",
                    AdjustmentKey="PaymentInterval",
                    AdjustmentValue="20,50,100",
                    EditDate=DateTime.Now,
                    AdjustmentType="NumberArray"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Stok hareketinde Barkoddan düsür",
                    AdjustmentKey="TransactionGetProductByBarcode",
                    AdjustmentValue="true",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Açilan finislerde iskonto Orani",
                    AdjustmentKey="AutoDiscount",
                    AdjustmentValue="false",
                    EditDate=DateTime.Now,
                    AdjustmentType="Bool"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Tartim raporu için virgül uzunlugu",
                    AdjustmentKey="DecimalLengthForScaleReadings",
                    AdjustmentValue="2",
                    EditDate=DateTime.Now,
                    AdjustmentType="Number"
                },
                new AdjustmentPropertyEntity()
                {
                    AdjustmentDescription= "Ödeme Henüz Girilmedi mi",
                    AdjustmentKey="IsPaymentSyntax",
                    AdjustmentValue="false",
                    EditDate=DateTime.Now,
                    AdjustmentType=""
                }
            };

            // The entries are already target entities, so the mapping lambda returns each one
            // unchanged.
            foreach (var item in sourceDataProperty)
            {
                await BuildAndExecuteSql(item,
                    TargetSchemaName, tableNameProperty, targetRawService,
                    (s) => { return s; });
            }
        }

        /// <summary>
        /// Copies source customers into Customers one INSERT per row, after each row has passed
        /// through Sanitize.
        /// </summary>
        public async Task ImportCustomers()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("Customers", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new CustomerDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            // The id ordering is evaluated lazily when the foreach below enumerates it.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id);
            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Raw service used for every per-row insert in this method.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            var tableName = "Customers";
            foreach (var item in sourceData)
            {
                // Sanitize runs on the source row before mapping, so the lambda sees the sanitized
                // values.
                await BuildAndExecuteSql(item.Sanitize(),
                    TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        // CustomerCode and TaxNo both come from vergino, and Region2 and
                        // Region2Desc both come from semt2; iskonto, balance and record fall back
                        // to 0 when they do not convert; every customer is written as Active with
                        // RecordCategory AlacakBorc.
                        return new CustomerEntity()
                        {
                            CustomerCode = s.vergino,
                            CustomerName = s.unvan,
                            Status = Customer_Active_Statuses.Active,
                            Discount = s.iskonto.TryConvertDecimal() ?? 0,
                            EditDate = DateTime.Now,
                            Mail = s.mail,
                            TaxOffice = s.vergidairesi,
                            TaxNo = s.vergino,
                            RecordCategory = Obmerio.ZalnoRen.Lite.Domain.Enums.CB.CB_YONU.AlacakBorc,
                            Branch = s.sube,
                            CodeName = s.kod,
                            FaxNumber = s.fax,
                            MobileNumber1 = s.cepno,
                            MobileNumber2 = s.cepno2,
                            IdentityNumber = s.tckimlikno,
                            PhoneNumber1 = s.tel1,
                            PhoneNumber2 = s.tel2,
                            Address = s.adres,
                            Region = s.semt,
                            City = s.il,
                            Country = s.ulke,
                            PriceMode = s.price,
                            RecordCheckMode = s.record.TryConvertInt() ?? 0,
                            Region2 = s.semt2,
                            ZipCode = s.postcodu,
                            Region2Desc = s.semt2,
                            Type = s.tip,
                            FiscalInfo = s.fiscalinfo,
                            Birthday = s.birthday.ConvertDateOnly(),
                            Balance = s.balance.TryConvertDecimal() ?? 0
                        };
                    });
            }
        }

        /// <summary>
        /// Copies customer account transactions one INSERT per row, ordered by creation date
        /// instead of id.
        /// </summary>
        public async Task ImportCustomerTransactions()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("CustomerTransactions", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new CustomerTransactionDataService();
            
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            // Ordering by createdate keeps the target rows in chronological order of the source
            // records.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.createdate);

            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // One raw service serves every row insert in this import.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "CustomerTransactions";
            foreach (var item in sourceData)
            {
                await BuildAndExecuteSql(item,
                    TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        // CustomerId, TransactionType, Balance and the before/after balances stay
                        // null when their text does not convert; TransactionNo falls back to 0.
                        // PaymentStatus is Completed only when odemeturu equals "NAKİT" exactly
                        // (ordinal, case-sensitive, dotted capital İ), otherwise Waiting; Status
                        // is Draft when the draft flag is set.
                        return new CustomerTransactionEntity()
                        {
                            CustomerTransactionDescription = s.aciklama,
                            CustomerId = s._cariid.TryConvertInt(),
                            TransactionType = s.turu.TryConvertDecimal(),
                            TransactionKind = s.odemeturu,
                            TransactionKindDesc = s.detaylar,
                            TransactionDate = s.createdate.ConvertDateOnly(),
                            Status = s.draft ? Customer_Transaction_Statuses.Draft : Customer_Transaction_Statuses.Active,
                            Balance = s.deger.TryConvertDecimal(),
                            PaymentDate = s.vade.ConvertDateOnly(),
                            PaymentStatus = s.odemeturu == "NAKİT" ? Customer_Transaction_Payment_Statuses.Completed : Customer_Transaction_Payment_Statuses.Waiting,
                            TransactionNo = s.fatura.TryConvertInt() ?? 0,
                            BalanceBeforeTransaction = s.beforebalance.TryConvertDecimal(),
                            BalanceAfterTransaction = s.afterbalance.TryConvertDecimal(),
                        };
                    });
            }
        }

     
        /// <summary>
        /// Copies product groups and adds per-group barcode statistics that come from a direct
        /// query on the source product table.
        /// </summary>
        public async Task ImportProductGroups()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("ProductGroups", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new ProductGroupDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id);
            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Direct SQL access to the source database by name, used for the statistics query
            // below.
            var sourceRawService = new SqlServerRawService(_sourceDbName);

            // Returns one row per group: BarcodeLength is the longest btkodu among that group's
            // products (0 through ISNULL when it has none), while Count, Maxid and Services are
            // subqueries without a group filter, so they carry the same table-wide values on every
            // row; Services counts products whose barkod is 0.
            var sourceSql = $"SELECT urungrubu, ( SELECT ISNULL(MAX(LEN(btkodu)),0) FROM Urunler WHERE Urunler.urungrubu =UrunGrubu.id) BarcodeLength,(SELECT COUNT(id) FROM Urunler) [Count],(SELECT MAX(id) FROM [Urunler]) Maxid,(SELECT COUNT(id) FROM [Urunler] WHERE barkod = 0) Services FROM UrunGrubu";
            // The query result is mapped onto CountResult by column name, which is why the SQL
            // uses the aliases BarcodeLength, Count, Maxid and Services.
            var groupsByCountResponse = await sourceRawService.ExecuteQuery<CountResult>(sourceSql);
            // A failed statistics query ends the import before any group is written.
            if (!groupsByCountResponse.TryEnsureSuccess()) return;
            var groupsByCounts = groupsByCountResponse.Data;

            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "ProductGroups";

            foreach (var item in sourceData)
            {
                // Statistics are matched by group name, not id; a group with no match gets 0 in
                // all four statistic fields.
                var groupByCount = groupsByCounts.Where(w => w.urungrubu == item.urungrubu).FirstOrDefault();
                await BuildAndExecuteSql(item,
                    TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        // Barkod is the source barkod converted with ConvertToBool, and EditDate
                        // is the import time.
                        return new ProductGroupEntity()
                        {
                            ProductGroupName = s.urungrubu,
                            Barkod = s.barkod.ConvertToBool(),
                            MaxLength = groupByCount != null ? groupByCount.BarcodeLength : 0,
                            ProductCount = groupByCount != null ? groupByCount.Count : 0,
                            MaxId = groupByCount != null ? groupByCount.Maxid : 0,
                            EditDate = DateTime.Now,
                            Services = groupByCount != null ? groupByCount.Services : 0
                        };
                    });
            }
        }

        /// <summary>
        /// Copies products through the list overload, so rows go out as chunked multi-row INSERTs
        /// with per-row progress.
        /// </summary>
        public async Task ImportProducts()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("Products", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new ProductDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            // ToList is needed because the chunking overload takes a List and uses its Count for
            // the progress total.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id).ToList();

            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // One raw service executes every chunk statement.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "Products";

            await BuildAndExecuteSql(sourceData,
                TargetSchemaName, tableName, targetRawService,
                (s) =>
                {
                    // ProductGroupId is copied straight from the source urungrubu value. Most
                    // prices stay nullable decimals, but Distributor6Price and
                    // Distributor6PriceVat become 0 when they do not convert. IsService and
                    // BarcodeLocked are both true only when barkod is exactly "0", because "0"
                    // already passes the whitespace check.
                    return new ProductEntity()
                    {
                        ProductName = s.urunismi,
                        ProductGroupId = s.urungrubu,
                        Barcode = s.barkod,
                        Unit = s.birim,
                        ProductManifacturer = s.uretici,
                        MonthlyExpirationDate = s.aybaslangici.TrdaynumberToDt(),
                        MinimumQuantity = s.eskikaliyor,
                        ProductWeight = s.ozgul,
                        SalePrice = s.liste.TryConvertDecimal(),
                        RetailPrice = s.perakende.TryConvertDecimal(),
                        WholeSalePrice = s.toptan.TryConvertDecimal(),
                        WholeSale2Price = s.toptan2.TryConvertDecimal(),
                        WholeSale3Price = s.toptan3.TryConvertDecimal(),
                        WholeSale4Price = s.toptan4.TryConvertDecimal(),
                        DistributorPrice = s.dagitim.TryConvertDecimal(),
                        Distributor2Price = s.dagitim2.TryConvertDecimal(),
                        Distributor3Price = s.dagitim3.TryConvertDecimal(),
                        Distributor4Price = s.dagitim4.TryConvertDecimal(),
                        Distributor5Price = s.dagitim5.TryConvertDecimal(),
                        Distributor6Price = s.dagitim6.TryConvertInt() ?? 0,
                        SpecialPrice1 = s.spfiyat.TryConvertDecimal(),
                        SpecialPrice2 = s.spfiyat2.TryConvertDecimal(),
                        SpecialPrice3 = s.spfiyat3.TryConvertDecimal(),
                        Weight = s.agirlik,
                        Vat = s.kdv,
                        EditDate = DateTime.Now,
                        ProductCode = s.kod,
                        PurchaseVat = s.alis,
                        Volume = s.hacim,
                        SalePriceVat = s.Lkdv,
                        RetailPriceVat = s.Pkdv,
                        WholeSalePriceVat = s.Tkdv,
                        WholeSale2PriceVat = s.Tkdv2,
                        WholeSale3PriceVat = s.Tkdv3,
                        WholeSale4PriceVat = s.Tkdv4,
                        DistributorPriceVat = s.Dkdv,
                        Distributor2PriceVat = s.Dkdv2,
                        Distributor3PriceVat = s.Dkdv3,
                        Distributor4PriceVat = s.Dkdv4,
                        Distributor5PriceVat = s.Dkdv5,
                        Distributor6PriceVat = s.Dkdv6.TryConvertInt() ?? 0,
                        SpecialPrice1Vat =s.SPkdv,
                        SpecialPrice2Vat = s.SPkdv2,
                        SpecialPrice3Vat =s.SPkdv3,
                        WholeSalePrice4Vat = s.T4kdv,
                        Custom1 = s.custom1,
                        Custom2 = s.custom2,
                        Custom3 = s.custom3,
                        Synced = s.synced.TryConvertInt(),
                        PurchaseMultiplier = s.alisc,
                        SaleMultiplier = s.satisc,
                        EthicalPrice = s.ethicsPrice,
                        EthicalPriceVat = s.Ekdv,
                        Remains = s.malzemeKalan.TryConvertInt(),
                        RemainsWmedical = s.malzemeKalan_werediles.TryConvertDecimal(),
                        IsService = s.barkod == "0",
                        BarcodeLocked = (!string.IsNullOrWhiteSpace(s.barkod) && s.barkod == "0") ? true : false
                    };
                });
        }

        /// <summary>
        /// Copies reminders as chunked multi-row INSERTs, ordered by the source sayac value.
        /// </summary>
        public async Task ImportReminders()
        {
            Action action = () => { Progress?.Invoke(this, new ProgressEventArgs("Reminders", 0, 0)); };
            await AsyncHelpers.RunSync(action);

            var dataService = new ReminderDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // Ordering by sayac sets the insert order; ToList feeds the list overload.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.sayac).ToList();

            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Raw service for the chunked reminder inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "Reminders";

            await BuildAndExecuteSql(sourceData,
                TargetSchemaName, tableName, targetRawService,
                (s) =>
                {
                    // Type becomes Exit when rootefatura converts to true and Reminder otherwise;
                    // Status comes from ConvertBoolTypes on the source status.
                    return new ReminderEntity()
                    {
                        ReminderDate = s.RDate.ConvertDateOnly(),
                        Description = s.desc,
                        EditDate = DateTime.Now,
                        Status = s.status.ConvertBoolTypes(),
                        Type = s.rootefatura.ConvertToBool() ? Reminder_Types.Exit : Reminder_Types.Reminder
                    };
                });
        }

        /// <summary>
        /// Copies notes as chunked multi-row INSERTs, ordered by source id.
        /// </summary>
        public async Task ImportNotes()
        {
            Action action = () => { Progress?.Invoke(this, new ProgressEventArgs("Notes", 0, 0)); };
            await AsyncHelpers.RunSync(action);

            var dataService = new NoteDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // ToList selects the chunking overload and gives the progress total.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id).ToList();

            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Raw service for the chunked note inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "Notes";

            await BuildAndExecuteSql(sourceData,
                TargetSchemaName, tableName, targetRawService,
                (s) =>
                {
                    // Only the content and the date are mapped; EditDate is not set here, unlike
                    // the other imports.
                    return new NoteEntity()
                    {
                        NoteContent = s.desc,
                        NoteDate = s.releDate.ConvertDateOnly()
                    };
                });
        }

        /// <summary>
        /// Copies contacts as chunked multi-row INSERTs, ordered by source id.
        /// </summary>
        public async Task ImportContacts()
        {
            Action action = () => { Progress?.Invoke(this, new ProgressEventArgs("Contacts", 0, 0)); };
            await AsyncHelpers.RunSync(action);

            var dataService = new ContactDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // ToList selects the chunking overload for contacts.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id).ToList();

            var targetDataResponse = await dataService.GetTargetAll();
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Raw service for the chunked contact inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "Contacts";

            await BuildAndExecuteSql(sourceData,
                TargetSchemaName, tableName, targetRawService,
                (s) =>
                {
                    // The phone number is trimmed but stays null when the source value is null;
                    // MobilePhone2 is always empty; LookupDate comes from DateOnlyConverter.Parse
                    // on kayittarihi, and MailAdress takes the source adres field.
                    return new ContactEntity()
                    {
                        ContactName = s.ad,
                        ContactCompanyName = s.unvan,
                        EditDate = DateTime.Now,
                        Email = s.mail,
                        MobilePhone1 = s.telefon?.Trim(),
                        MobilePhone2 = string.Empty,
                        LookupDate = DateOnlyConverter.Parse(s.kayittarihi),
                        TaxNo = s.vergino,
                        TaxOffice = s.vergidairesi,
                        MailAdress = s.adres
                    };
                });
        }

        /// <summary>
        /// Turns each source cash group into up to two target CaseTransactionGroups rows, one per
        /// cash category, and so depends on target categories that already exist with the exact
        /// names "Alış Kasa" and "Satış Kasa".
        /// </summary>
        public async Task ImportCaseTransactionGroups()
        {
            // Start event with zero counts; later rows go through the single-item overload, which
            // reports no progress.
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("CaseTransactionGroups", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            // The same service reads the target categories, the source groups and the target
            // groups.
            var dataService = new CaseTransactionGroupDataService();

            // Categories are read from the target before the source, so a missing category stops
            // the import without any source read.
            var caseCategoryResponse = await dataService.GetTargetCaseCategoryAll();
            if (!caseCategoryResponse.TryEnsureSuccess()) return;
            var caseCategoryData = caseCategoryResponse.Data;

            // Name matching is exact and case-sensitive; if either category is missing, the method
            // returns without writing.
            var alisKasa = caseCategoryData.Find(f => f.CaseCategoryName == "Alış Kasa");
            if (alisKasa == null)
                return;

            var satisKasa = caseCategoryData.Find(f => f.CaseCategoryName == "Satış Kasa");
            if (satisKasa == null)
                return;


            // Source groups supply only the ids that drive the per-id queries below.
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;

            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id);
            var targetDataResponse = await dataService.GetTargetAll();
            // Any existing target group stops the whole import, which keeps a rerun from
            // duplicating groups.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Direct SQL access to the source, used once per group id.
            var sourceRawService = new SqlServerRawService(_sourceDbName);
            // One raw service for every insert in the loop.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            var tableName = "CaseTransactionGroups";

            // Each source group is read again with its full column set through a separate query,
            // so the import makes one source round trip per group.
            foreach (var item in sourceData)
            {
                // The id goes into the SQL as a number; since the filter is on id, FirstOrDefault
                // below takes the first matching row.
                var sql = $"Select Top 1000 id,cits_start,cits_end,cise_start,cise_end,tarih,durum,hareket,editdate from [KasaIslemGrubu] Where id={item.id}";

                // Collects zero, one or two rows to insert for this source group.
                var caseTransactionGroupOpeningEntities = new List<CaseTransactionGroupOpeningEntity>();

                // A failed source query ends the whole method, not just this group, and groups
                // already written stay in the target.
                var sourceResponse = await sourceRawService.ExecuteQuery<KasaIslemGrubu>(sql);
                if (!sourceResponse.TryEnsureSuccess()) return;
                var sourceCase = sourceResponse.Data.FirstOrDefault();
                if (sourceCase != null)
                {
                    // Both values stay null when the source columns are null, and the entities
                    // then get a null date and the current time.
                    DateOnly? transactionGroupDate = null;
                    DateTime? transactionGroupEntityTime = null;

                    // editdate is text and goes through DateTime.Parse, which uses the current
                    // culture and throws on text it cannot read.
                    if (sourceCase.tarih is not null) transactionGroupDate = sourceCase.tarih.Value.ConvertDateOnly();
                    if (sourceCase.editdate is not null) transactionGroupEntityTime = DateTime.Parse(sourceCase.editdate);

                    // The purchase row is written only when cits_start or cits_end is above zero.
                    // For example, cits_start 0 and cits_end 150 with both cise values at 0 give a
                    // single "Alış Kasa" row with Amount 0, OpeningAmount 0 and ClosingAmount 150.
                    // Status is Open only when durum is exactly "Aç".
                    if (sourceCase.cits_start > 0 || sourceCase.cits_end > 0)
                        caseTransactionGroupOpeningEntities.Add(new CaseTransactionGroupOpeningEntity()
                        {
                            CaseCategoryId = alisKasa.Id,
                            Amount = sourceCase.cits_start,
                            EditDate = transactionGroupEntityTime != null ? transactionGroupEntityTime : DateTime.Now,
                            OpeningAmount = sourceCase.cits_start,
                            ClosingAmount = sourceCase.cits_end,
                            Status = sourceCase.durum == "Aç" ? Obmerio.ZalnoRen.Lite.Case.Domain.Enums.CaseTransactionGroupStatusEnum.Open : Obmerio.ZalnoRen.Lite.Case.Domain.Enums.CaseTransactionGroupStatusEnum.Closed,
                            TransactionGroupDate = transactionGroupDate,
                            TransactionGroup = sourceCase.hareket
                        });

                    //satis
                    if (sourceCase.cise_start > 0 || sourceCase.cise_end > 0)
                        caseTransactionGroupOpeningEntities.Add(new CaseTransactionGroupOpeningEntity()
                        {
                            CaseCategoryId = satisKasa.Id,
                            Amount = sourceCase.cise_start,
                            EditDate = transactionGroupEntityTime != null ? transactionGroupEntityTime : DateTime.Now,
                            OpeningAmount = sourceCase.cise_start,
                            ClosingAmount = sourceCase.cise_end,
                            Status = sourceCase.durum == "Aç" ? Obmerio.ZalnoRen.Lite.Case.Domain.Enums.CaseTransactionGroupStatusEnum.Open : Obmerio.ZalnoRen.Lite.Case.Domain.Enums.CaseTransactionGroupStatusEnum.Closed,
                            TransactionGroupDate = transactionGroupDate,
                            TransactionGroup = sourceCase.hareket
                        });

                    // Each entity gets its own INSERT; the identity lambda passes it through
                    // unchanged.
                    foreach (var caseTransactionGroupEntity in caseTransactionGroupOpeningEntities)
                    {
                        await BuildAndExecuteSql(caseTransactionGroupEntity,
                            TargetSchemaName, tableName, targetRawService,
                            (s) => { return s; });
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the contents of CaseCategories with a fixed set of three categories each time
        /// it runs; unlike the other imports it does not skip when rows exist.
        /// </summary>
        public async Task ImportCaseDefinitions()
        {
            Action before = () => { Progress?.Invoke(this, new ProgressEventArgs("CaseDefinations", 0, 0)); };
            await AsyncHelpers.RunSync(before);

            // Entries are separated by ';' and each one has the form Name:Description.
            var casePositions = "Kasa:Kasa;Banka:Banka;P.O.S:P.O.S";
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            var tableName = "CaseCategories";

            // Every existing category row is removed first; if the delete fails, nothing is
            // inserted.
            var sqlDelete = $"DELETE FROM {TargetSchemaName}.\"{tableName}\";";
            var deleteResponse = await targetRawService.ExecuteSql(sqlDelete);
            if (!deleteResponse.TryEnsureSuccess()) return;

            // RemoveEmptyEntries drops empty pieces, for example one left by a trailing ';'.
            var casePosition = casePositions.Split(';', StringSplitOptions.RemoveEmptyEntries);

            foreach (var position in casePosition)
            {
                // Index 0 is the name and index 1 the description; "P.O.S:P.O.S" gives name
                // "P.O.S" and description "P.O.S".
                var description = position.Split(":");

                // The raw entry string is passed as the item, but the lambda ignores it and builds
                // the entity from the captured description array.
                await BuildAndExecuteSql(position, TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        return new CaseCategoryEntity()
                        {
                            CaseCategoryDescription = description[1],
                            CaseCategoryName = description[0],
                            EditDate = DateTime.Now
                        };
                    });
            }
        }

        /// <summary>
        /// Copies cash transactions and attaches each one to a target category chosen from cinstext
        /// and to a target transaction group found by a text match.
        /// </summary>
        public async Task ImportCaseTransactions()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("CaseTransactions", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            // Categories are read from the target, so this import expects the category names below
            // to exist already.
            var caseCategoryResponse = await new CaseTransactionGroupDataService().GetTargetCaseCategoryAll();//target
            if (!caseCategoryResponse.TryEnsureSuccess()) return;
            var caseCategoryData = caseCategoryResponse.Data;

            // A missing "Satış Kasa" category ends the import before any source read.
            var cisCategory = caseCategoryData.Find(f => f.CaseCategoryName == "Satış Kasa");
            if (cisCategory == null)
                return;

            // Unlike the sale category, a missing "Alış Kasa" category does not stop the method,
            // and this variable is then null.
            var citsCategory = caseCategoryData.Find(f => f.CaseCategoryName == "Alış Kasa");

            var dataService = new CaseTransactionDataService();
            var sourceDataResponse = await dataService.GetSourceAll();//source
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // The source rows are not sorted, so they are inserted in the order the data service
            // returns them.
            var sourceData = sourceDataResponse.Data;

            var targetDataResponse = await dataService.GetTargetAll();
            // Any existing target transaction stops the import, which keeps a rerun from
            // duplicating rows.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // One raw service serves both the group lookups and the inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            var tableNameTransaction = "CaseTransactions";
            foreach (var item in sourceData)
            {
                // Single quotes are doubled so the value can sit inside a SQL string literal, for
                // example O'Neil becomes O''Neil.
                var transactionGroup = item.caseTransactionGroupCaseTransactionGroup()?.ToString().Replace("'", "''");
                // LIKE with '%' on both sides matches the value anywhere inside TransactionGroup,
                // and the first returned group is used; a null key interpolates as empty text,
                // giving the pattern '%%'.
                var caseTransactionGroupResponse = await targetRawService.ExecuteQuery<CaseTransactionGroupEntity>($"SELECT * FROM {TargetSchemaName}.\"CaseTransactionGroups\" WHERE \"TransactionGroup\" like '%{transactionGroup}%'");
                // A failed lookup ends the whole import, and transactions already inserted stay in
                // the target.
                if (!caseTransactionGroupResponse.TryEnsureSuccess()) return;
                var caseTransactionGroupEntity = caseTransactionGroupResponse.Data.FirstOrDefault();

                int? caseCaregoryId = null;
                // cinstext "CİT" selects the purchase category and "CİS" the sale category; any
                // other value leaves CaseCategoryId null. The comparison is exact and
                // case-sensitive.
                if (item.cinstext == "CİT")
                    caseCaregoryId = citsCategory.Id;
                else if (item.cinstext == "CİS")
                    caseCaregoryId = cisCategory.Id;

                await BuildAndExecuteSql(item, TargetSchemaName, tableNameTransaction, targetRawService,
                   (s) =>
                   {
                       // The lambda reads the captured item rather than s, which here is the same
                       // object. EditDate is parsed from the source text with DateTime.Parse, so
                       // unreadable text throws and stops the import.
                       return new CaseTransactionEntity()
                       {
                           CaseCategoryId = caseCaregoryId,
                           CaseTransactionGroupId = caseTransactionGroupEntity != null ? caseTransactionGroupEntity.Id : null,
                           CaseTransactionDate = item.tarih.ConvertDateOnly(),
                           TransactionAmount = item.deger,
                           TransactionDescription = item.aciklama,
                           StaffName = item.personel,
                           UserId = item.kid,
                           UserTransactionName = item.uname,
                           PersonelId = item.pid,
                           TransactionTime = item.saat,
                           EditDate = DateTime.Parse(item.editdate)
                       };
                   });
            }
        }

        /// <summary>
        /// Copies source users into Users and gives each user it can find again afterwards a fixed
        /// set of 20 permissions.
        /// </summary>
        public async Task ImportUsers()
        {
            Action action = () => { Progress?.Invoke(this, new ProgressEventArgs("Users", 0, 0)); };
            await AsyncHelpers.RunSync(action);

            //Target contain admin user. We need users without admin user
            var targetIdentityDataService = new UserDataService();

            // This instance reads the source and target lists; the instance above is used only to
            // look up target users after each insert.
            var dataService = new UserDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // Users are inserted in ascending source id order.
            var sourceData = sourceDataResponse.Data.OrderBy(s => s.id).ToList();

            var targetDataResponse = await dataService.GetTargetAll();
            // Skipping depends on an exact count: the import returns only when the target holds
            // exactly two users, and any other count, including zero or three, lets it proceed.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count == 2) return;

            // Raw service for both the user and the permission inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);
            // Target table for the user rows.
            var tableName = "Users";

            // Target table for the permission rows.
            var userPermissionTableName = "UserPermissions";

            // Each source user is inserted on its own, then looked up again to get its generated
            // Id for the permission rows.
            foreach (var item in sourceData)
            {

                // Only UserName is set, lowercased; Sanitize runs on the source row before the
                // mapping.
                await BuildAndExecuteSql(item.Sanitize(),
                    TargetSchemaName, tableName, targetRawService,
                    (s) =>
                    {
                        return new UserEntity()
                        {
                            UserName = s.kullaniciadi.ToLower(),
                        };
                    });

                // The full target user list is reloaded after every insert, so the import makes
                // one extra query per source user.
                var targetUsersResponse = await targetIdentityDataService.GetTargetUsers(false);
                // A failed reload ends the import, leaving earlier users and permissions in place.
                if (!targetUsersResponse.TryEnsureSuccess()) return;

                // The comparison lowercases both sides; SingleOrDefault throws if two target users
                // share the same lowercased name.
                var user = targetUsersResponse.Data.SingleOrDefault(w => w.UserName.ToLower() == item.kullaniciadi.ToLower());

                // The same 20 permission names are granted to every user; the 0 fallback for
                // UserEntityId is never written because the insert below runs only when the user
                // was found.
                var sourceDataUserPermission = new List<UserPermissionEntity>()
                {
                    new UserPermissionEntity()
                    {
                        Permission = "capProductPlus",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capCustomerKartWindow",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capCustomerTransactionWindow",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capSaleRecipt",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capSaleReciptCancel",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capSaleReciptCombain",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capPurchaseRecipt",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capPurchaseReciptCancel",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capPurchaseReciptCombain",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capSupplierKartWindow",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capSupplierTransactionWindow",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capStockRecipt",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capStockReciptCancel",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capEnterStockRecipt",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capEnterStockReciptCancel",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capStokReports",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capCaseTransactionWindowCits",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capCaseTransactionWindowCis",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "capCaseTransactionResult",
                        UserEntityId= user != null ? user.Id:0
                    },
                    new UserPermissionEntity()
                    {
                        Permission = "sCapExit",
                        UserEntityId= user != null ? user.Id:0
                    },
                };

                // When the just-inserted user cannot be found again, no permissions are written
                // for it.
                if (user is not null)
                {
                    foreach (var userPermission in sourceDataUserPermission)
                    {
                        await BuildAndExecuteSql(userPermission,
                            TargetSchemaName, userPermissionTableName, targetRawService,
                            (s) => { return s; });
                    }
                }
            }
        }

        /// <summary>
        /// Copies stock transactions one INSERT per row, in the order the data service returns
        /// them.
        /// </summary>
        public async Task ImportStockTransactions()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("StockTransactions", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new StockTransactionDataService();
            var sourceDataResponse = await dataService.GetSourceAll();//source
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // The rows are left unsorted, so insert order follows the data service.
            var sourceData = sourceDataResponse.Data;

            var targetDataResponse = await dataService.GetTargetAll();
            // The existence check below uses this target read.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // Raw service for the per-row inserts.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            // ImportStockTransactionDetails later finds these rows by TransactionType and
            // TransactionNo, so this import has to run first.
            var tableNameTransaction = "StockTransactions";
            foreach (var item in sourceData)
            {
                await BuildAndExecuteSql(item, TargetSchemaName, tableNameTransaction, targetRawService,
                   (s) =>
                   {
                       // TransactionType comes from the row's stokHareketTuru method; numeric
                       // fields stay null when they do not convert, User is left null and only
                       // UserId carries the link.
                       return new StockTransactionEntity()
                       {
                           BalanceBeforeTransaction = item.beforebalance.TryConvertDecimal(),
                           BalanceAfterTransaction = item.afterbalance.TryConvertDecimal(),
                           CustomerId = item.cariid.TryConvertInt(),
                           DetailDesc = item.detaylar,
                           EditDate = DateTime.Now,
                           Price = item.deger.TryConvertDecimal(),
                           Quantity = item.quantity.TryConvertInt(),
                           TransactionKind = item.odemeturu,
                           TransactionNo = item.islemno,
                           TransactionType = item.stokHareketTuru(),
                           User = null,
                           UserId = item.kayityapankid.TryConvertInt()
                       };
                   });
            }
        }

        /// <summary>
        /// Stores image files as FileEntity records tied to products, adding new records or
        /// overwriting existing ones, so running it again updates the images in place instead of
        /// skipping.
        /// </summary>
        public async Task ImportProductImages()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("ProductImages", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            // Goes through the entity data service rather than raw SQL, because whole byte arrays
            // are stored.
            var fileDataService = new ZalnoRenDataService<FileEntity, int>();
            // A file group of type "ProductImages" must already exist in the target; without it,
            // or when the read fails, nothing is imported.
            var fileGroupEntityResponse = await new ZalnoRenDataService<FileGroupEntity, int>().FirstOrDefaultAsync(w => w.GroupType == "ProductImages");
            FileGroupEntity fileGroupEntity;
            if (!fileGroupEntityResponse.TryGetData(out fileGroupEntity) || fileGroupEntity == null)
                return;

            // Only files directly inside the folder are listed; subfolders are not searched.
            var files = Directory.EnumerateFiles(_productImagesFolder);
            // Count enumerates the directory once and the loop enumerates it again, so the total
            // is taken from the first listing.
            var count = files.Count();
            var counter = 0;

            // Files are handled one at a time, and each one is fully read into memory.
            foreach (var file in files)
            {
                // The name is cut at the last backslash and then at the extension, for example
                // "C:\img\42.jpg" gives "42.jpg", then "42", then product id 42; a name such as
                // "logo.png" fails to convert and is skipped.
                var fileName = file.Split("\\").LastOrDefault();
                var fileStringName = Path.GetFileNameWithoutExtension(fileName);
                var productId = fileStringName.TryConvertInt();

                if (productId == null)
                    continue;

                // The whole file is read into memory before the size check.
                var fileContent = await File.ReadAllBytesAsync(file);
                // Empty files and files over 4 * 1024 * 1024 = 4,194,304 bytes are skipped.
                if (fileContent == null || fileContent.Length == 0 || fileContent.Length > 4 * 1024 * 1024)
                    continue;//Maximum upload size of 4 MB is exceeded, fileResume db exception

                // The existing record is found by reference table "Products" and the product id,
                // so each product keeps at most the record this lookup returns.
                var entityDataResponse = await fileDataService.FirstOrDefaultAsync(w =>
                        w.ReferenceTable == "Products" &&
                        w.ReferenceId == productId.Value);

                FileEntity? fileEntity;
                // A failed lookup ends the whole image import, not just this file.
                if (!entityDataResponse.TryGetData(out fileEntity))
                    return;

                // Without a record a new one is added; otherwise every field, including the
                // content, is overwritten.
                if (fileEntity == null)
                    await fileDataService.AddAsync(
                        new FileEntity()
                        {
                            FileName = fileStringName,
                            FileSize = fileContent.Length,
                            FileDescription = $"{productId.Value} Ürün Id için ürün resmi",
                            FileExtension = Path.GetExtension(fileName),

                            FileGroupId = fileGroupEntity.Id,
                            ReferenceTable = "Products",
                            DisplayOrder = 0,
                            ReferenceId = productId,

                            MimeType = fileName.GetMimeType(fileContent),
                            FileContent = fileContent,
                        });
                else//Update
                {
                    // The same values as in the add branch are written, so an added record and an
                    // updated record end up with identical fields.
                    fileEntity.FileName = fileStringName;
                    fileEntity.FileSize = fileContent.Length;
                    fileEntity.FileDescription = $"{productId.Value} Ürün Id için ürün resmi";
                    fileEntity.FileExtension = Path.GetExtension(fileName);

                    fileEntity.FileGroupId = fileGroupEntity.Id;
                    fileEntity.ReferenceTable = "Products";
                    fileEntity.DisplayOrder = 0;
                    fileEntity.ReferenceId = productId;

                    fileEntity.MimeType = fileName.GetMimeType(fileContent);
                    fileEntity.FileContent = fileContent;

                    // The update is keyed by the existing record's Id.
                    await fileDataService.UpdateAsync(fileEntity.Id, fileEntity);
                }

                //Flush memory
                fileContent = null;
                // The name locals are cleared along with the byte array before the next file.
                fileStringName = null;
                fileName = null;

                // Only files that were added or updated are counted, so when files are skipped the
                // final progress stays below the total from Count.
                counter++;
                Progress?.Invoke(this, new ProgressEventArgs("ProductImages", counter, count));
            }
        }

        /// <summary>
        /// Copies stock transaction detail rows that carry a nonzero gelirgideklenibilgi value and
        /// links each one to a target case transaction group and stock transaction that are already
        /// present.
        /// </summary>
        public async Task ImportStockTransactionDetails()
        {
            Action actionBefore = () => { Progress?.Invoke(this, new ProgressEventArgs("StockTransactionDetails", 0, 0)); };
            await AsyncHelpers.RunSync(actionBefore);

            var dataService = new StockTransactionDetailDataService();
            var sourceDataResponse = await dataService.GetSourceAll();
            if (!sourceDataResponse.TryEnsureSuccess()) return;
            // The details are processed in the order the data service returns them.
            var sourceData = sourceDataResponse.Data;

            var targetDataResponse = await dataService.GetTargetAll();
            // The target read here only feeds the existence check below.
            if (!targetDataResponse.TryEnsureSuccess()) return;

            //Source den parametreden ayarlar da key i boyle yaparsa, aynı data basılyor
            if (targetDataResponse.Data.Count > 0) return;

            // One raw service serves the two lookups per row and the insert.
            var targetRawService = new PostgreSqlRawService(new PostgreSqlConfiguration(_targetConnectionString), _targetConnection as NpgsqlConnection);

            var tableName = "StockTransactionDetails";
            foreach (var item in sourceData)
            {
                // The value is parsed from its string form; when parsing fails, TryParse leaves it
                // at 0.
                int gelirGiderKalemi = 0;

                int.TryParse(item.gelirgideklenibilgi.ToString(), out gelirGiderKalemi);

                // Rows whose value is 0 or not an integer are skipped and never inserted.
                if (gelirGiderKalemi == 0)
                    continue;

                // The parsed number is used as the Id of a target CaseTransactionGroups row, so
                // ImportCaseTransactionGroups has to run first.
                var caseTransactionGroupResponse = await targetRawService.ExecuteQuery<CaseTransactionGroupEntity>($"SELECT * FROM {TargetSchemaName}.\"CaseTransactionGroups\" WHERE \"Id\" = {gelirGiderKalemi}");
                // A failed lookup ends the whole import, and rows already inserted stay in place.
                if (!caseTransactionGroupResponse.TryEnsureSuccess()) return;
                var caseTransactionGroupEntity = caseTransactionGroupResponse.Data.FirstOrDefault();

                // islemtipi and islemno are placed into the SQL unquoted, so they must be numeric
                // text; the first match from the StockTransactions rows written by
                // ImportStockTransactions is used.
                var stockTransactionResponse = await targetRawService.ExecuteQuery<StockTransactionEntity>($"SELECT * FROM {TargetSchemaName}.\"StockTransactions\" WHERE \"TransactionType\" = {item.islemtipi} AND \"TransactionNo\" = {item.islemno}");
                if (!stockTransactionResponse.TryEnsureSuccess()) return;
                var stockTransactionEntity = stockTransactionResponse.Data.FirstOrDefault();

                await BuildAndExecuteSql(item, TargetSchemaName, tableName, targetRawService,
                   (s) =>
                   {
                       // The Ids of both lookups are read directly from the lambda's captured
                       // variables; the numeric source fields stay null when they do not convert.
                       return new StockTransactionDetailEntity()
                       {
                           BalanceBeforeTransaction = item.beforebalance.TryConvertDecimal(),
                           BalanceAfterTransaction = item.afterbalance.TryConvertDecimal(),
                           CaseTransactionGroupId = caseTransactionGroupEntity.Id,
                           StockTransactionId = stockTransactionEntity.Id,
                           Detaylar = item.detaylar,
                           EditDate = DateTime.Now,
                           Price = item.deger.TryConvertDecimal(),
                           Quantity = item.quantity.TryConvertInt(),
                           Multiplier = item.carpan.TryConvertDecimal()
                       };
                   });
            }
        }

        /// <summary>
        /// Inserts a whole list in chunks of _chunkCount rows, one multi-row INSERT per chunk. The
        /// column list is worked out once from TEntity, and each row's values come from mapping the
        /// item and formatting the entity's parameters as SQL text. An empty list gives no chunks,
        /// so no SQL is sent and no progress is raised.
        /// </summary>
        private async Task BuildAndExecuteSql<TItem, TEntity>(List<TItem> items, string targetSchemaName, string targetTableName, PostgreSqlRawService targetRawService, Func<TItem, TEntity> action) where TEntity : IEntity
        {
            var entityType = typeof(TEntity);
            // Column metadata is derived from the entity type, not from the rows, so every row in
            // a chunk supplies the same columns.
            var columnItems = PostgreSqlEntityExtensions.ToColumnItems(entityType);
            var columnNames = PostgreSqlEntityExtensions.ToColumnNames(columnItems);
            // Produces the shared "INSERT INTO schema.table (columns)" head that each chunk
            // reuses.
            var insertHeadSql = PostgreSqlEntityExtensions.BuildInsertHeadSql(targetSchemaName, targetTableName, columnNames);

            // A running count across all chunks, reported against items.Count.
            var counter = 0;
            // Enumerable.Chunk yields arrays of up to _chunkCount items, and only the last one can
            // be shorter; for 3 items you get a single chunk of length 3.
            foreach (var chunk in items.Chunk(_chunkCount))
            {
                var sqlBuilder = new StringBuilder();
                sqlBuilder.AppendLine(insertHeadSql + " VALUES");

                // Position within the current chunk, compared with chunk.Length to find the last
                // row.
                var chunkCounter = 0;
                foreach (var item in chunk)
                {
                    // The code relies on each row's text ending with a comma that separates it
                    // from the next row.
                    var valuesSql = PostgreSqlEntityExtensions.ParametersToSqlString(PostgreSqlEntityExtensions.BuildParameters(action(item), entityType, columnItems));
                    chunkCounter++;
                    counter++;

                    // Only the chunk's last row drops its trailing comma and gets the closing ';';
                    // with 3 rows, rows 1 and 2 keep their commas and row 3 ends the statement.
                    if (chunkCounter == chunk.Length)
                    {
                        valuesSql = valuesSql.TrimEnd(',');
                        valuesSql += ";";
                    }

                    sqlBuilder.AppendLine(valuesSql);
                    // Progress is raised as each row is added to the text, before the chunk is
                    // actually sent.
                    Progress?.Invoke(this, new ProgressEventArgs(targetTableName, counter, items.Count));
                }

                // One database round trip per chunk.
                var response = await ((GenericDataServiceBase)targetRawService).ExecuteSql(sqlBuilder.ToString());
                // A failed chunk skips all remaining chunks, and chunks already executed stay in
                // the target.
                if (!response.TryEnsureSuccess()) return;
            }
        }

        /// <summary>
        /// Inserts one mapped item with its own INSERT statement. The column metadata and statement
        /// head are rebuilt on every call. The execution result is checked but not acted on, so
        /// callers continue after a failed row, and no progress is raised.
        /// </summary>
        private async Task BuildAndExecuteSql<TItem, TEntity>(TItem item, string targetSchemaName, string targetTableName, PostgreSqlRawService targetRawService, Func<TItem, TEntity> action) where TEntity : IEntity
        {
            var entityType = typeof(TEntity);
            var columnItems = PostgreSqlEntityExtensions.ToColumnItems(entityType);
            var columnNames = PostgreSqlEntityExtensions.ToColumnNames(columnItems);
            var insertHeadSql = PostgreSqlEntityExtensions.BuildInsertHeadSql(targetSchemaName, targetTableName, columnNames);

            var sqlBuilder = new StringBuilder();
            sqlBuilder.AppendLine(insertHeadSql + " VALUES");

            // With a single row, the row's trailing comma is always removed and replaced by ';'.
            var valuesSql = PostgreSqlEntityExtensions.ParametersToSqlString(PostgreSqlEntityExtensions.BuildParameters(action(item), entityType, columnItems));
            valuesSql = valuesSql.TrimEnd(',');
            valuesSql += ";";
            sqlBuilder.AppendLine(valuesSql);

            var response = await ((GenericDataServiceBase)targetRawService).ExecuteSql(sqlBuilder.ToString());
            // The boolean from TryEnsureSuccess is discarded, so the caller cannot see whether
            // this row was written.
            response.TryEnsureSuccess();
        }
    }
}
