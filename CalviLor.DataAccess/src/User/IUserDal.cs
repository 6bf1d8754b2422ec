/*
 * Reads users, optionally filtered by a web flag, and finds them by credentials, token or name.
 * Creates users, changes passwords and lists each user's authorizations.
 */
using CalviLor.DataAccess.Model;
using System.Collections.Generic;

namespace CalviLor.DataAccess.User
{
    public interface IUserDal : System.IDisposable
    {
        List<Model.User> GetUsers();
        List<Model.User> GetUsers(bool isWeb);
        Model.User GetUser(string username, string password);
        Model.User GetNonWebUser(string username, string password);
        Model.User GetUserByToken(string token);
        Model.User GetUser(string username);
        string GetUsername(int userId);
        Model.User Insert(string username, string password, int groupId);
        /// <summary>
        /// Update takes only the user id and a new password.
        /// </summary>
        Model.User Update(int userId, string password);
        List<Authorization> GetAuthorizationFor(int userId);
    }
}
