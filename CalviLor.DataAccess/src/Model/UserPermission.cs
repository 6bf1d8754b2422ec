/*
 * Maps rows of dbo.Authorization for LINQ to SQL. IDGruppo and CodiceOperazione together form a
 * composite primary key, so each group has at most one row per operation code. That row also holds
 * the nullable flag Abilita.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Row of ModelDataContext.Authorization: whether the user group IDGruppo may perform the operation
    /// CodiceOperazione.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Authorization")]
    public class UserPermission
    {
        private int _IDGruppo;

        private int _CodiceOperazione;

        private System.Nullable<bool> _Abilita;

        public UserPermission()
        {
        }

        /// <summary>
        /// LINQ to SQL reads both IsPrimaryKey columns as one composite key, which it uses for
        /// identity and for updates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDGruppo", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int IDGruppo
        {
            get
            {
                return this._IDGruppo;
            }
            set
            {
                if ((this._IDGruppo != value))
                {
                    this._IDGruppo = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceOperazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CodiceOperazione
        {
            get
            {
                return this._CodiceOperazione;
            }
            set
            {
                if ((this._CodiceOperazione != value))
                {
                    this._CodiceOperazione = value;
                }
            }
        }

        /// <summary>
        /// Abilita maps a nullable Bit column, so null is a third value, distinct from false, that
        /// readers of this flag must handle.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Abilita", DbType="Bit")]
        public System.Nullable<bool> Abilita
        {
            get
            {
                return this._Abilita;
            }
            set
            {
                // This is a lifted comparison of nullables: null against null counts as equal,
                // while null against false counts as different, so a change from null to false is
                // stored.
                if ((this._Abilita != value))
                {
                    this._Abilita = value;
                }
            }
        }
    }
}
