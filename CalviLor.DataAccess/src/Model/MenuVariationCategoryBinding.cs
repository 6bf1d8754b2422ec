/*
 * Maps dbo.MenuVariationCategoryBinding rows for LINQ to SQL. Within a DataContext, an object's
 * identity is the pair idCategoria and idTipoVariazione, so each pair resolves to one tracked
 * instance.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Links a menu category to a variation category; the pair is the key.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuVariationCategoryBinding")]
    public class MenuVariationCategoryBinding
    {
        private System.Nullable<int> _idCategoria;

        private System.Nullable<int> _idTipoVariazione;

        public MenuVariationCategoryBinding()
        {
        }

        /// <summary>
        /// LINQ to SQL rejects a change to either key member on an object the DataContext already
        /// tracks, so moving a link means deleting the row and inserting a new one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCategoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public System.Nullable<int> idCategoria
        {
            get
            {
                return this._idCategoria;
            }
            set
            {
                // The lifted != treats two nulls as equal and null against a number as different:
                // null to 5 assigns, while null to null does not.
                if ((this._idCategoria != value))
                {
                    this._idCategoria = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoVariazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public System.Nullable<int> idTipoVariazione
        {
            get
            {
                return this._idTipoVariazione;
            }
            set
            {
                if ((this._idTipoVariazione != value))
                {
                    this._idTipoVariazione = value;
                }
            }
        }
    }
}
