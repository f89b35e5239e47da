/*
 * Persisted installment rule: an active flag, an optional validity window, a Scope string and
 * optional product, product group and brand ids that InstallmentRuleMatcher uses to choose a rule,
 * plus the rule's term options.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("InstallmentRules")]
public class InstallmentRuleEntity : ZalnoRenEntity
{
    [MaxLength(200)]
    public string RuleName { get; set; }

    public bool IsActive { get; set; }

    public DateTime? ValidFrom { get; set; }

    public DateTime? ValidTo { get; set; }

    public string Scope { get; set; }

    public Guid? ProductId { get; set; }

    public Guid? ProductGroupId { get; set; }

    public Guid? ProductBrandId { get; set; }

    public ICollection<InstallmentRuleOptionEntity> InstallmentRuleOptions { get; set; }
}
