/*
 * Settings page view model for grid layout options, stored under the "LayoutSettings" key through
 * userSettingsManager. The constructor starts with a fresh model. LoadFromSettings replaces it
 * with the stored object, or with a new default when none is stored, and SaveSettings writes the
 * current Model back. InitializeAsync builds the two search panel option lists before running the
 * base initialization, and until then both list properties return null.
 */
using DevExpress.Xpf.Grid;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Wpf.ViewModels
{
    public class LayoutSettingsViewModel : SimpleViewModel<LayoutSettingsModel>, ISettingsViewModel
    {
        private IReadOnlyList<SimpleMenuItem> searchPanelHorizontalAlignmentItems;
        private IReadOnlyList<SimpleMenuItem> searchPanelPositionItems;

        public LayoutSettingsViewModel()
        {
            Model = new LayoutSettingsModel();
        }

        public override async Task InitializeAsync()
        {
            // Headers are read from L at this moment, so the lists reflect the language that is
            // active at initialization.
            searchPanelHorizontalAlignmentItems = CreateSearchPanelHorizontalAlignmentItems();
            searchPanelPositionItems = CreateSearchPanelPositionItems();
            await base.InitializeAsync();
        }

        public void LoadFromSettings()
        {
            // The key must match the one used in SaveSettings, or saved layouts are not found
            // again.
            var settings = userSettingsManager.GetObject<LayoutSettingsModel>("LayoutSettings", new LayoutSettingsModel());
            Model = settings;
        }

        public void SaveSettings()
        {
            userSettingsManager.SetObject("LayoutSettings", Model);
        }

        public IReadOnlyList<SimpleMenuItem> SearchPanelHorizontalAlignmentItems => searchPanelHorizontalAlignmentItems;
        public IReadOnlyList<SimpleMenuItem> SearchPanelPositionItems => searchPanelPositionItems;

        /// <summary>
        /// Builds four items, one per alignment member. Each Key is the enum member name and each
        /// Header is looked up under "SearchPanelHorizontalAlignment_" plus that name. For example,
        /// Key "Left" gets its header from "SearchPanelHorizontalAlignment_Left".
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> CreateSearchPanelHorizontalAlignmentItems()
        {
            return
            [
                new SimpleMenuItem { Key = nameof(SearchPanelHorizontalAlignment.Left), Header = L[$"SearchPanelHorizontalAlignment_{nameof(SearchPanelHorizontalAlignment.Left)}"] },
                new SimpleMenuItem { Key = nameof(SearchPanelHorizontalAlignment.Center), Header = L[$"SearchPanelHorizontalAlignment_{nameof(SearchPanelHorizontalAlignment.Center)}"] },
                new SimpleMenuItem { Key = nameof(SearchPanelHorizontalAlignment.Right), Header = L[$"SearchPanelHorizontalAlignment_{nameof(SearchPanelHorizontalAlignment.Right)}"] },
                new SimpleMenuItem { Key = nameof(SearchPanelHorizontalAlignment.Stretch), Header = L[$"SearchPanelHorizontalAlignment_{nameof(SearchPanelHorizontalAlignment.Stretch)}"] },
            ];
        }

        /// <summary>
        /// Follows the same pattern with the prefix "SearchPanelPosition_" and two items, Default
        /// and OverGroupPanel.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> CreateSearchPanelPositionItems()
        {
            return
            [
                new SimpleMenuItem { Key = nameof(SearchPanelPosition.Default), Header = L[$"SearchPanelPosition_{nameof(SearchPanelPosition.Default)}"] },
                new SimpleMenuItem { Key = nameof(SearchPanelPosition.OverGroupPanel), Header = L[$"SearchPanelPosition_{nameof(SearchPanelPosition.OverGroupPanel)}"] },
            ];
        }
    }
}
