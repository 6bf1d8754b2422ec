using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.User;
using CalviLor.Service.Caching;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for getting client user related info.
    /// </summary>
    [ServiceContract]
    public interface IUserService
    {
        /// <summary>
        /// Gets the usernames.
        /// </summary>
        /// <returns>client's enabled usernames</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "user/usernames", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting usernames")]
        [CacheableOperation(CachingRegion = "user")]
        DTO.ServiceResponse<List<string>> GetUsernames();

        /// <summary>
        /// Gets the non web usernames.
        /// </summary>
        /// <returns>client's enabled non web usernames</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "user/usernames/nonweb", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting non web usernames")]
        DTO.ServiceResponse<List<string>> GetNonWebUsernames();

        /// <summary>
        /// Gets the cities list.
        /// </summary>
        /// <returns>gets the cities list</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "user/cities", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting cities list")]
        [CacheableOperation(CachingRegion = "user")]
        DTO.ServiceResponse<List<City>> GetCities();
    }
}
