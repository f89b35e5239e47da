/*
 * Lists five customer states; their names match codes in CustomerStatuManager.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Common;

public enum CustomerStatu
{
    Passive,
    Active,
    InWhiteList,
    InGrayList,
    InBlackList
}
