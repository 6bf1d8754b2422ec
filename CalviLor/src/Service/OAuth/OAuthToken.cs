using System;
using DotNetOpenAuth.OAuth.ChannelElements;

namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// One token row of InMemoryTokenManager: it starts as an unauthorized request token and keeps
    /// its row as it becomes an authorized request token and then an access token.
    /// </summary>
    public class OAuthToken : IServiceProviderRequestToken, IServiceProviderAccessToken
    {
        public OAuthToken()
        {
            State = TokenAuthorizationState.UnauthorizedRequestToken;
        }

        public OAuthConsumer OAuthConsumer { get; set; }

        public string Token { get; set; }

        public string TokenSecret { get; set; }

        public DateTime IssueDate { get; set; }

        public string Scope { get; set; }

        public TokenAuthorizationState State { get; set; }

        public long UserId { get; set; }

        public string ConsumerKey
        {
            get { return OAuthConsumer.ConsumerKey; }
        }

        /// <summary>
        /// The services read the user id back from the principal's name.
        /// </summary>
        public string Username
        {
            get { return UserId.ToString(); }
        }
    }
}
