using System;
using DotNetOpenAuth.OAuth.Messages;
using DotNetOpenAuth.Messaging;


namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// Describes an unauthorized OAuth request token request, adding scope capability.
    /// </summary>
    public class RequestScopedTokenMessage : DotNetOpenAuth.OAuth.Messages.UnauthorizedTokenRequest
    {
        public RequestScopedTokenMessage(MessageReceivingEndpoint endpoint, Version version)
            : base(endpoint, version)
        {
        }

        /// <summary>
        /// Optional "scope" parameter. When it is absent this is null, and it is stored as-is on
        /// the token row.
        /// </summary>
        [MessagePart("scope", IsRequired = false)]
        public string Scope { get; set; }
    }
}
