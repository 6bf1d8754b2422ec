/*
 * Maps rows of dbo.tabUtenti to User objects for LINQ to SQL, with IDUtente as the primary key.
 * Scalar setters use the same compare, hook, PropertyChanging, write, PropertyChanged, hook
 * sequence. Two associations tie a user to related rows. UserCustomer is a child set matched on
 * idUtente, whose attach and detach callbacks keep each child's User back-reference in step with
 * membership. UserGroup is a foreign-key reference through Gruppo. Its setter updates the old
 * group's collection, the new group's collection and the Gruppo key together, and once the
 * reference holds a value, Gruppo can no longer be set directly.
 */
namespace CalviLor.DataAccess.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabUtenti")]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A shared empty-name args object is reused for every PropertyChanging raise, so listeners
		/// are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _IDUtente;

		private string _Nome;

		private string _Pwd;

		private System.Nullable<int> _Gruppo;

		private string _NomeGruppo;

		private string _NomeCompleto;

		private string _Fax;

		private string _eMail;

		private string _UtenteUltimoAccesso;

		private System.Nullable<System.DateTime> _DataAgg;

		private System.Nullable<bool> _isWeb;

        /// <summary>
        /// Holds the UserCustomer rows whose idUtente equals this user's IDUtente. It is created in
        /// the constructor together with its attach and detach callbacks.
        /// </summary>
        private EntitySet<UserCustomer> _UserCustomer;

		/// <summary>
		/// A default EntityRef holds no entity, and its HasLoadedOrAssignedValue is false until it
		/// is loaded or assigned.
		/// </summary>
		private EntityRef<UserGroup> _UserGroup;

		partial void OnCreated();
		partial void OnIDUtenteChanging(int value);
		partial void OnIDUtenteChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		partial void OnPwdChanging(string value);
		partial void OnPwdChanged();
		partial void OnGruppoChanging(System.Nullable<int> value);
		partial void OnGruppoChanged();
		partial void OnNomeGruppoChanging(string value);
		partial void OnNomeGruppoChanged();
		partial void OnNomeCompletoChanging(string value);
		partial void OnNomeCompletoChanged();
		partial void OnFaxChanging(string value);
		partial void OnFaxChanged();
		partial void OneMailChanging(string value);
		partial void OneMailChanged();
		partial void OnUtenteUltimoAccessoChanging(string value);
		partial void OnUtenteUltimoAccessoChanged();
		partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
		partial void OnDataAggChanged();
		partial void OnisWebChanging(System.Nullable<bool> value);
		partial void OnisWebChanged();

		public User()
		{
			// The set calls attach_UserCustomer when an item is added and detach_UserCustomer when
			// one is removed. This is how adding a child through the collection also sets the
			// child's User property.
			this._UserCustomer = new EntitySet<UserCustomer>(new Action<UserCustomer>(this.attach_UserCustomer), new Action<UserCustomer>(this.detach_UserCustomer));
			// Starts the group reference empty, so the Gruppo setter stays usable until a group is
			// loaded or assigned.
			this._UserGroup = default(EntityRef<UserGroup>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDUtente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDUtente
		{
			get
			{
				return this._IDUtente;
			}
			set
			{
				if ((this._IDUtente != value))
				{
					this.OnIDUtenteChanging(value);
					this.SendPropertyChanging();
					this._IDUtente = value;
					this.SendPropertyChanged("IDUtente");
					this.OnIDUtenteChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="NVarChar(50)")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pwd", DbType="NVarChar(50)")]
		public string Pwd
		{
			get
			{
				return this._Pwd;
			}
			set
			{
				if ((this._Pwd != value))
				{
					this.OnPwdChanging(value);
					this.SendPropertyChanging();
					this._Pwd = value;
					this.SendPropertyChanged("Pwd");
					this.OnPwdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gruppo", DbType="Int")]
		public System.Nullable<int> Gruppo
		{
			get
			{
				return this._Gruppo;
			}
			set
			{
				if ((this._Gruppo != value))
				{
					// Once the reference has been loaded or assigned, changing the key alone would
					// leave the two disagreeing, so the setter throws instead. For example, after
					// UserGroup is set to a group with idGruppo 4, setting Gruppo to 5 throws;
					// change the UserGroup property instead.
					if (this._UserGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnGruppoChanging(value);
					this.SendPropertyChanging();
					this._Gruppo = value;
					this.SendPropertyChanged("Gruppo");
					this.OnGruppoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeGruppo", DbType="NVarChar(50)")]
		public string NomeGruppo
		{
			get
			{
				return this._NomeGruppo;
			}
			set
			{
				if ((this._NomeGruppo != value))
				{
					this.OnNomeGruppoChanging(value);
					this.SendPropertyChanging();
					this._NomeGruppo = value;
					this.SendPropertyChanged("NomeGruppo");
					this.OnNomeGruppoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeCompleto", DbType="NVarChar(200)")]
		public string NomeCompleto
		{
			get
			{
				return this._NomeCompleto;
			}
			set
			{
				if ((this._NomeCompleto != value))
				{
					this.OnNomeCompletoChanging(value);
					this.SendPropertyChanging();
					this._NomeCompleto = value;
					this.SendPropertyChanged("NomeCompleto");
					this.OnNomeCompletoChanged();
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eMail", DbType="NVarChar(50)")]
		public string eMail
		{
			get
			{
				return this._eMail;
			}
			set
			{
				if ((this._eMail != value))
				{
					this.OneMailChanging(value);
					this.SendPropertyChanging();
					this._eMail = value;
					this.SendPropertyChanged("eMail");
					this.OneMailChanged();
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWeb", DbType="Bit")]
		public System.Nullable<bool> isWeb
		{
			get
			{
				return this._isWeb;
			}
			set
			{
				if ((this._isWeb != value))
				{
					this.OnisWebChanging(value);
					this.SendPropertyChanging();
					this._isWeb = value;
					this.SendPropertyChanged("isWeb");
					this.OnisWebChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "User_UserCustomer", Storage = "_UserCustomer", ThisKey = "IDUtente", OtherKey = "idUtente")]
        public EntitySet<UserCustomer> UserCustomer
		{
			get
			{
				return this._UserCustomer;
			}
			set
			{
				// Assign fills the existing EntitySet from the value rather than replacing the
				// instance, so the set keeps the callbacks wired in the constructor.
				this._UserCustomer.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroup_User", Storage="_UserGroup", ThisKey="Gruppo", OtherKey="idGruppo", IsForeignKey=true)]
		public UserGroup UserGroup
		{
			get
			{
				return this._UserGroup.Entity;
			}
			set
			{
				UserGroup previousValue = this._UserGroup.Entity;
				// The block also runs when nothing has been loaded yet, so assigning null to an
				// untouched reference still marks it as assigned and clears Gruppo.
				if (((previousValue != value) 
							|| (this._UserGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the user is removed from the old group's
						// collection. If that removal calls back into this setter with null, there
						// is nothing left to change, and the setter does not recurse.
						this._UserGroup.Entity = null;
						previousValue.User.Remove(this);
					}
					this._UserGroup.Entity = value;
					if ((value != null))
					{
						// The user joins the new group's collection and the group's key is copied
						// straight into _Gruppo. Going through the Gruppo setter here would throw,
						// because the reference now has a value. For example, a group with
						// idGruppo 4 leaves _Gruppo at 4.
						value.User.Add(this);
						this._Gruppo = value.idGruppo;
					}
					else
					{
						// Clearing the group also clears the foreign key to null.
						this._Gruppo = default(Nullable<int>);
					}
					// This path calls no Gruppo partial hooks and names only UserGroup in
					// PropertyChanged, even though the Gruppo value may have changed.
					this.SendPropertyChanged("UserGroup");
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

        /// <summary>
        /// Raises PropertyChanging on this user first, then points the added child back at this
        /// user.
        /// </summary>
        private void attach_UserCustomer(UserCustomer entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}

        /// <summary>
        /// Raises PropertyChanging, then clears the removed child's back-reference to null.
        /// </summary>
        private void detach_UserCustomer(UserCustomer entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
