// Stand-in for DevExpress.Utils.Localization (not served here): the localizer bases. A localizer
// keeps a table of texts keyed by its StringId enum, filled by PopulateStringTable/AddString; the
// ResX form reads them from a ResourceManager by "<StringId type>.<name>". The enums carry no
// names of their own: texts are added only for ids the code supplies.
using System.Globalization;
using System.Resources;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer
    {
        /// <summary>Resources consulted for any id no active localizer has a text for.</summary>
        public static ResourceManager? UserResourceManager { get; set; }

        public static event EventHandler<XtraLocalizerStringEventArgs>? QueryLocalizedString;
        public static event EventHandler<XtraLocalizerStringEventArgs>? QueryLocalizedStringNonTranslated;
        public static event EventHandler<XtraLocalizerStringEventArgs>? QueryLocalizedStringContainerResource;

        /// <summary>Resource manager for the table with the given base name in the assembly of <paramref name="type"/>.</summary>
        public static ResourceManager CreateResourceManager(object localizer, string baseName, Type type)
            => new(baseName, type.Assembly);

        private protected static string Raise(object sender, string id, string? value, string invariant, bool fromContainer)
        {
            var args = new XtraLocalizerStringEventArgs(id, value ?? invariant, invariant, CultureInfo.CurrentUICulture, value != null);
            (value == null ? QueryLocalizedStringNonTranslated : fromContainer ? QueryLocalizedStringContainerResource : QueryLocalizedString)?.Invoke(sender, args);
            return args.Value;
        }
    }

    public class XtraLocalizer<T> : XtraLocalizer where T : struct, Enum
    {
        readonly Dictionary<T, string> table = new();
        bool populated;

        /// <summary>The localizer the controls of this family read their texts from.</summary>
        public static XtraLocalizer<T>? Active { get; set; }

        protected virtual void PopulateStringTable() { }

        protected void AddString(T id, string value) => table[id] = value;

        public virtual string GetLocalizedString(T id)
        {
            if (!populated)
            {
                populated = true;
                PopulateStringTable();
            }
            var key = typeof(T).Name + "." + id;
            if (table.TryGetValue(id, out var text))
                return Raise(this, key, text, id.ToString(), false);
            return Raise(this, key, UserResourceManager?.GetString(key), id.ToString(), true);
        }
    }

    /// <summary>Reads texts from the ResourceManager the derived class creates; ids it lacks come from the embedded localizer.</summary>
    public abstract class DXResXLocalizer<T> : XtraLocalizer<T> where T : struct, Enum
    {
        readonly XtraLocalizer<T> embedded;
        ResourceManager? manager;

        protected DXResXLocalizer(XtraLocalizer<T> embeddedLocalizer) => embedded = embeddedLocalizer;

        protected abstract ResourceManager CreateResourceManagerCore();

        public override string GetLocalizedString(T id)
        {
            manager ??= CreateResourceManagerCore();
            var key = typeof(T).Name + "." + id;
            var text = manager.GetString(key);
            return text != null ? Raise(this, key, text, id.ToString(), true) : embedded.GetLocalizedString(id);
        }
    }
}

namespace DevExpress.Utils.Localization.Internal
{
    /// <summary>One text lookup: the id, the text found (or the invariant name) and whether it was translated.</summary>
    public class XtraLocalizerStringEventArgs : EventArgs
    {
        public XtraLocalizerStringEventArgs(string id, string value, string invariant, CultureInfo culture, bool translated)
            => (ResourceStringID, Value, InvariantString, Culture, IsTranslated) = (id, value, invariant, culture, translated);

        public string ResourceStringID { get; }
        public string Value { get; set; }
        public string InvariantString { get; }
        public CultureInfo Culture { get; }
        public bool IsTranslated { get; }
    }
}

namespace DevExpress.Office.Localization
{
    public enum OfficeStringId { }
    public class OfficeLocalizer : DevExpress.Utils.Localization.XtraLocalizer<OfficeStringId> { }
}

namespace DevExpress.XtraRichEdit.Localization
{
    public enum XtraRichEditStringId { }
    public class XtraRichEditLocalizer : DevExpress.Utils.Localization.XtraLocalizer<XtraRichEditStringId> { }
}

namespace DevExpress.XtraSpreadsheet.Localization
{
    public enum XtraSpreadsheetStringId { }
    public class XtraSpreadsheetLocalizer : DevExpress.Utils.Localization.XtraLocalizer<XtraSpreadsheetStringId> { }
}

namespace DevExpress.XtraSpellChecker.Localization
{
    public enum SpellCheckerStringId { }
    public class SpellCheckerLocalizer : DevExpress.Utils.Localization.XtraLocalizer<SpellCheckerStringId> { }
}

namespace DevExpress.XtraPivotGrid.Localization
{
    public enum PivotGridStringId { }
    public class PivotGridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<PivotGridStringId> { }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { }
    public class PreviewLocalizer : DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId> { }
}

namespace DevExpress.Diagram.Core.Localization
{
    public enum DiagramControlStringId { }
    public class DiagramControlLocalizer : DevExpress.Utils.Localization.XtraLocalizer<DiagramControlStringId> { }
}
