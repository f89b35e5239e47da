/*
 * Drives the main window. On initialization it builds four embedded list view models for contacts,
 * notes, reminders and installments, loads their grid layouts and data, and starts an update check
 * and a background overdue-installment pass. It also hooks login completion, registers global
 * hotkeys and may open a welcome screen. Menu commands, hotkeys and voice commands all end in
 * OnMainCommand, a string switch that maps each command name to a list, simple or edit view opened
 * through AppCommands. Voice commands add login and permission checks before reaching that switch,
 * and services are resolved from HostManager on each property access.
 */
using Autofac;
using DevExpress.Mvvm;
using NHotkey;
using NHotkey.Wpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Primitives;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Obmerio.Wpf.Abstractions;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf;
using Obmerio.ZalnoRen.Lite.Contact.Wpf;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf;
using Obmerio.ZalnoRen.Lite.Installment.Wpf;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;

public class MainViewModel : LocalizableBase, IMainViewModel
{
    public MainViewModel()
    {
        MainCommand = new AsyncCommand<string>(OnMainCommand);
    }
    /// <summary>
    /// Resolved from HostManager on every access; InitializeAsync creates the four list view models
    /// through it by view name.
    /// </summary>
    private IViewModelFactory _viewModelFactory => HostManager.GetRequiredService<IViewModelFactory>();
    private IMessageService messageService => HostManager.GetRequiredService<IMessageService>();

    /// <summary>
    /// Also resolved on each access; used for the authentication, permission and user id checks and
    /// for logout.
    /// </summary>
    public ICurrentUser CurrentUser => HostManager.GetRequiredService<ICurrentUser>();

    public string Title => "Obmerio.ZalnoRen Application";
    public string Version => "v1.0.0";
    public string Copyright => "© 2025 Obmerio Yazılım. All rights reserved.";
    public string CompanyName => "Obmerio Yazılım";
    public string Website => "https://www.vendor.example";

    /// <summary>
    /// Each of these four list view models is assigned once by InitializeAsync, and the setter
    /// raises PropertyChanged so bindings pick up the new instance.
    /// </summary>
    private ListOfContactViewModel listOfContactViewModel;

    public ListOfContactViewModel ListOfContactViewModel
    {
        get { return listOfContactViewModel; }
        set { SetProperty(ref listOfContactViewModel, value, "ListOfContactViewModel"); }
    }

    private ListOfNoteViewModel listOfNoteViewModel;

    public ListOfNoteViewModel ListOfNoteViewModel
    {
        get { return listOfNoteViewModel; }
        set { SetProperty(ref listOfNoteViewModel, value, "ListOfNoteViewModel"); }
    }

    private ListOfReminderViewModel listOfReminderViewModel;

    public ListOfReminderViewModel ListOfReminderViewModel
    {
        get { return listOfReminderViewModel; }
        set { SetProperty(ref listOfReminderViewModel, value, "ListOfReminderViewModel"); }
    }


    private ListOfInstallmentViewModel listOfInstallmentViewModel;

    public ListOfInstallmentViewModel ListOfInstallmentViewModel
    {
        get { return listOfInstallmentViewModel; }
        set { SetProperty(ref listOfInstallmentViewModel, value, "ListOfInstallmentViewModel"); }
    }

    /// <summary>
    /// Needs the main window, because each list loads the layout of a named grid from win. Every
    /// block follows one order: create, subscribe to read failures, hide the close button,
    /// initialize, load the layout, then read the data.
    /// </summary>
    public async Task InitializeAsync(IMainWindow win)
    {
        {

            // The factory result is cast with as, so the factory must return a
            // ListOfContactViewModel for this name; any other type gives null, and the next line
            // then throws.
            ListOfContactViewModel = _viewModelFactory.CreateListViewModel(nameof(ContactViewName.ListOfContact)) as ListOfContactViewModel;
            // Subscribed before OnReadData, so a failure during the first read is already routed
            // to the message service.
            ListOfContactViewModel.ReadDataFailed += (s, e) => { messageService.Show(e); };
            ListOfContactViewModel.ShowCloseButton = false;
            await ListOfContactViewModel.InitializeAsync();
            // The string names the grid in win whose layout is loaded; each of the four lists uses
            // its own grid name.
            await ListOfContactViewModel.OnLoadLayout(win, "grdContacts");
            await ListOfContactViewModel.OnReadData();
        }

        {
            ListOfNoteViewModel = _viewModelFactory.CreateListViewModel(nameof(NoteViewName.ListOfNote)) as ListOfNoteViewModel;
            ListOfNoteViewModel.ReadDataFailed += (s, e) => { messageService.Show(e); };
            ListOfNoteViewModel.ShowCloseButton = false;
            await ListOfNoteViewModel.InitializeAsync();
            await ListOfNoteViewModel.OnLoadLayout(win, "grdNotes");
            await ListOfNoteViewModel.OnReadData();
        }

        {
            ListOfReminderViewModel = _viewModelFactory.CreateListViewModel(nameof(ReminderViewName.ListOfReminder)) as ListOfReminderViewModel;
            ListOfReminderViewModel.ReadDataFailed += (s, e) => { messageService.Show(e); };
            ListOfReminderViewModel.ShowCloseButton = false;
            await ListOfReminderViewModel.InitializeAsync();
            await ListOfReminderViewModel.OnLoadLayout(win, "grdReminder");
            await ListOfReminderViewModel.OnReadData();
        }

        {
            ListOfInstallmentViewModel = _viewModelFactory.CreateListViewModel(nameof(InstallmentViewName.ListOfInstallment)) as ListOfInstallmentViewModel;
            ListOfInstallmentViewModel.ReadDataFailed += (s, e) => { messageService.Show(e); };
            ListOfInstallmentViewModel.ShowCloseButton = false;
            await ListOfInstallmentViewModel.InitializeAsync();
            // Set after InitializeAsync and before layout and data loading, so OnReadData runs
            // with this status already in place.
            ListOfInstallmentViewModel.InstallmentStatus = "Pending_";
            await ListOfInstallmentViewModel.OnLoadLayout(win, "grdInstallments");
            await ListOfInstallmentViewModel.OnReadData();
        }

        // Check for updates
        await UpdaterUtils.CheckForUpdatesAsync(L, UpdaterUtils.UpdateCheckTrigger.Automatic);

        // Started without awaiting so it does not hold up startup; MarkOverdueInstallmentsAsync
        // catches its own exceptions, so the discarded task does not fault.
        _ = MarkOverdueInstallmentsAsync();

        // Each call to InitializeAsync adds another handler. After a login that leaves the user
        // authenticated, the six button-visibility properties of the installment list are raised
        // again so their bindings read them anew.
        CurrentUser.LoginComplete += async (s, e) =>
        {
            if (CurrentUser.IsAuthenticated)
            {
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.CreateButtonVisibility));
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.EditButtonVisibility));
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.DeleteButtonVisibility));
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.DuplicateButtonVisibility));
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.ExportButtonVisibility));
                ListOfInstallmentViewModel.RaisePropertyChanged(nameof(ListOfInstallmentViewModel.PrintButtonVisibility));
            }
        };

        NHotkey.Wpf.HotkeyManager.Current.AddOrReplace("Customers", Key.M, ModifierKeys.Control | ModifierKeys.Alt, OnGlobalHotkey);
        NHotkey.Wpf.HotkeyManager.Current.AddOrReplace("Products", Key.U, ModifierKeys.Control | ModifierKeys.Alt, OnGlobalHotkey);
        NHotkey.Wpf.HotkeyManager.Current.AddOrReplace("InvoiceList", Key.I, ModifierKeys.Control | ModifierKeys.Alt, OnGlobalHotkey);

        var appSettings = HostManager.GetRequiredService<IApplicationSettings>();
        // A missing or null setting counts as true, so the welcome screen opens unless the setting
        // is explicitly false.
        bool showWelcome = appSettings.GetPropertyValue<bool?>("Startup_ShowWelcomeScreen") ?? true;
        if (showWelcome)
        {
            await ShowSimpleView("Startup", true);
        }

    }

    /// <summary>
    /// The Task from OnMainCommand is not awaited, so the hotkey event returns before the view has
    /// opened.
    /// </summary>
    private void OnGlobalHotkey(object sender, HotkeyEventArgs e)
    {
        OnMainCommand(e.Name);
    }

    /// <summary>
    /// Speech to text yoluyla verilmiş bir sesi algılar ve ilgili işlemi yapar.
    /// </summary>
    public async Task ExecuteVoiceCommandAsync(string command)
    {
        // Both checks apply: a user marked authenticated but without an id is also refused.
        if (!CurrentUser.IsAuthenticated || CurrentUser.Id == null)
        {
            messageService.Show(L["Clippy_CommandRequiresLogin"]);
            return;
        }

        // Only Options, Customers and Products need a permission, and Options is checked against
        // Adjustments. Example: "Customers" requires HasPermission("Customers") and "Options"
        // requires HasPermission("Adjustments"), while "Invoices" skips the check and goes
        // straight to OnMainCommand.
        string requiredPermission = command == "Options" ? "Adjustments" : command;
        bool requiresPermission = command is "Options" or "Customers" or "Products";
        if (requiresPermission && !CurrentUser.HasPermission(requiredPermission))
        {
            messageService.Show(L["Clippy_CommandNotAuthorized"]);
            return;
        }

        // Options has no case in OnMainCommand, so it is handled here by opening the options edit
        // view for the settings record.
        if (command == "Options")
        {
            // A null or empty settings id leaves no record to edit, so the user is told and
            // nothing opens.
            if (ApplicationSettings.Id == null || ApplicationSettings.Id == Guid.Empty)
            {
                messageService.Show(L["Clippy_OptionsUnavailable"]);
                return;
            }

            await AppCommands.ShowEditView(
                nameof(EditViewName.EditOptions),
                ApplicationSettings.Id.Value, null, null);
            return;
        }

        // Every other command is forwarded, including names OnMainCommand does not know; those
        // match no case and do nothing.
        await OnMainCommand(command);
    }

    /// <summary>
    /// Takes the command name as its parameter and dispatches it through OnMainCommand.
    /// </summary>
    public IAsyncCommand MainCommand { get; }

    /// <summary>
    /// Passes DateTime.Today, the local date at midnight, to the repository call. Any exception is
    /// swallowed, including one from resolving the repository, because the lookup sits inside the
    /// try.
    /// </summary>
    private async Task MarkOverdueInstallmentsAsync()
    {
        try
        {
            var repo = HostManager.GetRequiredService<IInstallmentRepository>();
            await repo.MarkOverdueInstallmentsAsync(DateTime.Today);
        }
        catch
        {
            // not critical, fails silently.
        }
    }

    /// <summary>
    /// Maps a command name to a view. List names open through ShowListView, most others through
    /// ShowSimpleView with isDialog chosen per case, and UserSettings through ShowEditView.
    /// Matching is exact and case-sensitive, so a null or unknown name matches no case and returns
    /// without doing anything. Some names share a target: Layouts and Files both open ListOfFile,
    /// and SalesReports and Analyzes both open Analyzes.
    /// </summary>
    private async Task OnMainCommand(string o)
    {
        switch (o)
        {
            case "ProductBrands":
                await ShowListView(nameof(ListViewName.ListOfProductBrand)); break;

            case "RetailSales":
                await ShowSimpleView("RetailSales", false); break;

            case "ProductGroups":
                await ShowListView(nameof(ListViewName.ListOfProductGroup)); break;

            case "FileGroups":
                await ShowListView(nameof(ListViewName.ListOfFileGroup)); break;

            case "CaseTransactionGroups":
                await ShowListView(nameof(ListViewName.ListOfCaseTransactionGroup)); break;

            case "CaseDefinitions":
                await ShowListView(nameof(ListViewName.ListOfCaseDefinition)); break;

            case "Banks":
                await ShowListView(nameof(ListViewName.ListOfBank)); break;

            case "BankBranches":
                await ShowListView(nameof(ListViewName.ListOfBankBranch)); break;

            case "BankAccounts":
                await ShowListView(nameof(ListViewName.ListOfBankAccount)); break;

            case "BankTransactions":
                await ShowListView(nameof(ListViewName.ListOfBankTransaction)); break;

            case "BankTransfers":
                await ShowListView(nameof(ListViewName.ListOfBankTransfer)); break;

            case "Provinces":
                await ShowListView(nameof(ListViewName.ListOfProvince)); break;

            case "Districts":
                await ShowListView(nameof(ListViewName.ListOfDistrict)); break;

            case "WarehouseDefinitions":
                await ShowListView(nameof(ListViewName.ListOfWarehouseDefinition)); break;

            case "StockDocuments":
                await ShowListView(nameof(ListViewName.ListOfStockDocument)); break;

            case "WarehouseStockBalance":
                await ShowSimpleView("WarehouseStockBalance", false); break;

            case "WarehouseTransferHistory":
                await ShowSimpleView("WarehouseTransferHistory", false); break;

            case "Adjustments":
                await ShowSimpleView("Adjustment", false); break;

            case "Tools":
                await ShowSimpleView("Tools", false); break;

            case "Users":
                await ShowListView(nameof(ListViewName.ListOfUser)); break;

            case "Products":
                await ShowListView(nameof(ListViewName.ListOfProduct)); break;

            case "Files":
                await ShowListView(nameof(ListViewName.ListOfFile)); break;

            case "Customers":
                await ShowListView(nameof(ListViewName.ListOfCustomer)); break;

            case "CustomerActivities":
                await ShowListView(nameof(ListViewName.ListOfCustomerActivity)); break;

            case "Invoices":
                await ShowListView(nameof(ListViewName.ListOfInvoice)); break;

            // InvoiceList opens the stock transaction list, whereas ListOfInvoice is reached
            // through Invoices.
            case "InvoiceList":
                await ShowListView(nameof(ListViewName.ListOfStockTransaction)); break;

            case "InvoiceDetails":
                await ShowListView(nameof(ListViewName.ListOfStockTransactionDetail)); break;

            case "CustomerTransactions":
                await ShowListView(nameof(ListViewName.ListOfCustomerTransaction)); break;

            case "CaseTransactions":
                await ShowListView(nameof(ListViewName.ListOfCaseTransaction)); break;

            case "SalesReports":
                await ShowListView(nameof(ListViewName.Analyzes)); break;

            case "Layouts":
                await ShowListView(nameof(ListViewName.ListOfFile)); break;

            case "Translations":
                await ShowListView(nameof(ListViewName.ListOfTranslation)); break;

            case "Exit":
                await OnExit(); break;

            // Logout opens no view directly; ShowLogin only calls CurrentUser.OnLogout.
            case "Logout":
                await ShowLogin(); break;

            case "Migrations":
                await ShowSimpleView("ImportDatabaseFromEvPos", true); break;

            case "DatabaseCopy":
                await ShowSimpleView("DatabaseCopy", true); break;

            case "ZReports":
                await ShowSimpleView("ZReports", true); break;

            case "Analyzes":
                await ShowListView(nameof(ListViewName.Analyzes)); break;

            case "InstallmentRules":
                await ShowListView(nameof(ListViewName.ListOfInstallmentRule)); break;

            case "InstallmentPlans":
                await ShowListView(nameof(ListViewName.ListOfInstallmentPlan)); break;

            case "Installments":
                await ShowListView(nameof(ListViewName.ListOfInstallment)); break;

            case "InstallmentRuleOptions":
                await ShowListView(nameof(ListViewName.ListOfInstallmentRuleOption)); break;

            case "ReportDesigner":
                await ShowSimpleView("ReportDesigner", true); break;


            case "Translate":
                await ShowSimpleView("Translate", true); break;

            case "About":
                await ShowSimpleView("About", true); break;

            case "LicenseManagement":
                await ShowSimpleView("LicenseManagement", true); break;

            case "AiChat":
                await ShowSimpleView("AiChat", false); break;

            case "UserSettings":
                // Opens the edit view for the current user's own record, so CurrentUser.Id must
                // have a value or ShowEditView throws.
                await ShowEditView("UserSettings"); break;
            case "SqlServerBackup":
                await ShowSimpleView("SqlServerBackup", true); break;
        }
    }

    private Task OnExit()
    {
        Application.Current.MainWindow.Close();

        return Task.CompletedTask;
    }

    /// <summary>
    /// The default window size is 1024 by 670; both setters raise PropertyChanged so a bound window
    /// can follow changes.
    /// </summary>
    private double width = 1024d;
    public double Width
    {
        get { return width; }
        set { SetProperty(ref width, value, "Width"); }
    }

    private double height = 670d;
    public double Height
    {
        get { return height; }
        set { SetProperty(ref height, value, "Height"); }
    }

    #region AppCommands

    public async Task ShowLogin()
    {
        await CurrentUser.OnLogout();
    }

    public async Task ShowListView(string viewName)
    {
        await AppCommands.ShowListView(viewName, null);
    }

    public async Task ShowEditView(string viewName)
    {
        // Id.Value throws InvalidOperationException when the current user has no id, so callers
        // need a logged-in user.
        await AppCommands.ShowEditView(viewName, CurrentUser.Id.Value, null, null);
    }

    public async Task ShowSimpleView(string viewName, bool isDialog)
    {
        await AppCommands.ShowSimpleView(viewName, isDialog, null, null);
    }

    #endregion
}
