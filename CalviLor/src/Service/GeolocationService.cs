/*
 * Turns a latitude and longitude into a place name through GeocodeDal, passing the application id
 * read from the bing.maps.applicationId app setting. A null lookup result gives an Error response
 * with key "geolocation.error"; otherwise the result's DisplayName is returned with Ok status.
 */
namespace CalviLor.Service {
	using CalviLor.DTO;
	using CalviLor.Service.Error;
	using CalviLor.Util.Configuration;
	using System.ServiceModel.Activation;
	using Geocode = CalviLor.DataAccess.Bing.Maps;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ErrorHandledOperation]
	public class GeolocationService : IGeolocationService {
		
		public ServiceResponse<string> GetLocation(double latitude, double longitude) {
			var result = new Geocode.GeocodeDal().GetLocation(ConfigurationManager.AppSettings["bing.maps.applicationId"], latitude, longitude);
			
			return new ServiceResponse<string>() {
				Status = (result == null) ? ServiceResponseStatus.Error : ServiceResponseStatus.Ok,
				Error = (result == null) ? "geolocation.error" : null,
				Message = (result == null) ? null : result.DisplayName
			};
		}
	
	}
    
}
