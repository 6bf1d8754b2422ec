/*
 * Picks a theme name for a user agent from the XML file named by themeConfigurationFile, reloaded
 * on each call. The result is the value of the first rule whose expression regex matches,
 * case-insensitively, or else the default element's text.
 */
using System;
using System.Web;
using System.Xml.Linq;
using System.Linq;
using CalviLor.Util.Configuration;
using System.Text.RegularExpressions;
namespace CalviLor.Handler
{
    public class ThemeResolver
    {
        public string  GetTheme(string userAgent)
        {
            XDocument themeConfiguration =
                XDocument.Load(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["themeConfigurationFile"]));

            var rules =
                from rule in themeConfiguration.Descendants("rule")
                where new Regex(rule.Descendants("expression").First().Value, RegexOptions.Multiline | RegexOptions.IgnoreCase).IsMatch(userAgent ?? string.Empty)
                select rule;


            // A null user agent is matched as an empty string. Count and First each run the query
            // again.
            if (rules.Count() > 0)
            {
                return rules.First().Descendants("value").First().Value;
            }
            else
            {
                return themeConfiguration.Descendants("default").First().Value;
            }

        }
    }
}
