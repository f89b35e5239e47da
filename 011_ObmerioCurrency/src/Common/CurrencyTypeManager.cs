/*
 * Builds a list of currencies from the regions of all specific .NET cultures, with one item per
 * ISO currency code, sorted by code. The list is built on the first read of CurrencyTypes and
 * rebuilt on each culture change. Each rebuild stores a copy in VariablesCache under
 * "CurrencyTypes" and raises Changed. Display names and subunit names come from translation keys,
 * with a fallback when the lookup returns the key unchanged. Dispose detaches the culture handler.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obmerio.Currency.Common
{
    /// <summary>
    /// Holds the data for one currency; ToString returns DisplayName so that bound lists show the
    /// localized name.
    /// </summary>
    public class CurrencyTypeItem
    {
        public string DisplayName { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
        public string Symbol { get; set; } = string.Empty;
        public string MinorUnitName { get; set; } = string.Empty;
        public int MinorUnitDecimalDigits { get; set; } = 2;

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class CurrencyTypeManager : IManagerLoader, IDisposable
    {
        private readonly ICultureManager cultureManager;
        private List<CurrencyTypeItem>? currencyTypes;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

        public event TextEventHandler? Changed;

        public List<CurrencyTypeItem> CurrencyTypes
        {
            get
            {
                // The list stays null until the first read or Load call, so assigning null forces
                // a rebuild on the next read.
                if (currencyTypes == null)
                    Load();
                return currencyTypes!;
            }
            set => currencyTypes = value;
        }

        public CurrencyTypeManager()
        {
            cultureManager = HostManager.GetRequiredService<ICultureManager>();
            // From here on, every culture change rebuilds the list, until Dispose removes the
            // handler.
            cultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, TextEventArgs e)
        {
            Load();
        }

        public void Load()
        {
            currencyTypes = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture =>
                {
                    try
                    {
                        // RegionInfo throws ArgumentException for cultures it cannot map to a
                        // region; those come back as null and are filtered out.
                        return new RegionInfo(culture.Name);
                    }
                    catch (ArgumentException)
                    {
                        return null;
                    }
                })
                .Where(region => region != null)
                .GroupBy(region => region!.ISOCurrencySymbol)
                .Select(group =>
                {
                    // Among regions that share a currency code, the region of the current UI
                    // culture sorts first because true orders above false. Otherwise the region
                    // with the alphabetically first English currency name is chosen, and its
                    // symbol is used.
                    var region = group.OrderByDescending(IsCurrentCultureRegion)
                        .ThenBy(r => r.CurrencyEnglishName)
                        .First();
                    string code = region.ISOCurrencySymbol;
                    int decimalDigits = GetCurrencyDecimalDigits(group, region);
                    // A result equal to the key counts as untranslated, and the region's English
                    // currency name is used instead.
                    string displayName = L["CurrencyType_" + code];

                    return new CurrencyTypeItem
                    {
                        Code = code,
                        Symbol = region.CurrencySymbol,
                        MinorUnitName = GetMinorUnitName(code, decimalDigits),
                        MinorUnitDecimalDigits = decimalDigits,
                        DisplayName = displayName != "CurrencyType_" + code ? displayName : region.CurrencyEnglishName
                    };
                })
                .OrderBy(item => item.Code)
                .ToList();

            // The cache gets its own list copy, so later changes to currencyTypes do not show up
            // there.
            VariablesCache.Instance.Set("CurrencyTypes", new List<CurrencyTypeItem>(currencyTypes));
            Changed?.Invoke(this, new TextEventArgs("CurrencyTypes"));
        }

        private static bool IsCurrentCultureRegion(RegionInfo region)
        {
            if (region == null)
                return false;

            try
            {
                // This is parsed again for each region in each group.
                var currentRegion = new RegionInfo(CultureInfo.CurrentUICulture.Name);
                return region.Name.Equals(currentRegion.Name, StringComparison.OrdinalIgnoreCase);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private string GetMinorUnitName(string code, int decimalDigits)
        {
            // Currencies with no decimal digits get no subunit name.
            if (decimalDigits <= 0)
                return string.Empty;

            string minorUnit = L["CurrencySubunit_" + code];

            return minorUnit != "CurrencySubunit_" + code ? minorUnit : string.Empty;
        }

        private static int GetCurrencyDecimalDigits(IGrouping<string, RegionInfo> group, RegionInfo region)
        {
            // The group's largest digit count wins. The region fallback applies only to an empty
            // group, which GroupBy does not yield.
            return group.Where(r => r != null).Select(GetCurrencyDecimalDigits).DefaultIfEmpty(GetCurrencyDecimalDigits(region)).Max();
        }

        private static int GetCurrencyDecimalDigits(RegionInfo region)
        {
            if (region == null)
                return 2;

            // This matches cultures by name or by a "-" suffix, so region "FR" matches the culture
            // "fr-FR".
            var cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Where(culture => string.Equals(culture.Name, region.Name, StringComparison.OrdinalIgnoreCase)
                    || culture.Name.EndsWith("-" + region.Name, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (cultures.Count == 0)
                return 2;

            // The result is the largest CurrencyDecimalDigits among the matching cultures.
            return cultures.Select(culture => culture.NumberFormat.CurrencyDecimalDigits)
                .DefaultIfEmpty(2)
                .Max();
        }

        public void Dispose()
        {
            cultureManager.Changed -= Culture_Changed;
        }
    }
}
