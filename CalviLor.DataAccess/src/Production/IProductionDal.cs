/*
 * Returns time ranges available to produce the given order items for a customer.
 */
using CalviLor.DataAccess.Model;
using System;
using System.Collections.Generic;

namespace CalviLor.DataAccess.Production
{
    public interface IProductionDal : IDisposable
    {
        List<RangesTimeForOrder> GetAvailableTimeslotsForOrderProduction(List<OrdersItemList> orderItems, long customerId);
    }
}
