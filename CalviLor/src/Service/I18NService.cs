/*
 * Lists the languages held in the cached I18N configuration, copying each one's Name, Code and
 * ImagePath into a Language DTO. The list is materialized with ToList and returned as the
 * response's Message.
 */
namespace CalviLor.Service {
	using CalviLor.DTO.I18N;
	using CalviLor.Service.Error;
	using System.ServiceModel.Activation;
	using Dto = CalviLor.DTO;
	using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ErrorHandledOperation]
	public class I18NService : II18NService {		
		public Dto.ServiceResponse<List<Language>> GetLanguages() {
			var languages = CalviLor.I18N.Configuration.GetFromCache().GetLanguages().Select((language) => {
				return new Language() { Name = language.Name, Code = language.Code, ImagePath = language.ImagePath };
			}).ToList();

			return new Dto.ServiceResponse<List<Language>>() {
				Message = languages
			};
		}
	}
}
