using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;
using System.Drawing;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;

namespace CalviLor.Service.Helper
{
    /// <summary>
    /// Turns an OLE colour code into the string an HTML page can use.
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// Converte un codice OLE in una relativa stringa utilizzabile in una pagina HTML
        /// </summary>
        /// <param name="color">Il codice OLE del colore</param>
        /// <returns>La stringa HTML</returns>
        public static string ToHTMLColor(Int32 color)
        {
            return System.Drawing.ColorTranslator.ToHtml(System.Drawing.ColorTranslator.FromOle(color));
        } 
    }
}
