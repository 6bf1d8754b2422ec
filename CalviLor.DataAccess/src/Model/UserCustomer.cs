/*
 * UserCustomer is a LINQ to SQL join entity for dbo.PIZ_tabClientiUtenti that links one User to
 * one Customer. The pair idCliente plus idUtente forms its composite primary key, and each part is
 * also a foreign key. Each side holds its related entity in an EntityRef. The User and Customer
 * setters keep both ends consistent: they detach the row from the old parent's UserCustomer
 * collection, attach it to the new one, and copy the parent's key into the matching field. The raw
 * key setters refuse changes once the related entity has been loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace CalviLor.DataAccess.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabClientiUtenti")]
    public class UserCustomer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A single shared instance with an empty name is reused for every PropertyChanging
        /// notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _idCliente;
        
        private int _idUtente;
        
        private System.Nullable<System.DateTime> _DataAgg;
        
        private string _UtenteUltimoAccesso;
        
        /// <summary>
        /// The EntityRef holds the related User and lets LINQ to SQL load it on first access. Its
        /// default value has nothing loaded or assigned.
        /// </summary>
        private EntityRef<User> _User;
        
        private EntityRef<Customer> _Customer;
        
        public UserCustomer()
        {
            // The fields start as default EntityRefs, so HasLoadedOrAssignedValue is false until a
            // load or an assignment happens.
            this._User = default(EntityRef<User>);
            this._Customer = default(EntityRef<Customer>);
        }
        
        /// <summary>
        /// This field and idUtente together form the composite primary key, so a row is identified
        /// only by the pair.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCliente", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
                    // Once a Customer has been loaded or assigned, changing the raw key would
                    // contradict that entity, so the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException. Change the link through the
                    // Customer property instead.
                    if (this._Customer.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._idCliente = value;
                    this.SendPropertyChanged("idCliente");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._idUtente = value;
                    this.SendPropertyChanged("idUtente");
                }
            }
        }
        
        /// <summary>
        /// This is a nullable DateTime, so comparing null with a date counts as a change and raises
        /// both events.
        /// </summary>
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
                    this.SendPropertyChanging();
                    this._DataAgg = value;
                    this.SendPropertyChanged("DataAgg");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteUltimoAccesso", DbType="NVarChar(255)")]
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
                    this.SendPropertyChanging();
                    this._UtenteUltimoAccesso = value;
                    this.SendPropertyChanged("UtenteUltimoAccesso");
                }
            }
        }
        
        /// <summary>
        /// This links this row's idUtente to User.IDUtente, with this row on the foreign-key side.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserCustomer", Storage="_User", ThisKey="idUtente", OtherKey="IDUtente", IsForeignKey=true)]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                // The second condition forces the first assignment through even when the value is
                // null and unchanged, so HasLoadedOrAssignedValue becomes true after any explicit
                // set.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the previous user's collection is
                        // updated, so during that update this row no longer points at the old
                        // user.
                        this._User.Entity = null;
                        previousValue.UserCustomer.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.UserCustomer.Add(this);
                        // The setter writes the field directly instead of going through the
                        // idUtente property, because _User now has an assigned value and that
                        // setter would throw. For example, assigning a User whose IDUtente is 7
                        // leaves _idUtente at 7.
                        this._idUtente = value.IDUtente;
                    }
                    else
                    {
                        // Clearing the user resets the key to 0, which is an int and cannot be
                        // null.
                        this._idUtente = default(int);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// This links this row's idCliente to Customer.IdCLiente and mirrors the User association.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_UserCustomer", Storage="_Customer", ThisKey="idCliente", OtherKey="IdCLiente", IsForeignKey=true)]
        public Customer Customer
        {
            get
            {
                return this._Customer.Entity;
            }
            set
            {
                Customer previousValue = this._Customer.Entity;
                if (((previousValue != value) 
                            || (this._Customer.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Customer.Entity = null;
                        // As with User, the reference is cleared first, and then this row is
                        // removed from the old customer's UserCustomer collection.
                        previousValue.UserCustomer.Remove(this);
                    }
                    this._Customer.Entity = value;
                    if ((value != null))
                    {
                        value.UserCustomer.Add(this);
                        // The key field is copied directly because, after the assignment above,
                        // the idCliente setter would throw
                        // ForeignKeyReferenceAlreadyHasValueException.
                        this._idCliente = value.IdCLiente;
                    }
                    else
                    {
                        // With no customer assigned, the key falls back to 0.
                        this._idCliente = default(int);
                    }
                    this.SendPropertyChanged("Customer");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Subscribers receive the shared empty-name args, so they cannot tell from this
                // event which property is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The property name passed here is the one each setter hard-codes, such as User or
                // Customer for the association properties.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
