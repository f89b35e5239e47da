/*
 * Backs the login form. It holds the entered user name and SecureString password, and enables the
 * Login command only while both look filled in. On Login it asks the user repository to
 * authenticate. On success it installs a principal on the current thread and hides the view; on
 * failure it sets an error text. The repository is resolved from HostManager on every access
 * rather than held in a field.
 */
using Obmerio.Core.Data;
using DevExpress.Mvvm;

using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Wpf.Views;

using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;


namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;

public partial class LoginViewModel : Obmerio.Core.ViewModels.BindableBase
{
    private IUserRepository userDataService => HostManager.GetRequiredService<IUserRepository>();

    public LoginViewModel()
    {
        Login = new AsyncCommand(OnLogin, CanLogin);

        RecoverPassword = new AsyncCommand(() => ExecuteRecoverPassCommand("", ""));
    }

    private string _username;
    public string UserName
    {
        get { return _username; }
        set { SetProperty(ref _username, value, "UserName"); }
    }

    private SecureString _password;
    public SecureString Password
    {
        get { return _password; }
        set { SetProperty(ref _password, value, "Password"); }
    }

    private string _errorMessage;
    public string ErrorMessage
    {
        get { return _errorMessage; }
        set { SetProperty(ref _errorMessage, value, "ErrorMessage"); }
    }

    /// <summary>
    /// Starts true; OnLogin switches it to false only after a successful authentication.
    /// </summary>
    private bool _isViewVisible = true;
    public bool IsViewVisible
    {
        get { return _isViewVisible; }
        set
        {
            SetProperty(ref _isViewVisible, value, "IsViewVisible");
        }
    }

    public ICommand Login { get; }
    public ICommand RecoverPassword { get; }
    public ICommand ShowPassword { get; }
    public ICommand RememberPassword { get; }

    /// <summary>
    /// Example: UserName "ab" with any password gives false, while "abc" with a one-character
    /// password gives true; AsyncCommand uses this result to decide whether Login can execute.
    /// </summary>
    private bool CanLogin()
    {
        if (string.IsNullOrWhiteSpace(UserName)
            || UserName.Length < 3
            || Password == null
            || Password.Length < 1)
        {
            return false;
        }

        return true;
    }


    private async Task OnLogin()
    {
        (await userDataService.AuthenticateUserAsync(new NetworkCredential(UserName, Password))).TryGetData(out var result);
        // TryGetData writes the authentication outcome into result, and only a true outcome sets
        // the principal and hides the view.
        if (result)
        {
            // Set principal
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(UserName), null);

            // Set IsAuthernticated = true
            IsViewVisible = false;
        }
        else
        {
            ErrorMessage = "* Invalid username or password";
        }
    }
}
