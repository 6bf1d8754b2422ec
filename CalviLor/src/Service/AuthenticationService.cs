/*
 * WCF operations for the authenticated caller. One returns the caller's username and the other
 * revokes the caller's access token. Both read the OAuth principal stored under the "Principal"
 * key of the current operation's authorization context, so they depend on the request having
 * passed OAuth authorization.
 */
using CalviLor.DataAccess.User;
using CalviLor.DTO;
using CalviLor.Service.Error;
using CalviLor.Service.OAuth;
using DotNetOpenAuth.OAuth.ChannelElements;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class AuthenticationService : IAuthenticationService
    {
        public ServiceResponse<string> GetUsername()
        {
            OAuthPrincipal principal = OperationContext.Current.ServiceSecurityContext.AuthorizationContext.Properties["Principal"] as OAuthPrincipal;
            // The principal's identity name is parsed as the numeric user id for the lookup, so a
            // non-numeric name makes int.Parse throw inside the using block.
            using (IUserDal userDal = new UserDal())
            {
                return new ServiceResponse<string>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = userDal.GetUsername(int.Parse(principal.Identity.Name))
                };
            }
        }

        public ServiceResponse<bool> InvalidateAuthentication()
        {
            OAuthPrincipal principal = OperationContext.Current.ServiceSecurityContext.AuthorizationContext.Properties["Principal"] as OAuthPrincipal;
            // Removes the very token this request was authorized with from the shared OAuthContext
            // token manager; the response then reports true once that call returns.
            OAuthContext.TokenManager.RemoveAccessToken(principal.AccessToken);
            return new ServiceResponse<bool>
            {
                Status = ServiceResponseStatus.Ok,
                Message = true
            };
        }
    }
}
