/*
 * Maps rows of dbo.UserOperation for LINQ to SQL, with the primary key CodiceOP as the only mapped
 * column, stored in the _CodiceOP field named as its Storage.
 */
namespace CalviLor.DataAccess.Model
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Row of ModelDataContext.UserOperation: an operation that permissions refer to.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserOperation")]
    public class UserOperation
    {
        private int _CodiceOP;

        public UserOperation()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceOP", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CodiceOP
        {
            get
            {
                return this._CodiceOP;
            }
            set
            {
                // An equal value leaves the field untouched, and no change notification is raised
                // in either case.
                if ((this._CodiceOP != value))
                {
                    this._CodiceOP = value;
                }
            }
        }
    }
}
