/*
 * WCF REST contract with two JSON GET operations under authentication/: one reads the current
 * username and the other invalidates the user's authentication. Each operation is tagged with a
 * LoggableOperation message.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    [ServiceContract]
    public interface IAuthenticationService
    {
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "authentication/username", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting current username")]
        ServiceResponse<string> GetUsername();

        /// <summary>
        /// Invalidation is a GET that takes no arguments and returns only a bool in the response
        /// wrapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "authentication/invalidate", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Invalidating user authentication")]
        ServiceResponse<bool> InvalidateAuthentication();
    }
}
