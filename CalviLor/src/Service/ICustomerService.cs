using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.Customer;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for getting infinitum associated customer.
    /// </summary>
    [ServiceContract]
    public interface ICustomerService
    {
        /// <summary>
        /// Gets associated customer.
        /// </summary>
        /// <returns>infinitum associated customer</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate= "customer", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting associated customer")]
        DTO.ServiceResponse<Customer> GetCustomer();
    }
}
