/*
 * Maps one row of dbo.PIZ_tabDettaglioStampaMenu to an object for LINQ to SQL, which reads and
 * writes each column through the private field named in Storage rather than through the property.
 * idTestata links the row to its header only as a plain number, with no association member, so
 * reaching the header takes a join or a second lookup.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// One dish of a printed menu (header idTestata). The price is stored as text.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabDettaglioStampaMenu")]
    public class PIZ_tabDettaglioStampaMenu
    {
        private int _id;

        private int _idTestata;

        private System.Nullable<int> _idPietanza;

        private System.Nullable<int> _ordine;

        private string _prezzo;

        public PIZ_tabDettaglioStampaMenu()
        {
        }

        /// <summary>
        /// id is the only key member and has no IsDbGenerated flag, so LINQ to SQL uses the value
        /// set on the object as the row's identity and sends it on insert; a new row left at 0
        /// collides with any other new row left at 0.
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
                // The comparison only skips storing an equal value; the setter raises no event, so
                // nothing is told that the value changed.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestata", DbType="Int NOT NULL")]
        public int idTestata
        {
            get
            {
                return this._idTestata;
            }
            set
            {
                if ((this._idTestata != value))
                {
                    this._idTestata = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPietanza", DbType="Int")]
        public System.Nullable<int> idPietanza
        {
            get
            {
                return this._idPietanza;
            }
            set
            {
                if ((this._idPietanza != value))
                {
                    this._idPietanza = value;
                }
            }
        }

        /// <summary>
        /// ordine can be null; in a SQL Server query that sorts on it, null rows come before every
        /// numbered row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordine", DbType="Int")]
        public System.Nullable<int> ordine
        {
            get
            {
                return this._ordine;
            }
            set
            {
                if ((this._ordine != value))
                {
                    this._ordine = value;
                }
            }
        }

        /// <summary>
        /// Because the price is text of up to 50 characters, a value such as 7,50 or 7.50 becomes a
        /// number only through a parse, and the reader chooses the culture for that parse; null is
        /// allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prezzo", DbType="NVarChar(50)")]
        public string prezzo
        {
            get
            {
                return this._prezzo;
            }
            set
            {
                if ((this._prezzo != value))
                {
                    this._prezzo = value;
                }
            }
        }
    }
}
