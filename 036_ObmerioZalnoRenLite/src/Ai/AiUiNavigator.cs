/*
 * Opens application windows on behalf of the AI layer, but only for view names on a fixed,
 * case-sensitive allowlist. Each public method checks the name and then either hands off to
 * AppCommands (list views and add/edit/copy forms) or builds a SimpleWindow itself. Each reports
 * the outcome as a bool rather than throwing. Add/edit/copy requests first map several verbs onto
 * three modes, then look up a per-view route table, so a form opens only when its view is in both
 * AllowedViews and AddOrEditRoutes. The invoice route also passes a callback that fills in
 * new-invoice defaults and an optional customer id taken from the caller's arguments.
 */
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Xpf.Core;
using Obmerio.Core.Extensions;
using Obmerio.Generic.Ai.Wpf.Navigation;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using Obmerio.Wpf.Windows;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Ai
{
    public sealed class AiUiNavigator : IAiUiNavigator
    {
        private readonly IViewModelFactory viewModelFactory;
        private readonly Obmerio.Core.Common.ITranslationSource translationSource;
        /// <summary>
        /// LayoutSize is read from these settings on every add/edit/copy call, so a changed layout
        /// setting takes effect on the next request.
        /// </summary>
        private readonly Obmerio.Core.Common.IApplicationSettings applicationSettings;

        public AiUiNavigator(
            IViewModelFactory viewModelFactory,
            Obmerio.Core.Common.ITranslationSource translationSource,
            Obmerio.Core.Common.IApplicationSettings applicationSettings)
        {
            this.viewModelFactory = viewModelFactory;
            this.translationSource = translationSource;
            this.applicationSettings = applicationSettings;
        }


        /// <summary>
        /// Returns true once the route's open call completes. Returns false for a blank or
        /// disallowed view, an unrecognized mode, edit or copy without an id, a view with no route,
        /// or any exception raised while opening. The id is passed through without range checks,
        /// and args only matters to routes that use it.
        /// </summary>
        public async Task<bool> TryOpenAddOrEditAsync(string viewName, string mode, int? id = null, object args = null)
        {
            if (string.IsNullOrWhiteSpace(viewName))
                return false;

            if (!AllowedViews.Contains(viewName))
                return false;

            // Null becomes empty and surrounding spaces are removed, so " Update " and "UPDATE"
            // both normalize to edit below. Null, blank or an unknown verb such as "delete" ends
            // up empty and is rejected.
            mode = (mode ?? string.Empty).Trim();

            // Normalize mode
            var normalized =
                mode.Equals("add", StringComparison.OrdinalIgnoreCase) ? "add" :
                mode.Equals("new", StringComparison.OrdinalIgnoreCase) ? "add" :
                mode.Equals("create", StringComparison.OrdinalIgnoreCase) ? "add" :

                mode.Equals("edit", StringComparison.OrdinalIgnoreCase) ? "edit" :
                mode.Equals("update", StringComparison.OrdinalIgnoreCase) ? "edit" :

                mode.Equals("copy", StringComparison.OrdinalIgnoreCase) ? "copy" :
                mode.Equals("duplicate", StringComparison.OrdinalIgnoreCase) ? "copy" :

                string.Empty;

            if (string.IsNullOrWhiteSpace(normalized))
                return false;

            try
            {
                // Only three views have routes, so an allowed name such as AddOrEditContact passes
                // the allowlist but returns false at this lookup.
                if (!AddOrEditRoutes.TryGetValue(viewName, out var route))
                    return false;

                if (normalized == "add")
                {
                    await route.OpenAdd(viewModelFactory, translationSource, applicationSettings.LayoutSize, args);
                    return true;
                }

                // This check comes after the add branch because adding needs no id, while edit and
                // copy both need one.
                if (!id.HasValue)
                    return false;

                if (normalized == "edit")
                {
                    await route.OpenEdit(viewModelFactory, translationSource, applicationSettings.LayoutSize, id.Value, args);
                    return true;
                }

                if (normalized == "copy")
                {
                    await route.OpenCopy(viewModelFactory, translationSource, applicationSettings.LayoutSize, id.Value, args);
                    return true;
                }

                return false;
            }
            catch
            {
                // Any exception from the route is swallowed and reported as false, so callers get
                // no error details.
                return false;
            }
        }


        /// <summary>
        /// Any name on the allowlist is forwarded to AppCommands.ShowListView, including names of
        /// add/edit forms and tools, since the allowlist is shared by all three methods.
        /// </summary>
        public async Task<bool> TryOpenListViewAsync(string viewName)
        {
            if (string.IsNullOrWhiteSpace(viewName))
                return false;

            if (!AllowedViews.Contains(viewName))
                return false;

            try
            {
                await AppCommands.ShowListView(viewName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a SimpleWindow directly instead of going through AppCommands. Awaiting
        /// Task.CompletedTask finishes at once, so the result is known as soon as Show returns.
        /// </summary>
        public async Task<bool> TryOpenSimpleViewAsync(string viewName)
        {

            if (string.IsNullOrWhiteSpace(viewName))
                return false;

            if (!AllowedViews.Contains(viewName))
                return false;

            try
            {
                var window = new SimpleWindow
                {
                    Name = viewName + "Window"
                };

                var vm = new SimpleWindowViewModel();
                window.DataContext = vm;
                // The view model becomes DataContext before Initialize(viewName), and
                // CurrentViewModel is read only after Initialize has run.
                vm.Initialize(viewName);

                // When the hosted view model raises Closing, the window closes with it.
                vm.CurrentViewModel.Closing += (s, e) =>
                {
                    window.Close();
                };

                // Show does not wait for the window to close, so true means the window was opened,
                // not that the user finished with it.
                window.Show();
                await Task.CompletedTask;
                return true;
            }
            catch
            {
                return false;
            }

        }


        // ===========================
        // HARD ALLOWLIST (no switch)
        // ===========================

        private static readonly HashSet<string> AllowedViews = new(StringComparer.Ordinal)
        {

            // --- LIST VIEWS ---
            "ListOfProduct",
            "ListOfCustomer",
            "ListOfContact",
            "ListOfInvoice",
            "ListOfUser",
            "ListOfTranslation",
            "ListOfFile",
            "ListOfFileGroup",
            "ListOfProductBrand",
            "ListOfProductGroup",
            "ListOfCustomerGroup",
            "ListOfCaseTransaction",
            "ListOfCaseTransactionGroup",
            "ListOfCaseDefinition",
            "ListOfStockTransaction",
            "ListOfStockTransactionDetail",
            "ListOfCustomerTransaction",
            "ListOfProductSalesDetail",
            "ListOfProductTransaction",
            "ListOfNote",
            "ListOfReminder",


            "AiChat",
            "Analyzes",
            "ZReports",
            "ReportPreview",
            "ReportDesigner",
            "PdfViewer",
            "About",
            "Adjustment",
            "ImportDatabaseFromEvPos",
            "PcscMonitor",
            "WeightMonitor",
            "TextSimpleEditor",
            "CodeSimpleEditor",
            "TranslationViewer",
            "ImageEditor",
            "RtfEditor",
            "RtfSimpleEditor",
            "SpreadsheetEditor",
            "SpreadsheetSimpleEditor",

            // --- MULTI ADD/EDIT VIEWS ---
            "AddOrEditProduct",
            "AddOrEditCustomer",
            "AddOrEditInvoice",
            "AddOrEditContact",
            "AddOrEditUser",
            "AddOrEditNote",
            "AddOrEditReminder",
            "AddOrEditFile",
            "AddOrEditFileGroup",
            "AddOrEditTranslation",
            "AddOrEditProductBrand",
            "AddOrEditProductGroup",
            "AddOrEditCustomerGroup",
            "AddOrEditCaseTransaction",
            "AddOrEditCaseTransactionGroup",
            "AddOrEditCaseDefinition",
            "AddOrEditStockTransaction",
            "AddOrEditStockTransactionDetail"
        };

        /// <summary>
        /// Holds one delegate per normalized mode. Each delegate receives the factory, the
        /// translation source and the current layout size, plus the id for edit and copy and the
        /// caller's args.
        /// </summary>
        private sealed record AddOrEditRoute(
            Func<IViewModelFactory, Obmerio.Core.Common.ITranslationSource, Obmerio.Core.Common.LayoutSize, object, Task> OpenAdd,
            Func<IViewModelFactory, Obmerio.Core.Common.ITranslationSource, Obmerio.Core.Common.LayoutSize, int, object, Task> OpenEdit,
            Func<IViewModelFactory, Obmerio.Core.Common.ITranslationSource, Obmerio.Core.Common.LayoutSize, int, object, Task> OpenCopy);

        /// <summary>
        /// Keys match case-sensitively, like AllowedViews, so "addOrEditProduct" fails both checks.
        /// In the invoice entry, create and duplicate pass a callback that builds parameters from
        /// the captured args; edit passes no callback.
        /// </summary>
        private static readonly Dictionary<string, AddOrEditRoute> AddOrEditRoutes = new(StringComparer.Ordinal)
        {
            ["AddOrEditProduct"] = new(
                OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddOrEditProduct", null, null, null, null),
                OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("AddOrEditProduct", id),
                OpenCopy: (f, t, s, id, a) => AppCommands.ShowDublicateView("AddOrEditProduct", id)),

            ["AddOrEditCustomer"] = new(
                OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddOrEditCustomer", null, null, null, null),
                OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("AddOrEditCustomer", id),
                OpenCopy: (f, t, s, id, a) => AppCommands.ShowDublicateView("AddOrEditCustomer", id)),

            ["AddOrEditInvoice"] = new(
                OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddOrEditInvoice", null, null, (m, mode) => SetInvoiceParametersAsync(a, new ExpandoObject(), mode), null),
                OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("AddOrEditInvoice", id),
                OpenCopy: (f, t, s, id, a) => AppCommands.ShowDublicateView("AddOrEditInvoice", id, null, null, (m, mode) => SetInvoiceParametersAsync(a, new ExpandoObject(), mode))),
        };

        /// <summary>
        /// Returns a new ExpandoObject on each call. For CrudViewMode.New it sets the transaction,
        /// shipment and maturity dates to the current local time and uses fixed receipt, payment
        /// and shipment values. Any other mode gets none of these defaults.
        /// </summary>
        private static async Task<ExpandoObject> SetInvoiceParametersAsync(object args, ExpandoObject model, Obmerio.Core.Common.CrudViewMode crudViewMode)
        {
            var parameters = new ExpandoObject();

            if (crudViewMode == Obmerio.Core.Common.CrudViewMode.New)
            {
                parameters.TryAdd("TransactionDate", DateTime.Now);
                parameters.TryAdd("ReceiptType", "SalesInvoice");
                parameters.TryAdd("PaymentType", "OnCredit");
                parameters.TryAdd("ShipmentStatus", "Shipped");
                parameters.TryAdd("ShipmentDate", DateTime.Now);
                parameters.TryAdd("MaturityDate", DateTime.Now);
            }

            // Optional prefills from Ai args
            // Expected keys (minimal start): CustomerId
            if (args is Dictionary<string, string> d)
            {
                // CustomerId is added only when args is a Dictionary<string, string> whose value
                // parses to a positive int: "42" adds 42, while "0", "-5" or "abc" add nothing.
                // Args of any other type are ignored.
                if (d.TryGetValue("CustomerId", out var customerIdStr) &&
                    int.TryParse(customerIdStr, out var customerId) &&
                    customerId > 0)
                {
                    parameters.TryAdd("CustomerId", customerId);
                }
            }

            // Holds at most seven entries: the six New-mode defaults plus CustomerId.
            return parameters;
        }


    }
}
