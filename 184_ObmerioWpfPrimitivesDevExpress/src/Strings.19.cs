namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {

        /// <summary>
        /// Each property in this class maps one fixed resource key to a string for the culture held
        /// in resourceCulture. The key keeps a dot after "XtraSpreadsheetStringId", while the
        /// property name uses an underscore, because a dot cannot appear in a C# identifier.
        /// Renaming a property therefore does not change the key, but editing the key string breaks
        /// the lookup.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsInsertVar {
            get {
                // ResourceManager.GetString returns null when no resource with this key exists in
                // the requested culture or any of its fallback cultures. Callers receive that null
                // as it is.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsInsertVar", resourceCulture);
            }
        }
        
        /// <summary>
        /// A "Description" key holds the longer help text that goes with the caption key of the
        /// same stem. Both must exist in every resource file that localizes the command.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsInsertVarDescription {
            get {
                // Each call looks the value up again instead of caching it, so a change to
                // resourceCulture takes effect on the next read.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsInsertVarDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserts a sample of the VARP function.&lt;br/&gt;&lt;b&gt;VARP&lt;/b&gt; - Returns the variance based on the entire population given as arguments.&lt;br/&gt;&lt;br/&gt;&lt;b&gt;VARP&lt;/b&gt; can have up to 255 arguments.&lt;br/&gt;Tip: &lt;b&gt;VARP&lt;/b&gt; uses the biased or n variance method, not the unbiased or n-1 method.&lt;br/&gt;&lt;br/&gt;The syntax of the VARP function is:&lt;br/&gt;&lt;b&gt;VARP(&lt;/b&gt; &lt;i&gt;number1, &lt;/i&gt; &lt;i&gt;number2, ... &lt;/i&gt; &lt;b&gt;)&lt;/b&gt;.&lt;br/&gt;&lt;br/&gt;Where &lt;i&gt;number1, number2, ... &lt;/i&gt; are numeri [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsInsertVarp {
            // The resource value contains markup such as br, b and i tags, and the summary above
            // shows it with XML escapes. Translations have to keep those tags intact so they
            // render the same way in every culture.
            get {
                // The key differs from the one above only by the trailing "p", so the two lookups
                // stay independent.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsInsertVarp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserts a sample of the VARP function..
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsInsertVarpDescription {
            get {
                // This description is a single short sentence, while the Varp caption key holds
                // the long help text. The roles of the pair are set by what is stored in the
                // resource file, not by the suffix.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsInsertVarpDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logical.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsLogicalCommandGroup {
            get {
                // Command group keys supply the caption of a menu group, and the matching
                // Description key supplies its tooltip text.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsLogicalCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logical functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsLogicalCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsLogicalCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lookup and Reference.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsLookupAndReferenceCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsLookupAndReferenceCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup and reference functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsLookupAndReferenceCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsLookupAndReferenceCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Math and Trigonometry.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsMathAndTrigonometryCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsMathAndTrigonometryCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Math and trigonometry functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsMathAndTrigonometryCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsMathAndTrigonometryCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More Functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsMoreCommandGroup {
            get {
                // The caption "More Functions" is longer than its description "More", so no length
                // rule between a caption and its description can be assumed.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsMoreCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsMoreCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsMoreCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Statistical.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsStatisticalCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsStatisticalCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistical functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsStatisticalCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsStatisticalCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsTextCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsTextCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text functions.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsTextCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsTextCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Web.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsWebCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsWebCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Functions for working with web content.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_FunctionsWebCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FunctionsWebCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_GroupCommand {
            get {
                // The Group command and the Group form caption use separate keys even though both
                // read "Group", so each can be translated on its own.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_GroupCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Group functionality allows you to collapse or &quot;hide&quot; part of a sheet such as rows or columns.&lt;br/&gt;This allows for easier navigation and analysis of large spreadsheets.&lt;br/&gt;&lt;br/&gt;There are three different ways to use the Group functionality.&lt;br/&gt;The first way is to use this form to group selected rows or columns.&lt;br/&gt;Enter an index as &lt;i&gt;1, 3:6, 10:14&lt;/i&gt; where &lt;i&gt;1&lt;/i&gt; groups row &lt;i&gt;1&lt;/i&gt;, &lt;i&gt;3:6&lt;/i&gt; groups rows &lt;i&gt;3&lt;/i&gt; through &lt;i&gt;6&lt;/i&gt; and &lt;i&gt;10:14&lt;/i&gt; groups rows &lt;i&gt;10&lt;/i&gt; through &lt;i&gt;14&lt;/i&gt;.&lt;br/&gt;A  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_GroupCommandDescription {
            get {
                // The help text describes index input such as "1, 3:6, 10:14", where each colon
                // range is inclusive at both ends. For example, 3:6 covers four rows. Translations
                // must keep this syntax exactly as written.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_GroupCommandDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_GroupFormCaption {
            get {
                // This key is separate from MenuCmd_GroupCommand above, although both currently
                // hold the same English text.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_GroupFormCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Format Picture.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HeaderFooterFormatPicture {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HeaderFooterFormatPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines the size, rotation, or scaling, and crop the specified picture.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HeaderFooterFormatPictureDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HeaderFooterFormatPictureDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Picture.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HeaderFooterInsertPicture {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HeaderFooterInsertPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture width, height, scale and crop the specified picture.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HeaderFooterInsertPictureDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HeaderFooterInsertPictureDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide and Unhide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideAndUnhideCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideAndUnhideCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide and Unhide functionality.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideAndUnhideCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideAndUnhideCommandGroupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideColumns {
            get {
                // The ribbon item and the context menu item for hiding columns use distinct keys.
                // Their descriptions differ only in "above" versus "below", because the help text
                // refers to where the index fields sit relative to it.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideColumnsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideColumnsContextMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The hide command allows you to enter an exact range of columns to hide.&lt;br/&gt;Note that if columns have already been selected when executing this command&lt;br/&gt;then these columns will automatically be filled in the indices above.&lt;br/&gt;&lt;br/&gt;The hide command can also be accessed by right clicking the column header.&lt;br/&gt;A Right-Click on one or more selected columns will show the hide function.&lt;br/&gt;Click Hide Columns to hide the selected columns.&lt;br/&gt;Columns hidden through the context menu will stay hidden unless the  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideColumnsContextMenuItemDescription {
            get {
                // This text says "indices above", while the non-context-menu variant says "indices
                // below". Swapping the keys would put the wrong direction in the help.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideColumnsContextMenuItemDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The hide command allows you to enter an exact range of columns to hide.&lt;br/&gt;Note that if columns have already been selected when executing this command&lt;br/&gt;then these columns will automatically be filled in the indices below.&lt;br/&gt;&lt;br/&gt;The hide command can also be accessed by right clicking the column header.&lt;br/&gt;A Right-Click on one or more selected columns will show the hide function.&lt;br/&gt;Click Hide Columns to hide the selected columns.&lt;br/&gt;Columns hidden through the context menu will stay hidden unless the  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideColumnsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hides or shows the drill down panel under pivot tables, which allows the clean drilling of pivot tables without expanding/collapsing the pivot table rows and columns. &lt;br/&gt;When the panel is hidden, expanding/collapsing the pivot table field&apos;s rows and columns is the default action of the double left click. When the panel is shown, the pivot detail row/column is inserted by double left click.&lt;br/&gt;In any case, using the field&apos;s context menu you can specify the appropriate action.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideDetailCommandDescription {
            get {
                // This description has no caption property of matching stem in this class. The
                // caption key is MenuCmd_HideDetailModeCommand, which is declared next.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideDetailCommandDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Drill Down.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideDetailModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideDetailModeCommand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideFieldListPanelPivotTableContextMenuItem {
            get {
                // This key is for the pivot field list context menu and is independent of the row,
                // column and sheet Hide keys, even though they share the same text.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideFieldListPanelPivotTableContextMenuItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideRows {
            get {
                // Rows, columns and sheets each have their own Hide key, so a language can inflect
                // the word differently for each object.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideRowsContextMenuItem {
            get {
                // This is paired with the HideRowsContextMenuItemDescription text, which says
                // "indices above". The HideRowsDescription text says "below".
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideRowsContextMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The hide command allows you to enter an exact range of rows to hide.&lt;br/&gt;Note that if rows have already been selected when executing this command&lt;br/&gt;then these rows will automatically be filled in the indices above.&lt;br/&gt;&lt;br/&gt;The hide command can also be accessed by right clicking the row header.&lt;br/&gt;A Right-Click on one or more selected rows will show the hide function.&lt;br/&gt;Click Hide Rows to hide the selected rows.&lt;br/&gt;Rows hidden through the context menu will stay hidden unless the unhide c [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideRowsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideRowsContextMenuItemDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The hide command allows you to enter an exact range of rows to hide.&lt;br/&gt;Note that if rows have already been selected when executing this command&lt;br/&gt;then these rows will automatically be filled in the indices below.&lt;br/&gt;&lt;br/&gt;The hide command can also be accessed by right clicking the row header.&lt;br/&gt;A Right-Click on one or more selected rows will show the hide function.&lt;br/&gt;Click Hide Rows to hide the selected rows.&lt;br/&gt;Rows hidden through the context menu will stay hidden unless the unhide c [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideRowsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideSheetContextMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hides the current sheet: a hidden sheet remains valid and contents are included in calculations.&lt;br/&gt;To make data on a hidden sheet visible, unhide that sheet by right-clicking the sheet tab at the bottom of the SpreadsheetControl and selecting Show.&lt;br/&gt;&lt;br/&gt;The sheet can also be hidden using the context menu invoked by right-clicking the sheet tab.&lt;br/&gt;Click Hide to hide the selected sheet.&lt;br/&gt;&lt;br/&gt;Note that you can&apos;t hide all the sheets (at least one sheet must alwa [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideSheetContextMenuItemDescription {
            get {
                // The sheet help text states that at least one sheet must always stay visible. It
                // is a description only and does not enforce that rule.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideSheetContextMenuItemDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hides the current sheet: a hidden sheet remains valid and contents are included in calculations.&lt;br/&gt;To make data on a hidden sheet visible, unhide that sheet by right-clicking the sheet tab at the bottom of the SpreadsheetControl and selecting Show.&lt;br/&gt;&lt;br/&gt;The sheet can also be hidden using the context menu invoked by right-clicking the sheet tab.&lt;br/&gt;Click Hide to hide the selected sheet.&lt;br/&gt;&lt;br/&gt;Note that you can&apos;t hide all the sheets (at least one sheet must alwa [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_HideSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_HideSheetDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Insert Cells.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cells.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertCellsCommandGroup {
            get {
                // The group caption and the group description both hold "Cells" as separate keys.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertCellsCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cells.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertCellsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertCellsCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserts an empty cell into the selected, or active, cell of a worksheet.&lt;br/&gt;Cells adjacent to the activated cell are shifted rightwards or downwards.&lt;br/&gt;Select a range of cells or a region with selected cells to insert empty cells into all of the selected cells.&lt;br/&gt;&lt;br/&gt;Cells can also be inserted using the context menu.&lt;br/&gt;To do this, select cells and right click over them to invoke the context menu.&lt;br/&gt;Choose Insert.  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertCellsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertCellsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Area.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Area.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea2DCommandGroup {
            get {
                // The naming pattern is as follows. The plain name is the gallery item,
                // "CommandGroup" is the dropdown, and each has its own "Description".
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea2DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an Area chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Area button, and then select an Area chart.
        ///
        ///&lt;b&gt;2-D Area&lt;/b&gt; - Like area charts, 2-D area charts also show the contribution, or proportion, of values over a period of time or category.
        ///2-D area charts have a value (vertical) axis and a category (horizontal) axis. Area charts are best used when you have several series that represent a total or cumulative value.
        ///This chart type may not be appropriate when the data series contain negative v [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea2DCommandGroupDescription {
            get {
                // Several group descriptions below share identical English text but keep separate
                // keys, so that each can be translated independently.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea2DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Area.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Area.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea3DCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea3DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an Area chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Area button, and then select an Area chart.
        ///
        ///&lt;b&gt;3-D Area&lt;/b&gt; - Like area charts, 3-D area charts also show the contribution, or proportion, of values over a period of time or category.
        ///3-D area charts have a value (vertical), category (horizontal), and series (depth) axes. Area charts are best used when you have several series that represent a total or cumulative value.
        ///This chart type may not be appropriate when the data series contain negat [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea3DCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea3DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Area&lt;br/&gt;Shows trends over time or other data comparisons. Values are plotted on the value (vertical) axis. Categories are spaced along the category (horizontal) axis. The depths of the areas on a 3-D area chart make the size of some areas obscured by larger areas behind them.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartArea3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartArea3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an Area chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Area button, and then select an Area chart.
        ///
        ///&lt;b&gt;2-D Area&lt;/b&gt; - Like area charts, 2-D area charts also show the contribution, or proportion, of values over a period of time or category.
        ///2-D area charts have a value (vertical) axis and a category (horizontal) axis. Area charts are best used when you have several series that represent a total or cumulative value.
        ///This chart type may not be appropriate when the data series contain negative v [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartAreaCommandGroup {
            get {
                // Unlike the other CommandGroup captions, this caption key holds the full Area
                // help text rather than a short title, because the value stored in the resource
                // file decides what text appears.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartAreaCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert an Area chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Area button, and then select an Area chart.
        ///&lt;b&gt;2-D Area&lt;/b&gt; - Like area charts, 2-D area charts also show the contribution, or proportion, of values over a period of time or category.
        ///2-D area charts have a value (vertical) axis and a category (horizontal) axis. Area charts are best used when you have several series that represent a total or cumulative value.
        ///This chart type may not be appropriate when the data series contain negative  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartAreaCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartAreaCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Area&lt;br/&gt;Shows trends over time or other data comparisons. Values are plotted on the value (vertical) axis. Categories are spaced along the category (horizontal) axis. Depths (categories) are displayed on the underlying areas of the plot.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartAreaDescription {
            get {
                // This is the description for the "Area" gallery item, even though its text begins
                // with "2-D Area".
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartAreaDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2-D Bar.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBar2DCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBar2DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bar chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bar button, and then select a Bar chart.
        ///
        ///&lt;b&gt;2-D Bar&lt;/b&gt; - Bar charts illustrate comparisons among individual items. In a bar chart, the categories are typically organized along the vertical axis, and the values along the horizontal axis to emphasize the comparison among the values.
        ///The clustered bar compares values across categories. In a clustered bar chart, the categories are typically organized along the vertical axis, and [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBar2DCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBar2DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Bar.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBar3DCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBar3DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bar chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bar button, and then select a Bar chart.
        ///
        ///&lt;b&gt;3-D Bar&lt;/b&gt; - Bar charts illustrate comparisons among individual items. In a bar chart, the categories are typically organized along the vertical axis, and the values along the horizontal axis to emphasize the comparison among the values.
        ///The clustered bar compares values across categories. In a clustered bar chart, the categories are typically organized along the vertical axis, and [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBar3DCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBar3DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Bar.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarClustered2D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarClustered2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Clustered Bar&lt;br/&gt;Compares values across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarClustered2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarClustered2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Bar in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarClustered3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarClustered3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Clustered Bar&lt;br/&gt;Compares values across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis. The 3-D perspective in the chart does not display a third value axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarClustered3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarClustered3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bar chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bar button, and then select a Bar chart.
        ///
        ///&lt;b&gt;2-D Bar&lt;/b&gt; - Bar charts illustrate comparisons among individual items. In a bar chart, the categories are typically organized along the vertical axis, and the values along the horizontal axis to emphasize the comparison among the values.
        ///The clustered bar compares values across categories. In a clustered bar chart, the categories are typically organized along the vertical axis, and [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarCommandGroup {
            get {
                // This caption key holds long help text, just like its Description key below. Both
                // entries carry the same English content.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bar chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bar button, and then select a Bar chart.
        ///
        ///&lt;b&gt;2-D Bar&lt;/b&gt; - Bar charts illustrate comparisons among individual items. In a bar chart, the categories are typically organized along the vertical axis, and the values along the horizontal axis to emphasize the comparison among the values.
        ///The clustered bar compares values across categories. In a clustered bar chart, the categories are typically organized along the vertical axis, and [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100% Stacked Bar.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarPercentStacked2D {
            get {
                // The 100% and stacked variants each come in 2D and 3D forms. Every form has its
                // own caption and description key.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarPercentStacked2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D 100% Stacked Bar&lt;br/&gt;Compares the percentage that each value is of the total across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis. For charts that will contain more than two categories for each side, use a stacked column chart instead.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarPercentStacked2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarPercentStacked2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100% Stacked Bar in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarPercentStacked3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarPercentStacked3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D 100% Stacked Bar&lt;br/&gt;Compares the percentage that each value is of the total across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis. The 3-D perspective in the chart does not display a third value axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarPercentStacked3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarPercentStacked3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stacked Bar.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarStacked2D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarStacked2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Stacked Bar&lt;br/&gt;Compares the contribution of each value to a total across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis. For charts that will contain more than two categories for each side, use a stacked column chart instead.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarStacked2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarStacked2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stacked Bar in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarStacked3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarStacked3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Stacked Bar&lt;br/&gt;Compares the contribution of each value to a total across categories. Categories are typically organized along the vertical axis and the values along the horizontal axis. The 3-D perspective in the chart does not display a third value axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBarStacked3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBarStacked3DDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Box and Whisker.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBoxAndWhisker {
            get {
                // The gallery item and the group caption both read "Box and Whisker" but are
                // looked up under different keys.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBoxAndWhisker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box and Whisker.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBoxAndWhiskerCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBoxAndWhiskerCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Box and Whisker chart into the worksheet.
        ///
        ///&lt;b&gt;Box and Whisker&lt;/b&gt; charts are particularly useful in statistical research studies.
        ///This is because box charts show a high level of detail, although they require more explanation than other more common charts.
        ///A box and whisker chart shows the distribution of data into quartiles, highlighting the mean and outliers.
        ///The boxes may have lines extending vertically, called &quot;whiskers&quot;. These lines represent variability outside the [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBoxAndWhiskerCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBoxAndWhiskerCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box and Whisker&lt;br/&gt;Shows a box and whisker plot.&lt;br/&gt;Box and whisker plots are particularly useful in statistical research studies, because they show a high level of detail, although they require more explaining than other more common plots.&lt;br/&gt;Box and whisker plots show the distribution of data into quartiles, highlighting the mean and outliers. The boxes may have lines extending vertically, called &quot;whiskers&quot;. These lines r [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBoxAndWhiskerDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBoxAndWhiskerDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bubble.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubble {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubble3D {
            get {
                // Bubble3D describes the marker size as the third value, and Bubble uses the same
                // idea. The two are kept as separate keys.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubble3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Bubble&lt;br/&gt;Compares sets of three values instead of two.&lt;br/&gt;The third value determines the size of the bubble marker.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubble3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubble3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bubble chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bubble button, and then select a Bubble chart.
        ///
        ///&lt;b&gt;Bubble&lt;/b&gt; - Bubble charts are similar to a scatter chart with the additional feature that a size (the third) dimension of the plotted marks can be specified as a constant value or determined relative to a range of values, forming a bubble appearance. A 3-dimensional bubble chart can compare sets of three values instead of two.
        ///The third value determines the size of the bubble marker. Bubble charts are typically [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubbleCommandGroup {
            get {
                // This caption key holds the full Bubble help text instead of a short title.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubbleCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Bubble chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Bubble button, and then select a Bubble chart.
        ///
        ///&lt;b&gt;Bubble&lt;/b&gt; - Bubble charts are similar to a scatter chart with the additional feature that a size (the third) dimension of the plotted marks can be specified as a constant value or determined relative to a range of values, forming a bubble appearance. A 3-dimensional bubble chart can compare sets of three values instead of two.
        ///The third value determines the size of the bubble marker. Bubble charts are typically [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubbleCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubbleCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble&lt;br/&gt;Compares sets of three values instead of two. The third value is shown with as the size of the bubble marker.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartBubbleDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartBubbleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2-D Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn2DCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn2DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Column chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Column button, and then select a Column chart.
        ///
        ///&lt;b&gt;2-D Column&lt;/b&gt; - Column charts illustrate comparisons among individual items. In a column chart, the categories are typically organized along the horizontal axis and the values along the vertical axis. You should consider using a column chart when the categories are longer text rather than dates, series are showing a trend over time and so will have more t [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn2DCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn2DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn3D {
            get {
                // The 3-D Column item caption and the group caption are currently the same English
                // text under two keys.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn3DCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn3DCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Column chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Column button, and then select a Column chart.
        ///
        ///&lt;b&gt;3-D Column&lt;/b&gt; - Column charts illustrate comparisons among individual items.
        ///In a column chart, the categories are typically organized along the horizontal axis and the values along the vertical axis.
        ///3-D column charts have both a horizontal (category) and a vertical (value) axis, and also have a depth (series) axis.&lt;br/&gt;&lt;br/&gt;3-D [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn3DCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn3DCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Column&lt;br/&gt;Compares data along a horizontal and depth axis. Values are plotted on the vertical axis. Categories and series form the base plane of the chart.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumn3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumn3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnClustered2D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnClustered2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Clustered Column&lt;br/&gt;Compares values across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnClustered2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnClustered2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Column in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnClustered3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnClustered3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Clustered Column&lt;br/&gt;Compares values across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. The 3-D perspective in the chart does not display a third value axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnClustered3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnClustered3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Column chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Column button, and then select a Column chart.
        ///
        ///&lt;b&gt;2-D Column&lt;/b&gt; - Column charts illustrate comparisons among individual items. In a column chart, the categories are typically organized along the horizontal axis and the values along the vertical axis. You should consider using a column chart when the categories are longer text rather than dates, series are showing a trend over time and so will have more t [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnCommandGroup {
            get {
                // This caption key holds the full Column help text, as with the Bar and Bubble
                // groups.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Column chart into the worksheet. Select the range of cells that contains your data and on the Insert tab, in the Charts group, click the Column button, and then select a Column chart.
        ///
        ///&lt;b&gt;2-D Column&lt;/b&gt; - Column charts illustrate comparisons among individual items. In a column chart, the categories are typically organized along the horizontal axis and the values along the vertical axis. You should consider using a column chart when the categories are longer text rather than dates, series are showing a trend over time and so will have more t [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100% Stacked Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnPercentStacked2D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnPercentStacked2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D 100% Stacked Column&lt;br/&gt;Compares the percentage that each value is of the total across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. For charts that only have two or three categories or series, you could use a stacked bar chart instead.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnPercentStacked2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnPercentStacked2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100% Stacked Column in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnPercentStacked3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnPercentStacked3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D 100% Stacked Column&lt;br/&gt;Compares the percentage that each value is of the total across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. For charts that only have two or three categories or series, you could use a stacked bar chart instead. This stacked column chart is a 3-D chart that does not display a depth axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnPercentStacked3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnPercentStacked3DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stacked Column.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnStacked2D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnStacked2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-D Stacked Column&lt;br/&gt;Compares the contribution of each value to a total across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. For charts that only have two or three categories or series, you could use a stacked bar chart instead.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnStacked2DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnStacked2DDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stacked Column in 3-D.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnStacked3D {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnStacked3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-D Stacked Column&lt;br/&gt;Compares the contribution of each value to a total across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. For charts that only have two or three categories or series, you could use a stacked bar chart instead. This stacked column chart is a 3-D chart that does not display a depth axis.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartColumnStacked3DDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartColumnStacked3DDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cone.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCone {
            get {
                // The Cone item, the cluster item and the group use three separate keys.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conical Clusered.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeClustered {
            get {
                // The text is returned exactly as stored. Any spelling in the value is part of the
                // resource data, not of this accessor.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeClustered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Cone Chart&lt;br/&gt;Compares values across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. The cone chart displays the cones in a 3-D format but does not compare three variables.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeClusteredDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeClusteredDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cone.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Cone chart into the worksheet: a 3-D column chart in which the columns are represented with cones and pyramids.
        ///
        ///&lt;b&gt;Cone&lt;/b&gt; - Cone charts like cylinder, bar and pyramid charts are column charts that contain 3-D columns. The 3-D columns in this charts have the shape of cones. This means that any one of the Cone stock charts could be substituted with 3-D column stock chart that has a cone shape applied to the chart columns, for any Cone chart with Clustered, 100% Stacked, or Stacked subtype.
        ///&lt;br/&gt;Pyramid,  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeCommandGroupDescription {
            get {
                // This group description shares its English text with InsertChartConeDescription
                // below, but each is looked up under its own key.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Cone chart into the worksheet: a 3-D column chart in which the columns are represented with cones and pyramids.
        ///
        ///&lt;b&gt;Cone&lt;/b&gt; - Cone charts like cylinder, bar and pyramid charts are column charts that contain 3-D columns. The 3-D columns in this charts have the shape of cones. This means that any one of the Cone stock charts could be substituted with 3-D column stock chart that has a cone shape applied to the chart columns, for any Cone chart with Clustered, 100% Stacked, or Stacked subtype.
        ///&lt;br/&gt;Pyramid,  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conical Percent Stacked.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConePercentStacked {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConePercentStacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent Stacked Cone Chart&lt;br/&gt;Compares the percentage that each value is of the total across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. The cone chart displays the cones in a 3-D format but does not compare three variables. For charts that only have two or three categories or series, you could use a stacked bar chart instead.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConePercentStackedDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConePercentStackedDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeStacked {
            // No preview summary is present for this accessor. Its value comes only from the
            // resource file, and the result is null if the key is absent.
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeStacked", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartConeStackedDescription {
            // This pairs with the InsertChartConeStacked caption above. If only one of the two
            // keys exists in a culture, the caption and the help text can fall back to different
            // cultures.
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartConeStackedDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cylinder.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinder {
            get {
                // The Cylinder item and the cylinder group captions are separate keys, just like
                // the Cone family.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cylinder Clusered.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderClustered {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderClustered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustered Cylinder Bar&lt;br/&gt;Compares values across categories. Categories are typically organized along the horizontal axis and the values along the vertical axis. The clustered cylinder bar chart displays the columns in a 3-D format but does not compare three variables.&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderClusteredDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderClusteredDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cylinder.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderCommandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Cylinder chart into the worksheet.
        ///
        ///&lt;b&gt;Cylinder&lt;/b&gt; - Cylinder charts like cone, bar and pyramid charts are column charts that contain 3-D columns. The 3-D columns in this charts have the shape of cylinders.
        ///&lt;br/&gt;This means that any one of the Cylinder stock charts could be substituted with 3-D column stock chart that has a cylindrical shape applied to the chart columns.
        ///Each Cylinder Chart type is available with the same subtypes as the 3-D Column chart:
        ///Cylinder Clustered, Cylinder S [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderCommandGroupDescription {
            get {
                // This description shares its English text with InsertChartCylinderDescription.
                // The two keys still resolve independently per culture.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderCommandGroupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a Cylinder chart into the worksheet.
        ///
        ///&lt;b&gt;Cylinder&lt;/b&gt; - Cylinder charts like cone, bar and pyramid charts are column charts that contain 3-D columns. The 3-D columns in this charts have the shape of cylinders.
        ///&lt;br/&gt;This means that any one of the Cylinder stock charts could be substituted with 3-D column stock chart that has a cylindrical shape applied to the chart columns.
        ///Each Cylinder Chart type is available with the same subtypes as the 3-D Column chart:
        ///Cylinder Clustered, Cylinder S [rest of string was truncated]&quot;;.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cylinder Percent Stacked.
        /// </summary>
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartCylinderPercentStacked {
            get {
                // Cylinder has a Clustered and a Percent Stacked accessor here, but no plain
                // Stacked accessor is declared in this part of the class.
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartCylinderPercentStacked", resourceCulture);
            }
        }
    }
}
