/*
 * Guards and lists case transaction groups: a delete is refused while transactions still point at
 * the group, and a detail list joins per-group debt and receivable totals, summed in the database,
 * to the group rows for a Telerik grid request. The request's filters apply to transactions only,
 * while its sorting and paging apply to the rows listed.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Services;

public class CaseTransactionGroupDataService : ZalnoRenDataService<CaseTransactionGroupEntity, Guid>,
   ICaseTransactionGroupDataService
{
   /// <summary>
   /// Resolved from the host on every access, so each use asks the container again.
   /// </summary>
   private IGenericDbContextFactory<CasesDbContext> ContextFactory
      => HostManager.GetRequiredService<IGenericDbContextFactory<CasesDbContext>>();


   public CaseTransactionGroupDataService()
   {
      // This context serves the base class operations, while GetDetailListAsync opens its own
      // context on each call.
      SetDbContext(ContextFactory.CreateDbContext());
   }


   public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
   {
      bool anyChildRecords;
      var caseTransactionService = HostManager.GetRequiredService<ICaseTransactionDataService>();

      // Only a successful query that returns true blocks the delete; a failed query falls through
      // to the base check.
      var akpCaseTransactionsExists = await caseTransactionService.AnyAsync(x => x.CaseTransactionGroupId == id);
      if (akpCaseTransactionsExists.TryGetData(out anyChildRecords) && anyChildRecords == true)
      {
         return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
            details: $"Found case transactions with CaseTransactionGroupId={id}");
      }

      return await base.OnBeforeDelete(id);
   }


   public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest,
      bool zeroFilter = false)
   {
      try
      {
         using var dbContext = ContextFactory.CreateDbContext();
         var groups = dbContext.Set<CaseTransactionGroupEntity>();
         var query = dbContext.Set<CaseTransactionEntity>().Where(dataSourceRequest.Filters);
         // Cleared so that ToDataSourceResultAsync does not apply the transaction filters a second
         // time to the group rows.
         dataSourceRequest.Filters.Clear();

         // Transactions with no group fall under the empty key; the query runs here, and the group rows
         // are matched in memory afterwards.
         var groupedList = query.Cast<CaseTransactionEntity>()
            .GroupBy(g => g.CaseTransactionGroupId)
            .Select(s => new ListOfCaseTransactionGroup()
            {
               Id = s.Key.HasValue ? s.Key.Value : Guid.Empty,
               CaseGroupInput = s.Sum(a => a.Debt),
               CaseGroupOutput = s.Sum(a => a.Receivable)
            })
            .ToList();

         // When set, only grouped totals are returned, so groups without transactions drop out and
         // the ungrouped empty key is removed.
         if (zeroFilter)
         {
            var filteredData = groupedList.Where(w => w.Id != Guid.Empty)
               .Where(w => w.CaseGroupInput != null || w.CaseGroupInput != 0)
               .Where(w => w.CaseGroupOutput != null || w.CaseGroupOutput != 0)
               .ToList();

            // Each remaining total is matched to its group row by Id to copy the name and active
            // flag.
            filteredData.ForEach(y => { var x = groups.FirstOrDefault(w => w.Id == y.Id); y.IsActive = x.IsActive; y.GroupName = x.GroupName; });

            return ServiceResponseBuilder.FromResult(await filteredData.ToDataSourceResultAsync(dataSourceRequest, x => x));
         }

         // Otherwise every group row is listed, with sorting and paging taken from the request.
         return ServiceResponseBuilder.FromResult(await groups.ToDataSourceResultAsync(dataSourceRequest, y => 
         { 
            // A group with no matching total gets a new row, so its input and output become 0; a
            // group whose transactions sum to 100 debt and 40 receivable keeps 100 and 40.
            var x = groupedList.FirstOrDefault(w => (w.Id == y.Id));
            if(x is null)
            {
               x = new ListOfCaseTransactionGroup();
               x.Id = y.Id;
            }
            x.CaseGroupInput ??= 0;
            x.CaseGroupOutput ??= 0;
            x.IsActive = y.IsActive; 
            x.GroupName = y.GroupName; 
            return x; 
         }));
      }
      catch (Exception e)
      {
         // Any exception from the queries becomes a failure response instead of propagating.
         return ServiceResponseBuilder.FromException<DataSourceResult>(e);
      }
   }
}
