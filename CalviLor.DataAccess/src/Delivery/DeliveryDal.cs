/*
 * Writes delivery records and delivery fee data through the DataContext inherited from
 * AbstractDal. Insert takes an order and an optional courier and reserves a new id through
 * GetNewId. It then builds one delivery row, with most flags false and many fields null, and
 * commits it at once. Fee calculation and fee insertion pass their inputs to DataContext methods
 * and return or store what comes back. GetDefaultPony picks the courier with the lowest id among
 * those whose stato is 0.
 */
using System;
using System.Linq;

using CalviLor.DataAccess.Model;
using CalviLor.Util.Globalization;

namespace CalviLor.DataAccess.Delivery
{
    public sealed class DeliveryDal : AbstractDal, IDeliveryDal
    {
        /// <summary>
        /// A null pony leaves both ponyId and deliveryLength null. A pony whose durataConsegna is
        /// null still has its idPony recorded, but with no length.
        /// </summary>
        public void Insert(int orderId, int deliveryType, int customerId, string customerFullName, DateTime deliveryTime, int? zoneId, Piz_tabPony pony)
        {
            int? deliveryId = null;

            DateTime? deliveryLength = null;
            int? ponyId = null;

            if (pony != null)
            {
                if (pony.durataConsegna != null)
                {
                    // The courier's minutes are stored as a time of day on the base date
                    // 1899-12-30; for example 25 minutes becomes 00:25 and 75 minutes 01:15.
                    deliveryLength = new DateTime(1899, 12, 30).AddMinutes((int)pony.durataConsegna);
                }
            }

            if (pony != null)
            {
                ponyId = pony.idPony;
            }

            // GetNewId fills deliveryId through its ref argument. If it were left null,
            // deliveryId.Value below would throw InvalidOperationException before anything is
            // queued.
            DataContext.GetNewId("dbo", "PIZ_tabTestateComande", "idConsegna", true, ref deliveryId);
            // meter_oraConsegna keeps only the hour of deliveryTime, so 19:45 stores 19. oraInvio
            // records the local time at which the row is built, and OrigineComanda is set to
            // OriginOrder.Home.
            DataContext.Deliveries.InsertOnSubmit(
                new CalviLor.DataAccess.Model.Delivery()
                {
                    idConsegna = deliveryId.Value,
                    idComanda = orderId,
                    tipoConsegna = deliveryType,
                    idCliente = customerId,
                    oraConsegna = deliveryTime,
                    idCentroProduzione = null,
                    IdTestataDocEmesso = null,
                    oraPreparazione = null,
                    ragioneSociale = customerFullName,
                    oraInvio = DateTime.Now,
                    note = string.Empty,
                    durataConsegna = deliveryLength,
                    meter_durataSfornata = null,
                    meter_minutiConsegna = null,
                    meter_oraConsegna = deliveryTime.Hour,
                    importoComanda = null,
                    nComandeAsporto = null,
                    isDocumentoEmesso = false,
                    isPagata = false,
                    ricevuta = false,
                    stampata = false,
                    stampatoPreconto = false,
                    trasferita = false,
                    Consegnata = false,
                    codiceFidelity = null,
                    idZona = zoneId,
                    idPony = ponyId,
                    idDestinatario = null,
                    OrigineComanda = (int)OriginOrder.Home
                }
            );

            // Submitting here makes each Insert call commit its own row straight away.
            DataContext.SubmitChanges();
        }

        /// <summary>
        /// The fee comes back through the ref argument of CalculateDeliveryFee, which also receives
        /// datiComanda and the strings "|" and ";". A null fee is turned into 0, so callers cannot
        /// tell "no fee computed" from a zero fee.
        /// </summary>
        public double CalculateFee(string datiComanda)
        {
            double? fee = null;

            DataContext.CalculateDeliveryFee(1/*gestione_speseSpedizione*/, datiComanda, "|", ";", ref fee);

            if (fee != null)
            {
                return fee.Value;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Every argument goes unchanged to InsertDeliveryFee on the DataContext, and this method
        /// itself calls no SubmitChanges.
        /// </summary>
        public void InsertDeliveryFee(int tipoComanda, int tipoConsegna, int idComanda, int numeroComanda, double ammontareSpeseSpedizione, int idClienteAsporto, string nominativoClienteAsporto,
            DateTime oraConsegna, string indirizzoAsporto, string telefonoAsporto, string noteAsporto, int? idSala, int? idTavolo, int idListino, int idUtente)
        {
            DataContext.InsertDeliveryFee(tipoComanda, tipoConsegna, idComanda, numeroComanda, ammontareSpeseSpedizione, idClienteAsporto, nominativoClienteAsporto, oraConsegna, indirizzoAsporto, telefonoAsporto, noteAsporto, idSala, idTavolo, idListino, idUtente);
        }

        public Piz_tabPony GetDefaultPony()
        {
            // Casting to long? makes Min return null when no pony has stato 0, instead of throwing
            // on an empty set. With ids 4 and 7 both at stato 0, the result is 4.
            long? defaultPonyId = DataContext.Piz_tabPony.Where(p => p.stato == 0).Select(p => (long?)p.idPony).Min();

            // A second query loads the full row for the id chosen above. FirstOrDefault gives null
            // when no row matches.
            return DataContext.Piz_tabPony.Where(p => p.idPony == defaultPonyId).FirstOrDefault();
        }
    }
}
