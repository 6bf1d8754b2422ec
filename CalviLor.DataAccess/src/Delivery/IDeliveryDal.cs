/*
 * Records deliveries and their fees, computes a fee from a single string, and supplies the default
 * Piz_tabPony that Insert accepts.
 */
using CalviLor.DataAccess.Model;
using System;

namespace CalviLor.DataAccess.Delivery
{
    public interface IDeliveryDal : IDisposable
    {
        void Insert(Int32 orderId, Int32 deliveryType, Int32 customerId, String customerFullName, DateTime deliveryTime, Nullable<Int32> zoneId, Piz_tabPony pony);
        Double CalculateFee(String datiComanda);
        /// <summary>
        /// idSala and idTavolo are the only nullable arguments, so this call can be made without a
        /// room or table.
        /// </summary>
        void InsertDeliveryFee(Int32 tipoComanda, Int32 tipoConsegna, Int32 idComanda, Int32 numeroComanda, Double ammontareSpeseSpedizione, Int32 idClienteAsporto, String nominativoClienteAsporto, DateTime oraConsegna, String indirizzoAsporto, String telefonoAsporto, String noteAsporto, Nullable<Int32> idSala, Nullable<Int32> idTavolo, Int32 idListino, Int32 idUtente);
        Piz_tabPony GetDefaultPony();
    }
}
