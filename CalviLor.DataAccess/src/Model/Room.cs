/*
 * Maps rows of the table dbo.PIZ_tabSale to Room objects for LINQ to SQL, with idSala as the
 * primary key. Every property setter follows the same sequence. It compares the new value with the
 * stored field, and on a real change it calls the partial Changing hook with the new value, raises
 * PropertyChanging, writes the field, raises PropertyChanged with the property's name, and then
 * calls the partial Changed hook. A change tracker that subscribes to PropertyChanging sees the
 * event before the field is overwritten, so it can still read the old value.
 */
namespace CalviLor.DataAccess.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabSale")]
	public partial class Room : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// raise, so a change allocates nothing. Listeners learn that the object is about to change
		/// but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _idSala;

		private string _descrizioneSala;

		/// <summary>
		/// Nullable fields back columns declared without NOT NULL, and null here stands for a NULL
		/// in the column.
		/// </summary>
		private System.Nullable<int> _idListino;

		private string _pathImmagine;

		private System.Nullable<bool> _inserimentoCoperti;

		private System.Nullable<int> _idMagazzino;

		/// <summary>
		/// A plain double, because the column is Float NOT NULL.
		/// </summary>
		private double _percentualeServizio;

		/// <summary>
		/// Under C# rules, calls to these partial methods are dropped when no other part of the
		/// class gives them a body, so the setters cost nothing extra by default.
		/// </summary>
		partial void OnCreated();
		partial void Onidmenu_salaChanging(int value);
		partial void Onidmenu_salaChanged();
		partial void OndescrizioneSalaChanging(string value);
		partial void OndescrizioneSalaChanged();
		partial void OnidListinoChanging(System.Nullable<int> value);
		partial void OnidListinoChanged();
		partial void OnpathImmagineChanging(string value);
		partial void OnpathImmagineChanged();
		partial void OninserimentoCopertiChanging(System.Nullable<bool> value);
		partial void OninserimentoCopertiChanged();
		partial void OnidMagazzinoChanging(System.Nullable<int> value);
		partial void OnidMagazzinoChanged();
		partial void OnpercentualeServizioChanging(double value);
		partial void OnpercentualeServizioChanged();

		/// <summary>
		/// Does no setup of its own and only runs the OnCreated hook.
		/// </summary>
		public Room()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSala", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idSala
		{
			get
			{
				return this._idSala;
			}
			set
			{
				// Setting the same value again does nothing. With a stored value of 5, assigning 5
				// fires no hooks or events, while assigning 7 runs the full sequence once.
				if ((this._idSala != value))
				{
					this.Onidmenu_salaChanging(value);
					// PropertyChanging must be raised before the assignment so a listener can
					// capture the original value; raising it after would hand over the new one.
					this.SendPropertyChanging();
					this._idSala = value;
					this.SendPropertyChanged("idSala");
					this.Onidmenu_salaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizioneSala", DbType="NVarChar(100)")]
		public string descrizioneSala
		{
			get
			{
				return this._descrizioneSala;
			}
			set
			{
				// String != compares text, so assigning an equal but distinct string instance
				// raises no events.
				if ((this._descrizioneSala != value))
				{
					this.OndescrizioneSalaChanging(value);
					this.SendPropertyChanging();
					this._descrizioneSala = value;
					this.SendPropertyChanged("descrizioneSala");
					this.OndescrizioneSalaChanged();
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
				// The lifted != on Nullable treats null and null as equal and null and 3 as
				// unequal, so clearing an already null value is a no-op.
				if ((this._idListino != value))
				{
					this.OnidListinoChanging(value);
					this.SendPropertyChanging();
					this._idListino = value;
					this.SendPropertyChanged("idListino");
					this.OnidListinoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pathImmagine", DbType="NVarChar(4000)")]
		public string pathImmagine
		{
			get
			{
				return this._pathImmagine;
			}
			set
			{
				if ((this._pathImmagine != value))
				{
					this.OnpathImmagineChanging(value);
					this.SendPropertyChanging();
					this._pathImmagine = value;
					this.SendPropertyChanged("pathImmagine");
					this.OnpathImmagineChanged();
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
					this.OninserimentoCopertiChanging(value);
					this.SendPropertyChanging();
					this._inserimentoCoperti = value;
					this.SendPropertyChanged("inserimentoCoperti");
					this.OninserimentoCopertiChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMagazzino", DbType="Int")]
		public System.Nullable<int> idMagazzino
		{
			get
			{
				return this._idMagazzino;
			}
			set
			{
				if ((this._idMagazzino != value))
				{
					this.OnidMagazzinoChanging(value);
					this.SendPropertyChanging();
					this._idMagazzino = value;
					this.SendPropertyChanged("idMagazzino");
					this.OnidMagazzinoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentualeServizio", DbType="Float NOT NULL")]
		public double percentualeServizio
		{
			get
			{
				return this._percentualeServizio;
			}
			set
			{
				// Because NaN != NaN is true, assigning NaN when NaN is already stored still runs
				// the hooks and events every time.
				if ((this._percentualeServizio != value))
				{
					this.OnpercentualeServizioChanging(value);
					this.SendPropertyChanging();
					this._percentualeServizio = value;
					this.SendPropertyChanged("percentualeServizio");
					this.OnpercentualeServizioChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null, and invoking it would throw, so the
			// raise is skipped.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call because it carries the specific property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
