#pragma warning disable 1591

namespace CalviLor.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	using System.Reflection;

	/// <summary>
	/// The LINQ to SQL context of the database: the tables the DALs query and the stored procedures
	/// and functions they call (all in dbo). SP parameters are sent by name, so the procedures must
	/// use the parameter names below.
	/// </summary>
	public partial class ModelDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public ModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public ModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<Model.Address> Addresses
		{
			get
			{
				return this.GetTable<Model.Address>();
			}
		}

		public System.Data.Linq.Table<Model.Captcha> Captchas
		{
			get
			{
				return this.GetTable<Model.Captcha>();
			}
		}

		public System.Data.Linq.Table<Model.Delivery> Deliveries
		{
			get
			{
				return this.GetTable<Model.Delivery>();
			}
		}

		public System.Data.Linq.Table<Model.Piz_tabPony> Piz_tabPony
		{
			get
			{
				return this.GetTable<Model.Piz_tabPony>();
			}
		}

		public System.Data.Linq.Table<Model.Room> Rooms
		{
			get
			{
				return this.GetTable<Model.Room>();
			}
		}

		public System.Data.Linq.Table<Model.Table> Tables
		{
			get
			{
				return this.GetTable<Model.Table>();
			}
		}

		public System.Data.Linq.Table<Model.TableStatusColor> TableStatusColors
		{
			get
			{
				return this.GetTable<Model.TableStatusColor>();
			}
		}

		public System.Data.Linq.Table<Model.TableBooking> TableBookings
		{
			get
			{
				return this.GetTable<Model.TableBooking>();
			}
		}

		public System.Data.Linq.Table<Model.PIZ_tabTestateStampaMenu> PIZ_tabTestateStampaMenu
		{
			get
			{
				return this.GetTable<Model.PIZ_tabTestateStampaMenu>();
			}
		}

		public System.Data.Linq.Table<Model.PIZ_tabDettaglioStampaMenu> PIZ_tabDettaglioStampaMenu
		{
			get
			{
				return this.GetTable<Model.PIZ_tabDettaglioStampaMenu>();
			}
		}

		public System.Data.Linq.Table<Model.RegolaValidazioneMenu> RegolaValidazioneMenus
		{
			get
			{
				return this.GetTable<Model.RegolaValidazioneMenu>();
			}
		}

		public System.Data.Linq.Table<Model.MenuCategory> MenuCategories
		{
			get
			{
				return this.GetTable<Model.MenuCategory>();
			}
		}

		public System.Data.Linq.Table<Model.MenuDish> MenuDishes
		{
			get
			{
				return this.GetTable<Model.MenuDish>();
			}
		}

		public System.Data.Linq.Table<Model.MenuVariation> MenuVariations
		{
			get
			{
				return this.GetTable<Model.MenuVariation>();
			}
		}

		public System.Data.Linq.Table<Model.MenuVariationCategory> MenuVariationCategories
		{
			get
			{
				return this.GetTable<Model.MenuVariationCategory>();
			}
		}

		public System.Data.Linq.Table<Model.MenuVariationCategoryBinding> MenuVariationCategoryBindings
		{
			get
			{
				return this.GetTable<Model.MenuVariationCategoryBinding>();
			}
		}

		public System.Data.Linq.Table<Model.Setting> Settings
		{
			get
			{
				return this.GetTable<Model.Setting>();
			}
		}

		public System.Data.Linq.Table<Model.User> Users
		{
			get
			{
				return this.GetTable<Model.User>();
			}
		}

		public System.Data.Linq.Table<Model.UserPermission> Authorization
		{
			get
			{
				return this.GetTable<Model.UserPermission>();
			}
		}

		public System.Data.Linq.Table<Model.UserOperation> UserOperation
		{
			get
			{
				return this.GetTable<Model.UserOperation>();
			}
		}

		public System.Data.Linq.Table<Model.Message> Messages
		{
			get
			{
				return this.GetTable<Model.Message>();
			}
		}

		public System.Data.Linq.Table<Model.OrderItem> OrderItems
		{
			get
			{
				return this.GetTable<Model.OrderItem>();
			}
		}

		public System.Data.Linq.Table<Model.TemporaryOrderItem> TemporaryOrderItems
		{
			get
			{
				return this.GetTable<Model.TemporaryOrderItem>();
			}
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetNewId")]
		public int GetNewId([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string schemaName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string tableName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string columnName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> increment, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), schemaName, tableName, columnName, increment, newId);
			newId = ((System.Nullable<int>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.CalculateDeliveryFee")]
		public int CalculateDeliveryFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gestione_speseSpedizione, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string datiComanda, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string separatore1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string separatore2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] ref System.Nullable<double> speseSpedizione)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gestione_speseSpedizione, datiComanda, separatore1, separatore2, speseSpedizione);
			speseSpedizione = ((System.Nullable<double>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.InsertDeliveryFee")]
		public int InsertDeliveryFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tipoComanda, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tipoConsegna, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idComanda, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> numeroComanda, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> ammontareSpeseSpedizione, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idClienteAsporto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string nominativoClienteAsporto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> oraConsegna, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string indirizzoAsporto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string telefonoAsporto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string noteAsporto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idSala, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idTavolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idListino, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUtente)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tipoComanda, tipoConsegna, idComanda, numeroComanda, ammontareSpeseSpedizione, idClienteAsporto, nominativoClienteAsporto, oraConsegna, indirizzoAsporto, telefonoAsporto, noteAsporto, idSala, idTavolo, idListino, idUtente);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.CustomerGet")]
		public ISingleResult<Model.CustomerGetResult> CustomerGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUtente)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idUtente);
			return ((ISingleResult<Model.CustomerGetResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.CustomerInsert")]
		public ISingleResult<Model.CustomerInsertResult> CustomerInsert([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(80)")] string ragioneSociale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string indirizzo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cap, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string paese, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4)")] string provincia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string stato, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idZona, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string telefono, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string telefono2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string email, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idPagamento, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idListino)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), ragioneSociale, indirizzo, cap, paese, provincia, stato, idZona, telefono, telefono2, email, idPagamento, idListino);
			return ((ISingleResult<Model.CustomerInsertResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.InsertCustomerUserBinding")]
		public ISingleResult<Model.InsertCustomerUserBindingResult> InsertCustomerUserBinding([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCliente, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUtente)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idCliente, idUtente);
			return ((ISingleResult<Model.InsertCustomerUserBindingResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUsers")]
		public ISingleResult<Model.GetUsersResult> GetUsers()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<Model.GetUsersResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUsersByIsWebFlag")]
		public ISingleResult<Model.GetUsersByIsWebFlagResult> GetUsersByIsWebFlag([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> isWeb)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), isWeb);
			return ((ISingleResult<Model.GetUsersByIsWebFlagResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUserByUsernamePassword")]
		public ISingleResult<Model.GetUserByUsernamePasswordResult> GetUserByUsernamePassword([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string username, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string password)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), username, password);
			return ((ISingleResult<Model.GetUserByUsernamePasswordResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetNonWebUserByUsernamePassword")]
		public ISingleResult<Model.GetNonWebUserByUsernamePasswordResult> GetNonWebUserByUsernamePassword([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string username, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string password)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), username, password);
			return ((ISingleResult<Model.GetNonWebUserByUsernamePasswordResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUserByToken")]
		public ISingleResult<Model.GetUserByTokenResult> GetUserByToken([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string token)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), token);
			return ((ISingleResult<Model.GetUserByTokenResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUser")]
		public ISingleResult<Model.GetUserResult> GetUser([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string username)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), username);
			return ((ISingleResult<Model.GetUserResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetUsername")]
		public ISingleResult<Model.GetUsernameResult> GetUsername([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUtente)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idUtente);
			return ((ISingleResult<Model.GetUsernameResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UserInsert")]
		public ISingleResult<Model.UserInsertResult> UserInsert([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string username, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string password, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idGruppo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> isWeb)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), username, password, idGruppo, isWeb);
			return ((ISingleResult<Model.UserInsertResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.UserUpdate")]
		public ISingleResult<Model.UserUpdateResult> UserUpdate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUtente, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string password)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idUtente, password);
			return ((ISingleResult<Model.UserUpdateResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetIdSalaFromZona", IsComposable=true)]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public System.Nullable<int> GetIdSalaFromZona([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idZona)
		{
			return ((System.Nullable<int>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idZona).ReturnValue));
		}
	}

	namespace Model
	{
		public partial class GetUsersResult
		{
			
			private int _idUtente;
			
			private string _nome;
			
			private string _pwd;
			
			private System.Nullable<int> _Gruppo;
			
			public GetUsersResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="NVarChar(50)")]
			public string nome
			{
				get
				{
					return this._nome;
				}
				set
				{
					if ((this._nome != value))
					{
						this._nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pwd", DbType="NVarChar(255)")]
			public string pwd
			{
				get
				{
					return this._pwd;
				}
				set
				{
					if ((this._pwd != value))
					{
						this._pwd = value;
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
						this._Gruppo = value;
					}
				}
			}
		}
		
		public partial class GetUserResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _PWD;
			
			private System.Nullable<int> _Gruppo;
			
			public GetUserResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PWD", DbType="NVarChar(255)")]
			public string PWD
			{
				get
				{
					return this._PWD;
				}
				set
				{
					if ((this._PWD != value))
					{
						this._PWD = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class GetUsernameResult
		{
			
			private string _Nome;
			
			public GetUsernameResult()
			{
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
						this._Nome = value;
					}
				}
			}
		}

		public partial class UserUpdateResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _pwd;
			
			private System.Nullable<int> _Gruppo;
			
			public UserUpdateResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pwd", DbType="NVarChar(255)")]
			public string pwd
			{
				get
				{
					return this._pwd;
				}
				set
				{
					if ((this._pwd != value))
					{
						this._pwd = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class CustomerInsertResult
		{
			
			private int _IdCLiente;
			
			private System.Nullable<int> _IdPagamento;
			
			private System.Nullable<int> _IdListino;
			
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
			
			private string _NoteCliente;
			
			private System.Nullable<int> _idZona;
			
			public CustomerInsertResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCLiente", DbType="Int NOT NULL")]
			public int IdCLiente
			{
				get
				{
					return this._IdCLiente;
				}
				set
				{
					if ((this._IdCLiente != value))
					{
						this._IdCLiente = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento", DbType="Int")]
			public System.Nullable<int> IdPagamento
			{
				get
				{
					return this._IdPagamento;
				}
				set
				{
					if ((this._IdPagamento != value))
					{
						this._IdPagamento = value;
					}
				}
			}
			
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
						this._IdListino = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale1", DbType="NVarChar(80)")]
			public string RagioneSociale1
			{
				get
				{
					return this._RagioneSociale1;
				}
				set
				{
					if ((this._RagioneSociale1 != value))
					{
						this._RagioneSociale1 = value;
					}
				}
			}
			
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
						this._RagioneSociale2 = value;
					}
				}
			}
			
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
						this._Indirizzo = value;
					}
				}
			}
			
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
						this._CAP = value;
					}
				}
			}
			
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
						this._Paese = value;
					}
				}
			}
			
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
						this._Provincia = value;
					}
				}
			}
			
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
						this._Stato = value;
					}
				}
			}
			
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
						this._PartitaIva = value;
					}
				}
			}
			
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
						this._CodiceFiscale = value;
					}
				}
			}
			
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
						this._Riferimento = value;
					}
				}
			}
			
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
						this._Telefono = value;
					}
				}
			}
			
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
						this._Telefono2 = value;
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
						this._Fax = value;
					}
				}
			}
			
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
						this._Email = value;
					}
				}
			}
			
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
						this._SitoInternet = value;
					}
				}
			}
			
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
						this._NoteCliente = value;
					}
				}
			}
			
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
						this._idZona = value;
					}
				}
			}
		}

		public partial class InsertCustomerUserBindingResult
		{
			
			private int _idCliente;
			
			private int _idUtente;
			
			public InsertCustomerUserBindingResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCliente", DbType="Int NOT NULL")]
			public int idCliente
			{
				get
				{
					return this._idCliente;
				}
				set
				{
					if ((this._idCliente != value))
					{
						this._idCliente = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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

		public partial class CustomerGetResult
		{
			
			private int _IdCLiente;
			
			private System.Nullable<int> _IdPagamento;
			
			private System.Nullable<int> _IdListino;
			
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
			
			private string _NoteCliente;
			
			private System.Nullable<int> _idZona;
			
			public CustomerGetResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCLiente", DbType="Int NOT NULL")]
			public int IdCLiente
			{
				get
				{
					return this._IdCLiente;
				}
				set
				{
					if ((this._IdCLiente != value))
					{
						this._IdCLiente = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento", DbType="Int")]
			public System.Nullable<int> IdPagamento
			{
				get
				{
					return this._IdPagamento;
				}
				set
				{
					if ((this._IdPagamento != value))
					{
						this._IdPagamento = value;
					}
				}
			}
			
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
						this._IdListino = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale1", DbType="NVarChar(80)")]
			public string RagioneSociale1
			{
				get
				{
					return this._RagioneSociale1;
				}
				set
				{
					if ((this._RagioneSociale1 != value))
					{
						this._RagioneSociale1 = value;
					}
				}
			}
			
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
						this._RagioneSociale2 = value;
					}
				}
			}
			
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
						this._Indirizzo = value;
					}
				}
			}
			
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
						this._CAP = value;
					}
				}
			}
			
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
						this._Paese = value;
					}
				}
			}
			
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
						this._Provincia = value;
					}
				}
			}
			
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
						this._Stato = value;
					}
				}
			}
			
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
						this._PartitaIva = value;
					}
				}
			}
			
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
						this._CodiceFiscale = value;
					}
				}
			}
			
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
						this._Riferimento = value;
					}
				}
			}
			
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
						this._Telefono = value;
					}
				}
			}
			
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
						this._Telefono2 = value;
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
						this._Fax = value;
					}
				}
			}
			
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
						this._Email = value;
					}
				}
			}
			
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
						this._SitoInternet = value;
					}
				}
			}
			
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
						this._NoteCliente = value;
					}
				}
			}
			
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
						this._idZona = value;
					}
				}
			}
		}

		public partial class GetUserByUsernamePasswordResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _PWD;
			
			private System.Nullable<int> _Gruppo;
			
			public GetUserByUsernamePasswordResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PWD", DbType="NVarChar(255)")]
			public string PWD
			{
				get
				{
					return this._PWD;
				}
				set
				{
					if ((this._PWD != value))
					{
						this._PWD = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class UserInsertResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _pwd;
			
			private System.Nullable<int> _Gruppo;
			
			public UserInsertResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pwd", DbType="NVarChar(255)")]
			public string pwd
			{
				get
				{
					return this._pwd;
				}
				set
				{
					if ((this._pwd != value))
					{
						this._pwd = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class GetUserByTokenResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _PWD;
			
			private System.Nullable<int> _Gruppo;
			
			public GetUserByTokenResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PWD", DbType="NVarChar(50)")]
			public string PWD
			{
				get
				{
					return this._PWD;
				}
				set
				{
					if ((this._PWD != value))
					{
						this._PWD = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class GetUsersByIsWebFlagResult
		{
			
			private int _idUtente;
			
			private string _nome;
			
			private string _pwd;
			
			private System.Nullable<int> _Gruppo;
			
			public GetUsersByIsWebFlagResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="NVarChar(50)")]
			public string nome
			{
				get
				{
					return this._nome;
				}
				set
				{
					if ((this._nome != value))
					{
						this._nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pwd", DbType="NVarChar(50)")]
			public string pwd
			{
				get
				{
					return this._pwd;
				}
				set
				{
					if ((this._pwd != value))
					{
						this._pwd = value;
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
						this._Gruppo = value;
					}
				}
			}
		}

		public partial class GetNonWebUserByUsernamePasswordResult
		{
			
			private int _idUtente;
			
			private string _Nome;
			
			private string _PWD;
			
			private System.Nullable<int> _Gruppo;
			
			public GetNonWebUserByUsernamePasswordResult()
			{
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL")]
			public int idUtente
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
						this._Nome = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PWD", DbType="NVarChar(50)")]
			public string PWD
			{
				get
				{
					return this._PWD;
				}
				set
				{
					if ((this._PWD != value))
					{
						this._PWD = value;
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
						this._Gruppo = value;
					}
				}
			}
		}
	}
}
#pragma warning restore 1591
