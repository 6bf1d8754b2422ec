using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.Menu;
using CalviLor.Service.Caching;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// Each GetMenu result may be served from cache instead of rebuilt per request.
    /// </summary>
    [ServiceContract]
    public interface IMenuService
	{
        /// <summary>
        /// Obtains the menu
        /// </summary>
        /// <param name="lang">Serving application language</param>
        /// <returns>A response holding the menu</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "menu?lang={lang}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting menu (lang = {0})")]
        [CacheableOperation(CachingRegion = "menu")]
		ServiceResponse<Menu> GetMenu(string lang);
	}
}
