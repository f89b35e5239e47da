/*
 * Holds the bindable state of the license management screen: the typed license text, the chosen
 * file path, the loaded license files with an info line, and a nested LicenseViewModel. Every
 * setter goes through SetProperty, and the file list can be refilled in place through
 * SetLoadedLicenseFiles.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Obmerio.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;

namespace Obmerio.Licensing.Wpf.ViewModels;

    public class LicenseManagementModel : BindableBase
    {
        private string licenseContentInput;
        public string LicenseContentInput
        {
            get => licenseContentInput;
            set => SetProperty(ref licenseContentInput, value);
        }
        private string selectedLicenseFilePath;
        public string SelectedLicenseFilePath
        {
            get => selectedLicenseFilePath;
            set => SetProperty(ref selectedLicenseFilePath, value);
        }
        /// <summary>
        /// Starts as an empty collection, so LoadedLicenseFiles is not null before the first
        /// refill.
        /// </summary>
        private ObservableCollection<LoadedLicenseFileItem> loadedLicenseFiles = [];
        public ObservableCollection<LoadedLicenseFileItem> LoadedLicenseFiles
        {
            get => loadedLicenseFiles;
            set => SetProperty(ref loadedLicenseFiles, value);
        }

        private string loadedLicenseInfoLine;
        public string LoadedLicenseInfoLine
        {
            get => loadedLicenseInfoLine;
            set => SetProperty(ref loadedLicenseInfoLine, value);
        }

        /// <summary>
        /// Refills the existing collection rather than assigning a new one, so bindings that hold
        /// this instance see a Clear and then one Add per item. If items is empty, the list ends up
        /// empty. If items is null, the foreach throws after the list has already been cleared. If
        /// items enumerates LoadedLicenseFiles itself, the collection is cleared first, so the list
        /// stays empty.
        /// </summary>
        public void SetLoadedLicenseFiles(IEnumerable<LoadedLicenseFileItem> items)
        {
            LoadedLicenseFiles.Clear();
            foreach (var it in items)
            {
                LoadedLicenseFiles.Add(it);
            }
        }

        private LicenseViewModel license;
        public LicenseViewModel License
        {
            get => license;
            set => SetProperty(ref license, value);
        }
    }
