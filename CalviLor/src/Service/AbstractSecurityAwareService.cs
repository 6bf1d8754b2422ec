/*
 * Lets derived WCF services get the caller's user id by parsing the OAuth principal's identity
 * name from the current operation context.
 */
using DotNetOpenAuth.OAuth.ChannelElements;
using System.ServiceModel;

namespace CalviLor.Service
{
    public abstract class AbstractSecurityAwareService
    {
        protected int GetUserId()
        {
            OAuthPrincipal principal = OperationContext.Current.ServiceSecurityContext.AuthorizationContext.Properties["Principal"] as OAuthPrincipal;
            return int.Parse(principal.Identity.Name);
        }
    }
}
