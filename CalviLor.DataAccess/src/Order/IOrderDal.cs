/*
 * Reads, numbers, writes and deletes order items. Items are kept as OrderItem rows or as
 * TemporaryOrderItem rows held per user or per table.
 */
using CalviLor.DataAccess.Model;
using System;
using System.Collections.Generic;

namespace CalviLor.DataAccess.Order
{
    public interface IOrderDal : IDisposable
    {
        List<OrderItem> GetOrder(Int32 tableId);
        List<TemporaryOrderItem> GetTemporaryOrder(Int32 userId);
        List<TemporaryOrderItem> GetTemporaryOrderByTable(Int32 tableId);
        /// <summary>
        /// The overloads differ by argument: room and table give two nullable ints, while an order
        /// id gives three.
        /// </summary>
        Tuple<Nullable<Int32>, Nullable<Int32>> GetOrderData(Int32 roomId, Int32 tableId);
        Tuple<Nullable<Int32>, Nullable<Int32>, Nullable<Int32>> GetOrderData(Int32 orderId);
        List<OrderItem> GetOrderItems(Int32 productionSpotId, DateTime startTime, DateTime endTime);
        /// <summary>
        /// Item, temporary item, order number, order and temporary order ids each have their own
        /// generator.
        /// </summary>
        Int32 GetNewItemId();
        Int32 GetNewTemporaryItemId();
        Int32 GetNewOrderNumber();
        Int32 GetNewOrderId();
        Int32 GetNewTemporaryOrderId();
        void Delete(Int32 tableId);
        void Delete(Guid tableOperationsSessionKey);
        void DeleteByOrderId(Int32 orderId);
        void DeleteTemporaryByUserId(Int32 userId);
        void DeleteTemporaryByTable(Int32 tableId);
        void DeletePayments(Int32 orderId);
        void Insert(List<OrderItem> orderItems);
        void Insert(List<TemporaryOrderItem> orderItems);
    }
}
