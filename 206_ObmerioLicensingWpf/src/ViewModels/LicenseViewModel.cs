using Obmerio.Protector.Models;
using Obmerio.Wpf.Abstractions.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Obmerio.Licensing.Wpf.ViewModels;

/// <summary>
/// License details view model.
/// </summary>
public sealed class LicenseViewModel : SimpleViewModel<LicenseInfo>
{
    /// <summary>
    /// Trimmed LicensedTo values that match these entries, ignoring case, are treated as no holder,
    /// so the screen shows nothing for them.
    /// </summary>
    private static readonly HashSet<string> InvalidLicensedToValues = new(StringComparer.OrdinalIgnoreCase)
    {
        "UserName",
        "UnRegistered",
    };
    /// <summary>
    /// Initializes a new instance of the <see cref="LicenseViewModel"/> class.
    /// </summary>
    public LicenseViewModel()
        : this(new LicenseInfo())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LicenseViewModel"/> class.
    /// </summary>
    /// <param name="model">The target model.</param>
    public LicenseViewModel(LicenseInfo? model)
    {
        // A null model is replaced so every property below can use Model without further null
        // checks.
        Model = model ?? new LicenseInfo();
    }

    /// <summary>
    /// Gets a value indicating whether the current license is invalid.
    /// </summary>
    public bool IsInvalidLicense => string.Equals(Model?.LicenseType, "invalid", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Gets a value indicating whether the detailed license data should be shown.
    /// </summary>
    public bool ShowLicenseDetails => !IsInvalidLicense;

    /// <summary>
    /// Gets the localized invalid-license explanation.
    /// </summary>
    public string InvalidLicenseMessage => L["Licensing_InvalidLicenseDetailsMessage"];

    /// <summary>
    /// Gets the formatted issue date for display.
    /// </summary>
    public string IssuedOnDisplay => IsInvalidLicense ? string.Empty : FormatDate(Model!.IssuedOn);

    /// <summary>
    /// Gets the formatted expiration date for display.
    /// </summary>
    public string ExpirationDateDisplay => IsInvalidLicense
        ? string.Empty
        : Model!.ExpirationDate.HasValue
            ? FormatDate(Model.ExpirationDate.Value)
            : L["Licensing_Unlimited"];

    /// <summary>
    /// Gets the LicensedTo information of the license.
    /// </summary>
    public string LicensedToDisplay
    {
        get
        {
            // The holder name is shown even for an invalid license; only when none is found does
            // the invalid check apply.
            var licensedTo = GetLicensedToDisplay(Model?.LicensedTo);

            if (!string.IsNullOrWhiteSpace(licensedTo))
                return licensedTo;

            if (IsInvalidLicense)
                return string.Empty;

            // This repeats the lookup above and can only return empty here, because a usable name
            // would already have been returned.
            return GetLicensedToDisplay(Model!.LicensedTo) ?? string.Empty;
        }
    }

    /// <summary>
    /// Gets a value indicating whether <see cref="LicensedToDisplay"/> has content.
    /// </summary>
    public bool HasLicensedTo => ShowLicenseDetails && !string.IsNullOrWhiteSpace(LicensedToDisplay);

    /// <summary>
    /// Gets the remaining time display text for the current license.
    /// </summary>
    public string RemainingTimeDisplay => ShowLicenseDetails
        ? GetRemainingTimeDisplay(Model!.ExpirationDate)
        : string.Empty;

    /// <summary>
    /// Gets a value indicating whether the remaining-time panel should be shown.
    /// </summary>
    public bool HasRemainingTime => ShowLicenseDetails && Model!.ExpirationDate.HasValue;

    /// <summary>
    /// Gets the localized description for the current license type.
    /// </summary>
    public string LicenseTypeDescription => ShowLicenseDetails
        ? GetLicenseTypeDescription(Model!, LicensedToDisplay)
        : string.Empty;

    /// <summary>
    /// Gets a value indicating whether <see cref="LicenseTypeDescription"/> has content.
    /// </summary>
    public bool HasLicenseTypeDescription => ShowLicenseDetails && !string.IsNullOrWhiteSpace(LicenseTypeDescription);

    /// <summary>
    /// The pattern is fixed, so the order is always day, month, year; the culture only affects the
    /// digits and separators.
    /// </summary>
    private static string FormatDate(DateTime value)
        => value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture);

    private string GetRemainingTimeDisplay(DateTime? expirationDate)
    {
        if (!expirationDate.HasValue)
        {
            return string.Empty;
        }

        // Both sides are whole dates, so the span is a whole number of days and the time of day
        // never shortens it. For example, an expiry on the 10th checked on the 7th gives 3.
        var expired = expirationDate.Value.Date - DateTime.Today;
        if (expired.TotalDays < 0)
        {
            return L["Licensing_Remaining_Expired"];
        }

        // An exact zero is reliable here because both dates have no time part.
        if (expired.TotalDays == 0)
        {
            return L["Licensing_Remaining_EndsToday"];
        }

        return string.Format(CultureInfo.CurrentCulture, L["Licensing_Remaining_DaysLeft"], expired.Days);
    }

    private string GetLicenseTypeDescription(LicenseInfo License, string? licensedTo)
    {
        // Matching is case-insensitive and ignores surrounding spaces, so " Trial " selects the
        // trial text. An unknown or null type gives an empty description, which hides the panel.
        var licenseType = License.LicenseType?.Trim().ToLowerInvariant();
        // When there is no usable holder, the holder part is an empty string, so the format string
        // must still read correctly without it.
        var licensedToPart = string.IsNullOrWhiteSpace(licensedTo)
            ? string.Empty
            : string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_LicensedToPart"], licensedTo);
        var expirationPart = License.ExpirationDate.HasValue
            ? string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_ExpirationPart"], FormatDate(License.ExpirationDate.Value))
            : L["Licensing_Description_UnlimitedUsage"];

        // Only subscription and standard templates take the holder part as {0} and the expiration
        // part as {1}; the others take only the expiration part.
        return licenseType switch
        {
            "trial" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_Trial"], expirationPart),
            "subscription" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_Subscription"], licensedToPart, expirationPart),
            "standard" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_Standard"], licensedToPart, expirationPart),
            "concurrent" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_Concurrent"], expirationPart),
            "floating" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_Floating"], expirationPart),
            "nodelocked" => string.Format(CultureInfo.CurrentCulture, L["Licensing_Description_NodeLocked"], expirationPart),
            _ => string.Empty,
        };
    }

    /// <summary>
    /// This returns null, not an empty string, for blank or placeholder names so that callers can
    /// use a null-coalescing fallback.
    /// </summary>
    private static string? GetLicensedToDisplay(string? licensedTo)
    {
        var normalized = licensedTo?.Trim();
        if (string.IsNullOrWhiteSpace(normalized)
            || InvalidLicensedToValues.Contains(normalized))
        {
            return null;
        }

        return normalized;
    }
}
