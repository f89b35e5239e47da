/*
 * Stores case transaction groups through Entity Framework and reports each group's summed debt and
 * receivable. Deletion is refused while any case transaction still refers to the group. The detail
 * list first totals the filtered transactions per group. It then returns either the totalled rows
 * that have a group, or every stored group joined to its totals, its active flag and its name.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using System.Linq;
using System.Linq.Expressions;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;

public class
    EfCaseTransactionGroupRepository : ZalnoRenRepository<CaseTransactionGroupEntity, Guid>,
        ICaseTransactionGroupRepository
{
    private IGenericDbContextFactory<CasesDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<CasesDbContext>>();

    public EfCaseTransactionGroupRepository()
    {
        // The repository's own context comes from the factory; the detail list opens a separate,
        // short-lived context for each call.
        SetDbContext(ContextFactory.CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        var checkerRepo = HostManager.GetRequiredService<ICaseTransactionRepository>();
        var anyAssociatedRecord =
            await checkerRepo.AnyAsync(x => x.CaseTransactionGroupId == id);
        // If the lookup fails and returns no data, this check lets the delete continue to the base
        // rules.
        if (anyAssociatedRecord.TryGetData(out var record) && record)
        {
            return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], null,
                $"Found case transactions with CaseTransactionGroupId={id}");
        }

        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, bool zeroFilter = false)
    {
        using var context = ContextFactory.CreateDbContext();
        var groups = context.Set<CaseTransactionGroupEntity>();
        // The request's filters are applied to transaction fields here and then cleared, so the
        // later paging over group rows does not apply them again; the caller's request object is
        // changed.
        var itemRequest = context.Set<CaseTransactionEntity>()
            .Where(dataSourceRequest.Filters)
            .Cast<CaseTransactionEntity>();
        dataSourceRequest.Filters.Clear();
        // Ungrouped transactions share a null key, which becomes Guid.Empty. For example, debts 5
        // and 3 with receivable 2 give input 8 and output 2.
        var itemResponse = itemRequest.GroupBy(g => g.CaseTransactionGroupId);
        var items = itemResponse.Select(s => new ListOfCaseTransactionGroup
        {
            Id = s.Key ?? Guid.Empty,
            CaseGroupInput = s.Sum(a => a.Debt),
            CaseGroupOutput = s.Sum(a => a.Receivable)
        }).ToList();
        if (zeroFilter)
        {
            // Removes the ungrouped row, then copies each remaining group's flag and name with one
            // lookup per row.
            var filteredItems = items
                .Where(w => w.Id != Guid.Empty)
                .Where(w => w.CaseGroupInput != null || w.CaseGroupInput != 0)
                .Where(w => w.CaseGroupOutput != null || w.CaseGroupOutput != 0)
                .ToList();
            filteredItems
                .ForEach(w =>
                {
                    var item = groups.FirstOrDefault(y => y.Id == w.Id);
                    w.IsActive = item.IsActive;
                    w.GroupName = item.GroupName;
                });
            return ServiceResponseBuilder.FromResult(await filteredItems.ToDataSourceResultAsync(dataSourceRequest, 
                y => y));
        }
        // Every group is paged by the request; a group with no transactions gets a new row with
        // both totals set to 0.
        return ServiceResponseBuilder.FromResult(await groups.ToDataSourceResultAsync(dataSourceRequest,
            y =>
            {
                var item = items.FirstOrDefault(w => w.Id == y.Id);
                if (item == null)
                {
                    item = new();
                    item.Id = y.Id;
                }

                if (!item.CaseGroupInput.HasValue)
                {
                    item.CaseGroupInput = 0;
                }
                if (!item.CaseGroupOutput.HasValue)
                {
                    item.CaseGroupOutput = 0;
                }

                item.IsActive = y.IsActive;
                item.GroupName = y.GroupName;
                return item;
            }));
    }
}
