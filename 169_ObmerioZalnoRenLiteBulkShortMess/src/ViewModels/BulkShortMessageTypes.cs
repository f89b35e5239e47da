namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;

/// <summary>
/// The lists a bulk short message run is prepared from; None shows no list.
/// </summary>
public enum BulkShortMessageTypes
{
    None,
    CustomerBalances,
    OverdueInstallments,
    OverdueInstallmentDetails
}
