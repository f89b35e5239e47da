/*
 * One selectable term option under an installment rule, with a name, term count, interest rate and
 * active flag, linked by InstallmentRuleId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("InstallmentRuleOptions")]
public class InstallmentRuleOptionEntity : ZalnoRenEntity
{
    public Guid InstallmentRuleId { get; set; }

    public InstallmentRuleEntity InstallmentRule { get; set; }

    public string OptionName { get; set; }

    public int TermCount { get; set; }

    public decimal InterestRate { get; set; }

    public bool IsActive { get; set; }
}
