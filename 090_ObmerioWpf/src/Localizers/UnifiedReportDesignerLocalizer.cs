/*
 * Overrides the report designer localizer's strings with entries from the shared Strings resource
 * set of the current UI culture. Keys are expected as "ReportDesignerStringId.<member>"; a key
 * whose suffix is not a member of ReportDesignerStringId is ignored.
 */
using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.Xpf.Reports.UserDesigner.Localization;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedReportDesignerLocalizer : ReportDesignerLocalizer
    {
        protected override void PopulateStringTable()
        {
            //Populate the string table with the components string table

            CultureInfo culture = CultureInfo.CurrentUICulture;
            // With tryParents set, a culture without its own resources falls back to a parent
            // culture's set; the set found is used as is, not merged with its parents.
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("ReportDesignerStringId.")) continue;
                if (Enum.TryParse<ReportDesignerStringId>(key.Replace("ReportDesignerStringId.", ""), out ReportDesignerStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
