/*
 * Maps each row of dbo.MenuVariationCategory to one object for LINQ to SQL, with idTipoVariazione
 * as its only key and Descrizione as a nullable text column.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// A variation category; MenuVariation.idTipoVariazione refers to it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuVariationCategory")]
    public class MenuVariationCategory
    {
        private int _idTipoVariazione;

        private string _Descrizione;

        public MenuVariationCategory()
        {
        }

        /// <summary>
        /// Storage makes LINQ to SQL load rows straight into _idTipoVariazione without running this
        /// setter; as the key, the value decides which tracked object a row resolves to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoVariazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int idTipoVariazione
        {
            get
            {
                return this._idTipoVariazione;
            }
            set
            {
                // Equal assignments are skipped. No change event exists, so LINQ to SQL finds
                // edits by comparing with its original copy.
                if ((this._idTipoVariazione != value))
                {
                    this._idTipoVariazione = value;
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
                    this._Descrizione = value;
                }
            }
        }
    }
}
