/*
 * Maps one row of the dbo.PIZ_tabVariazioni table to a LINQ to SQL entity. Each public property is
 * bound by a Column attribute to a private backing field, and LINQ to SQL fills those fields
 * directly, through the Storage names, when it materializes rows. Every setter follows the same
 * sequence: compare the incoming value with the field, and only when they differ raise
 * PropertyChanging, store the value, then raise PropertyChanged with the property's name. The two
 * protected Send methods are the single path for all notifications, so change tracking and data
 * binding both depend on that order. Beyond storage and notification the class holds no logic:
 * values are not validated, rounded, defaulted or derived from one another.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;

namespace CalviLor.DataAccess.Model
{
    /// <summary>
    /// The Table attribute binds the class to dbo.PIZ_tabVariazioni, and that text goes into
    /// generated SQL as written. No member is marked IsVersion and no Column sets UpdateCheck, so
    /// LINQ to SQL applies its default UpdateCheck.Always to each column. An UPDATE's WHERE clause
    /// therefore compares the original value of each mapped column. SubmitChanges throws
    /// ChangeConflictException if any of those columns was changed in the database after the row
    /// was read.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabVariazioni")]
    public class MenuVariation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance is passed with every PropertyChanging event, so no object is
        /// allocated per change. Its PropertyName cannot be reassigned, which is what makes sharing
        /// it across instances and properties possible. The cost is that PropertyChanging never
        /// identifies the property; a listener that needs the name has to wait for PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Backing field of the primary key and the only non-nullable column. A new instance holds
        /// 0 here until it is assigned. The mapping does not mark the column as database-generated,
        /// so an insert sends whatever value is present, including that 0.
        /// </summary>
        private int _idVariazione;
        
        /// <summary>
        /// Nullable value-type fields start as null, which LINQ to SQL writes as SQL NULL. Callers
        /// must check HasValue or use GetValueOrDefault before reading Value, since Value throws
        /// InvalidOperationException when the field is null.
        /// </summary>
        private System.Nullable<int> _idTipoVariazione;
        
        /// <summary>
        /// String fields also start as null. The setter treats null and an empty string as
        /// different values, so replacing one with the other raises both events and marks the row
        /// as changed.
        /// </summary>
        private string _Codice;
        
        private string _Descrizione;
        
        /// <summary>
        /// Held as a plain nullable int; the mapping attaches no range or meaning to it, so any Int
        /// stored in the column passes through unchanged.
        /// </summary>
        private System.Nullable<int> _NumColore;
        
        /// <summary>
        /// SQL Server Float is an 8-byte floating-point type and maps to double?. A value such as
        /// 0.1 is stored as its nearest binary approximation. It reads back as that same double,
        /// not as an exact decimal.
        /// </summary>
        private System.Nullable<double> _AliquotaIva;
        
        /// <summary>
        /// The ten-character limit exists only in the DbType text of the mapping. Nothing in this
        /// class shortens or rejects a longer string before it reaches the database.
        /// </summary>
        private string _mnemonico;
        
        private string _UM;
        
        /// <summary>
        /// This class never assigns the two DateTime? fields on its own. They change only when a
        /// caller sets them or a query loads a row, so stamping creation and update times is left
        /// to code outside this entity.
        /// </summary>
        private System.Nullable<System.DateTime> _DataCreaz;
        
        private System.Nullable<System.DateTime> _DataAgg;
        
        /// <summary>
        /// These are the first of many price-like double? fields. Each is an independent Float
        /// column, and no code here keeps any of them in step with another. Changing Prezzo1, for
        /// example, leaves each suffixed or dim variant of it untouched.
        /// </summary>
        private System.Nullable<double> _Prezzo1;
        
        private System.Nullable<double> _Prezzo2;
        
        private System.Nullable<double> _Prezzo3;
        
        /// <summary>
        /// A Bit column maps to bool?, which gives three states: true, false, and null when the
        /// column is NULL. A caller testing visibilePDA == true treats null the same as false.
        /// </summary>
        private System.Nullable<bool> _visibilePDA;
        
        /// <summary>
        /// Both color fields are stored as raw ints. No conversion to or from any color type
        /// happens in this class.
        /// </summary>
        private System.Nullable<int> _coloreSfondo;
        
        private System.Nullable<int> _coloreTesto;
        
        /// <summary>
        /// This field has a 38-character limit, shorter than the 50 used by the other description
        /// columns. Its four numbered variants below share the 38 limit.
        /// </summary>
        private string _descrizionePulsante;
        
        /// <summary>
        /// idArticolo carries no Association attribute, so LINQ to SQL does not link it to any
        /// other entity or load one through it. A related row has to be queried separately by this
        /// value.
        /// </summary>
        private System.Nullable<int> _idArticolo;
        
        /// <summary>
        /// Raw nullable int; no enumeration or set of allowed values is applied here.
        /// </summary>
        private System.Nullable<int> _tipoMovimento;
        
        private System.Nullable<double> _qtaVariazione;
        
        /// <summary>
        /// Since the Column attribute gives no Name, the column name is taken from the property
        /// name. This field and its property start with lowercase p while Prezzo2Dim and Prezzo3Dim
        /// do not. Renaming any of them changes the column the mapping targets, and renaming only
        /// the field breaks the Storage lookup.
        /// </summary>
        private System.Nullable<double> _prezzo1Dim;
        
        private System.Nullable<double> _Prezzo2Dim;
        
        private System.Nullable<double> _Prezzo3Dim;
        
        /// <summary>
        /// These two texts are separate NVarChar(50) columns, independent of Descrizione. Setting
        /// one does not fill in or clear the other.
        /// </summary>
        private string _DescrizioneAggiunta;
        
        private string _DescrizioneDiminuzione;
        
        /// <summary>
        /// The two Bit flags are nullable like visibilePDA, so null, false and true are three
        /// distinct states to the setter.
        /// </summary>
        private System.Nullable<bool> _AttivaAggiunta;
        
        private System.Nullable<bool> _AttivaDiminuzione;
        
        /// <summary>
        /// A null ordine and 0 are different values to the setter, and nothing here defaults one to
        /// the other. Any sort on this property has to decide on its own where nulls go.
        /// </summary>
        private System.Nullable<int> _ordine;
        
        /// <summary>
        /// Four numbered copies exist for each of four text families: Descrizione,
        /// descrizionePulsante, DescrizioneAggiunta and DescrizioneDiminuzione. Each copy has the
        /// same length limit as its unnumbered base column. Nothing in this class falls back to the
        /// base text when a numbered one is null.
        /// </summary>
        private string _Descrizione_Lingua_1;
        
        private string _Descrizione_Lingua_2;
        
        private string _Descrizione_Lingua_3;
        
        private string _Descrizione_Lingua_4;
        
        private string _descrizionePulsante_Lingua_1;
        
        private string _descrizionePulsante_Lingua_2;
        
        private string _descrizionePulsante_Lingua_3;
        
        private string _descrizionePulsante_Lingua_4;
        
        private string _DescrizioneAggiunta_Lingua_1;
        
        private string _DescrizioneAggiunta_Lingua_2;
        
        private string _DescrizioneAggiunta_Lingua_3;
        
        private string _DescrizioneAggiunta_Lingua_4;
        
        private string _DescrizioneDiminuzione_Lingua_1;
        
        private string _DescrizioneDiminuzione_Lingua_2;
        
        private string _DescrizioneDiminuzione_Lingua_3;
        
        private string _DescrizioneDiminuzione_Lingua_4;
        
        /// <summary>
        /// The price fields carry suffixes _Mezzo, _Quarto, _Terzo and _Libero1 to _Libero4. Each
        /// suffix appears with the numbers 1 to 3 and again in a dim form. Each one is its own
        /// nullable Float column, and nothing here computes one from another or from Prezzo1,
        /// Prezzo2 or Prezzo3.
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
        
        private System.Nullable<double> _Prezzo1_Libero1;
        
        private System.Nullable<double> _Prezzo2_Libero1;
        
        private System.Nullable<double> _Prezzo3_Libero1;
        
        private System.Nullable<double> _Prezzo1_Libero2;
        
        private System.Nullable<double> _Prezzo2_Libero2;
        
        private System.Nullable<double> _Prezzo3_Libero2;
        
        /// <summary>
        /// The dim forms write lowercase dim directly after the number, as in Prezzo1dim_Mezzo,
        /// unlike Prezzo2Dim above. Each Storage string must match its field name exactly, so this
        /// casing has to be kept when editing.
        /// </summary>
        private System.Nullable<double> _Prezzo1dim_Mezzo;
        
        private System.Nullable<double> _Prezzo2dim_Mezzo;
        
        private System.Nullable<double> _Prezzo3dim_Mezzo;
        
        private System.Nullable<double> _Prezzo1dim_Quarto;
        
        private System.Nullable<double> _Prezzo2dim_Quarto;
        
        private System.Nullable<double> _Prezzo3dim_Quarto;
        
        private System.Nullable<double> _Prezzo1dim_Terzo;
        
        private System.Nullable<double> _Prezzo2dim_Terzo;
        
        private System.Nullable<double> _Prezzo3dim_Terzo;
        
        private System.Nullable<double> _Prezzo1dim_Libero1;
        
        private System.Nullable<double> _Prezzo2dim_Libero1;
        
        private System.Nullable<double> _Prezzo3dim_Libero1;
        
        private System.Nullable<double> _Prezzo1dim_Libero2;
        
        private System.Nullable<double> _Prezzo2dim_Libero2;
        
        private System.Nullable<double> _Prezzo3dim_Libero2;
        
        /// <summary>
        /// The Libero3 and Libero4 fields are declared after the dim groups rather than beside
        /// Libero1 and Libero2. Field order has no effect on the mapping, which follows the Storage
        /// names, nor on the column order in SQL.
        /// </summary>
        private System.Nullable<double> _Prezzo1_Libero3;
        
        private System.Nullable<double> _Prezzo2_Libero3;
        
        private System.Nullable<double> _Prezzo3_Libero3;
        
        private System.Nullable<double> _Prezzo1_Libero4;
        
        private System.Nullable<double> _Prezzo2_Libero4;
        
        private System.Nullable<double> _Prezzo3_Libero4;
        
        private System.Nullable<double> _Prezzo1dim_Libero3;
        
        private System.Nullable<double> _Prezzo2dim_Libero3;
        
        private System.Nullable<double> _Prezzo3dim_Libero3;
        
        private System.Nullable<double> _Prezzo1dim_Libero4;
        
        private System.Nullable<double> _Prezzo2dim_Libero4;
        
        private System.Nullable<double> _Prezzo3dim_Libero4;
        
        /// <summary>
        /// There are four numbered quantity fields beside qtaVariazione. None is computed from
        /// qtaVariazione or from another, so a caller reading one of them sees null unless that
        /// column itself holds a value.
        /// </summary>
        private System.Nullable<double> _qtaVariazioneFormato1;
        
        private System.Nullable<double> _qtaVariazioneFormato2;
        
        private System.Nullable<double> _qtaVariazioneFormato3;
        
        private System.Nullable<double> _qtaVariazioneFormato4;
        
        /// <summary>
        /// This column is mapped as Int rather than Bit, unlike the other yes/no-looking fields. It
        /// can therefore hold values other than 0 and 1, and code that tests it must decide how to
        /// read null and any larger value.
        /// </summary>
        private System.Nullable<int> _nonStampareInConto;
        
        /// <summary>
        /// Bit column mapped to bool?; like the other Bit fields it is three-valued.
        /// </summary>
        private System.Nullable<bool> _IsSconto;
        
        /// <summary>
        /// The last mapped field. Its property at the end of the class follows the same setter
        /// pattern as all the others.
        /// </summary>
        private System.Nullable<bool> _isDescrizioneLibera;
        
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to materialize rows. This one sets
        /// nothing, so a new instance has idVariazione 0 and each other field null until a caller
        /// or a query fills it.
        /// </summary>
        public MenuVariation()
        {
        }
        
        /// <summary>
        /// IsPrimaryKey makes this the identity member. The DataContext's identity cache keys
        /// tracked instances on it, so two queries returning the same id yield the same object.
        /// LINQ to SQL rejects a change to this value on an entity it is already tracking, so
        /// assign it only on new instances.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int idVariazione
        {
            get
            {
                return this._idVariazione;
            }
            set
            {
                // The equality guard stops an assignment of the current value from raising events
                // or marking the entity as modified. For example, setting 5 over 5 does nothing,
                // while setting 6 over 5 runs the three steps below.
                if ((this._idVariazione != value))
                {
                    // PropertyChanging must fire while the field still holds the old value. That
                    // is the moment a DataContext copies the original state it later compares
                    // against. Moving this call after the assignment would make it copy the new
                    // value, and SubmitChanges would then see no difference.
                    this.SendPropertyChanging();
                    // Writing the Storage field named in the attribute is also how the value
                    // reaches SQL. LINQ to SQL reads this field, not the getter, when it builds
                    // the INSERT or UPDATE.
                    this._idVariazione = value;
                    // The string must match the property name exactly. A binding listening for
                    // idVariazione would miss a misspelled name, and nothing checks it at compile
                    // time.
                    this.SendPropertyChanged("idVariazione");
                }
            }
        }
        
        /// <summary>
        /// Int without NOT NULL maps to int?. A null assigned here is written as SQL NULL on the
        /// next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoVariazione", DbType="Int")]
        public System.Nullable<int> idTipoVariazione
        {
            get
            {
                return this._idTipoVariazione;
            }
            set
            {
                // The guard uses the lifted nullable operator. null != null is false, so clearing
                // an already-null value fires nothing. null != 0 is true, so setting 0 over null
                // raises both events.
                if ((this._idTipoVariazione != value))
                {
                    this.SendPropertyChanging();
                    this._idTipoVariazione = value;
                    this.SendPropertyChanged("idTipoVariazione");
                }
            }
        }
        
        /// <summary>
        /// The 30-character limit is not checked by this property. A longer string is accepted by
        /// the setter, and any error surfaces only when the change is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codice", DbType="NVarChar(30)")]
        public string Codice
        {
            get
            {
                return this._Codice;
            }
            set
            {
                // For strings, != compares contents rather than references, so assigning an equal
                // copy of the current text raises no events. The comparison is ordinal and
                // case-sensitive, so "abc" over "ABC" does count as a change.
                if ((this._Codice != value))
                {
                    this.SendPropertyChanging();
                    this._Codice = value;
                    this.SendPropertyChanged("Codice");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Descrizione = value;
                    this.SendPropertyChanged("Descrizione");
                }
            }
        }
        
        /// <summary>
        /// Plain nullable int; as with the other Int columns the setter compares with the lifted
        /// operator, so only a real value change or a switch to or from null notifies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumColore", DbType="Int")]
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
                    this.SendPropertyChanging();
                    this._NumColore = value;
                    this.SendPropertyChanged("NumColore");
                }
            }
        }
        
        /// <summary>
        /// Float maps to double?, and the value is stored exactly as given; no rounding to a fixed
        /// number of decimals happens here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIva", DbType="Float")]
        public System.Nullable<double> AliquotaIva
        {
            get
            {
                return this._AliquotaIva;
            }
            set
            {
                // For double? the guard compares with ==, under which NaN never equals NaN.
                // Storing NaN over NaN therefore raises both events each time. For ordinary
                // numbers, 22.0 over 22.0 is skipped.
                if ((this._AliquotaIva != value))
                {
                    this.SendPropertyChanging();
                    this._AliquotaIva = value;
                    this.SendPropertyChanged("AliquotaIva");
                }
            }
        }
        
        /// <summary>
        /// Short code field, limited to NVarChar(10) by the mapping only.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mnemonico", DbType="NVarChar(10)")]
        public string mnemonico
        {
            get
            {
                return this._mnemonico;
            }
            set
            {
                if ((this._mnemonico != value))
                {
                    this.SendPropertyChanging();
                    this._mnemonico = value;
                    this.SendPropertyChanged("mnemonico");
                }
            }
        }
        
        /// <summary>
        /// This is a two-character column, but the setter accepts a string of any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM", DbType="NVarChar(2)")]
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
                    this.SendPropertyChanging();
                    this._UM = value;
                    this.SendPropertyChanged("UM");
                }
            }
        }
        
        /// <summary>
        /// SQL datetime keeps only about 1/300 second of precision. A value set here with finer
        /// ticks can come back slightly different after a save and reload. A later assignment of
        /// the original value would then count as a change.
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
                // DateTime equality compares ticks and ignores Kind. Replacing a Local value with
                // a Utc value that has the same ticks raises no events and leaves the stored
                // value's Kind unchanged.
                if ((this._DataCreaz != value))
                {
                    this.SendPropertyChanging();
                    this._DataCreaz = value;
                    this.SendPropertyChanged("DataCreaz");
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
                // Same guard as DataCreaz: Kind is ignored and null against a date counts as a
                // change, so setting a date on a freshly constructed instance always notifies.
                if ((this._DataAgg != value))
                {
                    this.SendPropertyChanging();
                    this._DataAgg = value;
                    this.SendPropertyChanged("DataAgg");
                }
            }
        }
        
        /// <summary>
        /// Prezzo1, Prezzo2 and Prezzo3 form the unsuffixed base of the price fields. The dim,
        /// _Mezzo, _Quarto, _Terzo and _Libero variants below are kept separately.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1 = value;
                    this.SendPropertyChanged("Prezzo1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2 = value;
                    this.SendPropertyChanged("Prezzo2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3 = value;
                    this.SendPropertyChanged("Prezzo3");
                }
            }
        }
        
        /// <summary>
        /// Like the other Bit fields this property is three-valued. Assigning false to a field that
        /// is null is a change and will be written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visibilePDA", DbType="Bit")]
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
                    this.SendPropertyChanging();
                    this._visibilePDA = value;
                    this.SendPropertyChanged("visibilePDA");
                }
            }
        }
        
        /// <summary>
        /// Background and text colors are independent ints; setting one never touches the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coloreSfondo", DbType="Int")]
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
                    this.SendPropertyChanging();
                    this._coloreSfondo = value;
                    this.SendPropertyChanged("coloreSfondo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coloreTesto", DbType="Int")]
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
                    this.SendPropertyChanging();
                    this._coloreTesto = value;
                    this.SendPropertyChanged("coloreTesto");
                }
            }
        }
        
        /// <summary>
        /// Limited to 38 characters by the mapping, unlike the 50 of Descrizione; the setter does
        /// not enforce either limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante", DbType="NVarChar(38)")]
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
                    this.SendPropertyChanging();
                    this._descrizionePulsante = value;
                    this.SendPropertyChanged("descrizionePulsante");
                }
            }
        }
        
        /// <summary>
        /// The getter returns the raw id. Resolving it to another entity is up to the caller, since
        /// no association is mapped.
        /// </summary>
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
                    this.SendPropertyChanging();
                    this._idArticolo = value;
                    this.SendPropertyChanged("idArticolo");
                }
            }
        }
        
        /// <summary>
        /// Any int, including negatives, passes through; the column imposes no check here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoMovimento", DbType="Int")]
        public System.Nullable<int> tipoMovimento
        {
            get
            {
                return this._tipoMovimento;
            }
            set
            {
                if ((this._tipoMovimento != value))
                {
                    this.SendPropertyChanging();
                    this._tipoMovimento = value;
                    this.SendPropertyChanged("tipoMovimento");
                }
            }
        }
        
        /// <summary>
        /// Single nullable Float, distinct from the four numbered qtaVariazioneFormato fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaVariazione", DbType="Float")]
        public System.Nullable<double> qtaVariazione
        {
            get
            {
                return this._qtaVariazione;
            }
            set
            {
                if ((this._qtaVariazione != value))
                {
                    this.SendPropertyChanging();
                    this._qtaVariazione = value;
                    this.SendPropertyChanged("qtaVariazione");
                }
            }
        }
        
        /// <summary>
        /// Its name, with lowercase p, is also its column name, because the attribute gives no
        /// Name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prezzo1Dim", DbType="Float")]
        public System.Nullable<double> prezzo1Dim
        {
            get
            {
                return this._prezzo1Dim;
            }
            set
            {
                if ((this._prezzo1Dim != value))
                {
                    this.SendPropertyChanging();
                    this._prezzo1Dim = value;
                    this.SendPropertyChanged("prezzo1Dim");
                }
            }
        }
        
        /// <summary>
        /// Capital P here, unlike prezzo1Dim, and both the Storage string and the notified name
        /// repeat this casing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2Dim", DbType="Float")]
        public System.Nullable<double> Prezzo2Dim
        {
            get
            {
                return this._Prezzo2Dim;
            }
            set
            {
                if ((this._Prezzo2Dim != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2Dim = value;
                    this.SendPropertyChanged("Prezzo2Dim");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3Dim", DbType="Float")]
        public System.Nullable<double> Prezzo3Dim
        {
            get
            {
                return this._Prezzo3Dim;
            }
            set
            {
                if ((this._Prezzo3Dim != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3Dim = value;
                    this.SendPropertyChanged("Prezzo3Dim");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50), like Descrizione; its four numbered variants below share that limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneAggiunta", DbType="NVarChar(50)")]
        public string DescrizioneAggiunta
        {
            get
            {
                return this._DescrizioneAggiunta;
            }
            set
            {
                if ((this._DescrizioneAggiunta != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneAggiunta = value;
                    this.SendPropertyChanged("DescrizioneAggiunta");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneDiminuzione", DbType="NVarChar(50)")]
        public string DescrizioneDiminuzione
        {
            get
            {
                return this._DescrizioneDiminuzione;
            }
            set
            {
                if ((this._DescrizioneDiminuzione != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneDiminuzione = value;
                    this.SendPropertyChanged("DescrizioneDiminuzione");
                }
            }
        }
        
        /// <summary>
        /// Setting false over null counts as a change (null != false), so the row is updated even
        /// though a caller testing == true reads both states as inactive.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttivaAggiunta", DbType="Bit")]
        public System.Nullable<bool> AttivaAggiunta
        {
            get
            {
                return this._AttivaAggiunta;
            }
            set
            {
                if ((this._AttivaAggiunta != value))
                {
                    this.SendPropertyChanging();
                    this._AttivaAggiunta = value;
                    this.SendPropertyChanged("AttivaAggiunta");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttivaDiminuzione", DbType="Bit")]
        public System.Nullable<bool> AttivaDiminuzione
        {
            get
            {
                return this._AttivaDiminuzione;
            }
            set
            {
                if ((this._AttivaDiminuzione != value))
                {
                    this.SendPropertyChanging();
                    this._AttivaDiminuzione = value;
                    this.SendPropertyChanged("AttivaDiminuzione");
                }
            }
        }
        
        /// <summary>
        /// Nullable ordering value; the setter keeps null and 0 apart, as traced above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordine", DbType="Int")]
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
                    this.SendPropertyChanging();
                    this._ordine = value;
                    this.SendPropertyChanged("ordine");
                }
            }
        }
        
        /// <summary>
        /// The first numbered description column; a null here is stored as NULL and nothing
        /// substitutes Descrizione for it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_1", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Descrizione_Lingua_1 = value;
                    this.SendPropertyChanged("Descrizione_Lingua_1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_2", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Descrizione_Lingua_2 = value;
                    this.SendPropertyChanged("Descrizione_Lingua_2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_3", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Descrizione_Lingua_3 = value;
                    this.SendPropertyChanged("Descrizione_Lingua_3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_4", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Descrizione_Lingua_4 = value;
                    this.SendPropertyChanged("Descrizione_Lingua_4");
                }
            }
        }
        
        /// <summary>
        /// The numbered button texts keep the 38-character limit of descrizionePulsante.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante_Lingua_1", DbType="NVarChar(38)")]
        public string descrizionePulsante_Lingua_1
        {
            get
            {
                return this._descrizionePulsante_Lingua_1;
            }
            set
            {
                if ((this._descrizionePulsante_Lingua_1 != value))
                {
                    this.SendPropertyChanging();
                    this._descrizionePulsante_Lingua_1 = value;
                    this.SendPropertyChanged("descrizionePulsante_Lingua_1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante_Lingua_2", DbType="NVarChar(38)")]
        public string descrizionePulsante_Lingua_2
        {
            get
            {
                return this._descrizionePulsante_Lingua_2;
            }
            set
            {
                if ((this._descrizionePulsante_Lingua_2 != value))
                {
                    this.SendPropertyChanging();
                    this._descrizionePulsante_Lingua_2 = value;
                    this.SendPropertyChanged("descrizionePulsante_Lingua_2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante_Lingua_3", DbType="NVarChar(38)")]
        public string descrizionePulsante_Lingua_3
        {
            get
            {
                return this._descrizionePulsante_Lingua_3;
            }
            set
            {
                if ((this._descrizionePulsante_Lingua_3 != value))
                {
                    this.SendPropertyChanging();
                    this._descrizionePulsante_Lingua_3 = value;
                    this.SendPropertyChanged("descrizionePulsante_Lingua_3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante_Lingua_4", DbType="NVarChar(38)")]
        public string descrizionePulsante_Lingua_4
        {
            get
            {
                return this._descrizionePulsante_Lingua_4;
            }
            set
            {
                if ((this._descrizionePulsante_Lingua_4 != value))
                {
                    this.SendPropertyChanging();
                    this._descrizionePulsante_Lingua_4 = value;
                    this.SendPropertyChanged("descrizionePulsante_Lingua_4");
                }
            }
        }
        
        /// <summary>
        /// The numbered variants of DescrizioneAggiunta each map to their own column, and this one
        /// notifies under its full suffixed name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneAggiunta_Lingua_1", DbType="NVarChar(50)")]
        public string DescrizioneAggiunta_Lingua_1
        {
            get
            {
                return this._DescrizioneAggiunta_Lingua_1;
            }
            set
            {
                if ((this._DescrizioneAggiunta_Lingua_1 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneAggiunta_Lingua_1 = value;
                    this.SendPropertyChanged("DescrizioneAggiunta_Lingua_1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneAggiunta_Lingua_2", DbType="NVarChar(50)")]
        public string DescrizioneAggiunta_Lingua_2
        {
            get
            {
                return this._DescrizioneAggiunta_Lingua_2;
            }
            set
            {
                if ((this._DescrizioneAggiunta_Lingua_2 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneAggiunta_Lingua_2 = value;
                    this.SendPropertyChanged("DescrizioneAggiunta_Lingua_2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneAggiunta_Lingua_3", DbType="NVarChar(50)")]
        public string DescrizioneAggiunta_Lingua_3
        {
            get
            {
                return this._DescrizioneAggiunta_Lingua_3;
            }
            set
            {
                if ((this._DescrizioneAggiunta_Lingua_3 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneAggiunta_Lingua_3 = value;
                    this.SendPropertyChanged("DescrizioneAggiunta_Lingua_3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneAggiunta_Lingua_4", DbType="NVarChar(50)")]
        public string DescrizioneAggiunta_Lingua_4
        {
            get
            {
                return this._DescrizioneAggiunta_Lingua_4;
            }
            set
            {
                if ((this._DescrizioneAggiunta_Lingua_4 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneAggiunta_Lingua_4 = value;
                    this.SendPropertyChanged("DescrizioneAggiunta_Lingua_4");
                }
            }
        }
        
        /// <summary>
        /// The numbered variants of DescrizioneDiminuzione follow the same pattern, and each is
        /// compared by string contents as in Codice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneDiminuzione_Lingua_1", DbType="NVarChar(50)")]
        public string DescrizioneDiminuzione_Lingua_1
        {
            get
            {
                return this._DescrizioneDiminuzione_Lingua_1;
            }
            set
            {
                if ((this._DescrizioneDiminuzione_Lingua_1 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneDiminuzione_Lingua_1 = value;
                    this.SendPropertyChanged("DescrizioneDiminuzione_Lingua_1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneDiminuzione_Lingua_2", DbType="NVarChar(50)")]
        public string DescrizioneDiminuzione_Lingua_2
        {
            get
            {
                return this._DescrizioneDiminuzione_Lingua_2;
            }
            set
            {
                if ((this._DescrizioneDiminuzione_Lingua_2 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneDiminuzione_Lingua_2 = value;
                    this.SendPropertyChanged("DescrizioneDiminuzione_Lingua_2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneDiminuzione_Lingua_3", DbType="NVarChar(50)")]
        public string DescrizioneDiminuzione_Lingua_3
        {
            get
            {
                return this._DescrizioneDiminuzione_Lingua_3;
            }
            set
            {
                if ((this._DescrizioneDiminuzione_Lingua_3 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneDiminuzione_Lingua_3 = value;
                    this.SendPropertyChanged("DescrizioneDiminuzione_Lingua_3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneDiminuzione_Lingua_4", DbType="NVarChar(50)")]
        public string DescrizioneDiminuzione_Lingua_4
        {
            get
            {
                return this._DescrizioneDiminuzione_Lingua_4;
            }
            set
            {
                if ((this._DescrizioneDiminuzione_Lingua_4 != value))
                {
                    this.SendPropertyChanging();
                    this._DescrizioneDiminuzione_Lingua_4 = value;
                    this.SendPropertyChanged("DescrizioneDiminuzione_Lingua_4");
                }
            }
        }
        
        /// <summary>
        /// The _Mezzo group begins here: three prices numbered 1 to 3, each an independent double?.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Mezzo", DbType="Float")]
        public System.Nullable<double> Prezzo1_Mezzo
        {
            get
            {
                return this._Prezzo1_Mezzo;
            }
            set
            {
                // Assigning Prezzo1's value here is not required; this column holds null until
                // set, whatever Prezzo1 contains.
                if ((this._Prezzo1_Mezzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1_Mezzo = value;
                    this.SendPropertyChanged("Prezzo1_Mezzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Mezzo", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Mezzo = value;
                    this.SendPropertyChanged("Prezzo2_Mezzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Mezzo", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Mezzo = value;
                    this.SendPropertyChanged("Prezzo3_Mezzo");
                }
            }
        }
        
        /// <summary>
        /// The _Quarto group follows, with the same shape and the same independence from the base
        /// prices.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Quarto", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Quarto = value;
                    this.SendPropertyChanged("Prezzo1_Quarto");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Quarto", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Quarto = value;
                    this.SendPropertyChanged("Prezzo2_Quarto");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Quarto", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Quarto = value;
                    this.SendPropertyChanged("Prezzo3_Quarto");
                }
            }
        }
        
        /// <summary>
        /// The _Terzo group is likewise a separate Float column for each number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Terzo", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Terzo = value;
                    this.SendPropertyChanged("Prezzo1_Terzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Terzo", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Terzo = value;
                    this.SendPropertyChanged("Prezzo2_Terzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Terzo", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Terzo = value;
                    this.SendPropertyChanged("Prezzo3_Terzo");
                }
            }
        }
        
        /// <summary>
        /// The _Libero1 group is the first of four numbered _Libero groups. Libero3 and Libero4
        /// appear later, after the dim columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero1", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Libero1 = value;
                    this.SendPropertyChanged("Prezzo1_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero1", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Libero1 = value;
                    this.SendPropertyChanged("Prezzo2_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero1", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Libero1 = value;
                    this.SendPropertyChanged("Prezzo3_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero2", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Libero2 = value;
                    this.SendPropertyChanged("Prezzo1_Libero2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero2", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Libero2 = value;
                    this.SendPropertyChanged("Prezzo2_Libero2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero2", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Libero2 = value;
                    this.SendPropertyChanged("Prezzo3_Libero2");
                }
            }
        }
        
        /// <summary>
        /// The dim variants of the suffixed prices start here, with lowercase dim as in the field
        /// names.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Mezzo", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Mezzo
        {
            get
            {
                return this._Prezzo1dim_Mezzo;
            }
            set
            {
                if ((this._Prezzo1dim_Mezzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Mezzo = value;
                    this.SendPropertyChanged("Prezzo1dim_Mezzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Mezzo", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Mezzo
        {
            get
            {
                return this._Prezzo2dim_Mezzo;
            }
            set
            {
                if ((this._Prezzo2dim_Mezzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Mezzo = value;
                    this.SendPropertyChanged("Prezzo2dim_Mezzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Mezzo", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Mezzo
        {
            get
            {
                return this._Prezzo3dim_Mezzo;
            }
            set
            {
                if ((this._Prezzo3dim_Mezzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Mezzo = value;
                    this.SendPropertyChanged("Prezzo3dim_Mezzo");
                }
            }
        }
        
        /// <summary>
        /// The _Quarto dim group has the same casing and independence as the _Mezzo dim group
        /// above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Quarto", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Quarto
        {
            get
            {
                return this._Prezzo1dim_Quarto;
            }
            set
            {
                if ((this._Prezzo1dim_Quarto != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Quarto = value;
                    this.SendPropertyChanged("Prezzo1dim_Quarto");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Quarto", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Quarto
        {
            get
            {
                return this._Prezzo2dim_Quarto;
            }
            set
            {
                if ((this._Prezzo2dim_Quarto != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Quarto = value;
                    this.SendPropertyChanged("Prezzo2dim_Quarto");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Quarto", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Quarto
        {
            get
            {
                return this._Prezzo3dim_Quarto;
            }
            set
            {
                if ((this._Prezzo3dim_Quarto != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Quarto = value;
                    this.SendPropertyChanged("Prezzo3dim_Quarto");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Terzo", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Terzo
        {
            get
            {
                return this._Prezzo1dim_Terzo;
            }
            set
            {
                if ((this._Prezzo1dim_Terzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Terzo = value;
                    this.SendPropertyChanged("Prezzo1dim_Terzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Terzo", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Terzo
        {
            get
            {
                return this._Prezzo2dim_Terzo;
            }
            set
            {
                if ((this._Prezzo2dim_Terzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Terzo = value;
                    this.SendPropertyChanged("Prezzo2dim_Terzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Terzo", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Terzo
        {
            get
            {
                return this._Prezzo3dim_Terzo;
            }
            set
            {
                if ((this._Prezzo3dim_Terzo != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Terzo = value;
                    this.SendPropertyChanged("Prezzo3dim_Terzo");
                }
            }
        }
        
        /// <summary>
        /// The dim _Libero1 group, followed by _Libero2; Libero3 and Libero4 dim groups come after
        /// the plain Libero3 and Libero4 groups.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Libero1", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Libero1
        {
            get
            {
                return this._Prezzo1dim_Libero1;
            }
            set
            {
                if ((this._Prezzo1dim_Libero1 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Libero1 = value;
                    this.SendPropertyChanged("Prezzo1dim_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Libero1", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Libero1
        {
            get
            {
                return this._Prezzo2dim_Libero1;
            }
            set
            {
                if ((this._Prezzo2dim_Libero1 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Libero1 = value;
                    this.SendPropertyChanged("Prezzo2dim_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Libero1", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Libero1
        {
            get
            {
                return this._Prezzo3dim_Libero1;
            }
            set
            {
                if ((this._Prezzo3dim_Libero1 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Libero1 = value;
                    this.SendPropertyChanged("Prezzo3dim_Libero1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Libero2", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Libero2
        {
            get
            {
                return this._Prezzo1dim_Libero2;
            }
            set
            {
                if ((this._Prezzo1dim_Libero2 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Libero2 = value;
                    this.SendPropertyChanged("Prezzo1dim_Libero2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Libero2", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Libero2
        {
            get
            {
                return this._Prezzo2dim_Libero2;
            }
            set
            {
                if ((this._Prezzo2dim_Libero2 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Libero2 = value;
                    this.SendPropertyChanged("Prezzo2dim_Libero2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Libero2", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Libero2
        {
            get
            {
                return this._Prezzo3dim_Libero2;
            }
            set
            {
                if ((this._Prezzo3dim_Libero2 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Libero2 = value;
                    this.SendPropertyChanged("Prezzo3dim_Libero2");
                }
            }
        }
        
        /// <summary>
        /// The plain _Libero3 and _Libero4 groups are declared here, later than Libero1 and
        /// Libero2; the position has no effect on mapping or SQL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero3", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Libero3 = value;
                    this.SendPropertyChanged("Prezzo1_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero3", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Libero3 = value;
                    this.SendPropertyChanged("Prezzo2_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero3", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Libero3 = value;
                    this.SendPropertyChanged("Prezzo3_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero4", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo1_Libero4 = value;
                    this.SendPropertyChanged("Prezzo1_Libero4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero4", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo2_Libero4 = value;
                    this.SendPropertyChanged("Prezzo2_Libero4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero4", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Prezzo3_Libero4 = value;
                    this.SendPropertyChanged("Prezzo3_Libero4");
                }
            }
        }
        
        /// <summary>
        /// The dim _Libero3 and _Libero4 groups close out the price columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Libero3", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Libero3
        {
            get
            {
                return this._Prezzo1dim_Libero3;
            }
            set
            {
                if ((this._Prezzo1dim_Libero3 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Libero3 = value;
                    this.SendPropertyChanged("Prezzo1dim_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Libero3", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Libero3
        {
            get
            {
                return this._Prezzo2dim_Libero3;
            }
            set
            {
                if ((this._Prezzo2dim_Libero3 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Libero3 = value;
                    this.SendPropertyChanged("Prezzo2dim_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Libero3", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Libero3
        {
            get
            {
                return this._Prezzo3dim_Libero3;
            }
            set
            {
                if ((this._Prezzo3dim_Libero3 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Libero3 = value;
                    this.SendPropertyChanged("Prezzo3dim_Libero3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1dim_Libero4", DbType="Float")]
        public System.Nullable<double> Prezzo1dim_Libero4
        {
            get
            {
                return this._Prezzo1dim_Libero4;
            }
            set
            {
                if ((this._Prezzo1dim_Libero4 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo1dim_Libero4 = value;
                    this.SendPropertyChanged("Prezzo1dim_Libero4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2dim_Libero4", DbType="Float")]
        public System.Nullable<double> Prezzo2dim_Libero4
        {
            get
            {
                return this._Prezzo2dim_Libero4;
            }
            set
            {
                if ((this._Prezzo2dim_Libero4 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo2dim_Libero4 = value;
                    this.SendPropertyChanged("Prezzo2dim_Libero4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3dim_Libero4", DbType="Float")]
        public System.Nullable<double> Prezzo3dim_Libero4
        {
            get
            {
                return this._Prezzo3dim_Libero4;
            }
            set
            {
                if ((this._Prezzo3dim_Libero4 != value))
                {
                    this.SendPropertyChanging();
                    this._Prezzo3dim_Libero4 = value;
                    this.SendPropertyChanged("Prezzo3dim_Libero4");
                }
            }
        }
        
        /// <summary>
        /// The four quantity fields are each compared and notified on their own; setting one leaves
        /// the others and qtaVariazione as they were.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaVariazioneFormato1", DbType="Float")]
        public System.Nullable<double> qtaVariazioneFormato1
        {
            get
            {
                return this._qtaVariazioneFormato1;
            }
            set
            {
                if ((this._qtaVariazioneFormato1 != value))
                {
                    this.SendPropertyChanging();
                    this._qtaVariazioneFormato1 = value;
                    this.SendPropertyChanged("qtaVariazioneFormato1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaVariazioneFormato2", DbType="Float")]
        public System.Nullable<double> qtaVariazioneFormato2
        {
            get
            {
                return this._qtaVariazioneFormato2;
            }
            set
            {
                if ((this._qtaVariazioneFormato2 != value))
                {
                    this.SendPropertyChanging();
                    this._qtaVariazioneFormato2 = value;
                    this.SendPropertyChanged("qtaVariazioneFormato2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaVariazioneFormato3", DbType="Float")]
        public System.Nullable<double> qtaVariazioneFormato3
        {
            get
            {
                return this._qtaVariazioneFormato3;
            }
            set
            {
                if ((this._qtaVariazioneFormato3 != value))
                {
                    this.SendPropertyChanging();
                    this._qtaVariazioneFormato3 = value;
                    this.SendPropertyChanged("qtaVariazioneFormato3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtaVariazioneFormato4", DbType="Float")]
        public System.Nullable<double> qtaVariazioneFormato4
        {
            get
            {
                return this._qtaVariazioneFormato4;
            }
            set
            {
                if ((this._qtaVariazioneFormato4 != value))
                {
                    this.SendPropertyChanging();
                    this._qtaVariazioneFormato4 = value;
                    this.SendPropertyChanged("qtaVariazioneFormato4");
                }
            }
        }
        
        /// <summary>
        /// Int rather than Bit, so the guard compares whole numbers: 2 over 1 is a change even if
        /// both are read as set by a caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nonStampareInConto", DbType="Int")]
        public System.Nullable<int> nonStampareInConto
        {
            get
            {
                return this._nonStampareInConto;
            }
            set
            {
                if ((this._nonStampareInConto != value))
                {
                    this.SendPropertyChanging();
                    this._nonStampareInConto = value;
                    this.SendPropertyChanged("nonStampareInConto");
                }
            }
        }
        
        /// <summary>
        /// Three-valued Bit; null and false are distinct to the setter and to SQL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSconto", DbType="Bit")]
        public System.Nullable<bool> IsSconto
        {
            get
            {
                return this._IsSconto;
            }
            set
            {
                if ((this._IsSconto != value))
                {
                    this.SendPropertyChanging();
                    this._IsSconto = value;
                    this.SendPropertyChanged("IsSconto");
                }
            }
        }
        
        /// <summary>
        /// The last property follows the same three steps: compare, notify changing, assign, notify
        /// changed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDescrizioneLibera", DbType="Bit")]
        public System.Nullable<bool> isDescrizioneLibera
        {
            get
            {
                return this._isDescrizioneLibera;
            }
            set
            {
                if ((this._isDescrizioneLibera != value))
                {
                    this.SendPropertyChanging();
                    this._isDescrizioneLibera = value;
                    this.SendPropertyChanged("isDescrizioneLibera");
                }
            }
        }
        
        /// <summary>
        /// PropertyChanging is raised before each real change, always with the shared args
        /// instance. A DataContext tracking this entity subscribes here to take its snapshot of
        /// original values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// PropertyChanged is raised only after the field holds the new value, so a handler reading
        /// the property sees the updated state.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter calls this before assigning. It is virtual so a subclass can add work
        /// around the notification, but an override that skips the base call would hide changes
        /// from a DataContext.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber the event field is null, and invoking it would throw
            // NullReferenceException. An instance that is neither tracked nor bound therefore
            // skips notification.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// This method receives the exact property name from each setter; it is virtual for the
        /// same reason as SendPropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, a new args object is built on each call because it
                // carries the property name. One real change with a subscriber costs one
                // allocation here; with no subscriber none is made.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
