/*
 * Pairs summary counts with their item lines for a send report; both start non-null.
 */
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class ShortMessageReportDto
{
  public ShortMessageSummaryDto Summary {get;set;} = new ShortMessageSummaryDto();
  public List<ShortMessageInfoDto> Items {get;set;} = [];


}

/// <summary>
/// Callers set these counts; nothing here derives them from Items.
/// </summary>
public class ShortMessageSummaryDto
{
  public int Total {get;set;}
  public int Success {get;set;}
  public int Failed {get;set;}
}
