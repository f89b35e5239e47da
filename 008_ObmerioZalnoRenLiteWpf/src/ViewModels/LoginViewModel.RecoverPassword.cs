using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;

public partial class LoginViewModel
{
    /// <summary>
    /// The program keeps no mail or recovery service for passwords: a user's password is reset by an
    /// administrator in the user screens, so recovery tells the user so on the login form.
    /// </summary>
    private Task ExecuteRecoverPassCommand(string userName, string email)
    {
        ErrorMessage = "* Ask an administrator to reset your password";
        return Task.CompletedTask;
    }
}
