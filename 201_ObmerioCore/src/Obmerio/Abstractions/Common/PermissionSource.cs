/*
 * Single shared instance that grants a permission key only when three things hold: a license is
 * loaded, its ValidityStatus is "Valid", and the current user is authenticated and has that key
 * mapped to true. The indexer exposes HasPermission to bindings. Setting CurrentUser or calling
 * NotifyPropertyChanged raises PropertyChanged with an empty name, which tells listeners to
 * re-read every indexed permission.
 */
using Obmerio.Core.Common;
using Obmerio.Protector;
using System.ComponentModel;


namespace Obmerio.Abstractions.Common
{

    public sealed class PermissionSource : INotifyPropertyChanged
    {
        private static readonly PermissionSource instance = new();
        public static PermissionSource Instance => instance;

        private ICurrentUser? currentUser;

        public ICurrentUser CurrentUser
        {
            get => currentUser;
            set
            {
                currentUser = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        public void NotifyPropertyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Each failed check returns false. An unknown key is treated as denied instead of
        /// throwing.
        /// </summary>
        public bool HasPermission(string key)
        {
            if (Obmerio.Protector.LicenseManager.Current == null) return false;
            if (Obmerio.Protector.LicenseManager.CurrentLicenseInfo == null) return false;
            if (Obmerio.Protector.LicenseManager.CurrentLicenseInfo.ValidityStatus != "Valid") return false;

            if (currentUser == null) return false;
            if (!currentUser.IsAuthenticated) return false;
            if (!currentUser.Permissions.ContainsKey(key)) return false;

            if (currentUser.Permissions[key]) return true;
            return false;
        }

        public bool this[string key] => HasPermission(key);

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
