/*
 * Chooses one installment rule for a product on a date. It first keeps only the active rules whose
 * optional window contains the date. It then tries Product, ProductGroup and ProductBrand scopes
 * in turn and falls back to the first All rule, returning null when nothing matches.
 */
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Services;

/// <summary>
/// Tarihe dayalı geçerli kuralları ürün/ürün grubu/ürün markası/global
/// önceliğine göre filtreleyen saf eşleşme motoru.
/// </summary>
public static class InstallmentRuleMatcher
{
    private const string InstallmentRuleScope_All = "All";
    private const string InstallmentRuleScope_Product = "Product";
    private const string InstallmentRuleScope_ProductGroup = "ProductGroup";
    private const string InstallmentRuleScope_ProductBrand = "ProductBrand";

    /// <summary>
    /// Aktif ve geçerli tarihli kuralları önceliğe göre sıralayıp uygun olanı döndürür.
    /// Öncelik: Product > ProductGroup > ProductBrand > All.
    /// </summary>
    public static InstallmentRuleEntity? Match(
        IEnumerable<InstallmentRuleEntity> allRules,
        Guid productId,
        Guid? productGroupId,
        Guid? productBrandId,
        DateTime referenceDate)
    {
        // Both bounds are inclusive and null means open-ended; time parts count, so a ValidTo at
        // midnight excludes a referenceDate later that day.
        var validRules = allRules
            .Where(r => r.IsActive
                     && (r.ValidFrom == null || r.ValidFrom <= referenceDate)
                     && (r.ValidTo == null || r.ValidTo >= referenceDate))
            .ToList();

        // The ?? chain stops at the first scope with a hit, and within a scope the first rule in
        // input order wins. The null checks keep a rule with no group or brand id from matching a
        // product that also lacks one.
        return validRules.FindByScope(InstallmentRuleScope_Product, r => r.ProductId == productId)
            ?? validRules.FindByScope(InstallmentRuleScope_ProductGroup, r => r.ProductGroupId == productGroupId && productGroupId != null)
            ?? validRules.FindByScope(InstallmentRuleScope_ProductBrand, r => r.ProductBrandId == productBrandId && productBrandId != null)
            ?? validRules.FirstOrDefault(r => r.Scope == InstallmentRuleScope_All);
    }

    private static InstallmentRuleEntity? FindByScope(
        this List<InstallmentRuleEntity> rules,
        string scope,
        Func<InstallmentRuleEntity, bool> predicate)
        => rules.FirstOrDefault(r => r.Scope == scope && predicate(r));
}
