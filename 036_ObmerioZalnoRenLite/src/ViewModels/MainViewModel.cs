/*
 * Hosts the main window's contact, note and reminder grids and sends menu commands to the views
 * they open. InitializeAsync must run once with the window before the three list properties are
 * set. For each list, the factory builds the view model by key, a read-failure handler is
 * attached, and then the model is initialized, given its grid layout and filled. After that comes
 * an update check. MainCommand maps string keys to list, simple or edit views through AppCommands,
 * or to exit and logout. Services come from HostManager each time they are read.
 */
using System.Threading.Tasks;

using DevExpress.Mvvm;

using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Windows;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.ZalnoRen.Lite.ViewModels;

public class MainViewModel : LocalizableBase
{
    /// <summary>
    /// These stay null until InitializeAsync assigns them, so bindings to them show nothing before
    /// then.
    /// </summary>
    private ListOfContactViewModel listOfContactViewModel;
    private ListOfNoteViewModel listOfNoteViewModel;
    private ListOfReminderViewModel listOfReminderViewModel;

    private IViewModelFactory _viewModelFactory => HostManager.GetRequiredService<IViewModelFactory>();

    private Obmerio.Core.Common.IMessageService messageService => HostManager.GetRequiredService<Obmerio.Core.Common.IMessageService>();

    /// <summary>
    /// Re-resolved on each read rather than cached, so after logout and login the current
    /// registration is used.
    /// </summary>
    public ICurrentUser CurrentUser => HostManager.GetRequiredService<ICurrentUser>();

    public IApplicationSettings ApplicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    public MainViewModel()
    {
        // The command parameter is the menu key that OnMainCommand switches on.
        MainCommand = new AsyncCommand<string>(OnMainCommand);
    }

    public string Title => "Obmerio.ZalnoRen Application";
    public string Version => "v1.0.0";
    public string Copyright => "© 2025 Obmerio Yazılım. All rights reserved.";
    public string CompanyName => "Obmerio Yazılım";
    public string Website => "https://www.obmerio.example";

    public ListOfContactViewModel ListOfContactViewModel
    {
        get => listOfContactViewModel;
        set => SetProperty(ref listOfContactViewModel, value);
    }
    public ListOfNoteViewModel ListOfNoteViewModel
    {
        get => listOfNoteViewModel;
        set => SetProperty(ref listOfNoteViewModel, value);
    }
    public ListOfReminderViewModel ListOfReminderViewModel
    {
        get => listOfReminderViewModel;
        set => SetProperty(ref listOfReminderViewModel, value);
    }
    public IAsyncCommand MainCommand { get; }

    /// <summary>
    /// The same steps run for each grid, in the same order. The as cast gives null if the factory
    /// key produces another type, and the next line would then throw. The handler is attached
    /// before OnReadData, so a failed first read still reaches the message service. The layout is
    /// loaded before the data. nameof passes the grid's name, such as "grdContacts", not the
    /// control itself.
    /// </summary>
    public async Task InitializeAsync(MainWindow win)
    {
        ListOfContactViewModel = _viewModelFactory.CreateListViewModel("ListOfContact") as ListOfContactViewModel;
        ListOfContactViewModel.ReadDataFailed += (s, e) => messageService.Show(e);
        ListOfContactViewModel.ShowCloseButton = false;
        await ListOfContactViewModel.InitializeAsync();
        await ListOfContactViewModel.OnLoadLayout(win, nameof(win.grdContacts));
        await ListOfContactViewModel.OnReadData();

        ListOfNoteViewModel = _viewModelFactory.CreateListViewModel("ListOfNote") as ListOfNoteViewModel;
        ListOfNoteViewModel.ReadDataFailed += (s, e) => messageService.Show(e);
        ListOfNoteViewModel.ShowCloseButton = false;
        await ListOfNoteViewModel.InitializeAsync();
        await ListOfNoteViewModel.OnLoadLayout(win, nameof(win.grdNotes));
        await ListOfNoteViewModel.OnReadData();

        ListOfReminderViewModel = _viewModelFactory.CreateListViewModel("ListOfReminder") as ListOfReminderViewModel;
        ListOfReminderViewModel.ReadDataFailed += (s, e) => messageService.Show(e);
        ListOfReminderViewModel.ShowCloseButton = false;
        await ListOfReminderViewModel.InitializeAsync();
        await ListOfReminderViewModel.OnLoadLayout(win, nameof(win.grdReminder));
        await ListOfReminderViewModel.OnReadData();

        // Runs only after all three grids are loaded, with the AppStart trigger.
        await UpdaterUtils.CheckForUpdatesAsync(L, UpdaterUtils.UpdateCheckTrigger.AppStart);
    }

    /// <summary>
    /// A key with no case does nothing. Menu keys often differ from view names: "Invoices" opens
    /// ListOfStockTransaction and "SalesReports" opens ListOfProductSalesDetail. For simple views,
    /// the second argument says whether the view opens as a dialog. "About" does, "AiChat" does
    /// not.
    /// </summary>
    private async Task OnMainCommand(string o)
    {
        switch (o)
        {
            case "ProductBrands":
                await ShowListView("ListOfProductBrand");
                break;
            case "RetailSales":
                await ShowSimpleView("RetailSales", false);
                break;
            case "ProductGroups":
                await ShowListView("ListOfProductGroup");
                break;
            case "FileGroups":
                await ShowListView("ListOfFileGroup");
                break;
            case "CaseTransactionGroups":
                await ShowListView("ListOfCaseTransactionGroup");
                break;
            case "CaseDefinitions":
                await ShowListView("ListOfCaseDefinition");
                break;
            case "Adjustments":
                await ShowSimpleView("Adjustment", false);
                break;
            case "Users":
                await ShowListView("ListOfUser");
                break;
            case "Products":
                await ShowListView("ListOfProduct");
                break;
            case "Files":
                await ShowListView("ListOfFile");
                break;
            case "Customers":
                await ShowListView("ListOfCustomer");
                break;
            case "Invoices":
                await ShowListView("ListOfStockTransaction");
                break;
            case "InvoiceDetails":
                await ShowListView("ListOfStockTransactionDetail");
                break;
            case "CustomerTransactions":
                await ShowListView("ListOfCustomerTransaction");
                break;
            case "CaseTransactions":
                await ShowListView("ListOfCaseTransaction");
                break;
            case "SalesReports":
                await ShowListView("ListOfProductSalesDetail");
                break;
            case "Layouts":
                await ShowListView("ListOfFile");
                break;
            case "Translations":
                await ShowListView("ListOfTranslation");
                break;
            // Ends the whole WPF application through Application.Current.Shutdown.
            case "Exit":
                await OnExit();
                break;
            // Logout goes through ShowLogin, which passes it to ICurrentUser.
            case "Logout":
                await ShowLogin();
                break;
            case "Migrations":
                await ShowSimpleView("ImportDatabaseFromEvPos", true);
                break;
            case "DatabaseCopy":
                await ShowSimpleView("DatabaseCopy", true);
                break;
            case "ZReports":
                await ShowSimpleView("ZReports", true);
                break;
            case "Analyzes":
                await ShowListView("Analyzes");
                break;
            case "ReportDesigner":
                await ShowSimpleView("ReportDesigner", true);
                break;
            case "Translate":
                await ShowSimpleView("TranslateView", false);
                break;
            case "About":
                await ShowSimpleView("About", true);
                break;
            case "LicenseManagement":
                await ShowSimpleView("LicenseManagement", true);
                break;
            case "AiChat":
                await ShowSimpleView("AiChat", false);
                break;
            // The only key that opens an edit view. ShowEditView opens it for the logged-in user's
            // Id.
            case "UserSettings":
                await ShowEditView("UserSettings");
                break;
            case "SqlServerBackup":
                await ShowSimpleView("SqlServerBackup", true);
                break;
        }
    }

    private async Task OnExit()
    {
        System.Windows.Application.Current.Shutdown();
    }

    #region Pencere boyutları

    /// <summary>
    /// The window's starting size is 1024 by 670. The bindable properties below carry later size
    /// changes.
    /// </summary>
    private double width = 1024;
    private double height = 670;

    public double Width
    {
        get => width;
        set
        {
            SetProperty(ref width, value);
        }
    }

    public double Height
    {
        get => height;
        set
        {
            SetProperty(ref height, value);
        }
    }

    #endregion

    /// <summary>
    /// The work is done by ICurrentUser.OnLogout. This method adds nothing beyond awaiting it.
    /// </summary>
    public async Task ShowLogin()
    {
        await CurrentUser.OnLogout();
    }

    public async Task ShowListView(string viewName)
    {
        await AppCommands.ShowListView(viewName);
    }

    public async Task ShowEditView(string viewName)
    {
        // Passes the current user's Id, so the edit view opens that user's record.
        await AppCommands.ShowEditView(viewName, CurrentUser.Id.Value);
    }

    /// <summary>
    /// isDialog comes unchanged from the caller's case in OnMainCommand.
    /// </summary>
    public async Task ShowSimpleView(string viewName, bool isDialog)
    {
        await AppCommands.ShowSimpleView(viewName, isDialog);
    }
}
