/*
 * WCF REST contract with one JSON GET at user/permissions that returns the logged user's
 * permissions as a list in a ServiceResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
	[ServiceContract]
	public interface IUserPermissionService
    {
        /// <summary>
        /// The element type is written as DTO.User.Permission because only CalviLor.DTO is
        /// imported.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "user/permissions", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting logged user permissions")]
        ServiceResponse<List<DTO.User.Permission>> GetCurrentUserPermissions();
	}
}
