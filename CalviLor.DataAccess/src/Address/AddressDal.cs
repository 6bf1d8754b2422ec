using System;
using System.Collections.Generic;
using System.Linq;
using CalviLor.DataAccess.Model;

namespace CalviLor.DataAccess.Address
{
    public sealed class AddressDal : AbstractDal, IAddressDal
    {
        #region IAddressDal Members

        /// <summary>
        /// Get all the addresses that have a zone.
        /// </summary>
        /// <returns>
        /// Addresses ordered by city and address.
        /// </returns>
        public List<Model.Address> Get()
        {
            // Rows without a zone are left out. The list is sorted by Citta, then by indirizzo,
            // and is empty if no row qualifies.
            return DataContext.Addresses.Where(address => address.idZona != null).OrderBy(address => address.Citta).ThenBy(address => address.indirizzo).ToList();
        }

        /// <summary>
        /// Get the address information for the specified identifier.
        /// </summary>
        /// <param name="addressId">
        /// Address identifier.
        /// </param>
        /// <returns>
        /// Address information for specified criteria.
        /// -or
        /// Null if not found.
        /// </returns>
        public Model.Address Get(long addressId)
        {
            // Returns the first matching row, or null if none.
            return DataContext.Addresses.Where(address => addressId.Equals(address.idIndirizzo)).FirstOrDefault();
        }

        #endregion
    }
}
