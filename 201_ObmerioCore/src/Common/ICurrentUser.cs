/*
 * Contract for the signed-in user: identity, display name, picture, permission flags keyed by
 * name, free-form properties, and login, logout and data-loading operations. Login outcomes arrive
 * through events, and LoginFailed carries a MessageEventArgs that describes the failure.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

/// <summary>
/// Common interface for the CurrentUser class.
/// </summary>
public interface ICurrentUser
{
    Guid? Id { get; set; }
    string? UserName { get; set; }
    string? DisplayName { get; set; }
    byte[]? ProfilePicture { get; set; }
    Dictionary<string, bool> Permissions { get; set; }
    Dictionary<string, object?> Properties { get; set; }
    bool IsAuthenticated { get; set; }
    bool HasPermission(string key);
    Task OnLogout();
    Task Login(NetworkCredential networkCredential);
    Task LoadCurrentUserData();


    event EventHandler? LoginSuccess;
    event EventHandler? LoginComplete;
    event MessageEventHandler? LoginFailed;
    event EventHandler? Logout;

}
