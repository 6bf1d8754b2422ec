using System;
using System.Collections.Generic;
using System.IdentityModel.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.OAuth;
using DotNetOpenAuth.OAuth.Messages;

namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// Checks each service call signed with an access token and gives the operation the OAuth
    /// principal (its name is the user id) through OAuthPrincipalAuthorizationPolicy. A call that
    /// carries no OAuth parameters passes without a principal; a signed call that fails the check
    /// is refused.
    /// </summary>
    public class OAuthAuthorizationManager : ServiceAuthorizationManager
    {
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            Message request = operationContext.RequestContext.RequestMessage;
            var httpDetails = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
            ServiceProvider serviceProvider = Constants.CreateServiceProvider();
            try
            {
                AccessProtectedResourceRequest auth = serviceProvider.ReadProtectedResourceAuthorization(httpDetails, request.Headers.To);
                if (auth == null)
                {
                    return true;
                }
                var policies = new List<IAuthorizationPolicy> { new OAuthPrincipalAuthorizationPolicy(serviceProvider.CreatePrincipal(auth)) };
                var securityContext = new ServiceSecurityContext(policies.AsReadOnly());
                if (operationContext.IncomingMessageProperties.Security == null)
                {
                    operationContext.IncomingMessageProperties.Security = new SecurityMessageProperty();
                }
                operationContext.IncomingMessageProperties.Security.ServiceSecurityContext = securityContext;
                return true;
            }
            catch (DotNetOpenAuth.Messaging.ProtocolException)
            {
                return false;
            }
        }
    }
}
