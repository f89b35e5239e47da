namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        public static string XtraSpreadsheetStringId_Tooltip_Hyperlink {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_Hyperlink", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Tooltip_NameBox {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_NameBox", resourceCulture);
            }
        }
    }
}
