/*
 * Wraps another WCF operation invoker so that each call is first logged with the caller's numeric
 * user id and User-Agent header, then passed on unchanged. The constructor takes the inner invoker
 * and a message. Invoke fills that message in with the call's inputs, while InvokeBegin and
 * InvokeEnd log it as it is, tagged (Begin) or (End). An exception from the inner invoker is
 * logged as an error and rethrown, so callers see the same failure. Both lookups read the current
 * WCF and web operation contexts, so this only works while a request is being handled.
 */
using System;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using log4net;
using System.IdentityModel;
using DotNetOpenAuth.OAuth.ChannelElements;

namespace CalviLor.Service.Logging
{
    public class LoggableOperationInvoker : IOperationInvoker
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LoggableOperationInvoker).Name);
        private IOperationInvoker originalInvoker;
        private string messageToLog;

        public LoggableOperationInvoker(IOperationInvoker originalInvoker, string messageToLog)
        {
            this.originalInvoker = originalInvoker;
            // A null or empty message falls back to a fixed default, so the log line always has
            // text.
            this.messageToLog = string.IsNullOrEmpty(messageToLog) ? "Operation invoked" : messageToLog;
        }

        public object[] AllocateInputs()
        {
            return this.originalInvoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // Both values are read before the try, so a failure here reaches the caller without
            // the error entry below.
            string userAgent = GetUserAgent();
            long? userId = GetUserId();

            try
            {
                // The inputs array fills the message placeholders. With the message "Order {0}"
                // and inputs {7}, the log reads "Order 7".
                log.InfoFormat("UserId: {0}, User-agent: {1}, Message: {2}", userId == null ? "-" : userId.ToString(), userAgent, string.Format(this.messageToLog, inputs));
                return this.originalInvoker.Invoke(instance, inputs, out outputs);
            }
            catch (Exception exc)
            {
                log.Error("Error during service operation", exc);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            string userAgent = GetUserAgent();
            long? userId = GetUserId();

            try
            {
                log.InfoFormat("UserId: {0}, User-agent: {1}, Message: (Begin) {2}", userId == null ? "-" : userId.ToString(), userAgent, this.messageToLog);
                return this.originalInvoker.InvokeBegin(instance, inputs, callback, state);
            }
            catch (Exception exc)
            {
                log.Error("Error during service operation", exc);
                throw;
            }
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            string userAgent = GetUserAgent();
            long? userId = GetUserId();

            try
            {
                log.InfoFormat("UserId: {0}, User-agent: {1}, Message: (End) {2}", userId == null ? "-" : userId.ToString(), userAgent, this.messageToLog);
                return this.originalInvoker.InvokeEnd(instance, out outputs, result);
            }
            catch (Exception exc)
            {
                log.Error("Error during service operation", exc);
                throw;
            }
        }

        public bool IsSynchronous
        {
            get { return this.originalInvoker.IsSynchronous; }
        }

        private string GetUserAgent()
        {
            return WebOperationContext.Current.IncomingRequest.UserAgent;
        }

        /// <summary>
        /// Returns the id only when the OAuth principal's name parses to a non-zero long. "42"
        /// gives 42, while "abc" or "0" both leave id at 0 and give null. A missing security
        /// context also gives null.
        /// </summary>
        private long? GetUserId()
        {
            if (OperationContext.Current.ServiceSecurityContext == null)
            {
                return null;
            }
            else
            {
                OAuthPrincipal principal = OperationContext.Current.ServiceSecurityContext.AuthorizationContext.Properties["Principal"] as OAuthPrincipal;
                /* L'unico elemento che identifica l'utente consumer all'interno dell'utenza, e' il suo id, memorizzato dentro come nome utente. */
                long id = 0;
                long.TryParse(principal.Identity.Name, out id);
                if (!id.Equals(0))
                {
                    return id;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
