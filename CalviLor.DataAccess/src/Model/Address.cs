/*
 * Address is a LINQ to SQL entity that maps one row of the dbo.PIZ_tabIndirizzi table to six
 * column properties. Every setter follows the same pattern: it compares the new value with the
 * backing field, raises PropertyChanging, assigns the field, and then raises PropertyChanged with
 * the property name. The DataContext relies on these notifications to track which rows need
 * updating on submit. Assigning an unchanged value raises no events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace CalviLor.DataAccess.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabIndirizzi")]
    public class Address : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A single shared instance with an empty property name is reused for every
        /// PropertyChanging notification, so no allocation happens per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// The Storage attributes point LINQ to SQL at these backing fields, so loading a row
        /// writes them directly without running the setters or raising events.
        /// </summary>
        private int _idIndirizzo;
        
        private string _indirizzo;
        
        private string _Citta;
        
        private string _cap;
        
        private string _provincia;
        
        private System.Nullable<int> _idZona;
        
        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create instances when it
        /// materializes query results.
        /// </summary>
        public Address()
        {
        }
        
        /// <summary>
        /// This is the primary key; the DataContext uses it to identify the row for updates and
        /// deletes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idIndirizzo", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int idIndirizzo
        {
            get
            {
                return this._idIndirizzo;
            }
            set
            {
                // The early equality check means that writing back the same value leaves the
                // entity unmodified in the change tracker.
                if ((this._idIndirizzo != value))
                {
                    // PropertyChanging is raised before the field changes, so a listener can still
                    // capture the original value.
                    this.SendPropertyChanging();
                    this._idIndirizzo = value;
                    this.SendPropertyChanged("idIndirizzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_indirizzo", DbType="NVarChar(255)")]
        public string indirizzo
        {
            get
            {
                return this._indirizzo;
            }
            set
            {
                if ((this._indirizzo != value))
                {
                    this.SendPropertyChanging();
                    this._indirizzo = value;
                    this.SendPropertyChanged("indirizzo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Citta", DbType="NVarChar(255)")]
        public string Citta
        {
            get
            {
                return this._Citta;
            }
            set
            {
                if ((this._Citta != value))
                {
                    this.SendPropertyChanging();
                    this._Citta = value;
                    this.SendPropertyChanged("Citta");
                }
            }
        }
        
        /// <summary>
        /// Nothing here checks the NVarChar(10) length; the setter accepts a string of any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cap", DbType="NVarChar(10)")]
        public string cap
        {
            get
            {
                return this._cap;
            }
            set
            {
                if ((this._cap != value))
                {
                    this.SendPropertyChanging();
                    this._cap = value;
                    this.SendPropertyChanged("cap");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_provincia", DbType="NVarChar(20)")]
        public string provincia
        {
            get
            {
                return this._provincia;
            }
            set
            {
                if ((this._provincia != value))
                {
                    this.SendPropertyChanging();
                    this._provincia = value;
                    this.SendPropertyChanged("provincia");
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
                // The != on Nullable<int> treats null and a value as different, and two nulls as
                // equal; for example, null to 5 raises both events, while null to null raises
                // none.
                if ((this._idZona != value))
                {
                    this.SendPropertyChanging();
                    this._idZona = value;
                    this.SendPropertyChanged("idZona");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            // When nobody has subscribed, the event is null, and the notification is simply
            // skipped.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike PropertyChanging, each call allocates new args that carry the changed
                // property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
