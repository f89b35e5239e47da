/*
 * Keeps the signed-in user's identity, profile, permissions and a reflected copy of the user
 * record as bindable state, and drives login and logout. Login asks the user repository to
 * authenticate, then stamps the last login date, calls LoadCurrentUserData and raises the outcome
 * events. LoadCurrentUserData rebuilds the permission and property dictionaries in place and then
 * raises change notifications for both. OnLogout resets the same state. Permission checks go to
 * the shared PermissionSource, which is notified after every rebuild.
 */
using System.Net;
using Obmerio.Abstractions.Common;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.Primitives.Helpers;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

public class CurrentUser : BindableBase, ICurrentUser
{
    /// <summary>
    /// Repository used for authentication, lookup by user name and the last-login update.
    /// </summary>
    private IUserRepository userDataService;

    private readonly IUserPermissionRepository userPermissionDataService;

    private static ITranslationSource L = TranslationSource.Instance;

    private Guid? id;

    private string username;

    private string displayName;

    private byte[] profilePicture;

    private bool isAuthenticated;

    /// <summary>
    /// Permission name to allowed flag, filled by LoadCurrentUserData for the current user's Id.
    /// </summary>
    private Dictionary<string, bool> permissions=new();

    /// <summary>
    /// Property name to value, copied by reflection from the loaded user record.
    /// </summary>
    private Dictionary<string, object> properties = new();

    public event EventHandler LoginSuccess;

    public event MessageEventHandler LoginFailed;

    public event EventHandler LoginComplete;

    public event EventHandler Logout;

    public Guid? Id
    {
        get => id;
        set=> SetProperty(ref id, value);
    }

    public string UserName
    {
        get=> username;
        set=>SetProperty(ref username, value);
    }

    public string DisplayName
    {
        get=> displayName;
        set=> SetProperty(ref displayName, value);
    }

    public byte[] ProfilePicture
    {
        get=> profilePicture;
        set=> SetProperty(ref profilePicture, value);
    }

    public bool IsAuthenticated
    {
        get=> isAuthenticated;
        set=> SetProperty(ref isAuthenticated, value);
    }

    public Dictionary<string, bool> Permissions
    {
        get => permissions;
        set => SetProperty(ref permissions, value);
    }

    public Dictionary<string, object> Properties
    {
        get=> properties;
        set=> SetProperty(ref properties, value);
    }

    public CurrentUser(IUserRepository userDataService,IUserPermissionRepository userPermissionDataService)
    {
        this.userDataService = userDataService;
        this.userPermissionDataService = userPermissionDataService;
    }

    public async Task OnLogout()
    {
        Id = null;
        UserName = "";
        DisplayName = "";
        IsAuthenticated = false;
        // Clear mutates the dictionaries in place, so no PropertyChanged is raised for Properties
        // or Permissions here.
        Properties.Clear();
        Permissions.Clear();
        Logout?.Invoke(this, EventArgs.Empty);
        await Task.CompletedTask;
    }

    public async Task Login(NetworkCredential networkCredential)
    {
        // If the call returns no data, the method returns without raising any event, so
        // LoginComplete does not fire.
        if (!(await userDataService.AuthenticateUserAsync(networkCredential)).TryGetData(out bool result))
        {
            return;
        }

        if (result)
        {
            try
            {
                // Kullanıcı adı ve parolayla aktif login
                UserName = networkCredential.UserName;
                // Set before the record is fetched, so it remains true even if the lookup below
                // finds no user.
                IsAuthenticated = true;

                var userServerResponse = await userDataService.GetByUserNameAsync(networkCredential.UserName);
                // When no user record comes back, neither LoginSuccess nor LoginComplete is
                // raised.
                if (userServerResponse.TryGetData(out var user) && user != null)
                {
                    user.LastLoginDate = DateTime.Now;

                    (await userDataService.UpdateAsync(user.Id, user, true)).TryEnsureSuccess();
                    // LoadCurrentUserData looks the user up again by the UserName set above.
                    await LoadCurrentUserData();
                    // Waits one second before raising the success events.
                    await Task.Delay(1000);
                    LoginSuccess?.Invoke(this, EventArgs.Empty);
                    LoginComplete?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the update or the data load ends in LoginFailed followed by
                // LoginComplete.
                LoginFailed?.Invoke(this, new MessageEventArgs(ex));
                LoginComplete?.Invoke(this, EventArgs.Empty);
            }
        }
        else
        {
            // Pasif login: Kullanıcı var mı ve statüsü pasif mi?
            var userResponse = await userDataService.GetByUserNameAsync(networkCredential.UserName);
            if (userResponse.TryGetData(out var inactiveUser) && inactiveUser != null && inactiveUser.Password == networkCredential.Password)
            {
                // The status comparison ignores case, so "active" also counts as active. A
                // matching password with any other status gets the inactive-user message.
                if (!string.Equals(inactiveUser.UserStatu, "Active", StringComparison.OrdinalIgnoreCase))
                {
                    LoginFailed?.Invoke(this, new MessageEventArgs(MessageTypes.Warning, L["InactiveUserMessage"]));
                    LoginComplete?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            // Her iki durum da hatalı ise
            LoginFailed?.Invoke(this, new MessageEventArgs(MessageTypes.Warning, L["InvalidUserMessage"]));
            LoginComplete?.Invoke(this, EventArgs.Empty);
        }
    }

    public async Task LoadCurrentUserData()
    {
        // A failed lookup skips the whole reload silently. Only a successful lookup that returns
        // null throws.
        if ((await userDataService.GetByUserNameAsync(UserName)).TryGetData(out var user))
        {
            if (user != null)
            {
                Id = user.Id;
                UserName = user.UserName;
                DisplayName = user.FullName;
                ProfilePicture = user.UserPicture;
                // Cleared before the permission request, so if that request returns no data the
                // user keeps no permissions.
                permissions.Clear();

                var response = await userPermissionDataService.GetAllAsync();
                if(response.TryGetData(out var userPermissions))
                {

                    foreach (var userPermission in userPermissions.Where(p=>p.UserId==user.Id && !string.IsNullOrWhiteSpace(p.Name)))
                    {
                        // Indexer assignment means a repeated permission name keeps the last
                        // entry's IsAllowed value.
                        permissions[userPermission.Name]=userPermission.IsAllowed;
                    }

                    PermissionSource.Instance.NotifyPropertyChanged();

                    properties.Clear();

                    foreach (var item in user.GetType().GetProperties())
                    {
                        // UserPermissions is left out of the reflected copy.
                        if (item.CanRead && item.Name!="UserPermissions")
                        {
                            properties.Add(item.Name, item.GetValue(user));
                        }
                    }

                    // Needed because the dictionaries were changed in place rather than through
                    // the property setters.
                    OnPropertyChanged(nameof(Permissions));
                    OnPropertyChanged(nameof(Properties));
                }
            }
            else
            {
                throw new Exception("Cant load User data");
            }
        }
    }

    public bool HasPermission(string key)
    {
        return PermissionSource.Instance.HasPermission(key);
    }

}
