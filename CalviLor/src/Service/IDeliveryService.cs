using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for delivery fee calculation.
    /// </summary>
    [ServiceContract]
    public interface IDeliveryService
    {
        /// <summary>
        /// Calculates the fee for a specified address.
        /// </summary>
        /// <param name="orderInfo">order information</param>
        /// <returns>fee related to the specified address</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "delivery/calculatefee?orderInfo={orderInfo}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Calculating delivery fee")]
        DTO.ServiceResponse<double> CalculateFee(string orderInfo);
    }
}
