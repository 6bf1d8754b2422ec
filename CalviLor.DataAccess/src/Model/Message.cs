/*
 * Maps each row of the dbo.PIZ_Messaggi table to one object through LINQ to SQL attribute mapping,
 * so a DataContext can query, insert and update rows as Message instances. Every column has a
 * private backing field named in its ColumnAttribute Storage setting, and a public property over
 * that field. The class raises no change events, so a DataContext that tracks it finds edits by
 * comparing the current field values with a snapshot taken when the row was loaded. Apart from the
 * identity key, the properties are plain values that the database either holds as given or
 * rejects.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
        
    /// <summary>
    /// The table name includes the schema, so a query is sent to dbo.PIZ_Messaggi whatever the
    /// connection's default schema is.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_Messaggi")]
    public class Message
    {
        /// <summary>
        /// The Storage settings below name these fields, so LINQ to SQL fills them directly when it
        /// loads rows, and the property setters do not run during that step.
        /// </summary>
        private int _id;
        
        private string _tipoMessaggio;
        
        /// <summary>
        /// Nullable int fields map to nullable Int columns: null is written as SQL NULL, and a NULL
        /// read from the table comes back as null rather than zero.
        /// </summary>
        private System.Nullable<int> _StatoMessaggio;
        
        private System.Nullable<int> _idComanda;
        
        private string _IPMittente;
        
        private string _IPDestinatario;
        
        private string _UtenteMittente;
        
        private string _UtenteDestinatario;
        
        private string _Messaggio1;
        
        private string _Messaggio2;
        
        private string _idStampanti;
        
        private string _nomiStampanti;

        /// <summary>
        /// These four fields back NVarChar(1) columns, so each holds at most one character or null.
        /// </summary>
        private string _MessaggioInviato;
        
        private string _MessaggioLetto;
        
        private string _MessaggioRicevuto;
        
        private string _MessaggioElaborato;
        
        private System.Nullable<System.DateTime> _DataOra;
        
        private System.Nullable<int> _StampaCompleta;
        
        private System.Nullable<int> _idTavolo;
        
        private System.Nullable<int> _idSala;
        
        private string _testoMessaggio;
        
        private System.Nullable<int> _idUtente;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create an instance for each row
        /// it loads. All fields therefore start at their defaults: null for strings and nullables,
        /// and zero for id until an insert syncs it.
        /// </summary>
        public Message()
        {
        }
        
        /// <summary>
        /// Identity column and key. The database assigns the value on insert, and AutoSync.OnInsert
        /// reads it back after the insert, so a value set here before insert is not the one
        /// stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Assigning a value equal to the current one leaves the field alone. Because
                // change tracking compares against the loaded snapshot, skipping the write or
                // making it gives the same result.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }
        
        /// <summary>
        /// The mapping does not check string length. A value longer than 10 characters reaches the
        /// database unchanged, and SQL Server then decides what happens to it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoMessaggio", DbType="NVarChar(10)")]
        public string tipoMessaggio
        {
            get
            {
                return this._tipoMessaggio;
            }
            set
            {
                if ((this._tipoMessaggio != value))
                {
                    this._tipoMessaggio = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatoMessaggio", DbType="Int")]
        public System.Nullable<int> StatoMessaggio
        {
            get
            {
                return this._StatoMessaggio;
            }
            set
            {
                // The lifted != on Nullable<int> treats two nulls as equal and null as unequal to
                // any number. So setting null over null is a no-op, while setting 0 over null is a
                // change.
                if ((this._StatoMessaggio != value))
                {
                    this._StatoMessaggio = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idComanda", DbType="Int")]
        public System.Nullable<int> idComanda
        {
            get
            {
                return this._idComanda;
            }
            set
            {
                if ((this._idComanda != value))
                {
                    this._idComanda = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPMittente", DbType="NVarChar(255)")]
        public string IPMittente
        {
            get
            {
                return this._IPMittente;
            }
            set
            {
                if ((this._IPMittente != value))
                {
                    this._IPMittente = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPDestinatario", DbType="NVarChar(255)")]
        public string IPDestinatario
        {
            get
            {
                return this._IPDestinatario;
            }
            set
            {
                if ((this._IPDestinatario != value))
                {
                    this._IPDestinatario = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteMittente", DbType="NVarChar(255)")]
        public string UtenteMittente
        {
            get
            {
                return this._UtenteMittente;
            }
            set
            {
                if ((this._UtenteMittente != value))
                {
                    this._UtenteMittente = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteDestinatario", DbType="NVarChar(255)")]
        public string UtenteDestinatario
        {
            get
            {
                return this._UtenteDestinatario;
            }
            set
            {
                if ((this._UtenteDestinatario != value))
                {
                    this._UtenteDestinatario = value;
                }
            }
        }
        
        /// <summary>
        /// Messaggio1 and Messaggio2 are separate NVarChar(100) columns. Text longer than 100
        /// characters has to be split, cut or handled by the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Messaggio1", DbType="NVarChar(100)")]
        public string Messaggio1
        {
            get
            {
                return this._Messaggio1;
            }
            set
            {
                if ((this._Messaggio1 != value))
                {
                    this._Messaggio1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Messaggio2", DbType="NVarChar(100)")]
        public string Messaggio2
        {
            get
            {
                return this._Messaggio2;
            }
            set
            {
                if ((this._Messaggio2 != value))
                {
                    this._Messaggio2 = value;
                }
            }
        }
        
        /// <summary>
        /// This is a string column, not a numeric key, so any list format it holds is decided
        /// outside this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idStampanti", DbType="NVarChar(100)")]
        public string idStampanti
        {
            get
            {
                return this._idStampanti;
            }
            set
            {
                if ((this._idStampanti != value))
                {
                    this._idStampanti = value;
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves this Text column out of the WHERE clause of generated UPDATE
        /// and DELETE statements, because SQL Server cannot compare text values with equality. The
        /// other columns keep the default check, so an update fails with a change conflict if any
        /// of them changed in the database after the row was read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomiStampanti", DbType="Text", UpdateCheck=UpdateCheck.Never)]
        public string nomiStampanti
        {
            get
            {
                return this._nomiStampanti;
            }
            set
            {
                if ((this._nomiStampanti != value))
                {
                    this._nomiStampanti = value;
                }
            }
        }
        
        /// <summary>
        /// With the default update check, this one-character value is also compared against the
        /// original when another column of the row is saved. A concurrent change to it makes that
        /// save fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessaggioInviato", DbType="NVarChar(1)")]
        public string MessaggioInviato
        {
            get
            {
                return this._MessaggioInviato;
            }
            set
            {
                if ((this._MessaggioInviato != value))
                {
                    this._MessaggioInviato = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessaggioLetto", DbType="NVarChar(1)")]
        public string MessaggioLetto
        {
            get
            {
                return this._MessaggioLetto;
            }
            set
            {
                if ((this._MessaggioLetto != value))
                {
                    this._MessaggioLetto = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessaggioRicevuto", DbType="NVarChar(1)")]
        public string MessaggioRicevuto
        {
            get
            {
                return this._MessaggioRicevuto;
            }
            set
            {
                if ((this._MessaggioRicevuto != value))
                {
                    this._MessaggioRicevuto = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessaggioElaborato", DbType="NVarChar(1)")]
        public string MessaggioElaborato
        {
            get
            {
                return this._MessaggioElaborato;
            }
            set
            {
                if ((this._MessaggioElaborato != value))
                {
                    this._MessaggioElaborato = value;
                }
            }
        }
        
        /// <summary>
        /// The column is SQL DateTime, which cannot hold dates before the year 1753. Leaving the
        /// property null writes NULL, but DateTime.MinValue would be out of range when saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataOra", DbType="DateTime")]
        public System.Nullable<System.DateTime> DataOra
        {
            get
            {
                return this._DataOra;
            }
            set
            {
                if ((this._DataOra != value))
                {
                    this._DataOra = value;
                }
            }
        }
        
        /// <summary>
        /// Like the other Nullable&lt;int&gt; columns, a row that never set this value stores NULL.
        /// Code reading it must treat null separately from 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StampaCompleta", DbType="Int")]
        public System.Nullable<int> StampaCompleta
        {
            get
            {
                return this._StampaCompleta;
            }
            set
            {
                if ((this._StampaCompleta != value))
                {
                    this._StampaCompleta = value;
                }
            }
        }
        
        /// <summary>
        /// idTavolo and idSala are plain nullable ints with no association mapping declared here.
        /// Loading a Message does not load any related row, and nothing here checks that the
        /// numbers exist elsewhere.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTavolo", DbType="Int")]
        public System.Nullable<int> idTavolo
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSala", DbType="Int")]
        public System.Nullable<int> idSala
        {
            get
            {
                return this._idSala;
            }
            set
            {
                if ((this._idSala != value))
                {
                    this._idSala = value;
                }
            }
        }
        
        /// <summary>
        /// testoMessaggio allows up to 1000 characters, the longest NVarChar in this class. Longer
        /// content would need a column like the Text-typed nomiStampanti.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testoMessaggio", DbType="NVarChar(1000)")]
        public string testoMessaggio
        {
            get
            {
                return this._testoMessaggio;
            }
            set
            {
                if ((this._testoMessaggio != value))
                {
                    this._testoMessaggio = value;
                }
            }
        }
        
        /// <summary>
        /// This is the last mapped column. A new column needs a matching private field, a
        /// ColumnAttribute whose Storage names that field, and a property following the same
        /// get/set pattern.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int")]
        public System.Nullable<int> idUtente
        {
            get
            {
                return this._idUtente;
            }
            set
            {
                if ((this._idUtente != value))
                {
                    this._idUtente = value;
                }
            }
        }
    }
}
