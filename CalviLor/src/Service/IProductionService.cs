using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.Production;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for checking production spots in case of deliveries.
    /// </summary>
    [ServiceContract]
    public interface IProductionService
    {
        /// <summary>
        /// Gets the available timeslots for the production spots.
        /// </summary>
        /// <param name="order">specified item list </param>
        /// <returns>available timeslots</returns>
        [OperationContract]        
        [WebInvoke(Method = "POST", UriTemplate = "getavailabletimeslots", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting production spot available timeslots")]
        DTO.ServiceResponse<List<ProductionSlot>> GetAvailableTimeslots(DTO.Production.Order order);
    }
}
