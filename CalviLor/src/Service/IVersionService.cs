/*
 * WCF REST contract with one JSON GET at version that returns a string-to-string dictionary in a
 * ServiceResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    [ServiceContract]
    public interface IVersionService
	{
        /// <summary>
        /// The route takes no parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "version", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting versions")]
        ServiceResponse<Dictionary<string,string>> GetVersions();
	}
}
