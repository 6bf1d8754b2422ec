using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for geolocation.
    /// </summary>
    [ServiceContract]
    public interface IGeolocationService
    {
        /// <summary>
        /// Gets the location by the specified coordinates.
        /// </summary>
        /// <param name="latitude">double operator, latitude</param>
        /// <param name="longitude">double operator, longitude</param>
        /// <returns>location address</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "geolocation/getlocation?latitude={latitude}&longitude={longitude}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting client location (latitude = {0}, longitude = {1})")]
        DTO.ServiceResponse<string> GetLocation(double latitude, double longitude);
    }
}
