/*
 * Prints promissory notes for an installment plan from a stored report template, saves new plans,
 * and rebuilds the promissory note summary texts. PrintPromissoryNote picks a report name and
 * loads the matching .repx file from the report templates group. It then loads the plan's print
 * parameters and passes the template to AppCommands.PrintReport with a callback that fills data
 * sources through GetDataSources. OnSave handles the create path itself and leaves updates to the
 * base class. RefreshPromissoryNoteParametersSummaryAsync turns a plan's saved note parameters
 * into display strings.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid,
                                                                            CreateInstallmentPlanInput,
                                                                            UpdateInstallmentPlanInput,
                                                                            InstallmentPlanDto,
                                                                            IInstallmentPlanAppService>
{
    public async Task PrintPromissoryNote(string reportName)
    {
        // Printing needs a saved plan with at least one installment; an unsaved plan still has an
        // empty Id.
        if (Model == null || Model.Id == Guid.Empty || Installments.Count == 0)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var installmentSettings = userSettingsManager.GetObject("InstallmentSettings", new InstallmentSettingsModel());

        // An explicit report name wins; otherwise the selected document's key is used, then the
        // default name from the user's installment settings.
        if (string.IsNullOrWhiteSpace(reportName))
            reportName = SelectedPromissoryNoteReportDocument?.Key
                         ?? installmentSettings.DefaultInstallmentPromissoryNoteDocumentName;

        if (string.IsNullOrWhiteSpace(reportName))
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var fileAppService = HostManager.GetRequiredService<IFileAppService>();
        // Leading underscores are stripped before matching, so "_Note" and "Note" find the same
        // template file.
        var templateFile = await fileAppService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') &&
                                                                         f.FileExtension == ".repx" &&
                                                                         f.FileGroupId == reportTemplatesFileGroupId);

        // fileDto stays null when nothing matched or the call did not return data, and the next
        // check treats that like an empty template.
        templateFile.TryGetData(out FileDto? fileDto);

        if (fileDto == null ||
            fileDto.FileContent == null ||
            fileDto.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var planId = Model.Id;
        var printParameters = await LoadPromissoryNotePrintParametersAsync(planId);

        // If any required print setting is blank, printing stops without a message, unlike the
        // template checks above.
        if (printParameters == null ||
            string.IsNullOrWhiteSpace(printParameters.PrintMethod) ||
            string.IsNullOrWhiteSpace(printParameters.AmountAgreementType) ||
            string.IsNullOrWhiteSpace(printParameters.SelectedPromissoryNoteSuffix) ||
            string.IsNullOrWhiteSpace(printParameters.SelectedAcceptanceSuffix) ||
            string.IsNullOrWhiteSpace(printParameters.SelectedCentsPayableSuffix) ||
            string.IsNullOrWhiteSpace(printParameters.SelectedOrderOfPaymentSuffix) ||
            string.IsNullOrWhiteSpace(printParameters.IssuePlace) ||
            string.IsNullOrWhiteSpace(printParameters.CourtPlace))
        {
            return;
        }

        // The callback captures planId and printParameters for later use; the preview flag is true
        // only when the selected document's command parameter equals "Preview".
        await AppCommands.PrintReport(fileDto.FileContent,
                                      list =>  GetDataSources(list, planId, printParameters),
                                      selectedPromissoryNoteReportDocument?.CommandParameter?.Equals("Preview") == true,
                                      installmentSettings.DefaultInstallmentPromissoryNotePrinterName,
                                      installmentSettings.NumberOfInstallmentPromissoryNoteCopiesToPrint);
    }

    public override async Task OnSave(string? parameter)
    {
        // Existing plans go through the base save; only a new plan takes the path below, which
        // needs the Id assigned by the service.
        if (Model.Id != Guid.Empty)
        {
            await base.OnSave(parameter);
            return;
        }

        IsLoading = true;

        try
        {
            await OnBeforeSave(Model);

            var response = await appService.AddAsync(Model);

            // An unsuccessful response returns early; the finally block still clears IsLoading.
            if (response.TryEnsureSuccess(out CreateInstallmentPlanInput? data) is false)
                return;

            // A successful response without a usable Id is still treated as a failed save.
            if (data == null || data.Id == Guid.Empty)
            {
                OnSaveFailed(L["SaveFailedMessage"]);
                return;
            }

            // Storing the new Id makes the next save take the update path, and clearing the dirty
            // flag marks the model as saved.
            Model.Id = data.Id;
            Model.SetIsDirty(false);

            await OnAfterSave(data);

            OnSaveCompleted(data, parameter);
        }
        catch (Exception ex)
        {
            OnSaveFailed(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Fills the report's InstallmentPromissoryNoteInfo data sources with the notes of the plan.
    /// </summary>
    private async Task GetDataSources(IEnumerable<DevExpress.DataAccess.ObjectBinding.ObjectDataSource> odses, Guid planId,
        InstallmentPromissoryNotePrintParameters p)
    {
        // The note rows are built once and shared by every matching data source.
        var reports = await ReportDataUtils.CreateInstallmentPromissoryNoteInfoAsync(ApplicationSettings, planId,
            p.AmountAgreementType, p.SelectedPromissoryNoteSuffix, p.SelectedAcceptanceSuffix, p.SelectedCentsPayableSuffix,
            p.SelectedOrderOfPaymentSuffix, p.GuarantorFullName, p.GuarantorPhoneNumber, p.GuarantorAddress,
            p.GuarantorNationalIdentifier, p.IssuePlace, p.CourtPlace, p.CreditorName, p.IssueDate, p.PrintMethod);
        // Only sources whose DataSource is the InstallmentPromissoryNoteInfo type itself are
        // replaced; Constructor is cleared so the assigned list is used as the data.
        foreach (var ods in odses.Where(o => o.DataSource is Type t && t == typeof(InstallmentPromissoryNoteInfo)))
        {
            ods.Constructor = null;
            ods.DataSource = reports;
        }
    }

    private async Task RefreshPromissoryNoteParametersSummaryAsync(Guid planId)
    {
        // With no plan Id, both summaries are emptied and the flag is cleared without querying the
        // repository.
        if (planId == Guid.Empty)
        {
            HasPromissoryNoteParameters = false;
            PromissoryNotePrintMethodSummary = string.Empty;
            PromissoryNoteGuarantorSummary = string.Empty;
            OnPropertyChanged(nameof(PromissoryNoteParametersSummary));
            return;
        }

        var serviceResponse = await EfInstallmentPromissoryNoteParametersRepository.GetByPlanIdAsync(planId);
        // The flag is true only when the call returned data and that data is not null.
        HasPromissoryNoteParameters = serviceResponse.TryGetData(out InstallmentPromissoryNoteParametersDto? parameterDto) && parameterDto is not null;

        if (parameterDto == null)
        {
            PromissoryNotePrintMethodSummary = string.Empty;
            PromissoryNoteGuarantorSummary = string.Empty;
        }
        else
        {
            PromissoryNotePrintMethodSummary = string.Format(L["InstallmentPromissoryNoteParametersSummary_PrintMethod"], ResolvePromissoryNotePrintMethodDisplayName(parameterDto.SelectedPrintMethod));
            PromissoryNoteGuarantorSummary = string.Format(L["InstallmentPromissoryNoteParametersSummary_Guarantor"], BuildGuarantorSummary(parameterDto));
        }

        // The combined summary is notified by hand because neither branch sets it directly.
        OnPropertyChanged(nameof(PromissoryNoteParametersSummary));
    }

}
