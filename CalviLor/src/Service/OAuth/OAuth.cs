/*
 * Serves all three OAuth 1.0 provider steps from a single HTTP handler. ReadRequest parses the
 * incoming message, and its runtime type picks the branch. Request-token and access-token messages
 * are answered by the ServiceProvider, which works on the shared OAuthContext.TokenManager. A
 * user-authorization request is parked in the session and, if credentials come with it, its
 * request token is authorized for that user, which later lets the access-token exchange succeed.
 */
using DotNetOpenAuth.OAuth;
using DotNetOpenAuth.OAuth.ChannelElements;
using DotNetOpenAuth.OAuth.Messages;
using DotNetOpenAuth.Messaging;
using log4net;
using System;
using System.Web;
using System.Web.SessionState;


namespace CalviLor.Service.OAuth
{
    public class OAuth : IHttpHandler, IRequiresSessionState
    {
        private ServiceProvider serviceProvider;

        public OAuth()
        {
            // The shared token manager is read at construction, so OAuthContext.TokenManager has
            // to be assigned before the first handler is created.
            serviceProvider = new ServiceProvider(Constants.SelfDescription, OAuthContext.TokenManager, new CustomOAuthMessageFactory(OAuthContext.TokenManager));
        }

        public void ProcessRequest(HttpContext context)
        {
            IProtocolMessage requestMessage = serviceProvider.ReadRequest();

            RequestScopedTokenMessage requestTokenMessage;
            UserAuthorizationRequest requestAuth;
            AuthorizedTokenRequest accessTokenMessage;
            if ((requestTokenMessage = requestMessage as RequestScopedTokenMessage) != null)
            {
                log.Info("Creating new request token");
                UnauthorizedTokenResponse requestTokenResponse = serviceProvider.PrepareUnauthorizedTokenMessage(requestTokenMessage);
                serviceProvider.Channel.Send(requestTokenResponse);
            }
            else if ((requestAuth = requestMessage as UserAuthorizationRequest) != null)
            {
                log.Info("Creating new user authorization request");
                try
                {
                    // This needs session state, which is why the handler implements
                    // IRequiresSessionState. A failure is only logged, and processing goes on.
                    OAuthContext.PendingOAuthAuthorization = requestAuth;
                }
                catch (Exception e)
                {
                    log.Error("OAuth(.ashx).ProcessRequest ERRORE IN OAuthContext.PendingOAuthAuthorization = requestAuth;");
                    log.Error(e);
                }
                // Without a username the response ends as 200, with the request parked in the
                // session for a later call to authorize.
                HttpContext.Current.Response.StatusCode = 200;
                // A user's name and password sent with the request authorize the parked request
                // token for that user; unknown credentials are refused.
                string username = context.Request.Params["username"];
                if (username != null)
                {
                    using (var userDal = new CalviLor.DataAccess.User.UserDal())
                    {
                        var user = userDal.GetUser(username, context.Request.Params["password"]);
                        if (user == null)
                        {
                            context.Response.StatusCode = 403;
                            return;
                        }
                        // The token comes from the session rather than from requestAuth, so it
                        // depends on the store above having succeeded.
                        OAuthContext.TokenManager.AuthorizeRequestToken(OAuthContext.PendingOAuthAuthorization.RequestToken, user.IDUtente);
                    }
                }
            }
            else if ((accessTokenMessage = requestMessage as AuthorizedTokenRequest) != null)
            {
                log.Info("Exchanging request tokens for access tokens");
                var accessTokenResponse = serviceProvider.PrepareAccessTokenMessage(accessTokenMessage);
                serviceProvider.Channel.Send(accessTokenResponse);
            }
            else
            {
                // Any other kind of OAuth message is rejected.
                throw new InvalidOperationException();
            }
        }

        public bool IsReusable
        {
            // True, so ASP.NET may reuse one instance, and its ServiceProvider, across requests.
            get { return true; }
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(OAuth).Name);
    }
}
