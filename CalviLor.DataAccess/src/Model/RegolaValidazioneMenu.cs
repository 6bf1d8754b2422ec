/*
 * Maps one row of dbo.RegolaValidazioneMenu for LINQ to SQL; each row links a menu header and a
 * category group by plain numbers and carries a limit. All four columns are NOT NULL, so an int
 * field that is never set is stored as 0 and an unset Quantita as 0.0.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// At most Quantita dishes of the category group idGruppoCategoria fit in the menu of the day
    /// idTestataMenu.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RegolaValidazioneMenu")]
    public class RegolaValidazioneMenu
    {
        private int _id;

        private int _idTestataMenu;

        private int _idGruppoCategoria;

        /// <summary>
        /// The limit is a double. For example, with a limit of 2.0 and three dishes, 3 &gt; 2.0 and
        /// the group is over its limit; small whole counts are exact in a double, so comparing them
        /// with the limit involves no rounding.
        /// </summary>
        private double _Quantita;

        public RegolaValidazioneMenu()
        {
        }

        /// <summary>
        /// The key is not marked IsDbGenerated, so each new rule needs a distinct id before it is
        /// inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// This holds the idTestata of a header; the mapping does not check that the header exists
        /// or that it is a menu of the day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestataMenu", DbType="Int NOT NULL")]
        public int idTestataMenu
        {
            get
            {
                return this._idTestataMenu;
            }
            set
            {
                if ((this._idTestataMenu != value))
                {
                    this._idTestataMenu = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idGruppoCategoria", DbType="Int NOT NULL")]
        public int idGruppoCategoria
        {
            get
            {
                return this._idGruppoCategoria;
            }
            set
            {
                if ((this._idGruppoCategoria != value))
                {
                    this._idGruppoCategoria = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantita", DbType="Float NOT NULL")]
        public double Quantita
        {
            get
            {
                return this._Quantita;
            }
            set
            {
                if ((this._Quantita != value))
                {
                    this._Quantita = value;
                }
            }
        }
    }
}
