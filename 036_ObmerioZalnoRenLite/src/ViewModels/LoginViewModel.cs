/*
 * Collects a user name and a SecureString password, keeps the Login command disabled until both
 * meet minimum lengths, then checks them through IUserDataService. On success it sets the thread
 * principal to the user name and clears IsViewVisible so the bound view can hide. On failure it
 * leaves the view visible and sets ErrorMessage.
 */
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using DevExpress.Mvvm;

using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;

namespace Obmerio.ZalnoRen.Lite.ViewModels;

public partial class LoginViewModel : Obmerio.Core.ViewModels.BindableBase
{
    #region Services

    /// <summary>
    /// Resolved from HostManager on every access instead of being stored, so each login attempt
    /// uses the instance the host returns at that moment.
    /// </summary>
    IUserDataService userDataService => HostManager.GetRequiredService<IUserDataService>();

    #endregion

    #region Properties

    private string _username;
    private SecureString _password;
    private string _errorMessage;
    private bool _isViewVisible = true;

    public string UserName
    {
        get => _username;
        set
        {
            SetProperty(ref _username, value);
        }
    }

    public SecureString Password
    {
        get => _password;
        set
        {
            SetProperty(ref _password, value);
        }
    }

    public string ErrorMessage
    {
        get => _errorMessage;
        set
        {
            SetProperty(ref _errorMessage, value);
        }
    }

    public bool IsViewVisible
    {
        get => _isViewVisible;
        set
        {
            SetProperty(ref _isViewVisible, value);
        }
    }

    #endregion

    #region Commands

    public ICommand Login { get; }
    public ICommand RecoverPassword { get; }
    public ICommand ShowPassword { get; }
    public ICommand RememberPassword { get; }

    #endregion

    public LoginViewModel()
    {
        // CanLogin is the can-execute check, so Login stays disabled while the input fails its
        // minimums.
        Login = new AsyncCommand(OnLogin, CanLogin);
        RecoverPassword = new AsyncCommand(() => ExecuteRecoverPassCommand("", ""));
    }

    /// <summary>
    /// Example: "ab" with any password fails on length. "abc" with a one-character password passes.
    /// An all-space name fails even if it is long.
    /// </summary>
    private bool CanLogin()
    {
        return
            !string.IsNullOrWhiteSpace(UserName) &&
            UserName.Length >= 3 &&
            Password is not null &&
            Password.Length >= 1;
    }

    /// <summary>
    /// The password stays a SecureString inside NetworkCredential. Only a true value from
    /// TryGetData's out parameter counts as success. Any other result shows the error text.
    /// </summary>
    private async Task OnLogin()
    {
        (await userDataService.AuthenticateUserAsync(new NetworkCredential(UserName, Password))).TryGetData(out bool userDataCurrent);
        if (userDataCurrent)
        {
            // The principal gets no roles, so IsInRole checks on it return false.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(UserName), null);
            IsViewVisible = false;
        }
        else
        {
            ErrorMessage = "* Invalid username or password";
        }
    }
}
