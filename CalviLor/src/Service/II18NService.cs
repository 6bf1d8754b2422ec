using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.I18N;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for getting translations.
    /// </summary>
    [ServiceContract]
    public interface II18NService
    {
        /// <summary>
        /// Gets all the languages available.
        /// </summary>
        /// <returns>all the languages</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "i18n/languages", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting languages")]
        DTO.ServiceResponse<System.Collections.Generic.List<Language>> GetLanguages();
    }
}
