/*
 * Declares the contract for the signed-in user. Login and logout raise events, and the user's
 * identity, picture, permission flags and free-form properties are exposed as settable members.
 */
using System.Net;

namespace Obmerio.Core.Common
{
    public interface ICurrentUser
    {
        event EventHandler LoginSuccess;
        event MessageEventHandler LoginFailed;
        event EventHandler Logout;
        /// <summary>
        /// Nullable, so an implementation can leave the id unset.
        /// </summary>
        Nullable<int> Id { get; set; }
        string UserName { get; set; }
        string DisplayName { get; set; }
        byte[] ProfilePicture { get; set; }
        Dictionary<string, bool> Permissions { get; set; }
        Dictionary<string, object> Properties { get; set; }
        bool IsAuthenticated { get; set; }

        Task OnLogout();
        Task Login(NetworkCredential networkCredential);
        Task LoadCurrentUserData();
    }
}
