/*
 * Logs, during the page's pre-load stage, the HTTP context, request and user agent as reached both
 * through the static HttpContext.Current and through the page's own Context property, so the two
 * routes can be compared in the log; any missing value is written as "NULL".
 */
using System;
using log4net;

namespace CalviLor.Service.Client
{
    public class EasyPosPreOrder : System.Web.UI.Page
    {
        /// <summary>
        /// Logger is named by the class's short type name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(EasyPosPreOrder).Name);

        protected override void OnPreLoad(EventArgs e)
        {
            log.Info("going to execute base.OnPreLoad");
            // If the base call throws, the log ends after "going to execute", with no "executed"
            // entry.
            base.OnPreLoad(e);
            log.Info("base.OnPreLoad executed");
            log.Info("goind to analyze HttpContext.Current");
            var context = System.Web.HttpContext.Current;
            // Each step checks the previous one for null, so a missing context or request yields
            // null instead of throwing.
            var request = context == null ? null : context.Request;
            var userAgent = request == null ? null : request.UserAgent;
            log.Info("HttpContext.Current analyzed");
            log.Info("HttpContext.Current = " + (context == null ? "NULL" : context.ToString()));
            log.Info("HttpContext.Current.Request = " + (request == null ? "NULL" : request.ToString()));
            log.Info("HttpContext.Current.Request.UserAgent = " + (userAgent == null ? "NULL" : userAgent));
            log.Info("goind to analyze this.Context");
            // Same chain, starting from the page's own Context instead of the static one.
            var pageContext = this.Context;
            var pageRequest = pageContext == null ? null : pageContext.Request;
            var pageUserAgent = pageRequest == null ? null : pageRequest.UserAgent;
            log.Info("this.Context analyzed");
            log.Info("this.Context = " + (pageContext == null ? "NULL" : pageContext.ToString()));
            log.Info("this.Context.Request = " + (pageRequest == null ? "NULL" : pageRequest.ToString()));
            log.Info("this.Context.Request.UserAgent = " + (pageUserAgent == null ? "NULL" : pageUserAgent));
        }
    }
}
