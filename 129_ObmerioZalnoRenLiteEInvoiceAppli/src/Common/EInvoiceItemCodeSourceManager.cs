/*
 * Chooses which product field supplies an e-invoice item code. It keeps six source codes together
 * with a translated label list. That list is built lazily, rebuilt on culture change, and stored
 * by Load in VariablesCache under "EInvoiceItemCodeSources". The static ResolveValue overloads
 * take one source name, or an ordered sequence of names, plus the candidate field values. They
 * pass each normalized name through the private ResolveSourceValue switch to pick the field, then
 * return its trimmed value. The label translation keys are the source codes themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceItemCodeSourceManager : IManagerLoader
    {
        public const string ProductId = "ProductId";
        public const string ProductGroupName = "ProductGroupName";
        public const string ShortName = "ShortName";
        public const string ProductCode = "ProductCode";
        public const string SpecialCode1 = "SpecialCode1";
        public const string SpecialCode2 = "SpecialCode2";

        public static IReadOnlyList<string> All { get; } =
        [
            ProductId,
            ProductGroupName,
            ShortName,
            ProductCode,
            SpecialCode1,
            SpecialCode2
        ];

        private List<CodeDisplayName<string>>? itemCodeSources;

        public static string Default => ProductId;

        public List<CodeDisplayName<string>> ItemCodeSources
        {
            get
            {
                if (itemCodeSources == null)
                {
                    Load();
                }

                return itemCodeSources!;
            }
            set => itemCodeSources = value;
        }

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public EInvoiceItemCodeSourceManager()
        {
            // HostManager must be able to supply ICultureManager when the manager is constructed.
            // Every later culture change reloads this instance's list.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // The list instance is reused, so callers that already hold it see the relabelled
            // items.
            itemCodeSources ??= [];
            itemCodeSources.Clear();
            itemCodeSources.Add(new CodeDisplayName<string>(ProductId, L[ProductId]));
            itemCodeSources.Add(new CodeDisplayName<string>(ProductGroupName, L[ProductGroupName]));
            itemCodeSources.Add(new CodeDisplayName<string>(ShortName, L[ShortName]));
            itemCodeSources.Add(new CodeDisplayName<string>(ProductCode, L[ProductCode]));
            itemCodeSources.Add(new CodeDisplayName<string>(SpecialCode1, L[SpecialCode1]));
            itemCodeSources.Add(new CodeDisplayName<string>(SpecialCode2, L[SpecialCode2]));

            VariablesCache.Instance.Set("EInvoiceItemCodeSources", itemCodeSources);
        }

        public static bool IsValid(string? source)
        {
            return string.Equals(source, ProductId, StringComparison.Ordinal)
                || string.Equals(source, ProductGroupName, StringComparison.Ordinal)
                || string.Equals(source, ShortName, StringComparison.Ordinal)
                || string.Equals(source, ProductCode, StringComparison.Ordinal)
                || string.Equals(source, SpecialCode1, StringComparison.Ordinal)
                || string.Equals(source, SpecialCode2, StringComparison.Ordinal);
        }

        public static string Normalize(string? source)
        {
            return IsValid(source) ? source! : Default;
        }

        public static string? NormalizeOptional(string? source)
        {
            // Blank or whitespace-only input becomes null, which the switch maps to no value. Any
            // other text goes through Normalize, so an unknown name turns into ProductId instead
            // of being skipped.
            return string.IsNullOrWhiteSpace(source) ? null : Normalize(source);
        }

        public static string? ResolveValue(
            string? source,
            Guid? productId,
            string? productGroupName,
            string? shortName,
            string? productCode,
            string? specialCode1,
            string? specialCode2,
            string? fallbackValue = null)
        {
            // The Guid is formatted with its default ToString, the hyphenated 36-character form.
            // It is null when productId has no value.
            var productIdValue = productId?.ToString();
            // Normalize turns a null or unknown source into ProductId before the field is picked.
            var configuredValue = ResolveSourceValue(
                Normalize(source),
                productIdValue,
                productGroupName,
                shortName,
                productCode,
                specialCode1,
                specialCode2);

            // If the chosen field is null or whitespace, the product id text is tried next, and
            // then fallbackValue. For example, source "ShortName" with shortName " ", productId
            // null and fallbackValue " A1 " gives "A1".
            if (string.IsNullOrWhiteSpace(configuredValue))
            {
                configuredValue = productIdValue;
            }

            if (string.IsNullOrWhiteSpace(configuredValue))
            {
                configuredValue = fallbackValue;
            }

            // Only the final value is trimmed. The blank checks above already treat
            // whitespace-only text as empty.
            return configuredValue?.Trim();
        }

        public static string? ResolveValue(
            IEnumerable<string?>? sources,
            Guid? productId,
            string? productGroupName,
            string? shortName,
            string? productCode,
            string? specialCode1,
            string? specialCode2)
        {
            var productIdValue = productId?.ToString();

            if (sources == null)
            {
                return null;
            }

            // Sources are tried in order and the first non-blank value wins, trimmed. Null, empty
            // or all-blank input returns null. For example, with ["", "Foo", "ShortName"], the ""
            // is skipped. "Foo" then normalizes to ProductId and returns the id text, so ShortName
            // is consulted only when productId is null.
            foreach (var source in sources)
            {
                var value = ResolveSourceValue(
                    NormalizeOptional(source),
                    productIdValue,
                    productGroupName,
                    shortName,
                    productCode,
                    specialCode1,
                    specialCode2);

                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value.Trim();
                }
            }

            return null;
        }

        private static string? ResolveSourceValue(
            string? normalizedSource,
            string? productIdValue,
            string? productGroupName,
            string? shortName,
            string? productCode,
            string? specialCode1,
            string? specialCode2)
        {
            // The string constant patterns compare ordinally. A null or unlisted source yields
            // null.
            return normalizedSource switch
            {
                ProductGroupName => productGroupName,
                ShortName => shortName,
                ProductCode => productCode,
                SpecialCode1 => specialCode1,
                SpecialCode2 => specialCode2,
                ProductId => productIdValue,
                _ => null
            };
        }

        public bool IsValidSourceName(string sourceName)
        {
            if (string.IsNullOrEmpty(sourceName))
            {
                return false;
            }

            // This matches translated labels, ignoring case, rather than codes, so the result
            // depends on the current culture. The list loads on first use.
            return ItemCodeSources.Any(w => w.DisplayName.Equals(sourceName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
