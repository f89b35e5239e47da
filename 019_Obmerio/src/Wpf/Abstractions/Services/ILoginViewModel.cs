/*
 * Lets callers clear the login view model's selected user and its password.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public interface ILoginViewModel
{
    void SetSelectedUserNull();

    void SetPasswordNull();
}
