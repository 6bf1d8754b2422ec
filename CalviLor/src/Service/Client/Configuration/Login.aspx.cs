/*
 * Code-behind for a login page. It checks the typed user name and password with
 * FormsAuthentication.Authenticate against credentials in the application configuration. On
 * success it sets the auth cookie and redirects to the configuration page; on failure it shows an
 * alert.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace CalviLor.Service.Client.Configuration
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            if (FormsAuthentication.Authenticate(txtUserName.Value, txtPassword.Value))
            {
                // Passing false makes the cookie last only for the browser session.
                FormsAuthentication.SetAuthCookie(txtUserName.Value, false);
                Response.Redirect(ConfigurationPageUrl());
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "loginFallito", "alert('Nome utente o password non validi.');", true);
            }
        }

        private string ConfigurationPageUrl()
        {
            return "./EasyPosConfiguration.aspx";
        }
    }
}
