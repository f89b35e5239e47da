/*
 * Exposes localized style-name strings as static read-only properties of the partial Strings
 * class, each one a thin wrapper around a single resource lookup. A getter passes a fixed key
 * string, together with resourceCulture, to ResourceManager.GetString and returns whatever that
 * call yields, without checking or changing it. No value is cached, so every read performs a fresh
 * lookup and reflects the culture in effect at that moment. The getters share only ResourceManager
 * and resourceCulture, do not depend on one another, and can be read in any order.
 */
namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        /// <summary>
        /// Reads the entry stored under
        /// "XtraRichEditStringId.DefaultStyleName_LightShadingAccent3". The property name has an
        /// underscore where the key has its first dot, because a C# identifier cannot contain a
        /// dot. A search for the property name will therefore not find the key text, so a rename
        /// has to change the name and the literal together.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent3 {
            get {
                // The literal must match the resource entry character for character. If no entry
                // with this name exists for the requested culture or any of its fallbacks,
                // GetString returns null rather than throwing, and callers receive that null
                // directly.
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same lookup pattern with the Accent4 key. The LightShadingAccent getters
        /// here differ only in the trailing digit of both the name and the key, so a copied getter
        /// needs that digit changed in two places or it will silently return another entry's text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent4 {
            get {
                // Because the key is a compile-time literal, a typo is not caught by the compiler.
                // It shows up only at runtime, as a null result from this line.
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent4", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, GetString uses the current thread's UI culture. The same
        /// property can then return different text on two threads whose UI cultures differ.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked fallback case: with resourceCulture set to de-AT, the lookup tries de-AT first,
        /// then de, then the neutral resources, and returns the first entry it finds for this key.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_LightShadingAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_LightShadingAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in an all-lowercase "linenumber", unlike its neighbours. ResourceManager
        /// matches names case-sensitively unless its IgnoreCase property is set. Capitalizing the
        /// literal to look consistent would therefore make this getter return null.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_linenumber {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_linenumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the List group: List, then List2 through List5. The first key carries no digit and
        /// the others append 2 to 5 directly after "List", for example
        /// "XtraRichEditStringId.DefaultStyleName_List3".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_List {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_List", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter is static and has no setter. The text can be changed only by editing the
        /// resource entry for the relevant culture, not by assigning to the property.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_List2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_List2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is stored between reads. A caller that keeps the returned string avoids repeated
        /// lookups, but it will not see a later change of resourceCulture until it reads the
        /// property again.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_List3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_List3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The number in the key is plain text, not an index. The lookup never builds the name from
        /// a counter, so List4 finds only an entry literally named "...List4".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_List4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_List4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the List group. A number beyond 5 would need its own getter and its own resource
        /// entry, because nothing here derives keys dynamically.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_List5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_List5", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListBullet group, with the same five-key shape: an unnumbered key, then ListBullet2
        /// through ListBullet5. Each getter looks up its own key and does not depend on the others.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListBullet {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListBullet", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result may differ from ListBullet only by the resource's content. The getter itself
        /// does not append or format the digit in the returned text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListBullet2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListBullet2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListBullet3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListBullet3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListBullet4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListBullet4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is passed through untouched: no trimming, no formatting and no
        /// substitution of a default when the lookup yields null.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListBullet5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListBullet5", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListContinue group, again an unnumbered key followed by 2 through 5. GetString throws
        /// InvalidOperationException if the entry under this key is not a string, so the resource
        /// must be stored as text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListContinue {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListContinue", resourceCulture);
            }
        }
        
        /// <summary>
        /// An exception from GetString is not caught here. It propagates out of the property getter
        /// to whatever code read the property.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListContinue2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListContinue2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListContinue3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListContinue3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListContinue4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListContinue4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListContinue5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListContinue5", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListNumber group, with the same five-key shape. If the neutral resources cannot be
        /// located at all, GetString throws MissingManifestResourceException instead of returning
        /// null, and that applies to every getter here, not just this one.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListNumber {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListNumber", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListNumber2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListNumber2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListNumber3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListNumber3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListNumber4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListNumber4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListNumber5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListNumber5", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single getter for the ListParagraph key. Although its name begins like the List
        /// groups, its key is unrelated to theirs, and the lookup treats it as a separate name.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListParagraph", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable1Light and its Accent1 through Accent6 variants make seven getters. The accent
        /// suffix follows "Light" directly with no separator, as in
        /// "XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent1".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1Light {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1Light", resourceCulture);
            }
        }
        
        /// <summary>
        /// Accent variants are independent entries. If a culture lacks the Accent1 entry, fallback
        /// applies to this key alone and does not fall back to the unsuffixed ListTable1Light text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable1LightAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable1LightAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable2 through ListTable4 have no word between the table number and the accent. For
        /// example, ListTable2Accent3 reads
        /// "XtraRichEditStringId.DefaultStyleName_ListTable2Accent3", and the unsuffixed getter
        /// reads just "...ListTable2".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable2Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable2Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable3 group, in the same seven-getter shape as ListTable2: the base key, then
        /// Accent1 through Accent6.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable3Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable3Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable4 group, again a base key followed by six accent keys. Only the table digit
        /// distinguishes these literals from the ListTable2 and ListTable3 ones.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable4Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable4Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable5 adds the word "Dark" before the accent, as in "...ListTable5DarkAccent2". A
        /// key written as "...ListTable5Accent2" would not match this entry.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5Dark {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5Dark", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable5DarkAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable5DarkAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable6 uses "Colorful" with the American spelling in every key. A literal spelled
        /// "Colourful" would miss the entry and return null.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6Colorful {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6Colorful", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable6ColorfulAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable6ColorfulAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListTable7 repeats the "Colorful" word of ListTable6 and differs from it only in the
        /// table digit. This group also has seven getters, a base key and Accent1 through Accent6.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7Colorful {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7Colorful", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_ListTable7ColorfulAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ListTable7ColorfulAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The members appear in alphabetical order of their keys with case ignored. That placement
        /// only aids reading: GetString finds entries by name, so the order of properties has no
        /// effect on results.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MacroText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MacroText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key "macrotoaheading" is all lowercase, so the case-sensitive match applies here as
        /// it does to "linenumber". It sorts after "MacroText" because, with case ignored, "macrot"
        /// ties and then "e" comes before "o".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_macrotoaheading {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_macrotoaheading", resourceCulture);
            }
        }
        
        /// <summary>
        /// MediumGrid1 begins three grid groups, MediumGrid1 to MediumGrid3, each with a base key
        /// and Accent1 through Accent6. Here the digit comes before the accent, as in
        /// "...MediumGrid1Accent4".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid1Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid1Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MediumGrid2 group follows the same key shape. Its getters read distinct entries even
        /// when a culture gives them identical text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid2Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid2Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MediumGrid3 group has the same seven getters. As with every accessor here, a missing
        /// translation for one accent falls back on its own and does not affect the other keys.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumGrid3Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumGrid3Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// MediumList1 and MediumList2 each have a base key plus Accent1 through Accent6, using the
        /// same digit-then-accent order as the MediumGrid keys.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList1Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList1Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MediumList2 group. Reading the getters in sequence triggers one lookup per read, and
        /// none of them reuses the result of another.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumList2Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumList2Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// MediumShading1 and MediumShading2 follow the same seven-key pattern. Their literals
        /// differ from the LightShadingAccent keys by both the "Medium" word and the digit placed
        /// before the accent.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading1Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading1Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MediumShading2 group. The digit 2 belongs to the key text, so
        /// "...MediumShading2Accent5" and "...MediumShading1Accent5" are unrelated entries.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent1", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent2", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent3", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent4", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent5", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_MediumShading2Accent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MediumShading2Accent6", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single-word key, "...DefaultStyleName_Mention". It sorts after the MediumShading keys
        /// because, with case ignored, "men" follows "med".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_Mention {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Mention", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MessageHeader key appears next in that same case-insensitive order, since "mes"
        /// follows "men".
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_MessageHeader {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_MessageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// NoList comes before Normal because, with case ignored, "nol" sorts ahead of "nor". The
        /// key keeps its capital L, and that case is significant to the lookup.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_NoList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NoList", resourceCulture);
            }
        }
        
        /// <summary>
        /// Normal begins four keys that share the "Normal" prefix: Normal, NormalIndent,
        /// NormalTable and NormalWeb. Each is a separate entry, and no fallback goes from the
        /// longer names to this one.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_Normal {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Normal", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_NormalIndent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NormalIndent", resourceCulture);
            }
        }
        
        /// <summary>
        /// NormalTable is a separate key from Normal. If a culture has no NormalTable entry, the
        /// lookup falls back along the culture chain for this key, not to the Normal text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_NormalTable {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NormalTable", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_DefaultStyleName_NormalWeb {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NormalWeb", resourceCulture);
            }
        }
        
        /// <summary>
        /// NoSpacing comes after NormalWeb because, with case ignored, "nos" sorts after "nor". Its
        /// capital S is still significant when the key is matched.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_NoSpacing {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NoSpacing", resourceCulture);
            }
        }
        
        /// <summary>
        /// NoteHeading comes next in the same order. Like every getter here, it returns null
        /// instead of throwing when its entry is missing but the neutral resources exist.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_NoteHeading {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_NoteHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// OutlineList1 keeps its digit with no unnumbered companion among these properties, so its
        /// literal must include the trailing 1 to match the stored entry.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_OutlineList1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_OutlineList1", resourceCulture);
            }
        }
    }
}
