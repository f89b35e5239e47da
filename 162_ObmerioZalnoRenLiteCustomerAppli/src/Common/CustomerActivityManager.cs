/*
 * Builds localized option lists for customer activity types and statuses, plus filter versions
 * that start with an "All" entry whose code is an empty string. Each public getter calls Load when
 * its field is null. Load fills all four lists at once and stores them in VariablesCache under the
 * property names. A culture change reruns Load, which retranslates every display name.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common
{
    public class CustomerActivityManager : IManagerLoader
    {
        /// <summary>
        /// Resolved from HostManager on each access instead of being stored, so every L[...] lookup
        /// in Load calls GetRequiredService again; CultureManager below works the same way.
        /// </summary>
        private ITranslationSource L
        { get => HostManager.GetRequiredService<ITranslationSource>(); }
        private ICultureManager CultureManager
        { get => HostManager.GetRequiredService<ICultureManager>(); }

        private List<CodeDisplayName<string>> activityTypes;
        /// <summary>
        /// The first read of any of the four properties runs Load, which fills all four; assigning
        /// null to one makes its next read rebuild every list.
        /// </summary>
        public List<CodeDisplayName<string>> ActivityTypes
        {
            get
            {
                if (activityTypes == null)
                {
                    Load();
                }
                return activityTypes;
            }
            set
            {
                activityTypes = value;
            }
        }

        private List<CodeDisplayName<string>> activityTypesFilter;
        public List<CodeDisplayName<string>> ActivityTypesFilter
        {
            get
            {
                if (activityTypesFilter == null)
                {
                    Load();
                }
                return activityTypesFilter;
            }
            set
            {
                activityTypesFilter = value;
            }
        }

        private List<CodeDisplayName<string>> activityStatus;
        public List<CodeDisplayName<string>> ActivityStatus
        {
            get
            {
                if (activityStatus == null)
                {
                    Load();
                }
                return activityStatus;
            }
            set
            {
                activityStatus = value;
            }
        }

        private List<CodeDisplayName<string>> activityStatusFilter;
        public List<CodeDisplayName<string>> ActivityStatusFilter
        {
            get
            {
                if (activityStatusFilter == null)
                {
                    Load();
                }
                return activityStatusFilter;
            }
            set
            {
                activityStatusFilter = value;
            }
        }

        public CustomerActivityManager()
        {
            // Every Changed event reruns Load, so the display names follow the current culture.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // The type and status lists are created once and then cleared and refilled on later
            // loads, so a caller holding either list object sees the new translations.
            if (activityTypes == null)
            {
                activityTypes = new List<CodeDisplayName<string>>();
            }
            activityTypes.Clear();
            activityTypes.Add(new CodeDisplayName<string>("EMail", L["CustomerActivityType_EMail"], true));
            activityTypes.Add(new CodeDisplayName<string>("Phone", L["CustomerActivityType_Phone"], true));
            activityTypes.Add(new CodeDisplayName<string>("SMS", L["CustomerActivityType_SMS"], true));
            activityTypes.Add(new CodeDisplayName<string>("WhatsApp", L["CustomerActivityType_WhatsApp"], true));
            if (activityStatus == null)
            {
                activityStatus = new List<CodeDisplayName<string>>();
            }
            activityStatus.Clear();
            activityStatus.Add(new CodeDisplayName<string>("Planned", L["CustomerActivityStatus_Planned"], true));
            activityStatus.Add(new CodeDisplayName<string>("InProgress", L["CustomerActivityStatus_InProgress"], true));
            activityStatus.Add(new CodeDisplayName<string>("Completed", L["CustomerActivityStatus_Completed"], true));
            // These must come after types and status are refilled, because the spread copies their
            // current items, giving 5 type entries (All, EMail, Phone, SMS, WhatsApp) and 4 status
            // entries. Each Load makes new filter lists, so earlier references keep the old text.
            activityTypesFilter = [new CodeDisplayName<string>("",L["All"], true), .. activityTypes];
            activityStatusFilter = [new CodeDisplayName<string>("",L["All"], true), .. activityStatus];
            // The cache receives the same list objects that the properties return.
            VariablesCache.Instance.Set("ActivityTypes", activityTypes);
            VariablesCache.Instance.Set("ActivityTypesFilter", activityTypesFilter);
            VariablesCache.Instance.Set("ActivityStatus", activityStatus);
            VariablesCache.Instance.Set("ActivityStatusFilter", activityStatusFilter);
        }
    }
}
