/*
 * Redirects every load of the default page to the client EasyPos page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalviLor.Service 
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e) {
		Response.Redirect("./Client/EasyPos.aspx");
	}
    }
}
