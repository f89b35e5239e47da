// Stand-in for Telerik.Windows.Data (not served here). Its one caller,
// 178_ObmerioZalnoRenLiteInvoiceWpf/src/ViewModels/AddOrEditInvoiceViewModel.12.cs, has
// `using Telerik.Windows.Data;` but uses no member of it, so this assembly only gives the
// namespace a place to exist.
namespace Telerik.Windows.Data;

internal static class NamespaceHolder { }
