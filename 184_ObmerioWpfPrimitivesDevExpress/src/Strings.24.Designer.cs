namespace Obmerio.Wpf.Primitives.DevExpress
{
    public partial class Strings
    {
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayExpandCollapsButtons
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayExpandCollapsButtons", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayFieldCaptionsFilterDropDowns
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayFieldCaptionsFilterDropDowns", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayFieldList
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayFieldList", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayItemLabelsWhenNoFieldsInValuesArea
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayItemLabelsWhenNoFieldsInValuesArea", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayItemsNoDataColumns
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayItemsNoDataColumns", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayItemsNoDataRows
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayItemsNoDataRows", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayPropertiesInTooltips
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayPropertiesInTooltips", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayShowValuesRow
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayShowValuesRow", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplaySortAToZ
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplaySortAToZ", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplaySortInDataSourceOrder
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplaySortInDataSourceOrder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableFormTitle
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatAutofitColumnWidths
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatAutofitColumnWidths", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatCharacters
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatCharacters", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatColumn
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatColumn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatEmptyCellsShow
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatEmptyCellsShow", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatErrorValuesShow
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatErrorValuesShow", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatFormat
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatFormat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatIndentRowLabels
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatIndentRowLabels", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatLayout
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatLayout", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatMergeAndCenterCells
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatMergeAndCenterCells", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatPreserveCellFormatting
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatPreserveCellFormatting", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatReportFilterArea
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatReportFilterArea", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatReportFilterFields
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatReportFilterFields", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableLayoutAndFormatRow
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatRow", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableName
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableName", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTablePrintingExpandCollapseButtonDisplayedPivotTable
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTablePrintingExpandCollapseButtonDisplayedPivotT" +
                        "able", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTablePrintingPrint
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTablePrintingPrint", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTablePrintingRepeatRowLabels
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTablePrintingRepeatRowLabels", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTablePrintingSetPrintTitles
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTablePrintingSetPrintTitles", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabAltText
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabAltText", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabData
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabData", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabDisplay
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabDisplay", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabLayoutAndFormat
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabLayoutAndFormat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabPrinting
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabPrinting", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTabTotalsAndFilters
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTabTotalsAndFilters", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersColumnsGrandTotals
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersColumnsGrandTotals", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersFilters
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersFilters", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersGrandTotals
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersGrandTotals", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersMultipleFilters
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersMultipleFilters", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersRowGrandTotals
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersRowGrandTotals", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersSorting
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersSorting", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersSubtotalPageItems
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersSubtotalPageItems", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableTotalsAndFiltersUseCustomList
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableTotalsAndFiltersUseCustomList", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineGroupFormColumns
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineGroupFormColumns", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineGroupFormRows
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineGroupFormRows", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormApplyStylesButton
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormApplyStylesButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormAutomaticStyles
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormAutomaticStyles", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormCreateButton
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormCreateButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormDirection
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormDirection", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormSummaryColumns
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormSummaryColumns", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormSummaryRows
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormSummaryRows", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSettingFormTitle
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSettingFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormAddSubtotalTo
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormAddSubtotalTo", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormAtEachChangeIn
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormAtEachChangeIn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormPageBreakBetweenGroups
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormPageBreakBetweenGroups", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormRemoveAll
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormRemoveAll", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormReplaceCurrentSubtotal
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormReplaceCurrentSubtotal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormSubtotal
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormSubtotal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormSummaryBelowData
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormSummaryBelowData", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_OutlineSubtotalFormUseFunction
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OutlineSubtotalFormUseFunction", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageMarginsDrawingControl
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageMarginsDrawingControl", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormChartBlackAndWhite
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormChartBlackAndWhite", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormChartPrintingQuality
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormChartPrintingQuality", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterAlignWithPageMargins
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterAlignWithPageMargins", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterCustomHeaderFooter
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterCustomHeaderFooter", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterDifferentFirstPage
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterDifferentFirstPage", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterDifferentOddAndEvenPages
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterDifferentOddAndEvenPages", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterFooter
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterFooter", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterHeader
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterHeader", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormHeaderFooterScaleWithDocument
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormHeaderFooterScaleWithDocument", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginBottom
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginBottom", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginCenterOnPage
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginCenterOnPage", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginFooter
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginFooter", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginHeader
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginHeader", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginHorizontally
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginHorizontally", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginLeft
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginLeft", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginRight
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginRight", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginTop
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginTop", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormMarginVertically
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormMarginVertically", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageAdjustTo
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageAdjustTo", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageFirstPageNumber
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageFirstPageNumber", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageFitTo
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageFitTo", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageLandscapeOrienation
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageLandscapeOrienation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageNormalSizeScaling
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageNormalSizeScaling", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageOrienation
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageOrienation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePagesWideBy
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePagesWideBy", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePaperSize
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePaperSize", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePortraitOrienation
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePortraitOrienation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePrint
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePrint", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePrintPreview
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePrintPreview", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPagePrintQuality
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPagePrintQuality", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageScaling
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageScaling", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormPageTall
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormPageTall", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetBlackAndWhite
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetBlackAndWhite", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetCellErrorAs
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetCellErrorAs", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetColumnsToRepeat
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetColumnsToRepeat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetComments
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetComments", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetDownThanOver
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetDownThanOver", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetDraftQuality
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetDraftQuality", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetGridlines
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetGridlines", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetOverThanDown
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetOverThanDown", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetPageOrder
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetPageOrder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetPrint
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetPrint", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetPrintArea
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetPrintArea", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetPrintTitles
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetPrintTitles", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetRowAndColumnHeadings
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetRowAndColumnHeadings", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormSheetRowsToRepeat
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormSheetRowsToRepeat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTabChart
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTabChart", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTabHeaderFooter
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTabHeaderFooter", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTabMargins
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTabMargins", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTabPage
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTabPage", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTabSheet
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTabSheet", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PageSetupFormTitle
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PageSetupFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasswordRequestLabel
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasswordRequestLabel", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasswordRequestPassword
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasswordRequestPassword", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasswordRequestTitle
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasswordRequestTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasteSpecialFormPasteAs
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasteSpecialFormPasteAs", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasteSpecialFormSkipBlanks
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasteSpecialFormSkipBlanks", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasteSpecialFormTitle
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasteSpecialFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PasteSpecialLocalFormPaste
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PasteSpecialLocalFormPaste", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemAdd
        {
            get
            {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemAdd", resourceCulture);
            }
        }
    }
}
