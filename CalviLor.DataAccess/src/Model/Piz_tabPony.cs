/*
 * Maps the dbo.Piz_tabPony table to an entity for LINQ to SQL: each mapped column is backed by a
 * private field named in the column's Storage setting. Every property setter follows the same
 * sequence. It returns early when the value is unchanged; otherwise it calls a partial Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged with the property's
 * name, and then calls a partial Changed hook.
 */
namespace CalviLor.DataAccess.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Piz_tabPony")]
	public partial class Piz_tabPony : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every entity and every property, so PropertyChanging listeners
		/// receive an empty property name and cannot tell which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idPony;
		
		private string _nome;
		
		private string _contatto;
		
		private double? _durataConsegna;
		
		private double? _portataMassima;
		
		private int? _stato;
		
		private int? _IdPersonale;

		public Piz_tabPony()
		{
		}
		
		/// <summary>
		/// Marked as the table's primary key; because it is a non-nullable int, a new entity starts
		/// with 0 until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPony", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idPony
		{
			get
			{
				return this._idPony;
			}
			set
			{
				// An equal value returns without calling hooks or raising events, so assigning the
				// current value leaves the entity unchanged for change listeners.
				if ((this._idPony != value))
				{
                    this.OnidPonyChanging(value);
                    // PropertyChanging fires before the field is written so listeners can still
                    // read the old value; PropertyChanged fires only after the write.
                    this.SendPropertyChanging();
					this._idPony = value;
					this.SendPropertyChanged("idPony");
					this.OnidPonyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="NVarChar(200)")]
		public string nome
		{
			get
			{
				return this._nome;
			}
			set
			{
				// String != compares contents, so assigning a different string instance with the
				// same text raises no events.
				if ((this._nome != value))
				{
					this.OnnomeChanging(value);
					this.SendPropertyChanging();
					this._nome = value;
					this.SendPropertyChanged("nome");
					this.OnnomeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contatto", DbType="NVarChar(512)")]
		public string contatto
		{
			get
			{
				return this._contatto;
			}
			set
			{
				if ((this._contatto != value))
				{
					this.OncontattoChanging(value);
					this.SendPropertyChanging();
					this._contatto = value;
					this.SendPropertyChanged("contatto");
					this.OncontattoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_durataConsegna", DbType="Float")]
		public double? durataConsegna
		{
			get
			{
				return this._durataConsegna;
			}
			set
			{
				// Lifted nullable comparison: null to null counts as equal, null to 0.0 differs,
				// and NaN to NaN differs, so assigning double.NaN raises both events every time.
				if ((this._durataConsegna != value))
				{
					this.OndurataConsegnaChanging(value);
					this.SendPropertyChanging();
					this._durataConsegna = value;
					this.SendPropertyChanged("durataConsegna");
					this.OndurataConsegnaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_portataMassima", DbType="Float")]
		public double? portataMassima
		{
			get
			{
				return this._portataMassima;
			}
			set
			{
				if ((this._portataMassima != value))
				{
					this.OnportataMassimaChanging(value);
					this.SendPropertyChanging();
					this._portataMassima = value;
					this.SendPropertyChanged("portataMassima");
					this.OnportataMassimaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stato", DbType="Int")]
		public int? stato
		{
			get
			{
				return this._stato;
			}
			set
			{
				if ((this._stato != value))
				{
					this.OnstatoChanging(value);
					this.SendPropertyChanging();
					this._stato = value;
					this.SendPropertyChanged("stato");
					this.OnstatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPersonale", DbType="Int")]
		public int? IdPersonale
		{
			get
			{
				return this._IdPersonale;
			}
			set
			{
				if ((this._IdPersonale != value))
				{
					this.OnIdPersonaleChanging(value);
					this.SendPropertyChanging();
					this._IdPersonale = value;
					this.SendPropertyChanged("IdPersonale");
					this.OnIdPersonaleChanged();
				}
			}
		}
		
		/// <summary>
		/// The setters raise these events only when a value actually changes, and each helper below
		/// checks for null so an entity with no subscribers works unchanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived class can alter or suppress the notification that every setter
        /// sends before it writes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object carries the property name, unlike the shared empty one used
                // for PropertyChanging.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Changing and Changed

        /// <summary>
        /// Partial hooks that another part of this partial class can implement to validate or react
        /// to a change; calls to any left unimplemented do nothing.
        /// </summary>
        partial void OnidPonyChanging(int value);
        partial void OnidPonyChanged();
        partial void OnnomeChanging(string value);
        partial void OnnomeChanged();
        partial void OncontattoChanging(string value);
        partial void OncontattoChanged();
        partial void OndurataConsegnaChanging(double? value);
        partial void OndurataConsegnaChanged();
        partial void OnportataMassimaChanging(double? value);
        partial void OnportataMassimaChanged();
        partial void OnstatoChanging(int? value);
        partial void OnstatoChanged();
        partial void OnIdPersonaleChanging(int? value);
        partial void OnIdPersonaleChanged();


        #endregion
    }
}
