/*
 * Handles the work that follows saving or reloading an installment plan, and prints the plan
 * report. After a save it rebuilds the plan's document number and saves the plan again if the
 * number changed. It then gives pending installments the plan id, upserts them and reloads them
 * from the database before refreshing the promissory note summary. Reloading copies the update
 * model into Model, refreshes command availability and reloads installments. Printing finds a
 * report template file by name and passes its bytes, plus the user's printer settings, to the
 * shared print command.
 */
using DevExpress.Xpf.Bars;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid, CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto, IInstallmentPlanAppService>
    {
        /// <summary>
        /// Unsaved plans are ignored: an empty id returns before anything is loaded or written.
        /// </summary>
        private async Task OnAfterPersistedAsync(Guid planId)
        {
            if (planId == Guid.Empty)
                return;

            await LoadDocumentNumberInternalIdsAsync(planId);

            // The plan's own number is built with index 0, and the ordinal comparison means only
            // an exact text difference triggers the extra UpdateAsync call.
            string documentNumber =
                BuildInstallmentDocumentNumber(BuildInstallmentPlanDocumentNumberTemplate(), 0);
            if (!string.Equals(Model.DocumentNumber, documentNumber, StringComparison.Ordinal))
            {
                Model.DocumentNumber = documentNumber;
                var updateResponse =
                    await appService.UpdateAsync(planId, Model.ToModel(new UpdateInstallmentPlanInput()), true);
                // A failed update stops here, so installments are not saved and the promissory
                // note summary is not refreshed.
                if (!updateResponse.TryEnsureSuccess(out _))
                {
                    OnNotify(L["SaveFailed"], MessageTypes.Alert);
                    return;
                }
            }

            if (Installments.Count > 0)
            {
                // Installments entered before the plan existed get the new plan id before their
                // numbers are rebuilt and they are mapped for storage.
                foreach (var installment in Installments)
                    installment.InstallmentPlanId = planId;

                RefreshInstallmentDocumentNumbers();

                // Rows for which ToEntity returns null are dropped and not sent to the upsert.
                List<InstallmentDto> installments = Installments
                    .Select<CreateInstallmentInput, InstallmentDto>(ToEntity)
                    .Where(x => x is not null)
                    .ToList();

                var upsertResponse = await EfInstallmentRepository.UpsertByPlanIdAsync(planId, installments);
                // Both a failed response and a successful response carrying false count as a save
                // failure.
                if (!upsertResponse.TryGetData(out bool upserted) || !upserted)
                {
                    OnNotify(L["SaveFailed"], MessageTypes.Alert);
                    return;
                }

                // Reloading replaces the in-memory rows with what was actually stored.
                await LoadInstallmentsFromDbAsync(planId);
            }

            await RefreshPromissoryNoteParametersSummaryAsync(planId);
        }

        private async Task RefreshFromModelAsync(UpdateInstallmentPlanInput model)
        {
            // The base hook runs before the update model is copied into Model.
            await base.OnAfterSetUpdateModel(model);

            model.ToModel(Model);

            // When Model is null, a null id is passed.
            await LoadDocumentNumberInternalIdsAsync(Model?.Id);

            OnPropertyChanged(nameof(Model));
            PrintPlanCommand.RaiseCanExecuteChanged();
            PrintPromissoryNoteCommand.RaiseCanExecuteChanged();
            EditPromissoryNoteParametersCommand.RaiseCanExecuteChanged();

            // Guid.Empty is passed when there is no model or id.
            await RefreshPromissoryNoteParametersSummaryAsync(Model?.Id ?? Guid.Empty);

            if (Model is not null && Model.Id != Guid.Empty)
                await LoadInstallmentsFromDbAsync(Model.Id);
        }

        private async Task PrintPlanAsync(string? reportName)
        {
            Guid planId;
            if (Model is null || Model.Id == Guid.Empty)
            {
                OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Alert);
                return;
            }

            IFileAppService fileAppService = HostManager.GetRequiredService<IFileAppService>();

            // With no name argument, the selected report's key is used; a whitespace-only name
            // passes this check but is rejected by the next one.
            if (string.IsNullOrEmpty(reportName))
                reportName = SelectedReportDocument?.Key;
            if (string.IsNullOrWhiteSpace(reportName))
            {
                OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Alert);
                return;
            }

            // Leading underscores are trimmed from the name, and only .repx files in the report
            // template group match.
            var fileResponse =
                    await fileAppService.FirstOrDefaultAsync(f =>
                        f.FileName == reportName.TrimStart('_') &&
                        f.FileExtension == ".repx" &&
                        f.FileGroupId == reportTemplatesFileGroupId);
            // The success flag is ignored; a missing file, null content or zero-length content all
            // count as "not found".
            fileResponse.TryGetData(out FileDto? file);
                if (file is null || file.FileContent is null || file.FileContent.Length == 0)
                {
                    OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Alert);
                    return;
                }

            planId = Model.Id;

            // Settings are read under the "InstallmentSettings" key, falling back to a new default
            // object.
            InstallmentSettingsModel installmentSettingsModel =
                userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new());

            // The data source callback adds nothing, and the report opens as a preview only when
            // the selected report document's command parameter equals "Preview".
            await AppCommands.PrintReport(
                    file.FileContent,
                    dataSources =>
                    {
                        return Task.CompletedTask;
                    },
                    selectedReportDocument.CommandParameter.Equals("Preview"),
                    installmentSettingsModel.DefaultInstallmentPlanPrinterName,
                    installmentSettingsModel.NumberOfInstallmentPlanCopiesToPrint,
                    false);
        }
    }
}
