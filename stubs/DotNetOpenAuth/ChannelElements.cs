// Stand-in for DotNetOpenAuth (not served by any registry): only the members this project calls.
// What the service provider asks of the host's token store, the HMAC-SHA1 signer, the factory that
// tells the messages apart, and the principal of a signed call.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.OAuth.Messages;

namespace DotNetOpenAuth.OAuth.ChannelElements
{
    public enum TokenType
    {
        InvalidToken,
        RequestToken,
        AccessToken,
    }

    /// <summary>A registered consumer: its key and the secret it signs with.</summary>
    public interface IConsumerDescription
    {
        string Key { get; }

        string Secret { get; }
    }

    /// <summary>An issued request token: the consumer it was issued to.</summary>
    public interface IServiceProviderRequestToken
    {
        string ConsumerKey { get; }
    }

    /// <summary>An issued access token: the user it acts for (becomes the principal's name).</summary>
    public interface IServiceProviderAccessToken
    {
        string Username { get; }
    }

    /// <summary>The host's store of consumers and tokens. Lookups of unknown keys may throw
    /// KeyNotFoundException, ArgumentException or InvalidOperationException; the provider turns
    /// those into a ProtocolException.</summary>
    public interface IServiceProviderTokenManager
    {
        IConsumerDescription GetConsumer(string consumerKey);

        IServiceProviderRequestToken GetRequestToken(string token);

        IServiceProviderAccessToken GetAccessToken(string token);

        string GetTokenSecret(string token);

        void StoreNewRequestToken(UnauthorizedTokenRequest request, ITokenSecretContainingMessage response);

        bool IsRequestTokenAuthorized(string requestToken);

        void ExpireRequestTokenAndStoreNewAccessToken(string consumerKey, string requestToken, string accessToken, string accessTokenSecret);

        TokenType GetTokenType(string token);
    }

    /// <summary>A signature method (oauth_signature_method) and how it signs a base string.</summary>
    public interface ITamperProtectionChannelBindingElement
    {
        string SignatureMethod { get; }

        string Sign(string signatureBaseString, string consumerSecret, string tokenSecret);
    }

    /// <summary>HMAC-SHA1 (RFC 5849 3.4.2): key = encode(consumer secret) &amp; encode(token secret), base64 digest.</summary>
    public class HmacSha1SigningBindingElement : ITamperProtectionChannelBindingElement
    {
        public string SignatureMethod
        {
            get { return "HMAC-SHA1"; }
        }

        public string Sign(string signatureBaseString, string consumerSecret, string tokenSecret)
        {
            string key = OAuthEncoding.Escape(consumerSecret) + "&" + OAuthEncoding.Escape(tokenSecret);
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(key)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBaseString)));
            }
        }
    }

    /// <summary>Tells the request messages apart by their parameters (the provider then checks the endpoint).</summary>
    public class OAuthServiceProviderMessageFactory
    {
        private readonly IServiceProviderTokenManager tokenManager;

        public OAuthServiceProviderMessageFactory(IServiceProviderTokenManager tokenManager)
        {
            if (tokenManager == null)
            {
                throw new ArgumentNullException("tokenManager");
            }
            this.tokenManager = tokenManager;
        }

        /// <summary>
        /// oauth_consumer_key without oauth_token: request-token request; with an access token:
        /// protected-resource call; with any other token: access-token request; oauth_token alone:
        /// user authorization. Null when neither is present.
        /// </summary>
        public virtual IDirectedProtocolMessage GetNewRequestMessage(MessageReceivingEndpoint recipient, IDictionary<string, string> fields)
        {
            var version = new Version(1, 0);
            string consumerKey, token;
            bool hasConsumer = fields.TryGetValue("oauth_consumer_key", out consumerKey) && consumerKey.Length > 0;
            bool hasToken = fields.TryGetValue("oauth_token", out token) && token.Length > 0;
            if (hasConsumer && !hasToken)
            {
                return new UnauthorizedTokenRequest(recipient, version);
            }
            if (hasConsumer)
            {
                return tokenManager.GetTokenType(token) == TokenType.AccessToken
                    ? (IDirectedProtocolMessage)new AccessProtectedResourceRequest(recipient, version)
                    : new AuthorizedTokenRequest(recipient, version);
            }
            return hasToken ? new UserAuthorizationRequest(recipient, version) : null;
        }
    }

    /// <summary>The user a verified call acts for (Identity.Name) and the access token it was signed with.</summary>
    public class OAuthPrincipal : IPrincipal
    {
        public OAuthPrincipal(string username, string accessToken)
        {
            Identity = new GenericIdentity(username ?? "", "OAuth");
            AccessToken = accessToken;
        }

        public IIdentity Identity { get; private set; }

        public string AccessToken { get; private set; }

        public bool IsInRole(string role)
        {
            return false;
        }
    }
}
