/*
 * Backs the About dialog. It loads the current license info when built and replaces both Model and
 * LicenseViewModel on every LicenseChanged event, raising change notifications so bindings
 * refresh.
 */
using Obmerio.Core.Common;
using Obmerio.Licensing.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.ViewModels;
public class AboutViewModel : SimpleViewModel
{
    private AppLicenseItem _model;
    private LicenseViewModel _licenseViewModel;

    public AppLicenseItem Model
    {
        get { return _model; }
        set
        {
            _model = value;
            this.RaisePropertyChanged(nameof(Model));
        }
    }
    public LicenseViewModel LicenseViewModel
    {
        get { return _licenseViewModel; }
        set
        {
            _licenseViewModel = value;
            this.RaisePropertyChanged(nameof(LicenseViewModel));
        }
    }
    public AboutViewModel()
    {
        TitleResourceKey = "AboutTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Two,
            Height = 440,
            Width = 520,
        };

        _model = AppLicenseManager.Instance.GetInfo();
        _licenseViewModel = new LicenseViewModel(_model);
        // The license manager is a shared instance, so this handler keeps the view model reachable
        // until Dispose removes it.
        AppLicenseManager.Instance.LicenseChanged += OnLicenseChanged;
    }

    private void OnLicenseChanged(object? sender, AppLicenseItem e)
    {
        Model = e;
        LicenseViewModel = new LicenseViewModel(e);
    }

    public override void Dispose()
    {
        AppLicenseManager.Instance.LicenseChanged -= OnLicenseChanged;
        base.Dispose();
    }
}
