using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

/// <summary>
/// Document commands of the customer list: each opens the create form of its screen preset for the
/// selected customer (through the parameter builders of ListOfCustomerViewModel) and refreshes the
/// list afterwards, since the customer's balance changes.
/// </summary>
public partial class ListOfCustomerViewModel
{
    private Task OnCreateInvoice()
        => AppCommands.ShowCreateView("AddOrEditInvoice", RefreshAsync, onSetModelParameters: OnSetInvoiceModelParameters);

    private Task OnCreateCaseCollection()
        => AppCommands.ShowCreateView("AddCaseTransaction", RefreshAsync,
            onSetModelParameters: OnSetCaseCollectionModelParameters,
            onSetViewModelParameters: OnSetCaseCollectionViewModelParameters);

    private Task OnCreateCasePayment()
        => AppCommands.ShowCreateView("AddCaseTransaction", RefreshAsync,
            onSetModelParameters: OnSetCasePaymentModelParameters,
            onSetViewModelParameters: OnSetCasePaymentViewModelParameters);

    private Task OnCreateCustomerDebt()
        => AppCommands.ShowCreateView("AddCustomerTransaction", RefreshAsync, onSetModelParameters: OnSetCustomerDebtParameters);

    private Task OnCreateCustomerReceivable()
        => AppCommands.ShowCreateView("AddCustomerTransaction", RefreshAsync, onSetModelParameters: OnSetCustomerReceivableParameters);
}
