/*
 * Supplies localized text for docking and document-viewer user interfaces as static read-only
 * string properties. Each property fetches one resource entry by a fixed key through
 * ResourceManager, passing resourceCulture. None of the getters stores its result, so every read
 * does a new lookup and returns text for whatever culture resourceCulture holds at that moment.
 * Each key is the property name with the underscore after its prefix turned into a dot. Two
 * prefixes divide the entries into a DockingStringId group followed by a DocumentViewerStringId
 * group, and each group is sorted by key.
 */
namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        /// <summary>
        /// Reads the entry keyed DockingStringId.CheckBoxAskNextTime. The key is a string literal,
        /// so renaming the property leaves the lookup unchanged. Editing only the literal makes the
        /// getter ask for an entry the resources may not contain, and the compiler checks neither
        /// case.
        /// </summary>
        public static string DockingStringId_CheckBoxAskNextTime {
            get {
                // resourceCulture is read here on every call rather than captured once. A change
                // to that field takes effect on the very next read of this or any other property
                // in the class.
                return ResourceManager.GetString("DockingStringId.CheckBoxAskNextTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each key names exactly one entry. Adding a second checkbox label therefore needs a new
        /// resource entry and a new property whose literal matches it; existing getters cannot be
        /// reused for it.
        /// </summary>
        public static string DockingStringId_CheckBoxShowInvisibleItems {
            get {
                return ResourceManager.GetString("DockingStringId.CheckBoxShowInvisibleItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClosedPanelsCategory sorts ahead of CloseOperations because entries are ordered without
        /// regard to case. At the sixth character, 'd' comes before 'o'; a case-sensitive ordinal
        /// sort would put the uppercase 'O' of CloseOperations first. A new entry should follow the
        /// same rule so the list stays searchable by eye.
        /// </summary>
        public static string DockingStringId_ClosedPanelsCategory {
            get {
                return ResourceManager.GetString("DockingStringId.ClosedPanelsCategory", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned exactly as stored in the resources. No trimming, casing or
        /// formatting happens between the lookup and the caller.
        /// </summary>
        public static string DockingStringId_CloseOperations {
            get {
                return ResourceManager.GetString("DockingStringId.CloseOperations", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ControlButton entries, from AutoHide through TogglePinStatus, each have their own
        /// key. Every getter resolves only that key, so a new button caption needs both a resource
        /// entry and a property with a matching literal.
        /// </summary>
        public static string DockingStringId_ControlButtonAutoHide {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonAutoHide", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one has no fallback text in code. Whatever ResourceManager
        /// returns for the key is what the caller gets.
        /// </summary>
        public static string DockingStringId_ControlButtonClose {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// Collapse and Expand are independent entries. The caption for one state is not derived
        /// from the other, so a translation must supply both keys.
        /// </summary>
        public static string DockingStringId_ControlButtonCollapse {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonCollapse", resourceCulture);
            }
        }
        
        public static string DockingStringId_ControlButtonExpand {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonExpand", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hide, Maximize, Minimize and Restore follow in key order, not in the order the buttons
        /// may appear on screen. Position in this list carries no layout meaning.
        /// </summary>
        public static string DockingStringId_ControlButtonHide {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonHide", resourceCulture);
            }
        }
        
        public static string DockingStringId_ControlButtonMaximize {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonMaximize", resourceCulture);
            }
        }
        
        public static string DockingStringId_ControlButtonMinimize {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonMinimize", resourceCulture);
            }
        }
        
        public static string DockingStringId_ControlButtonRestore {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonRestore", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScrollNext sorts before ScrollPrev because 'N' precedes 'P'. Pairs of opposite actions
        /// are not kept together when the alphabet separates them.
        /// </summary>
        public static string DockingStringId_ControlButtonScrollNext {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonScrollNext", resourceCulture);
            }
        }
        
        public static string DockingStringId_ControlButtonScrollPrev {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonScrollPrev", resourceCulture);
            }
        }
        
        /// <summary>
        /// TogglePinStatus closes the ControlButton run because 'T' sorts after every other
        /// ControlButton suffix used here.
        /// </summary>
        public static string DockingStringId_ControlButtonTogglePinStatus {
            get {
                return ResourceManager.GetString("DockingStringId.ControlButtonTogglePinStatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four DefaultContent entries (EmptySpace, Label, Separator, Splitter) sit together only
        /// because their keys share a prefix. Their getters are linked only by reading through the
        /// same ResourceManager and culture.
        /// </summary>
        public static string DockingStringId_DefaultEmptySpaceContent {
            get {
                return ResourceManager.GetString("DockingStringId.DefaultEmptySpaceContent", resourceCulture);
            }
        }
        
        public static string DockingStringId_DefaultLabelContent {
            get {
                return ResourceManager.GetString("DockingStringId.DefaultLabelContent", resourceCulture);
            }
        }
        
        public static string DockingStringId_DefaultSeparatorContent {
            get {
                return ResourceManager.GetString("DockingStringId.DefaultSeparatorContent", resourceCulture);
            }
        }
        
        public static string DockingStringId_DefaultSplitterContent {
            get {
                return ResourceManager.GetString("DockingStringId.DefaultSplitterContent", resourceCulture);
            }
        }
        
        /// <summary>
        /// DockingOperations sorts after DefaultSplitterContent because, ignoring case, 'o' in Dock
        /// follows 'e' in Def.
        /// </summary>
        public static string DockingStringId_DockingOperations {
            get {
                return ResourceManager.GetString("DockingStringId.DockingOperations", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentSelectorDocuments and DocumentSelectorPanels are separate keys, so each list
        /// heading can be translated on its own.
        /// </summary>
        public static string DockingStringId_DocumentSelectorDocuments {
            get {
                return ResourceManager.GetString("DockingStringId.DocumentSelectorDocuments", resourceCulture);
            }
        }
        
        public static string DockingStringId_DocumentSelectorPanels {
            get {
                return ResourceManager.GetString("DockingStringId.DocumentSelectorPanels", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys whose suffix starts with DT sort after DocumentSelectorPanels because, ignoring
        /// case, the 'o' in Doc precedes the 't' in DT. A key added with that prefix belongs in
        /// this run.
        /// </summary>
        public static string DockingStringId_DTDocumentPanelCaption {
            get {
                return ResourceManager.GetString("DockingStringId.DTDocumentPanelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The empty-group and empty-panel texts are separate entries even though their keys differ
        /// by one word. Changing one leaves the other untouched.
        /// </summary>
        public static string DockingStringId_DTEmptyGroupText {
            get {
                return ResourceManager.GetString("DockingStringId.DTEmptyGroupText", resourceCulture);
            }
        }
        
        public static string DockingStringId_DTEmptyPanelText {
            get {
                return ResourceManager.GetString("DockingStringId.DTEmptyPanelText", resourceCulture);
            }
        }
        
        public static string DockingStringId_DTLayoutControlItemCaption {
            get {
                return ResourceManager.GetString("DockingStringId.DTLayoutControlItemCaption", resourceCulture);
            }
        }
        
        public static string DockingStringId_DTLayoutPanelCaption {
            get {
                return ResourceManager.GetString("DockingStringId.DTLayoutPanelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This warning text and its caption in the next property are fetched independently. A
        /// caller that shows both makes two lookups, and if resourceCulture changes between them
        /// the two strings can come from different cultures.
        /// </summary>
        public static string DockingStringId_DTLoadLayoutWarning {
            get {
                return ResourceManager.GetString("DockingStringId.DTLoadLayoutWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the warning's key plus the suffix Caption, which is why it sorts directly
        /// after DTLoadLayoutWarning.
        /// </summary>
        public static string DockingStringId_DTLoadLayoutWarningCaption {
            get {
                return ResourceManager.GetString("DockingStringId.DTLoadLayoutWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// FloatingOperations sits between the DT run and the Layout entries. With case ignored,
        /// 'f' follows 'd' and precedes 'l'.
        /// </summary>
        public static string DockingStringId_FloatingOperations {
            get {
                return ResourceManager.GetString("DockingStringId.FloatingOperations", resourceCulture);
            }
        }
        
        /// <summary>
        /// Although the key ends in Format, the getter substitutes no arguments. Any placeholders
        /// inside the stored text reach the caller unchanged, and filling them in is left to
        /// whoever reads this property.
        /// </summary>
        public static string DockingStringId_LayoutControlItemCaptionFormat {
            get {
                return ResourceManager.GetString("DockingStringId.LayoutControlItemCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same Format pattern for the group caption. Its placeholders are not checked here, so a
        /// translation with a different number of them is returned without complaint.
        /// </summary>
        public static string DockingStringId_LayoutGroupCaptionFormat {
            get {
                return ResourceManager.GetString("DockingStringId.LayoutGroupCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same Format pattern for the panel caption. No argument count is enforced in this getter.
        /// </summary>
        public static string DockingStringId_LayoutPanelCaptionFormat {
            get {
                return ResourceManager.GetString("DockingStringId.LayoutPanelCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// LoadLayoutOperation and ResetLayoutOperation are distinct keys, kept apart in the list
        /// by key order. ResetLayoutOperation appears further down under R.
        /// </summary>
        public static string DockingStringId_LoadLayoutOperation {
            get {
                return ResourceManager.GetString("DockingStringId.LoadLayoutOperation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MenuItem entries run from AddDocument to VerticalAlignmentTop and make up most of
        /// the docking group. They follow the same name-to-key rule, so searching for a key string
        /// leads straight to its single property.
        /// </summary>
        public static string DockingStringId_MenuItemAddDocument {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemAddDocument", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemAddPanel {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemAddPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemAfterText and MenuItemBeforeText are separate entries. They are split apart by
        /// MenuItemAutoHide because 'Au' sorts between 'Af' and 'Be'.
        /// </summary>
        public static string DockingStringId_MenuItemAfterText {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemAfterText", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemAutoHide {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemAutoHide", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemBeforeText {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemBeforeText", resourceCulture);
            }
        }
        
        /// <summary>
        /// BeginCustomization here and EndCustomization further down are fetched separately.
        /// Neither text is built from the other.
        /// </summary>
        public static string DockingStringId_MenuItemBeginCustomization {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemBeginCustomization", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemBottom {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemBottom", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four Caption entries (HorizontalAlignment, ImageLocation, Location,
        /// VerticalAlignment) are ordered by the text after Caption, not by axis.
        /// </summary>
        public static string DockingStringId_MenuItemCaptionHorizontalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCaptionHorizontalAlignment", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemCaptionImageLocation {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCaptionImageLocation", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemCaptionLocation {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCaptionLocation", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemCaptionVerticalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCaptionVerticalAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Close and CloseAllButThis are separate keys. The longer caption is stored whole rather
        /// than composed from the shorter one.
        /// </summary>
        public static string DockingStringId_MenuItemClose {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemClose", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemCloseAllButThis {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCloseAllButThis", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemClosedPanels follows MenuItemCloseAllButThis because, ignoring case, 'a'
        /// precedes 'd' at the sixth letter of the suffix.
        /// </summary>
        public static string DockingStringId_MenuItemClosedPanels {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemClosedPanels", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemCollapseGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCollapseGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Content and Control alignment entries pair a horizontal and a vertical key each.
        /// Content sorts before Control because 'n' precedes 'r' at the fourth letter.
        /// </summary>
        public static string DockingStringId_MenuItemContentHorizontalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemContentHorizontalAlignment", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemContentVerticalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemContentVerticalAlignment", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemControlHorizontalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemControlHorizontalAlignment", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemControlVerticalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemControlVerticalAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up like every other entry; the getter does nothing beyond returning the stored
        /// text.
        /// </summary>
        public static string DockingStringId_MenuItemCreateDefaultLayout {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemCreateDefaultLayout", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemDock {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemDock", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemDTCaptionLocation follows MenuItemDock because, with case ignored, 'o' in Dock
        /// precedes 't' in DT. The three MenuItemDT keys form one run ending at DTGroupStyle.
        /// </summary>
        public static string DockingStringId_MenuItemDTCaptionLocation {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemDTCaptionLocation", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemDTGroupOrientation {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemDTGroupOrientation", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemDTGroupStyle {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemDTGroupStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// EndCustomization is not tied to BeginCustomization in code. Each getter reads only its
        /// own key.
        /// </summary>
        public static string DockingStringId_MenuItemEndCustomization {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemEndCustomization", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemExpandGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemExpandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Float sits among the F and G entries by key order, not near the related Dock entry
        /// further up.
        /// </summary>
        public static string DockingStringId_MenuItemFloat {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemFloat", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemGroupItems {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemGroupItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemGroupOrientation here and MenuItemDTGroupOrientation above are different keys.
        /// Changing one translation leaves the other as it was.
        /// </summary>
        public static string DockingStringId_MenuItemGroupOrientation {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemGroupOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hide, HideCustomizationWindow, HideDocument, HideItem and HidePanel run together because
        /// they share the Hide prefix, with the bare Hide first because a shorter key sorts before
        /// any extension of it.
        /// </summary>
        public static string DockingStringId_MenuItemHide {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHide", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHideCustomizationWindow {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHideCustomizationWindow", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHideDocument {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHideDocument", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHideItem {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHideItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHidePanel {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHidePanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemHorizontal precedes MenuItemHorizontalAlignment by the same shorter-key-first
        /// rule.
        /// </summary>
        public static string DockingStringId_MenuItemHorizontal {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontal", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHorizontalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontalAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Center, Left, Right and Stretch each have their own key under HorizontalAlignment. Their
        /// order here is alphabetical, not the left-to-right order a menu might show.
        /// </summary>
        public static string DockingStringId_MenuItemHorizontalAlignmentCenter {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontalAlignmentCenter", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHorizontalAlignmentLeft {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontalAlignmentLeft", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHorizontalAlignmentRight {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontalAlignmentRight", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemHorizontalAlignmentStretch {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemHorizontalAlignmentStretch", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemLeft is a separate entry from MenuItemHorizontalAlignmentLeft. The two are not
        /// read from a shared key.
        /// </summary>
        public static string DockingStringId_MenuItemLeft {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemLeft", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemMDIStyle {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemMDIStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// MoveToNextTabGroup and MoveToPreviousTabGroup, like NewHorizontalTabGroup and
        /// NewVerticalTabGroup below, are paired only by position in the list.
        /// </summary>
        public static string DockingStringId_MenuItemMoveToNextTabGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemMoveToNextTabGroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemMoveToPreviousTabGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemMoveToPreviousTabGroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemNewHorizontalTabGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemNewHorizontalTabGroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemNewVerticalTabGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemNewVerticalTabGroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemPinTab {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemPinTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// RemoveAll, RemoveDocument, RemoveItem and RemovePanel share the Remove prefix and are
        /// ordered by what follows it.
        /// </summary>
        public static string DockingStringId_MenuItemRemoveAll {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRemoveAll", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemRemoveDocument {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRemoveDocument", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemRemoveItem {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRemoveItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemRemovePanel {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRemovePanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Rename sorts before the Reset entries because 'n' precedes 's' at the third letter.
        /// </summary>
        public static string DockingStringId_MenuItemRename {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRename", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemResetCustomization {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemResetCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemResetLayout is a menu caption and differs from the ResetLayoutOperation key
        /// further down. The two are fetched by different literals.
        /// </summary>
        public static string DockingStringId_MenuItemResetLayout {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemResetLayout", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemRestoreItem {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRestoreItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemRight {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemRight", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowCaption precedes ShowCaptionImage by the shorter-key-first rule, and ShowControl
        /// follows because 'a' precedes 'o'.
        /// </summary>
        public static string DockingStringId_MenuItemShowCaption {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemShowCaption", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemShowCaptionImage {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemShowCaptionImage", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemShowControl {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemShowControl", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemShowCustomizationWindow {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemShowCustomizationWindow", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemStyle comes first, followed by StyleGroup, StyleGroupBox, StyleNoBorder and
        /// StyleTabbed, again with each shorter key ahead of its extensions.
        /// </summary>
        public static string DockingStringId_MenuItemStyle {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemStyle", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemStyleGroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemStyleGroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemStyleGroupBox {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemStyleGroupBox", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemStyleNoBorder {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemStyleNoBorder", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemStyleTabbed {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemStyleTabbed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Top, Ungroup and Vertical follow the style entries in key order.
        /// </summary>
        public static string DockingStringId_MenuItemTop {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemTop", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemUngroup {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemUngroup", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemVertical {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVertical", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemVerticalAlignment heads its four options, which follow as Bottom, Center,
        /// Stretch and Top: alphabetical, not top-to-bottom.
        /// </summary>
        public static string DockingStringId_MenuItemVerticalAlignment {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVerticalAlignment", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemVerticalAlignmentBottom {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVerticalAlignmentBottom", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemVerticalAlignmentCenter {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVerticalAlignmentCenter", resourceCulture);
            }
        }
        
        public static string DockingStringId_MenuItemVerticalAlignmentStretch {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVerticalAlignmentStretch", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItemVerticalAlignmentTop is the last MenuItem key; entries after it resume the wider
        /// docking list at N.
        /// </summary>
        public static string DockingStringId_MenuItemVerticalAlignmentTop {
            get {
                return ResourceManager.GetString("DockingStringId.MenuItemVerticalAlignmentTop", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewGroupCaption returns stored text as-is, with no numbering or suffix added in this
        /// getter.
        /// </summary>
        public static string DockingStringId_NewGroupCaption {
            get {
                return ResourceManager.GetString("DockingStringId.NewGroupCaption", resourceCulture);
            }
        }
        
        public static string DockingStringId_NoItemSelected {
            get {
                return ResourceManager.GetString("DockingStringId.NoItemSelected", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReplaceDialogText and ReplaceDialogTitle are read separately, so a caller building a
        /// dialog makes two lookups against the same resourceCulture value only if that value does
        /// not change between them.
        /// </summary>
        public static string DockingStringId_ReplaceDialogText {
            get {
                return ResourceManager.GetString("DockingStringId.ReplaceDialogText", resourceCulture);
            }
        }
        
        public static string DockingStringId_ReplaceDialogTitle {
            get {
                return ResourceManager.GetString("DockingStringId.ReplaceDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResetLayoutOperation is placed under R, apart from LoadLayoutOperation, because entries
        /// follow key order rather than grouping by meaning.
        /// </summary>
        public static string DockingStringId_ResetLayoutOperation {
            get {
                return ResourceManager.GetString("DockingStringId.ResetLayoutOperation", resourceCulture);
            }
        }
        
        public static string DockingStringId_ShowCustomizationPanel {
            get {
                return ResourceManager.GetString("DockingStringId.ShowCustomizationPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another Format key; the getter leaves any placeholders for the caller to fill.
        /// </summary>
        public static string DockingStringId_TabCaptionFormat {
            get {
                return ResourceManager.GetString("DockingStringId.TabCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Title entries (CustomizationForm, HiddenItemsList, LayoutTreeView) are
        /// independent lookups.
        /// </summary>
        public static string DockingStringId_TitleCustomizationForm {
            get {
                return ResourceManager.GetString("DockingStringId.TitleCustomizationForm", resourceCulture);
            }
        }
        
        public static string DockingStringId_TitleHiddenItemsList {
            get {
                return ResourceManager.GetString("DockingStringId.TitleHiddenItemsList", resourceCulture);
            }
        }
        
        public static string DockingStringId_TitleLayoutTreeView {
            get {
                return ResourceManager.GetString("DockingStringId.TitleLayoutTreeView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four ToolTip entries are ordered ChangeItemType, CreateItem, DeleteItem, EditCaption
        /// by their suffixes.
        /// </summary>
        public static string DockingStringId_ToolTipChangeItemType {
            get {
                return ResourceManager.GetString("DockingStringId.ToolTipChangeItemType", resourceCulture);
            }
        }
        
        public static string DockingStringId_ToolTipCreateItem {
            get {
                return ResourceManager.GetString("DockingStringId.ToolTipCreateItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_ToolTipDeleteItem {
            get {
                return ResourceManager.GetString("DockingStringId.ToolTipDeleteItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_ToolTipEditCaption {
            get {
                return ResourceManager.GetString("DockingStringId.ToolTipEditCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// WindowTitleFormat is the last docking entry. Like the other Format keys, it is returned
        /// without substitution.
        /// </summary>
        public static string DockingStringId_WindowTitleFormat {
            get {
                return ResourceManager.GetString("DockingStringId.WindowTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the prefix changes to DocumentViewerStringId. The property prefix and the key
        /// prefix must change together: a DocumentViewerStringId_ property whose literal began with
        /// DockingStringId. would read from the docking group instead.
        /// </summary>
        public static string DocumentViewerStringId_BarCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.BarCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Clockwise and counter-clockwise rotation captions are separate keys. CounterClockwise
        /// sorts later because 'Cl' precedes 'Co' and 'Cl' precedes 'Cu'.
        /// </summary>
        public static string DocumentViewerStringId_CommandClockwiseRotateCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandClockwiseRotateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several commands have both a Caption and a Description entry (Close, NextPage, Open,
        /// PreviousPage, Zoom, ZoomIn, ZoomOut). Each half is its own lookup, and a translation
        /// missing one half does not affect the other.
        /// </summary>
        public static string DocumentViewerStringId_CommandCloseCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandCloseCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandCloseDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandCloseDescription", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandCounterClockwiseRotateCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandCounterClockwiseRotateCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandNextPageCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandNextPageCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandNextPageDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandNextPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// NextView and PreviousView have only Caption entries among the shown keys, unlike
        /// NextPage and PreviousPage.
        /// </summary>
        public static string DocumentViewerStringId_CommandNextViewCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandNextViewCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandOpenCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandOpenCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandOpenDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandOpenDescription", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandPreviousPageCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandPreviousPageCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandPreviousPageDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandPreviousPageDescription", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandPreviousViewCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandPreviousViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four SetZoomMode captions (ActualSize, FitVisible, FitWidth, PageLevel) sort by the
        /// word after Set.
        /// </summary>
        public static string DocumentViewerStringId_CommandSetActualSizeZoomModeCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandSetActualSizeZoomModeCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandSetFitVisibleZoomModeCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandSetFitVisibleZoomModeCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandSetFitWidthZoomModeCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandSetFitWidthZoomModeCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandSetPageLevelZoomModeCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandSetPageLevelZoomModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The zoom percentage keys sort as text, not as numbers: Zoom100Caption comes before
        /// Zoom10Caption because at the third digit '0' sorts ahead of 'C'. The full order is 100,
        /// 10, 125, 150, 200, 25, 400, 500, 50, 75, and a new percentage must be placed by the same
        /// text rule.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoom100Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom100Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zoom10Caption follows Zoom100Caption by the text-ordering rule.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoom10Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom10Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom125Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom125Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom150Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom150Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom200Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom200Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zoom25Caption sits after Zoom200Caption because '2' matches, then '5' sorts after '0'.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoom25Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom25Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom400Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom400Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom500Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom500Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zoom50Caption follows Zoom500Caption, mirroring the 10 and 100 case.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoom50Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom50Caption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoom75Caption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoom75Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CommandZoomCaption follows the numbered keys because digits sort before letters, so
        /// Zoom75Caption precedes ZoomCaption.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoomCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoomDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// ZoomIn sorts before ZoomOut, and each of them is placed with its Caption before its
        /// Description.
        /// </summary>
        public static string DocumentViewerStringId_CommandZoomInCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomInCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoomInDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomInDescription", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoomOutCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomOutCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_CommandZoomOutDescription {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.CommandZoomOutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocumentMap entries sort as CollapseTopLevel, ExpandCurrent, ExpandTopLevel, GoTo.
        /// The two Expand keys are ordered by 'C' before 'T'.
        /// </summary>
        public static string DocumentViewerStringId_DocumentMapCollapseTopLevelCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.DocumentMapCollapseTopLevelCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_DocumentMapExpandCurrentCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.DocumentMapExpandCurrentCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_DocumentMapExpandTopLevelCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.DocumentMapExpandTopLevelCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_DocumentMapGoToCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.DocumentMapGoToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text meant for an exception message is fetched like any caption, through
        /// resourceCulture. The message therefore depends on the culture when this property is
        /// read, not on any later change.
        /// </summary>
        public static string DocumentViewerStringId_DocumentViewerInfiniteHeightExceptionMessage {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.DocumentViewerInfiniteHeightExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// FileRibbonGroupCaption sorts after the DocumentViewer entries because 'F' follows 'D'.
        /// </summary>
        public static string DocumentViewerStringId_FileRibbonGroupCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FileRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FindControl entries run CaseSensitive, Close, Next, Previous, SearchCaption,
        /// WholeWordsOnly. CaseSensitive precedes Close because 'a' precedes 'l'.
        /// </summary>
        public static string DocumentViewerStringId_FindControlCaseSensitive {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlCaseSensitive", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_FindControlClose {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlClose", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_FindControlNext {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlNext", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_FindControlPrevious {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlPrevious", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_FindControlSearchCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlSearchCaption", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_FindControlWholeWordsOnly {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.FindControlWholeWordsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Message entries sort after FindControl because 'M' follows 'F'.
        /// </summary>
        public static string DocumentViewerStringId_MessageSettingsCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.MessageSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageShowFindTextCaption is the last entry. It reads through the same ResourceManager
        /// and resourceCulture as every other getter.
        /// </summary>
        public static string DocumentViewerStringId_MessageShowFindTextCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.MessageShowFindTextCaption", resourceCulture);
            }
        }
    }
}
