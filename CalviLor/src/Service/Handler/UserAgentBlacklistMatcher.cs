using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using CalviLor.Util.Configuration;

namespace CalviLor.Service.Handler
{
    /// <summary>
    ///     Provides utilities to check whether a user agent
    ///     is blacklisted in order to avoid a specific piece of business logic
    /// </summary>
    public static class UserAgentBlacklistMatcher
    {
        public static bool IsBlacklisted(string userAgent)
        {
            // The file is read and every regex built on each call, and every expression is tested.
            // An expression element at any depth counts, and a null user agent makes IsMatch
            // throw.
            return XDocument.Load(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["userAgentBlacklistFile"])).Descendants("expression").Count(delegate(XElement expression)
            {
                Regex regex = new Regex(expression.Value);
                return regex.IsMatch(userAgent);
            }) > 0;
        }
    }
}
