#pragma warning disable 1591

namespace CalviLor.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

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
