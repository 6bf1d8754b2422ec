/*
 * Answers production slot queries. The order's items are turned into the data layer's item list
 * and, with the customer id, used to fetch free time ranges, which are returned as production
 * slots in an Ok response.
 */
using System.Collections.Generic;
using System.Linq;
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
        public ServiceResponse<List<ProductionSlot>> GetAvailableTimeslots(Order order)
        {
            using (IProductionDal productionDal = new ProductionDal()) {
                // Dish ids are cast to int and quantities to float to fit the data layer's item
                // type.
                List<RangesTimeForOrder> availableRanges = productionDal.GetAvailableTimeslotsForOrderProduction(order.Items.Select(item => new OrdersItemList { idPietanza = (int)item.DishId, Quantita = (float)item.Quantity }).ToList(), order.CustomerId);

                // The response is built while the data layer is still open, and the data layer is
                // disposed once the method returns.
                return new ServiceResponse<List<ProductionSlot>> {
                    Status = ServiceResponseStatus.Ok,
                    Error = null,
                    Message = availableRanges.Select(availableRange => new ProductionSlot {
                        ProductionSpotId = availableRange.idCentroProduzione,
                        StartDate = availableRange.StartDate,
                        EndDate = availableRange.EndDate
                    }).ToList()
                };
            }
        }
    }
}
