using System;
using System.Collections.Generic;
using System.Linq;
using CalviLor.DataAccess.Model;

namespace CalviLor.DataAccess.Order
{
    /// <summary>
    /// Rows of the open orders (dbo.OrderItem) and of the temporary orders (dbo.TemporaryOrderItem).
    /// Ids and order numbers come from the GetNewId procedure; deletions run at once, outside the
    /// change tracker.
    /// </summary>
    public sealed class OrderDal : AbstractDal, IOrderDal
    {
        #region IOrderDal Members

        public List<OrderItem> GetOrder(int tableId)
        {
            return DataContext.OrderItems
                .Where(orderItem => orderItem.idTavolo == tableId)
                .OrderBy(orderItem => orderItem.Ordinamento)
                .ToList();
        }

        public List<TemporaryOrderItem> GetTemporaryOrder(int userId)
        {
            return DataContext.TemporaryOrderItems
                .Where(orderItem => orderItem.idUtente == userId)
                .OrderBy(orderItem => orderItem.Ordinamento)
                .ToList();
        }

        public List<TemporaryOrderItem> GetTemporaryOrderByTable(int tableId)
        {
            return DataContext.TemporaryOrderItems
                .Where(orderItem => orderItem.idTavolo == tableId)
                .OrderBy(orderItem => orderItem.Ordinamento)
                .ToList();
        }

        /// <summary>
        /// (order id, order number) of the order open on the table; null when there is none.
        /// </summary>
        public Tuple<int?, int?> GetOrderData(int roomId, int tableId)
        {
            return DataContext.OrderItems
                .Where(orderItem => orderItem.idSala == roomId && orderItem.idTavolo == tableId)
                .Select(orderItem => new Tuple<int?, int?>(orderItem.idComanda, orderItem.numeroComanda))
                .FirstOrDefault();
        }

        /// <summary>
        /// (room id, table id, order number) of the order; null when it has no rows.
        /// </summary>
        public Tuple<int?, int?, int?> GetOrderData(int orderId)
        {
            return DataContext.OrderItems
                .Where(orderItem => orderItem.idComanda == orderId)
                .Select(orderItem => new Tuple<int?, int?, int?>(orderItem.idSala, orderItem.idTavolo, orderItem.numeroComanda))
                .FirstOrDefault();
        }

        /// <summary>
        /// Rows timed between startTime and endTime whose category is made in the production spot.
        /// </summary>
        public List<OrderItem> GetOrderItems(int productionSpotId, DateTime startTime, DateTime endTime)
        {
            return DataContext.OrderItems
                .Where(orderItem => orderItem.Ora >= startTime && orderItem.Ora <= endTime
                    && DataContext.MenuCategories.Any(category => category.idCategoria == orderItem.cat && category.idCentroProduzione == productionSpotId))
                .ToList();
        }

        public int GetNewItemId()
        {
            return GetNewId("OrderItem", "id");
        }

        public int GetNewTemporaryItemId()
        {
            return GetNewId("TemporaryOrderItem", "id");
        }

        public int GetNewOrderNumber()
        {
            return GetNewId("OrderItem", "numeroComanda");
        }

        public int GetNewOrderId()
        {
            return GetNewId("OrderItem", "idComanda");
        }

        public int GetNewTemporaryOrderId()
        {
            return GetNewId("TemporaryOrderItem", "idComanda");
        }

        public void Delete(int tableId)
        {
            DataContext.ExecuteCommand("DELETE FROM OrderItem WHERE idTavolo = {0}", tableId);
        }

        /// <summary>
        /// The key is stored as Guid.ToString() in chiaveSessioneOperazioniTavolo.
        /// </summary>
        public void Delete(Guid tableOperationsSessionKey)
        {
            DataContext.ExecuteCommand("DELETE FROM OrderItem WHERE chiaveSessioneOperazioniTavolo = {0}", tableOperationsSessionKey.ToString());
        }

        public void DeleteByOrderId(int orderId)
        {
            DataContext.ExecuteCommand("DELETE FROM OrderItem WHERE idComanda = {0}", orderId);
        }

        public void DeleteTemporaryByUserId(int userId)
        {
            DataContext.ExecuteCommand("DELETE FROM TemporaryOrderItem WHERE idUtente = {0}", userId);
        }

        public void DeleteTemporaryByTable(int tableId)
        {
            DataContext.ExecuteCommand("DELETE FROM TemporaryOrderItem WHERE idTavolo = {0}", tableId);
        }

        /// <summary>
        /// No payments table is mapped in this model, so there is nothing to delete from.
        /// </summary>
        public void DeletePayments(int orderId)
        {
            throw new NotSupportedException("No payments table is mapped.");
        }

        public void Insert(List<OrderItem> orderItems)
        {
            DataContext.OrderItems.InsertAllOnSubmit(orderItems);
            DataContext.SubmitChanges();
        }

        public void Insert(List<TemporaryOrderItem> orderItems)
        {
            DataContext.TemporaryOrderItems.InsertAllOnSubmit(orderItems);
            DataContext.SubmitChanges();
        }

        #endregion

        /// <summary>
        /// "OK" when no row of the order blocks the emission of a fiscal document (bloccata),
        /// otherwise "KO".
        /// </summary>
        public string isComandaOkPerStampa(int idComanda)
        {
            return DataContext.OrderItems.Any(orderItem => orderItem.idComanda == idComanda && orderItem.bloccata == true) ? "KO" : "OK";
        }

        private int GetNewId(string table, string column)
        {
            int? id = null;
            DataContext.GetNewId("dbo", table, column, true, ref id);
            return id.Value;
        }
    }
}
