/*
 * Keeps the user-selectable layout sizes and turns a chosen size into application-wide WPF
 * resources. LayoutSizeManager builds four LayoutSizeItem entries with translated display names
 * and rebuilds them whenever the culture manager reports a change. Choosing a size, by code or by
 * enum value, first makes the shared LayoutSizeOptions.Instance recompute every margin, padding,
 * font, icon, row-height and button dimension from that size's multiplier. It then writes those
 * values into Application.Current.Resources and finally raises Changed with the size's name. The
 * steps must run in that order so the resources are written from freshly computed values.
 */
using Obmerio.Core.Common;
using Obmerio.Wpf.Helpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Obmerio.Wpf.Common;

/// <summary>
/// One entry in the size list: a translated label, the enum value it selects, and a fixed
/// untranslated code that IsValid and ChangeLayoutSize(string) match against.
/// </summary>
public class LayoutSizeItem
{
    public string DisplayName { get; set; }

    public LayoutSize Size { get; set; }

    public string Code { get; set; }
}

public class LayoutSizeManager : IManagerLoader
{
    /// <summary>
    /// Backing list that stays null until Load runs. The LayoutSizes getter loads it on first read,
    /// but IsValid and ChangeLayoutSize(string) read this field directly, so Load or a LayoutSizes
    /// read must happen before them.
    /// </summary>
    private List<LayoutSizeItem> layoutSizes;
    public List<LayoutSizeItem> LayoutSizes
    {
        get
        {
            if (layoutSizes == null) Load();
            return layoutSizes;
        }
        set => layoutSizes = value;
    }

    /// <summary>
    /// Raised after a new size has been applied, with a null sender and the LayoutSize enum name,
    /// such as "Large", as its text.
    /// </summary>
    public event TextEventHandler Changed;

    /// <summary>
    /// Maps each item code to its translation key and is built lazily by ResourceKey.
    /// </summary>
    Dictionary<string, string> resourceKeys;

    ITranslationSource L = Primitives.Helpers.TranslationSource.Instance;
    Globalization.Common.CultureManager CultureManager = Globalization.Common.CultureManager.Instance;

    /// <summary>
    /// The handler is never removed, so every culture change reloads the list for as long as the
    /// culture manager holds this instance.
    /// </summary>
    public LayoutSizeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    /// <summary>
    /// Reloads the list so that each DisplayName is read again through the translation source in
    /// the new culture.
    /// </summary>
    private void Culture_Changed(object sender,EventArgs e)
    {
        Load();
    }


    public void Load()
    {
        // Reuses the existing list instance and clears it before adding, so holders of the list
        // see the new items and a repeated Load never duplicates entries.
        if (layoutSizes == null) layoutSizes = [];
        layoutSizes.Clear();
        // Items are added in the order Small, Medium, Large, ExtraLarge. Each label is fetched
        // with the key from ResourceKey; for example, "Small" becomes "LayoutSize_Small" before
        // the lookup.
        layoutSizes.Add(new LayoutSizeItem { DisplayName = L[ResourceKey("Small")], Size = LayoutSize.Small, Code = "Small" });
        layoutSizes.Add(new LayoutSizeItem { DisplayName = L[ResourceKey("Medium")], Size = LayoutSize.Medium, Code = "Medium" });
        layoutSizes.Add(new LayoutSizeItem { DisplayName = L[ResourceKey("Large")], Size = LayoutSize.Large, Code = "Large" });
        layoutSizes.Add(new LayoutSizeItem { DisplayName = L[ResourceKey("ExtraLarge")], Size = LayoutSize.ExtraLarge, Code = "ExtraLarge" });
    }

    /// <summary>
    /// Translates an item code into its resource key. Only the four codes are known, and any other
    /// code makes the dictionary indexer throw KeyNotFoundException. Unlike IsValid, this lookup is
    /// case-sensitive.
    /// </summary>
    public string ResourceKey(string key)
    {
        if (resourceKeys == null)
        {
            resourceKeys = new Dictionary<string, string>()
            {
                { "Small", "LayoutSize_Small" },
                { "Medium", "LayoutSize_Medium" },
                { "Large", "LayoutSize_Large" },
                { "ExtraLarge", "LayoutSize_ExtraLarge" },
            };
        }
        return resourceKeys[key];
    }


    public bool IsValid(string layoutSizeName)
    {
        // Null or empty names are rejected before ToLower would be called on them.
        if (string.IsNullOrEmpty(layoutSizeName)) return false;
        // Compares lower-cased codes, so "large", "LARGE" and "Large" all match.
        return layoutSizes.Any(w => w.Code.ToLower() == layoutSizeName.ToLower());
    }

    /// <summary>
    /// Finds the item by case-insensitive code and applies its enum value. An unknown name is
    /// ignored and raises no Changed event.
    /// </summary>
    public void ChangeLayoutSize(string layoutSizeName)
    {
        var layoutSize = layoutSizes.FirstOrDefault(w => w.Code.ToLower() == layoutSizeName.ToLower());
        if (layoutSize is not null)
        {
            LayoutSize layoutSizeValue = layoutSize.Size;
            ChangeLayoutSize(layoutSizeValue);
        }
    }

    public void ChangeLayoutSize(LayoutSize layoutSize)
    {

        // The values must be recomputed before ApplyResources copies them; swapping these two
        // calls would publish the previous size's values.
        LayoutSizeOptions.Instance.UpdateLayoutSizeValues(layoutSize);
        LayoutSizeOptions.Instance.ApplyResources();

        Changed?.Invoke(null, new TextEventArgs(layoutSize.ToString()));
    }
}

/// <summary>
/// Holds the current layout size and every dimension derived from it; the manager works only
/// through the shared Instance.
/// </summary>
public class LayoutSizeOptions
{
    private LayoutSize layoutSize;

    public static LayoutSizeOptions Instance = new LayoutSizeOptions();

    public LayoutSize LayoutSize { get => layoutSize; set => layoutSize = value; }

    public double AppTinyMargins { get => appTinyMargins; set => appTinyMargins = value; }
    public double AppSmallMargins { get => appSmallMargins; set => appSmallMargins = value; }
    public double AppMediumMargins { get => appMediumMargins; set => appMediumMargins = value; }
    public double AppLargeMargins { get => appLargeMargins; set => appLargeMargins = value; }
    public double AppExtraLargeMargins { get => appExtraLargeMargins; set => appExtraLargeMargins = value; }

    public double AppTinyPaddings { get => appTinyPaddings; set => appTinyPaddings = value; }
    public double AppSmallPaddings { get => appSmallPaddings; set => appSmallPaddings = value; }
    public double AppMediumPaddings { get => appMediumPaddings; set => appMediumPaddings = value; }
    public double AppLargePaddings { get => appLargePaddings; set => appLargePaddings = value; }
    public double AppExtraLargePaddings { get => appExtraLargePaddings; set => appExtraLargePaddings = value; }

    public double AppTinyFontSize { get => appTinyFontSize; set => appTinyFontSize = value; }
    public double AppSmallFontSize { get => appSmallFontSize; set => appSmallFontSize = value; }
    public double AppNormalFontSize { get => appNormalFontSize; set => appNormalFontSize = value; }
    public double AppMediumFontSize { get => appMediumFontSize; set => appMediumFontSize = value; }
    public double AppLargeFontSize { get => appLargeFontSize; set => appLargeFontSize = value; }
    public double AppExtraLargeFontSize { get => appExtraLargeFontSize; set => appExtraLargeFontSize = value; }

    public double AppTinyIconSize { get => appTinyIconSize; set => appTinyIconSize = value; }
    public double AppSmallIconSize { get => appSmallIconSize; set => appSmallIconSize = value; }
    public double AppMediumIconSize { get => appMediumIconSize; set => appMediumIconSize = value; }
    public double AppLargeIconSize { get => appLargeIconSize; set => appLargeIconSize = value; }
    public double AppExtraLargeIconSize { get => appExtraLargeIconSize; set => appExtraLargeIconSize = value; }

    public double AppTinyIconWidth { get => appTinyIconWidth; set => appTinyIconWidth = value; }
    public double AppSmallIconWidth { get => appSmallIconWidth; set => appSmallIconWidth = value; }
    public double AppMediumIconWidth { get => appMediumIconWidth; set => appMediumIconWidth = value; }
    public double AppLargeIconWidth { get => appLargeIconWidth; set => appLargeIconWidth = value; }
    public double AppExtraLargeIconWidth { get => appExtraLargeIconWidth; set => appExtraLargeIconWidth = value; }

    public double AppTinyRowHeight { get => appTinyRowHeight; set => appTinyRowHeight = value; }
    public double AppSmallRowHeight { get => appSmallRowHeight; set => appSmallRowHeight = value; }
    public double AppMediumRowHeight { get => appMediumRowHeight; set => appMediumRowHeight = value; }
    public double AppLargeRowHeight { get => appLargeRowHeight; set => appLargeRowHeight = value; }
    public double AppExtraLargeRowHeight { get => appExtraLargeRowHeight; set => appExtraLargeRowHeight = value; }

    public double MainToolBarButtonWidth { get => mainToolBarButtonWidth; set => mainToolBarButtonWidth = value; }

    public double MainViewButtonWidth { get => mainViewButtonWidth; set => mainViewButtonWidth = value; }
    public double MainViewButtonHeight { get => mainViewButtonHeight; set => mainViewButtonHeight = value; }


    /// <summary>
    /// Scales a fixed base value for each dimension by the multiplier from GetSizeMultiplier, then
    /// records the size. With a multiplier of 1.5, for example, appMediumMargins becomes 4 * 1.5 =
    /// 6 and appLargeFontSize becomes 16 * 1.5 = 24.
    /// </summary>
    public void UpdateLayoutSizeValues(LayoutSize layoutSize)
    {

        double sizeMultiplier = layoutSize.GetSizeMultiplier();

        appTinyMargins = 1 * sizeMultiplier;
        appSmallMargins = 2 * sizeMultiplier;
        appMediumMargins = 4 * sizeMultiplier;
        appLargeMargins = 6 * sizeMultiplier;
        appExtraLargeMargins = 8 * sizeMultiplier;


        appTinyPaddings = 1 * sizeMultiplier;
        appSmallPaddings = 2 * sizeMultiplier;
        appMediumPaddings = 4 * sizeMultiplier;
        appLargePaddings = 6 * sizeMultiplier;
        appExtraLargePaddings = 8 * sizeMultiplier;

        appTinyFontSize = 6 * sizeMultiplier;
        appSmallFontSize = 8 * sizeMultiplier;
        appNormalFontSize = 10 * sizeMultiplier;
        appMediumFontSize = 12 * sizeMultiplier;
        appLargeFontSize = 16 * sizeMultiplier;
        appExtraLargeFontSize = 20 * sizeMultiplier;

        appTinyIconSize = 10 * sizeMultiplier;
        appSmallIconSize = 14 * sizeMultiplier;
        appMediumIconSize = 20 * sizeMultiplier;
        appLargeIconSize = 30 * sizeMultiplier;
        appExtraLargeIconSize = 40 * sizeMultiplier;


        appTinyIconWidth = 20 * sizeMultiplier;
        appSmallIconWidth = 28 * sizeMultiplier;
        appMediumIconWidth = 40 * sizeMultiplier;
        appLargeIconWidth = 60 * sizeMultiplier;
        appExtraLargeIconWidth = 80 * sizeMultiplier;

        // Row heights are derived from the font sizes computed above, so the font lines must stay
        // before these. The multiplication runs first on a double, so 2 / 3 does not truncate.
        // With multiplier 1: tiny = 8 * 2 / 3 + 2 ≈ 7.33, small = 16 * 2 / 3 + 4 ≈ 14.67, medium =
        // 16 + 8 = 24, large = 16 * 4 / 3 + 12 ≈ 33.33, and extra large = 20 * 4 / 3 + 16 ≈ 42.67.
        appTinyRowHeight = (appSmallFontSize * 2 / 3) + (2 * sizeMultiplier);
        appSmallRowHeight = (appLargeFontSize * 2 / 3) + (4 * sizeMultiplier);
        appMediumRowHeight = (appLargeFontSize) + (8 * sizeMultiplier);
        appLargeRowHeight = (appLargeFontSize * 4 / 3) + (12 * sizeMultiplier);
        appExtraLargeRowHeight = (appExtraLargeFontSize * 4 / 3) + (16 * sizeMultiplier);

        // Button dimensions scale the same way; for example, 70 * 1.5 = 105 for the main view
        // buttons.
        mainToolBarButtonWidth = 60 * sizeMultiplier;
        mainViewButtonWidth = 70 * sizeMultiplier;
        mainViewButtonHeight = 70 * sizeMultiplier;
        // The size is stored last, only after every dimension has been recomputed for it.
        this.layoutSize = layoutSize;
    }

    /// <summary>
    /// Overwrites or adds the key in the application-level resource dictionary, which requires a
    /// running WPF Application because Application.Current is used directly. XAML that reads the
    /// key through DynamicResource picks up the new value, while StaticResource lookups keep the
    /// value they resolved first.
    /// </summary>
    public void SetResourceValue(string resourceKey, object value)
    {
        Application.Current.Resources[resourceKey] = value;
    }

    /// <summary>
    /// Publishes the current field values under keys equal to the field names. Margins and paddings
    /// are wrapped in a uniform Thickness, so one value applies to all four sides; every other
    /// value is stored as a plain double.
    /// </summary>
    public void ApplyResources()
    {
        SetResourceValue("appTinyMargins", new Thickness(appTinyMargins));
        SetResourceValue("appSmallMargins", new Thickness(appSmallMargins));
        SetResourceValue("appMediumMargins", new Thickness(appMediumMargins));
        SetResourceValue("appLargeMargins", new Thickness(appLargeMargins));
        SetResourceValue("appExtraLargeMargins", new Thickness(appExtraLargeMargins));

        SetResourceValue("appTinyPaddings", new Thickness(appTinyPaddings));
        SetResourceValue("appSmallPaddings", new Thickness(appSmallPaddings));
        SetResourceValue("appMediumPaddings", new Thickness(appMediumPaddings));
        SetResourceValue("appLargePaddings", new Thickness(appLargePaddings));
        SetResourceValue("appExtraLargePaddings", new Thickness(appExtraLargePaddings));

        SetResourceValue("appTinyFontSize", appTinyFontSize);
        SetResourceValue("appSmallFontSize", appSmallFontSize);
        SetResourceValue("appNormalFontSize", appNormalFontSize);
        SetResourceValue("appMediumFontSize", appMediumFontSize);
        SetResourceValue("appLargeFontSize", appLargeFontSize);
        SetResourceValue("appExtraLargeFontSize", appExtraLargeFontSize);

        SetResourceValue("appTinyIconSize", appTinyIconSize);
        SetResourceValue("appSmallIconSize", appSmallIconSize);
        SetResourceValue("appMediumIconSize", appMediumIconSize);
        SetResourceValue("appLargeIconSize", appLargeIconSize);
        SetResourceValue("appExtraLargeIconSize", appExtraLargeIconSize);

        SetResourceValue("appTinyIconWidth", appTinyIconWidth);
        SetResourceValue("appSmallIconWidth", appSmallIconWidth);
        SetResourceValue("appMediumIconWidth", appMediumIconWidth);
        SetResourceValue("appLargeIconWidth", appLargeIconWidth);
        SetResourceValue("appExtraLargeIconWidth", appExtraLargeIconWidth);

        SetResourceValue("appTinyRowHeight", appTinyRowHeight);
        SetResourceValue("appSmallRowHeight", appSmallRowHeight);
        SetResourceValue("appMediumRowHeight", appMediumRowHeight);
        SetResourceValue("appLargeRowHeight", appLargeRowHeight);
        SetResourceValue("appExtraLargeRowHeight", appExtraLargeRowHeight);

        SetResourceValue("mainToolBarButtonWidth", mainToolBarButtonWidth);

        SetResourceValue("mainViewButtonWidth", mainViewButtonWidth);
        SetResourceValue("mainViewButtonHeight", mainViewButtonHeight);

    }

    #region Fields

    /// <summary>
    /// Starting values that ApplyResources would publish if called before any size is applied;
    /// UpdateLayoutSizeValues replaces all of them.
    /// </summary>
    private double appTinyMargins = 1;
    private double appSmallMargins = 2;
    private double appMediumMargins = 4;
    private double appLargeMargins = 6;
    private double appExtraLargeMargins = 8;

    private double appTinyPaddings = 1;
    private double appSmallPaddings = 2;
    private double appMediumPaddings = 4;
    private double appLargePaddings = 6;
    private double appExtraLargePaddings = 8;

    private double appTinyFontSize = 6;
    private double appSmallFontSize = 8;
    private double appNormalFontSize = 10;
    private double appMediumFontSize = 12;
    private double appLargeFontSize = 16;
    private double appExtraLargeFontSize = 20;

    private double appTinyIconSize = 10;
    private double appSmallIconSize = 14;
    private double appMediumIconSize = 20;
    private double appLargeIconSize = 30;
    private double appExtraLargeIconSize = 40;

    private double appTinyIconWidth = 10;
    private double appSmallIconWidth = 20;
    private double appMediumIconWidth = 40;
    private double appLargeIconWidth = 60;
    private double appExtraLargeIconWidth = 80;

    private double appTinyRowHeight = 10;
    private double appSmallRowHeight = 14.66;
    private double appMediumRowHeight = 24;
    private double appLargeRowHeight = 33.33;
    private double appExtraLargeRowHeight = 42.66;

    private double mainToolBarButtonWidth = 60;
    private double mainViewButtonWidth = 70;
    private double mainViewButtonHeight = 70;

    #endregion
}
