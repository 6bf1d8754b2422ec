/*
 * Keeps OAuth consumers and tokens in process memory for a DotNetOpenAuth service provider. The
 * single consumer is built from app settings. A token row is added by StoreNewRequestToken, marked
 * authorized by AuthorizeRequestToken once a user has been checked, and then rewritten in place
 * into an access token by ExpireRequestTokenAndStoreNewAccessToken, so one row follows a token
 * through its whole life. Lookups tell request tokens from access tokens only by the row's State.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetOpenAuth.OAuth.ChannelElements;
using DotNetOpenAuth.OAuth.Messages;
using CalviLor.Util.Configuration;


namespace CalviLor.Service.OAuth
{
    public class InMemoryTokenManager : IServiceProviderTokenManager
    {
        private List<OAuthConsumer> oAuthConsumers = null;
        /// <summary>
        /// Every lookup matches rows by the Token string, so two rows with the same string make the
        /// SingleOrDefault lookups throw InvalidOperationException.
        /// </summary>
        private List<OAuthToken> oAuthTokens = new List<OAuthToken>();

        public InMemoryTokenManager()
        {
            // Only one consumer is registered, and its key and secret are read from app settings.
            oAuthConsumers = new List<OAuthConsumer> { new OAuthConsumer {
                ConsumerKey = ConfigurationManager.AppSettings["consumerKey"],
                ConsumerSecret = ConfigurationManager.AppSettings["consumerSecret"],
                Callback = "http://localhost"
            } };
        }

        public IConsumerDescription GetConsumer(string consumerKey)
        {
            // An unknown key throws KeyNotFoundException instead of returning null.
            var result = oAuthConsumers.SingleOrDefault(consumerCandidate => consumerCandidate.ConsumerKey == consumerKey);
            if (result == null)
            {
                throw new KeyNotFoundException();
            }
            return result;
        }

        public IServiceProviderRequestToken GetRequestToken(string token)
        {
            try
            {
                // First throws InvalidOperationException when nothing matches, and that is
                // rethrown as KeyNotFoundException. Any state other than AccessToken counts as a
                // request token, whether or not it has been authorized.
                return oAuthTokens.First(t => t.Token == token && t.State != TokenAuthorizationState.AccessToken);
            }
            catch (InvalidOperationException ioe)
            {
                throw new KeyNotFoundException("Unrecognized token", ioe);
            }
        }

        public IServiceProviderAccessToken GetAccessToken(string token)
        {
            try
            {
                return oAuthTokens.First(t => t.Token == token && t.State == TokenAuthorizationState.AccessToken);
            }
            catch (InvalidOperationException ioe)
            {
                throw new KeyNotFoundException("Unrecognized token", ioe);
            }
        }

        public void UpdateToken(IServiceProviderRequestToken token)
        {

        }

        public string GetTokenSecret(string token)
        {
            var matches = oAuthTokens.SingleOrDefault(tokenCandidate => tokenCandidate.Token == token);

            if (matches == null)
            {
                throw new ArgumentException();
            }

            return matches.TokenSecret;
        }

        public void StoreNewRequestToken(UnauthorizedTokenRequest request, ITokenSecretContainingMessage response)
        {
            // The cast expects the message factory to have produced a RequestScopedTokenMessage;
            // any other request type throws InvalidCastException here.
            RequestScopedTokenMessage customRequest = (RequestScopedTokenMessage)request;

            // Single throws if the request's consumer key is not registered.
            var consumer = oAuthConsumers.Single(consumerRow => consumerRow.ConsumerKey == request.ConsumerKey);
            var scope = customRequest.Scope;

            var tokenRow = new OAuthToken
            {
                OAuthConsumer = consumer,
                Token = response.Token,
                TokenSecret = response.TokenSecret,
                IssueDate = DateTime.UtcNow,
                Scope = scope,
            };

            // Rows are appended, so list order matches the order in which tokens were issued, and
            // eviction uses that order as age.
            oAuthTokens.Add(tokenRow);
        }

        public void RemoveAccessToken(string accessToken)
        {
            // First throws when the token is not present, so removing an unknown token fails
            // instead of doing nothing.
            var oAuthToken = oAuthTokens.Where(token => token.Token.Equals(accessToken)).First();
            oAuthTokens.Remove(oAuthToken);
        }

        public bool IsRequestTokenAuthorized(string requestToken)
        {
            return oAuthTokens.SingleOrDefault(token => token.Token == requestToken && token.State == TokenAuthorizationState.AuthorizedRequestToken) != null;
        }

        public void ExpireRequestTokenAndStoreNewAccessToken(string consumerKey, string requestToken, string accessToken, string accessTokenSecret)
        {
            // Eviction happens when the count is at least the cap. With a cap of 3 and three
            // access tokens stored, the first one in list order is removed, and after the exchange
            // there are three again. Each call removes at most one token.
            if (oAuthTokens.Count(token => token.State == TokenAuthorizationState.AccessToken) > OAuthContext.maximiumAccessTokenConteporaryManaged - 1)
            {
                oAuthTokens.Remove(oAuthTokens.First(token => token.State == TokenAuthorizationState.AccessToken));
            }

            var consumerRow = oAuthConsumers.Single(consumer => consumer.ConsumerKey == consumerKey);
            // The request token must belong to the same consumer. Once the row is rewritten below,
            // the old request token string no longer matches any row.
            var tokenRow = oAuthTokens.Single(token => token.Token == requestToken && token.OAuthConsumer == consumerRow);
            tokenRow.IssueDate = DateTime.UtcNow;
            tokenRow.State = TokenAuthorizationState.AccessToken;
            tokenRow.Token = accessToken;
            tokenRow.TokenSecret = accessTokenSecret;
        }

        public TokenType GetTokenType(string token)
        {
            OAuthToken tokenEntry = oAuthTokens.SingleOrDefault(tokenCandidate => tokenCandidate.Token == token);

            if (tokenEntry == null)
            {
                return TokenType.InvalidToken;
            }

            // Every state other than AccessToken, whether authorized or not, is reported as a
            // request token.
            if (tokenEntry.State == TokenAuthorizationState.AccessToken)
            {
                return TokenType.AccessToken;
            }

            return TokenType.RequestToken;
        }

        /// <summary>
        /// Authorizes the specified request token for use.
        /// </summary>
        /// <param name="requestToken">The request token.</param>
        public void AuthorizeRequestToken(string requestToken, long userId)
        {
            if (requestToken == null)
            {
                throw new ArgumentNullException("requestToken");
            }

            // Only a token that is still unauthorized qualifies, so authorizing the same token a
            // second time throws ArgumentException.
            OAuthToken token = oAuthTokens.SingleOrDefault(tokenCandidate => tokenCandidate.Token == requestToken && tokenCandidate.State == TokenAuthorizationState.UnauthorizedRequestToken);
            if (token == null)
            {
                throw new ArgumentException();
            }

            token.State = TokenAuthorizationState.AuthorizedRequestToken;
            token.UserId = userId;
        }

        public OAuthConsumer GetConsumerForToken(string token)
        {
            if (String.IsNullOrEmpty(token))
            {
                throw new ArgumentNullException("requestToken");
            }

            OAuthToken result = oAuthTokens.SingleOrDefault(tokenCandidate => tokenCandidate.Token == token);
            if (result == null)
            {
                throw new ArgumentException();
            }

            return result.OAuthConsumer;
        }
    }
}
