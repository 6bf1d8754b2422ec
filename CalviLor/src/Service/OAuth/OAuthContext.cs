/*
 * Holds static OAuth state shared by the handlers: the access-token cap, the token manager, the
 * nonce store, and the pending authorization request kept in the current session. Initialize sets
 * the cap from an encrypted app setting. Until Initialize runs, the cap is 0.
 */
using log4net;
using System;
using System.Web;
using DotNetOpenAuth.OAuth;
using DotNetOpenAuth.OAuth.Messages;
using CalviLor.Util.Configuration;
using CalviLor.Util.Crypto;
using CalviLor.Util.Management;


namespace CalviLor.Service.OAuth
{
    public class OAuthContext
    {
        /// <summary>
        /// Cap on access tokens held at once, used by InMemoryTokenManager. A value of 5 lets five
        /// coexist, and a sixth exchange evicts the oldest.
        /// </summary>
        public static int maximiumAccessTokenConteporaryManaged = 0;

        public static InMemoryTokenManager TokenManager
        {
            get;
            set;
        }

        public static InMemoryNonceStore NonceStore
        {
            get;
            set;
        }

        public static UserAuthorizationRequest PendingOAuthAuthorization
        {
            get
            {
                // Stored per session, so each browser session keeps its own pending request. The
                // value is null when nothing has been parked.
                return HttpContext.Current.Session["authrequest"] as UserAuthorizationRequest;
            }
            set
            {
                HttpContext.Current.Session["authrequest"] = value;
            }
        }

        public static void Initialize()
        {
            ILog log = LogManager.GetLogger(typeof(OAuthContext).Name);
            try
            {
                using (CryptographyManager cryptographyHelper = new CryptographyManager())
                {
                    string key = SystemUtils.GetFirstProcessorSerial();
                    string maximiumAccessTokenConteporaryManagedEncrypted = ConfigurationManager.AppSettings["contemporaryManagedAccessTokens"];
                    // The decryption key is the UTF-8 bytes of this machine's first processor
                    // serial, and the decrypted text must parse as an integer.
                    maximiumAccessTokenConteporaryManaged = Int32.Parse(cryptographyHelper.Decrypt(maximiumAccessTokenConteporaryManagedEncrypted, System.Text.Encoding.UTF8.GetBytes(key)));

                }
                log.InfoFormat("OAuth context initialized for {0} contemporary clients", maximiumAccessTokenConteporaryManaged);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing setting, a decryption error or a parse error,
                // leaves the cap at 1.
                maximiumAccessTokenConteporaryManaged = 1;
                log.Error("Error during OAuth context initialization", e);
            }

        }
    }
}
