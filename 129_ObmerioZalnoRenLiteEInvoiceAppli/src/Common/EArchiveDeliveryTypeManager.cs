/*
 * Keeps the two e-archive delivery codes and a list that pairs each code with a translated label.
 * The list is built the first time DeliveryTypes is read, and again whenever the culture manager
 * raises Changed. Each build also stores it in VariablesCache under "EArchiveDeliveryTypes". The
 * static IsValid and Normalize work on codes alone and need no instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EArchiveDeliveryTypeManager : IManagerLoader
    {
        public const string Paper = "KAGIT";
        public const string Electronic = "ELEKTRONIK";

        public static IReadOnlyList<string> All { get; } = [Paper, Electronic];

        private List<CodeDisplayName<string>>? deliveryTypes;

        public static string Default => Electronic;

        public List<CodeDisplayName<string>> DeliveryTypes
        {
            get
            {
                if (deliveryTypes == null)
                {
                    Load();
                }

                return deliveryTypes!;
            }
            set => deliveryTypes = value;
        }

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public EArchiveDeliveryTypeManager()
        {
            // The culture manager is resolved through HostManager here, so that service must be
            // resolvable before any instance is created.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // The existing list instance is reused and refilled, so a caller that already holds it
            // sees the new labels after a culture change.
            deliveryTypes ??= [];
            deliveryTypes.Clear();
            deliveryTypes.Add(new CodeDisplayName<string>(Paper, L["EArchiveDeliveryType_Paper"]));
            deliveryTypes.Add(new CodeDisplayName<string>(Electronic, L["EArchiveDeliveryType_Electronic"]));

            VariablesCache.Instance.Set("EArchiveDeliveryTypes", deliveryTypes);
        }

        public static bool IsValid(string? deliveryType)
        {
            return All.Any(x => x.Equals(deliveryType, StringComparison.Ordinal));
        }

        public static string Normalize(string? deliveryType)
        {
            // Comparison is ordinal, so a lower-case code, an empty string or null all become
            // Default, which is Electronic.
            return IsValid(deliveryType) ? deliveryType! : Default;
        }
    }
}
