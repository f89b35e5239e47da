/*
 * Shows the current license in the About dialog and keeps it current as licenses load. The
 * constructor reads LicenseManager.CurrentLicenseInfo into Model and wraps it in a
 * LicenseViewModel, then subscribes to LicenseManager.LicenseLoaded. Each later load replaces both
 * properties, and their setters raise change notifications so bindings pick up the new objects.
 * Dispose removes the subscription.
 */
using Obmerio.Core.Common;
using Obmerio.Licensing.Wpf.ViewModels;
using Obmerio.Protector;
using Obmerio.Protector.Models;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System;
using System.Net.Http;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;

public class AboutViewModel : SimpleViewModel
{
    private LicenseInfo _model;
    public LicenseInfo Model
    {
        get => _model;
        set
        {
            _model = value;
            RaisePropertyChanged(nameof(Model));
        }
    }

    private Obmerio.Licensing.Wpf.ViewModels.LicenseViewModel _licenseViewModel;
    public Obmerio.Licensing.Wpf.ViewModels.LicenseViewModel LicenseViewModel
    {
        get => _licenseViewModel;
        set
        {
            _licenseViewModel = value;
            RaisePropertyChanged(nameof(LicenseViewModel));
        }
    }

    public AboutViewModel() : base()
    {
        TitleResourceKey = "AboutTitle";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 440,
            Width = 520
        };

        // The fields are set directly rather than through the properties, because nothing is bound
        // yet and no change notification is needed.
        _model = LicenseManager.CurrentLicenseInfo;

        _licenseViewModel = new Obmerio.Licensing.Wpf.ViewModels.LicenseViewModel(_model);

        // The handler stays attached until Dispose removes it.
        LicenseManager.LicenseLoaded += OnLicenseChanged;
    }

    private void OnLicenseChanged(object sender, EventArgs e)
    {
        // Model is set before the wrapper is rebuilt, so the new LicenseViewModel receives the
        // license that was just loaded.
        Model = LicenseManager.CurrentLicenseInfo;
        LicenseViewModel = new Obmerio.Licensing.Wpf.ViewModels.LicenseViewModel(Model);
    }

    public override void Dispose()
    {
        LicenseManager.LicenseLoaded -= OnLicenseChanged;
        base.Dispose();
    }
}
