// Stand-in for DotNetOpenAuth (not served by any registry): only the members this project calls.
// The OAuth 1.0 messages: the three token steps, a signed call to a protected resource, and the
// two token replies.
using System;
using DotNetOpenAuth.Messaging;

namespace DotNetOpenAuth.OAuth.Messages
{
    /// <summary>A request message received at an endpoint.</summary>
    [Serializable]
    public abstract class MessageBase : IDirectedProtocolMessage
    {
        protected MessageBase(MessageReceivingEndpoint recipient, Version version)
        {
            Recipient = recipient;
            Version = version;
        }

        public MessageReceivingEndpoint Recipient { get; private set; }

        public Version Version { get; private set; }
    }

    /// <summary>A request signed by a consumer (RFC 5849 3.1).</summary>
    [Serializable]
    public abstract class SignedMessageBase : MessageBase
    {
        protected SignedMessageBase(MessageReceivingEndpoint recipient, Version version)
            : base(recipient, version)
        {
        }

        [MessagePart("oauth_consumer_key", IsRequired = true)]
        public string ConsumerKey { get; set; }

        [MessagePart("oauth_signature_method", IsRequired = true)]
        public string SignatureMethod { get; set; }

        [MessagePart("oauth_signature", IsRequired = true)]
        public string Signature { get; set; }

        [MessagePart("oauth_timestamp", IsRequired = true)]
        public string Timestamp { get; set; }

        [MessagePart("oauth_nonce", IsRequired = true)]
        public string Nonce { get; set; }
    }

    /// <summary>Step 1: a consumer asks for a request token (signed, no oauth_token).</summary>
    [Serializable]
    public class UnauthorizedTokenRequest : SignedMessageBase
    {
        public UnauthorizedTokenRequest(MessageReceivingEndpoint recipient, Version version)
            : base(recipient, version)
        {
        }
    }

    /// <summary>Step 2: the user is sent to authorize a request token (oauth_token, no consumer key).</summary>
    [Serializable]
    public class UserAuthorizationRequest : MessageBase
    {
        public UserAuthorizationRequest(MessageReceivingEndpoint recipient, Version version)
            : base(recipient, version)
        {
        }

        [MessagePart("oauth_token", IsRequired = true)]
        public string RequestToken { get; set; }
    }

    /// <summary>Step 3: a consumer trades an authorized request token for an access token (signed).</summary>
    [Serializable]
    public class AuthorizedTokenRequest : SignedMessageBase
    {
        public AuthorizedTokenRequest(MessageReceivingEndpoint recipient, Version version)
            : base(recipient, version)
        {
        }

        [MessagePart("oauth_token", IsRequired = true)]
        public string RequestToken { get; set; }
    }

    /// <summary>A call to a protected resource, signed with an access token.</summary>
    [Serializable]
    public class AccessProtectedResourceRequest : SignedMessageBase
    {
        public AccessProtectedResourceRequest(MessageReceivingEndpoint recipient, Version version)
            : base(recipient, version)
        {
        }

        [MessagePart("oauth_token", IsRequired = true)]
        public string AccessToken { get; set; }
    }

    /// <summary>A reply that hands out a token and its secret.</summary>
    public interface ITokenSecretContainingMessage : IProtocolMessage
    {
        string Token { get; }

        string TokenSecret { get; }
    }

    /// <summary>Reply body: oauth_token=...&amp;oauth_token_secret=...</summary>
    public abstract class TokenResponseBase : ITokenSecretContainingMessage
    {
        internal TokenResponseBase(string token, string tokenSecret)
        {
            Token = token;
            TokenSecret = tokenSecret;
        }

        [MessagePart("oauth_token")]
        public string Token { get; private set; }

        [MessagePart("oauth_token_secret")]
        public string TokenSecret { get; private set; }
    }

    /// <summary>The new request token and its secret.</summary>
    public class UnauthorizedTokenResponse : TokenResponseBase
    {
        internal UnauthorizedTokenResponse(string token, string tokenSecret)
            : base(token, tokenSecret)
        {
        }
    }

    /// <summary>The new access token and its secret.</summary>
    public class AuthorizedTokenResponse : TokenResponseBase
    {
        internal AuthorizedTokenResponse(string token, string tokenSecret)
            : base(token, tokenSecret)
        {
        }
    }
}
