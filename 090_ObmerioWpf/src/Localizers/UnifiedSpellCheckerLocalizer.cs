/*
 * Fills the spell checker localizer's string table from the shared Strings resources of the
 * current UI culture, using keys of the form "SpellCheckerStringId.<member>". Entries with other
 * prefixes, or whose member name does not parse, are dropped.
 */
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;

using DevExpress.XtraSpellChecker.Localization;

namespace Obmerio.Wpf.Localizers
{
    public class UnifiedSpellCheckerLocalizer : SpellCheckerLocalizer
    {
        protected override void PopulateStringTable()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            var resourceSet = Strings.ResourceManager.GetResourceSet(culture, true, true);

            foreach (System.Collections.DictionaryEntry resource in resourceSet)
            {
                var key = resource.Key.ToString();
                var value = resource.Value == null ? "" : resource.Value.ToString();

                if (!key.StartsWith("SpellCheckerStringId.")) continue;
                // Replace strips the prefix text; the parse is case-sensitive, so a differently
                // cased member name is skipped.
                if (Enum.TryParse<SpellCheckerStringId>(key.Replace("SpellCheckerStringId.", ""), out SpellCheckerStringId stringId))
                {
                    AddString(stringId, value);
                }

            }
        }
    }
}
