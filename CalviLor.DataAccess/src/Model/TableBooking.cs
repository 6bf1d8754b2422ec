/*
 * Maps one row of dbo.TableBooking for LINQ to SQL: a booking number as key, the table it is for,
 * two optional moments, a name and notes. Both dates are nullable datetime columns; null means no
 * value, and any value that is set must fall within the SQL Server datetime range.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps one booking of a table. The booking is notified from dataNotifica on.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TableBooking")]
    public class TableBooking
    {
        private int _idPrenotazione;

        private int _idTavolo;

        private System.Nullable<System.DateTime> _dataNotifica;

        private System.Nullable<System.DateTime> _dataPrenotazione;

        private string _nominativo;

        private string _notePrenotazione;

        public TableBooking()
        {
        }

        /// <summary>
        /// The key is not marked IsDbGenerated, so a new booking needs its number before insert;
        /// two new bookings both left at 0 share one identity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPrenotazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int idPrenotazione
        {
            get
            {
                return this._idPrenotazione;
            }
            set
            {
                if ((this._idPrenotazione != value))
                {
                    this._idPrenotazione = value;
                }
            }
        }

        /// <summary>
        /// The table number is NOT NULL, so a booking that never sets it is stored for table 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTavolo", DbType="Int NOT NULL")]
        public int idTavolo
        {
            get
            {
                return this._idTavolo;
            }
            set
            {
                if ((this._idTavolo != value))
                {
                    this._idTavolo = value;
                }
            }
        }

        /// <summary>
        /// A null dataNotifica gives no moment from which to notify. default(DateTime), in year 1,
        /// lies before the start of SQL Server's datetime range in 1753, so submitting it fails.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataNotifica", DbType="DateTime")]
        public System.Nullable<System.DateTime> dataNotifica
        {
            get
            {
                return this._dataNotifica;
            }
            set
            {
                if ((this._dataNotifica != value))
                {
                    this._dataNotifica = value;
                }
            }
        }

        /// <summary>
        /// SQL Server datetime keeps time in steps of about 1/300 of a second, so a value can come
        /// back different from the one written; for example, 23:59:59.999 is stored as 00:00:00.000
        /// of the next day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataPrenotazione", DbType="DateTime")]
        public System.Nullable<System.DateTime> dataPrenotazione
        {
            get
            {
                return this._dataPrenotazione;
            }
            set
            {
                if ((this._dataPrenotazione != value))
                {
                    this._dataPrenotazione = value;
                }
            }
        }

        /// <summary>
        /// The name and the notes are nullable text of up to 255 and 1000 characters; longer text
        /// does not fit its column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nominativo", DbType="NVarChar(255)")]
        public string nominativo
        {
            get
            {
                return this._nominativo;
            }
            set
            {
                if ((this._nominativo != value))
                {
                    this._nominativo = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_notePrenotazione", DbType="NVarChar(1000)")]
        public string notePrenotazione
        {
            get
            {
                return this._notePrenotazione;
            }
            set
            {
                if ((this._notePrenotazione != value))
                {
                    this._notePrenotazione = value;
                }
            }
        }
    }
}
