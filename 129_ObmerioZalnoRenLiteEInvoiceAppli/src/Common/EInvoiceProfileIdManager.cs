/*
 * Lists the eleven profile id codes and builds a translated code/label list for them. The list is
 * built lazily and again on every culture change, and each build is stored in VariablesCache under
 * "EInvoiceProfileIds". Unlike the other code managers, it has no Default or Normalize; IsValid
 * only checks membership in All.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceProfileIdManager : IManagerLoader
    {
        public const string EArsivFatura = "EARSIVFATURA";

        /// <summary>
        /// Apart from EArsivFatura, these codes are literals repeated in Load. Adding or renaming a
        /// profile means changing both places, plus its "EInvoiceProfileId_" translation key.
        /// </summary>
        public static IReadOnlyList<string> All { get; } = 
        [
            "TEMELFATURA",
            "TICARIFATURA",
            "YOLCUBERABERFATURA",
            "IHRACAT",
            "HKS",
            "KAMU",
            "ENERJI",
            "ILAC_TIBBICIHAZ",
            "YATIRIMTESVIK",
            "IDIS",
            EArsivFatura
        ];

        private List<CodeDisplayName<string>>? profileIds;
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> ProfileIds
        {
            get
            {
                if (profileIds == null)
                {
                    Load();
                }
                return profileIds!;
            }
            set => profileIds = value;
        }

        public EInvoiceProfileIdManager()
        {
            // ICultureManager is resolved through HostManager here, so it must be available before
            // an instance is created. Later culture changes reload this instance's list.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // The instance is kept and refilled, so references that callers already hold pick up
            // the relabelled entries.
            profileIds ??= [];
            profileIds.Clear();

            profileIds.Add(new CodeDisplayName<string>("TEMELFATURA", L["EInvoiceProfileId_TEMELFATURA"]));
            profileIds.Add(new CodeDisplayName<string>("TICARIFATURA", L["EInvoiceProfileId_TICARIFATURA"]));
            profileIds.Add(new CodeDisplayName<string>("YOLCUBERABERFATURA", L["EInvoiceProfileId_YOLCUBERABERFATURA"]));
            profileIds.Add(new CodeDisplayName<string>("IHRACAT", L["EInvoiceProfileId_IHRACAT"]));
            profileIds.Add(new CodeDisplayName<string>("HKS", L["EInvoiceProfileId_HKS"]));
            profileIds.Add(new CodeDisplayName<string>("KAMU", L["EInvoiceProfileId_KAMU"]));
            profileIds.Add(new CodeDisplayName<string>("ENERJI", L["EInvoiceProfileId_ENERJI"]));
            profileIds.Add(new CodeDisplayName<string>("ILAC_TIBBICIHAZ", L["EInvoiceProfileId_ILAC_TIBBICIHAZ"]));
            profileIds.Add(new CodeDisplayName<string>("YATIRIMTESVIK", L["EInvoiceProfileId_YATIRIMTESVIK"]));
            profileIds.Add(new CodeDisplayName<string>("IDIS", L["EInvoiceProfileId_IDIS"]));
            profileIds.Add(new CodeDisplayName<string>(EArsivFatura, L["EInvoiceProfileId_EARSIVFATURA"]));

            VariablesCache.Instance.Set("EInvoiceProfileIds", profileIds);
        }

        public static bool IsValid(string? profileId)
        {
            // The match is ordinal and case-sensitive. Null never matches, because every entry is
            // a non-null literal.
            return All.Any(x => x.Equals(profileId, StringComparison.Ordinal));
        }
    }
}
