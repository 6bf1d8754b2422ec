#pragma warning disable 1591

namespace CalviLor.DataAccess.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabClienti")]
	public partial class Customer : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One args object with an empty property name is shared by every instance and every
		/// setter, so raising PropertyChanging never allocates. The cost is that a PropertyChanging
		/// listener cannot tell from the args which property is about to change, only that this
		/// object is. PropertyChanged gets a new args object carrying the name each time.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing value for the primary key. A new Customer starts at 0 because the field is a
		/// plain int and the constructor does not assign it.
		/// </summary>
		private int _IdCLiente;
		
		/// <summary>
		/// Nullable backing fields like this one start as null. A new Customer inserted without
		/// setting them writes NULL to the matching columns.
		/// </summary>
		private System.Nullable<int> _IdPagamento;
		
		private System.Nullable<int> _IdListino;
		
		private System.Nullable<int> _IdConto;
		
		/// <summary>
		/// String backing fields start as null, not as empty text. A new row gets NULL in each of
		/// these columns unless its setter is called.
		/// </summary>
		private string _RagioneSociale1;
		
		private string _RagioneSociale2;
		
		private string _Indirizzo;
		
		private string _CAP;
		
		private string _Paese;
		
		private string _Provincia;
		
		private string _Stato;
		
		private string _PartitaIva;
		
		private string _CodiceFiscale;
		
		private string _Riferimento;
		
		private string _Telefono;
		
		private string _Telefono2;
		
		private string _Fax;
		
		private string _Email;
		
		private string _SitoInternet;
		
		/// <summary>
		/// This field and the other bool fields for Bit NOT NULL columns cannot hold null and start
		/// as false, so a new Customer stores 0 in those columns unless they are set.
		/// </summary>
		private bool _Cliente;
		
		private bool _Fornitore;
		
		private bool _Contatto;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _OraCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private System.Nullable<System.DateTime> _OraAgg;
		
		private string _NoteCliente;
		
		private System.Nullable<int> _IvaCliente;
		
		private bool _FlagIvaCliente;
		
		private string _Locked;
		
		private bool _ScontoCliente;
		
		private System.Nullable<double> _Sconto1;
		
		private System.Nullable<double> _Sconto2;
		
		private System.Nullable<double> _Sconto3;
		
		private System.Nullable<double> _Sconto4;
		
		private string _fraseCortesia;
		
		private System.Nullable<int> _idAttivita;
		
		private System.Nullable<int> _StatoCliente;
		
		private System.Nullable<int> _IdAgente;
		
		private string _CodiceIvaCliente;
		
		private System.Nullable<int> _idDimensioneAzienda;
		
		private System.Nullable<int> _scontoListini;
		
		private System.Nullable<int> _idPorto;
		
		private System.Nullable<int> _idVettore;
		
		private System.Nullable<double> _speseIncasso;
		
		private System.Nullable<double> _speseTrasporto;
		
		private System.Nullable<double> _speseBollo;
		
		private System.Nullable<int> _idZona;
		
		private System.Nullable<bool> _IsAttivaFattEstera;
		
		private System.Nullable<bool> _isChiamato;
		
		private System.Nullable<bool> _isVisitato;
		
		private System.Nullable<bool> _isOfferta;
		
		private System.Nullable<int> _idCategoriaAttivita;
		
		private string _UtenteUltimoAccesso;
		
		private string _NotaAvviso;
		
		private string _ElencoIdDocAttivi;
		
		private System.Nullable<int> _idStatoCliente;
		
		private string _ElaborazioneContattiDoppi;
		
		private string _codiceFornitoreStampaEtichette;
		
		private System.Nullable<bool> _RitenutaAcconto1;
		
		private System.Nullable<bool> _RitenutaAcconto2;
		
		private System.Nullable<bool> _isGestioneVuotiAttiva;
		
		private string _Sesso;
		
		private System.Nullable<System.DateTime> _DataNascita;
		
		private string _Professione;
		
		private System.Nullable<int> _idTipoVista;
		
		private System.Nullable<int> _idContoCosto;
		
		private System.Nullable<bool> _BloccaInvioNewsLetter;
		
		private System.Nullable<bool> _PersonaFisica;
		
		private string _CodiceCliente;
		
		private System.Nullable<int> _CodiceClienteContabilita;
		
		private System.Nullable<bool> _isBloccaExportContabilita;
		
		private System.Nullable<int> _idLingua;
		
		private string _NoteVettore;
		
		private System.Nullable<bool> _IsAccorpaSconti;
		
		private System.Nullable<bool> _isVisibilePCassa;
		
		private string _Passaporto;
		
		private string _CartaCredito_Numero;
		
		private string _CartaCredito_AnnoScad;
		
		private System.Nullable<int> _idClienteSegnalatoDa;
		
		private System.Nullable<System.DateTime> _DataElaborazioneSegnalatoDa;
		
		private string _MailCommerciale;
		
		private string _MailAmministrazione;
		
		private string _Valuta;
		
		private System.Nullable<int> _idClienteRiferimento;
		
		private System.Nullable<int> _idProvenienza;
		
		private System.Nullable<int> _IdCDC;
		
		private string _SourceID;
		
		private string _SourceName;
		
		private string _SourceUri;
		
		private string _Nato_a;
		
		private string _Nato_prov;
		
		private string _Docum_identita;
		
		private string _Patente;
		
		private System.Nullable<int> _ImageThumbnailID;
		
		private System.Nullable<int> _ImageID;
		
		private System.Nullable<System.DateTime> _DataEmissDocRic;
		
		private System.Nullable<bool> _FornitoreBuoni;
		
		private System.Nullable<double> _ScontoBuoni;
		
		private System.Nullable<double> _ScontoScorporoIva;
		
		private string _HotelStanza;
		
		private string _HotelIdOccupazione;
		
		private string _HotelCodiceCliente;
		
		private string _Informazione1;
		
		private string _Informazione2;
		
		private string _Informazione3;
		
		private bool _WebSyncEnabled;
		
		private string _WebUsername;
		
		private string _WebProfileUrl;
		
		private string _WebContactCode;
		
		private bool _ConsensoEmail;
		
		private bool _ConsensoSMS;
		
		/// <summary>
		/// The only collection field. It is assigned once, in the constructor, and never replaced,
		/// so the attach and detach callbacks stay bound for the object's whole life.
		/// </summary>
		private EntitySet<UserCustomer> _UserCustomer;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hook with no body here. The LINQ to SQL runtime invokes a method of this name after
    /// it fills a Customer from a query row. Under C# partial-method rules, if no other part of the
    /// class supplies a body, the declaration and every call to it disappear.
    /// </summary>
    partial void OnLoaded();
    /// <summary>
    /// Partial hook the runtime calls during SubmitChanges with the pending ChangeAction (Insert,
    /// Update, Delete or None). An exception thrown by an implementation propagates out of
    /// SubmitChanges.
    /// </summary>
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    /// <summary>
    /// Runs as the last step of the constructor, after the UserCustomer set exists, so an
    /// implementation can use that collection and assign default column values.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the proposed value before any event is raised or the field is
    /// written. An exception thrown there leaves the old value in place and sends no notification.
    /// The hooks run only when the new value differs from the current one.
    /// </summary>
    partial void OnIdCLienteChanging(int value);
    /// <summary>
    /// Each Changed hook runs after the field holds the new value and after PropertyChanged has
    /// been raised, so it sees the final state. It is the last step of its setter.
    /// </summary>
    partial void OnIdCLienteChanged();
    partial void OnIdPagamentoChanging(System.Nullable<int> value);
    partial void OnIdPagamentoChanged();
    partial void OnIdListinoChanging(System.Nullable<int> value);
    partial void OnIdListinoChanged();
    partial void OnIdContoChanging(System.Nullable<int> value);
    partial void OnIdContoChanged();
    partial void OnRagioneSociale1Changing(string value);
    partial void OnRagioneSociale1Changed();
    partial void OnRagioneSociale2Changing(string value);
    partial void OnRagioneSociale2Changed();
    partial void OnIndirizzoChanging(string value);
    partial void OnIndirizzoChanged();
    partial void OnCAPChanging(string value);
    partial void OnCAPChanged();
    partial void OnPaeseChanging(string value);
    partial void OnPaeseChanged();
    partial void OnProvinciaChanging(string value);
    partial void OnProvinciaChanged();
    partial void OnStatoChanging(string value);
    partial void OnStatoChanged();
    partial void OnPartitaIvaChanging(string value);
    partial void OnPartitaIvaChanged();
    partial void OnCodiceFiscaleChanging(string value);
    partial void OnCodiceFiscaleChanged();
    partial void OnRiferimentoChanging(string value);
    partial void OnRiferimentoChanged();
    partial void OnTelefonoChanging(string value);
    partial void OnTelefonoChanged();
    partial void OnTelefono2Changing(string value);
    partial void OnTelefono2Changed();
    partial void OnFaxChanging(string value);
    partial void OnFaxChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnSitoInternetChanging(string value);
    partial void OnSitoInternetChanged();
    partial void OnClienteChanging(bool value);
    partial void OnClienteChanged();
    partial void OnFornitoreChanging(bool value);
    partial void OnFornitoreChanged();
    partial void OnContattoChanging(bool value);
    partial void OnContattoChanged();
    partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
    partial void OnDataCreazChanged();
    partial void OnOraCreazChanging(System.Nullable<System.DateTime> value);
    partial void OnOraCreazChanged();
    partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
    partial void OnDataAggChanged();
    partial void OnOraAggChanging(System.Nullable<System.DateTime> value);
    partial void OnOraAggChanged();
    partial void OnNoteClienteChanging(string value);
    partial void OnNoteClienteChanged();
    partial void OnIvaClienteChanging(System.Nullable<int> value);
    partial void OnIvaClienteChanged();
    partial void OnFlagIvaClienteChanging(bool value);
    partial void OnFlagIvaClienteChanged();
    partial void OnLockedChanging(string value);
    partial void OnLockedChanged();
    partial void OnScontoClienteChanging(bool value);
    partial void OnScontoClienteChanged();
    partial void OnSconto1Changing(System.Nullable<double> value);
    partial void OnSconto1Changed();
    partial void OnSconto2Changing(System.Nullable<double> value);
    partial void OnSconto2Changed();
    partial void OnSconto3Changing(System.Nullable<double> value);
    partial void OnSconto3Changed();
    partial void OnSconto4Changing(System.Nullable<double> value);
    partial void OnSconto4Changed();
    partial void OnfraseCortesiaChanging(string value);
    partial void OnfraseCortesiaChanged();
    partial void OnidAttivitaChanging(System.Nullable<int> value);
    partial void OnidAttivitaChanged();
    partial void OnStatoClienteChanging(System.Nullable<int> value);
    partial void OnStatoClienteChanged();
    partial void OnIdAgenteChanging(System.Nullable<int> value);
    partial void OnIdAgenteChanged();
    partial void OnCodiceIvaClienteChanging(string value);
    partial void OnCodiceIvaClienteChanged();
    partial void OnidDimensioneAziendaChanging(System.Nullable<int> value);
    partial void OnidDimensioneAziendaChanged();
    partial void OnscontoListiniChanging(System.Nullable<int> value);
    partial void OnscontoListiniChanged();
    partial void OnidPortoChanging(System.Nullable<int> value);
    partial void OnidPortoChanged();
    partial void OnidVettoreChanging(System.Nullable<int> value);
    partial void OnidVettoreChanged();
    partial void OnspeseIncassoChanging(System.Nullable<double> value);
    partial void OnspeseIncassoChanged();
    partial void OnspeseTrasportoChanging(System.Nullable<double> value);
    partial void OnspeseTrasportoChanged();
    partial void OnspeseBolloChanging(System.Nullable<double> value);
    partial void OnspeseBolloChanged();
    partial void OnidZonaChanging(System.Nullable<int> value);
    partial void OnidZonaChanged();
    partial void OnIsAttivaFattEsteraChanging(System.Nullable<bool> value);
    partial void OnIsAttivaFattEsteraChanged();
    partial void OnisChiamatoChanging(System.Nullable<bool> value);
    partial void OnisChiamatoChanged();
    partial void OnisVisitatoChanging(System.Nullable<bool> value);
    partial void OnisVisitatoChanged();
    partial void OnisOffertaChanging(System.Nullable<bool> value);
    partial void OnisOffertaChanged();
    partial void OnidCategoriaAttivitaChanging(System.Nullable<int> value);
    partial void OnidCategoriaAttivitaChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    partial void OnNotaAvvisoChanging(string value);
    partial void OnNotaAvvisoChanged();
    partial void OnElencoIdDocAttiviChanging(string value);
    partial void OnElencoIdDocAttiviChanged();
    partial void OnidStatoClienteChanging(System.Nullable<int> value);
    partial void OnidStatoClienteChanged();
    partial void OnElaborazioneContattiDoppiChanging(string value);
    partial void OnElaborazioneContattiDoppiChanged();
    partial void OncodiceFornitoreStampaEtichetteChanging(string value);
    partial void OncodiceFornitoreStampaEtichetteChanged();
    partial void OnRitenutaAcconto1Changing(System.Nullable<bool> value);
    partial void OnRitenutaAcconto1Changed();
    partial void OnRitenutaAcconto2Changing(System.Nullable<bool> value);
    partial void OnRitenutaAcconto2Changed();
    partial void OnisGestioneVuotiAttivaChanging(System.Nullable<bool> value);
    partial void OnisGestioneVuotiAttivaChanged();
    partial void OnSessoChanging(string value);
    partial void OnSessoChanged();
    partial void OnDataNascitaChanging(System.Nullable<System.DateTime> value);
    partial void OnDataNascitaChanged();
    partial void OnProfessioneChanging(string value);
    partial void OnProfessioneChanged();
    partial void OnidTipoVistaChanging(System.Nullable<int> value);
    partial void OnidTipoVistaChanged();
    partial void OnidContoCostoChanging(System.Nullable<int> value);
    partial void OnidContoCostoChanged();
    partial void OnBloccaInvioNewsLetterChanging(System.Nullable<bool> value);
    partial void OnBloccaInvioNewsLetterChanged();
    partial void OnPersonaFisicaChanging(System.Nullable<bool> value);
    partial void OnPersonaFisicaChanged();
    partial void OnCodiceClienteChanging(string value);
    partial void OnCodiceClienteChanged();
    partial void OnCodiceClienteContabilitaChanging(System.Nullable<int> value);
    partial void OnCodiceClienteContabilitaChanged();
    partial void OnisBloccaExportContabilitaChanging(System.Nullable<bool> value);
    partial void OnisBloccaExportContabilitaChanged();
    partial void OnidLinguaChanging(System.Nullable<int> value);
    partial void OnidLinguaChanged();
    partial void OnNoteVettoreChanging(string value);
    partial void OnNoteVettoreChanged();
    partial void OnIsAccorpaScontiChanging(System.Nullable<bool> value);
    partial void OnIsAccorpaScontiChanged();
    partial void OnisVisibilePCassaChanging(System.Nullable<bool> value);
    partial void OnisVisibilePCassaChanged();
    partial void OnPassaportoChanging(string value);
    partial void OnPassaportoChanged();
    partial void OnCartaCredito_NumeroChanging(string value);
    partial void OnCartaCredito_NumeroChanged();
    partial void OnCartaCredito_AnnoScadChanging(string value);
    partial void OnCartaCredito_AnnoScadChanged();
    partial void OnidClienteSegnalatoDaChanging(System.Nullable<int> value);
    partial void OnidClienteSegnalatoDaChanged();
    partial void OnDataElaborazioneSegnalatoDaChanging(System.Nullable<System.DateTime> value);
    partial void OnDataElaborazioneSegnalatoDaChanged();
    partial void OnMailCommercialeChanging(string value);
    partial void OnMailCommercialeChanged();
    partial void OnMailAmministrazioneChanging(string value);
    partial void OnMailAmministrazioneChanged();
    partial void OnValutaChanging(string value);
    partial void OnValutaChanged();
    partial void OnidClienteRiferimentoChanging(System.Nullable<int> value);
    partial void OnidClienteRiferimentoChanged();
    partial void OnidProvenienzaChanging(System.Nullable<int> value);
    partial void OnidProvenienzaChanged();
    partial void OnIdCDCChanging(System.Nullable<int> value);
    partial void OnIdCDCChanged();
    partial void OnSourceIDChanging(string value);
    partial void OnSourceIDChanged();
    partial void OnSourceNameChanging(string value);
    partial void OnSourceNameChanged();
    partial void OnSourceUriChanging(string value);
    partial void OnSourceUriChanged();
    partial void OnNato_aChanging(string value);
    partial void OnNato_aChanged();
    partial void OnNato_provChanging(string value);
    partial void OnNato_provChanged();
    partial void OnDocum_identitaChanging(string value);
    partial void OnDocum_identitaChanged();
    partial void OnPatenteChanging(string value);
    partial void OnPatenteChanged();
    partial void OnImageThumbnailIDChanging(System.Nullable<int> value);
    partial void OnImageThumbnailIDChanged();
    partial void OnImageIDChanging(System.Nullable<int> value);
    partial void OnImageIDChanged();
    partial void OnDataEmissDocRicChanging(System.Nullable<System.DateTime> value);
    partial void OnDataEmissDocRicChanged();
    partial void OnFornitoreBuoniChanging(System.Nullable<bool> value);
    partial void OnFornitoreBuoniChanged();
    partial void OnScontoBuoniChanging(System.Nullable<double> value);
    partial void OnScontoBuoniChanged();
    partial void OnScontoScorporoIvaChanging(System.Nullable<double> value);
    partial void OnScontoScorporoIvaChanged();
    partial void OnHotelStanzaChanging(string value);
    partial void OnHotelStanzaChanged();
    partial void OnHotelIdOccupazioneChanging(string value);
    partial void OnHotelIdOccupazioneChanged();
    partial void OnHotelCodiceClienteChanging(string value);
    partial void OnHotelCodiceClienteChanged();
    partial void OnInformazione1Changing(string value);
    partial void OnInformazione1Changed();
    partial void OnInformazione2Changing(string value);
    partial void OnInformazione2Changed();
    partial void OnInformazione3Changing(string value);
    partial void OnInformazione3Changed();
    partial void OnWebSyncEnabledChanging(bool value);
    partial void OnWebSyncEnabledChanged();
    partial void OnWebUsernameChanging(string value);
    partial void OnWebUsernameChanged();
    partial void OnWebProfileUrlChanging(string value);
    partial void OnWebProfileUrlChanged();
    partial void OnWebContactCodeChanging(string value);
    partial void OnWebContactCodeChanged();
    partial void OnConsensoEmailChanging(bool value);
    partial void OnConsensoEmailChanged();
    partial void OnConsensoSMSChanging(bool value);
    partial void OnConsensoSMSChanged();
    #endregion
		
		/// <summary>
		/// The constructor assigns no column, so every column field keeps its type default (0,
		/// false or null) until something sets it.
		/// </summary>
		public Customer()
		{
			// The EntitySet takes two callbacks: attach_UserCustomer runs when an item is added
			// and detach_UserCustomer when one is removed. This keeps both ends of the link
			// consistent whichever side the caller edits.
			this._UserCustomer = new EntitySet<UserCustomer>(new Action<UserCustomer>(this.attach_UserCustomer), new Action<UserCustomer>(this.detach_UserCustomer));
			// Must follow the EntitySet creation. A hook implementation that read UserCustomer any
			// earlier would find the field still null.
			OnCreated();
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL uses to tell Customer objects apart and
		/// to locate the row for updates and deletes. It is not marked IsDbGenerated, so the caller
		/// must set it before insert; left alone it is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCLiente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdCLiente
		{
			// This getter and every getter below return the backing field directly, with no
			// conversion or lazy loading.
			get
			{
				return this._IdCLiente;
			}
			// This setter is the template repeated for every column property below, and the notes
			// on its steps apply to all of them.
			set
			{
				// An equal value ends the setter at once: no hooks, no events, no dirty marking.
				// For an int the test is numeric, so writing 42 over 42 does nothing, while 42
				// over 0 runs every step.
				if ((this._IdCLiente != value))
				{
					// The hook runs first so an implementation can reject the value by throwing
					// before anything observable happens.
					this.OnIdCLienteChanging(value);
					// Raised while the field still holds the old value, because a tracking
					// DataContext copies the original values when this event fires. Raising it
					// after the assignment would leave the tracker with no true original to
					// compare, and the update could be missed.
					this.SendPropertyChanging();
					// This is the only write to the backing field. Nothing is trimmed, rounded or
					// range-checked.
					this._IdCLiente = value;
					// The name passed matches the property name exactly, including its casing, so
					// a listener can refresh just this one value.
					this.SendPropertyChanged("IdCLiente");
					this.OnIdCLienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Neither this column nor any other sets UpdateCheck, and none is marked IsVersion, so the
		/// LINQ to SQL default applies. Each changed Customer's UPDATE compares the original values
		/// of its columns, and a row altered elsewhere in the meantime makes SubmitChanges report a
		/// conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento", DbType="Int")]
		public System.Nullable<int> IdPagamento
		{
			get
			{
				return this._IdPagamento;
			}
			set
			{
				// Nullable comparison is lifted: null to 5 gives true and runs the setter, null to
				// null gives false and does nothing, and 5 to null gives true, so clearing a value
				// is tracked as a change.
				if ((this._IdPagamento != value))
				{
					this.OnIdPagamentoChanging(value);
					this.SendPropertyChanging();
					this._IdPagamento = value;
					this.SendPropertyChanged("IdPagamento");
					this.OnIdPagamentoChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable Int column, 32-bit signed. The setter accepts any int, including 0 or
		/// negatives, and does not check it against any other table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdListino", DbType="Int")]
		public System.Nullable<int> IdListino
		{
			get
			{
				return this._IdListino;
			}
			set
			{
				if ((this._IdListino != value))
				{
					this.OnIdListinoChanging(value);
					this.SendPropertyChanging();
					this._IdListino = value;
					this.SendPropertyChanged("IdListino");
					this.OnIdListinoChanged();
				}
			}
		}
		
		/// <summary>
		/// A plain nullable Int. This class declares only the UserCustomer association, so no
		/// navigation property or existence check is tied to this number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdConto", DbType="Int")]
		public System.Nullable<int> IdConto
		{
			get
			{
				return this._IdConto;
			}
			set
			{
				if ((this._IdConto != value))
				{
					this.OnIdContoChanging(value);
					this.SendPropertyChanging();
					this._IdConto = value;
					this.SendPropertyChanged("IdConto");
					this.OnIdContoChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(80) caps the column at 80 UTF-16 code units. The setter does not check length,
		/// so an 81-unit string is accepted here and only the database can refuse it on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale1", DbType="NVarChar(80)")]
		public string RagioneSociale1
		{
			get
			{
				return this._RagioneSociale1;
			}
			set
			{
				// String inequality compares contents ordinally, so replacing "ABC" with another
				// "ABC" instance raises nothing, while "ABC" to "abc" or to null counts as a
				// change and runs every step.
				if ((this._RagioneSociale1 != value))
				{
					this.OnRagioneSociale1Changing(value);
					this.SendPropertyChanging();
					this._RagioneSociale1 = value;
					this.SendPropertyChanged("RagioneSociale1");
					this.OnRagioneSociale1Changed();
				}
			}
		}
		
		/// <summary>
		/// Same 80-unit limit as RagioneSociale1. These are separate columns, and changing one
		/// raises notifications only under its own name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale2", DbType="NVarChar(80)")]
		public string RagioneSociale2
		{
			get
			{
				return this._RagioneSociale2;
			}
			set
			{
				if ((this._RagioneSociale2 != value))
				{
					this.OnRagioneSociale2Changing(value);
					this.SendPropertyChanging();
					this._RagioneSociale2 = value;
					this.SendPropertyChanged("RagioneSociale2");
					this.OnRagioneSociale2Changed();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 150 units. The value is stored exactly as given, with no trimming
		/// of leading or trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indirizzo", DbType="NVarChar(150)")]
		public string Indirizzo
		{
			get
			{
				return this._Indirizzo;
			}
			set
			{
				if ((this._Indirizzo != value))
				{
					this.OnIndirizzoChanging(value);
					this.SendPropertyChanging();
					this._Indirizzo = value;
					this.SendPropertyChanged("Indirizzo");
					this.OnIndirizzoChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as text of up to 50 units rather than as a number, so a value such as 00100 keeps
		/// its leading zeros.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CAP", DbType="NVarChar(50)")]
		public string CAP
		{
			get
			{
				return this._CAP;
			}
			set
			{
				if ((this._CAP != value))
				{
					this.OnCAPChanging(value);
					this.SendPropertyChanging();
					this._CAP = value;
					this.SendPropertyChanged("CAP");
					this.OnCAPChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units. Null and any string are both accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paese", DbType="NVarChar(50)")]
		public string Paese
		{
			get
			{
				return this._Paese;
			}
			set
			{
				if ((this._Paese != value))
				{
					this.OnPaeseChanging(value);
					this.SendPropertyChanging();
					this._Paese = value;
					this.SendPropertyChanged("Paese");
					this.OnPaeseChanged();
				}
			}
		}
		
		/// <summary>
		/// Only four units wide, one of the narrowest text columns in this class. The setter still
		/// accepts longer strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Provincia", DbType="NVarChar(4)")]
		public string Provincia
		{
			get
			{
				return this._Provincia;
			}
			set
			{
				if ((this._Provincia != value))
				{
					this.OnProvinciaChanging(value);
					this.SendPropertyChanging();
					this._Provincia = value;
					this.SendPropertyChanged("Provincia");
					this.OnProvinciaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units with no validation in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stato", DbType="NVarChar(50)")]
		public string Stato
		{
			get
			{
				return this._Stato;
			}
			set
			{
				if ((this._Stato != value))
				{
					this.OnStatoChanging(value);
					this.SendPropertyChanging();
					this._Stato = value;
					this.SendPropertyChanged("Stato");
					this.OnStatoChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 20 units. Any characters are accepted, since nothing here checks
		/// format or digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartitaIva", DbType="NVarChar(20)")]
		public string PartitaIva
		{
			get
			{
				return this._PartitaIva;
			}
			set
			{
				if ((this._PartitaIva != value))
				{
					this.OnPartitaIvaChanging(value);
					this.SendPropertyChanging();
					this._PartitaIva = value;
					this.SendPropertyChanged("PartitaIva");
					this.OnPartitaIvaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 16 units. Case is kept as given, and because inequality is ordinal,
		/// changing only the case still counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceFiscale", DbType="NVarChar(16)")]
		public string CodiceFiscale
		{
			get
			{
				return this._CodiceFiscale;
			}
			set
			{
				if ((this._CodiceFiscale != value))
				{
					this.OnCodiceFiscaleChanging(value);
					this.SendPropertyChanging();
					this._CodiceFiscale = value;
					this.SendPropertyChanged("CodiceFiscale");
					this.OnCodiceFiscaleChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units. Like every string column here, it may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Riferimento", DbType="NVarChar(50)")]
		public string Riferimento
		{
			get
			{
				return this._Riferimento;
			}
			set
			{
				if ((this._Riferimento != value))
				{
					this.OnRiferimentoChanging(value);
					this.SendPropertyChanging();
					this._Riferimento = value;
					this.SendPropertyChanged("Riferimento");
					this.OnRiferimentoChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text of up to 50 units, so separators and a leading plus sign survive
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefono", DbType="NVarChar(50)")]
		public string Telefono
		{
			get
			{
				return this._Telefono;
			}
			set
			{
				if ((this._Telefono != value))
				{
					this.OnTelefonoChanging(value);
					this.SendPropertyChanging();
					this._Telefono = value;
					this.SendPropertyChanged("Telefono");
					this.OnTelefonoChanged();
				}
			}
		}
		
		/// <summary>
		/// A second 50-unit text column, independent of Telefono. Setting one never alters the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefono2", DbType="NVarChar(50)")]
		public string Telefono2
		{
			get
			{
				return this._Telefono2;
			}
			set
			{
				if ((this._Telefono2 != value))
				{
					this.OnTelefono2Changing(value);
					this.SendPropertyChanging();
					this._Telefono2 = value;
					this.SendPropertyChanged("Telefono2");
					this.OnTelefono2Changed();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units with no format check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(50)")]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.OnFaxChanging(value);
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
					this.OnFaxChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units. The setter does not check the address format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units, narrower than the 255 allowed for Email.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SitoInternet", DbType="NVarChar(50)")]
		public string SitoInternet
		{
			get
			{
				return this._SitoInternet;
			}
			set
			{
				if ((this._SitoInternet != value))
				{
					this.OnSitoInternetChanging(value);
					this.SendPropertyChanging();
					this._SitoInternet = value;
					this.SendPropertyChanged("SitoInternet");
					this.OnSitoInternetChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so this property can never be null and a new
		/// Customer saves it as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente", DbType="Bit NOT NULL")]
		public bool Cliente
		{
			get
			{
				return this._Cliente;
			}
			set
			{
				// A plain bool has only two states: setting true over false runs every step, while
				// setting false over the default false on a new object raises nothing and leaves
				// the object unmarked.
				if ((this._Cliente != value))
				{
					this.OnClienteChanging(value);
					this.SendPropertyChanging();
					this._Cliente = value;
					this.SendPropertyChanged("Cliente");
					this.OnClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Another Bit NOT NULL flag, defaulting to false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fornitore", DbType="Bit NOT NULL")]
		public bool Fornitore
		{
			get
			{
				return this._Fornitore;
			}
			set
			{
				if ((this._Fornitore != value))
				{
					this.OnFornitoreChanging(value);
					this.SendPropertyChanging();
					this._Fornitore = value;
					this.SendPropertyChanged("Fornitore");
					this.OnFornitoreChanged();
				}
			}
		}
		
		/// <summary>
		/// Cliente, Fornitore and Contatto are three separate bits. Nothing in this class makes
		/// them exclusive, so a row may hold any combination, from all false to all true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contatto", DbType="Bit NOT NULL")]
		public bool Contatto
		{
			get
			{
				return this._Contatto;
			}
			set
			{
				if ((this._Contatto != value))
				{
					this.OnContattoChanging(value);
					this.SendPropertyChanging();
					this._Contatto = value;
					this.SendPropertyChanged("Contatto");
					this.OnContattoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column. Null stands for a NULL value, and the class never fills it
		/// automatically on insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz
		{
			get
			{
				return this._DataCreaz;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so replacing a Local value
				// with a Utc value of the same ticks raises nothing and is not saved as a change.
				if ((this._DataCreaz != value))
				{
					this.OnDataCreazChanging(value);
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
					this.OnDataCreazChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to a full DateTime column like DataCreaz. The class stores whatever DateTime it
		/// is given and does not derive either value from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraCreaz
		{
			get
			{
				return this._OraCreaz;
			}
			set
			{
				if ((this._OraCreaz != value))
				{
					this.OnOraCreazChanging(value);
					this.SendPropertyChanging();
					this._OraCreaz = value;
					this.SendPropertyChanged("OraCreaz");
					this.OnOraCreazChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column. Nothing in this class updates it when other properties change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAgg
		{
			get
			{
				return this._DataAgg;
			}
			set
			{
				if ((this._DataAgg != value))
				{
					this.OnDataAggChanging(value);
					this.SendPropertyChanging();
					this._DataAgg = value;
					this.SendPropertyChanged("DataAgg");
					this.OnDataAggChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column, separate from DataAgg and set only by callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraAgg
		{
			get
			{
				return this._OraAgg;
			}
			set
			{
				if ((this._OraAgg != value))
				{
					this.OnOraAggChanging(value);
					this.SendPropertyChanging();
					this._OraAgg = value;
					this.SendPropertyChanged("OraAgg");
					this.OnOraAggChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 3000 units. Longer notes are accepted by the setter but cannot fit
		/// the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteCliente", DbType="NVarChar(3000)")]
		public string NoteCliente
		{
			get
			{
				return this._NoteCliente;
			}
			set
			{
				if ((this._NoteCliente != value))
				{
					this.OnNoteClienteChanging(value);
					this.SendPropertyChanging();
					this._NoteCliente = value;
					this.SendPropertyChanged("NoteCliente");
					this.OnNoteClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, independent of the text column CodiceIvaCliente and of the FlagIvaCliente
		/// bit. No setter updates the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IvaCliente", DbType="Int")]
		public System.Nullable<int> IvaCliente
		{
			get
			{
				return this._IvaCliente;
			}
			set
			{
				if ((this._IvaCliente != value))
				{
					this.OnIvaClienteChanging(value);
					this.SendPropertyChanging();
					this._IvaCliente = value;
					this.SendPropertyChanged("IvaCliente");
					this.OnIvaClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag that defaults to false and cannot be cleared to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlagIvaCliente", DbType="Bit NOT NULL")]
		public bool FlagIvaCliente
		{
			get
			{
				return this._FlagIvaCliente;
			}
			set
			{
				if ((this._FlagIvaCliente != value))
				{
					this.OnFlagIvaClienteChanging(value);
					this.SendPropertyChanging();
					this._FlagIvaCliente = value;
					this.SendPropertyChanged("FlagIvaCliente");
					this.OnFlagIvaClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// A text column of up to 50 units, not a bit, so any string or null can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="NVarChar(50)")]
		public string Locked
		{
			get
			{
				return this._Locked;
			}
			set
			{
				if ((this._Locked != value))
				{
					this.OnLockedChanging(value);
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
					this.OnLockedChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag. Nothing here links it to the Sconto1 to Sconto4 values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScontoCliente", DbType="Bit NOT NULL")]
		public bool ScontoCliente
		{
			get
			{
				return this._ScontoCliente;
			}
			set
			{
				if ((this._ScontoCliente != value))
				{
					this.OnScontoClienteChanging(value);
					this.SendPropertyChanging();
					this._ScontoCliente = value;
					this.SendPropertyChanged("ScontoCliente");
					this.OnScontoClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Float maps to an 8-byte double. No range is enforced, so a negative number or a value
		/// above 100 is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1", DbType="Float")]
		public System.Nullable<double> Sconto1
		{
			get
			{
				return this._Sconto1;
			}
			set
			{
				// The NaN case is the exception to the skip-if-equal rule: NaN != NaN is true, so
				// assigning NaN over NaN runs every step each time. 0.0 and -0.0 compare equal, so
				// switching between them raises nothing.
				if ((this._Sconto1 != value))
				{
					this.OnSconto1Changing(value);
					this.SendPropertyChanging();
					this._Sconto1 = value;
					this.SendPropertyChanged("Sconto1");
					this.OnSconto1Changed();
				}
			}
		}
		
		/// <summary>
		/// Same double mapping and behaviour as Sconto1, in its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2", DbType="Float")]
		public System.Nullable<double> Sconto2
		{
			get
			{
				return this._Sconto2;
			}
			set
			{
				if ((this._Sconto2 != value))
				{
					this.OnSconto2Changing(value);
					this.SendPropertyChanging();
					this._Sconto2 = value;
					this.SendPropertyChanged("Sconto2");
					this.OnSconto2Changed();
				}
			}
		}
		
		/// <summary>
		/// Same double mapping and behaviour as Sconto1, in its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3", DbType="Float")]
		public System.Nullable<double> Sconto3
		{
			get
			{
				return this._Sconto3;
			}
			set
			{
				if ((this._Sconto3 != value))
				{
					this.OnSconto3Changing(value);
					this.SendPropertyChanging();
					this._Sconto3 = value;
					this.SendPropertyChanged("Sconto3");
					this.OnSconto3Changed();
				}
			}
		}
		
		/// <summary>
		/// Last of the four Float columns. None of the four setters reads the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4", DbType="Float")]
		public System.Nullable<double> Sconto4
		{
			get
			{
				return this._Sconto4;
			}
			set
			{
				if ((this._Sconto4 != value))
				{
					this.OnSconto4Changing(value);
					this.SendPropertyChanging();
					this._Sconto4 = value;
					this.SendPropertyChanged("Sconto4");
					this.OnSconto4Changed();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 30 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fraseCortesia", DbType="NVarChar(30)")]
		public string fraseCortesia
		{
			get
			{
				return this._fraseCortesia;
			}
			set
			{
				if ((this._fraseCortesia != value))
				{
					this.OnfraseCortesiaChanging(value);
					this.SendPropertyChanging();
					this._fraseCortesia = value;
					this.SendPropertyChanged("fraseCortesia");
					this.OnfraseCortesiaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association, so no navigation property is generated for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idAttivita", DbType="Int")]
		public System.Nullable<int> idAttivita
		{
			get
			{
				return this._idAttivita;
			}
			set
			{
				if ((this._idAttivita != value))
				{
					this.OnidAttivitaChanging(value);
					this.SendPropertyChanging();
					this._idAttivita = value;
					this.SendPropertyChanged("idAttivita");
					this.OnidAttivitaChanged();
				}
			}
		}
		
		/// <summary>
		/// A separate column from idStatoCliente. The class keeps both and never copies one into
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatoCliente", DbType="Int")]
		public System.Nullable<int> StatoCliente
		{
			get
			{
				return this._StatoCliente;
			}
			set
			{
				if ((this._StatoCliente != value))
				{
					this.OnStatoClienteChanging(value);
					this.SendPropertyChanging();
					this._StatoCliente = value;
					this.SendPropertyChanged("StatoCliente");
					this.OnStatoClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no declared association or existence check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdAgente", DbType="Int")]
		public System.Nullable<int> IdAgente
		{
			get
			{
				return this._IdAgente;
			}
			set
			{
				if ((this._IdAgente != value))
				{
					this.OnIdAgenteChanging(value);
					this.SendPropertyChanging();
					this._IdAgente = value;
					this.SendPropertyChanged("IdAgente");
					this.OnIdAgenteChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units, distinct from the integer IvaCliente.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIvaCliente", DbType="NVarChar(50)")]
		public string CodiceIvaCliente
		{
			get
			{
				return this._CodiceIvaCliente;
			}
			set
			{
				if ((this._CodiceIvaCliente != value))
				{
					this.OnCodiceIvaClienteChanging(value);
					this.SendPropertyChanging();
					this._CodiceIvaCliente = value;
					this.SendPropertyChanged("CodiceIvaCliente");
					this.OnCodiceIvaClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int. Null means the column is NULL, which is different from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDimensioneAzienda", DbType="Int")]
		public System.Nullable<int> idDimensioneAzienda
		{
			get
			{
				return this._idDimensioneAzienda;
			}
			set
			{
				if ((this._idDimensioneAzienda != value))
				{
					this.OnidDimensioneAziendaChanging(value);
					this.SendPropertyChanging();
					this._idDimensioneAzienda = value;
					this.SendPropertyChanged("idDimensioneAzienda");
					this.OnidDimensioneAziendaChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as Int, unlike the Float Sconto columns, so fractions cannot be represented. A
		/// caller holding 7.5 must round it before assigning.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scontoListini", DbType="Int")]
		public System.Nullable<int> scontoListini
		{
			get
			{
				return this._scontoListini;
			}
			set
			{
				if ((this._scontoListini != value))
				{
					this.OnscontoListiniChanging(value);
					this.SendPropertyChanging();
					this._scontoListini = value;
					this.SendPropertyChanged("scontoListini");
					this.OnscontoListiniChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPorto", DbType="Int")]
		public System.Nullable<int> idPorto
		{
			get
			{
				return this._idPorto;
			}
			set
			{
				if ((this._idPorto != value))
				{
					this.OnidPortoChanging(value);
					this.SendPropertyChanging();
					this._idPorto = value;
					this.SendPropertyChanged("idPorto");
					this.OnidPortoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, separate from the NoteVettore text column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVettore", DbType="Int")]
		public System.Nullable<int> idVettore
		{
			get
			{
				return this._idVettore;
			}
			set
			{
				if ((this._idVettore != value))
				{
					this.OnidVettoreChanging(value);
					this.SendPropertyChanging();
					this._idVettore = value;
					this.SendPropertyChanged("idVettore");
					this.OnidVettoreChanged();
				}
			}
		}
		
		/// <summary>
		/// Float column mapped to a nullable double. Null and 0.0 are different values and
		/// switching between them runs the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_speseIncasso", DbType="Float")]
		public System.Nullable<double> speseIncasso
		{
			get
			{
				return this._speseIncasso;
			}
			set
			{
				if ((this._speseIncasso != value))
				{
					this.OnspeseIncassoChanging(value);
					this.SendPropertyChanging();
					this._speseIncasso = value;
					this.SendPropertyChanged("speseIncasso");
					this.OnspeseIncassoChanged();
				}
			}
		}
		
		/// <summary>
		/// Float column with the same nullable double behaviour as speseIncasso.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_speseTrasporto", DbType="Float")]
		public System.Nullable<double> speseTrasporto
		{
			get
			{
				return this._speseTrasporto;
			}
			set
			{
				if ((this._speseTrasporto != value))
				{
					this.OnspeseTrasportoChanging(value);
					this.SendPropertyChanging();
					this._speseTrasporto = value;
					this.SendPropertyChanged("speseTrasporto");
					this.OnspeseTrasportoChanged();
				}
			}
		}
		
		/// <summary>
		/// Float column. The setter stores fractional values without rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_speseBollo", DbType="Float")]
		public System.Nullable<double> speseBollo
		{
			get
			{
				return this._speseBollo;
			}
			set
			{
				if ((this._speseBollo != value))
				{
					this.OnspeseBolloChanging(value);
					this.SendPropertyChanging();
					this._speseBollo = value;
					this.SendPropertyChanged("speseBollo");
					this.OnspeseBolloChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idZona", DbType="Int")]
		public System.Nullable<int> idZona
		{
			get
			{
				return this._idZona;
			}
			set
			{
				if ((this._idZona != value))
				{
					this.OnidZonaChanging(value);
					this.SendPropertyChanging();
					this._idZona = value;
					this.SendPropertyChanged("idZona");
					this.OnidZonaChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit without NOT NULL maps to bool?, giving three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAttivaFattEstera", DbType="Bit")]
		public System.Nullable<bool> IsAttivaFattEstera
		{
			get
			{
				return this._IsAttivaFattEstera;
			}
			set
			{
				// All three states compare distinctly, so false to null, null to false and true to
				// false each run every step. Only the same state written again is skipped.
				if ((this._IsAttivaFattEstera != value))
				{
					this.OnIsAttivaFattEsteraChanging(value);
					this.SendPropertyChanging();
					this._IsAttivaFattEstera = value;
					this.SendPropertyChanged("IsAttivaFattEstera");
					this.OnIsAttivaFattEsteraChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit with the same three-state behaviour as IsAttivaFattEstera.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isChiamato", DbType="Bit")]
		public System.Nullable<bool> isChiamato
		{
			get
			{
				return this._isChiamato;
			}
			set
			{
				if ((this._isChiamato != value))
				{
					this.OnisChiamatoChanging(value);
					this.SendPropertyChanging();
					this._isChiamato = value;
					this.SendPropertyChanged("isChiamato");
					this.OnisChiamatoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit. A new Customer leaves it null, not false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVisitato", DbType="Bit")]
		public System.Nullable<bool> isVisitato
		{
			get
			{
				return this._isVisitato;
			}
			set
			{
				if ((this._isVisitato != value))
				{
					this.OnisVisitatoChanging(value);
					this.SendPropertyChanging();
					this._isVisitato = value;
					this.SendPropertyChanged("isVisitato");
					this.OnisVisitatoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, independent of isChiamato and isVisitato.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOfferta", DbType="Bit")]
		public System.Nullable<bool> isOfferta
		{
			get
			{
				return this._isOfferta;
			}
			set
			{
				if ((this._isOfferta != value))
				{
					this.OnisOffertaChanging(value);
					this.SendPropertyChanging();
					this._isOfferta = value;
					this.SendPropertyChanged("isOfferta");
					this.OnisOffertaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, separate from idAttivita. No setter keeps the two in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCategoriaAttivita", DbType="Int")]
		public System.Nullable<int> idCategoriaAttivita
		{
			get
			{
				return this._idCategoriaAttivita;
			}
			set
			{
				if ((this._idCategoriaAttivita != value))
				{
					this.OnidCategoriaAttivitaChanging(value);
					this.SendPropertyChanging();
					this._idCategoriaAttivita = value;
					this.SendPropertyChanged("idCategoriaAttivita");
					this.OnidCategoriaAttivitaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units. Nothing in this class writes it automatically.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteUltimoAccesso", DbType="NVarChar(50)")]
		public string UtenteUltimoAccesso
		{
			get
			{
				return this._UtenteUltimoAccesso;
			}
			set
			{
				if ((this._UtenteUltimoAccesso != value))
				{
					this.OnUtenteUltimoAccessoChanging(value);
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
					this.OnUtenteUltimoAccessoChanged();
				}
			}
		}
		
		/// <summary>
		/// 4000 is the largest fixed length an NVarChar column can declare. Anything longer would
		/// need NVarChar(MAX), as SourceUri uses.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotaAvviso", DbType="NVarChar(4000)")]
		public string NotaAvviso
		{
			get
			{
				return this._NotaAvviso;
			}
			set
			{
				if ((this._NotaAvviso != value))
				{
					this.OnNotaAvvisoChanging(value);
					this.SendPropertyChanging();
					this._NotaAvviso = value;
					this.SendPropertyChanged("NotaAvviso");
					this.OnNotaAvvisoChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain text of up to 50 units. Any structure inside the string is neither parsed nor
		/// checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElencoIdDocAttivi", DbType="NVarChar(50)")]
		public string ElencoIdDocAttivi
		{
			get
			{
				return this._ElencoIdDocAttivi;
			}
			set
			{
				if ((this._ElencoIdDocAttivi != value))
				{
					this.OnElencoIdDocAttiviChanging(value);
					this.SendPropertyChanging();
					this._ElencoIdDocAttivi = value;
					this.SendPropertyChanged("ElencoIdDocAttivi");
					this.OnElencoIdDocAttiviChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, distinct from StatoCliente.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idStatoCliente", DbType="Int")]
		public System.Nullable<int> idStatoCliente
		{
			get
			{
				return this._idStatoCliente;
			}
			set
			{
				if ((this._idStatoCliente != value))
				{
					this.OnidStatoClienteChanging(value);
					this.SendPropertyChanging();
					this._idStatoCliente = value;
					this.SendPropertyChanged("idStatoCliente");
					this.OnidStatoClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElaborazioneContattiDoppi", DbType="NVarChar(255)")]
		public string ElaborazioneContattiDoppi
		{
			get
			{
				return this._ElaborazioneContattiDoppi;
			}
			set
			{
				if ((this._ElaborazioneContattiDoppi != value))
				{
					this.OnElaborazioneContattiDoppiChanging(value);
					this.SendPropertyChanging();
					this._ElaborazioneContattiDoppi = value;
					this.SendPropertyChanged("ElaborazioneContattiDoppi");
					this.OnElaborazioneContattiDoppiChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of only 5 units. The setter accepts longer strings that the column cannot
		/// hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codiceFornitoreStampaEtichette", DbType="NVarChar(5)")]
		public string codiceFornitoreStampaEtichette
		{
			get
			{
				return this._codiceFornitoreStampaEtichette;
			}
			set
			{
				if ((this._codiceFornitoreStampaEtichette != value))
				{
					this.OncodiceFornitoreStampaEtichetteChanging(value);
					this.SendPropertyChanging();
					this._codiceFornitoreStampaEtichette = value;
					this.SendPropertyChanged("codiceFornitoreStampaEtichette");
					this.OncodiceFornitoreStampaEtichetteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, independent of RitenutaAcconto2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RitenutaAcconto1", DbType="Bit")]
		public System.Nullable<bool> RitenutaAcconto1
		{
			get
			{
				return this._RitenutaAcconto1;
			}
			set
			{
				if ((this._RitenutaAcconto1 != value))
				{
					this.OnRitenutaAcconto1Changing(value);
					this.SendPropertyChanging();
					this._RitenutaAcconto1 = value;
					this.SendPropertyChanged("RitenutaAcconto1");
					this.OnRitenutaAcconto1Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, set separately from RitenutaAcconto1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RitenutaAcconto2", DbType="Bit")]
		public System.Nullable<bool> RitenutaAcconto2
		{
			get
			{
				return this._RitenutaAcconto2;
			}
			set
			{
				if ((this._RitenutaAcconto2 != value))
				{
					this.OnRitenutaAcconto2Changing(value);
					this.SendPropertyChanging();
					this._RitenutaAcconto2 = value;
					this.SendPropertyChanged("RitenutaAcconto2");
					this.OnRitenutaAcconto2Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit. A new Customer leaves it null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isGestioneVuotiAttiva", DbType="Bit")]
		public System.Nullable<bool> isGestioneVuotiAttiva
		{
			get
			{
				return this._isGestioneVuotiAttiva;
			}
			set
			{
				if ((this._isGestioneVuotiAttiva != value))
				{
					this.OnisGestioneVuotiAttivaChanging(value);
					this.SendPropertyChanging();
					this._isGestioneVuotiAttiva = value;
					this.SendPropertyChanged("isGestioneVuotiAttiva");
					this.OnisGestioneVuotiAttivaChanged();
				}
			}
		}
		
		/// <summary>
		/// At most one unit wide. The setter accepts any string, so the length rule is left to the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sesso", DbType="NVarChar(1)")]
		public string Sesso
		{
			get
			{
				return this._Sesso;
			}
			set
			{
				if ((this._Sesso != value))
				{
					this.OnSessoChanging(value);
					this.SendPropertyChanging();
					this._Sesso = value;
					this.SendPropertyChanged("Sesso");
					this.OnSessoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime. As with the other DateTime columns, changing only the Kind is not
		/// treated as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataNascita", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataNascita
		{
			get
			{
				return this._DataNascita;
			}
			set
			{
				if ((this._DataNascita != value))
				{
					this.OnDataNascitaChanging(value);
					this.SendPropertyChanging();
					this._DataNascita = value;
					this.SendPropertyChanged("DataNascita");
					this.OnDataNascitaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Professione", DbType="NVarChar(50)")]
		public string Professione
		{
			get
			{
				return this._Professione;
			}
			set
			{
				if ((this._Professione != value))
				{
					this.OnProfessioneChanging(value);
					this.SendPropertyChanging();
					this._Professione = value;
					this.SendPropertyChanged("Professione");
					this.OnProfessioneChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoVista", DbType="Int")]
		public System.Nullable<int> idTipoVista
		{
			get
			{
				return this._idTipoVista;
			}
			set
			{
				if ((this._idTipoVista != value))
				{
					this.OnidTipoVistaChanging(value);
					this.SendPropertyChanging();
					this._idTipoVista = value;
					this.SendPropertyChanged("idTipoVista");
					this.OnidTipoVistaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, separate from IdConto.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idContoCosto", DbType="Int")]
		public System.Nullable<int> idContoCosto
		{
			get
			{
				return this._idContoCosto;
			}
			set
			{
				if ((this._idContoCosto != value))
				{
					this.OnidContoCostoChanging(value);
					this.SendPropertyChanging();
					this._idContoCosto = value;
					this.SendPropertyChanged("idContoCosto");
					this.OnidContoCostoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit. A new Customer leaves it null, which callers may need to treat differently
		/// from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BloccaInvioNewsLetter", DbType="Bit")]
		public System.Nullable<bool> BloccaInvioNewsLetter
		{
			get
			{
				return this._BloccaInvioNewsLetter;
			}
			set
			{
				if ((this._BloccaInvioNewsLetter != value))
				{
					this.OnBloccaInvioNewsLetterChanging(value);
					this.SendPropertyChanging();
					this._BloccaInvioNewsLetter = value;
					this.SendPropertyChanged("BloccaInvioNewsLetter");
					this.OnBloccaInvioNewsLetterChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit with three states. Null is kept distinct from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PersonaFisica", DbType="Bit")]
		public System.Nullable<bool> PersonaFisica
		{
			get
			{
				return this._PersonaFisica;
			}
			set
			{
				if ((this._PersonaFisica != value))
				{
					this.OnPersonaFisicaChanging(value);
					this.SendPropertyChanging();
					this._PersonaFisica = value;
					this.SendPropertyChanged("PersonaFisica");
					this.OnPersonaFisicaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units, separate from the integer CodiceClienteContabilita.
		/// Neither setter updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceCliente", DbType="NVarChar(50)")]
		public string CodiceCliente
		{
			get
			{
				return this._CodiceCliente;
			}
			set
			{
				if ((this._CodiceCliente != value))
				{
					this.OnCodiceClienteChanging(value);
					this.SendPropertyChanging();
					this._CodiceCliente = value;
					this.SendPropertyChanged("CodiceCliente");
					this.OnCodiceClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int. Being numeric, it cannot keep leading zeros the way the text CodiceCliente
		/// can.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceClienteContabilita", DbType="Int")]
		public System.Nullable<int> CodiceClienteContabilita
		{
			get
			{
				return this._CodiceClienteContabilita;
			}
			set
			{
				if ((this._CodiceClienteContabilita != value))
				{
					this.OnCodiceClienteContabilitaChanging(value);
					this.SendPropertyChanging();
					this._CodiceClienteContabilita = value;
					this.SendPropertyChanged("CodiceClienteContabilita");
					this.OnCodiceClienteContabilitaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, three-state like the other Bit columns without NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isBloccaExportContabilita", DbType="Bit")]
		public System.Nullable<bool> isBloccaExportContabilita
		{
			get
			{
				return this._isBloccaExportContabilita;
			}
			set
			{
				if ((this._isBloccaExportContabilita != value))
				{
					this.OnisBloccaExportContabilitaChanging(value);
					this.SendPropertyChanging();
					this._isBloccaExportContabilita = value;
					this.SendPropertyChanged("isBloccaExportContabilita");
					this.OnisBloccaExportContabilitaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idLingua", DbType="Int")]
		public System.Nullable<int> idLingua
		{
			get
			{
				return this._idLingua;
			}
			set
			{
				if ((this._idLingua != value))
				{
					this.OnidLinguaChanging(value);
					this.SendPropertyChanging();
					this._idLingua = value;
					this.SendPropertyChanged("idLingua");
					this.OnidLinguaChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 4000 units, the same size as NotaAvviso.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteVettore", DbType="NVarChar(4000)")]
		public string NoteVettore
		{
			get
			{
				return this._NoteVettore;
			}
			set
			{
				if ((this._NoteVettore != value))
				{
					this.OnNoteVettoreChanging(value);
					this.SendPropertyChanging();
					this._NoteVettore = value;
					this.SendPropertyChanged("NoteVettore");
					this.OnNoteVettoreChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit. Nothing in this class combines the Sconto values based on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAccorpaSconti", DbType="Bit")]
		public System.Nullable<bool> IsAccorpaSconti
		{
			get
			{
				return this._IsAccorpaSconti;
			}
			set
			{
				if ((this._IsAccorpaSconti != value))
				{
					this.OnIsAccorpaScontiChanging(value);
					this.SendPropertyChanging();
					this._IsAccorpaSconti = value;
					this.SendPropertyChanged("IsAccorpaSconti");
					this.OnIsAccorpaScontiChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit. A new Customer leaves it null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVisibilePCassa", DbType="Bit")]
		public System.Nullable<bool> isVisibilePCassa
		{
			get
			{
				return this._isVisibilePCassa;
			}
			set
			{
				if ((this._isVisibilePCassa != value))
				{
					this.OnisVisibilePCassaChanging(value);
					this.SendPropertyChanging();
					this._isVisibilePCassa = value;
					this.SendPropertyChanged("isVisibilePCassa");
					this.OnisVisibilePCassaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 20 units, stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Passaporto", DbType="NVarChar(20)")]
		public string Passaporto
		{
			get
			{
				return this._Passaporto;
			}
			set
			{
				if ((this._Passaporto != value))
				{
					this.OnPassaportoChanging(value);
					this.SendPropertyChanging();
					this._Passaporto = value;
					this.SendPropertyChanged("Passaporto");
					this.OnPassaportoChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 20 units. The setter stores the string exactly as given, with no
		/// format check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CartaCredito_Numero", DbType="NVarChar(20)")]
		public string CartaCredito_Numero
		{
			get
			{
				return this._CartaCredito_Numero;
			}
			set
			{
				if ((this._CartaCredito_Numero != value))
				{
					this.OnCartaCredito_NumeroChanging(value);
					this.SendPropertyChanging();
					this._CartaCredito_Numero = value;
					this.SendPropertyChanged("CartaCredito_Numero");
					this.OnCartaCredito_NumeroChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, not a number, of up to four units. The class does not check that the content is
		/// numeric.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CartaCredito_AnnoScad", DbType="NVarChar(4)")]
		public string CartaCredito_AnnoScad
		{
			get
			{
				return this._CartaCredito_AnnoScad;
			}
			set
			{
				if ((this._CartaCredito_AnnoScad != value))
				{
					this.OnCartaCredito_AnnoScadChanging(value);
					this.SendPropertyChanging();
					this._CartaCredito_AnnoScad = value;
					this.SendPropertyChanged("CartaCredito_AnnoScad");
					this.OnCartaCredito_AnnoScadChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain nullable Int. No association is declared for it, so there is no object property
		/// for the referenced row and no check that the row exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteSegnalatoDa", DbType="Int")]
		public System.Nullable<int> idClienteSegnalatoDa
		{
			get
			{
				return this._idClienteSegnalatoDa;
			}
			set
			{
				if ((this._idClienteSegnalatoDa != value))
				{
					this.OnidClienteSegnalatoDaChanging(value);
					this.SendPropertyChanging();
					this._idClienteSegnalatoDa = value;
					this.SendPropertyChanged("idClienteSegnalatoDa");
					this.OnidClienteSegnalatoDaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime, set only by callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataElaborazioneSegnalatoDa", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataElaborazioneSegnalatoDa
		{
			get
			{
				return this._DataElaborazioneSegnalatoDa;
			}
			set
			{
				if ((this._DataElaborazioneSegnalatoDa != value))
				{
					this.OnDataElaborazioneSegnalatoDaChanging(value);
					this.SendPropertyChanging();
					this._DataElaborazioneSegnalatoDa = value;
					this.SendPropertyChanged("DataElaborazioneSegnalatoDa");
					this.OnDataElaborazioneSegnalatoDaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units, separate from Email and MailAmministrazione.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailCommerciale", DbType="NVarChar(255)")]
		public string MailCommerciale
		{
			get
			{
				return this._MailCommerciale;
			}
			set
			{
				if ((this._MailCommerciale != value))
				{
					this.OnMailCommercialeChanging(value);
					this.SendPropertyChanging();
					this._MailCommerciale = value;
					this.SendPropertyChanged("MailCommerciale");
					this.OnMailCommercialeChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units, independent of the other mail columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailAmministrazione", DbType="NVarChar(255)")]
		public string MailAmministrazione
		{
			get
			{
				return this._MailAmministrazione;
			}
			set
			{
				if ((this._MailAmministrazione != value))
				{
					this.OnMailAmministrazioneChanging(value);
					this.SendPropertyChanging();
					this._MailAmministrazione = value;
					this.SendPropertyChanged("MailAmministrazione");
					this.OnMailAmministrazioneChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 10 units. Its content is not checked against any list.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="NVarChar(10)")]
		public string Valuta
		{
			get
			{
				return this._Valuta;
			}
			set
			{
				if ((this._Valuta != value))
				{
					this.OnValutaChanging(value);
					this.SendPropertyChanging();
					this._Valuta = value;
					this.SendPropertyChanged("Valuta");
					this.OnValutaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int. Unlike IdCLiente, it takes no part in the UserCustomer association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteRiferimento", DbType="Int")]
		public System.Nullable<int> idClienteRiferimento
		{
			get
			{
				return this._idClienteRiferimento;
			}
			set
			{
				if ((this._idClienteRiferimento != value))
				{
					this.OnidClienteRiferimentoChanging(value);
					this.SendPropertyChanging();
					this._idClienteRiferimento = value;
					this.SendPropertyChanged("idClienteRiferimento");
					this.OnidClienteRiferimentoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idProvenienza", DbType="Int")]
		public System.Nullable<int> idProvenienza
		{
			get
			{
				return this._idProvenienza;
			}
			set
			{
				if ((this._idProvenienza != value))
				{
					this.OnidProvenienzaChanging(value);
					this.SendPropertyChanging();
					this._idProvenienza = value;
					this.SendPropertyChanged("idProvenienza");
					this.OnidProvenienzaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCDC", DbType="Int")]
		public System.Nullable<int> IdCDC
		{
			get
			{
				return this._IdCDC;
			}
			set
			{
				if ((this._IdCDC != value))
				{
					this.OnIdCDCChanging(value);
					this.SendPropertyChanging();
					this._IdCDC = value;
					this.SendPropertyChanged("IdCDC");
					this.OnIdCDCChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units. Kept as text, so non-numeric identifiers fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceID", DbType="NVarChar(50)")]
		public string SourceID
		{
			get
			{
				return this._SourceID;
			}
			set
			{
				if ((this._SourceID != value))
				{
					this.OnSourceIDChanging(value);
					this.SendPropertyChanging();
					this._SourceID = value;
					this.SendPropertyChanged("SourceID");
					this.OnSourceIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceName", DbType="NVarChar(50)")]
		public string SourceName
		{
			get
			{
				return this._SourceName;
			}
			set
			{
				if ((this._SourceName != value))
				{
					this.OnSourceNameChanging(value);
					this.SendPropertyChanging();
					this._SourceName = value;
					this.SendPropertyChanged("SourceName");
					this.OnSourceNameChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) lifts the fixed limit to about 2 GB of text, the only column here without
		/// a small length cap.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceUri", DbType="NVarChar(MAX)")]
		public string SourceUri
		{
			get
			{
				return this._SourceUri;
			}
			set
			{
				if ((this._SourceUri != value))
				{
					this.OnSourceUriChanging(value);
					this.SendPropertyChanging();
					this._SourceUri = value;
					this.SendPropertyChanged("SourceUri");
					this.OnSourceUriChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nato_a", DbType="NVarChar(255)")]
		public string Nato_a
		{
			get
			{
				return this._Nato_a;
			}
			set
			{
				if ((this._Nato_a != value))
				{
					this.OnNato_aChanging(value);
					this.SendPropertyChanging();
					this._Nato_a = value;
					this.SendPropertyChanged("Nato_a");
					this.OnNato_aChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 255 units, far wider than the 4-unit Provincia column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nato_prov", DbType="NVarChar(255)")]
		public string Nato_prov
		{
			get
			{
				return this._Nato_prov;
			}
			set
			{
				if ((this._Nato_prov != value))
				{
					this.OnNato_provChanging(value);
					this.SendPropertyChanging();
					this._Nato_prov = value;
					this.SendPropertyChanged("Nato_prov");
					this.OnNato_provChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units, stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Docum_identita", DbType="NVarChar(255)")]
		public string Docum_identita
		{
			get
			{
				return this._Docum_identita;
			}
			set
			{
				if ((this._Docum_identita != value))
				{
					this.OnDocum_identitaChanging(value);
					this.SendPropertyChanging();
					this._Docum_identita = value;
					this.SendPropertyChanged("Docum_identita");
					this.OnDocum_identitaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Patente", DbType="NVarChar(255)")]
		public string Patente
		{
			get
			{
				return this._Patente;
			}
			set
			{
				if ((this._Patente != value))
				{
					this.OnPatenteChanging(value);
					this.SendPropertyChanging();
					this._Patente = value;
					this.SendPropertyChanged("Patente");
					this.OnPatenteChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, separate from ImageID. No setter keeps the two consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageThumbnailID", DbType="Int")]
		public System.Nullable<int> ImageThumbnailID
		{
			get
			{
				return this._ImageThumbnailID;
			}
			set
			{
				if ((this._ImageThumbnailID != value))
				{
					this.OnImageThumbnailIDChanging(value);
					this.SendPropertyChanging();
					this._ImageThumbnailID = value;
					this.SendPropertyChanged("ImageThumbnailID");
					this.OnImageThumbnailIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int, independent of ImageThumbnailID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageID", DbType="Int")]
		public System.Nullable<int> ImageID
		{
			get
			{
				return this._ImageID;
			}
			set
			{
				if ((this._ImageID != value))
				{
					this.OnImageIDChanging(value);
					this.SendPropertyChanging();
					this._ImageID = value;
					this.SendPropertyChanged("ImageID");
					this.OnImageIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime. Null and any DateTime are accepted without range checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissDocRic", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataEmissDocRic
		{
			get
			{
				return this._DataEmissDocRic;
			}
			set
			{
				if ((this._DataEmissDocRic != value))
				{
					this.OnDataEmissDocRicChanging(value);
					this.SendPropertyChanging();
					this._DataEmissDocRic = value;
					this.SendPropertyChanged("DataEmissDocRic");
					this.OnDataEmissDocRicChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, separate from the non-null Fornitore flag. The two are never synchronised.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FornitoreBuoni", DbType="Bit")]
		public System.Nullable<bool> FornitoreBuoni
		{
			get
			{
				return this._FornitoreBuoni;
			}
			set
			{
				if ((this._FornitoreBuoni != value))
				{
					this.OnFornitoreBuoniChanging(value);
					this.SendPropertyChanging();
					this._FornitoreBuoni = value;
					this.SendPropertyChanged("FornitoreBuoni");
					this.OnFornitoreBuoniChanged();
				}
			}
		}
		
		/// <summary>
		/// Float column as nullable double. NaN behaves as described on Sconto1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScontoBuoni", DbType="Float")]
		public System.Nullable<double> ScontoBuoni
		{
			get
			{
				return this._ScontoBuoni;
			}
			set
			{
				if ((this._ScontoBuoni != value))
				{
					this.OnScontoBuoniChanging(value);
					this.SendPropertyChanging();
					this._ScontoBuoni = value;
					this.SendPropertyChanged("ScontoBuoni");
					this.OnScontoBuoniChanged();
				}
			}
		}
		
		/// <summary>
		/// Float column as nullable double with no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScontoScorporoIva", DbType="Float")]
		public System.Nullable<double> ScontoScorporoIva
		{
			get
			{
				return this._ScontoScorporoIva;
			}
			set
			{
				if ((this._ScontoScorporoIva != value))
				{
					this.OnScontoScorporoIvaChanging(value);
					this.SendPropertyChanging();
					this._ScontoScorporoIva = value;
					this.SendPropertyChanged("ScontoScorporoIva");
					this.OnScontoScorporoIvaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HotelStanza", DbType="NVarChar(255)")]
		public string HotelStanza
		{
			get
			{
				return this._HotelStanza;
			}
			set
			{
				if ((this._HotelStanza != value))
				{
					this.OnHotelStanzaChanging(value);
					this.SendPropertyChanging();
					this._HotelStanza = value;
					this.SendPropertyChanged("HotelStanza");
					this.OnHotelStanzaChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, not Int, of up to 255 units, so any identifier format fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HotelIdOccupazione", DbType="NVarChar(255)")]
		public string HotelIdOccupazione
		{
			get
			{
				return this._HotelIdOccupazione;
			}
			set
			{
				if ((this._HotelIdOccupazione != value))
				{
					this.OnHotelIdOccupazioneChanging(value);
					this.SendPropertyChanging();
					this._HotelIdOccupazione = value;
					this.SendPropertyChanged("HotelIdOccupazione");
					this.OnHotelIdOccupazioneChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units, separate from CodiceCliente.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HotelCodiceCliente", DbType="NVarChar(255)")]
		public string HotelCodiceCliente
		{
			get
			{
				return this._HotelCodiceCliente;
			}
			set
			{
				if ((this._HotelCodiceCliente != value))
				{
					this.OnHotelCodiceClienteChanging(value);
					this.SendPropertyChanging();
					this._HotelCodiceCliente = value;
					this.SendPropertyChanged("HotelCodiceCliente");
					this.OnHotelCodiceClienteChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Informazione1", DbType="NVarChar(255)")]
		public string Informazione1
		{
			get
			{
				return this._Informazione1;
			}
			set
			{
				if ((this._Informazione1 != value))
				{
					this.OnInformazione1Changing(value);
					this.SendPropertyChanging();
					this._Informazione1 = value;
					this.SendPropertyChanged("Informazione1");
					this.OnInformazione1Changed();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 255 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Informazione2", DbType="NVarChar(255)")]
		public string Informazione2
		{
			get
			{
				return this._Informazione2;
			}
			set
			{
				if ((this._Informazione2 != value))
				{
					this.OnInformazione2Changing(value);
					this.SendPropertyChanging();
					this._Informazione2 = value;
					this.SendPropertyChanged("Informazione2");
					this.OnInformazione2Changed();
				}
			}
		}
		
		/// <summary>
		/// Third text column of up to 255 units, independent of the other two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Informazione3", DbType="NVarChar(255)")]
		public string Informazione3
		{
			get
			{
				return this._Informazione3;
			}
			set
			{
				if ((this._Informazione3 != value))
				{
					this.OnInformazione3Changing(value);
					this.SendPropertyChanging();
					this._Informazione3 = value;
					this.SendPropertyChanged("Informazione3");
					this.OnInformazione3Changed();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag, so it is always true or false and starts false on a new Customer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebSyncEnabled", DbType="Bit NOT NULL")]
		public bool WebSyncEnabled
		{
			get
			{
				return this._WebSyncEnabled;
			}
			set
			{
				if ((this._WebSyncEnabled != value))
				{
					this.OnWebSyncEnabledChanging(value);
					this.SendPropertyChanging();
					this._WebSyncEnabled = value;
					this.SendPropertyChanged("WebSyncEnabled");
					this.OnWebSyncEnabledChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebUsername", DbType="NVarChar(50)")]
		public string WebUsername
		{
			get
			{
				return this._WebUsername;
			}
			set
			{
				if ((this._WebUsername != value))
				{
					this.OnWebUsernameChanging(value);
					this.SendPropertyChanging();
					this._WebUsername = value;
					this.SendPropertyChanged("WebUsername");
					this.OnWebUsernameChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 300 units. The setter does not parse or check the value as an
		/// address.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebProfileUrl", DbType="NVarChar(300)")]
		public string WebProfileUrl
		{
			get
			{
				return this._WebProfileUrl;
			}
			set
			{
				if ((this._WebProfileUrl != value))
				{
					this.OnWebProfileUrlChanging(value);
					this.SendPropertyChanging();
					this._WebProfileUrl = value;
					this.SendPropertyChanged("WebProfileUrl");
					this.OnWebProfileUrlChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 30 units.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebContactCode", DbType="NVarChar(30)")]
		public string WebContactCode
		{
			get
			{
				return this._WebContactCode;
			}
			set
			{
				if ((this._WebContactCode != value))
				{
					this.OnWebContactCodeChanging(value);
					this.SendPropertyChanging();
					this._WebContactCode = value;
					this.SendPropertyChanged("WebContactCode");
					this.OnWebContactCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL. A new Customer stores false here until the setter is called with true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsensoEmail", DbType="Bit NOT NULL")]
		public bool ConsensoEmail
		{
			get
			{
				return this._ConsensoEmail;
			}
			set
			{
				if ((this._ConsensoEmail != value))
				{
					this.OnConsensoEmailChanging(value);
					this.SendPropertyChanging();
					this._ConsensoEmail = value;
					this.SendPropertyChanged("ConsensoEmail");
					this.OnConsensoEmailChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag, set independently of ConsensoEmail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsensoSMS", DbType="Bit NOT NULL")]
		public bool ConsensoSMS
		{
			get
			{
				return this._ConsensoSMS;
			}
			set
			{
				if ((this._ConsensoSMS != value))
				{
					this.OnConsensoSMSChanging(value);
					this.SendPropertyChanging();
					this._ConsensoSMS = value;
					this.SendPropertyChanged("ConsensoSMS");
					this.OnConsensoSMSChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair this class's IdCLiente with each UserCustomer's idCliente, so
		/// the set holds the UserCustomer rows whose idCliente equals this customer's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_UserCustomer", Storage="_UserCustomer", ThisKey="IdCLiente", OtherKey="idCliente")]
		public EntitySet<UserCustomer> UserCustomer
		{
			// Returns the live EntitySet, not a copy. For an object read through a DataContext
			// with deferred loading, enumerating it can load the related rows on first use.
			get
			{
				return this._UserCustomer;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object. Removed items go
				// through detach_UserCustomer and added items through attach_UserCustomer, and the
				// callbacks wired in the constructor stay in place.
				this._UserCustomer.Assign(value);
			}
		}
		
		/// <summary>
		/// Raised by every column setter and by the attach and detach callbacks, always with the
		/// shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column value is stored, with the property's name. The association
		/// callbacks do not raise it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter and both association callbacks route through this virtual method, so a
		/// derived class that overrides it changes notification for all of them at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the method does nothing, so an untracked Customer pays only this
			// null test.
			if ((this.PropertyChanging != null))
			{
				// Sends the shared static args, which is why no property name reaches
				// PropertyChanging listeners.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this takes the name and builds new args per call, so
		/// listeners learn exactly which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is allocated on every call that has at least one
				// subscriber.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Invoked by the EntitySet when a UserCustomer is added, keeping the child's reference in
		/// step with the collection.
		/// </summary>
		private void attach_UserCustomer(UserCustomer entity)
		{
			// This customer is reported as changing before the child is edited, so a tracking
			// DataContext records this object's state before the relationship moves.
			this.SendPropertyChanging();
			// Points the child back at this customer, the other end of the Customer_UserCustomer
			// link.
			entity.Customer = this;
		}
		
		/// <summary>
		/// Invoked by the EntitySet when a UserCustomer is removed, including removals made through
		/// Assign.
		/// </summary>
		private void detach_UserCustomer(UserCustomer entity)
		{
			// Same ordering reason as in attach_UserCustomer: the changing notice is sent before
			// the child's reference is cleared.
			this.SendPropertyChanging();
			// Clears the child's back-reference so it no longer points at this customer once it
			// leaves the set.
			entity.Customer = null;
		}
	}
}
#pragma warning restore 1591
