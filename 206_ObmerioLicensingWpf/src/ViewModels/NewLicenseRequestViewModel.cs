using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Licensing.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Protector.Wpf;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obmerio.Licensing.Wpf.ViewModels;

/// <summary>
/// Represents the editable license request data.
/// </summary>
public sealed class NewLicenseRequestModel : BindableBase
{
    /// <summary>
    /// This is only the field default; the view model constructor overrides it with "NodeLocked".
    /// </summary>
    private string selectedLicenseType = "Trial";
    private string licensedTo = string.Empty;
    private string productName = string.Empty;
    private string productEdition = string.Empty;
    private string productId = string.Empty;
    private string version = string.Empty;
    private string hardwareIdentifierCode = string.Empty;
    private string clientId = string.Empty;

    /// <summary>
    /// Gets or sets the selected license type.
    /// </summary>
    public string SelectedLicenseType
    {
        get => selectedLicenseType;
        set => SetProperty(ref selectedLicenseType, value);
    }

    /// <summary>
    /// Gets or sets the licensed-to owner.
    /// </summary>
    public string LicensedTo
    {
        get => licensedTo;
        set => SetProperty(ref licensedTo, value);
    }

    /// <summary>
    /// Gets or sets the product name.
    /// </summary>
    public string ProductName
    {
        get => productName;
        set
        {
            // ProductDisplay is derived from this value, so it is raised only when the value
            // actually changed.
            if (SetProperty(ref productName, value))
                OnPropertyChanged(nameof(ProductDisplay));
        }
    }

    /// <summary>
    /// Gets or sets the product edition.
    /// </summary>
    public string ProductEdition
    {
        get => productEdition;
        set
        {
            // This raises ProductDisplay for the same reason as ProductName, because the edition
            // is part of that text.
            if (SetProperty(ref productEdition, value))
                OnPropertyChanged(nameof(ProductDisplay));
        }
    }

    /// <summary>
    /// Gets the combined product and edition display text.
    /// </summary>
    public string ProductDisplay => string.IsNullOrWhiteSpace(ProductEdition)
        ? ProductName
        : ProductName + " " + ProductEdition;

    /// <summary>
    /// Gets or sets the product id.
    /// </summary>
    public string ProductId
    {
        get => productId;
        set => SetProperty(ref productId, value);
    }

    /// <summary>
    /// Gets or sets the version.
    /// </summary>
    public string Version
    {
        get => version;
        set => SetProperty(ref version, value);
    }

    /// <summary>
    /// Gets or sets the hardware identifier code.
    /// </summary>
    public string HardwareIdentifierCode
    {
        get => hardwareIdentifierCode;
        set => SetProperty(ref hardwareIdentifierCode, value);
    }

    /// <summary>
    /// Gets or sets the client id.
    /// </summary>
    public string ClientId
    {
        get => clientId;
        set => SetProperty(ref clientId, value);
    }
}

/// <summary>
/// New license request view model.
/// </summary>
public sealed class NewLicenseRequestViewModel : SimpleViewModel<NewLicenseRequestModel>
{
    /// <summary>
    /// Gets the available license types.
    /// </summary>
    public ObservableCollection<string> AvailableLicenseTypes { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="NewLicenseRequestViewModel"/> class.
    /// </summary>
    public NewLicenseRequestViewModel()
    {
        // These values are the canonical casing that NormalizeLicenseType maps user input onto.
        AvailableLicenseTypes = new(new[]
        {
            "Trial",
            "Standard",
            "Subscription",
            "Concurrent",
            "Floating",
            "NodeLocked",
        });

        // This resolves from the host container, so construction throws if IAppInfo is not
        // registered.
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        Model = new NewLicenseRequestModel
        {
            SelectedLicenseType = "NodeLocked",
            LicensedTo = "",
            ProductName = appInfo.ProductName,
            ProductEdition = appInfo.EditionName,
            Version = appInfo.Version,
        };

        TitleResourceKey = "NewLicenseRequestTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Width = 520,
            Height = 360,
        };

        // A failure to read the hardware identifier must not stop the dialog from opening; the
        // field is left empty and the request can still be prepared.
        try
        {
            Model.HardwareIdentifierCode = new DefaultHardwareIdentifier().GetHardwareIdentifier();
        }
        catch
        {
            Model.HardwareIdentifierCode = string.Empty;
        }

        // If no client id is stored, an empty string is used so that the bound field is never
        // null.
        Model.ClientId = LicenseHelper.GetClientIdFromIsolatedStateCurrentContext() ?? string.Empty;
    }

    private string NormalizeLicenseType(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return "Trial";

        // Input is matched against the list ignoring case, and the list's spelling is returned.
        // For example, "nodelocked" becomes "NodeLocked", and an unknown value falls back to
        // "Trial".
        var normalized = AvailableLicenseTypes.FirstOrDefault(x => string.Equals(x, value, StringComparison.OrdinalIgnoreCase));
        return string.IsNullOrWhiteSpace(normalized) ? "Trial" : normalized;
    }
}
