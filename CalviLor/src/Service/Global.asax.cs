using System;

using log4net;


using CalviLor.Util.Configuration;


using System.IO;
using System.Web;

using CalviLor.Service.OAuth;

using CalviLor.I18N;

namespace CalviLor.Service {
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// The logger is named after the short class name, not the full type name.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(typeof(Global).Name);

        /// <summary>
        /// Startup runs in order: translations first, then the configuration file, then request
        /// signing.
        /// </summary>
        protected void Application_Start (Object sender, EventArgs e)
        {
            //  Configure internationalization strings

            CalviLor.I18N.Configuration.AddToCache(
                new CalviLor.I18N.Configuration().LoadJson(

                    File.ReadAllText(Server.MapPath(
                        "~/configurations/internationalization.json"
                    ))
                )
            );


            //  Load configuration file

            // Intialize the configuration file

            string easyPosConfigurationFile = Server.MapPath ("~/EasyPos.config");

            // Load and parse the configuration file
            log.InfoFormat("Loading configuration file {0}", easyPosConfigurationFile);
            // A configuration failure is only logged. The application keeps starting and the
            // signing setup below still runs.
            try
            {
                CalviLor.Util.Configuration.ConfigurationManager.LoadConfigurationFile(easyPosConfigurationFile);
                log.Info("Configuration loaded successfully");
            }
            catch (Exception ex)
            {
                log.Error("Error during configuration load", ex);
            }

            log.Info("Initializing OAuth context");
            // Both stores are assigned before Initialize is called, and each application start
            // creates new instances of them.
            OAuthContext.TokenManager = new InMemoryTokenManager();
            OAuthContext.NonceStore = new InMemoryNonceStore();
            OAuthContext.Initialize();
            // The signed service calls need the web root, and WCF gives them no HttpContext to
            // compute it from, so the first request computes it here.
            Uri webRootUrl = Constants.WebRootUrl;
        }

        protected void Session_Start (Object sender, EventArgs e)
        {
	   
            // add a debugging line here if you'd like to log when sessions are started
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Add debugging line here if you'd like to debug HTTP requests (header & body)
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
            // Add debuging here if you would like to debug http authentication requests 
        }

        protected void Application_Error (Object sender, EventArgs e)
        {
            // Code that runs after each application-wide error
        }

        protected void Session_End (Object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
        }

        protected void Application_End (Object sender, EventArgs e)
        {
            // Code that runs on application shutdown
        }
    }
}
