using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.Messaging.Bindings;
using DotNetOpenAuth.OAuth;
using DotNetOpenAuth.OAuth.ChannelElements;
using System.ServiceModel.Channels;
using DotNetOpenAuth.OAuth.Messages;
using System.ServiceModel;
using System.Security.Principal;
using System.IdentityModel.Policy;
using System.ServiceModel.Web;
using System.IdentityModel.Tokens;

namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// Endpoints and signing setup for the OAuth service provider.
    /// </summary>
    public class Constants
    {
        private static Uri webRootUrl;

        public static Uri WebRootUrl
        {
            get
            {
                // Computed from the first request that reads it and then kept for the process, so
                // a later request on another host name still gets the first root.
                if (webRootUrl == null)
                {
                    webRootUrl = new Uri(HttpContext.Current.Request.Url, HttpContext.Current.Request.ApplicationPath);
                }
                return webRootUrl;
            }
        }

        public static ServiceProviderDescription SelfDescription
        {
            get
            {
                return new ServiceProviderDescription
                {
                    AccessTokenEndpoint = new MessageReceivingEndpoint(new Uri(WebRootUrl, "/OAuth.ashx"), HttpDeliveryMethods.GetRequest),
                    RequestTokenEndpoint = new MessageReceivingEndpoint(new Uri(WebRootUrl, "/OAuth.ashx"), HttpDeliveryMethods.GetRequest),
                    UserAuthorizationEndpoint = new MessageReceivingEndpoint(new Uri(WebRootUrl, "/OAuth.ashx"), HttpDeliveryMethods.GetRequest),
                    TamperProtectionElements = new ITamperProtectionChannelBindingElement[] { new HmacSha1SigningBindingElement() },
                };
            }
        }

        public static ServiceProvider CreateServiceProvider()
        {
            // Each call builds a new provider, sharing the token manager and nonce store held in
            // the OAuth context.
            return new ServiceProvider(SelfDescription, OAuthContext.TokenManager, OAuthContext.NonceStore);
        }
    }


    /// <summary>
    /// A DotNetOpenAuth message factory that uses a custom defined Request Token (passed as scope).
    /// </summary>
    public class CustomOAuthMessageFactory : OAuthServiceProviderMessageFactory
    {
        public CustomOAuthMessageFactory(IServiceProviderTokenManager tokenManager)
            : base(tokenManager)
        { }

        public override IDirectedProtocolMessage GetNewRequestMessage(MessageReceivingEndpoint recipient, IDictionary<string, string> fields)
        {
            IDirectedProtocolMessage request = base.GetNewRequestMessage(recipient, fields);

            // Only unauthorized token requests are swapped for the scoped message; all other
            // requests are returned as the base factory built them.
            if (request is UnauthorizedTokenRequest)
            {
                request = new RequestScopedTokenMessage(recipient, request.Version);
            }

            return request;
        }
    }

    /// <summary>
    /// An in-memory nonce storage.
    /// </summary>
    public class InMemoryNonceStore : INonceStore
    {
        /// <summary>
        /// Shared by all instances and kept for the life of the process; nothing here ever removes
        /// a nonce, so it only grows.
        /// </summary>
        private static List<Nonce> nonceStore = new List<Nonce>();
        /// <summary>
        /// Stores a given nonce and timestamp.
        /// </summary>
        /// <param name="context">The context, or namespace, within which the
        /// <paramref name="nonce"/> must be unique.
        /// The context SHOULD be treated as case-insensitive.</param>
        /// <param name="nonce">A series of random characters.</param>
        /// <param name="timestampUtc">The UTC timestamp that together with the nonce string make it unique
        /// within the given <paramref name="context"/>.
        /// The timestamp may also be used by the data store to clear out old nonces.</param>
        /// <returns>
        /// True if the nonce+timestamp (combination) was not previously in the database.
        /// False if the nonce was stored previously with the same timestamp.
        /// </returns>
        /// <remarks>
        /// The nonce must be stored for no less than the maximum time window a message is
        /// valid for since its timestamp (any nonce with a timestamp outside this window can
        /// be removed from the store).  Since OpenID timestamps have only 1 second resolution,
        /// this is a 1 second window in that system.  For OAuth, the window is typically
        /// 5 minutes.
        /// The nonce must be stored with the context and UTC timestamp as its key.
        /// The timestamp's DateTime's Kind property will always be Utc.
        /// Implementations should be thread-safe so that two simultaneous requests that carry
        /// the same nonce will cause one of the two calls to return false.
        /// </remarks>
        public bool StoreNonce(string context, string nonce, DateTime timestampUtc)
        {
            // The lock makes the check and the add a single step, so of two simultaneous requests
            // with the same nonce only one is stored and gets true.
            lock (nonceStore)
            {
                // Context comparison here is case-sensitive and exact; a nonce repeated with a
                // different timestamp or context counts as new.
                if (nonceStore.Count(storedNonce => storedNonce.Context.Equals(context) && storedNonce.Code.Equals(nonce) && storedNonce.Timestamp.Equals(timestampUtc)) > 0)
                {
                    return false;
                }

                nonceStore.Add(new Nonce
                {
                    Context = context,
                    Code = nonce,
                    Timestamp = timestampUtc
                });

                return true;
            }
        }
    }
}
