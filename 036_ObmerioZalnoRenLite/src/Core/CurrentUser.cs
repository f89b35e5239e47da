/*
 * Keeps the signed-in user's identity, permissions and entity properties as bindable state, and
 * raises events when login succeeds, fails or the user logs out. Login checks the credential
 * through the user data service, stamps the last login date, then calls LoadCurrentUserData, which
 * looks the user up by the UserName already set. That load rebuilds the Permissions and Properties
 * dictionaries in place and raises change notifications for them. OnLogout clears that shared
 * state and raises Logout.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.Wpf.Primitives.Helpers;
using System.Net;
using System.Reflection;
using static Obmerio.Wpf.Resources.WpfResourcesProvider;

namespace Obmerio.ZalnoRen.Lite.Core;
public class CurrentUser : BindableBase, ICurrentUser
{
    public event EventHandler LoginSuccess;
    public event MessageEventHandler LoginFailed;
    public event EventHandler Logout;
    /// <summary>
    /// Both data services come from the constructor and are used for authentication, user lookup,
    /// update and permission loading.
    /// </summary>
    IUserDataService userDataService;
    private readonly IUserPermissionDataService userPermissionDataService;
    private int? id;
    private string username;
    private string displayName;
    /// <summary>
    /// Maps a permission name to whether it is allowed; it is filled from the permission records
    /// that match the user's Id.
    /// </summary>
    private Dictionary<string, bool> permissions = new();
    private byte[] profilePicture;
    private bool isAuthenticated;
    /// <summary>
    /// Holds the value of each readable property of the loaded user entity, keyed by property name,
    /// except UserPermissions.
    /// </summary>
    private Dictionary<string, object> properties = new Dictionary<string, object>();
    public int? Id
    {
        get => id;
        set => SetProperty(ref id, value);
    }
    public string UserName
    {
        get => username;
        set => SetProperty(ref username, value);
    }
    public string DisplayName
    {
        get => displayName;
        set => SetProperty(ref displayName, value);
    }
    public byte[] ProfilePicture
    {
        get => profilePicture;
        set => SetProperty(ref profilePicture, value);
    }
    public bool IsAuthenticated
    {
        get => isAuthenticated;
        set => SetProperty(ref isAuthenticated, value);
    }
    public Dictionary<string, bool> Permissions
    {
        get => permissions;
        set => SetProperty(ref permissions, value);
    }

    public Dictionary<string, object> Properties
    {
        get => properties;
        set => SetProperty(ref properties, value);
    }
    /// <summary>
    /// Translation lookup used to build the invalid-user message in Login.
    /// </summary>
    private static ITranslationSource L = TranslationSource.Instance;
    public CurrentUser(IUserDataService userDataService, IUserPermissionDataService userPermissionDataService)
    {
        this.userDataService = userDataService;
        this.userPermissionDataService = userPermissionDataService;
    }

    /// <summary>
    /// Looks the user up by the current UserName, so UserName must be set before this is called.
    /// Nothing changes if the lookup result has no data. An exception is thrown only when the
    /// lookup reports data but the entity is null.
    /// </summary>
    public async Task LoadCurrentUserData()
    {
        var userData = await userDataService.GetByUserNameAsync(UserName);
        if (userData.TryGetData(out UserEntity userEntity))
        {
            if (userEntity is not null)
            {
                Id = userEntity.Id;
                UserName = userEntity.UserName;
                DisplayName = userEntity.FullName;
                ProfilePicture = userEntity.UserPicture;
                // The dictionary is cleared and refilled in place, so SetProperty never runs for
                // it; the explicit notifications below tell bindings about the change.
                this.permissions.Clear();
                var permissionData = await userPermissionDataService.GetAllAsync();
                if (permissionData.TryGetData(out var ups)) {
                    // Records for other users and records with blank names are skipped. If two
                    // records share a name, the later one wins because the indexer overwrites.
                    foreach (var up in ups.Where(p => p.UserId == userEntity.Id && !string.IsNullOrWhiteSpace(p.Name)))
                    {
                        this.permissions[up.Name] = up.IsAllowed;
                    }
                    PermissionSource.Instance.NotifyPropertyChanged();

                    // Properties are rebuilt only when permission loading returns data; otherwise
                    // the previous values remain.
                    this.properties.Clear();
                    foreach (var pi in userEntity.GetType().GetProperties())
                    {
                        if (pi.CanRead && pi.Name != "UserPermissions")
                        {
                            this.properties.Add(pi.Name, pi.GetValue(userEntity));
                        }
                    }
                    OnPropertyChanged("Permissions");
                    OnPropertyChanged("Properties");
                }
            }
            else
            {
                throw new Exception("Cant load User data");
            }
        }
    }
    /// <summary>
    /// Resets identity fields, with Id becoming null. The dictionaries are emptied in place without
    /// change notifications, then Logout is raised.
    /// </summary>
    public async Task OnLogout()
    {
        this.Id = default;
        this.UserName = "";
        this.DisplayName = "";
        this.IsAuthenticated = false;
        this.Properties.Clear();
        this.Permissions.Clear();
        Logout?.Invoke(this, EventArgs.Empty);
        await Task.CompletedTask;
    }
    /// <summary>
    /// Raises no event when the authentication result carries no data. If the credential is
    /// rejected, LoginFailed gets the translated message. Any exception during the update or load
    /// is passed to LoginFailed as well.
    /// </summary>
    public async Task Login(NetworkCredential networkCredential)
    {
        var isValid = await userDataService.AuthenticateUserAsync(networkCredential);
        if (isValid.TryGetData(out bool isAuthValid))
        {
            if (isAuthValid)
            {
                try
                {
                    // UserName is set first because LoadCurrentUserData looks the user up by it.
                    this.UserName = networkCredential.UserName;
                    this.IsAuthenticated = true;

                    var user = await userDataService.GetByUserNameAsync(networkCredential.UserName);
                    if (user.TryGetData(out UserEntity userData))
                    {
                        if (userData is not null)
                        {
                            userData.LastLoginDate = DateTime.Now;
                            var userDataResult = await userDataService.UpdateAsync(userData.Id, userData);
                            userDataResult.TryEnsureSuccess();
                            await this.LoadCurrentUserData();
                            // LoginSuccess is raised one second after the data has loaded.
                            await Task.Delay(1000);
                            LoginSuccess?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoginFailed?.Invoke(this, new MessageEventArgs(ex));
                }
            }
            else
            {
                LoginFailed?.Invoke(this, new MessageEventArgs(MessageTypes.Error, L["InvalidUserMessage"]));
            }
        }
    }
}
