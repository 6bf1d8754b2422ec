using DotNetOpenAuth.OAuth.ChannelElements;
using System;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;
using System.Security.Principal;


namespace CalviLor.Service.OAuth
{
    /// <summary>
    /// WCF authorization policy that adds a name claim and exposes the OAuth principal to service
    /// operations.
    /// </summary>
    public class OAuthPrincipalAuthorizationPolicy : IAuthorizationPolicy
    {
        /// <summary>
        /// The principal held by this authorization policy.
        /// </summary>
        private readonly OAuthPrincipal principal;

        /// <summary>
        /// A unique ID for this instance.
        /// </summary>
        private readonly Guid uniqueId = Guid.NewGuid();

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthPrincipalAuthorizationPolicy"/> class.
        /// </summary>
        /// <param name="principal">The principal that contains the access token.</param>
        public OAuthPrincipalAuthorizationPolicy(OAuthPrincipal principal)
        {
            // Not checked for null. Evaluate reads principal.Identity.Name, so a null principal
            // throws there.
            this.principal = principal;
        }

        #region IAuthorizationPolicy Members

        /// <summary>
        /// Gets a unique ID for this instance.
        /// </summary>
        public string Id
        {
            // Stable for the life of the instance, because the Guid is created once per policy.
            get { return this.uniqueId.ToString(); }
        }

        /// <summary>
        /// Gets the "System" claim set.
        /// </summary>
        public ClaimSet Issuer
        {
            get { return ClaimSet.System; }
        }

        /// <summary>
        /// Executes the specified evaluation context.
        /// </summary>
        /// <param name="evaluationContext">The evaluation context.</param>
        /// <param name="state">The state.</param>
        /// <returns>Always returns true.</returns>
        public bool Evaluate(EvaluationContext evaluationContext, ref object state)
        {
            // Add our list of claims
            evaluationContext.AddClaimSet(this, new DefaultClaimSet(new[] {
				Claim.CreateNameClaim(this.principal.Identity.Name),
			}));

            // Make the principal available to the service method via the context.
            evaluationContext.Properties["Principal"] = this.principal;
            // Returning true tells WCF this policy is done and needs no further evaluation.
            return true;
        }

        #endregion
    }
}
