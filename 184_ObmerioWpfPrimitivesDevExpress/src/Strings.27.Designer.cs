namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShading {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShading", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_ColorfulShadingAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulShadingAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_CommentReference {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_CommentReference", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_CommentSubject {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_CommentSubject", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_CommentText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_CommentText", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkList", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DarkListAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DarkListAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_Date {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Date", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DefaultParagraphFont {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DefaultParagraphFont", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_DocumentMap {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_DocumentMap", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_EmailSignature {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_EmailSignature", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_Emphasis {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Emphasis", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_endnotereference {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_endnotereference", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_endnotetext {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_endnotetext", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_envelopeaddress {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_envelopeaddress", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_envelopereturn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_envelopereturn", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_FollowedHyperlink {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_FollowedHyperlink", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_footer {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_footer", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_footnotereference {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_footnotereference", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_footnotetext {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_footnotetext", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1Light {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1Light", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable1LightAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable1LightAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable2Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable2Accent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable3Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable3Accent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable4Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable4Accent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5Dark {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5Dark", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable5DarkAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable5DarkAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6Colorful {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6Colorful", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable6ColorfulAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable6ColorfulAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7Colorful {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7Colorful", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_GridTable7ColorfulAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_GridTable7ColorfulAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_Hashtag {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Hashtag", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_header {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_header", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading7 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading7", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading8 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading8", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_heading9 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_heading9", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLAcronym {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLAcronym", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLAddress {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLAddress", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLBottomofForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLBottomofForm", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLCite {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLCite", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLCode {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLCode", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLDefinition {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLDefinition", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLKeyboard {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLKeyboard", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLPreformatted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLPreformatted", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLSample {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLSample", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLTopofForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLTopofForm", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLTypewriter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLTypewriter", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HTMLVariable {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HTMLVariable", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HyperlinkFollowed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HyperlinkFollowed", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_HyperlinkStrongEmphasis {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_HyperlinkStrongEmphasis", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index7 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index7", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index8 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index8", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_index9 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_index9", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_indexheading {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_indexheading", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_IntenseEmphasis {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_IntenseEmphasis", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_IntenseQuote {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_IntenseQuote", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_IntenseReference {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_IntenseReference", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGrid {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGrid", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightGridAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightGridAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightList", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent2", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent3", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent4", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent5", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightListAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightListAccent6", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightShading {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShading", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent1", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent2", resourceCulture);
            }
        }
    }
}
