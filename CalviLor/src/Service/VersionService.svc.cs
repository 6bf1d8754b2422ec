/*
 * Reports two versions in an Ok response: the product version of the running service assembly
 * under "service", and the configured client version under "client".
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System;
using System.Reflection;
using System.Diagnostics;
using CalviLor.DTO;
using System.Collections.Generic;
using CalviLor.Service.Error;
using CalviLor.Util.Configuration;


namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public sealed class VersionService : IVersionService
    {
        public ServiceResponse<Dictionary<string, string>> GetVersions()
        {
            Dictionary<string, string> versions = new Dictionary<string, string>();
            // The value is read from the version resource of the assembly file at its load
            // location, not from the assembly's identity.
            versions.Add("service", FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion);
            versions.Add("client", ConfigurationManager.AppSettings["clientVersion"]);

            return new ServiceResponse<Dictionary<string, string>>
            {
                Status = ServiceResponseStatus.Ok,
                Message = versions,
            };
        }
    }
}
