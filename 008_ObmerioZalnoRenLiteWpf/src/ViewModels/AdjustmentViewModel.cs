/*
 * Turns a string key sent by the view into a navigation call. MainCommand receives the key and
 * OnMainCommand maps it either to a list view name or to an edit or simple view. Each branch goes
 * through AppCommands, either directly or through one of the helper methods. The edit-settings
 * branches open only when an application settings Id is set. CurrentUser is looked up from
 * HostManager and is not stored.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using DevExpress.Mvvm;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;
public class AdjustmentViewModel : SimpleViewModel
{
    /// <summary>
    /// The service is resolved from HostManager each time the property is read.
    /// </summary>
    public ICurrentUser CurrentUser => HostManager.GetRequiredService<ICurrentUser>();

    public IAsyncCommand MainCommand { get; }

    public AdjustmentViewModel() : base()
    {
        TitleResourceKey = "Adjustment_ListTitle";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 420,
            Width = 380
        };

        // The command's parameter is typed as a string, so the view must bind a string key such as
        // "Users".
        MainCommand = new AsyncCommand<string>(OnMainCommand);
    }

    private async Task OnMainCommand(string o)
    {
        // A key that matches no case does nothing, and no error is reported.
        switch (o)
        {
            //Düzenle
            case "EditAdjustment":
                // EditAdjustment and EditOptions open the same settings record and differ only in
                // the view name passed on.
                await ShowEditAdjustmentView("EditAdjustment");
                break;
            case "EditOptions":
                await ShowEditAdjustmentView("EditOptions");
                break;
            case "LicenseManagement":
                // License management opens as a dialog, through the ShowSimpleView helper.
                await ShowSimpleView("LicenseManagement", true);
                break;
            case "Users":
                // Each list key maps to a list view name, for example "Users" to "ListOfUser",
                // which is forwarded unchanged to AppCommands.ShowListView.
                await ShowListView("ListOfUser");
                break;
            case "Translations":
                await ShowListView("ListOfTranslation");
                break;

            case "ProductBrands":
                await ShowListView("ListOfProductBrand");
                break;

            case "ProductGroups":
                await ShowListView("ListOfProductGroup");
                break;

            case "CustomerGroups":
                await ShowListView("ListOfCustomerGroup");
                break;
            case "FileGroups":
                await ShowListView("ListOfFileGroup");
                break;
            case "Files":
                await ShowListView("ListOfFile");
                break;
            case "Layouts":
                await ShowListView("ListOfFile");
                break;
            case "InstallmentRules":
                await ShowListView("ListOfInstallmentRule");
                break;
            case "InstallmentRuleOptions":
                await ShowListView("ListOfInstallmentRuleOption");
                break;
            case "Campaigns":
                await ShowListView("ListOfCampaignCompact");
                break;
            case "InvoiceDetails":
                await ShowListView("ListOfStockTransactionDetail");
                break;

            case "CaseTransactionGroups":
                await ShowListView("ListOfCaseTransactionGroup");
                break;

            case "Banks":
                await ShowListView("ListOfBank");
                break;

            case "BankBranches":
                await ShowListView("ListOfBankBranch");
                break;

            case "Provinces":
                await ShowListView("ListOfProvince");
                break;

            case "Districts":
                await ShowListView("ListOfDistrict");
                break;
            case "WarehouseDefinitions":
                await ShowListView("ListOfWarehouseDefinition");
                break;
            case "StockDocuments":
                await ShowListView("ListOfStockDocument");
                break;
            case "WarehouseStockBalance":
                // These two report views are opened directly through AppCommands as dialogs.
                await AppCommands.ShowSimpleView("WarehouseStockBalance", isDialog: true);
                break;

            case "WarehouseTransferHistory":
                await AppCommands.ShowSimpleView("WarehouseTransferHistory", isDialog: true);
                break;
        }
    }

    public async Task ShowListView(string viewName)
    {
        await AppCommands.ShowListView(viewName);
    }

    public async Task ShowEditUserView(string viewName)
    {
        // Uses CurrentUser.Id.Value without the empty-Id check that ShowEditAdjustmentView makes.
        await AppCommands.ShowEditView(viewName, CurrentUser.Id.Value);
    }

    public async Task ShowEditAdjustmentView(string viewName)
    {
        // When the settings Id is null or Guid.Empty, the method returns without opening anything,
        // so both settings keys do nothing until a settings record exists.
        if (!ApplicationSettings.Id.HasValue ||
            ApplicationSettings.Id.Value == Guid.Empty)
        {
            return;
        }

        await AppCommands.ShowEditView(viewName, ApplicationSettings.Id.Value);
    }

    public async Task ShowSimpleView(string viewName, bool isDialog)
    {
        await AppCommands.ShowSimpleView(viewName, isDialog: isDialog);
    }
}
