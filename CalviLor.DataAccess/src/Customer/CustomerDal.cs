/*
 * Reads and creates customer records through DataContext calls that take parameters and return
 * rows, and stores a link between a customer and a user. Get and Insert both copy each returned
 * row field by field into a new Model.Customer and keep only the first one, so a call that yields
 * no row gives null. InsertCustomerUserBinding passes its two ids straight through and returns
 * nothing. DataContext itself is inherited from the AbstractDal base.
 */
using CalviLor.DataAccess.Model;
using System.Linq;

namespace CalviLor.DataAccess.Customer
{
    public sealed class CustomerDal : AbstractDal, ICustomerDal
    {
        #region ICustomerDal Members

        /// <summary>
        /// Get a customer information.
        /// </summary>
        /// <param name="userId">
        /// Customer id.
        /// -or-
        /// Customer user id.
        /// </param>
        /// <returns>
        /// Model with customer information.
        /// -or-
        /// Null if not found.
        /// </returns>
        public Model.Customer Get(int userId)
        {
            // The one userId value is handed to CustomerGet unchanged, and that call decides which
            // of the two kinds of id it matches. Each row it returns becomes a new Model.Customer.
            // FirstOrDefault keeps the first of these, so any further rows are ignored and no row
            // at all gives null rather than an exception.
            return DataContext.CustomerGet(userId).Select(customer =>
                new Model.Customer
                {
                    IdCLiente = customer.IdCLiente,
                    IdPagamento = customer.IdPagamento,
                    IdListino = customer.IdListino,
                    RagioneSociale1 = customer.RagioneSociale1,
                    RagioneSociale2 = customer.RagioneSociale2,
                    Indirizzo = customer.Indirizzo,
                    CAP = customer.CAP,
                    Paese = customer.Paese,
                    Provincia = customer.Provincia,
                    Stato = customer.Stato,
                    PartitaIva = customer.PartitaIva,
                    CodiceCliente = customer.CodiceFiscale,
                    Riferimento = customer.Riferimento,
                    Telefono = customer.Telefono,
                    Telefono2 = customer.Telefono2,
                    Fax = customer.Fax,
                    Email = customer.Email,
                    SitoInternet = customer.SitoInternet,
                    NoteCliente = customer.NoteCliente,
                    idZona = customer.idZona
                }).FirstOrDefault();
        }

        /// <summary>
        /// Insert customer and user binding information.
        /// </summary>
        /// <param name="customerId">
        /// Customer identifier.
        /// </param>
        /// <param name="userId">
        /// User identifier.
        /// </param>
        public void InsertCustomerUserBinding(int customerId, int userId)
        {
            // Both ids are forwarded unchanged and nothing is checked here, so whether either id
            // exists is left to the DataContext call.
            DataContext.InsertCustomerUserBinding(customerId, userId);
        }

        /// <summary>
        /// Insert a new customer.
        /// </summary>
        /// <returns>
        /// Model with customer information.
        /// -or-
        /// Null if not found.
        /// </returns>
        public Model.Customer Insert(
            string fullName,
            string address,
            string zipCode,
            string city,
            string region,
            string country,
            int zoneId,
            string phoneNumber,
            string mobileNumber,
            string emailAddress,
            int paymentTypeId,
            int priceId)
        {
            // The twelve arguments are passed in the order received, and most of them are strings.
            // Reordering the method's parameters without matching this call would still compile
            // but would store values in the wrong columns. The returned row is mapped the same way
            // as in Get, and the first mapped customer is returned, or null if CustomerInsert
            // returns no row.
            return DataContext.CustomerInsert(
                fullName,
                address,
                zipCode,
                city,
                region,
                country,
                zoneId,
                phoneNumber,
                mobileNumber,
                emailAddress,
                paymentTypeId,
                priceId).Select(customer =>
                new Model.Customer
                {
                    IdCLiente = customer.IdCLiente,
                    IdPagamento = customer.IdPagamento,
                    IdListino = customer.IdListino,
                    RagioneSociale1 = customer.RagioneSociale1,
                    RagioneSociale2 = customer.RagioneSociale2,
                    Indirizzo = customer.Indirizzo,
                    CAP = customer.CAP,
                    Paese = customer.Paese,
                    Provincia = customer.Provincia,
                    Stato = customer.Stato,
                    PartitaIva = customer.PartitaIva,
                    CodiceCliente = customer.CodiceFiscale,
                    Riferimento = customer.Riferimento,
                    Telefono = customer.Telefono,
                    Telefono2 = customer.Telefono2,
                    Fax = customer.Fax,
                    Email = customer.Email,
                    SitoInternet = customer.SitoInternet,
                    NoteCliente = customer.NoteCliente,
                    idZona = customer.idZona
                }).FirstOrDefault();
        }

        #endregion
    }
}
