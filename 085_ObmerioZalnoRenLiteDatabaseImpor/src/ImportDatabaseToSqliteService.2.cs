/*
 * Copies a legacy SQL Server database into a SQLite database, one table at a time. Initialize must
 * run first: it stores the database names and image folder, builds a SQL Server context factory
 * for the source and a SQLite one for the target, and resets the shared ImportMappingContext. Each
 * Import method reads source rows through SqlServerRawService, turns them into target entities
 * with the Mappings functions, and inserts them with SqliteRawService, mostly through
 * BuildAndExecuteSql. The mapping context is kept across calls, so rows already in the target are
 * skipped and later imports can look up entries registered by earlier ones, as ImportProductImages
 * does for products. Progress is raised as rows are handled.
 */
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.Helpers;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.EntityFrameworkCore.Sqlite.Raw;
using SqlServerRawService = Obmerio.EntityFrameworkCore.SqlServer.Raw.SqlServerRawService;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Sqlite
{
    public class ImportDatabaseToSqliteService : IImportDatabaseService
    {
        /// <summary>
        /// Shared by every Import call in this instance: holds, per entity type, the legacy ids
        /// seen in the target or persisted so far and the Ids they map to. Initialize replaces it,
        /// so calling Initialize again drops everything gathered before.
        /// </summary>
        ImportMappingContext _mappingContext = new ImportMappingContext();
        IGenericDbContextFactory<GenericDbContext> _targetContextFactory;
        IGenericDbContextFactory<GenericDbContext> _sourceContextFactory;
        string _sourceDbName;
        string _productImagesFolder;
        string _targetDbName;

        string _sourceConnectionString;
        string _targetConnectionString;
        /// <summary>
        /// When non-null, the target factory configures SQLite with this connection instead of with
        /// _targetConnectionString.
        /// </summary>
        DbConnection _targetConnection;

        /// <summary>
        /// Resolved from HostManager on every read; used here only to resolve the target connection
        /// string in Initialize.
        /// </summary>
        IAppInfo appInfo => HostManager.GetRequiredService<IAppInfo>();

        public void Initialize(string sourceDbName, string sourceConnectionString, string targetDbName, string targetConnectionString, string productImagesFolder)
        {
            _productImagesFolder = productImagesFolder;
            _mappingContext = new ImportMappingContext();
            _sourceDbName = sourceDbName;
            _targetDbName = targetDbName;
            _sourceConnectionString = sourceConnectionString;
            // The source side is always SQL Server; the lambda reads _sourceConnectionString when
            // a context is configured, so it must be assigned before any context is created, as it
            // is on the line above.
            _sourceContextFactory = new GenericDbContextFactory(o => o.UseSqlServer(_sourceConnectionString));
            _targetConnectionString = SqliteConnectionStringResolver.Resolve(targetConnectionString, appInfo);
            // The choice between the held connection and the connection string is made each time a
            // context is configured, so it depends on _targetConnection at that moment, not at the
            // time Initialize ran.
            _targetContextFactory = new GenericDbContextFactory(o =>
            {
                if(_targetConnection is not null)
                {
                    o.UseSqlite(_targetConnection);
                }
                else
                {
                    o.UseSqlite(_targetConnectionString);
                }
            });
        }

        /// <summary>
        /// Raised with a table label, a running count and a total, once per handled row; a handler
        /// that throws would surface inside the running import.
        /// </summary>
        public event ProgressEventHandler? Progress;

        #region Import Technical

        /// <summary>
        /// Imports settings rows together with their property rows. The target table is read first
        /// and its legacy ids registered; if that read or the source read fails, nothing is
        /// imported. The first failed insert, of either a settings row or one of its property rows,
        /// stops the whole loop, and progress for that row is not reported.
        /// </summary>
        public async Task ImportAdjustments()
        {
            var targetTableName = "Adjustments";
            var sourceTableName = "Ayarlar";


            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var existingResult = await targetRawService.Query<AdjustmentEntity>(targetTableName, orderBy: x => x.LegacyId, cancellationToken: default);

            if (existingResult.TryEnsureSuccess(out var existingMaps))
            {
                foreach (var item in existingMaps)
                {
                    _mappingContext.RegisterExisting<AdjustmentEntity>(item.Id, item.LegacyId);
                }

                var sourceResult = await sourceRawService.Query<Ayarlar>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

                if (sourceResult.TryEnsureSuccess(out var sourceItems))
                {
                    var type = typeof(AdjustmentEntity);
                    // InternalId is left out of the insert columns, unlike in BuildAndExecuteSql,
                    // so the statement does not supply a value for it.
                    var columns = type.ToColumnItems().Where(x => x.PropertyName != "InternalId").ToList();
                    var sql = columns.BuildInsertSql(targetTableName);

                    var propertyType = typeof(AdjustmentPropertyEntity);
                    var propertyColumns = propertyType.ToColumnItems();
                    var propertySql = propertyColumns.BuildInsertSql("AdjustmentProperties");

                    int count = 0;
                    // Sorted by id again in memory, so rows are handled in source id order
                    // whatever order Query returned.
                    foreach (var sourceItem in sourceItems.OrderBy(x => x.id).ToList())
                    {
                        var item = Mappings.AdjustmentEntity(sourceItem, _mappingContext);

                        // A row whose LegacyId is already persisted is not inserted again, but the
                        // loop still goes on to its property rows below.
                        if (!_mappingContext.IsPersisted<AdjustmentEntity>(item.LegacyId))
                        {
                            var parameters = item.BuildParameters(type, columns);

                            var result = await targetRawService.ExecuteSql(sql, parameters);

                            if (result.TryEnsureSuccess())
                            {
                                _mappingContext.MarkPersisted<AdjustmentEntity>(item.LegacyId);
                            }
                            else
                            {
                                break;
                            }
                        }

                        // The property rows of the settings row (Mappings.AdjustmentProperties).
                        var propertyResult = ServiceResponseBuilder.FromResult(0);
                        // Property rows are inserted for every source row, whether the settings
                        // row was new on this run or already present, and they are not checked
                        // against rows already in AdjustmentProperties.
                        foreach (var property in Mappings.AdjustmentProperties(sourceItem, _mappingContext))
                        {
                            var propertyParameters = property.BuildParameters(propertyType, propertyColumns);

                            propertyResult = await targetRawService.ExecuteSql(propertySql, propertyParameters);
                            // Stops at the first failed property row; the check below then ends
                            // the whole import.
                            if (!propertyResult.IsSuccess) break;
                        }

                        // Marks the legacy id as persisted a second time; with no property rows,
                        // the outcome here rests on the seeded propertyResult.
                        if (propertyResult.TryEnsureSuccess())
                        {
                            _mappingContext.MarkPersisted<AdjustmentEntity>(item.LegacyId);
                        }
                        else
                        {
                            break;
                        }

                        count++;

                        Progress?.Invoke(this, new ProgressEventArgs(targetTableName, count, sourceItems.Count));
                    }
                }
            }
        }
        /// <summary>
        /// Customer groups already in the target are registered and loaded into the mapping context
        /// before customers are mapped, so they are available to Mappings.CustomerEntity; a failed
        /// group read is ignored and customers are still imported.
        /// </summary>
        public async Task ImportCustomers()
        {
            var sourceTableName = "Cari";
            var targetTableName = "Customers";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);

            var targetRawService = new SqliteRawService(_targetContextFactory);

            var groupResult = await targetRawService.Query<CustomerGroupEntity>("CustomerGroups", orderBy: x => x.LegacyId, cancellationToken: default);

            if (groupResult.TryEnsureSuccess(out var existingGroups))
            {
                foreach (var item in existingGroups)
                {
                    _mappingContext.RegisterExisting<CustomerGroupEntity>(item.Id, item.LegacyId);
                }
                _mappingContext.LoadCustomerGroups(existingGroups);
            }

            var sourceResult = await sourceRawService.Query<Cari>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceCariItems))
            {
                await BuildAndExecuteSql(sourceCariItems, targetTableName, targetRawService, Mappings.CustomerEntity);
            }


        }
        /// <summary>
        /// Nothing extra is loaded into the mapping context here, so
        /// Mappings.CustomerTransactionEntity sees only what earlier calls on this instance left
        /// there.
        /// </summary>
        public async Task ImportCustomerTransactions()
        {
            var sourceTableName = "CariIslem";
            var targetTableName = "CustomerTransactions";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);




            var sourceResult = await sourceRawService.Query<CariIslem>(sourceTableName, orderBy: x => x.id, cancellationToken: default);



            if (sourceResult.TryEnsureSuccess(out var sourceCariItems))
            {
                await BuildAndExecuteSql(sourceCariItems, targetTableName, targetRawService, Mappings.CustomerTransactionEntity);


            }
        }
        /// <summary>
        /// Inserts the groups once, then repeats while a count query on the source reports a
        /// non-zero result, up to five passes. Rows already persisted are skipped by
        /// BuildAndExecuteSql, so a repeated pass inserts only rows not yet in the mapping context.
        /// </summary>
        public async Task ImportProductGroups()
        {

            var sourceTableName = "ProductGroup";
            var targetTableName = "ProductGroups";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<UrunGrubu>("UrunGrubu", orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.ProductGroupEntity);

                int count = 0;
                // Leaves when the count is zero, when the count or group query fails, or after the
                // fifth pass; count is raised at the top, so the check after a pass sees 1 to 5.
                while (true)
                {
                    count++;

                    // The count is taken on the source database, not on the target.
                    var countResult = await sourceRawService.ExecuteSql<CountResult>($"select count(id) as Count from ProductGroup where ParentId not in (select Id from ProductGroup) or ParentId is null");

                    if (countResult.TryEnsureSuccess(out var countData))
                    {
                        // LastOrDefault turns an empty result into null, and null compared with 0
                        // is false, so an empty result does not end the loop here.
                        if (countData.LastOrDefault()?.Count == 0)
                        {
                            break;
                        }

                        // Selects groups that have a parent whose id is above the largest
                        // ProductGroupEntity id in the mapping context, or whose parent is not yet
                        // persisted there, as the context stands after the previous pass.
                        sourceResult = await sourceRawService.Query<UrunGrubu>(sourceTableName, a => a.ParentId != null && (a.ParentId.Value > _mappingContext.GetMaxId<Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductGroupEntity>() || !_mappingContext.IsPersisted<Obmerio.ZalnoRen.Lite.Product.Domain.Entities.ProductGroupEntity>(a.ParentId)), orderBy: x => x.id, cancellationToken: default);

                        if (sourceResult.TryEnsureSuccess(out var sourceGroups))
                        {
                            await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.ProductGroupEntity);


                            if (count == 5) break;

                            continue;
                        }
                    }


                    break;
                }
            }
        }
        /// <summary>
        /// Product groups and brands already in the target are registered and loaded before
        /// products are mapped; either read may fail without stopping the product import.
        /// ImportProductImages later looks products up through the same mapping context.
        /// </summary>
        public async Task ImportProducts()
        {
            var sourceTableName = "Urunler";
            var targetTableName = "Products";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var groupResult = await targetRawService.Query<ProductGroupEntity>("ProductGroups", orderBy: x => x.LegacyId, cancellationToken: default);

            if (groupResult.TryEnsureSuccess(out var existingGroups))
            {
                foreach (var item in existingGroups)
                {
                    _mappingContext.RegisterExisting<ProductGroupEntity>(item.Id, item.LegacyId);
                }
                _mappingContext.LoadProductGroups(existingGroups);
            }

            var brandResult = await targetRawService.Query<ProductBrandEntity>("ProductBrands", orderBy: x => x.LegacyId, cancellationToken: default);

            if (brandResult.TryEnsureSuccess(out var existingBrands))
            {
                foreach (var item in existingBrands)
                {
                    _mappingContext.RegisterExisting<ProductBrandEntity>(item.Id, item.LegacyId);
                }
                _mappingContext.LoadProductBrands(existingBrands);
            }

            var sourceResult = await sourceRawService.Query<Urunler>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.ProductEntity);
            }

        }

        /// <summary>
        /// Reminders go straight through BuildAndExecuteSql, and only when the source read
        /// succeeds.
        /// </summary>
        public async Task ImportReminders()
        {
            var sourceTableName = "Hatirlatmalar";
            var targetTableName = "Reminders";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<Hatirlatmalar>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.ReminderEntity);
            }


        }
        /// <summary>
        /// Notes go straight through BuildAndExecuteSql, and only when the source read succeeds.
        /// </summary>
        public async Task ImportNotes()
        {
            var sourceTableName = "Notlar";
            var targetTableName = "Notes";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<Notlar>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.NoteEntity);
            }
        }

        /// <summary>
        /// Contacts go straight through BuildAndExecuteSql, and only when the source read succeeds.
        /// </summary>
        public async Task ImportContacts()
        {
            var sourceTableName = "Rehber";
            var targetTableName = "Contacts";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<Rehber>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.ContactEntity);
            }
        }

        /// <summary>
        /// Case transaction groups go straight through BuildAndExecuteSql; ImportCaseTransactions
        /// later reads them back from the target table.
        /// </summary>
        public async Task ImportCaseTransactionGroups()
        {
            var sourceTableName = "KasaIslemGrubu";
            var targetTableName = "CaseTransactionGroups";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<KasaIslemGrubu>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.CaseTransactionGroupEntity);
            }
        }

        /// <summary>
        /// Case definitions go straight through BuildAndExecuteSql, and only when the source read
        /// succeeds.
        /// </summary>
        public async Task ImportCaseDefinitions()
        {
            var sourceTableName = "KasaTanimlari";
            var targetTableName = "CaseDefinitions";


            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<KasaTanimlari>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.CaseDefinitionEntity);
            }

        }

        /// <summary>
        /// Groups are read from the target table, so those from ImportCaseTransactionGroups are
        /// found only if they are already stored there; a failed group read does not stop the
        /// transaction import.
        /// </summary>
        public async Task ImportCaseTransactions()
        {
            var sourceTableName = "KasaIslem";
            var targetTableName = "CaseTransactions";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var groupResult = await targetRawService.Query<CaseTransactionGroupEntity>("CaseTransactionGroups", orderBy: x => x.LegacyId, cancellationToken: default);

            if (groupResult.TryEnsureSuccess(out var existingGroups))
            {
                foreach (var item in existingGroups)
                {
                    _mappingContext.RegisterExisting<CaseTransactionGroupEntity>(item.Id, item.LegacyId);
                }
                _mappingContext.LoadCaseTransactionGroups(existingGroups);
            }

            var sourceResult = await sourceRawService.Query<KasaIslem>(sourceTableName, orderBy: x => x.id, cancellationToken: default);



            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                // Sorted by id in memory as well, so inserts follow source id order.
                await BuildAndExecuteSql(sourceItems.OrderBy(x => x.id).ToList(), targetTableName, targetRawService, Mappings.CaseTransactionEntity);
            }


        }



        /// <summary>
        /// Stock transaction headers go straight through BuildAndExecuteSql;
        /// ImportStockTransactionDetails reads the same source table again for its own lookups.
        /// </summary>
        public async Task ImportStockTransactions()
        {



            var sourceTableName = "StokIslem";
            var targetTableName = "StockTransactions";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<StokIslem>(sourceTableName, orderBy: x => x.id, cancellationToken: default);


            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.StockTransactionEntity);
            }
        }

        /// <summary>
        /// Unlike BuildAndExecuteSql, persistence is checked and marked by the source id rather
        /// than by a mapped LegacyId, the user is mapped only when not yet persisted, and a failed
        /// user insert does not stop the loop.
        /// </summary>
        public async Task ImportUsers()
        {

            var sourceTableName = "Kullanici";
            var targetTableName = "Users";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var targetResult = await targetRawService.Query<UserEntity>(targetTableName, orderBy: x => x.LegacyId, cancellationToken: default);

            if (targetResult.TryEnsureSuccess(out var existingUsers))
            {
                foreach (var item in existingUsers)
                {
                    _mappingContext.RegisterExisting<UserEntity>(item.Id, item.LegacyId);
                }

                var sourceResult = await sourceRawService.Query<Kullanici>(sourceTableName, orderBy: x => x.id, cancellationToken: default);

                if (sourceResult.TryEnsureSuccess(out var sourceItems))
                {
                    var type = typeof(UserEntity);
                    // InternalId is left out of the user insert; the permission insert uses every
                    // column of UserPermissionEntity.
                    var columns = type.ToColumnItems().Where(x => x.PropertyName != nameof(UserEntity.InternalId)).ToList();
                    var sql = columns.BuildInsertSql(targetTableName);

                    var permissionType = typeof(UserPermissionEntity);
                    var permissionColumns = permissionType.ToColumnItems();
                    var permissionSql = permissionColumns.BuildInsertSql("UserPermissions");

                    int count = 0;
                    // Unlike the settings import, users are taken in the order the source query
                    // returned them.
                    foreach (var item in sourceItems)
                    {
                        if (!_mappingContext.IsPersisted<UserEntity>(item.id))
                        {
                            var map = Mappings.UserEntity(item, _mappingContext);

                            var parameters = map.BuildParameters(type, columns);

                            var result = await targetRawService.ExecuteSql(sql, parameters);

                            if (result.TryEnsureSuccess())
                            {
                                _mappingContext.MarkPersisted<UserEntity>(item.id);
                            }
                        }


                        // Permission rows are inserted on every run, even when the user already
                        // existed.
                        {
                            foreach (var permission in Mappings.UserPermissions(item, _mappingContext))
                            {
                                var parameters = permission.BuildParameters(permissionType, permissionColumns);

                                var result = await targetRawService.ExecuteSql(permissionSql, parameters);

                                if (result.TryEnsureSuccess())
                                {
                                    // Each successful permission insert also marks the user's
                                    // source id as persisted, even when the user insert above
                                    // failed.
                                    _mappingContext.MarkPersisted<UserEntity>(item.id);
                                }
                            }
                        }

                        // Every source user counts toward progress, whether it was inserted,
                        // skipped or failed.
                        count++;

                        Progress?.Invoke(this, new ProgressEventArgs(targetTableName, count, sourceItems.Count));
                    }
                }
            }
        }

        // Product images
        public async Task ImportProductImages()
        {
            // Reads every file in the product images folder and stores each as a FileEntity tied
            // to a product, through ZalnoRenRepository rather than the raw SQLite service. Nothing
            // happens unless a file group with GroupType ProductImages exists.
            var repository = new ZalnoRenRepository<FileEntity, Guid>();

            var getGroupResult = await new ZalnoRenRepository<FileGroupEntity, Guid>().FirstOrDefaultAsync(w => w.GroupType == "ProductImages");

            if (getGroupResult.TryGetData(out var fileGroup) && fileGroup != null)
            {
                // EnumerateFiles is lazy, so the folder is listed once for Count and again for the
                // loop; the total includes files that are later skipped.
                var allFiles = Directory.EnumerateFiles(_productImagesFolder);
                int count = allFiles.Count();
                int i = 0;

                foreach (var file in allFiles)
                {
                    // Only backslash separators are split here; GetFileNameWithoutExtension then
                    // strips the extension. Example: img\123.jpg gives lastWord 123.jpg, fileName
                    // 123 and productId 123.
                    var split = file.Split("\\");

                    var lastWord = split.LastOrDefault();

                    var fileName = Path.GetFileNameWithoutExtension(lastWord);
                    var productId = fileName.TryConvertInt();

                    // Files whose name is not a number are skipped and do not advance progress.
                    if (!productId.HasValue) continue;

                    // The legacy product id is turned into a target id through the mapping
                    // context, so only products known to this instance's context are found.
                    var mappedProductId = _mappingContext.GetOptionalId<ProductEntity>(productId);

                    var innerData = await File.ReadAllBytesAsync(file);

                    // Empty files and files over 4 MiB (4 * 1024 * 1024 = 4,194,304 bytes) are
                    // skipped; the file is read before the mapping check below, so a file for an
                    // unmapped product is still read.
                    if (innerData == null || innerData.Length == 0 || innerData.Length > 4 * 1024 * 1024) continue;

                    if (!mappedProductId.HasValue) continue;

                    // Keeps one file row per product: a row with ReferenceTable Products and the
                    // same ReferenceId is overwritten instead of a second one being added.
                    var productResult = await repository.FirstOrDefaultAsync(w => w.ReferenceTable == "Products" && w.ReferenceId == mappedProductId.Value);

                    if (productResult.TryGetData(out var product))
                    {
                        if (product == null)
                        {
                            await repository.AddAsync(new FileEntity
                            {
                                FileName = fileName,
                                FileSize = innerData.Length,
                                FileDescription = $"{productId.Value} Ürün Id için ürün resmi",
                                FileExtension = Path.GetExtension(lastWord),
                                FileGroupId = fileGroup.Id,
                                ReferenceTable = "Products",
                                DisplayOrder = 0,
                                ReferenceId = mappedProductId.Value,
                                MimeType = FileExtensions.GetMimeType(lastWord, innerData),
                                FileContent = innerData
                            });
                        }

                        else
                        {
                            product.FileName = fileName;
                            product.FileSize = innerData.Length;
                            product.FileDescription = $"{productId.Value} Ürün Id için ürün resmi";
                            product.FileExtension = Path.GetExtension(lastWord);
                            product.FileGroupId = fileGroup.Id;
                            product.ReferenceTable = "Products";
                            product.DisplayOrder = 0;
                            product.ReferenceId = mappedProductId.Value;
                            product.MimeType = FileExtensions.GetMimeType(lastWord, innerData);
                            product.FileContent = innerData;

                            await repository.UpdateAsync(product.Id, product);
                        }


                        // Only stored images advance the progress count.
                        i++;

                        Progress?.Invoke(this, new ProgressEventArgs("ProductImages", i, count));
                    }
                    else
                    {
                        // A failed lookup ends the whole method, leaving the remaining files
                        // unimported.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Detail lines are inserted after receipts and buy prices are loaded into the mapping
        /// context for Mappings.StockTransactionDetailEntity. If the StokIslem read fails, the
        /// details are still inserted without those loads.
        /// </summary>
        public async Task ImportStockTransactionDetails()
        {
            var sourceTableName = "StokIslemDetay";
            var targetTableName = "StockTransactionDetails";

            var sourceRawService = new SqlServerRawService(_sourceContextFactory, _sourceDbName);
            var targetRawService = new SqliteRawService(_targetContextFactory);

            var sourceResult = await sourceRawService.Query<StokIslemDetay>(sourceTableName, orderBy: x => x.id, cancellationToken: default);


            if (sourceResult.TryEnsureSuccess(out var sourceItems))
            {
                // The buy price of a sale line comes from the purchase receipts dated before it.
                var receiptResult = await sourceRawService.Query<StokIslem>("StokIslem", cancellationToken: default);
                if (receiptResult.TryEnsureSuccess(out var receipts))
                {
                    // Receipts are loaded before the buy prices;
                    // LoadStockTransactionDetailBuyPrices receives the same detail rows that are
                    // inserted below.
                    _mappingContext.LoadStockTransactions(receipts);
                    _mappingContext.LoadStockTransactionDetailBuyPrices(sourceItems);
                }

                await BuildAndExecuteSql(sourceItems, targetTableName, targetRawService, Mappings.StockTransactionDetailEntity);
            }


        }





        #endregion

        #region Helpers


        /// <summary>
        /// Generic insert loop used by most imports. It first reads Id, InternalId and LegacyId of
        /// target rows that have a LegacyId and registers them, so a second run skips rows already
        /// imported; if that read fails nothing is inserted. Each item is mapped with action,
        /// inserted only when its LegacyId is not yet persisted, and marked persisted on success;
        /// the first failed insert stops the loop. Example: 10 items with 4 already in the target
        /// give 6 inserts and progress 1 to 10 of 10.
        /// </summary>
        private async Task BuildAndExecuteSql<TItem, TEntity>(List<TItem> items, string targetTableName, SqliteRawService targetRawService, Func<TItem, ImportMappingContext, TEntity> action)
            where TEntity : ZalnoRenEntity
        {
            var type = typeof(TEntity);
            // Every column of TEntity, InternalId included, goes into the insert.
            var columns = type.ToColumnItems();
            var sql = columns.BuildInsertSql(targetTableName);

            // Rows without a LegacyId are not registered, so they never cause a source row to be
            // skipped.
            var existingResult = await targetRawService.ExecuteSql<ExistingImportEntity>($"SELECT \"Id\", \"InternalId\", \"LegacyId\" FROM \"{targetTableName}\" WHERE \"LegacyId\" IS NOT NULL");

            if (existingResult.TryEnsureSuccess(out var existingMaps))
            {
                foreach (var item in existingMaps)
                {
                    _mappingContext.RegisterExisting<TEntity>(item.Id, item.LegacyId);
                }

                int count = 0;
                foreach (var item in items)
                {
                    var mapped = action(item, _mappingContext);


                    if (!_mappingContext.IsPersisted<TEntity>(mapped.LegacyId))
                    {
                        var parameters = mapped.BuildParameters(type, columns);

                        var result = await targetRawService.ExecuteSql(sql, parameters);

                        if (result.TryEnsureSuccess())
                        {
                            _mappingContext.MarkPersisted<TEntity>(mapped.LegacyId);
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Skipped rows count toward progress as well as inserted ones.
                    count++;

                    Progress?.Invoke(this, new ProgressEventArgs(targetTableName, count, items.Count));
                }
            }
        }

        /// <summary>
        /// Single-item overload: wraps the item in a one-element list and reuses the loop above,
        /// including its read of existing target rows on each call.
        /// </summary>
        async Task BuildAndExecuteSql<TItem, TEntity>(TItem item, string targetTableName, SqliteRawService targetRawService, Func<TItem, ImportMappingContext, TEntity> action)
            where TEntity : ZalnoRenEntity
        {
            await BuildAndExecuteSql([item], targetTableName, targetRawService, action);
        }

        #endregion

    }
}
