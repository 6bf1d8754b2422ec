/*
 * Redirects each load of the client folder's default page to EasyPos.aspx beside it.
 */
using System;

namespace CalviLor.Service.Client
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Redirect("./EasyPos.aspx");
        }
    }
}
