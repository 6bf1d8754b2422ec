/*
 * Serves the current theme's CSS with a few setting values written into it. GetContent maps the
 * themesFolder setting plus the theme chosen by ResolveTheme plus a css subfolder to a physical
 * folder, and passes it with the .css extension to ResourceHelper. It then fills three <%KEY%>
 * placeholders one after another from CachedSettingsStore, each with its own fallback value.
 * GetContentType gives the matching MIME type.
 */
using CalviLor.Helper;

using System;
using System.Linq.Expressions;
using System.Web;
using System.IO;
using CalviLor.Util.Configuration;

using CalviLor.Service.Settings;

namespace CalviLor.Handler
{
    public sealed class CssResourceHandler : CachedResourceHandler
    {
        public override string GetContentType()
        {
            return "text/css";
        }

        public override string GetContent(HttpRequest request)
        {

            // MapPath turns the combined virtual path into a physical one, so themesFolder
            // "~/themes" and theme "dark" give the physical folder for ~/themes/dark/css.
            var rawCss = ResourceHelper.GetSerializedResources(                
                HttpContext.Current.Server.MapPath(
                    Path.Combine(
                      ConfigurationManager.AppSettings["themesFolder"], 
                      ResolveTheme(),
                      "css")
                ),                
                ".css"
            );  
            
            // The second argument is the fallback handed to the settings store for this key.
            var clientColoreCarattereTotaleOrdine = CachedSettingsStore.GetSettingValue
                (SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE, "#FFFFFF");

            // Replace is ordinal and replaces every occurrence, so a marker used in several rules
            // gets the same value everywhere. A marker spelled any other way stays as it is.
            var rawCssAfterReplaceClientColoreCarattereTotaleOrdine 
                = rawCss.Replace("<%" + SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE + "%>" , clientColoreCarattereTotaleOrdine);

            
            var grigliaTavoliDimensioneCarattereNomeTavolo= CachedSettingsStore.GetSettingValue
                (SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_DIMENSIONE_CARATTERE_NOME_TAVOLO, "17px");

            var rawCssAfterReplaceGrigliaTavoliDimensioneCarattereNomeTavolo
                = rawCssAfterReplaceClientColoreCarattereTotaleOrdine.Replace("<%" + SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_DIMENSIONE_CARATTERE_NOME_TAVOLO + "%>", grigliaTavoliDimensioneCarattereNomeTavolo);


            var grigliaTavoliColoreCarattereNomeTavolo = CachedSettingsStore.GetSettingValue
                (SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_COLORE_CARATTERE_NOME_TAVOLO, "#FFFFFF");

            var rawCssAfterReplaceGrigliaTavoliColoreCarattereNomeTavolo
                = rawCssAfterReplaceGrigliaTavoliDimensioneCarattereNomeTavolo.Replace("<%" + SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_COLORE_CARATTERE_NOME_TAVOLO + "%>", grigliaTavoliColoreCarattereNomeTavolo);



            // Only these three placeholders are filled. Any other <%...%> marker reaches the
            // browser unchanged.
            return rawCssAfterReplaceGrigliaTavoliColoreCarattereNomeTavolo;
            
        }

    }
}
