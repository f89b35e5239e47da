/*
 * Backs the adjustment edit dialog: it sets the dialog titles and size, loads a province list when
 * initialized, and can read an image file into the model's company logo. Each time the base class
 * sets a model, the dirty flag is reset, the view model subscribes to that model's property
 * changes and loads the districts for its province. A later change of ProvinceId on that model
 * clears DistrictId and reloads the district list. Both lists start with a null-valued "Select"
 * entry.
 */
#region Using declarations

using Autofac;
using Autofac.Core;
using Autofac.Features.AttributeFilters;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.Wpf.Abstractions;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;

#endregion

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

public class EditAdjustmentViewModel : EditViewModel<Guid, CreateAdjustmentInput, UpdateAdjustmentInput, AdjustmentDto, IAdjustmentAppService>
{
    /// <summary>
    /// The model instance whose PropertyChanged event is currently handled, kept so the handler can
    /// be detached when the base class supplies a different instance.
    /// </summary>
    private UpdateAdjustmentInput? observedModel;
    private List<CodeDisplayName<Guid?>> provinces = [];
    private List<CodeDisplayName<Guid?>> districts = [];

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

    public EditAdjustmentViewModel(IAdjustmentAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "OrganizationInfo";
        EditTitleResourceKey = "OrganizationInfo";
        DuplicateTitleResourceKey = "OrganizationInfo";
        EditDialogOptions = new() { Size = DialogSize.Custom, Height = 560, Width = 460 };
        CreateDialogOptions = new() { Size = DialogSize.Custom, Height = 560, Width = 460 };
        LoadImage = new AsyncCommand(OnLoadImage);
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        await LoadProvincesAsync();
    }

    public override async Task OnAfterSetModel(UpdateAdjustmentInput model)
    {
        await base.OnAfterSetModel(model);

        // Reset after the base call, so the state just loaded counts as unchanged.
        Model.SetIsDirty(false);
        ObserveModel();
        await LoadDistrictsAsync(Model?.ProvinceId);
    }

    public async Task OnLoadImage()
    {
        var openFileDialog = new OpenFileDialog
        {
            RestoreDirectory = true
        };

        // A cancelled dialog leaves CompanyLogo as it was.
        if (openFileDialog.ShowDialog() == true)
        {
            var fileInfo = new System.IO.FileInfo(openFileDialog.FileName);
            var fs = new System.IO.FileStream(fileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            var br = new System.IO.BinaryReader(fs);
            var b = br.ReadBytes((Int32)fs.Length);
            br.Close();
            fs.Close();
            // The file's full contents replace any existing logo bytes.
            Model!.CompanyLogo = b;
        }

        // Lets the method keep its async Task signature for AsyncCommand while all of its work
        // runs synchronously.
        await Task.CompletedTask;
    }

    private async Task LoadProvincesAsync()
    {
        var appService = HostManager.GetRequiredService<IProvinceAppService>();
        var response = await appService.GetUsableProvincesAsync();
        // A null Data collection gives an empty list, so the result is then just the "Select"
        // entry inserted next.
        Provinces = (response.Data ?? []).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim(), true)).ToList();
        // Index 0 holds a null-valued placeholder for "no selection"; for example, two usable
        // provinces give three entries.
        Provinces.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"], true));
    }

    private async Task LoadDistrictsAsync(Guid? provinceId)
    {
        // A null or empty province id skips the service call and leaves only the placeholder as
        // the district list.
        if (!provinceId.HasValue || provinceId.Value == Guid.Empty)
        {
            Districts = [new CodeDisplayName<Guid?>(null, L["Select"], true)];
            return;
        }

        var appService = HostManager.GetRequiredService<IDistrictAppService>();
        var response = await appService.GetUsableDistrictsByProvinceIdAsync(provinceId.Value);
        Districts = (response.Data ?? []).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim(), true)).ToList();
        Districts.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"], true));
    }

    private void ObserveModel()
    {
        // Same instance already subscribed: returning here keeps the handler from being attached
        // twice.
        if (ReferenceEquals(observedModel, Model))
        {
            return;
        }

        if (observedModel is not null)
        {
            // Detach from the previous model so its changes no longer reload districts.
            observedModel.PropertyChanged -= Model_PropertyChanged;
        }

        observedModel = Model;
        if (observedModel is not null)
        {
            observedModel.PropertyChanged += Model_PropertyChanged;
        }
    }

    /// <summary>
    /// Async void, as an event handler must be; exceptions from the district load are not returned
    /// to any caller.
    /// </summary>
    private async void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(UpdateAdjustmentInput.ProvinceId))
        {
            return;
        }

        // The old district belongs to the previous province, so it is cleared before the list for
        // the new one is loaded.
        Model!.DistrictId = null;
        await LoadDistrictsAsync(Model.ProvinceId);
    }

}
