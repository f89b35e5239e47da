/*
 * Opens application windows by name, refusing any name that is not in a fixed, case-sensitive
 * allow-list. List views go through AppCommands.ShowListView, and simple tool views are hosted in
 * a new SimpleWindow. Create, edit and copy requests go through a table of delegates keyed by view
 * name. For those, a free-form mode word is normalized, and edit and copy take an id either from
 * the argument or from the args object. Each public method reports failure as false instead of
 * throwing. Invoice add and copy also seed default model values through a callback.
 */
using Obmerio.Core.Common;
using Obmerio.Generic.Ai.Wpf.Navigation;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using Obmerio.Wpf.Windows;

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.Ai;

public sealed class AiUiNavigator : IAiUiNavigator
{
    /// <summary>
    /// These injected services are passed to every route delegate. The shown routes ignore the
    /// factory and the translation source, and only LayoutSize is read from the settings, once per
    /// call.
    /// </summary>
    private readonly IViewModelFactory viewModelFactory;
    private readonly ITranslationSource translationSource;
    private readonly IApplicationSettings applicationSettings;
    public AiUiNavigator(
        IViewModelFactory viewModelFactory,
        ITranslationSource translationSource,
        IApplicationSettings applicationSettings)
    {
        this.viewModelFactory = viewModelFactory;
        this.translationSource = translationSource;
        this.applicationSettings = applicationSettings;
    }

    /// <summary>
    /// All three public methods check this ordinal set before opening anything, so "listofproduct"
    /// is rejected. Membership alone does not make a name openable through TryOpenAddOrEditAsync,
    /// which also needs an entry in AddOrEditRoutes.
    /// </summary>
    private static readonly HashSet<string> AllowedViews = new(StringComparer.Ordinal)
    {
        // List windows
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
        "ListOfProductTransaction",
        "ListOfNote",
        "ListOfReminder",

        // Tool windows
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

        // Add/Edit windows
        "AddOrEditProduct",
        "AddCustomer",
        "EditCustomer",
        "AddOrEditInvoice",
        "AddContact",
        "EditContact",
        "AddUser",
        "EditUser",
        "AddOrEditNote",
        "AddReminder",
        "EditReminder",
        "AddFile",
        "EditFile",
        "AddFileGroup",
        "EditFileGroup",
        "AddTranslation",
        "EditTranslation",
        "AddOrEditProductBrand",
        "AddOrEditProductGroup",
        "AddCustomerGroup",
        "EditCustomerGroup",
        "AddCaseTransaction",
        "EditCaseTransaction",
        "AddCaseTransactionGroup",
        "EditCaseTransactionGroup",
        "AddCaseDefinition",
        "EditCaseDefinition",
        "AddStockTransaction",
        "EditStockTransaction",
        "AddStockTransactionDetail",
        "EditStockTransactionDetail",
    };

    // Name-based routing for fixed create/edit/copy windows.
    // NOTE: Here names match actual Window x:Key values.
    private sealed record AddOrEditRoute(
        Func<IViewModelFactory, ITranslationSource, LayoutSize, object, Task> OpenAdd,
        Func<IViewModelFactory, ITranslationSource, LayoutSize, Guid, object, Task> OpenEdit,
        Func<IViewModelFactory, ITranslationSource, LayoutSize, Guid, object, Task> OpenCopy);

    /// <summary>
    /// Only three names have routes, so allowed names such as "EditCustomer" still return false
    /// from TryOpenAddOrEditAsync. The key is the name the caller passes, but the window opened can
    /// differ: edit through "AddCustomer" opens "EditCustomer". Invoice add and copy hand args to
    /// SetInvoiceParametersAsync.
    /// </summary>
    private static readonly Dictionary<string, AddOrEditRoute> AddOrEditRoutes = new(StringComparer.Ordinal)
    {
        ["AddOrEditProduct"] = new(
            OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddOrEditProduct"),
            OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("AddOrEditProduct", id),
            OpenCopy: (f, t, s, id, a) => AppCommands.ShowDuplicateView("AddOrEditProduct", id)),

        ["AddCustomer"] = new(
            OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddCustomer"),
            OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("EditCustomer", id),
            OpenCopy: (f, t, s, id, a) => AppCommands.ShowDuplicateView("AddCustomer", id)),

        ["AddOrEditInvoice"] = new(
            OpenAdd: (f, t, s, a) => AppCommands.ShowCreateView("AddOrEditInvoice", onSetModelParameters: (m, mode) => SetInvoiceParametersAsync(a, new(), mode)),
            OpenEdit: (f, t, s, id, a) => AppCommands.ShowEditView("AddOrEditInvoice", id),
            OpenCopy: (f, t, s, id, a) => AppCommands.ShowDuplicateView("AddOrEditInvoice", id, null, null, onSetModelParameters: (m, mode) => SetInvoiceParametersAsync(a, new(), mode))),
    };

    public async Task<bool> TryOpenAddOrEditAsync(
        string viewName,
        string mode,
        Guid? id = null,
        object args = null)
    {
        if (string.IsNullOrWhiteSpace(viewName))
        {
            return false;
        }

        // Safety: do not open arbitrary view names.
        if (!AllowedViews.Contains(viewName))
        {
            return false;
        }

        // Normalize mode
        mode = (mode ?? string.Empty).Trim();

        // Synonyms are matched case-insensitively after trimming, so " Update " becomes "edit" and
        // "Duplicate" becomes "copy". Any other word, including null or blank, becomes empty, and
        // the method then returns false.
        var normalizedMode =
            mode.Equals("add", StringComparison.OrdinalIgnoreCase) ? "add" :
            mode.Equals("new", StringComparison.OrdinalIgnoreCase) ? "add" :
            mode.Equals("create", StringComparison.OrdinalIgnoreCase) ? "add" :
            mode.Equals("edit", StringComparison.OrdinalIgnoreCase) ? "edit" :
            mode.Equals("update", StringComparison.OrdinalIgnoreCase) ? "edit" :
            mode.Equals("copy", StringComparison.OrdinalIgnoreCase) ? "copy" :
            mode.Equals("duplicate", StringComparison.OrdinalIgnoreCase) ? "copy" :
            string.Empty;

        if (string.IsNullOrWhiteSpace(normalizedMode))
        {
            return false;
        }

        // Exceptions from the route delegates or the windows they open are swallowed and reported
        // as false.
        try
        {
            // Only fixed windows with a known route can be opened.
            if (!AddOrEditRoutes.TryGetValue(viewName, out var route))
            {
                return false;
            }

            // Add needs no id, and args pass straight through; among the shown routes, only the
            // invoice route reads them.
            if (normalizedMode == "add")
            {
                await route.OpenAdd(this.viewModelFactory, this.translationSource, this.applicationSettings.LayoutSize, args).ConfigureAwait(true);
                return true;
            }

            // edit/copy require Guid
            if (!id.HasValue && TryGetEntityId(args, out var resolvedId))
            {
                id = resolvedId;
            }

            // An explicit id takes precedence, and args are searched only when none was given. If
            // neither source yields an id, edit and copy return false.
            if (id == null)
            {
                return false;
            }

            if (normalizedMode == "edit")
            {
                await route.OpenEdit(this.viewModelFactory, this.translationSource, this.applicationSettings.LayoutSize, id.Value, args).ConfigureAwait(true);
                return true;
            }

            if (normalizedMode == "copy")
            {
                await route.OpenCopy(this.viewModelFactory, this.translationSource, this.applicationSettings.LayoutSize, id.Value, args).ConfigureAwait(true);
                return true;
            }

            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Opens any allowed name as a list view, not only the ListOf entries. It returns true once
    /// ShowListView completes without throwing.
    /// </summary>
    public async Task<bool> TryOpenListViewAsync(string viewName)
    {
        if (string.IsNullOrWhiteSpace(viewName))
        {
            return false;
        }

        // Safety: do not open arbitrary view names.
        if (!AllowedViews.Contains(viewName))
        {
            return false;
        }

        try
        {
            await AppCommands.ShowListView(viewName).ConfigureAwait(true);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Hosts the named view in a new non-modal SimpleWindow named viewName plus "Window". True
    /// means the window was shown, not that it has closed.
    /// </summary>
    public async Task<bool> TryOpenSimpleViewAsync(string viewName)
    {
        if (string.IsNullOrWhiteSpace(viewName))
        {
            return false;
        }

        // Safety: do not open arbitrary view names.
        if (!AllowedViews.Contains(viewName))
        {
            return false;
        }

        try
        {
            var window = new SimpleWindow
            {
                Name = viewName + "Window",
            };


            var view = new SimpleWindowViewModel(null);
            window.DataContext = view;
            view.Initialize(viewName);
            // Closing the hosted view model also closes its host window.
            view.CurrentViewModel.Closing += (s, e) => window.Close();
            window.Show();
            // All the work above is synchronous; awaiting a completed task only satisfies the
            // async signature.
            await Task.CompletedTask;
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Dictionary args are searched for these keys in this order, and the first key holding a
    /// non-empty Guid wins. For example, {"Id": "x", "EntityId": valid Guid string} resolves to the
    /// EntityId value.
    /// </summary>
    private static readonly string[] EntityIdArgumentNames =
    {
        "Id",
        "EntityId",
        "RecordId",
    };

    /// <summary>
    /// Accepts a Guid, a Guid string, or a dictionary with string or object values, and returns the
    /// first non-empty Guid found. Guid.Empty counts as missing, and on failure id is set to
    /// Guid.Empty.
    /// </summary>
    private static bool TryGetEntityId(
        object args,
        out Guid id)
    {
        if (args is Guid gid && gid != Guid.Empty)
        {
            id = gid;
            return true;
        }

        if (args is string s &&
            Guid.TryParse(s, out gid) &&
            gid != Guid.Empty)
        {
            id = gid;
            return true;
        }

        // A string-valued dictionary is handled here. If it yields no id it cannot match the
        // object-valued branch, so the method falls through to failure.
        if (args is IDictionary<string, string> dictString)
        {
            foreach (var name in EntityIdArgumentNames)
            {
                if (dictString.TryGetValue(name, out var raw) &&
                    Guid.TryParse(raw, out gid) &&
                    gid != Guid.Empty)
                {
                    id = gid;
                    return true;
                }
            }
        }

        if (args is IDictionary<string, object> dictObject)
        {
            foreach (var name in EntityIdArgumentNames)
            {
                if (!dictObject.TryGetValue(name, out var raw))
                {
                    continue;
                }

                // Object values may be a Guid or a Guid string. Any other type, such as a boxed
                // number, is skipped and the next key is tried.
                if (raw is Guid g && g != Guid.Empty)
                {
                    id = g;
                    return true;
                }

                if (raw is string rawString &&
                    Guid.TryParse(rawString, out g) &&
                    g != Guid.Empty)
                {
                    id = g;
                    return true;
                }
            }
        }

        id = Guid.Empty;
        return false;
    }

    /// <summary>
    /// Returns a new ExpandoObject. In add mode it fills invoice defaults, and all three dates use
    /// the current local time.
    /// </summary>
    private static async Task<ExpandoObject> SetInvoiceParametersAsync(object args, ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject result = new();
        if (crudViewMode == CrudViewMode.Add)
        {
            // add default parameters for invoice
            result.TryAdd("TransactionDate", DateTime.Now);
            result.TryAdd("ReceiptType", "SalesInvoice");
            result.TryAdd("PaymentType", "OnCredit");
            result.TryAdd("ShipmentStatus", "Shipped");
            result.TryAdd("ShipmentDate", DateTime.Now);
            result.TryAdd("MaturityDate", DateTime.Now);
        }

        // The customer id is applied in every mode. It is read only when args is a concrete
        // Dictionary<string, string>, so an object-valued dictionary contributes nothing here.
        if (args is Dictionary<string, string> dict &&
            dict.TryGetValue("CustomerId", out var customerIdString) &&
            Guid.TryParse(customerIdString, out var customerId) &&
            customerId != Guid.Empty)
        {
            result.TryAdd("CustomerId", customerId);
        }
        return result;
    }
}
