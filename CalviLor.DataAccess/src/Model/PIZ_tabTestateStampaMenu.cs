/*
 * Maps one row of dbo.PIZ_tabTestateStampaMenu for LINQ to SQL; detail rows and validation rules
 * refer back to it only through plain idTestata and idTestataMenu numbers. Apart from the key,
 * every column is nullable, including each flag, so every bool? has three states and any code that
 * tests one must decide what null means, for example with GetValueOrDefault(). Setters store a
 * value only when it differs from the current one and raise no notification.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Header of a printed menu: a menu of the day or a dishes page, told apart by idTipoMenu
    /// (CalviLor.Util.Words.PrintMenuType).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabTestateStampaMenu")]
    public class PIZ_tabTestateStampaMenu
    {
        private int _idTestata;

        private string _descrizione;

        private System.Nullable<int> _idTipoMenu;

        private System.Nullable<bool> _attivo;

        private System.Nullable<bool> _isUsaPrezziMenu;

        private System.Nullable<bool> _isApplicaPrezzoVariazioneAggiunta;

        private System.Nullable<bool> _isApplicaPrezzoVariazioneDiminuzione;

        private System.Nullable<bool> _isAttivoControllo;

        public PIZ_tabTestateStampaMenu()
        {
        }

        /// <summary>
        /// The caller sets the key, because it is not marked IsDbGenerated, and detail rows hold
        /// this same number in their own idTestata.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestata", DbType="Int NOT NULL", IsPrimaryKey=true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizione", DbType="NVarChar(255)")]
        public string descrizione
        {
            get
            {
                return this._descrizione;
            }
            // For strings, != compares content, so assigning an equal string that was built
            // elsewhere still skips the store.
            set
            {
                if ((this._descrizione != value))
                {
                    this._descrizione = value;
                }
            }
        }

        /// <summary>
        /// The mapping does not limit idTipoMenu to known menu types. A null value matches no type
        /// id: in C#, a lifted comparison such as idTipoMenu == 1 is false when idTipoMenu is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoMenu", DbType="Int")]
        public System.Nullable<int> idTipoMenu
        {
            get
            {
                return this._idTipoMenu;
            }
            set
            {
                if ((this._idTipoMenu != value))
                {
                    this._idTipoMenu = value;
                }
            }
        }

        /// <summary>
        /// A null attivo is neither true nor false: in a LINQ to SQL filter, attivo == true leaves
        /// out null rows, and attivo == false becomes a test for 0 that leaves them out too.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attivo", DbType="Bit")]
        public System.Nullable<bool> attivo
        {
            get
            {
                return this._attivo;
            }
            set
            {
                if ((this._attivo != value))
                {
                    this._attivo = value;
                }
            }
        }

        /// <summary>
        /// This flag and the three after it are nullable Bit columns like attivo. In C#,
        /// isUsaPrezziMenu == true is false for null, while reading .Value on a null flag throws
        /// InvalidOperationException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUsaPrezziMenu", DbType="Bit")]
        public System.Nullable<bool> isUsaPrezziMenu
        {
            get
            {
                return this._isUsaPrezziMenu;
            }
            set
            {
                if ((this._isUsaPrezziMenu != value))
                {
                    this._isUsaPrezziMenu = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isApplicaPrezzoVariazioneAggiunta", DbType="Bit")]
        public System.Nullable<bool> isApplicaPrezzoVariazioneAggiunta
        {
            get
            {
                return this._isApplicaPrezzoVariazioneAggiunta;
            }
            set
            {
                if ((this._isApplicaPrezzoVariazioneAggiunta != value))
                {
                    this._isApplicaPrezzoVariazioneAggiunta = value;
                }
            }
        }

        /// <summary>
        /// The addition flag and the reduction flag are separate columns, so a header can set both,
        /// neither, or leave either one null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isApplicaPrezzoVariazioneDiminuzione", DbType="Bit")]
        public System.Nullable<bool> isApplicaPrezzoVariazioneDiminuzione
        {
            get
            {
                return this._isApplicaPrezzoVariazioneDiminuzione;
            }
            set
            {
                if ((this._isApplicaPrezzoVariazioneDiminuzione != value))
                {
                    this._isApplicaPrezzoVariazioneDiminuzione = value;
                }
            }
        }

        /// <summary>
        /// isAttivoControllo is another three-state flag; a new header that never sets it is stored
        /// with null, not false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAttivoControllo", DbType="Bit")]
        public System.Nullable<bool> isAttivoControllo
        {
            get
            {
                return this._isAttivoControllo;
            }
            set
            {
                if ((this._isAttivoControllo != value))
                {
                    this._isAttivoControllo = value;
                }
            }
        }
    }
}
