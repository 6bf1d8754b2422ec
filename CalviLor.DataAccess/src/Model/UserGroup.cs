/*
 * Maps the dbo.UserGroup table for LINQ to SQL as a group keyed by idGruppo, together with the
 * users whose Gruppo column matches it. The EntitySet created in the constructor calls attach_User
 * or detach_User whenever a user enters or leaves it, so each User's UserGroup reference stays in
 * step with the set.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// A user group, the other end of the UserGroup_User association (tabUtenti.Gruppo).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserGroup")]
    public class UserGroup
    {
        private int _idGruppo;

        private EntitySet<User> _User;

        public UserGroup()
        {
            // The set has to exist from construction, because the User setter assigns into it
            // instead of replacing it.
            this._User = new EntitySet<User>(new Action<User>(this.attach_User), new Action<User>(this.detach_User));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idGruppo", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int idGruppo
        {
            get
            {
                return this._idGruppo;
            }
            set
            {
                if ((this._idGruppo != value))
                {
                    this._idGruppo = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroup_User", Storage="_User", ThisKey="idGruppo", OtherKey="Gruppo")]
        public EntitySet<User> User
        {
            get
            {
                return this._User;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object, so
                // detach_User runs for each removed user and attach_User for each added one.
                this._User.Assign(value);
            }
        }

        private void attach_User(User entity)
        {
            entity.UserGroup = this;
        }

        private void detach_User(User entity)
        {
            entity.UserGroup = null;
        }
    }
}
