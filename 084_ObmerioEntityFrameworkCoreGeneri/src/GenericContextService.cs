/*
 * Provides create, update, delete, query and raw-SQL operations over one entity set of an EF Core
 * DbContext, and returns results and caught exceptions as ServiceResponse values. SetDbContext
 * must be called first, because the context field starts out null and every data method uses it.
 * Write methods stage changes in the change tracker. When autoSave is true they call
 * SaveChangesAsync, and only after a successful save do they raise Add, Update or Delete events
 * through the data action manager. SaveChangesAsync collects the ids of deleted entries before
 * saving so it can log them after the save. Get methods return tracked entities, while the Read,
 * Any, Count and FirstOrDefault methods query with AsNoTracking.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Microsoft.Extensions.Logging;
using System.Linq.Dynamic.Core.Exceptions;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Linq.Dynamic.Core;
using Telerik.DataSource.Extensions;
using Telerik.DataSource;
using System.Linq.Expressions;
using Obmerio.Core.Extensions;

namespace Obmerio.EntityFrameworkCore.Generic
{
    /// <summary>
    /// Generic data service using EF Core.
    /// </summary>
    /// <typeparam name="TEntity">Entity type.</typeparam>
    /// <typeparam name="TKey">Key type.</typeparam>
    public class GenericContextService<TEntity, TKey> : IDisposable where TEntity : Entity<TKey>
    {
        /// <summary>
        /// Resolved from the host on every access rather than cached. The SaveChangesAsync failure
        /// paths index it by key to get localized messages.
        /// </summary>
        protected ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        /// <summary>
        /// Resolved on every access. Write methods use it to raise data-changed events, and only
        /// after a save succeeds.
        /// </summary>
        protected IDataActionManager DataActionManager => HostManager.GetRequiredService<IDataActionManager>();

        /// <summary>
        /// Stays null until SetDbContext assigns it, and each data method dereferences it. Dispose
        /// disposes whatever context is held here, including one that other code shares.
        /// </summary>
        private DbContext context = null!;

        /// <summary>
        /// Constructor for DI.
        /// </summary>
        public GenericContextService()
        {

        }

        /// <summary>
        /// Assigns the given EF DbContext to this service instance.
        /// </summary>
        /// <param name="context">The DbContext instance to use.</param>
        public void SetDbContext(DbContext context)
        {
            // Assign the DbContext instance to this service, allowing EF Core operations to be performed within this service.
            this.context = context;
        }

        /// <summary>
        /// Converts a save response from EF Core save method to a generic service response.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static ServiceResponse<T> FromSaveResponse<T>(ServiceResponse response, T? data)
        {
            // On success the staged data is returned with the save response's messages. On failure
            // the data is replaced by default(T), which is null for entities, so the caller gets
            // no object the database did not accept.
            return response.IsSuccess
                ? ServiceResponseBuilder.FromResult(response, data!)
                : ServiceResponseBuilder.FromResult(response, default(T)!, isSuccess: false);
        }

        /// <summary>
        /// Variant for delete operations, where there is no payload: the result is true on success
        /// and false with the save failure's details.
        /// </summary>
        private static ServiceResponse<bool> FromSaveResponse(ServiceResponse response)
        {
            return response.IsSuccess
                ? ServiceResponseBuilder.FromResult<bool>(response, true)
                : ServiceResponseBuilder.FromResult(response, false, isSuccess: false);
        }

        private List<string> GetDeletedEntityIds()
        {
            // Must run before SaveChanges, because EF detaches Deleted entries once they are saved
            // and they would no longer be listed. Ids are turned into strings, and null or
            // whitespace ids are dropped, so an entry with a null key adds nothing.
            return context.ChangeTracker
                .Entries<TEntity>()
                .Where(w => w.State == EntityState.Deleted)
                .Select(s => s.Entity.Id?.ToString())
                .Where(w => !string.IsNullOrWhiteSpace(w))
                .ToList()!;
        }

        private void LogDeletedEntities(IReadOnlyCollection<string> deletedIds)
        {
            // Logging is optional: it stops quietly when nothing was deleted, when no host is set,
            // or when no ILoggerFactory is registered.
            if (deletedIds.Count == 0) return;
            if (!HostManager.IsHostSet()) return;
            if (!HostManager.TryGetService<ILoggerFactory>(out var loggerFactory)) return;
            // The category is the full generic type name of this service. A fixed literal is used
            // if FullName is null.
            var logger = loggerFactory.CreateLogger(typeof(GenericContextService<TEntity, TKey>).FullName ?? "GenericContextService");
            // Example: three deleted rows of a Customer entity with ids 4, 7 and 9 produce
            // "Deleted 3 record(s) from Customer. Ids: 4, 7, 9".
            logger.LogInformation("Deleted {Count} record(s) from {EntityName}. Ids: {Ids}", deletedIds.Count, typeof(TEntity).Name, string.Join(", ", deletedIds));
        }
        

        public virtual async Task<ServiceResponse<TEntity>> AddAsync(TEntity entity, bool autoSave = true)
        {
            try
            {
                // DbSet.AddAsync only marks the entity Added, and nothing is written until a save.
                // The returned entry's Entity is the same instance that was passed in.
                var createdResult = await context.Set<TEntity>().AddAsync(entity);

                // Without autoSave the caller must call SaveChangesAsync later. No Add event is
                // raised on that path, neither now nor by SaveChangesAsync.
                if (!autoSave) return ServiceResponseBuilder.FromResult(createdResult.Entity);

                var saveResponse = await SaveChangesAsync();
                // The event is raised only after the save, so createdResult.Entity.Id carries any
                // key the database generated.
                if (saveResponse.IsSuccess)
                {
                    //raise event
                    await DataActionManager.OnDataChanged(this, new DataActionEventArgs(createdResult.Entity, DataActionType.Add, createdResult.Entity.Id));
                };

                // If the save failed, the caller gets a failed response with the save's message
                // and a null entity, and the entity stays tracked as Added.
                return FromSaveResponse(saveResponse, createdResult.Entity);
            }
            catch (Exception ex)
            {
                // This also catches exceptions from the event handler. In that case the row is
                // already saved but the response reports failure.
                return ServiceResponseBuilder.FromException<TEntity>(ex);
            }
        }

        public virtual async Task<ServiceResponse<List<TEntity>>> AddManyAsync(IEnumerable<TEntity> entities, bool autoSave = true)
        {
            try
            {
                // Keeps the tracked entities in input order so the response lists them the way
                // they were given.
                var addedEntities = new List<TEntity>();

                // The sequence is enumerated here and again when events are raised, so it must
                // yield the same items both times.
                foreach (var entity in entities)
                {
                    var result = await context.Set<TEntity>().AddAsync(entity);
                    addedEntities.Add(result.Entity);
                }

                // An empty input gives an empty list. With autoSave, the save then writes nothing
                // and reports 0 rows as a success.
                if (!autoSave) return ServiceResponseBuilder.FromResult(addedEntities);

                var saveResponse = await SaveChangesAsync();
                if (saveResponse.IsSuccess)
                {
                    //raise event
                    entities.ForEach(e => DataActionManager.OnDataChanged(this, new DataActionEventArgs(e, DataActionType.Add, e.Id)));
                }

                // One save covers every added entity, so a failure reports the whole batch as
                // failed with no list.
                return FromSaveResponse(saveResponse, addedEntities);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
        }

        public virtual async Task<ServiceResponse<TEntity>> UpdateAsync(TKey id, TEntity entity, bool autoSave = true)
        {
            try
            {
                // Force set Id on incoming entity
                entity.Id = id;

                // If entity with this Id is already tracked, update its values instead
                var existingEntry = context.ChangeTracker
                    .Entries<TEntity>()
                    .FirstOrDefault(e => EqualityComparer<TKey>.Default.Equals(e.Entity.Id, id));

                EntityEntry<TEntity> result;
                // When the key is already tracked, attaching a second instance with the same key
                // would make EF throw. Instead, the incoming values are copied onto the tracked
                // instance, and the response carries that instance rather than the argument.
                if (existingEntry is not null)
                {
                    existingEntry.CurrentValues.SetValues(entity);
                    result = existingEntry;
                }
                else
                {
                    // Update attaches the entity and marks it Modified, so every mapped column is
                    // written on save.
                    result = context.Set<TEntity>().Update(entity);
                }

                // With autoSave off, the change stays staged and no Update event is raised.
                if (!autoSave) return ServiceResponseBuilder.FromResult(result.Entity);

                var saveResponse = await SaveChangesAsync();
                // The event uses result.Entity, which is the tracked instance when one existed.
                if (saveResponse.IsSuccess)
                {
                    //raise event
                    await DataActionManager.OnDataChanged(this, new DataActionEventArgs(result.Entity, DataActionType.Update, result.Entity.Id));
                };

                // A failed save returns a null entity, but the staged modification stays in the
                // tracker.
                return FromSaveResponse(saveResponse, result.Entity);
            }
            catch (Exception ex)
            {
                // Covers exceptions from attaching, saving or the event handler.
                return ServiceResponseBuilder.FromException<TEntity>(ex);
            }
        }

        /// <summary>
        /// Updates multiple entities using EF Core. 
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<List<TEntity>>> UpdateManyAsync(IEnumerable<TEntity> entities, bool autoSave = true)
        {
            // Unlike UpdateAsync, this does not overwrite Id, so each entity must already carry
            // its own key.
            try
            {
                var updatedEntities = new List<TEntity>();

                // Looks up the tracker once per entity, so items earlier in the same batch count
                // as tracked. A second item with the same Id is copied onto the first one's entry.
                foreach (var entity in entities)
                {
                    // Search for an already tracked entity with the same Id
                    var existingEntry = context.ChangeTracker
                        .Entries<TEntity>()
                        .FirstOrDefault(e => EqualityComparer<TKey>.Default.Equals(e.Entity.Id, entity.Id));

                    EntityEntry<TEntity> result;
                    if (existingEntry is not null)
                    {
                        // Entity already tracked → copy values on top of the tracked one
                        existingEntry.CurrentValues.SetValues(entity);
                        result = existingEntry;
                    }
                    else
                    {
                        // Entity not tracked → use EF's Update()
                        result = context.Set<TEntity>().Update(entity);
                    }

                    // Holds the tracked instances, which can be different objects from the ones
                    // passed in.
                    updatedEntities.Add(result.Entity);
                }

                // With autoSave off, the changes stay staged and no events are raised.
                if (!autoSave) return ServiceResponseBuilder.FromResult(updatedEntities);

                var saveResponse = await SaveChangesAsync();
                if (saveResponse.IsSuccess)
                {
                    // The events carry the input objects e, not the tracked instances collected in
                    // updatedEntities.
                    entities.ForEach(e => DataActionManager.OnDataChanged(this, new DataActionEventArgs(e, DataActionType.Update, e.Id)));
                };

                return FromSaveResponse(saveResponse, updatedEntities);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
        }

        /// <summary>
        /// A hook that runs before each delete. A failed response cancels the delete before
        /// anything is removed, and this default allows every delete.
        /// </summary>
        public virtual async Task<ServiceResponse<bool>> OnBeforeDelete(TKey id)
        {
            return ServiceResponseBuilder.FromResult<bool>(true); // Default implementation - override in derived class if needed.
        }

        /// <summary>
        /// Deletes an entity from the database using EF Core.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> DeleteAsync(TKey id, bool autoSave = true)
        {
            try
            {
                // Load the entity first
                var entity = await context.Set<TEntity>().FirstOrDefaultAsync(e => e.Id.Equals(id));

                // A missing id gives a failure response without calling OnBeforeDelete.
                if (entity == null)
                {
                    return ServiceResponseBuilder.Failure<bool>($"Record not found by Id {id} for {typeof(TEntity).Name}");
                }

                // The entity was loaded without AsNoTracking, so it is already tracked when the
                // other overload removes it.
                return await DeleteAsync(entity, autoSave);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Deletes an entity from the database using EF Core.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> DeleteAsync(TEntity entity, bool autoSave = true)
        {
            try
            {

                // The hook runs before any tracker change, so a refusal leaves the context
                // untouched.
                var beforeDeleteResponse = await OnBeforeDelete(entity.Id!);
                if (!beforeDeleteResponse.IsSuccess)
                {
                    // The hook's own response is returned unchanged, with its messages.
                    return beforeDeleteResponse; // Return early if OnBeforeDelete fails
                }

                // Remove attaches an untracked entity and marks it Deleted. An entity still in the
                // Added state is detached instead.
                context.Set<TEntity>().Remove(entity);

                // With autoSave off, the deletion stays staged: it is saved and logged by a later
                // SaveChangesAsync, but no Delete event is raised.
                if (!autoSave) return ServiceResponseBuilder.FromResult(true);

                // SaveChangesAsync records this entity's id before the save and logs it after a
                // successful one.
                var saveResponse = await SaveChangesAsync();
                // The event gets the entity object, which is detached once the save succeeds.
                if (saveResponse.IsSuccess)
                {
                    //raise event
                    await DataActionManager.OnDataChanged(this, new DataActionEventArgs(entity, DataActionType.Delete, entity.Id));
                }

                return FromSaveResponse(saveResponse);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Deletes multiple entities from the database using EF Core.
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<TKey> ids, bool autoSave = true)
        {
            try
            {
                var deletable = new List<TEntity>();

                // Runs one database query per id.
                foreach (var id in ids)
                {
                    // Load the entity first
                    var entity = await context.Set<TEntity>()
                        .FirstOrDefaultAsync(e => e.Id!.Equals(id));

                    // Ids with no matching row are skipped silently rather than failing the batch.
                    if (entity != null)
                    {
                        // The first hook that refuses aborts the whole batch. Nothing has been
                        // removed at that point, because removal happens in the entity overload
                        // afterwards.
                        var beforeDeleteResponse = await OnBeforeDelete(entity.Id!);
                        if (!beforeDeleteResponse.IsSuccess)
                        {
                            return beforeDeleteResponse; // Return early if OnBeforeDelete fails
                        }
                        deletable.Add(entity);
                    }
                }

                // The entity overload does not call OnBeforeDelete, so on this path the hook runs
                // once per found entity. An empty or fully unmatched id list still ends with true.
                return await DeleteManyAsync(deletable, autoSave);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Unlike DeleteAsync(TEntity), this overload does not call OnBeforeDelete, so callers who
        /// use it directly bypass the hook.
        /// </summary>
        public virtual async Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<TEntity> entities, bool autoSave = true)
        {
            try
            {
                foreach (var entity in entities)
                {
                    context.Set<TEntity>().Remove(entity);
                }
                
                // With autoSave off, the deletions stay staged and no events are raised.
                if (!autoSave) return ServiceResponseBuilder.FromResult(true);

                var saveResponse = await SaveChangesAsync();
                // After the one batch save, each entity gets its own Delete event.
                if (saveResponse.IsSuccess)
                {
                    //raise event
                    entities.ForEach(e => DataActionManager.OnDataChanged(this, new DataActionEventArgs(e, DataActionType.Delete, e.Id)));
                }

                // Returns true or false for the whole batch, not for each entity.
                return FromSaveResponse(saveResponse);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Save changes in the database using EF Core.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<int>> SaveChangesAsync()
        {
            try
            {
                // Brings tracker states up to date before the debug dump and the deleted-id
                // capture read them.
                context.ChangeTracker.DetectChanges();
                // Debug.WriteLine is conditional on DEBUG, so release builds skip this dump.
                System.Diagnostics.Debug.WriteLine(context.ChangeTracker.DebugView.ShortView);

                // Captured before saving, because EF detaches Deleted entries after the save.
                var deletedIds = GetDeletedEntityIds();

                // The result is the number of state entries EF wrote to the database.
                var result = await context.SaveChangesAsync();
                // Runs only when the save did not throw, so a failed save logs nothing.
                LogDeletedEntities(deletedIds);
                return ServiceResponseBuilder.FromResult(result);
            }
            catch (DbUpdateConcurrencyException ex)
            {
                // Caught before DbUpdateException because it derives from it. Both return -1 with
                // a localized message and the exception.
                return ServiceResponseBuilder.FromResult(-1, false, L["DbUpdateConcurrencyExceptionMessage"], ex);
            }
            catch (DbUpdateException ex)
            {
                return ServiceResponseBuilder.FromResult(-1, false, L["DbUpdateExceptionMessage"], ex);
            }
            catch (Exception ex)
            {
                // Any other failure, including one while collecting ids, becomes a failed
                // response.
                return ServiceResponseBuilder.FromException<int>(ex);
            }
            
        }

        /// <summary>
        /// Checks if any entity exists in the database using EF Core.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> AnyAsync()
        {
            try
            {
                // AnyAsync translates to an existence query, and AsNoTracking keeps the tracker
                // unchanged.
                bool exists = await context.Set<TEntity>().AsNoTracking().AnyAsync();

                return ServiceResponseBuilder.FromResult(exists);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Checks if any entity matches the given condition using EF Core.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TEntity, bool>> predicate)
        {
            try
            {
                // The predicate must be translatable to SQL. If it is not, EF throws, and the
                // exception is returned as a failure.
                bool exists = await context.Set<TEntity>().AsNoTracking().AnyAsync(predicate);

                return ServiceResponseBuilder.FromResult(exists);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Checks if any entity exists in the database using a dynamic string filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> AnyAsync(string filter)
        {
            try
            {
                // Where(string) from System.Linq.Dynamic.Core parses the filter at runtime, and a
                // parse error is caught below. Count() > 0 runs a synchronous count query.
                bool any = context.Set<TEntity>().AsNoTracking().Where(filter)!.Count() > 0;

                return ServiceResponseBuilder.FromResult(any);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Checks if any entity matches the given filter descriptors using EF Core.
        /// </summary>
        /// <param name="filterDescriptors"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
        {
            try
            {
                // The filter descriptors are turned into a LINQ expression and composed into the
                // query before Any runs.
                bool exists = context.Set<TEntity>().AsNoTracking().Where(filterDescriptors).Any();

                return ServiceResponseBuilder.FromResult(exists);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Finds the first entity matching the given condition using EF Core.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<TEntity?>> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate)
        {
            try
            {
                // The result is not tracked, and no match gives a successful response holding
                // null. Edits to it are saved only if it is passed to UpdateAsync.
                var entity = await context.Set<TEntity>().AsNoTracking().FirstOrDefaultAsync(predicate);

                return ServiceResponseBuilder.FromResult(entity);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<TEntity?>(ex);
            }
        }

        /// <summary>
        /// Counts the number of entities in the database using EF Core.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<int>> CountAsync()
        {
            try
            {
                // Counts every row in the set.
                var count = await context.Set<TEntity>().AsNoTracking().CountAsync();

                return ServiceResponseBuilder.FromResult(count);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<int>(ex);
            }
        }

        /// <summary>
        /// Counts the number of entities that match the given condition using EF Core.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<int>> CountAsync(Expression<Func<TEntity, bool>> predicate)
        {
            try
            {
                // Counts only the rows that match the predicate, in the database.
                var count = await context.Set<TEntity>().AsNoTracking().CountAsync(predicate);

                return ServiceResponseBuilder.FromResult(count);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<int>(ex);
            }
        }

        /// <summary>
        /// Gets an entity by its ID using EF Core.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<TEntity>> GetByIdAsync(TKey id)
        {
            try
            {
                // The entity is tracked, so edits to it are written by the next SaveChangesAsync.
                // A missing row gives a failure response, not a null result.
                var entity = await context.Set<TEntity>().FirstOrDefaultAsync(e => e.Id.Equals(id));

                return entity == null
                    ? ServiceResponseBuilder.Failure<TEntity>($"Record not found by Id {id} for {typeof(TEntity).Name}")
                    : ServiceResponseBuilder.FromResult(entity);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<TEntity>(ex);
            }
        }

        /// <summary>
        /// Gets an entity by its ID without tracking the entity.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<TEntity>> ReadByIdAsync(TKey id)
        {
            try
            {
                // Same lookup as GetByIdAsync, but the entity is not tracked, so edits to it are
                // not saved on their own.
                var query = context.Set<TEntity>().AsNoTracking();

                var entity = await query.FirstOrDefaultAsync(e => e.Id.Equals(id));

                return entity == null
                    ? ServiceResponseBuilder.Failure<TEntity>($"Record not found by Id {id} for {typeof(TEntity).Name}")
                    : ServiceResponseBuilder.FromResult(entity);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<TEntity>(ex);
            }
        }

        /// <summary>
        /// Get all entities using EF Core. 
        /// </summary>
        /// <returns>List of entities</returns>
        public virtual async Task<ServiceResponse<List<TEntity>>> GetAllAsync()
        {
            try
            {
                // Loads the whole table and tracks every row.
                var allEntities = await context.Set<TEntity>().ToListAsync();
                return ServiceResponseBuilder.FromResult(allEntities);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
           
        }

        /// <summary>
        /// Reads all entities using EF Core without tracking.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<List<TEntity>>> ReadAllAsync()
        {
            try
            {
                // Loads the whole table without tracking.
                var query = context.Set<TEntity>().AsNoTracking();

                var results = await query.ToListAsync();

                return ServiceResponseBuilder.FromResult(results);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
        }

        public virtual async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
        {
            try
            {
                // ToDataSourceResultAsync applies the request's filtering, sorting, paging and
                // grouping to the query, and returns the page together with the total.
                var results = await context.Set<TEntity>().AsNoTracking().ToDataSourceResultAsync(dataSourceRequest);

                return ServiceResponseBuilder.FromResult(results);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<DataSourceResult>(ex);
            }
           
        }


        public virtual async Task<ServiceResponse<List<TEntity>>> GetListAsync(Expression<Func<TEntity, bool>> predicate)
        {
            try
            {
                // Tracked results. Cast<TEntity> leaves the element type as it is.
                var query = context.Set<TEntity>().Where(predicate).Cast<TEntity>();

                var results = await query.ToListAsync();

                return ServiceResponseBuilder.FromResult(results);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
            
        }

        /// <summary>
        /// Reads a list of entities using EF Core without tracking.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<List<TEntity>>> ReadListAsync(Expression<Func<TEntity, bool>> predicate)
        {
            try
            {
                // The untracked counterpart of the predicate-based GetListAsync.
                var query = context.Set<TEntity>().AsNoTracking().Where(predicate).Cast<TEntity>();

                var results = await query.ToListAsync();

                return ServiceResponseBuilder.FromResult(results);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
            
        }

        /// <summary>
        /// Executes a raw SQL query to retrieve entities using EF Core.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual async Task<ServiceResponse<List<TEntity>>> ExecuteSqlAsync(string sql, TEntity entity)
        {
            try
            {
                // The SQL must return columns that map to TEntity, and the rows it returns are
                // tracked.
                var result = context.Set<TEntity>().FromSqlRaw(sql);

                return ServiceResponseBuilder.FromResult(await result.ToListAsync());
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TEntity>>(ex);
            }
        }

        /// <summary>
        /// Executes a raw SQL query and applies telerik filter descriptors.
        /// </summary>
        public async Task<ServiceResponse<List<T>>> ExecuteSql<T>(string sql, IEnumerable<IFilterDescriptor> filterDescriptors, params object[] parameters)
        {
            try
            {
                // SqlQueryRaw maps columns onto T by name, with parameters bound positionally as
                // {0}, {1} and so on.
                var query = context.Database.SqlQueryRaw<T>(sql, parameters);
                // The filter is composed over the raw SQL, so EF runs it in the database around
                // that query.
                var filtered = query.Where(filterDescriptors);

                var data = await filtered.Cast<T>().ToListAsync();
                return ServiceResponseBuilder.FromResult(data);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<T>>(ex);
            }
        }

        /// <summary>
        /// Executes a raw SQL query and materializes the results to the specified output model type.
        /// </summary>
        public async Task<ServiceResponse<List<TItem>>> ExecuteSql<TItem>(string sql, params object[] parameters)
        {
            try
            {
                // Runs the query and maps each row onto TItem by column name.
                var q = context.Database.SqlQueryRaw<TItem>(sql, parameters);
                var list = await q.ToListAsync();
                return ServiceResponseBuilder.FromResult(list);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<List<TItem>>(ex);
            }
        }

        /// <summary>
        /// Executes a non-query SQL command.
        /// </summary>
        public async Task<ServiceResponse<int>> ExecuteSql(string sql, params object[] parameters)
        {
            try
            {
                // Returns the number of affected rows. The command bypasses the change tracker, so
                // no events or deletion logging happen.
                var result = await context.Database.ExecuteSqlRawAsync(sql, parameters);
                return ServiceResponseBuilder.FromResult(result);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<int>(ex);
            }
        }

        public void Dispose()
        {
            // Disposes the context this service was given, after which every data method fails.
            context.Dispose();
        }
    }
}
