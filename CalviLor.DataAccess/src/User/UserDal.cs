/*
 * Wraps DataContext queries for users and maps each result row into Model.User, keeping the id,
 * name, password and group. Single-user lookups take the first returned row and give null when
 * none comes back, while the list methods materialize every row. GetAuthorizationFor combines the
 * user's group with the operation table to report which operations that group has enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviLor.DataAccess.Model;

namespace CalviLor.DataAccess.User
{
    public sealed class UserDal : AbstractDal, IUserDal
    {
        public List<Model.User> GetUsers() 
        {
            return DataContext.GetUsers().Select(user => new Model.User{
                IDUtente = user.idUtente,
                Nome = user.nome,
                Pwd = user.pwd,
                Gruppo = user.Gruppo
            }).ToList();
        }

        /// <summary>
        /// Uses the same mapping as the parameterless overload, but over the rows returned by the
        /// isWeb-filtered call.
        /// </summary>
        public List<Model.User> GetUsers(bool isWeb)
        {
            return DataContext.GetUsersByIsWebFlag(isWeb).Select(user => new Model.User
            {
                IDUtente = user.idUtente,
                Nome = user.nome,
                Pwd = user.pwd,
                Gruppo = user.Gruppo
            }).ToList();
        }

        public Model.User GetUser(string username, string password)
        {
            return DataContext.GetUserByUsernamePassword(username, password)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.PWD, Gruppo = user.Gruppo})
                .FirstOrDefault();                      
        }

        public Model.User GetNonWebUser(string username, string password)
        {
            return DataContext.GetNonWebUserByUsernamePassword(username, password)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.PWD, Gruppo = user.Gruppo })
                .FirstOrDefault();  
        }

        public Model.User GetUserByToken(string token)
        {
            return DataContext.GetUserByToken(token)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.PWD, Gruppo = user.Gruppo })
                .FirstOrDefault();  
        }

        public Model.User GetUser(string username)
        {
            return DataContext.GetUser(username)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.PWD, Gruppo = user.Gruppo })
                .FirstOrDefault();                      
        }

        public string GetUsername(int userId)
        {
            // Returns only the name, or null when no row matches the id.
            return DataContext.GetUsername(userId).Select(user => user.Nome).FirstOrDefault();
        }

        public Model.User Insert(string username, string password, int groupId)
        {
            // The created user is read from the rows this call returns, or is null when it returns
            // none.
            return DataContext
                .UserInsert(username, password, groupId, true)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.pwd, Gruppo = user.Gruppo })
                .FirstOrDefault();
        }

        public Model.User Update(int userId, string password)
        {
            return DataContext
                .UserUpdate(userId, password)
                .Select(user => new Model.User { IDUtente = user.idUtente, Nome = user.Nome, Pwd = user.pwd, Gruppo = user.Gruppo })
                .FirstOrDefault();
        }

        public List<Authorization> GetAuthorizationFor(int userId)
        {
            // Single throws when no user has this id or when several do, and Value below throws
            // when that user's group is null.
            var userGroupId = DataContext.Users
                .Where(user => user.IDUtente == userId)
                .Select(user => user.Gruppo)
                .Single();

            var groupAuth = DataContext.Authorization.Where(auth => auth.IDGruppo == userGroupId.Value);

            // This is an inner join on operation code, so operations with no authorization row for
            // the group are left out rather than reported as disabled.
            var userAuthorization = DataContext.UserOperation.Join(
                groupAuth,
                operation => operation.CodiceOP, 
                userPermission => userPermission.CodiceOperazione, 
                (operation, userPermission) => new Authorization(operation.CodiceOP, userPermission != null && userPermission.Abilita.HasValue && userPermission.Abilita.Value)
            );

            // The group filter and the join run only here, when ToList enumerates them.
            return userAuthorization.ToList();
        }
    }
}
