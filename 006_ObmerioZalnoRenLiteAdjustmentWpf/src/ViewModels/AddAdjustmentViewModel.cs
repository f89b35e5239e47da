/*
 * Backs the create-adjustment form. It loads provinces, watches the bound model and reloads
 * districts whenever ProvinceId changes. InitializeAsync and OnAfterSetModel both re-attach the
 * watcher to the current Model before loading districts for that model's province. Both lists put
 * a null-id "Select" entry first. A command copies a chosen file's bytes into CompanyLogo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

public class AddAdjustmentViewModel : AddViewModel<Guid, CreateAdjustmentInput, UpdateAdjustmentInput,
    AdjustmentDto, IAdjustmentAppService>
{
    /// <summary>
    /// This holds the model instance whose PropertyChanged is subscribed, so the handler can be
    /// detached when Model is replaced.
    /// </summary>
    private CreateAdjustmentInput observedModel;
    private List<CodeDisplayName<Guid?>> provinces;
    private List<CodeDisplayName<Guid?>> districts;

    public AddAdjustmentViewModel(IAdjustmentAppService appService) : base(appService)
    {
        // The lists start empty rather than null until the loads below fill them.
        provinces = [];
        districts = [];

        AddNewTitleResourceKey = "OrganizationInfo";
        EditTitleResourceKey = "OrganizationInfo";
        DuplicateTitleResourceKey = "OrganizationInfo";

        EditDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 560, Width = 460 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 560, Width = 460 };
        LoadImage = new AsyncCommand(OnLoadImage);
    }

    public IAsyncCommand LoadImage { get; }

    public List<CodeDisplayName<Guid?>> Provinces
    {
        get => provinces;
        set => SetProperty(ref provinces, value);
    }

    public List<CodeDisplayName<Guid?>> Districts
    {
        get => districts;
        set => SetProperty(ref districts, value);
    }

    /// <summary>
    /// Provinces load first, then the watcher is attached. Districts then load for any province the
    /// model already holds.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadProvincesAsync();
        ObserveModel();
        await LoadDistrictsAsync(Model?.ProvinceId);
    }

    /// <summary>
    /// A new model moves the subscription, so edits to the replaced model stop triggering reloads.
    /// </summary>
    public override async Task OnAfterSetModel(CreateAdjustmentInput model)
    {
        await base.OnAfterSetModel(model);
        ObserveModel();
        await LoadDistrictsAsync(Model?.ProvinceId);
    }

    /// <summary>
    /// If the dialog is cancelled, CompanyLogo keeps its value. The work here is synchronous, and
    /// the final await only completes the task.
    /// </summary>
    public async Task OnLoadImage()
    {
        var openFileDialog = new OpenFileDialog();
        openFileDialog.RestoreDirectory = true;

        if (openFileDialog.ShowDialog() == true)
        {
            var fileInfo = new FileInfo(openFileDialog.FileName);

            var fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
            var binaryReader = new BinaryReader(fileStream);

            // The file length is cast to int, and the whole file is read into memory.
            var buffer = binaryReader.ReadBytes((int)fileStream.Length);
            binaryReader.Close();
            fileStream.Close();

            Model.CompanyLogo = buffer;
        }

        await Task.CompletedTask;
    }

    private async Task LoadProvincesAsync()
    {
        var appService = HostManager.GetRequiredService<IProvinceAppService>();
        var response = await appService.GetUsableProvincesAsync();

        // A null Data becomes an empty list. Names are trimmed, and null names stay null.
        Provinces = (response.Data ?? [])
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim()))
            .ToList();

        // This inserts into the list already assigned above, so the null-id placeholder sits at
        // index 0.
        Provinces.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    private async Task LoadDistrictsAsync(Guid? provinceId)
    {
        // Guid.Empty counts as no province. For example, null or Guid.Empty yields only the
        // "Select" entry and makes no service call.
        if (!provinceId.HasValue || provinceId.Value == Guid.Empty)
        {
            Districts = [new CodeDisplayName<Guid?>(null, L["Select"])];
            return;
        }

        var appService = HostManager.GetRequiredService<IDistrictAppService>();
        var response = await appService.GetUsableDistrictsByProvinceIdAsync(provinceId.Value);

        Districts = (response.Data ?? [])
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim()))
            .ToList();

        Districts.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    private void ObserveModel()
    {
        // If the model is the same instance, nothing is done. This stops a double subscription
        // when both InitializeAsync and OnAfterSetModel run.
        if (ReferenceEquals(observedModel, Model))
        {
            return;
        }

        if (observedModel is not null)
        {
            observedModel.PropertyChanged -= Model_PropertyChanged;
        }

        observedModel = Model;

        if (observedModel is not null)
        {
            observedModel.PropertyChanged += Model_PropertyChanged;
        }
    }

    /// <summary>
    /// The handler is async void because it is an event handler. Only ProvinceId changes are acted
    /// on.
    /// </summary>
    private async void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(CreateAdjustmentInput.ProvinceId))
        {
            return;
        }

        // DistrictId is cleared first so that a district from the old province is not kept.
        Model.DistrictId = null;
        await LoadDistrictsAsync(Model.ProvinceId);
    }
}
