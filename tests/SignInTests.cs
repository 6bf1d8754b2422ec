/*
 * Runs the client side of a three-legged OAuth 1.0 sign-in against the /OAuth.ashx handler and
 * lends it to the other test classes. Signed builds a signed URL, and TokenReply fetches one and
 * reads the token pair from the reply. SignIn chains the request token, the user's authorization
 * and the access-token exchange. Call and Post then sign every service request with the access
 * token. The tests cover the user name, permissions, logout, bad signatures, replays, unknown
 * tokens, wrong passwords, and a later sign-in invalidating an earlier token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// The OAuth 1.0 sign-in as a client runs it against the hosted application, with the
    /// consumer of EasyPos.config and a user of the database.
    /// </summary>
    [Collection("Web")]
    public class SignInTests
    {
        private const string ConsumerKey = "webclient", ConsumerSecret = "webclient-secret";

        /// <summary>
        /// The default user's group 7 is granted operation 951 and denied 952 (Abilita 1 and 0),
        /// which the permissions test reads back sorted. Authorization is bracketed because it is a
        /// reserved word in SQL.
        /// </summary>
        static SignInTests()
        {
            WebApplication.Execute("INSERT INTO tabUtenti (IDUtente, Nome, Pwd, Gruppo, isWeb) VALUES (950, 'luigi', 'segreto', 7, 0)");
            WebApplication.Execute("INSERT INTO UserOperation (CodiceOP) VALUES (951), (952)");
            WebApplication.Execute("INSERT INTO [Authorization] (IDGruppo, CodiceOperazione, Abilita) VALUES (7, 951, 1), (7, 952, 0)");
        }

        /// <summary>
        /// EscapeDataString percent-encodes everything outside the RFC 3986 unreserved characters.
        /// That is the encoding RFC 5849 requires for names, values and the signature base string.
        /// </summary>
        internal static string Encode(string value)
        {
            return Uri.EscapeDataString(value);
        }

        /// <summary>A GET signed with HMAC-SHA1 (RFC 5849), returned as path and query.</summary>
        internal static string Signed(string path, string token = null, string tokenSecret = "", string secret = ConsumerSecret, string method = "GET")
        {
            // Sorting names ordinally gives the byte order the base string needs. For "/x?b=2&a=1"
            // the pairs run a, b, then the oauth_ ones. Add throws on a repeated name, so a query
            // cannot repeat a name or reuse an oauth_ one. The nonce is a fresh GUID and the
            // timestamp is whole seconds since 1970 UTC.
            var parameters = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", ConsumerKey }, { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" }, { "oauth_version", "1.0" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
            };
            // The request-token step has no token, so oauth_token is left out of that request.
            if (token != null)
                parameters.Add("oauth_token", token);
            string[] parts = path.Split('?');
            // Query values are decoded here and encoded once in the normalized string, so an
            // already escaped value is not escaped twice.
            if (parts.Length > 1)
                foreach (string pair in parts[1].Split('&'))
                    parameters.Add(Uri.UnescapeDataString(pair.Split('=')[0]), Uri.UnescapeDataString(pair.Split('=')[1]));
            string normalized = string.Join("&", parameters.Select(p => Encode(p.Key) + "=" + Encode(p.Value)));
            // The base URL is the loopback host, WebApplication.Port and the path without its
            // query. The server must rebuild exactly this string for the signature to match.
            string baseString = method + "&" + Encode("http://127.0.0.1:" + WebApplication.Port + parts[0]) + "&" + Encode(normalized);
            // The key is the encoded consumer secret, then '&', then the encoded token secret, so
            // with no token it ends in '&'. The parameters travel in the query rather than a
            // header, and a POST body is not part of the signature.
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(secret) + "&" + Encode(tokenSecret))))
                return parts[0] + "?" + normalized + "&oauth_signature=" + Encode(Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString))));
        }

        private static string[] TokenReply(string pathAndQuery, CookieContainer cookies = null)
        {
            var response = WebApplication.Get(pathAndQuery, cookies);
            Assert.Equal(HttpStatusCode.OK, response.Item1);
            // Parsed here: HttpUtility would let System.Web take over ConfigurationManager.
            var reply = response.Item2.Split('&').Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]));
            // A reply missing either field throws a KeyNotFoundException.
            return new[] { reply["oauth_token"], reply["oauth_token_secret"] };
        }

        /// <summary>Request token, user authorization, access token: the access token and its secret.</summary>
        internal static string[] SignIn(string username = "luigi", string password = "segreto")
        {
            string[] requestToken = TokenReply(Signed("/OAuth.ashx"));
            var cookies = new CookieContainer();
            // The user's credentials go to the same handler together with the request token. Only
            // after this step can the request token be exchanged for an access token.
            var authorization = WebApplication.Get("/OAuth.ashx?oauth_token=" + Encode(requestToken[0]) + "&username=" + username + "&password=" + password, cookies);
            Assert.Equal(HttpStatusCode.OK, authorization.Item1);
            return TokenReply(Signed("/OAuth.ashx", requestToken[0], requestToken[1]));
        }

        /// <summary>
        /// The secret parameter lets a test sign with a wrong consumer secret to provoke a refusal.
        /// </summary>
        internal static JObject Call(string path, string[] accessToken, string secret = ConsumerSecret)
        {
            return JObject.Parse(WebApplication.Get(Signed(path, accessToken[0], accessToken[1], secret: secret)).Item2);
        }

        internal static JObject Post(string path, string[] accessToken, object body)
        {
            // Dates as "\/Date(ms+zone)\/", the only form WCF's JSON serializer reads.
            string json = JsonConvert.SerializeObject(body, new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat });
            return JObject.Parse(WebApplication.Post(Signed(path, accessToken[0], accessToken[1], method: "POST"), json).Item2);
        }

        [Fact]
        public void SignedInClientGetsItsUserNameAndPermissionsAndLogsOut()
        {
            string[] accessToken = SignIn();

            Assert.Equal("luigi", (string)Call("/AuthenticationService.svc/authentication/username", accessToken)["Message"]);
            var permissions = Call("/UserPermissionService.svc/user/permissions", accessToken)["Message"];
            // Each JToken prints as text, so the booleans give "True" and "False". Sorting fixes
            // the order of 951 and 952.
            Assert.Equal(new[] { "951:True", "952:False" }, permissions.Select(p => p["OperationCode"] + ":" + p["Permitted"]).OrderBy(p => p));

            Assert.True((bool)Call("/AuthenticationService.svc/authentication/invalidate", accessToken)["Message"]);
            Assert.Equal("Access is denied.", (string)Call("/AuthenticationService.svc/authentication/username", accessToken)["Error"]);
        }

        [Fact]
        public void BadSignaturesReusedNoncesUnknownTokensAndWrongPasswordsAreRefused()
        {
            string[] accessToken = SignIn();

            Assert.Equal("Access is denied.", (string)Call("/AuthenticationService.svc/authentication/username", accessToken, secret: "wrong")["Error"]);
            // A replay: the same signed request, nonce and timestamp, sent twice.
            string signedCall = Signed("/AuthenticationService.svc/authentication/username", accessToken[0], accessToken[1]);
            // The first sending succeeds with Status 0. The second, carrying the same nonce and
            // timestamp, is denied.
            Assert.Equal(0, (int)JObject.Parse(WebApplication.Get(signedCall).Item2)["Status"]);
            Assert.Equal("Access is denied.", (string)JObject.Parse(WebApplication.Get(signedCall).Item2)["Error"]);
            Assert.Equal("Access is denied.", (string)Call("/AuthenticationService.svc/authentication/username", new[] { "unknown", "secret" })["Error"]);

            string[] requestToken = TokenReply(Signed("/OAuth.ashx"));
            Assert.Equal(HttpStatusCode.Forbidden, WebApplication.Get("/OAuth.ashx?oauth_token=" + Encode(requestToken[0]) + "&username=luigi&password=wrong", new CookieContainer()).Item1);
            // A request token whose authorization was refused cannot be exchanged for an access
            // token.
            Assert.NotEqual(HttpStatusCode.OK, WebApplication.Get(Signed("/OAuth.ashx", requestToken[0], requestToken[1])).Item1);
        }

        [Fact]
        public void ASecondClientsAccessTokenEvictsTheFirstUnderTheOneClientCap()
        {
            string[] first = SignIn();
            string[] second = SignIn();

            // Both tokens belong to the same user, and only the later one is still accepted.
            Assert.Equal("Access is denied.", (string)Call("/AuthenticationService.svc/authentication/username", first)["Error"]);
            Assert.Equal("luigi", (string)Call("/AuthenticationService.svc/authentication/username", second)["Message"]);
        }
    }
}
