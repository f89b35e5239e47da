/*
 * Drives a quick-login screen where a user is picked from a list and the password is typed with
 * on-screen keys. The constructor gets the current-user service and starts loading active users
 * without waiting. It then creates the commands and hooks up the login events. Picking a user
 * copies its name into UserName. Each key press either appends one character to the password,
 * clears it, or tries to log in. The login itself is handed to the current-user service, and a
 * failure message from it is shown through the message service.
 */
using System.Collections.ObjectModel;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.Wpf.Abstractions.Services;
using DevExpress.Mvvm;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using System.Net;


namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;
public class QuickLoginViewModel : Obmerio.Core.ViewModels.BindableBase, ILoginViewModel
{

    string _username;
    string _password;
    string _errorMessage;
    ObservableCollection<UserDto> userNames;
    /// <summary>
    /// Services are resolved from the host on each access.
    /// </summary>
    private IMessageService messageService => HostManager.GetRequiredService<IMessageService>();
    private IUserAppService userDataService => HostManager.GetRequiredService<IUserAppService>();
    public ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    public string UserName
    {
        get => _username;
        set => SetProperty(ref _username, value);
    }

    public string Password
    {
        get => _password;
        set => SetProperty(ref _password, value);
    }

    public string ErrorMessage
    {
        get => _errorMessage;
        set => SetProperty(ref _errorMessage, value);
    }

    public string Title
    {
        get { return L["QuickLoginTitle"]; }
    }

    public ObservableCollection<UserDto> UserNames
    { get => userNames; set => userNames = value; }


    UserDto selectedUser;
    public UserDto SelectedUser
    {
        get
        {
            return selectedUser;

        }
        set
        {
            selectedUser = value;
            // A null selection also clears UserName.
            this.UserName = selectedUser?.UserName;
        }
    }
    public void SetSelectedUserNull()
    {
        SelectedUser = null;
    }
    public IAsyncCommand Login { get; }
    public IAsyncCommand KeyPressed { get; }



    bool isLoading;
    public bool IsLoading
    {
        get
        {
            return isLoading;
        }
        set
        {
            SetProperty(ref isLoading, value);
        }
    }
    /// <summary>
    /// This default text is replaced in the constructor with the translated one.
    /// </summary>
    public string DbConnectionErrorMessage = "Bağlantı yada veritabanı sorunu";
    public QuickLoginViewModel()
    {
        // Set here because the event subscriptions below go through CurrentUser.
        currentUser = HostManager.GetRequiredService<ICurrentUser>();

        lock (this)
        {
            // LoadUsers is async void, so the constructor goes on once the first await yields.
            LoadUsers();
        }

        Login = new AsyncCommand(OnLogin, CanLogin);
        KeyPressed = new AsyncCommand<object>(OnKeyPressed);


        DbConnectionErrorMessage = L["DbConnectionErrorMessage"];

        CurrentUser.LoginSuccess += (s, e) =>
        {
        };

        CurrentUser.LoginFailed += (s, m) =>
        {
            messageService.Show(m);
        };
    }

    private async void LoadUsers()
    {
        IsLoading = true;
        var userList = await userDataService.GetActiveUsersAsync();
        // On failure the list becomes empty and loading ends.
        if (!userList.TryEnsureSuccess(out var userlistDb))
        {
            UserNames = new ObservableCollection<UserDto>();
            IsLoading = false;
            return;
        }
        ObservableCollection<UserDto> _userNames = new ObservableCollection<UserDto>();
        foreach (var item in userlistDb)
        {
            _userNames.Add(item);
        }
        UserNames = _userNames;
        // Raised by hand because the UserNames setter sends no change notice.
        OnPropertyChanged("UserNames");
        IsLoading = false;
    }


    private bool CanLogin()
    {
        // For example, "ab" with password "1" allows login, but "a" or an empty password does not.
        if (string.IsNullOrWhiteSpace(UserName) || UserName.Length < 2 || (Password == null || Password.Length < 1)) return false;
        else return true;
    }

    private async Task OnLogin()
    {
        IsLoading = true;
        // The result comes back through LoginSuccess or LoginFailed.
        await CurrentUser.Login(new NetworkCredential(UserName, Password));
        IsLoading = false;
    }
    ICurrentUser currentUser;
    public ICurrentUser CurrentUser
    {
        get
        {
            return currentUser;
        }
        set
        {
            currentUser = value;
            OnPropertyChanged(nameof(CurrentUser));
        }
    }
    private async Task OnKeyPressed(object p)
    {
        // The parameter is a key label: "Login" submits, "Del" clears the whole password, and any
        // other label adds its first character.
        if ((string)p == "Login")
        {
            if (CanLogin())
                await OnLogin();
        }
        else if ((string)p == "Del")
        {
            // The field is written directly, so the change notice is raised by hand.
            _password = "";
            OnPropertyChanged(nameof(Password));
        }
        else
        {
            // If the password is null, pressing "7" yields "7".
            _password += ((string)p)[0];
            OnPropertyChanged(nameof(Password));
        }
    }

    public void SetPasswordNull()
    {
        // Going through the property raises a change notice, and CanLogin then returns false.
        this.Password = null;
    }
}
