/*
 * Maps one row of dbo.TemporaryOrderItem for LINQ to SQL. Every column except id and Riga is
 * nullable, so a row can be saved with only those two set. The ids of comanda, table, room,
 * article, listino, user and the others are plain ints with no association members, so related
 * rows are reached through joins. Quantities, prices and aIva are Float columns mapped to double,
 * and times map to datetime. Each setter stores a new value only when != reports a difference, and
 * raises no notification.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// One row of a temporary order (pre-order), laid out as OrderItem.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TemporaryOrderItem")]
    public class TemporaryOrderItem
    {
        /// <summary>
        /// LINQ to SQL fills this field directly through Storage when it loads a row, so code
        /// placed in the id setter does not run on load.
        /// </summary>
        private int _id;

        private System.Nullable<int> _idComanda;

        private System.Nullable<int> _idTavolo;

        private System.Nullable<int> _idSala;

        private int _Riga;

        private System.Nullable<int> _idTipoComanda;

        private System.Nullable<int> _numeroComanda;

        private System.Nullable<int> _idArticolo;

        private System.Nullable<int> _cat;

        private System.Nullable<double> _aIva;

        private System.Nullable<bool> _bloccata;

        private string _codiceRiga;

        private string _Descrizione;

        private System.Nullable<bool> _Eliminato;

        private System.Nullable<bool> _Modificato;

        private System.Nullable<bool> _nonFiscale;

        private System.Nullable<double> _qta;

        private System.Nullable<double> _prezzo;

        private System.Nullable<int> _idListino;

        private System.Nullable<int> _turno;

        private System.Nullable<System.DateTime> _Ora;

        private System.Nullable<bool> _variazione;

        private System.Nullable<int> _idVariazione;

        private System.Nullable<int> _TipoVariazione;

        private System.Nullable<int> _Ordinamento;

        private System.Nullable<int> _isOmaggio;

        private System.Nullable<int> _Stampa;

        private System.Nullable<bool> _rigaStampabile;

        private System.Nullable<bool> _StampataAlmenoUnaVolta;

        private System.Nullable<int> _idUtente;

        private System.Nullable<bool> _segnalazione;

        private System.Nullable<bool> _menuFisso;

        private System.Nullable<double> _qtaPreModifica;

        private string _descrizionePreModifica;

        private System.Nullable<int> _turnoPreModifica;

        private System.Nullable<int> _idClienteAsporto;

        private string _clienteAsporto;

        private string _indirizzoAsporto;

        private string _telefonoAsporto;

        private System.Nullable<System.DateTime> _oraConsegna;

        private System.Nullable<int> _tipoConsegna;

        private System.Nullable<int> _idMenuDelGiorno;

        private System.Nullable<int> _idRigaMaster_Mezza;

        private System.Nullable<double> _qta_Mezza;

        public TemporaryOrderItem()
        {
        }

        /// <summary>
        /// The key is not marked IsDbGenerated, so each new item needs a distinct id before insert.
        /// Two new items both left at 0 share one identity in the same DataContext and clash on
        /// submit.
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
        /// In a LINQ to SQL query, idComanda == null becomes IS NULL. Comparing with a variable
        /// that happens to hold null is sent as a parameter comparison instead, and that matches no
        /// row.
        /// </summary>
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
        /// Riga is NOT NULL, so a new item that is never given a row number is stored with 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Riga", DbType="Int NOT NULL")]
        public int Riga
        {
            get
            {
                return this._Riga;
            }
            set
            {
                // For a non-nullable int, the comparison only skips storing an equal value; it has
                // no other effect.
                if ((this._Riga != value))
                {
                    this._Riga = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoComanda", DbType="Int")]
        public System.Nullable<int> idTipoComanda
        {
            get
            {
                return this._idTipoComanda;
            }
            set
            {
                if ((this._idTipoComanda != value))
                {
                    this._idTipoComanda = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numeroComanda", DbType="Int")]
        public System.Nullable<int> numeroComanda
        {
            get
            {
                return this._numeroComanda;
            }
            set
            {
                if ((this._numeroComanda != value))
                {
                    this._numeroComanda = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int")]
        public System.Nullable<int> idArticolo
        {
            get
            {
                return this._idArticolo;
            }
            set
            {
                if ((this._idArticolo != value))
                {
                    this._idArticolo = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cat", DbType="Int")]
        public System.Nullable<int> cat
        {
            get
            {
                return this._cat;
            }
            set
            {
                if ((this._cat != value))
                {
                    this._cat = value;
                }
            }
        }

        /// <summary>
        /// aIva has the same double type as qta and prezzo, so any product of them carries binary
        /// rounding.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aIva", DbType="Float")]
        public System.Nullable<double> aIva
        {
            get
            {
                return this._aIva;
            }
            set
            {
                if ((this._aIva != value))
                {
                    this._aIva = value;
                }
            }
        }

        /// <summary>
        /// bloccata can be null as well as true or false; code that tests it must choose how to
        /// treat null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bloccata", DbType="Bit")]
        public System.Nullable<bool> bloccata
        {
            get
            {
                return this._bloccata;
            }
            set
            {
                if ((this._bloccata != value))
                {
                    this._bloccata = value;
                }
            }
        }

        /// <summary>
        /// codiceRiga is text of up to 50 characters, while Descrizione takes up to 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codiceRiga", DbType="NVarChar(50)")]
        public string codiceRiga
        {
            get
            {
                return this._codiceRiga;
            }
            set
            {
                if ((this._codiceRiga != value))
                {
                    this._codiceRiga = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(255)")]
        public string Descrizione
        {
            get
            {
                return this._Descrizione;
            }
            set
            {
                if ((this._Descrizione != value))
                {
                    this._Descrizione = value;
                }
            }
        }

        /// <summary>
        /// Eliminato and Modificato are nullable Bit flags. A LINQ to SQL filter Eliminato == false
        /// keeps only rows that hold 0, not rows that hold null, so null rows need their own null
        /// test. In memory, Eliminato == false is also false for null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eliminato", DbType="Bit")]
        public System.Nullable<bool> Eliminato
        {
            get
            {
                return this._Eliminato;
            }
            set
            {
                if ((this._Eliminato != value))
                {
                    this._Eliminato = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modificato", DbType="Bit")]
        public System.Nullable<bool> Modificato
        {
            get
            {
                return this._Modificato;
            }
            set
            {
                if ((this._Modificato != value))
                {
                    this._Modificato = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nonFiscale", DbType="Bit")]
        public System.Nullable<bool> nonFiscale
        {
            get
            {
                return this._nonFiscale;
            }
            set
            {
                if ((this._nonFiscale != value))
                {
                    this._nonFiscale = value;
                }
            }
        }

        /// <summary>
        /// Doubles are binary, so 0.1 + 0.2 gives 0.30000000000000004; totals built from qta and
        /// prezzo may need rounding before they are shown or compared.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qta", DbType="Float")]
        public System.Nullable<double> qta
        {
            get
            {
                return this._qta;
            }
            set
            {
                // For double?, != is lifted. Null against null counts as equal, so the store is
                // skipped, and NaN never equals itself, so assigning NaN always stores.
                if ((this._qta != value))
                {
                    this._qta = value;
                }
            }
        }

        /// <summary>
        /// This prezzo is a double, unlike the text prezzo of the printed menu detail rows, so
        /// copying a value from one to the other needs a parse in one direction and a format in the
        /// other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prezzo", DbType="Float")]
        public System.Nullable<double> prezzo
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListino", DbType="Int")]
        public System.Nullable<int> idListino
        {
            get
            {
                return this._idListino;
            }
            set
            {
                if ((this._idListino != value))
                {
                    this._idListino = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_turno", DbType="Int")]
        public System.Nullable<int> turno
        {
            get
            {
                return this._turno;
            }
            set
            {
                if ((this._turno != value))
                {
                    this._turno = value;
                }
            }
        }

        /// <summary>
        /// Ora must fall within the SQL Server datetime range, so DateTime.MinValue fails on
        /// submit. Its time comes back rounded to steps of about 1/300 of a second.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ora", DbType="DateTime")]
        public System.Nullable<System.DateTime> Ora
        {
            get
            {
                return this._Ora;
            }
            set
            {
                if ((this._Ora != value))
                {
                    this._Ora = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variazione", DbType="Bit")]
        public System.Nullable<bool> variazione
        {
            get
            {
                return this._variazione;
            }
            set
            {
                if ((this._variazione != value))
                {
                    this._variazione = value;
                }
            }
        }

        /// <summary>
        /// variazione, idVariazione and TipoVariazione are three independent nullable columns; the
        /// mapping does not keep them consistent with each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariazione", DbType="Int")]
        public System.Nullable<int> idVariazione
        {
            get
            {
                return this._idVariazione;
            }
            set
            {
                if ((this._idVariazione != value))
                {
                    this._idVariazione = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoVariazione", DbType="Int")]
        public System.Nullable<int> TipoVariazione
        {
            get
            {
                return this._TipoVariazione;
            }
            set
            {
                if ((this._TipoVariazione != value))
                {
                    this._TipoVariazione = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordinamento", DbType="Int")]
        public System.Nullable<int> Ordinamento
        {
            get
            {
                return this._Ordinamento;
            }
            set
            {
                if ((this._Ordinamento != value))
                {
                    this._Ordinamento = value;
                }
            }
        }

        /// <summary>
        /// isOmaggio is mapped as Int, not Bit, so its type allows any integer, and a test must
        /// compare it with a number rather than with true.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOmaggio", DbType="Int")]
        public System.Nullable<int> isOmaggio
        {
            get
            {
                return this._isOmaggio;
            }
            set
            {
                if ((this._isOmaggio != value))
                {
                    this._isOmaggio = value;
                }
            }
        }

        /// <summary>
        /// Stampa is also an Int, while rigaStampabile and StampataAlmenoUnaVolta below are
        /// nullable Bit flags.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stampa", DbType="Int")]
        public System.Nullable<int> Stampa
        {
            get
            {
                return this._Stampa;
            }
            set
            {
                if ((this._Stampa != value))
                {
                    this._Stampa = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rigaStampabile", DbType="Bit")]
        public System.Nullable<bool> rigaStampabile
        {
            get
            {
                return this._rigaStampabile;
            }
            set
            {
                if ((this._rigaStampabile != value))
                {
                    this._rigaStampabile = value;
                }
            }
        }

        /// <summary>
        /// A new item that never sets this flag is stored with null, which a test such as
        /// StampataAlmenoUnaVolta == true treats the same as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StampataAlmenoUnaVolta", DbType="Bit")]
        public System.Nullable<bool> StampataAlmenoUnaVolta
        {
            get
            {
                return this._StampataAlmenoUnaVolta;
            }
            set
            {
                if ((this._StampataAlmenoUnaVolta != value))
                {
                    this._StampataAlmenoUnaVolta = value;
                }
            }
        }

        /// <summary>
        /// idUtente is a plain nullable number; the mapping does not check that it refers to an
        /// existing user.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_segnalazione", DbType="Bit")]
        public System.Nullable<bool> segnalazione
        {
            get
            {
                return this._segnalazione;
            }
            set
            {
                if ((this._segnalazione != value))
                {
                    this._segnalazione = value;
                }
            }
        }

        /// <summary>
        /// menuFisso and idMenuDelGiorno are separate columns; the mapping does not require one to
        /// be set when the other is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_menuFisso", DbType="Bit")]
        public System.Nullable<bool> menuFisso
        {
            get
            {
                return this._menuFisso;
            }
            set
            {
                if ((this._menuFisso != value))
                {
                    this._menuFisso = value;
                }
            }
        }

        /// <summary>
        /// qtaPreModifica, descrizionePreModifica and turnoPreModifica have the same types and
        /// widths as qta, Descrizione and turno (Float, NVarChar(255) and Int), so a value copied
        /// from one into its counterpart always fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaPreModifica", DbType="Float")]
        public System.Nullable<double> qtaPreModifica
        {
            get
            {
                return this._qtaPreModifica;
            }
            set
            {
                if ((this._qtaPreModifica != value))
                {
                    this._qtaPreModifica = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePreModifica", DbType="NVarChar(255)")]
        public string descrizionePreModifica
        {
            get
            {
                return this._descrizionePreModifica;
            }
            set
            {
                if ((this._descrizionePreModifica != value))
                {
                    this._descrizionePreModifica = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_turnoPreModifica", DbType="Int")]
        public System.Nullable<int> turnoPreModifica
        {
            get
            {
                return this._turnoPreModifica;
            }
            set
            {
                if ((this._turnoPreModifica != value))
                {
                    this._turnoPreModifica = value;
                }
            }
        }

        /// <summary>
        /// idClienteAsporto sits beside three text columns; the mapping does not tie the texts to
        /// the id, so they can differ from whatever that id refers to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteAsporto", DbType="Int")]
        public System.Nullable<int> idClienteAsporto
        {
            get
            {
                return this._idClienteAsporto;
            }
            set
            {
                if ((this._idClienteAsporto != value))
                {
                    this._idClienteAsporto = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clienteAsporto", DbType="NVarChar(255)")]
        public string clienteAsporto
        {
            get
            {
                return this._clienteAsporto;
            }
            set
            {
                if ((this._clienteAsporto != value))
                {
                    this._clienteAsporto = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_indirizzoAsporto", DbType="NVarChar(255)")]
        public string indirizzoAsporto
        {
            get
            {
                return this._indirizzoAsporto;
            }
            set
            {
                if ((this._indirizzoAsporto != value))
                {
                    this._indirizzoAsporto = value;
                }
            }
        }

        /// <summary>
        /// Because the phone number is text of up to 50 characters, a leading zero or a plus sign
        /// is kept, which a number column would drop.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefonoAsporto", DbType="NVarChar(50)")]
        public string telefonoAsporto
        {
            get
            {
                return this._telefonoAsporto;
            }
            set
            {
                if ((this._telefonoAsporto != value))
                {
                    this._telefonoAsporto = value;
                }
            }
        }

        /// <summary>
        /// oraConsegna has the same datetime range and rounding as Ora; a null value means no time
        /// has been set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oraConsegna", DbType="DateTime")]
        public System.Nullable<System.DateTime> oraConsegna
        {
            get
            {
                return this._oraConsegna;
            }
            set
            {
                if ((this._oraConsegna != value))
                {
                    this._oraConsegna = value;
                }
            }
        }

        /// <summary>
        /// tipoConsegna is a nullable Int, so the mapping does not limit it to particular values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoConsegna", DbType="Int")]
        public System.Nullable<int> tipoConsegna
        {
            get
            {
                return this._tipoConsegna;
            }
            set
            {
                if ((this._tipoConsegna != value))
                {
                    this._tipoConsegna = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMenuDelGiorno", DbType="Int")]
        public System.Nullable<int> idMenuDelGiorno
        {
            get
            {
                return this._idMenuDelGiorno;
            }
            set
            {
                if ((this._idMenuDelGiorno != value))
                {
                    this._idMenuDelGiorno = value;
                }
            }
        }

        /// <summary>
        /// idRigaMaster_Mezza is an Int like id, and qta_Mezza is a Float like qta; both are
        /// nullable, so a row without them stores null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idRigaMaster_Mezza", DbType="Int")]
        public System.Nullable<int> idRigaMaster_Mezza
        {
            get
            {
                return this._idRigaMaster_Mezza;
            }
            set
            {
                if ((this._idRigaMaster_Mezza != value))
                {
                    this._idRigaMaster_Mezza = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qta_Mezza", DbType="Float")]
        public System.Nullable<double> qta_Mezza
        {
            get
            {
                return this._qta_Mezza;
            }
            set
            {
                // This is the same lifted double? comparison as for qta, so assigning null over
                // null skips the store.
                if ((this._qta_Mezza != value))
                {
                    this._qta_Mezza = value;
                }
            }
        }
    }
}
