using System.ServiceModel;
using System.ServiceModel.Activation;
using CalviLor.DTO;
using CalviLor.DTO.Production;
using CalviLor.DataAccess.Production;
using CalviLor.DataAccess.Model;
using CalviLor.Service.Error;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class ProductionService : IProductionService
    {
        /// <summary>
        /// Returns the ranges the data layer offers for producing this order's items for its
        /// customer, one slot per range, each keeping the production centre id and its start and
        /// end.
        /// </summary>
        public ServiceResponse<System.Collections.Generic.List<ProductionSlot>> GetAvailableTimeslots(Order order)
        {
            // The data-access object is disposed when the response has been built, so the ranges
            // are copied into slots before leaving the block.
            using (IProductionDal productionDal = new ProductionDal()) {
                // Each item is narrowed to the data layer's shape: the dish id becomes an int and
                // the quantity a float, so precision beyond float is lost.
                System.Collections.Generic.List<RangesTimeForOrder> availableRanges = productionDal.GetAvailableTimeslotsForOrderProduction(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(order.Items, item => new OrdersItemList { idPietanza = (int)item.DishId, Quantita = (float)item.Quantity })), order.CustomerId);

                return new ServiceResponse<System.Collections.Generic.List<ProductionSlot>> {
                    Status = ServiceResponseStatus.Ok,
                    Error = null,
                    Message = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(availableRanges, availableTimeslot => new ProductionSlot {
                        ProductionSpotId = availableTimeslot.idCentroProduzione,
                        StartDate = availableTimeslot.StartDate,
                        EndDate = availableTimeslot.EndDate
                    }))
                };
            }
        }
    }
}
