/*
 * Maps one key/value row of dbo.Setting for LINQ to SQL: the text key is the primary key, and the
 * value is nullable text that each reader converts to the type it needs.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// A setting: descrizione is the key (SettingKey string value), Valore its text.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Setting")]
    public class Setting
    {
        private string _descrizione;

        private string _Valore;

        public Setting()
        {
        }

        /// <summary>
        /// CanBeNull=false together with NOT NULL means a Setting whose key is null cannot be
        /// stored, and a key longer than 255 characters does not fit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizione", DbType="NVarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string descrizione
        {
            get
            {
                return this._descrizione;
            }
            set
            {
                if ((this._descrizione != value))
                {
                    this._descrizione = value;
                }
            }
        }

        /// <summary>
        /// A null Valore and an empty one are different values, so readers must handle both.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valore", DbType="NVarChar(255)")]
        public string Valore
        {
            get
            {
                return this._Valore;
            }
            set
            {
                if ((this._Valore != value))
                {
                    this._Valore = value;
                }
            }
        }
    }
}
