/*
 * Maps each row of dbo.PIZ_tabPietanze to a MenuDish object for LINQ to SQL. The Table attribute
 * names the table, and each of the 129 private fields backs one public property whose Column
 * attribute gives the SQL type and points Storage at that field. Every setter runs the same
 * sequence: compare the new value with the field and stop if they are equal, call the property's
 * partial OnXChanging hook with the new value, raise PropertyChanging, write the field, raise
 * PropertyChanged with the property name, then call OnXChanged. Another part of the partial class
 * may implement OnCreated and any of the hooks, and unimplemented ones do nothing. idPietanza is
 * the only key and the only non-null column.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace CalviLor.DataAccess.Model
{
	[Table(Name="dbo.PIZ_tabPietanze")]
	public partial class MenuDish : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// SendPropertyChanging passes this single args object for every change on every instance.
		/// Its PropertyName is empty, so a listener learns that some column of the object is about
		/// to change but not which one. Sharing it avoids one allocation per assignment. The
		/// property name itself travels only with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		
		/// <summary>
		/// Backing field for the primary key. As a plain int it starts at 0 on a new object. The
		/// mapping sets no generated-value flag, so the caller supplies the key that an insert
		/// sends.
		/// </summary>
		private int _idPietanza;
		
		/// <summary>
		/// From here on, most fields are Nullable and match columns declared without NOT NULL. A
		/// null field stands for SQL NULL, and a new object starts with each of them null rather
		/// than zero or false.
		/// </summary>
		private System.Nullable<int> _idTipoArticolo;
		
		private System.Nullable<int> _idCategoria;
		
		/// <summary>
		/// String fields need no Nullable wrapper because string is already a reference type. They
		/// start null, and the setters' equality check treats null and the empty string as
		/// different values.
		/// </summary>
		private string _Codice;
		
		private string _Descrizione;
		
		private string _UM;
		
		/// <summary>
		/// Nullable&lt;double&gt; fields map to SQL Float columns, which hold the same eight-byte
		/// floating point. A value such as 10.1 is therefore kept as the nearest binary fraction
		/// rather than as an exact decimal.
		/// </summary>
		private System.Nullable<double> _AliquotaIVA;
		
		private string _Immagine;
		
		private string _SchedaTecnica;
		
		/// <summary>
		/// The two DateTime fields map to SQL DateTime columns. No code in the class fills them on
		/// create or update; they hold only what a caller assigns or a query loads.
		/// </summary>
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private System.Nullable<int> _NumColore;
		
		private string _Mnemonico;
		
		/// <summary>
		/// The three numbered price fields start a family. Each number recurs with the suffixes
		/// _Mezzo, _Quarto and _Terzo, with _Libero1 to _Libero4, and with each _LiberoN followed
		/// by the same three suffixes: 3 + 9 + 12 + 36 = 60 double fields in all.
		/// </summary>
		private System.Nullable<double> _Prezzo1;
		
		private System.Nullable<double> _Prezzo2;
		
		private System.Nullable<double> _Prezzo3;
		
		/// <summary>
		/// Nullable&lt;bool&gt; fields map to Bit columns and hold three states: true, false and
		/// null. Nothing in the class converts null to a default, so code that reads them must
		/// decide how to treat null.
		/// </summary>
		private System.Nullable<bool> _visibilePDA;
		
		private System.Nullable<int> _ordine;
		
		private System.Nullable<bool> _bloccata;
		
		private System.Nullable<int> _coloreSfondo;
		
		private System.Nullable<int> _coloreTesto;
		
		private string _descrizionePulsante;
		
		private System.Nullable<int> _idArticolo;
		
		private System.Nullable<bool> _gestitoConRicetta;
		
		private System.Nullable<int> _preferitaPDA;
		
		private System.Nullable<int> _preferitaPDA_PosPulsante;
		
		private System.Nullable<bool> _richiediPrezzo;
		
		private System.Nullable<bool> _inMenu;
		
		/// <summary>
		/// First of the nine portion prices. They are declared suffix by suffix (_Mezzo, then
		/// _Quarto, then _Terzo), with prices 1, 2 and 3 inside each group.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Mezzo;
		
		private System.Nullable<double> _Prezzo2_Mezzo;
		
		private System.Nullable<double> _Prezzo3_Mezzo;
		
		private System.Nullable<double> _Prezzo1_Quarto;
		
		private System.Nullable<double> _Prezzo2_Quarto;
		
		private System.Nullable<double> _Prezzo3_Quarto;
		
		private System.Nullable<double> _Prezzo1_Terzo;
		
		private System.Nullable<double> _Prezzo2_Terzo;
		
		private System.Nullable<double> _Prezzo3_Terzo;
		
		/// <summary>
		/// Twelve _LiberoN prices follow, grouped by N, with prices 1 to 3 inside each group.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Libero1;
		
		private System.Nullable<double> _Prezzo2_Libero1;
		
		private System.Nullable<double> _Prezzo3_Libero1;
		
		private System.Nullable<double> _Prezzo1_Libero2;
		
		private System.Nullable<double> _Prezzo2_Libero2;
		
		private System.Nullable<double> _Prezzo3_Libero2;
		
		private System.Nullable<double> _Prezzo1_Libero3;
		
		private System.Nullable<double> _Prezzo2_Libero3;
		
		private System.Nullable<double> _Prezzo3_Libero3;
		
		private System.Nullable<double> _Prezzo1_Libero4;
		
		private System.Nullable<double> _Prezzo2_Libero4;
		
		private System.Nullable<double> _Prezzo3_Libero4;
		
		/// <summary>
		/// Four _Lingua_N description fields, and further on four _Lingua_N button-text fields, use
		/// matching numbers. Each has the same width as its unsuffixed counterpart: 100 characters
		/// for Descrizione and 38 for descrizionePulsante.
		/// </summary>
		private string _Descrizione_Lingua_1;
		
		private string _Descrizione_Lingua_2;
		
		private string _Descrizione_Lingua_3;
		
		private string _Descrizione_Lingua_4;
		
		private string _DescrizionePulsante_Lingua_1;
		
		private string _DescrizionePulsante_Lingua_2;
		
		private string _DescrizionePulsante_Lingua_3;
		
		private string _DescrizionePulsante_Lingua_4;
		
		/// <summary>
		/// Thirty-six fields combine a _LiberoN price with a portion suffix. Unlike the earlier
		/// groups, they are declared price-major: for each N, price 1 with _Mezzo, _Quarto and
		/// _Terzo, then price 2, then price 3.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Libero1_Mezzo;
		
		private System.Nullable<double> _Prezzo1_Libero1_Quarto;
		
		private System.Nullable<double> _Prezzo1_Libero1_Terzo;
		
		private System.Nullable<double> _Prezzo2_Libero1_Mezzo;
		
		private System.Nullable<double> _Prezzo2_Libero1_Quarto;
		
		private System.Nullable<double> _Prezzo2_Libero1_Terzo;
		
		private System.Nullable<double> _Prezzo3_Libero1_Mezzo;
		
		private System.Nullable<double> _Prezzo3_Libero1_Quarto;
		
		private System.Nullable<double> _Prezzo3_Libero1_Terzo;
		
		private System.Nullable<double> _Prezzo1_Libero2_Mezzo;
		
		private System.Nullable<double> _Prezzo1_Libero2_Quarto;
		
		private System.Nullable<double> _Prezzo1_Libero2_Terzo;
		
		private System.Nullable<double> _Prezzo2_Libero2_Mezzo;
		
		private System.Nullable<double> _Prezzo2_Libero2_Quarto;
		
		private System.Nullable<double> _Prezzo2_Libero2_Terzo;
		
		private System.Nullable<double> _Prezzo3_Libero2_Mezzo;
		
		private System.Nullable<double> _Prezzo3_Libero2_Quarto;
		
		private System.Nullable<double> _Prezzo3_Libero2_Terzo;
		
		private System.Nullable<double> _Prezzo1_Libero3_Mezzo;
		
		private System.Nullable<double> _Prezzo1_Libero3_Quarto;
		
		private System.Nullable<double> _Prezzo1_Libero3_Terzo;
		
		private System.Nullable<double> _Prezzo2_Libero3_Mezzo;
		
		private System.Nullable<double> _Prezzo2_Libero3_Quarto;
		
		private System.Nullable<double> _Prezzo2_Libero3_Terzo;
		
		private System.Nullable<double> _Prezzo3_Libero3_Mezzo;
		
		private System.Nullable<double> _Prezzo3_Libero3_Quarto;
		
		private System.Nullable<double> _Prezzo3_Libero3_Terzo;
		
		private System.Nullable<double> _Prezzo1_Libero4_Mezzo;
		
		private System.Nullable<double> _Prezzo1_Libero4_Quarto;
		
		private System.Nullable<double> _Prezzo1_Libero4_Terzo;
		
		private System.Nullable<double> _Prezzo2_Libero4_Mezzo;
		
		private System.Nullable<double> _Prezzo2_Libero4_Quarto;
		
		private System.Nullable<double> _Prezzo2_Libero4_Terzo;
		
		private System.Nullable<double> _Prezzo3_Libero4_Mezzo;
		
		private System.Nullable<double> _Prezzo3_Libero4_Quarto;
		
		private System.Nullable<double> _Prezzo3_Libero4_Terzo;
		
		private System.Nullable<bool> _nonFiscale;
		
		private System.Nullable<bool> _nonStampare;
		
		private System.Nullable<bool> _UseGiacenzaLight;
		
		private System.Nullable<double> _SogliaSegnalazione;
		
		private System.Nullable<double> _Giacenza;
		
		/// <summary>
		/// These four fields are Int columns, not Bit. They can carry any integer rather than only
		/// 0 or 1, unlike the Bit-backed Nullable&lt;bool&gt; flags around them.
		/// </summary>
		private System.Nullable<int> _pietanzaPeso;
		
		private System.Nullable<int> _nonConcorreAlConto;
		
		private System.Nullable<int> _concorreAlBudgetMinimoTavolo;
		
		private System.Nullable<int> _concorreServizio;
		
		private System.Nullable<bool> _PietanzaAttiva;
		
		private string _CodicePietanza;
		
		private string _CodiceIva;
		
		private System.Nullable<bool> _isSpesaTrasporto;
		
		/// <summary>
		/// Font settings: a 255-character name, an int size and three Bit style flags. All are
		/// nullable, so a row can leave any of them unset.
		/// </summary>
		private string _FontName;
		
		private System.Nullable<int> _FontSize;
		
		private System.Nullable<bool> _FontBold;
		
		private System.Nullable<bool> _FontItalic;
		
		private System.Nullable<bool> _FontUnderline;
		
		private System.Nullable<bool> _RichiediQta;
		
		private System.Nullable<bool> _AttivaTara;
		
		private System.Nullable<double> _Tara;
		
		private System.Nullable<bool> _isPietanzaServizio;
		
		private System.Nullable<bool> _isPietanzaSconto;
		
		private System.Nullable<bool> _isEmettiTallon;
		
		/// <summary>
		/// _TipoPremio is an int and _ValorePremio a double. Nothing in the class ties one to the
		/// other or checks the range of either.
		/// </summary>
		private System.Nullable<int> _TipoPremio;
		
		private System.Nullable<double> _ValorePremio;
		
		/// <summary>
		/// Three 255-character text fields and three int fields with matching numbers. The class
		/// stores them without interpreting them.
		/// </summary>
		private string _datoExtra_Testo1;
		
		private string _datoExtra_Testo2;
		
		private string _datoExtra_Testo3;
		
		private System.Nullable<int> _datoExtra_Id1;
		
		private System.Nullable<int> _datoExtra_Id2;
		
		private System.Nullable<int> _datoExtra_Id3;
		
		private System.Nullable<bool> _isMenuGiorno;
		
		private string _CodiceIva_Asporto;
		
		private System.Nullable<bool> _IsEmettiTallon_Riepilogativo;
		
		/// <summary>
		/// Last column field. LINQ to SQL fills it and every field above straight from query
		/// results, using the Storage name in each Column attribute. That bypasses the setters, so
		/// loading a row raises no events and calls no hooks.
		/// </summary>
		private System.Nullable<bool> _PremioFid_IsContributo;
		
		/// <summary>
		/// Raised before a column changes, while the field still holds its old value. LINQ to SQL's
		/// change tracker subscribes to this event for types that implement
		/// INotifyPropertyChanging. A field written without going through its setter raises nothing
		/// for the tracker to see.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds the new value, carrying the property's own name. Listeners
		/// use that name to tell which single column changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Parameterless constructor. LINQ to SQL needs one to build objects for query results, and
		/// it writes the storage fields only after the constructor returns.
		/// </summary>
		public MenuDish()
		{
			// OnCreated runs before any column is set, whether the object comes from new or from a
			// query. At this point the key is 0 and every other field is null.
			OnCreated();
		}

		/// <summary>
		/// Hooks for another part of this partial class. When a partial void method has no
		/// implementing declaration, the language treats its calls as absent, including evaluation
		/// of their arguments, so an unimplemented hook costs nothing.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each column has a pair of hooks. OnXChanging receives the proposed value before anything
		/// changes, so an implementation can inspect it or throw to refuse it, leaving the field
		/// and both events untouched. OnXChanged takes no argument and runs once the field and
		/// PropertyChanged are done.
		/// </summary>
		partial void OnidPietanzaChanging(int value);
		partial void OnidPietanzaChanged();
		partial void OnidTipoArticoloChanging(System.Nullable<int> value);
		partial void OnidTipoArticoloChanged();
		partial void OnidCategoriaChanging(System.Nullable<int> value);
		partial void OnidCategoriaChanged();
		partial void OnCodiceChanging(string  value);
		partial void OnCodiceChanged();
		partial void OnDescrizioneChanging(string value);
		partial void OnDescrizioneChanged();
		partial void OnUMChanging(string value);
		partial void OnUMChanged();
		partial void OnAliquotaIVAChanging(System.Nullable<double> value);
		partial void OnAliquotaIVAChanged();
		partial void OnImmagineChanging(string value);
		partial void OnImmagineChanged();
		partial void OnSchedaTecnicaChanging(string value);
		partial void OnSchedaTecnicaChanged();
		partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
		partial void OnDataCreazChanged();
		partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
		partial void OnDataAggChanged();
		partial void OnNumColoreChanging(System.Nullable<int> value);
		partial void OnNumColoreChanged();
		partial void OnMnemonicoChanging(string value);
		partial void OnMnemonicoChanged();
		/// <summary>
		/// The price hooks take Nullable&lt;double&gt;, so an implementation must handle null as
		/// well as numbers.
		/// </summary>
		partial void OnPrezzo1Changing(System.Nullable<double> value);
		partial void OnPrezzo1Changed();
		partial void OnPrezzo2Changing(System.Nullable<double> value);
		partial void OnPrezzo2Changed();
		partial void OnPrezzo3Changing(System.Nullable<double> value);
		partial void OnPrezzo3Changed();
		partial void OnvisibilePDAChanging(System.Nullable<bool> value);
		partial void OnvisibilePDAChanged();
		partial void OnordineChanging(System.Nullable<int> value);
		partial void OnordineChanged();
		partial void OnbloccataChanging(System.Nullable<bool> value);
		partial void OnbloccataChanged();
		partial void OncoloreSfondoChanging(System.Nullable<int> value);
		partial void OncoloreSfondoChanged();
		partial void OncoloreTestoChanging(System.Nullable<int> value);
		partial void OncoloreTestoChanged();
		partial void OndescrizionePulsanteChanging(string value);
		partial void OndescrizionePulsanteChanged();
		partial void OnidArticoloChanging(System.Nullable<int> value);
		partial void OnidArticoloChanged();
		partial void OngestitoConRicettaChanging(System.Nullable<bool> value);
		partial void OngestitoConRicettaChanged();
		partial void OnpreferitaPDAChanging(System.Nullable<int> value);
		partial void OnpreferitaPDAChanged();
		partial void OnpreferitaPDA_PosPulsanteChanging(System.Nullable<int> value);
		partial void OnpreferitaPDA_PosPulsanteChanged();
		partial void OnrichiediPrezzoChanging(System.Nullable<bool> value);
		partial void OnrichiediPrezzoChanged();
		partial void OninMenuChanging(System.Nullable<bool> value);
		partial void OninMenuChanged();
		partial void OnPrezzo1_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_MezzoChanged();
		partial void OnPrezzo2_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_MezzoChanged();
		partial void OnPrezzo3_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_MezzoChanged();
		partial void OnPrezzo1_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_QuartoChanged();
		partial void OnPrezzo2_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_QuartoChanged();
		partial void OnPrezzo3_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_QuartoChanged();
		partial void OnPrezzo1_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_TerzoChanged();
		partial void OnPrezzo2_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_TerzoChanged();
		partial void OnPrezzo3_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_TerzoChanged();
		partial void OnPrezzo1_Libero1Changing(System.Nullable<double> value);
		partial void OnPrezzo1_Libero1Changed();
		partial void OnPrezzo2_Libero1Changing(System.Nullable<double> value);
		partial void OnPrezzo2_Libero1Changed();
		partial void OnPrezzo3_Libero1Changing(System.Nullable<double> value);
		partial void OnPrezzo3_Libero1Changed();
		partial void OnPrezzo1_Libero2Changing(System.Nullable<double> value);
		partial void OnPrezzo1_Libero2Changed();
		partial void OnPrezzo2_Libero2Changing(System.Nullable<double> value);
		partial void OnPrezzo2_Libero2Changed();
		partial void OnPrezzo3_Libero2Changing(System.Nullable<double> value);
		partial void OnPrezzo3_Libero2Changed();
		partial void OnPrezzo1_Libero3Changing(System.Nullable<double> value);
		partial void OnPrezzo1_Libero3Changed();
		partial void OnPrezzo2_Libero3Changing(System.Nullable<double> value);
		partial void OnPrezzo2_Libero3Changed();
		partial void OnPrezzo3_Libero3Changing(System.Nullable<double> value);
		partial void OnPrezzo3_Libero3Changed();
		partial void OnPrezzo1_Libero4Changing(System.Nullable<double> value);
		partial void OnPrezzo1_Libero4Changed();
		partial void OnPrezzo2_Libero4Changing(System.Nullable<double> value);
		partial void OnPrezzo2_Libero4Changed();
		partial void OnPrezzo3_Libero4Changing(System.Nullable<double> value);
		partial void OnPrezzo3_Libero4Changed();
		partial void OnDescrizione_Lingua_1Changing(string value);
		partial void OnDescrizione_Lingua_1Changed();
		partial void OnDescrizione_Lingua_2Changing(string value);
		partial void OnDescrizione_Lingua_2Changed();
		partial void OnDescrizione_Lingua_3Changing(string value);
		partial void OnDescrizione_Lingua_3Changed();
		partial void OnDescrizione_Lingua_4Changing(string value);
		partial void OnDescrizione_Lingua_4Changed();
		partial void OnDescrizionePulsante_Lingua_1Changing(string value);
		partial void OnDescrizionePulsante_Lingua_1Changed();
		partial void OnDescrizionePulsante_Lingua_2Changing(string value);
		partial void OnDescrizionePulsante_Lingua_2Changed();
		partial void OnDescrizionePulsante_Lingua_3Changing(string value);
		partial void OnDescrizionePulsante_Lingua_3Changed();
		partial void OnDescrizionePulsante_Lingua_4Changing(string value);
		partial void OnDescrizionePulsante_Lingua_4Changed();
		/// <summary>
		/// The 36 combined-price hooks follow the same price-major order as their fields.
		/// </summary>
		partial void OnPrezzo1_Libero1_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero1_MezzoChanged();
		partial void OnPrezzo1_Libero1_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero1_QuartoChanged();
		partial void OnPrezzo1_Libero1_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero1_TerzoChanged();
		partial void OnPrezzo2_Libero1_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero1_MezzoChanged();
		partial void OnPrezzo2_Libero1_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero1_QuartoChanged();
		partial void OnPrezzo2_Libero1_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero1_TerzoChanged();
		partial void OnPrezzo3_Libero1_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero1_MezzoChanged();
		partial void OnPrezzo3_Libero1_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero1_QuartoChanged();
		partial void OnPrezzo3_Libero1_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero1_TerzoChanged();
		partial void OnPrezzo1_Libero2_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero2_MezzoChanged();
		partial void OnPrezzo1_Libero2_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero2_QuartoChanged();
		partial void OnPrezzo1_Libero2_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero2_TerzoChanged();
		partial void OnPrezzo2_Libero2_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero2_MezzoChanged();
		partial void OnPrezzo2_Libero2_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero2_QuartoChanged();
		partial void OnPrezzo2_Libero2_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero2_TerzoChanged();
		partial void OnPrezzo3_Libero2_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero2_MezzoChanged();
		partial void OnPrezzo3_Libero2_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero2_QuartoChanged();
		partial void OnPrezzo3_Libero2_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero2_TerzoChanged();
		partial void OnPrezzo1_Libero3_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero3_MezzoChanged();
		partial void OnPrezzo1_Libero3_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero3_QuartoChanged();
		partial void OnPrezzo1_Libero3_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero3_TerzoChanged();
		partial void OnPrezzo2_Libero3_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero3_MezzoChanged();
		partial void OnPrezzo2_Libero3_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero3_QuartoChanged();
		partial void OnPrezzo2_Libero3_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero3_TerzoChanged();
		partial void OnPrezzo3_Libero3_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero3_MezzoChanged();
		partial void OnPrezzo3_Libero3_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero3_QuartoChanged();
		partial void OnPrezzo3_Libero3_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero3_TerzoChanged();
		partial void OnPrezzo1_Libero4_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero4_MezzoChanged();
		partial void OnPrezzo1_Libero4_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero4_QuartoChanged();
		partial void OnPrezzo1_Libero4_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo1_Libero4_TerzoChanged();
		partial void OnPrezzo2_Libero4_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero4_MezzoChanged();
		partial void OnPrezzo2_Libero4_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero4_QuartoChanged();
		partial void OnPrezzo2_Libero4_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo2_Libero4_TerzoChanged();
		partial void OnPrezzo3_Libero4_MezzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero4_MezzoChanged();
		partial void OnPrezzo3_Libero4_QuartoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero4_QuartoChanged();
		partial void OnPrezzo3_Libero4_TerzoChanging(System.Nullable<double> value);
		partial void OnPrezzo3_Libero4_TerzoChanged();
		/// <summary>
		/// Hooks for the Int-typed columns below take Nullable&lt;int&gt;, not bool, even where the
		/// neighbouring hooks take Nullable&lt;bool&gt;.
		/// </summary>
		partial void OnnonFiscaleChanging(System.Nullable<bool> value);
		partial void OnnonFiscaleChanged();
		partial void OnnonStampareChanging(System.Nullable<bool> value);
		partial void OnnonStampareChanged();
		partial void OnUseGiacenzaLightChanging(System.Nullable<bool> value);
		partial void OnUseGiacenzaLightChanged();
		partial void OnSogliaSegnalazioneChanging(System.Nullable<double> value);
		partial void OnSogliaSegnalazioneChanged();
		partial void OnGiacenzaChanging(System.Nullable<double> value);
		partial void OnGiacenzaChanged();
		partial void OnpietanzaPesoChanging(System.Nullable<int> value);
		partial void OnpietanzaPesoChanged();
		partial void OnnonConcorreAlContoChanging(System.Nullable<int> value);
		partial void OnnonConcorreAlContoChanged();
		partial void OnconcorreAlBudgetMinimoTavoloChanging(System.Nullable<int> value);
		partial void OnconcorreAlBudgetMinimoTavoloChanged();
		partial void OnconcorreServizioChanging(System.Nullable<int> value);
		partial void OnconcorreServizioChanged();
		partial void OnPietanzaAttivaChanging(System.Nullable<bool> value);
		partial void OnPietanzaAttivaChanged();
		partial void OnCodicePietanzaChanging(string value);
		partial void OnCodicePietanzaChanged();
		partial void OnCodiceIvaChanging(string value);
		partial void OnCodiceIvaChanged();
		partial void OnisSpesaTrasportoChanging(System.Nullable<bool> value);
		partial void OnisSpesaTrasportoChanged();
		partial void OnFontNameChanging(string value);
		partial void OnFontNameChanged();
		partial void OnFontSizeChanging(System.Nullable<int> value);
		partial void OnFontSizeChanged();
		partial void OnFontBoldChanging(System.Nullable<bool> value);
		partial void OnFontBoldChanged();
		partial void OnFontItalicChanging(System.Nullable<bool> value);
		partial void OnFontItalicChanged();
		partial void OnFontUnderlineChanging(System.Nullable<bool> value);
		partial void OnFontUnderlineChanged();
		partial void OnRichiediQtaChanging(System.Nullable<bool> value);
		partial void OnRichiediQtaChanged();
		partial void OnAttivaTaraChanging(System.Nullable<bool> value);
		partial void OnAttivaTaraChanged();
		partial void OnTaraChanging(System.Nullable<double> value);
		partial void OnTaraChanged();
		partial void OnisPietanzaServizioChanging(System.Nullable<bool> value);
		partial void OnisPietanzaServizioChanged();
		partial void OnisPietanzaScontoChanging(System.Nullable<bool> value);
		partial void OnisPietanzaScontoChanged();
		partial void OnisEmettiTallonChanging(System.Nullable<bool> value);
		partial void OnisEmettiTallonChanged();
		partial void OnTipoPremioChanging(System.Nullable<int> value);
		partial void OnTipoPremioChanged();
		partial void OnValorePremioChanging(System.Nullable<double> value);
		partial void OnValorePremioChanged();
		partial void OndatoExtra_Testo1Changing(string value);
		partial void OndatoExtra_Testo1Changed();
		partial void OndatoExtra_Testo2Changing(string value);
		partial void OndatoExtra_Testo2Changed();
		partial void OndatoExtra_Testo3Changing(string value);
		partial void OndatoExtra_Testo3Changed();
		partial void OndatoExtra_Id1Changing(System.Nullable<int> value);
		partial void OndatoExtra_Id1Changed();
		partial void OndatoExtra_Id2Changing(System.Nullable<int> value);
		partial void OndatoExtra_Id2Changed();
		partial void OndatoExtra_Id3Changing(System.Nullable<int> value);
		partial void OndatoExtra_Id3Changed();
		partial void OnisMenuGiornoChanging(System.Nullable<bool> value);
		partial void OnisMenuGiornoChanged();
		partial void OnCodiceIva_AsportoChanging(string value);
		partial void OnCodiceIva_AsportoChanged();
		partial void OnIsEmettiTallon_RiepilogativoChanging(System.Nullable<bool> value);
		partial void OnIsEmettiTallon_RiepilogativoChanged();
		partial void OnPremioFid_IsContributoChanging(System.Nullable<bool> value);
		partial void OnPremioFid_IsContributoChanged();

		/// <summary>
		/// The only primary-key column and the only NOT NULL one, hence a plain int. LINQ to SQL
		/// uses key members to find the row in UPDATE and DELETE statements and in its identity
		/// cache. It does not allow the key of an object it is already tracking to be changed.
		/// </summary>
		[Column(Storage="_idPietanza", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idPietanza
		{
			get
			{
				// Getters return the field directly, with no lazy loading and no default
				// substituted for an unset value.
				return this._idPietanza;
			}
			set
			{
				// Plain int comparison. Assigning 0 to a new object, which already holds 0,
				// returns here without calling the hook or raising either event.
				if ((this._idPietanza != value))
				{
					// Runs first, with the incoming value, while nothing has changed yet. If an
					// implementation throws, the field keeps its old value and no event is raised.
					this.OnidPietanzaChanging(value);
					// PropertyChanging must come before the write, so a listener that records
					// original values captures the old key and not the new one.
					this.SendPropertyChanging();
					// Everything before this line can still abandon the change; everything after
					// it reports a change that has already been made.
					this._idPietanza = value;
					// The name is a string literal that must match the property name exactly,
					// because listeners compare it with property names. Renaming the property
					// without updating this string breaks that match.
					this.SendPropertyChanged("idPietanza");
					// Runs last, so an implementation reads the new value through the property,
					// and listeners have already been told about the change.
					this.OnidPietanzaChanged();
				}
			}
		}

		/// <summary>
		/// Int column without NOT NULL, so Nullable&lt;int&gt;. The lifted != treats null and null
		/// as equal and null and any number as different: setting null twice raises events only the
		/// first time.
		/// </summary>
		[Column(Storage="_idTipoArticolo", DbType="Int")]
		public System.Nullable<int> idTipoArticolo
		{
			get
			{
				return this._idTipoArticolo;
			}
			set
			{
				if ((this._idTipoArticolo != value))
				{
					this.OnidTipoArticoloChanging(value);
					this.SendPropertyChanging();
					this._idTipoArticolo = value;
					this.SendPropertyChanged("idTipoArticolo");
					this.OnidTipoArticoloChanged();
				}
			}
		}

		/// <summary>
		/// Setting 5 over a stored 5 changes nothing. Going from 5 to null runs the full sequence
		/// and leaves the field null.
		/// </summary>
		[Column(Storage="_idCategoria", DbType="Int")]
		public System.Nullable<int> idCategoria
		{
			get
			{
				return this._idCategoria;
			}
			set
			{
				if ((this._idCategoria != value))
				{
					this.OnidCategoriaChanging(value);
					this.SendPropertyChanging();
					this._idCategoria = value;
					this.SendPropertyChanged("idCategoria");
					this.OnidCategoriaChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(30). The setter does not check length, so staying within 30 characters is left
		/// to callers and the database.
		/// </summary>
		[Column(Storage="_Codice", DbType="NVarChar(30)")]
		public string Codice
		{
			get
			{
				return this._Codice;
			}
			set
			{
				// String != compares contents ordinally and case-sensitively. Changing "a1" to
				// "A1" counts as a change, but assigning a different string object with the same
				// characters does not.
				if ((this._Codice != value))
				{
					this.OnCodiceChanging(value);
					this.SendPropertyChanging();
					this._Codice = value;
					this.SendPropertyChanged("Codice");
					this.OnCodiceChanged();
				}
			}
		}

		/// <summary>
		/// Up to 100 characters. Replacing null with "" counts as a change and stores an empty
		/// string, not null.
		/// </summary>
		[Column(Storage="_Descrizione", DbType="NVarChar(100)")]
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
					this.OnDescrizioneChanging(value);
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
					this.OnDescrizioneChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(50). String properties here do no trimming or normalising, so "kg" and "kg "
		/// are different values.
		/// </summary>
		[Column(Storage="_UM", DbType="NVarChar(50)")]
		public string UM
		{
			get
			{
				return this._UM;
			}
			set
			{
				if ((this._UM != value))
				{
					this.OnUMChanging(value);
					this.SendPropertyChanging();
					this._UM = value;
					this.SendPropertyChanged("UM");
					this.OnUMChanged();
				}
			}
		}

		/// <summary>
		/// Float column held as double. The lifted != compares with ==, so 22.0 replacing 22 does
		/// nothing. NaN never equals itself, so assigning NaN raises events every time, even when
		/// NaN is already stored.
		/// </summary>
		[Column(Storage="_AliquotaIVA", DbType="Float")]
		public System.Nullable<double> AliquotaIVA
		{
			get
			{
				return this._AliquotaIVA;
			}
			set
			{
				if ((this._AliquotaIVA != value))
				{
					this.OnAliquotaIVAChanging(value);
					this.SendPropertyChanging();
					this._AliquotaIVA = value;
					this.SendPropertyChanged("AliquotaIVA");
					this.OnAliquotaIVAChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(100), stored as plain text with no checks on its content.
		/// </summary>
		[Column(Storage="_Immagine", DbType="NVarChar(100)")]
		public string Immagine
		{
			get
			{
				return this._Immagine;
			}
			set
			{
				if ((this._Immagine != value))
				{
					this.OnImmagineChanging(value);
					this.SendPropertyChanging();
					this._Immagine = value;
					this.SendPropertyChanged("Immagine");
					this.OnImmagineChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX), the only unbounded text column here. When the old and new strings have
		/// equal length, the comparison walks their characters until they differ.
		/// </summary>
		[Column(Storage="_SchedaTecnica", DbType="NVarChar(MAX)")]
		public string SchedaTecnica
		{
			get
			{
				return this._SchedaTecnica;
			}
			set
			{
				if ((this._SchedaTecnica != value))
				{
					this.OnSchedaTecnicaChanging(value);
					this.SendPropertyChanging();
					this._SchedaTecnica = value;
					this.SendPropertyChanged("SchedaTecnica");
					this.OnSchedaTecnicaChanged();
				}
			}
		}

		/// <summary>
		/// Nullable&lt;DateTime&gt; equality compares ticks only. Two values with the same ticks
		/// but a different Kind count as equal, and the assignment is skipped.
		/// </summary>
		[Column(Storage="_DataCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz
		{
			get
			{
				return this._DataCreaz;
			}
			set
			{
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
		/// Like DataCreaz, nothing in the class sets this column on its own. It keeps whatever a
		/// caller or a query supplies.
		/// </summary>
		[Column(Storage="_DataAgg", DbType="DateTime")]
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
		/// Int column with no range check, so negative values pass through the setter.
		/// </summary>
		[Column(Storage="_NumColore", DbType="Int")]
		public System.Nullable<int> NumColore
		{
			get
			{
				return this._NumColore;
			}
			set
			{
				if ((this._NumColore != value))
				{
					this.OnNumColoreChanging(value);
					this.SendPropertyChanging();
					this._NumColore = value;
					this.SendPropertyChanged("NumColore");
					this.OnNumColoreChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(10), the narrowest text column in the class. The setter does not enforce that
		/// width.
		/// </summary>
		[Column(Storage="_Mnemonico", DbType="NVarChar(10)")]
		public string Mnemonico
		{
			get
			{
				return this._Mnemonico;
			}
			set
			{
				if ((this._Mnemonico != value))
				{
					this.OnMnemonicoChanging(value);
					this.SendPropertyChanging();
					this._Mnemonico = value;
					this.SendPropertyChanged("Mnemonico");
					this.OnMnemonicoChanged();
				}
			}
		}

		/// <summary>
		/// First base price. Nothing relates it to the portion or _LiberoN prices, so each of the
		/// 60 price columns is set and reported independently.
		/// </summary>
		[Column(Storage="_Prezzo1", DbType="Float")]
		public System.Nullable<double> Prezzo1
		{
			get
			{
				return this._Prezzo1;
			}
			set
			{
				if ((this._Prezzo1 != value))
				{
					this.OnPrezzo1Changing(value);
					this.SendPropertyChanging();
					this._Prezzo1 = value;
					this.SendPropertyChanged("Prezzo1");
					this.OnPrezzo1Changed();
				}
			}
		}

		/// <summary>
		/// Setting 3.5 over 3.5 returns at the comparison. Going from 3.5 to 4 runs
		/// OnPrezzo2Changing(4), PropertyChanging, the write, PropertyChanged("Prezzo2") and
		/// OnPrezzo2Changed, in that order.
		/// </summary>
		[Column(Storage="_Prezzo2", DbType="Float")]
		public System.Nullable<double> Prezzo2
		{
			get
			{
				return this._Prezzo2;
			}
			set
			{
				if ((this._Prezzo2 != value))
				{
					this.OnPrezzo2Changing(value);
					this.SendPropertyChanging();
					this._Prezzo2 = value;
					this.SendPropertyChanged("Prezzo2");
					this.OnPrezzo2Changed();
				}
			}
		}

		/// <summary>
		/// Null here is distinct from 0. The lifted comparison treats null != 0 as true, and null
		/// is stored as SQL NULL.
		/// </summary>
		[Column(Storage="_Prezzo3", DbType="Float")]
		public System.Nullable<double> Prezzo3
		{
			get
			{
				return this._Prezzo3;
			}
			set
			{
				if ((this._Prezzo3 != value))
				{
					this.OnPrezzo3Changing(value);
					this.SendPropertyChanging();
					this._Prezzo3 = value;
					this.SendPropertyChanged("Prezzo3");
					this.OnPrezzo3Changed();
				}
			}
		}

		/// <summary>
		/// Bit column. Going from null to false counts as a change and raises both events.
		/// </summary>
		[Column(Storage="_visibilePDA", DbType="Bit")]
		public System.Nullable<bool> visibilePDA
		{
			get
			{
				return this._visibilePDA;
			}
			set
			{
				if ((this._visibilePDA != value))
				{
					this.OnvisibilePDAChanging(value);
					this.SendPropertyChanging();
					this._visibilePDA = value;
					this.SendPropertyChanged("visibilePDA");
					this.OnvisibilePDAChanged();
				}
			}
		}

		/// <summary>
		/// Int column. The class neither keeps its values unique across rows nor renumbers other
		/// rows when one changes.
		/// </summary>
		[Column(Storage="_ordine", DbType="Int")]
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
					this.OnordineChanging(value);
					this.SendPropertyChanging();
					this._ordine = value;
					this.SendPropertyChanged("ordine");
					this.OnordineChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag. Setting true over true stops at the comparison, so listeners see only real
		/// transitions among true, false and null.
		/// </summary>
		[Column(Storage="_bloccata", DbType="Bit")]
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
					this.OnbloccataChanging(value);
					this.SendPropertyChanging();
					this._bloccata = value;
					this.SendPropertyChanged("bloccata");
					this.OnbloccataChanged();
				}
			}
		}

		/// <summary>
		/// Int column. Any 32-bit value, negatives included, is stored as given, and nothing here
		/// decodes it.
		/// </summary>
		[Column(Storage="_coloreSfondo", DbType="Int")]
		public System.Nullable<int> coloreSfondo
		{
			get
			{
				return this._coloreSfondo;
			}
			set
			{
				if ((this._coloreSfondo != value))
				{
					this.OncoloreSfondoChanging(value);
					this.SendPropertyChanging();
					this._coloreSfondo = value;
					this.SendPropertyChanged("coloreSfondo");
					this.OncoloreSfondoChanged();
				}
			}
		}

		/// <summary>
		/// Independent of coloreSfondo. A change to one raises events only for that one.
		/// </summary>
		[Column(Storage="_coloreTesto", DbType="Int")]
		public System.Nullable<int> coloreTesto
		{
			get
			{
				return this._coloreTesto;
			}
			set
			{
				if ((this._coloreTesto != value))
				{
					this.OncoloreTestoChanging(value);
					this.SendPropertyChanging();
					this._coloreTesto = value;
					this.SendPropertyChanged("coloreTesto");
					this.OncoloreTestoChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(38), the same width as the four DescrizionePulsante_Lingua_N columns, so a
		/// value copied between them fits either way.
		/// </summary>
		[Column(Storage="_descrizionePulsante", DbType="NVarChar(38)")]
		public string descrizionePulsante
		{
			get
			{
				return this._descrizionePulsante;
			}
			set
			{
				if ((this._descrizionePulsante != value))
				{
					this.OndescrizionePulsanteChanging(value);
					this.SendPropertyChanging();
					this._descrizionePulsante = value;
					this.SendPropertyChanged("descrizionePulsante");
					this.OndescrizionePulsanteChanged();
				}
			}
		}

		/// <summary>
		/// Plain Nullable&lt;int&gt; with no association attribute. LINQ to SQL treats it as a
		/// number and loads no related object through it.
		/// </summary>
		[Column(Storage="_idArticolo", DbType="Int")]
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
					this.OnidArticoloChanging(value);
					this.SendPropertyChanging();
					this._idArticolo = value;
					this.SendPropertyChanged("idArticolo");
					this.OnidArticoloChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag stored independently; nothing in the class links it to other columns.
		/// </summary>
		[Column(Storage="_gestitoConRicetta", DbType="Bit")]
		public System.Nullable<bool> gestitoConRicetta
		{
			get
			{
				return this._gestitoConRicetta;
			}
			set
			{
				if ((this._gestitoConRicetta != value))
				{
					this.OngestitoConRicettaChanging(value);
					this.SendPropertyChanging();
					this._gestitoConRicetta = value;
					this.SendPropertyChanged("gestitoConRicetta");
					this.OngestitoConRicettaChanged();
				}
			}
		}

		/// <summary>
		/// Int column rather than Bit, although it sits among flags, so any integer can be stored.
		/// </summary>
		[Column(Storage="_preferitaPDA", DbType="Int")]
		public System.Nullable<int> preferitaPDA
		{
			get
			{
				return this._preferitaPDA;
			}
			set
			{
				if ((this._preferitaPDA != value))
				{
					this.OnpreferitaPDAChanging(value);
					this.SendPropertyChanging();
					this._preferitaPDA = value;
					this.SendPropertyChanged("preferitaPDA");
					this.OnpreferitaPDAChanged();
				}
			}
		}

		/// <summary>
		/// Int column. Its hook names follow the exact property name, underscore included:
		/// OnpreferitaPDA_PosPulsanteChanging and OnpreferitaPDA_PosPulsanteChanged.
		/// </summary>
		[Column(Storage="_preferitaPDA_PosPulsante", DbType="Int")]
		public System.Nullable<int> preferitaPDA_PosPulsante
		{
			get
			{
				return this._preferitaPDA_PosPulsante;
			}
			set
			{
				if ((this._preferitaPDA_PosPulsante != value))
				{
					this.OnpreferitaPDA_PosPulsanteChanging(value);
					this.SendPropertyChanging();
					this._preferitaPDA_PosPulsante = value;
					this.SendPropertyChanged("preferitaPDA_PosPulsante");
					this.OnpreferitaPDA_PosPulsanteChanged();
				}
			}
		}

		/// <summary>
		/// Bit column. When the field is null, readers need their own default; for example,
		/// GetValueOrDefault() gives false.
		/// </summary>
		[Column(Storage="_richiediPrezzo", DbType="Bit")]
		public System.Nullable<bool> richiediPrezzo
		{
			get
			{
				return this._richiediPrezzo;
			}
			set
			{
				if ((this._richiediPrezzo != value))
				{
					this.OnrichiediPrezzoChanging(value);
					this.SendPropertyChanging();
					this._richiediPrezzo = value;
					this.SendPropertyChanged("richiediPrezzo");
					this.OnrichiediPrezzoChanged();
				}
			}
		}

		/// <summary>
		/// Bit column. Its hook name keeps the property's lower-case start: OninMenuChanging.
		/// </summary>
		[Column(Storage="_inMenu", DbType="Bit")]
		public System.Nullable<bool> inMenu
		{
			get
			{
				return this._inMenu;
			}
			set
			{
				if ((this._inMenu != value))
				{
					this.OninMenuChanging(value);
					this.SendPropertyChanging();
					this._inMenu = value;
					this.SendPropertyChanged("inMenu");
					this.OninMenuChanged();
				}
			}
		}

		/// <summary>
		/// Price 1 with _Mezzo is its own Float column, not computed from Prezzo1. Changing Prezzo1
		/// from 8 to 4 leaves this value as it was.
		/// </summary>
		[Column(Storage="_Prezzo1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Mezzo
		{
			get
			{
				return this._Prezzo1_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Mezzo != value))
				{
					this.OnPrezzo1_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Mezzo");
					this.OnPrezzo1_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// A new object starts with this null, so reading it before it is set or loaded gives null,
		/// not 0.
		/// </summary>
		[Column(Storage="_Prezzo2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Mezzo
		{
			get
			{
				return this._Prezzo2_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Mezzo != value))
				{
					this.OnPrezzo2_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Mezzo");
					this.OnPrezzo2_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Completes the _Mezzo group. PropertyChanged reports "Prezzo3_Mezzo" for it.
		/// </summary>
		[Column(Storage="_Prezzo3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Mezzo
		{
			get
			{
				return this._Prezzo3_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Mezzo != value))
				{
					this.OnPrezzo3_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Mezzo");
					this.OnPrezzo3_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Starts the _Quarto group. Because the value is a double, sums of several such prices can
		/// show small rounding differences.
		/// </summary>
		[Column(Storage="_Prezzo1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Quarto
		{
			get
			{
				return this._Prezzo1_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Quarto != value))
				{
					this.OnPrezzo1_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Quarto");
					this.OnPrezzo1_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// The comparison uses double ==, so 2.50 and 2.5 are the same value, and reassigning one
		/// over the other raises nothing.
		/// </summary>
		[Column(Storage="_Prezzo2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Quarto
		{
			get
			{
				return this._Prezzo2_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Quarto != value))
				{
					this.OnPrezzo2_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Quarto");
					this.OnPrezzo2_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Negative values pass this setter unchecked.
		/// </summary>
		[Column(Storage="_Prezzo3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Quarto
		{
			get
			{
				return this._Prezzo3_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Quarto != value))
				{
					this.OnPrezzo3_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Quarto");
					this.OnPrezzo3_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Starts the _Terzo group. Like the other portion prices, it is not derived from Prezzo1
		/// anywhere in this class.
		/// </summary>
		[Column(Storage="_Prezzo1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Terzo
		{
			get
			{
				return this._Prezzo1_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Terzo != value))
				{
					this.OnPrezzo1_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Terzo");
					this.OnPrezzo1_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Null-to-value and value-to-null are both changes and run the full setter sequence.
		/// </summary>
		[Column(Storage="_Prezzo2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Terzo
		{
			get
			{
				return this._Prezzo2_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Terzo != value))
				{
					this.OnPrezzo2_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Terzo");
					this.OnPrezzo2_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Last of the nine portion prices. A bound control matches the "Prezzo3_Terzo" event name
		/// against this property's name.
		/// </summary>
		[Column(Storage="_Prezzo3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Terzo
		{
			get
			{
				return this._Prezzo3_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Terzo != value))
				{
					this.OnPrezzo3_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Terzo");
					this.OnPrezzo3_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// First _LiberoN price. The four N values are separate columns, not an array, so code that
		/// loops over them must name each property.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1
		{
			get
			{
				return this._Prezzo1_Libero1;
			}
			set
			{
				if ((this._Prezzo1_Libero1 != value))
				{
					this.OnPrezzo1_Libero1Changing(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero1 = value;
					this.SendPropertyChanged("Prezzo1_Libero1");
					this.OnPrezzo1_Libero1Changed();
				}
			}
		}

		/// <summary>
		/// Independent of Prezzo2, with its own hooks OnPrezzo2_Libero1Changing and
		/// OnPrezzo2_Libero1Changed.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1
		{
			get
			{
				return this._Prezzo2_Libero1;
			}
			set
			{
				if ((this._Prezzo2_Libero1 != value))
				{
					this.OnPrezzo2_Libero1Changing(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero1 = value;
					this.SendPropertyChanged("Prezzo2_Libero1");
					this.OnPrezzo2_Libero1Changed();
				}
			}
		}

		/// <summary>
		/// Assigning the current value raises no PropertyChanging, so a tracker listening to that
		/// event sees nothing.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1
		{
			get
			{
				return this._Prezzo3_Libero1;
			}
			set
			{
				if ((this._Prezzo3_Libero1 != value))
				{
					this.OnPrezzo3_Libero1Changing(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero1 = value;
					this.SendPropertyChanged("Prezzo3_Libero1");
					this.OnPrezzo3_Libero1Changed();
				}
			}
		}

		/// <summary>
		/// A throw from OnPrezzo1_Libero2Changing leaves the old price in place and raises no
		/// event.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2
		{
			get
			{
				return this._Prezzo1_Libero2;
			}
			set
			{
				if ((this._Prezzo1_Libero2 != value))
				{
					this.OnPrezzo1_Libero2Changing(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero2 = value;
					this.SendPropertyChanged("Prezzo1_Libero2");
					this.OnPrezzo1_Libero2Changed();
				}
			}
		}

		/// <summary>
		/// Float column; null means no value is stored.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2
		{
			get
			{
				return this._Prezzo2_Libero2;
			}
			set
			{
				if ((this._Prezzo2_Libero2 != value))
				{
					this.OnPrezzo2_Libero2Changing(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero2 = value;
					this.SendPropertyChanged("Prezzo2_Libero2");
					this.OnPrezzo2_Libero2Changed();
				}
			}
		}

		/// <summary>
		/// The setter stores the value as given, with no rounding to cents, so 1.005 stays 1.005 in
		/// the field.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2
		{
			get
			{
				return this._Prezzo3_Libero2;
			}
			set
			{
				if ((this._Prezzo3_Libero2 != value))
				{
					this.OnPrezzo3_Libero2Changing(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero2 = value;
					this.SendPropertyChanged("Prezzo3_Libero2");
					this.OnPrezzo3_Libero2Changed();
				}
			}
		}

		/// <summary>
		/// Changing this raises events only for "Prezzo1_Libero3". The combined _Libero3_Mezzo,
		/// _Quarto and _Terzo columns keep their values.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3
		{
			get
			{
				return this._Prezzo1_Libero3;
			}
			set
			{
				if ((this._Prezzo1_Libero3 != value))
				{
					this.OnPrezzo1_Libero3Changing(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero3 = value;
					this.SendPropertyChanged("Prezzo1_Libero3");
					this.OnPrezzo1_Libero3Changed();
				}
			}
		}

		/// <summary>
		/// Starts null on a new object and stays null until it is assigned or loaded.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3
		{
			get
			{
				return this._Prezzo2_Libero3;
			}
			set
			{
				if ((this._Prezzo2_Libero3 != value))
				{
					this.OnPrezzo2_Libero3Changing(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero3 = value;
					this.SendPropertyChanged("Prezzo2_Libero3");
					this.OnPrezzo2_Libero3Changed();
				}
			}
		}

		/// <summary>
		/// OnPrezzo3_Libero3Changing receives the raw Nullable&lt;double&gt;, so a validating
		/// implementation sees null as well as numbers.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3
		{
			get
			{
				return this._Prezzo3_Libero3;
			}
			set
			{
				if ((this._Prezzo3_Libero3 != value))
				{
					this.OnPrezzo3_Libero3Changing(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero3 = value;
					this.SendPropertyChanged("Prezzo3_Libero3");
					this.OnPrezzo3_Libero3Changed();
				}
			}
		}

		/// <summary>
		/// Starts the _Libero4 group, the last N value.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4
		{
			get
			{
				return this._Prezzo1_Libero4;
			}
			set
			{
				if ((this._Prezzo1_Libero4 != value))
				{
					this.OnPrezzo1_Libero4Changing(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero4 = value;
					this.SendPropertyChanged("Prezzo1_Libero4");
					this.OnPrezzo1_Libero4Changed();
				}
			}
		}

		/// <summary>
		/// Same Float mapping as the other _LiberoN prices; its event name is "Prezzo2_Libero4".
		/// </summary>
		[Column(Storage="_Prezzo2_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4
		{
			get
			{
				return this._Prezzo2_Libero4;
			}
			set
			{
				if ((this._Prezzo2_Libero4 != value))
				{
					this.OnPrezzo2_Libero4Changing(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero4 = value;
					this.SendPropertyChanged("Prezzo2_Libero4");
					this.OnPrezzo2_Libero4Changed();
				}
			}
		}

		/// <summary>
		/// Last of the twelve _LiberoN prices.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4
		{
			get
			{
				return this._Prezzo3_Libero4;
			}
			set
			{
				if ((this._Prezzo3_Libero4 != value))
				{
					this.OnPrezzo3_Libero4Changing(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero4 = value;
					this.SendPropertyChanged("Prezzo3_Libero4");
					this.OnPrezzo3_Libero4Changed();
				}
			}
		}

		/// <summary>
		/// First of four _Lingua_N descriptions, each NVarChar(100) like Descrizione. The getter
		/// does not fall back to Descrizione when this is null.
		/// </summary>
		[Column(Storage="_Descrizione_Lingua_1", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_1
		{
			get
			{
				return this._Descrizione_Lingua_1;
			}
			set
			{
				if ((this._Descrizione_Lingua_1 != value))
				{
					this.OnDescrizione_Lingua_1Changing(value);
					this.SendPropertyChanging();
					this._Descrizione_Lingua_1 = value;
					this.SendPropertyChanged("Descrizione_Lingua_1");
					this.OnDescrizione_Lingua_1Changed();
				}
			}
		}

		/// <summary>
		/// Stored independently, so updating Descrizione leaves this value unchanged.
		/// </summary>
		[Column(Storage="_Descrizione_Lingua_2", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_2
		{
			get
			{
				return this._Descrizione_Lingua_2;
			}
			set
			{
				if ((this._Descrizione_Lingua_2 != value))
				{
					this.OnDescrizione_Lingua_2Changing(value);
					this.SendPropertyChanging();
					this._Descrizione_Lingua_2 = value;
					this.SendPropertyChanged("Descrizione_Lingua_2");
					this.OnDescrizione_Lingua_2Changed();
				}
			}
		}

		/// <summary>
		/// The empty string and null remain different values here.
		/// </summary>
		[Column(Storage="_Descrizione_Lingua_3", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_3
		{
			get
			{
				return this._Descrizione_Lingua_3;
			}
			set
			{
				if ((this._Descrizione_Lingua_3 != value))
				{
					this.OnDescrizione_Lingua_3Changing(value);
					this.SendPropertyChanging();
					this._Descrizione_Lingua_3 = value;
					this.SendPropertyChanged("Descrizione_Lingua_3");
					this.OnDescrizione_Lingua_3Changed();
				}
			}
		}

		/// <summary>
		/// Last of the four descriptions. The getter returns exactly what was stored, null
		/// included.
		/// </summary>
		[Column(Storage="_Descrizione_Lingua_4", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_4
		{
			get
			{
				return this._Descrizione_Lingua_4;
			}
			set
			{
				if ((this._Descrizione_Lingua_4 != value))
				{
					this.OnDescrizione_Lingua_4Changing(value);
					this.SendPropertyChanging();
					this._Descrizione_Lingua_4 = value;
					this.SendPropertyChanged("Descrizione_Lingua_4");
					this.OnDescrizione_Lingua_4Changed();
				}
			}
		}

		/// <summary>
		/// Button text for _Lingua_1, NVarChar(38) like descrizionePulsante. The getter does not
		/// fall back to descrizionePulsante when this is empty.
		/// </summary>
		[Column(Storage="_DescrizionePulsante_Lingua_1", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_1
		{
			get
			{
				return this._DescrizionePulsante_Lingua_1;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_1 != value))
				{
					this.OnDescrizionePulsante_Lingua_1Changing(value);
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_1 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_1");
					this.OnDescrizionePulsante_Lingua_1Changed();
				}
			}
		}

		/// <summary>
		/// Changing it raises events for this column alone, not for the other button texts.
		/// </summary>
		[Column(Storage="_DescrizionePulsante_Lingua_2", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_2
		{
			get
			{
				return this._DescrizionePulsante_Lingua_2;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_2 != value))
				{
					this.OnDescrizionePulsante_Lingua_2Changing(value);
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_2 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_2");
					this.OnDescrizionePulsante_Lingua_2Changed();
				}
			}
		}

		/// <summary>
		/// Ordinal comparison, so a change only in letter case still runs the full setter sequence.
		/// </summary>
		[Column(Storage="_DescrizionePulsante_Lingua_3", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_3
		{
			get
			{
				return this._DescrizionePulsante_Lingua_3;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_3 != value))
				{
					this.OnDescrizionePulsante_Lingua_3Changing(value);
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_3 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_3");
					this.OnDescrizionePulsante_Lingua_3Changed();
				}
			}
		}

		/// <summary>
		/// Last of the four button-text columns.
		/// </summary>
		[Column(Storage="_DescrizionePulsante_Lingua_4", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_4
		{
			get
			{
				return this._DescrizionePulsante_Lingua_4;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_4 != value))
				{
					this.OnDescrizionePulsante_Lingua_4Changing(value);
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_4 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_4");
					this.OnDescrizionePulsante_Lingua_4Changed();
				}
			}
		}

		/// <summary>
		/// First combined price: price 1, _Libero1, _Mezzo. The code does not relate it to
		/// Prezzo1_Libero1 or Prezzo1_Mezzo.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Mezzo != value))
				{
					this.OnPrezzo1_Libero1_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Mezzo");
					this.OnPrezzo1_Libero1_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Going from null to 3 calls OnPrezzo1_Libero1_QuartoChanging(3), then the events, then
		/// OnPrezzo1_Libero1_QuartoChanged.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Quarto
		{
			get
			{
				return this._Prezzo1_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Quarto != value))
				{
					this.OnPrezzo1_Libero1_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Quarto");
					this.OnPrezzo1_Libero1_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Completes price 1 for _Libero1. The next three columns move to price 2.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Terzo
		{
			get
			{
				return this._Prezzo1_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Terzo != value))
				{
					this.OnPrezzo1_Libero1_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Terzo");
					this.OnPrezzo1_Libero1_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero1, _Mezzo; stores null or any double with no range check.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Mezzo != value))
				{
					this.OnPrezzo2_Libero1_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Mezzo");
					this.OnPrezzo2_Libero1_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// The event name "Prezzo2_Libero1_Quarto" must match this property's name for listeners.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Quarto
		{
			get
			{
				return this._Prezzo2_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Quarto != value))
				{
					this.OnPrezzo2_Libero1_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Quarto");
					this.OnPrezzo2_Libero1_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Setting 7 over 7 returns at the comparison with no hook or event.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Terzo
		{
			get
			{
				return this._Prezzo2_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Terzo != value))
				{
					this.OnPrezzo2_Libero1_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Terzo");
					this.OnPrezzo2_Libero1_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 3 for _Libero1 starts here, with the _Mezzo suffix.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Mezzo != value))
				{
					this.OnPrezzo3_Libero1_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Mezzo");
					this.OnPrezzo3_Libero1_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// A Float column of its own, so a change to Prezzo3_Quarto does not touch it.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Quarto
		{
			get
			{
				return this._Prezzo3_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Quarto != value))
				{
					this.OnPrezzo3_Libero1_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Quarto");
					this.OnPrezzo3_Libero1_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Closes the nine _Libero1 combinations.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Terzo
		{
			get
			{
				return this._Prezzo3_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Terzo != value))
				{
					this.OnPrezzo3_Libero1_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Terzo");
					this.OnPrezzo3_Libero1_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// _Libero2 combinations begin, in the same price-major order as _Libero1.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Mezzo != value))
				{
					this.OnPrezzo1_Libero2_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Mezzo");
					this.OnPrezzo1_Libero2_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// NaN never compares equal, so assigning NaN runs the full sequence every time.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Quarto
		{
			get
			{
				return this._Prezzo1_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Quarto != value))
				{
					this.OnPrezzo1_Libero2_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Quarto");
					this.OnPrezzo1_Libero2_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 1, _Libero2, _Terzo. A throw in its Changing hook keeps the old value.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Terzo
		{
			get
			{
				return this._Prezzo1_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Terzo != value))
				{
					this.OnPrezzo1_Libero2_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Terzo");
					this.OnPrezzo1_Libero2_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero2, _Mezzo; null and 0 are different values here.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Mezzo != value))
				{
					this.OnPrezzo2_Libero2_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Mezzo");
					this.OnPrezzo2_Libero2_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Independent of Prezzo2_Libero2; changing either leaves the other as it was.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Quarto
		{
			get
			{
				return this._Prezzo2_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Quarto != value))
				{
					this.OnPrezzo2_Libero2_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Quarto");
					this.OnPrezzo2_Libero2_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero2, _Terzo, reported under its own property name.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Terzo
		{
			get
			{
				return this._Prezzo2_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Terzo != value))
				{
					this.OnPrezzo2_Libero2_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Terzo");
					this.OnPrezzo2_Libero2_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 3, _Libero2, _Mezzo; starts null on a new object.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Mezzo != value))
				{
					this.OnPrezzo3_Libero2_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Mezzo");
					this.OnPrezzo3_Libero2_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Setting 1.50 over 1.5 is no change, since double == treats them as equal.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Quarto
		{
			get
			{
				return this._Prezzo3_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Quarto != value))
				{
					this.OnPrezzo3_Libero2_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Quarto");
					this.OnPrezzo3_Libero2_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Closes the _Libero2 combinations.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Terzo
		{
			get
			{
				return this._Prezzo3_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Terzo != value))
				{
					this.OnPrezzo3_Libero2_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Terzo");
					this.OnPrezzo3_Libero2_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// _Libero3 combinations begin with price 1, _Mezzo.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Mezzo != value))
				{
					this.OnPrezzo1_Libero3_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Mezzo");
					this.OnPrezzo1_Libero3_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Float column; negative values are accepted by the setter.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Quarto
		{
			get
			{
				return this._Prezzo1_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Quarto != value))
				{
					this.OnPrezzo1_Libero3_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Quarto");
					this.OnPrezzo1_Libero3_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 1, _Libero3, _Terzo. OnPrezzo1_Libero3_TerzoChanged runs after listeners have seen
		/// the new value.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Terzo
		{
			get
			{
				return this._Prezzo1_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Terzo != value))
				{
					this.OnPrezzo1_Libero3_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Terzo");
					this.OnPrezzo1_Libero3_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero3, _Mezzo; stored apart from every other price column.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Mezzo != value))
				{
					this.OnPrezzo2_Libero3_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Mezzo");
					this.OnPrezzo2_Libero3_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Going from 4 to null raises both events and leaves the field null.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Quarto
		{
			get
			{
				return this._Prezzo2_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Quarto != value))
				{
					this.OnPrezzo2_Libero3_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Quarto");
					this.OnPrezzo2_Libero3_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero3, _Terzo, with no derivation from other prices.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Terzo
		{
			get
			{
				return this._Prezzo2_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Terzo != value))
				{
					this.OnPrezzo2_Libero3_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Terzo");
					this.OnPrezzo2_Libero3_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 3, _Libero3, _Mezzo; its Changing hook sees the proposed value before the field
		/// changes.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Mezzo != value))
				{
					this.OnPrezzo3_Libero3_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Mezzo");
					this.OnPrezzo3_Libero3_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Same setter sequence as every price; its event name is "Prezzo3_Libero3_Quarto".
		/// </summary>
		[Column(Storage="_Prezzo3_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Quarto
		{
			get
			{
				return this._Prezzo3_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Quarto != value))
				{
					this.OnPrezzo3_Libero3_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Quarto");
					this.OnPrezzo3_Libero3_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Closes the _Libero3 combinations.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Terzo
		{
			get
			{
				return this._Prezzo3_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Terzo != value))
				{
					this.OnPrezzo3_Libero3_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Terzo");
					this.OnPrezzo3_Libero3_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// _Libero4 combinations begin, the last group of the 36.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Mezzo != value))
				{
					this.OnPrezzo1_Libero4_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Mezzo");
					this.OnPrezzo1_Libero4_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Float column; the value is kept as given, with no rounding.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Quarto
		{
			get
			{
				return this._Prezzo1_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Quarto != value))
				{
					this.OnPrezzo1_Libero4_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Quarto");
					this.OnPrezzo1_Libero4_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 1, _Libero4, _Terzo; independent of Prezzo1_Libero4.
		/// </summary>
		[Column(Storage="_Prezzo1_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Terzo
		{
			get
			{
				return this._Prezzo1_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Terzo != value))
				{
					this.OnPrezzo1_Libero4_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Terzo");
					this.OnPrezzo1_Libero4_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero4, _Mezzo; null until assigned or loaded.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Mezzo != value))
				{
					this.OnPrezzo2_Libero4_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Mezzo");
					this.OnPrezzo2_Libero4_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// Assigning the stored value raises nothing and calls no hook.
		/// </summary>
		[Column(Storage="_Prezzo2_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Quarto
		{
			get
			{
				return this._Prezzo2_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Quarto != value))
				{
					this.OnPrezzo2_Libero4_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Quarto");
					this.OnPrezzo2_Libero4_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Price 2, _Libero4, _Terzo, reported as "Prezzo2_Libero4_Terzo".
		/// </summary>
		[Column(Storage="_Prezzo2_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Terzo
		{
			get
			{
				return this._Prezzo2_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Terzo != value))
				{
					this.OnPrezzo2_Libero4_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Terzo");
					this.OnPrezzo2_Libero4_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Price 3, _Libero4, _Mezzo; a throw in its Changing hook cancels the assignment.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Mezzo != value))
				{
					this.OnPrezzo3_Libero4_MezzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Mezzo");
					this.OnPrezzo3_Libero4_MezzoChanged();
				}
			}
		}

		/// <summary>
		/// A Float column of its own, unaffected by Prezzo3_Quarto or Prezzo3_Libero4.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Quarto
		{
			get
			{
				return this._Prezzo3_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Quarto != value))
				{
					this.OnPrezzo3_Libero4_QuartoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Quarto");
					this.OnPrezzo3_Libero4_QuartoChanged();
				}
			}
		}

		/// <summary>
		/// Last of the 60 price columns.
		/// </summary>
		[Column(Storage="_Prezzo3_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Terzo
		{
			get
			{
				return this._Prezzo3_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Terzo != value))
				{
					this.OnPrezzo3_Libero4_TerzoChanging(value);
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Terzo");
					this.OnPrezzo3_Libero4_TerzoChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag. The class attaches no behaviour to it; its effect lies entirely with the code
		/// that reads it.
		/// </summary>
		[Column(Storage="_nonFiscale", DbType="Bit")]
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
					this.OnnonFiscaleChanging(value);
					this.SendPropertyChanging();
					this._nonFiscale = value;
					this.SendPropertyChanged("nonFiscale");
					this.OnnonFiscaleChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag with three states; null is neither true nor false to the comparison.
		/// </summary>
		[Column(Storage="_nonStampare", DbType="Bit")]
		public System.Nullable<bool> nonStampare
		{
			get
			{
				return this._nonStampare;
			}
			set
			{
				if ((this._nonStampare != value))
				{
					this.OnnonStampareChanging(value);
					this.SendPropertyChanging();
					this._nonStampare = value;
					this.SendPropertyChanged("nonStampare");
					this.OnnonStampareChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag next to the Float columns SogliaSegnalazione and Giacenza. Nothing here
		/// compares those two or reacts when one crosses the other.
		/// </summary>
		[Column(Storage="_UseGiacenzaLight", DbType="Bit")]
		public System.Nullable<bool> UseGiacenzaLight
		{
			get
			{
				return this._UseGiacenzaLight;
			}
			set
			{
				if ((this._UseGiacenzaLight != value))
				{
					this.OnUseGiacenzaLightChanging(value);
					this.SendPropertyChanging();
					this._UseGiacenzaLight = value;
					this.SendPropertyChanged("UseGiacenzaLight");
					this.OnUseGiacenzaLightChanged();
				}
			}
		}

		/// <summary>
		/// Float column with no range check; it can be set below zero.
		/// </summary>
		[Column(Storage="_SogliaSegnalazione", DbType="Float")]
		public System.Nullable<double> SogliaSegnalazione
		{
			get
			{
				return this._SogliaSegnalazione;
			}
			set
			{
				if ((this._SogliaSegnalazione != value))
				{
					this.OnSogliaSegnalazioneChanging(value);
					this.SendPropertyChanging();
					this._SogliaSegnalazione = value;
					this.SendPropertyChanged("SogliaSegnalazione");
					this.OnSogliaSegnalazioneChanged();
				}
			}
		}

		/// <summary>
		/// Float column with no increment method, so a change is read, compute, set: for example,
		/// read 10, then set 10 - 2 = 8.
		/// </summary>
		[Column(Storage="_Giacenza", DbType="Float")]
		public System.Nullable<double> Giacenza
		{
			get
			{
				return this._Giacenza;
			}
			set
			{
				if ((this._Giacenza != value))
				{
					this.OnGiacenzaChanging(value);
					this.SendPropertyChanging();
					this._Giacenza = value;
					this.SendPropertyChanged("Giacenza");
					this.OnGiacenzaChanged();
				}
			}
		}

		/// <summary>
		/// Int column; any integer is stored as given.
		/// </summary>
		[Column(Storage="_pietanzaPeso", DbType="Int")]
		public System.Nullable<int> pietanzaPeso
		{
			get
			{
				return this._pietanzaPeso;
			}
			set
			{
				if ((this._pietanzaPeso != value))
				{
					this.OnpietanzaPesoChanging(value);
					this.SendPropertyChanging();
					this._pietanzaPeso = value;
					this.SendPropertyChanged("pietanzaPeso");
					this.OnpietanzaPesoChanged();
				}
			}
		}

		/// <summary>
		/// Int rather than Bit, so values other than 0 and 1 can be stored, and readers must decide
		/// how to interpret them.
		/// </summary>
		[Column(Storage="_nonConcorreAlConto", DbType="Int")]
		public System.Nullable<int> nonConcorreAlConto
		{
			get
			{
				return this._nonConcorreAlConto;
			}
			set
			{
				if ((this._nonConcorreAlConto != value))
				{
					this.OnnonConcorreAlContoChanging(value);
					this.SendPropertyChanging();
					this._nonConcorreAlConto = value;
					this.SendPropertyChanged("nonConcorreAlConto");
					this.OnnonConcorreAlContoChanged();
				}
			}
		}

		/// <summary>
		/// Int column; like nonConcorreAlConto, it is not limited to 0 and 1.
		/// </summary>
		[Column(Storage="_concorreAlBudgetMinimoTavolo", DbType="Int")]
		public System.Nullable<int> concorreAlBudgetMinimoTavolo
		{
			get
			{
				return this._concorreAlBudgetMinimoTavolo;
			}
			set
			{
				if ((this._concorreAlBudgetMinimoTavolo != value))
				{
					this.OnconcorreAlBudgetMinimoTavoloChanging(value);
					this.SendPropertyChanging();
					this._concorreAlBudgetMinimoTavolo = value;
					this.SendPropertyChanged("concorreAlBudgetMinimoTavolo");
					this.OnconcorreAlBudgetMinimoTavoloChanged();
				}
			}
		}

		/// <summary>
		/// Int column, changed and reported on its own like every other column.
		/// </summary>
		[Column(Storage="_concorreServizio", DbType="Int")]
		public System.Nullable<int> concorreServizio
		{
			get
			{
				return this._concorreServizio;
			}
			set
			{
				if ((this._concorreServizio != value))
				{
					this.OnconcorreServizioChanging(value);
					this.SendPropertyChanging();
					this._concorreServizio = value;
					this.SendPropertyChanged("concorreServizio");
					this.OnconcorreServizioChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag. A new object starts with null here, neither true nor false.
		/// </summary>
		[Column(Storage="_PietanzaAttiva", DbType="Bit")]
		public System.Nullable<bool> PietanzaAttiva
		{
			get
			{
				return this._PietanzaAttiva;
			}
			set
			{
				if ((this._PietanzaAttiva != value))
				{
					this.OnPietanzaAttivaChanging(value);
					this.SendPropertyChanging();
					this._PietanzaAttiva = value;
					this.SendPropertyChanged("PietanzaAttiva");
					this.OnPietanzaAttivaChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(100), a second code column beside Codice's NVarChar(30). The two are not kept
		/// in step here.
		/// </summary>
		[Column(Storage="_CodicePietanza", DbType="NVarChar(100)")]
		public string CodicePietanza
		{
			get
			{
				return this._CodicePietanza;
			}
			set
			{
				if ((this._CodicePietanza != value))
				{
					this.OnCodicePietanzaChanging(value);
					this.SendPropertyChanging();
					this._CodicePietanza = value;
					this.SendPropertyChanged("CodicePietanza");
					this.OnCodicePietanzaChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(100) text beside the Float AliquotaIVA. The class derives neither one from the
		/// other.
		/// </summary>
		[Column(Storage="_CodiceIva", DbType="NVarChar(100)")]
		public string CodiceIva
		{
			get
			{
				return this._CodiceIva;
			}
			set
			{
				if ((this._CodiceIva != value))
				{
					this.OnCodiceIvaChanging(value);
					this.SendPropertyChanging();
					this._CodiceIva = value;
					this.SendPropertyChanged("CodiceIva");
					this.OnCodiceIvaChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag stored independently of the price columns.
		/// </summary>
		[Column(Storage="_isSpesaTrasporto", DbType="Bit")]
		public System.Nullable<bool> isSpesaTrasporto
		{
			get
			{
				return this._isSpesaTrasporto;
			}
			set
			{
				if ((this._isSpesaTrasporto != value))
				{
					this.OnisSpesaTrasportoChanging(value);
					this.SendPropertyChanging();
					this._isSpesaTrasporto = value;
					this.SendPropertyChanged("isSpesaTrasporto");
					this.OnisSpesaTrasportoChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(255). The setter does not check that the text names an existing font.
		/// </summary>
		[Column(Storage="_FontName", DbType="NVarChar(255)")]
		public string FontName
		{
			get
			{
				return this._FontName;
			}
			set
			{
				if ((this._FontName != value))
				{
					this.OnFontNameChanging(value);
					this.SendPropertyChanging();
					this._FontName = value;
					this.SendPropertyChanged("FontName");
					this.OnFontNameChanged();
				}
			}
		}

		/// <summary>
		/// Int column; 0 and negative sizes pass the setter.
		/// </summary>
		[Column(Storage="_FontSize", DbType="Int")]
		public System.Nullable<int> FontSize
		{
			get
			{
				return this._FontSize;
			}
			set
			{
				if ((this._FontSize != value))
				{
					this.OnFontSizeChanging(value);
					this.SendPropertyChanging();
					this._FontSize = value;
					this.SendPropertyChanged("FontSize");
					this.OnFontSizeChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag; null leaves the choice to the reader.
		/// </summary>
		[Column(Storage="_FontBold", DbType="Bit")]
		public System.Nullable<bool> FontBold
		{
			get
			{
				return this._FontBold;
			}
			set
			{
				if ((this._FontBold != value))
				{
					this.OnFontBoldChanging(value);
					this.SendPropertyChanging();
					this._FontBold = value;
					this.SendPropertyChanged("FontBold");
					this.OnFontBoldChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag, independent of FontBold and FontUnderline.
		/// </summary>
		[Column(Storage="_FontItalic", DbType="Bit")]
		public System.Nullable<bool> FontItalic
		{
			get
			{
				return this._FontItalic;
			}
			set
			{
				if ((this._FontItalic != value))
				{
					this.OnFontItalicChanging(value);
					this.SendPropertyChanging();
					this._FontItalic = value;
					this.SendPropertyChanged("FontItalic");
					this.OnFontItalicChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag. Changing it raises events under "FontUnderline" only.
		/// </summary>
		[Column(Storage="_FontUnderline", DbType="Bit")]
		public System.Nullable<bool> FontUnderline
		{
			get
			{
				return this._FontUnderline;
			}
			set
			{
				if ((this._FontUnderline != value))
				{
					this.OnFontUnderlineChanging(value);
					this.SendPropertyChanging();
					this._FontUnderline = value;
					this.SendPropertyChanged("FontUnderline");
					this.OnFontUnderlineChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag; false and null are different values to the comparison.
		/// </summary>
		[Column(Storage="_RichiediQta", DbType="Bit")]
		public System.Nullable<bool> RichiediQta
		{
			get
			{
				return this._RichiediQta;
			}
			set
			{
				if ((this._RichiediQta != value))
				{
					this.OnRichiediQtaChanging(value);
					this.SendPropertyChanging();
					this._RichiediQta = value;
					this.SendPropertyChanged("RichiediQta");
					this.OnRichiediQtaChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag beside the Float Tara. They are independent, so Tara keeps its value when this
		/// goes false.
		/// </summary>
		[Column(Storage="_AttivaTara", DbType="Bit")]
		public System.Nullable<bool> AttivaTara
		{
			get
			{
				return this._AttivaTara;
			}
			set
			{
				if ((this._AttivaTara != value))
				{
					this.OnAttivaTaraChanging(value);
					this.SendPropertyChanging();
					this._AttivaTara = value;
					this.SendPropertyChanged("AttivaTara");
					this.OnAttivaTaraChanged();
				}
			}
		}

		/// <summary>
		/// Float column; null and 0 are distinct.
		/// </summary>
		[Column(Storage="_Tara", DbType="Float")]
		public System.Nullable<double> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this.OnTaraChanging(value);
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
					this.OnTaraChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag, stored as given.
		/// </summary>
		[Column(Storage="_isPietanzaServizio", DbType="Bit")]
		public System.Nullable<bool> isPietanzaServizio
		{
			get
			{
				return this._isPietanzaServizio;
			}
			set
			{
				if ((this._isPietanzaServizio != value))
				{
					this.OnisPietanzaServizioChanging(value);
					this.SendPropertyChanging();
					this._isPietanzaServizio = value;
					this.SendPropertyChanged("isPietanzaServizio");
					this.OnisPietanzaServizioChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag; setting false over false raises nothing.
		/// </summary>
		[Column(Storage="_isPietanzaSconto", DbType="Bit")]
		public System.Nullable<bool> isPietanzaSconto
		{
			get
			{
				return this._isPietanzaSconto;
			}
			set
			{
				if ((this._isPietanzaSconto != value))
				{
					this.OnisPietanzaScontoChanging(value);
					this.SendPropertyChanging();
					this._isPietanzaSconto = value;
					this.SendPropertyChanged("isPietanzaSconto");
					this.OnisPietanzaScontoChanged();
				}
			}
		}

		/// <summary>
		/// Bit flag; its hook keeps the lower-case start, OnisEmettiTallonChanging.
		/// </summary>
		[Column(Storage="_isEmettiTallon", DbType="Bit")]
		public System.Nullable<bool> isEmettiTallon
		{
			get
			{
				return this._isEmettiTallon;
			}
			set
			{
				if ((this._isEmettiTallon != value))
				{
					this.OnisEmettiTallonChanging(value);
					this.SendPropertyChanging();
					this._isEmettiTallon = value;
					this.SendPropertyChanged("isEmettiTallon");
					this.OnisEmettiTallonChanged();
				}
			}
		}

		/// <summary>
		/// Int column; no set of allowed values is checked here.
		/// </summary>
		[Column(Storage="_TipoPremio", DbType="Int")]
		public System.Nullable<int> TipoPremio
		{
			get
			{
				return this._TipoPremio;
			}
			set
			{
				if ((this._TipoPremio != value))
				{
					this.OnTipoPremioChanging(value);
					this.SendPropertyChanging();
					this._TipoPremio = value;
					this.SendPropertyChanged("TipoPremio");
					this.OnTipoPremioChanged();
				}
			}
		}

		/// <summary>
		/// Float column paired by name with TipoPremio but set independently.
		/// </summary>
		[Column(Storage="_ValorePremio", DbType="Float")]
		public System.Nullable<double> ValorePremio
		{
			get
			{
				return this._ValorePremio;
			}
			set
			{
				if ((this._ValorePremio != value))
				{
					this.OnValorePremioChanging(value);
					this.SendPropertyChanging();
					this._ValorePremio = value;
					this.SendPropertyChanged("ValorePremio");
					this.OnValorePremioChanged();
				}
			}
		}

		/// <summary>
		/// First of three NVarChar(255) free-text columns.
		/// </summary>
		[Column(Storage="_datoExtra_Testo1", DbType="NVarChar(255)")]
		public string datoExtra_Testo1
		{
			get
			{
				return this._datoExtra_Testo1;
			}
			set
			{
				if ((this._datoExtra_Testo1 != value))
				{
					this.OndatoExtra_Testo1Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Testo1 = value;
					this.SendPropertyChanged("datoExtra_Testo1");
					this.OndatoExtra_Testo1Changed();
				}
			}
		}

		/// <summary>
		/// Second text column; null and "" differ under the comparison.
		/// </summary>
		[Column(Storage="_datoExtra_Testo2", DbType="NVarChar(255)")]
		public string datoExtra_Testo2
		{
			get
			{
				return this._datoExtra_Testo2;
			}
			set
			{
				if ((this._datoExtra_Testo2 != value))
				{
					this.OndatoExtra_Testo2Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Testo2 = value;
					this.SendPropertyChanged("datoExtra_Testo2");
					this.OndatoExtra_Testo2Changed();
				}
			}
		}

		/// <summary>
		/// Third text column; the length is not checked by the setter.
		/// </summary>
		[Column(Storage="_datoExtra_Testo3", DbType="NVarChar(255)")]
		public string datoExtra_Testo3
		{
			get
			{
				return this._datoExtra_Testo3;
			}
			set
			{
				if ((this._datoExtra_Testo3 != value))
				{
					this.OndatoExtra_Testo3Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Testo3 = value;
					this.SendPropertyChanged("datoExtra_Testo3");
					this.OndatoExtra_Testo3Changed();
				}
			}
		}

		/// <summary>
		/// First of three int columns with numbers matching the text columns.
		/// </summary>
		[Column(Storage="_datoExtra_Id1", DbType="Int")]
		public System.Nullable<int> datoExtra_Id1
		{
			get
			{
				return this._datoExtra_Id1;
			}
			set
			{
				if ((this._datoExtra_Id1 != value))
				{
					this.OndatoExtra_Id1Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Id1 = value;
					this.SendPropertyChanged("datoExtra_Id1");
					this.OndatoExtra_Id1Changed();
				}
			}
		}

		/// <summary>
		/// Int column; no association attribute, so nothing is loaded through it.
		/// </summary>
		[Column(Storage="_datoExtra_Id2", DbType="Int")]
		public System.Nullable<int> datoExtra_Id2
		{
			get
			{
				return this._datoExtra_Id2;
			}
			set
			{
				if ((this._datoExtra_Id2 != value))
				{
					this.OndatoExtra_Id2Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Id2 = value;
					this.SendPropertyChanged("datoExtra_Id2");
					this.OndatoExtra_Id2Changed();
				}
			}
		}

		/// <summary>
		/// Last of the int columns in this numbered set.
		/// </summary>
		[Column(Storage="_datoExtra_Id3", DbType="Int")]
		public System.Nullable<int> datoExtra_Id3
		{
			get
			{
				return this._datoExtra_Id3;
			}
			set
			{
				if ((this._datoExtra_Id3 != value))
				{
					this.OndatoExtra_Id3Changing(value);
					this.SendPropertyChanging();
					this._datoExtra_Id3 = value;
					this.SendPropertyChanged("datoExtra_Id3");
					this.OndatoExtra_Id3Changed();
				}
			}
		}

		/// <summary>
		/// Bit flag stored independently; nothing in this class reads it.
		/// </summary>
		[Column(Storage="_isMenuGiorno", DbType="Bit")]
		public System.Nullable<bool> isMenuGiorno
		{
			get
			{
				return this._isMenuGiorno;
			}
			set
			{
				if ((this._isMenuGiorno != value))
				{
					this.OnisMenuGiornoChanging(value);
					this.SendPropertyChanging();
					this._isMenuGiorno = value;
					this.SendPropertyChanged("isMenuGiorno");
					this.OnisMenuGiornoChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(50), half the width of CodiceIva's 100, so a value that fits CodiceIva may not
		/// fit here.
		/// </summary>
		[Column(Storage="_CodiceIva_Asporto", DbType="NVarChar(50)")]
		public string CodiceIva_Asporto
		{
			get
			{
				return this._CodiceIva_Asporto;
			}
			set
			{
				if ((this._CodiceIva_Asporto != value))
				{
					this.OnCodiceIva_AsportoChanging(value);
					this.SendPropertyChanging();
					this._CodiceIva_Asporto = value;
					this.SendPropertyChanged("CodiceIva_Asporto");
					this.OnCodiceIva_AsportoChanged();
				}
			}
		}

		/// <summary>
		/// The only property here whose name starts with a capital Is, so its hook is
		/// OnIsEmettiTallon_RiepilogativoChanging.
		/// </summary>
		[Column(Storage="_IsEmettiTallon_Riepilogativo", DbType="Bit")]
		public System.Nullable<bool> IsEmettiTallon_Riepilogativo
		{
			get
			{
				return this._IsEmettiTallon_Riepilogativo;
			}
			set
			{
				if ((this._IsEmettiTallon_Riepilogativo != value))
				{
					this.OnIsEmettiTallon_RiepilogativoChanging(value);
					this.SendPropertyChanging();
					this._IsEmettiTallon_Riepilogativo = value;
					this.SendPropertyChanged("IsEmettiTallon_Riepilogativo");
					this.OnIsEmettiTallon_RiepilogativoChanged();
				}
			}
		}

		/// <summary>
		/// Last mapped column, a Bit. The setter follows the same sequence as all the others.
		/// </summary>
		[Column(Storage="_PremioFid_IsContributo", DbType="Bit")]
		public System.Nullable<bool> PremioFid_IsContributo
		{
			get
			{
				return this._PremioFid_IsContributo;
			}
			set
			{
				if ((this._PremioFid_IsContributo != value))
				{
					this.OnPremioFid_IsContributoChanging(value);
					this.SendPropertyChanging();
					this._PremioFid_IsContributo = value;
					this.SendPropertyChanged("PremioFid_IsContributo");
					this.OnPremioFid_IsContributoChanged();
				}
			}
		}

		/// <summary>
		/// Protected and virtual, so a subclass can change how the before-change notice is sent.
		/// Every setter calls it with no property name and passes the shared args object whose name
		/// is empty.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null, and invoking it would throw
			// NullReferenceException. An object nothing listens to pays only this test.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after each write with the property's literal name. Unlike SendPropertyChanging,
		/// it allocates a new PropertyChangedEventArgs per change, since the name differs per
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The same null guard: without listeners, a setter still updates the field and calls
			// both hooks, and only the event is skipped.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    }
}
