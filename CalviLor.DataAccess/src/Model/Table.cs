/*
 * Maps one row of the dbo.PIZ_tabTavoli table to an object for LINQ to SQL, with one property per
 * column and change notification for tracking and data binding. Each property's ColumnAttribute
 * names a private field as Storage, so LINQ to SQL fills that field directly when it loads a row,
 * and no events fire during loading. Every setter follows the same three steps. It compares the
 * old and new values and does nothing if they are equal. Otherwise it raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property's name, and this order lets a
 * tracker capture original values before they are overwritten.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace CalviLor.DataAccess.Model
{
	/// <summary>
	/// The Name here must match the schema-qualified table exactly, since LINQ to SQL builds its
	/// SELECT, INSERT, UPDATE and DELETE statements from this mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabTavoli")]
	public class Table : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so no allocation happens per change. Listeners learn only that this entity is
		/// about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key; a freshly constructed Table has 0 here until it is
		/// assigned.
		/// </summary>
		private int _idTavolo;
		
		/// <summary>
		/// Nullable fields mirror columns declared without NOT NULL; a null here reads from and
		/// writes to a database NULL.
		/// </summary>
		private System.Nullable<int> _idSala;
		
		/// <summary>
		/// No length check is made on assignment; a string longer than the column's NVarChar(20) is
		/// only rejected, if at all, when the database receives it.
		/// </summary>
		private string _descrizioneTavolo;
		
		private System.Nullable<int> _stato;
		
		private System.Nullable<int> _maxCoperti;
		
		private System.Nullable<int> _maxCopertiUniti;
		
		private System.Nullable<bool> _onWorking;
		
		private System.Nullable<int> _idUtente;
		
		/// <summary>
		/// Float columns map to double, so x and y carry full double precision both ways.
		/// </summary>
		private System.Nullable<double> _x;
		
		private System.Nullable<double> _y;
		
		private System.Nullable<bool> _unitoAdAltro;
		
		private System.Nullable<int> _postiOccupati;
		
		private System.Nullable<int> _idListino;
		
		private System.Nullable<bool> _hasRichiestaConto;
		
		private System.Nullable<bool> _conConto;
		
		private System.Nullable<int> _ordinamentoPDA;

		private System.Nullable<int> _altezza;

		private System.Nullable<int> _larghezza;

		private System.Nullable<int> _forma;

		/// <summary>
		/// Plain string, limited only by the NVarChar(100) column when written.
		/// </summary>
		private string _tavoliUniti;
		
		private System.Nullable<System.DateTime> _tempoApertura;
		
		private System.Nullable<bool> _inserimentoCoperti;
		
		private System.Nullable<int> _idCameriere;
		
		private System.Nullable<bool> _hasSottoTavoli;
		
		private System.Nullable<int> _idTavoloMaster;
		
		private System.Nullable<bool> _sottotavoliAttivi;
		
		private string _descrizioneTavolo_Backup;
		
		private System.Nullable<double> _budgetMinimo;
		
		private System.Nullable<double> _importoComandaAssociata;

        private System.Nullable<double> _importoTotalePagamenti;

        private System.Nullable<bool> _ConsegnatoCaffeAlTavolo;

        private System.Nullable<double> _AliquotaIva;

        /// <summary>
        /// The only non-nullable field besides the key, matching a Bit NOT NULL column; it starts
        /// as false on a new instance.
        /// </summary>
        private bool _hasPreordine;
		

		/// <summary>
		/// Leaves every field at its default: 0 for the key, false for hasPreordine and null for
		/// everything else.
		/// </summary>
		public Table()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes idTavolo the identity LINQ to SQL uses to match loaded rows to
		/// objects and to target UPDATE and DELETE statements.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTavolo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idTavolo
		{
			get
			{
				return this._idTavolo;
			}
			set
			{
				// Setting the value already held raises no events, so a tracker records no change
				// and binding does not refresh.
				if ((this._idTavolo != value))
				{
					// Must run before the assignment so a subscriber to PropertyChanging can still
					// read the old values.
					this.SendPropertyChanging();
					this._idTavolo = value;
					// The literal name must equal the property name, because data binding matches
					// PropertyChanged notifications by name.
					this.SendPropertyChanged("idTavolo");
				}
			}
		}
		
		/// <summary>
		/// DbType "Int" without NOT NULL is why this and the other int columns use
		/// Nullable&lt;int&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSala", DbType="Int")]
		public System.Nullable<int> idSala
		{
			get
			{
				return this._idSala;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null against null counts as equal and raises
				// nothing, while null against 3 counts as different, so both events fire and 3 is
				// stored.
				if ((this._idSala != value))
				{
					this.SendPropertyChanging();
					this._idSala = value;
					this.SendPropertyChanged("idSala");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizioneTavolo", DbType="NVarChar(20)")]
		public string descrizioneTavolo
		{
			get
			{
				return this._descrizioneTavolo;
			}
			set
			{
				// String != compares contents, so assigning a different string instance with the
				// same characters raises no events; null against "" counts as a change.
				if ((this._descrizioneTavolo != value))
				{
					this.SendPropertyChanging();
					this._descrizioneTavolo = value;
					this.SendPropertyChanged("descrizioneTavolo");
				}
			}
		}
		
		/// <summary>
		/// Stored as a raw nullable int; nothing in this class limits which numbers are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stato", DbType="Int")]
		public System.Nullable<int> stato
		{
			get
			{
				return this._stato;
			}
			set
			{
				if ((this._stato != value))
				{
					this.SendPropertyChanging();
					this._stato = value;
					this.SendPropertyChanged("stato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxCoperti", DbType="Int")]
		public System.Nullable<int> maxCoperti
		{
			get
			{
				return this._maxCoperti;
			}
			set
			{
				if ((this._maxCoperti != value))
				{
					this.SendPropertyChanging();
					this._maxCoperti = value;
					this.SendPropertyChanged("maxCoperti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxCopertiUniti", DbType="Int")]
		public System.Nullable<int> maxCopertiUniti
		{
			get
			{
				return this._maxCopertiUniti;
			}
			set
			{
				if ((this._maxCopertiUniti != value))
				{
					this.SendPropertyChanging();
					this._maxCopertiUniti = value;
					this.SendPropertyChanged("maxCopertiUniti");
				}
			}
		}
		
		/// <summary>
		/// Bit columns map to Nullable&lt;bool&gt;, giving three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_onWorking", DbType="Bit")]
		public System.Nullable<bool> onWorking
		{
			get
			{
				return this._onWorking;
			}
			set
			{
				if ((this._onWorking != value))
				{
					this.SendPropertyChanging();
					this._onWorking = value;
					this.SendPropertyChanged("onWorking");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._idUtente = value;
					this.SendPropertyChanged("idUtente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Float")]
		public System.Nullable<double> x
		{
			get
			{
				return this._x;
			}
			set
			{
				// For double, NaN != NaN is true, so assigning NaN when NaN is already stored
				// raises both events again.
				if ((this._x != value))
				{
					this.SendPropertyChanging();
					this._x = value;
					this.SendPropertyChanged("x");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_y", DbType="Float")]
		public System.Nullable<double> y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
					this.SendPropertyChanging();
					this._y = value;
					this.SendPropertyChanged("y");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitoAdAltro", DbType="Bit")]
		public System.Nullable<bool> unitoAdAltro
		{
			get
			{
				return this._unitoAdAltro;
			}
			set
			{
				if ((this._unitoAdAltro != value))
				{
					this.SendPropertyChanging();
					this._unitoAdAltro = value;
					this.SendPropertyChanged("unitoAdAltro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postiOccupati", DbType="Int")]
		public System.Nullable<int> postiOccupati
		{
			get
			{
				return this._postiOccupati;
			}
			set
			{
				if ((this._postiOccupati != value))
				{
					this.SendPropertyChanging();
					this._postiOccupati = value;
					this.SendPropertyChanged("postiOccupati");
				}
			}
		}
		
		/// <summary>
		/// Holds only the column value; this class declares no association that would load a
		/// related row from it.
		/// </summary>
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
					this.SendPropertyChanging();
					this._idListino = value;
					this.SendPropertyChanged("idListino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasRichiestaConto", DbType="Bit")]
		public System.Nullable<bool> hasRichiestaConto
		{
			get
			{
				return this._hasRichiestaConto;
			}
			set
			{
				if ((this._hasRichiestaConto != value))
				{
					this.SendPropertyChanging();
					this._hasRichiestaConto = value;
					this.SendPropertyChanged("hasRichiestaConto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_conConto", DbType="Bit")]
		public System.Nullable<bool> conConto
		{
			get
			{
				return this._conConto;
			}
			set
			{
				if ((this._conConto != value))
				{
					this.SendPropertyChanging();
					this._conConto = value;
					this.SendPropertyChanged("conConto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordinamentoPDA", DbType="Int")]
		public System.Nullable<int> ordinamentoPDA
		{
			get
			{
				return this._ordinamentoPDA;
			}
			set
			{
				if ((this._ordinamentoPDA != value))
				{
					this.SendPropertyChanging();
					this._ordinamentoPDA = value;
					this.SendPropertyChanged("ordinamentoPDA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_altezza", DbType="Int")]
		public System.Nullable<int> altezza
		{
			get
			{
				return this._altezza;
			}
			set
			{
				if ((this._altezza != value))
				{
					this.SendPropertyChanging();
					this._altezza = value;
					this.SendPropertyChanged("altezza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_larghezza", DbType="Int")]
		public System.Nullable<int> larghezza
		{
			get
			{
				return this._larghezza;
			}
			set
			{
				if ((this._larghezza != value))
				{
					this.SendPropertyChanging();
					this._larghezza = value;
					this.SendPropertyChanged("larghezza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forma", DbType="Int")]
		public System.Nullable<int> forma
		{
			get
			{
				return this._forma;
			}
			set
			{
				if ((this._forma != value))
				{
					this.SendPropertyChanging();
					this._forma = value;
					this.SendPropertyChanged("forma");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other string columns, with a 100-character column limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tavoliUniti", DbType="NVarChar(100)")]
		public string tavoliUniti
		{
			get
			{
				return this._tavoliUniti;
			}
			set
			{
				if ((this._tavoliUniti != value))
				{
					this.SendPropertyChanging();
					this._tavoliUniti = value;
					this.SendPropertyChanged("tavoliUniti");
				}
			}
		}
		
		/// <summary>
		/// SQL Server's DateTime type has a narrower range than System.DateTime (it starts in
		/// 1753), so earlier values such as DateTime.MinValue are accepted here but fail when sent
		/// to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tempoApertura", DbType="DateTime")]
		public System.Nullable<System.DateTime> tempoApertura
		{
			get
			{
				return this._tempoApertura;
			}
			set
			{
				// Nullable<DateTime> comparison follows the same lifted rules as the int
				// properties: both null means equal, one null means changed.
				if ((this._tempoApertura != value))
				{
					this.SendPropertyChanging();
					this._tempoApertura = value;
					this.SendPropertyChanged("tempoApertura");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inserimentoCoperti", DbType="Bit")]
		public System.Nullable<bool> inserimentoCoperti
		{
			get
			{
				return this._inserimentoCoperti;
			}
			set
			{
				if ((this._inserimentoCoperti != value))
				{
					this.SendPropertyChanging();
					this._inserimentoCoperti = value;
					this.SendPropertyChanged("inserimentoCoperti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCameriere", DbType="Int")]
		public System.Nullable<int> idCameriere
		{
			get
			{
				return this._idCameriere;
			}
			set
			{
				if ((this._idCameriere != value))
				{
					this.SendPropertyChanging();
					this._idCameriere = value;
					this.SendPropertyChanged("idCameriere");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasSottoTavoli", DbType="Bit")]
		public System.Nullable<bool> hasSottoTavoli
		{
			get
			{
				return this._hasSottoTavoli;
			}
			set
			{
				if ((this._hasSottoTavoli != value))
				{
					this.SendPropertyChanging();
					this._hasSottoTavoli = value;
					this.SendPropertyChanged("hasSottoTavoli");
				}
			}
		}
		
		/// <summary>
		/// Nullable int holding another table's key value by number only; no association attribute
		/// ties it to a Table object here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTavoloMaster", DbType="Int")]
		public System.Nullable<int> idTavoloMaster
		{
			get
			{
				return this._idTavoloMaster;
			}
			set
			{
				if ((this._idTavoloMaster != value))
				{
					this.SendPropertyChanging();
					this._idTavoloMaster = value;
					this.SendPropertyChanged("idTavoloMaster");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sottotavoliAttivi", DbType="Bit")]
		public System.Nullable<bool> sottotavoliAttivi
		{
			get
			{
				return this._sottotavoliAttivi;
			}
			set
			{
				if ((this._sottotavoliAttivi != value))
				{
					this.SendPropertyChanging();
					this._sottotavoliAttivi = value;
					this.SendPropertyChanged("sottotavoliAttivi");
				}
			}
		}
		
		/// <summary>
		/// Mapped to its own NVarChar(20) column and updated only through its own setter; nothing
		/// here copies descrizioneTavolo into it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizioneTavolo_Backup", DbType="NVarChar(20)")]
		public string descrizioneTavolo_Backup
		{
			get
			{
				return this._descrizioneTavolo_Backup;
			}
			set
			{
				if ((this._descrizioneTavolo_Backup != value))
				{
					this.SendPropertyChanging();
					this._descrizioneTavolo_Backup = value;
					this.SendPropertyChanged("descrizioneTavolo_Backup");
				}
			}
		}
		
		/// <summary>
		/// Money-like values in this class are double, matching the Float columns, so sums and
		/// comparisons are subject to binary floating-point rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_budgetMinimo", DbType="Float")]
		public System.Nullable<double> budgetMinimo
		{
			get
			{
				return this._budgetMinimo;
			}
			set
			{
				if ((this._budgetMinimo != value))
				{
					this.SendPropertyChanging();
					this._budgetMinimo = value;
					this.SendPropertyChanged("budgetMinimo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_importoComandaAssociata", DbType="Float")]
		public System.Nullable<double> importoComandaAssociata
		{
			get
			{
				return this._importoComandaAssociata;
			}
			set
			{
				if ((this._importoComandaAssociata != value))
				{
					this.SendPropertyChanging();
					this._importoComandaAssociata = value;
					this.SendPropertyChanged("importoComandaAssociata");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_importoTotalePagamenti", DbType="Float")]
		public System.Nullable<double> importoTotalePagamenti
		{
			get
			{
				return this._importoTotalePagamenti;
			}
			set
			{
				if ((this._importoTotalePagamenti != value))
				{
					this.SendPropertyChanging();
					this._importoTotalePagamenti = value;
					this.SendPropertyChanged("importoTotalePagamenti");
				}
			}
		}
		
		/// <summary>
		/// Note the capitalised name; the Storage string and the SendPropertyChanged argument must
		/// both keep that exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsegnatoCaffeAlTavolo", DbType="Bit")]
		public System.Nullable<bool> ConsegnatoCaffeAlTavolo
		{
			get
			{
				return this._ConsegnatoCaffeAlTavolo;
			}
			set
			{
				if ((this._ConsegnatoCaffeAlTavolo != value))
				{
					this.SendPropertyChanging();
					this._ConsegnatoCaffeAlTavolo = value;
					this.SendPropertyChanged("ConsegnatoCaffeAlTavolo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIva", DbType="Float")]
		public System.Nullable<double> AliquotaIva
		{
			get
			{
				return this._AliquotaIva;
			}
			set
			{
				if ((this._AliquotaIva != value))
				{
					this.SendPropertyChanging();
					this._AliquotaIva = value;
					this.SendPropertyChanged("AliquotaIva");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so this property can never hold null, and the
		/// equality check is a simple bool comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasPreordine", DbType="Bit NOT NULL")]
		public bool hasPreordine
		{
			get
			{
				return this._hasPreordine;
			}
			set
			{
				// Assigning false to a new instance raises nothing because the field already
				// defaults to false.
				if ((this._hasPreordine != value))
				{
					this.SendPropertyChanging();
					this._hasPreordine = value;
					this.SendPropertyChanged("hasPreordine");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracker can subscribe here, through INotifyPropertyChanging, to
		/// learn that an entity is about to be modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Data-binding clients subscribe here; each notification carries the name of the property
		/// that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual so a derived class can change or add to notification; every setter
		/// calls it before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as on an instance that is neither attached nor bound, setters
			// just store the value.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the field is written, so handlers already see the new value
		/// when they read the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Creates a new PropertyChangedEventArgs per call, unlike the shared changing
				// arguments, because each notification carries its own property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
