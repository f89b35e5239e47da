/*
 * Converts CaseTransactionTypeTotals report rows into DTOs holding the debt and receivable totals,
 * the raw transaction type code and its translated name. The name comes from a static table of
 * four codes, filled once from the translation source obtained through HostManager.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.Core.Dtos;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
public class CaseTransactionTypeTotalsDto : Dto<int>
{
    private static ITranslationSource t => HostManager.GetRequiredService<ITranslationSource>();

    private string? transactionType;
    private string? transactionTypeName;
    private decimal? totalDebt;
    private decimal? totalReceivable;

    /// <summary>
    /// Initialized once with the type; From throws for any code outside these four.
    /// </summary>
    private static readonly Dictionary<string, string> ctTypes = new()
        {
            { "Collection", t["CaseTransactionType_Collection"] },
            { "Expense", t["CaseTransactionType_Expense"] },
            { "Payment", t["CaseTransactionType_Payment"] },
            { "Transfer", t["CaseTransactionType_Transfer"] },
        };

    public string? TransactionType
    {
        get => transactionType;
        set => SetProperty(ref transactionType, value);
    }
    public string? TransactionTypeName
    {
        get => transactionTypeName;
        set => SetProperty(ref transactionTypeName, value);
    }
    public decimal? TotalDebt
    {
        get => totalDebt;
        set => SetProperty(ref totalDebt, value);
    }
    public decimal? TotalReceivable
    {
        get => totalReceivable;
        set => SetProperty(ref totalReceivable, value);
    }


    /// <summary>
    /// Returns one DTO per item, in input order, and an empty input gives an empty list. A null or
    /// unknown TransactionType makes the dictionary lookup throw, and no partial list is returned.
    /// </summary>
    public static List<CaseTransactionTypeTotalsDto> From(List<CaseTransactionTypeTotals> items)
    {

        List<CaseTransactionTypeTotalsDto> itemDtos = [];
        foreach (CaseTransactionTypeTotals item in items)
        {
            // For example, a row with TransactionType "Transfer" gets the
            // CaseTransactionType_Transfer translation as its name. Both nullable totals are
            // copied as they are.
            CaseTransactionTypeTotalsDto itemDto = new()
            {
                TotalDebt = item.TotalDebt,
                TotalReceivable = item.TotalReceivable,
                TransactionType = item.TransactionType,
                TransactionTypeName = ctTypes[item.TransactionType!],
            };
            itemDtos.Add(itemDto);
        }
        return itemDtos;
    }
}
