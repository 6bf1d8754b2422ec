/*
 * Three OAuth token states: request tokens, unauthorized or authorized, and access tokens.
 */
namespace CalviLor.Service.OAuth
{
	public enum TokenAuthorizationState {
        UnauthorizedRequestToken,
        AuthorizedRequestToken,
        AccessToken
    }
}
