/*
 * Loads installment rules that are active and valid on a given date, then keeps those whose scope
 * matches a given product, product group or product brand, plus rules that apply to everything.
 * The database query filters on activity and dates, and the scope matching runs in memory on the
 * loaded list. Any exception is returned as a failed service response instead of being thrown.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories;

/// <summary>
/// EF repository for domain INSTALLMENT_RULES entity.
/// </summary>
public class EfInstallmentRuleRepository : ZalnoRenRepository<InstallmentRuleEntity, Guid>, IInstallmentRuleRepository
{
    /// <summary>
    /// A rule's Scope is compared with these values by case-sensitive string equality, and a rule
    /// with any other scope value is never returned.
    /// </summary>
    private const string InstallmentRuleScope_All = "All";
    private const string InstallmentRuleScope_Product = "Product";
    private const string InstallmentRuleScope_ProductGroup = "ProductGroup";
    private const string InstallmentRuleScope_ProductBrand = "ProductBrand";

    /// <summary>
    /// Initializes repository with InstallmentsDbContext.
    /// </summary>
    public EfInstallmentRuleRepository()
    {
        var factory = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>();
        SetDbContext(factory.CreateDbContext());
    }

    /// <summary>
    /// Gets installment rules matching product/group/brand and valid at date (with active options).
    /// </summary>
    public async Task<ServiceResponse<List<InstallmentRuleEntity>>> GetMatchingRulesAsync(
        Guid? productId,
        Guid? productGroupId,
        Guid? productBrandId,
        DateTime onDate)
    {
        try
        {
            // The query runs on a context newly created from the factory, not on the one set in
            // the constructor. A null ValidFrom or ValidTo leaves that side open, and both bounds
            // are inclusive, so a rule whose ValidTo equals onDate still matches. Only active
            // options are loaded onto each rule.
            List<InstallmentRuleEntity> rules = await HostManager
                .GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>()
                .CreateDbContext()
                .Set<InstallmentRuleEntity>()
                .Include(r => r.InstallmentRuleOptions.Where(o => o.IsActive))
                .Where(r => r.IsActive
                    && (r.ValidFrom == null || r.ValidFrom <= onDate)
                    && (r.ValidTo == null || r.ValidTo >= onDate))
                .ToListAsync();

            // Results come in the order product, group, brand, then All. Each rule has a single
            // Scope, so no rule is added twice.
            var list = new List<InstallmentRuleEntity>();

            if (productId != null)
            {
                list.AddRange(rules.Where(r => r.Scope == InstallmentRuleScope_Product && r.ProductId == productId));
            }

            if (productGroupId != null)
            {
                list.AddRange(rules.Where(r => r.Scope == InstallmentRuleScope_ProductGroup && r.ProductGroupId == productGroupId));
            }

            if (productBrandId != null)
            {
                list.AddRange(rules.Where(r => r.Scope == InstallmentRuleScope_ProductBrand && r.ProductBrandId == productBrandId));
            }

            // Rules with scope All are always appended, so when all three ids are null the result
            // holds only these rules.
            list.AddRange(rules.Where(r => r.Scope == InstallmentRuleScope_All));

            return ServiceResponseBuilder.Success(list);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentRuleEntity>>(ex);
        }
    }
}
