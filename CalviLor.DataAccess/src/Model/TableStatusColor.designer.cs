namespace CalviLor.DataAccess.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabColoreStatiTavolo")]
	public partial class TableStatusColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _idStato;	
		
		private System.Nullable<int> _colore;
		
		private string _Descrizione;
		
		private System.Nullable<int> _Priorita;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnidStatoChanging(int value);
		partial void OnidStatoChanged();
		partial void OncoloreChanging(System.Nullable<int> value);
		partial void OncoloreChanged();
		partial void OnDescrizioneChanging(string value);
		partial void OnDescrizioneChanged();
		partial void OnPrioritaChanging(System.Nullable<int> value);
		partial void OnPrioritaChanged();
		#endregion


		public TableStatusColor()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idStato", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idStato
		{
			get
			{
				return this._idStato;
			}
			set
			{
				if ((this._idStato != value))
				{
					this.OnidStatoChanging(value);
					this.SendPropertyChanging();
					this._idStato = value;
					this.SendPropertyChanged("idStato");
					this.OnidStatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colore", DbType="Int")]
		public System.Nullable<int> colore
		{
			get
			{
				return this._colore;
			}
			set
			{
				if ((this._colore != value))
				{
					this.OncoloreChanging(value);
					this.SendPropertyChanging();
					this._colore = value;
					this.SendPropertyChanged("colore");
					this.OncoloreChanged();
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
					this.OnDescrizioneChanging(value);
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
					this.OnDescrizioneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priorita", DbType="Int")]
		public System.Nullable<int> Priorita
		{
			get
			{
				return this._Priorita;
			}
			set
			{
				if ((this._Priorita != value))
				{
					this.OnPrioritaChanging(value);
					this.SendPropertyChanging();
					this._Priorita = value;
					this.SendPropertyChanged("Priorita");
					this.OnPrioritaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
