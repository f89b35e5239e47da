/*
 * Chooses which product field supplies an e-invoice item name, from seven source codes with
 * ProductName as the default. Its translated label list uses the codes as translation keys. The
 * list is built lazily, rebuilt on culture change, and stored by Load in VariablesCache under
 * "EInvoiceItemNameSources". One ResolveValue overload takes a single source and falls back to
 * productName and then a caller value. The other walks an ordered sequence of sources and returns
 * the first non-blank field. Both go through the private ResolveSourceValue switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceItemNameSourceManager : IManagerLoader
    {
        public const string ProductName = "ProductName";
        public const string ShortName = "ShortName";
        public const string ProductCode = "ProductCode";
        public const string Remark1 = "Remark1";
        public const string Remark2 = "Remark2";
        public const string SpecialCode1 = "SpecialCode1";
        public const string SpecialCode2 = "SpecialCode2";

        public static IReadOnlyList<string> All { get; } =
        [
            ProductName,
            ShortName,
            ProductCode,
            Remark1,
            Remark2,
            SpecialCode1,
            SpecialCode2
        ];

        private List<CodeDisplayName<string>>? itemNameSources;

        public static string Default => ProductName;

        public List<CodeDisplayName<string>> ItemNameSources
        {
            get
            {
                if (itemNameSources == null)
                {
                    Load();
                }

                return itemNameSources!;
            }
            set => itemNameSources = value;
        }

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public EInvoiceItemNameSourceManager()
        {
            // The culture manager comes from HostManager, so it has to be resolvable when the
            // manager is built. Each culture change afterwards reloads this instance.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // Reusing the instance means anyone already holding ItemNameSources sees refreshed
            // labels instead of a stale list.
            itemNameSources ??= [];
            itemNameSources.Clear();
            itemNameSources.Add(new CodeDisplayName<string>(ProductName, L[ProductName]));
            itemNameSources.Add(new CodeDisplayName<string>(ShortName, L[ShortName]));
            itemNameSources.Add(new CodeDisplayName<string>(ProductCode, L[ProductCode]));
            itemNameSources.Add(new CodeDisplayName<string>(Remark1, L[Remark1]));
            itemNameSources.Add(new CodeDisplayName<string>(Remark2, L[Remark2]));
            itemNameSources.Add(new CodeDisplayName<string>(SpecialCode1, L[SpecialCode1]));
            itemNameSources.Add(new CodeDisplayName<string>(SpecialCode2, L[SpecialCode2]));

            VariablesCache.Instance.Set("EInvoiceItemNameSources", itemNameSources);
        }

        public static bool IsValid(string? source)
        {
            return string.Equals(source, ProductName, StringComparison.Ordinal)
                || string.Equals(source, ShortName, StringComparison.Ordinal)
                || string.Equals(source, ProductCode, StringComparison.Ordinal)
                || string.Equals(source, Remark1, StringComparison.Ordinal)
                || string.Equals(source, Remark2, StringComparison.Ordinal)
                || string.Equals(source, SpecialCode1, StringComparison.Ordinal)
                || string.Equals(source, SpecialCode2, StringComparison.Ordinal);
        }

        public static string Normalize(string? source)
        {
            return IsValid(source) ? source! : Default;
        }

        public static string? NormalizeOptional(string? source)
        {
            // Whitespace-only input maps to null and selects no field. Other text goes through
            // Normalize, where an unrecognized name becomes ProductName.
            return string.IsNullOrWhiteSpace(source) ? null : Normalize(source);
        }

        public static string? ResolveValue(
            string? source,
            string? productName,
            string? shortName,
            string? productCode,
            string? remark1,
            string? remark2,
            string? specialCode1,
            string? specialCode2,
            string? fallbackValue = null)
        {
            // The source is normalized first, so null, empty or misspelt names read productName.
            var configuredValue = ResolveSourceValue(
                Normalize(source),
                productName,
                shortName,
                productCode,
                remark1,
                remark2,
                specialCode1,
                specialCode2);

            // Two fallbacks apply in order, productName and then fallbackValue, each only when the
            // value so far is null or whitespace. For example, source "SpecialCode2" with
            // specialCode2 "  ", productName null and fallbackValue "Item" gives "Item".
            if (string.IsNullOrWhiteSpace(configuredValue))
            {
                configuredValue = productName;
            }

            if (string.IsNullOrWhiteSpace(configuredValue))
            {
                configuredValue = fallbackValue;
            }

            // Only the selected value is trimmed, and null stays null.
            return configuredValue?.Trim();
        }

        public static string? ResolveValue(
            IEnumerable<string?>? sources,
            string? productName,
            string? shortName,
            string? productCode,
            string? remark1,
            string? remark2,
            string? specialCode1,
            string? specialCode2)
        {
            // This overload has no productName or fallbackValue step of its own. A null sequence,
            // an empty one, or one where every source selects a blank field returns null.
            if (sources == null)
            {
                return null;
            }

            foreach (var source in sources)
            {
                var value = ResolveSourceValue(
                    NormalizeOptional(source),
                    productName,
                    shortName,
                    productCode,
                    remark1,
                    remark2,
                    specialCode1,
                    specialCode2);

                // The first source whose field is non-blank decides the result. For example, with
                // [" ", "ShortName", "Remark1"] and shortName "Nut ", the blank entry is skipped
                // and "Nut" is returned without looking at Remark1.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value.Trim();
                }
            }

            return null;
        }

        private static string? ResolveSourceValue(
            string? normalizedSource,
            string? productName,
            string? shortName,
            string? productCode,
            string? remark1,
            string? remark2,
            string? specialCode1,
            string? specialCode2)
        {
            // Codes are matched ordinally as exact text. A null or unrecognized source yields
            // null.
            return normalizedSource switch
            {
                ShortName => shortName,
                ProductCode => productCode,
                Remark1 => remark1,
                Remark2 => remark2,
                SpecialCode1 => specialCode1,
                SpecialCode2 => specialCode2,
                ProductName => productName,
                _ => null
            };
        }

        public bool IsValidSourceName(string sourceName)
        {
            if (string.IsNullOrEmpty(sourceName))
            {
                return false;
            }

            // The check runs against the translated labels, ignoring case, so a code name is
            // accepted only if it also happens to be the label in the current culture. The list
            // loads on first access.
            return ItemNameSources.Any(w => w.DisplayName.Equals(sourceName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
