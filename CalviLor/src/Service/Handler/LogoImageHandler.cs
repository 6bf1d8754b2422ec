/*
 * Writes the logo for the requesting client and theme. The theme comes from ResolveTheme unless
 * the tema query value names one of two allowed themes, and the client query value picks the key
 * prefix. The getImmagine stored procedure is queried with the combined key, and the first row's
 * bytes and content type are sent. When no row comes back, the theme's images/logo_v2.png file is
 * sent as PNG instead.
 */
using System.Data.SqlClient;
using System.IO;
using System.Web;
using CalviLor.Handler;
using CalviLor.Util.Configuration;

namespace CalviLor.Service.Handler
{
    public class LogoImageHandler : UserAgentAwareHandler, IHttpHandler
    {
        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            // Impositions the theme
            string theme = ResolveTheme();
            string themeOverride = context.Request.QueryString["tema"];
            if (!string.IsNullOrWhiteSpace(themeOverride))
            {
                // Only these two exact values replace the resolved theme; any other tema value is
                // ignored.
                if ("default".Equals(themeOverride) || "default_iphone".Equals(themeOverride)) theme = themeOverride;
            }

            // Any client value other than exactly Speedy, including a missing one, selects the
            // EasyPosWebClient prefix.
            string client = "Speedy".Equals(context.Request.QueryString["client"]) ? "SpeedyWebClient" : "EasyPosWebClient";
            bool imageFound = false;
            string type = string.Empty;
            byte[] image = new byte[] {};
            // Retrieving logo from database
            using (SqlConnection conn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "getImmagine";
                    // Example: client=Speedy with the theme default gives the key
                    // SpeedyWebClient_LOGO_default.
                    cmd.Parameters.AddWithValue("@chiave", client + "_LOGO_" + theme);
                    using (SqlDataReader sdr = cmd.ExecuteReader())
                    {
                        // Only the first returned row is used; any further rows are ignored.
                        if (sdr.Read())
                        {
                            imageFound = true;
                            image = sdr["immagine"] as byte[];
                            type = sdr["tipoContenuto"] as string;
                        }
                    }
                }
            }
            // Writes the image to network stream
            if (imageFound)
            {
                context.Response.ContentType = type;
                context.Response.BinaryWrite(image);
            }
            else
            {
                string logoFile = HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], theme, "images/logo_v2.png"));
                context.Response.ContentType = "image/png";
                context.Response.WriteFile(logoFile);
            }
            // Ends the response so that nothing more is written after the image.
            context.Response.End();
        }

        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
