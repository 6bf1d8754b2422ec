// Stand-in for DotNetOpenAuth (not served by any registry): only the members this project calls.
// Messaging basics: endpoints, message interfaces and parts, the reply channel, the refusal
// exception, the nonce store interface and the OAuth 1.0 (RFC 5849) encoding rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;

namespace DotNetOpenAuth.Messaging
{
    [Flags]
    public enum HttpDeliveryMethods
    {
        None = 0,
        GetRequest = 1,
        PostRequest = 2,
    }

    /// <summary>Where a message is received (its URL) and which HTTP methods it comes by.</summary>
    [Serializable]
    public class MessageReceivingEndpoint
    {
        public MessageReceivingEndpoint(Uri location, HttpDeliveryMethods method)
        {
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }
            Location = location;
            AllowedMethods = method;
        }

        public Uri Location { get; private set; }

        public HttpDeliveryMethods AllowedMethods { get; private set; }
    }

    public interface IProtocolMessage
    {
    }

    /// <summary>A request message, with the endpoint it arrived at and the protocol version.</summary>
    public interface IDirectedProtocolMessage : IProtocolMessage
    {
        MessageReceivingEndpoint Recipient { get; }

        Version Version { get; }
    }

    /// <summary>
    /// Names the protocol parameter a message property is read from (requests) or written to
    /// (replies). Properties must be strings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MessagePartAttribute : Attribute
    {
        public MessagePartAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool IsRequired { get; set; }
    }

    /// <summary>A message that breaks the protocol: bad signature, old timestamp, reused nonce, unknown token...</summary>
    [Serializable]
    public class ProtocolException : Exception
    {
        public ProtocolException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Sends replies to the current HTTP response.</summary>
    public class Channel
    {
        internal Channel()
        {
        }

        /// <summary>Writes the message's parts form-encoded (name=value&amp;...) to HttpContext.Current.Response.</summary>
        public void Send(IProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            HttpResponse response = HttpContext.Current.Response;
            response.ContentType = "application/x-www-form-urlencoded";
            response.Cache.SetCacheability(HttpCacheability.NoCache);
            response.Write(MessageParts.Encode(message));
        }
    }

    /// <summary>Reads and writes the [MessagePart] properties of a message object.</summary>
    internal static class MessageParts
    {
        private static IEnumerable<KeyValuePair<MessagePartAttribute, PropertyInfo>> Parts(object message)
        {
            foreach (PropertyInfo property in message.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var part = (MessagePartAttribute)Attribute.GetCustomAttribute(property, typeof(MessagePartAttribute));
                if (part != null)
                {
                    yield return new KeyValuePair<MessagePartAttribute, PropertyInfo>(part, property);
                }
            }
        }

        /// <summary>Sets each part from the request fields; an empty value counts as absent.</summary>
        internal static void Fill(object message, IDictionary<string, string> fields)
        {
            foreach (var part in Parts(message))
            {
                string value;
                if (fields.TryGetValue(part.Key.Name, out value) && !string.IsNullOrEmpty(value))
                {
                    part.Value.SetValue(message, value, null);
                }
                else if (part.Key.IsRequired)
                {
                    throw new ProtocolException("The required parameter " + part.Key.Name + " is missing.");
                }
            }
        }

        internal static string Encode(object message)
        {
            return string.Join("&", Parts(message)
                .Select(part => new { part.Key.Name, Value = (string)part.Value.GetValue(message, null) })
                .Where(part => part.Value != null)
                .Select(part => OAuthEncoding.Escape(part.Name) + "=" + OAuthEncoding.Escape(part.Value)));
        }
    }

    /// <summary>The encoding rules of RFC 5849: percent-encoding, parameter sources and the signature base string.</summary>
    internal static class OAuthEncoding
    {
        /// <summary>RFC 5849 3.6: UTF-8, everything but ALPHA, DIGIT, '-', '.', '_', '~' as upper-case %XX.</summary>
        internal static string Escape(string value)
        {
            var result = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? ""))
            {
                if ((b >= 'A' && b <= 'Z') || (b >= 'a' && b <= 'z') || (b >= '0' && b <= '9') || b == '-' || b == '.' || b == '_' || b == '~')
                {
                    result.Append((char)b);
                }
                else
                {
                    result.Append('%').Append(b.ToString("X2"));
                }
            }
            return result.ToString();
        }

        /// <summary>Name/value pairs of a query string or form body ('+' is a space), in order, repeats kept.</summary>
        internal static List<KeyValuePair<string, string>> ParseForm(string text)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            foreach (string item in (text ?? "").Split('&'))
            {
                if (item.Length == 0)
                {
                    continue;
                }
                int equals = item.IndexOf('=');
                string name = equals < 0 ? item : item.Substring(0, equals);
                string value = equals < 0 ? "" : item.Substring(equals + 1);
                pairs.Add(new KeyValuePair<string, string>(HttpUtility.UrlDecode(name, Encoding.UTF8), HttpUtility.UrlDecode(value, Encoding.UTF8)));
            }
            return pairs;
        }

        /// <summary>The parameters of an "Authorization: OAuth k="v", ..." header, without realm (RFC 5849 3.5.1).</summary>
        internal static List<KeyValuePair<string, string>> ParseAuthorizationHeader(string header)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            header = (header ?? "").Trim();
            if (!header.StartsWith("OAuth ", StringComparison.OrdinalIgnoreCase))
            {
                return pairs;
            }
            foreach (string item in header.Substring(6).Split(','))
            {
                int equals = item.IndexOf('=');
                if (equals < 0)
                {
                    continue;
                }
                string name = Uri.UnescapeDataString(item.Substring(0, equals).Trim());
                string value = item.Substring(equals + 1).Trim();
                if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2);
                }
                if (name != "realm")
                {
                    pairs.Add(new KeyValuePair<string, string>(name, Uri.UnescapeDataString(value)));
                }
            }
            return pairs;
        }

        /// <summary>RFC 5849 3.4.1.2: lower-case scheme and host, default port dropped, path as sent.</summary>
        internal static string BaseUri(string scheme, string authority, string path)
        {
            scheme = scheme.ToLowerInvariant();
            authority = authority.ToLowerInvariant();
            if ((scheme == "http" && authority.EndsWith(":80")) || (scheme == "https" && authority.EndsWith(":443")))
            {
                authority = authority.Substring(0, authority.LastIndexOf(':'));
            }
            return scheme + "://" + authority + (path.Length == 0 ? "/" : path);
        }

        /// <summary>RFC 5849 3.4.1: METHOD&amp;url&amp;sorted-encoded-parameters, oauth_signature left out.</summary>
        internal static string SignatureBaseString(string method, string baseUri, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            var normalized = parameters
                .Where(p => p.Key != "oauth_signature")
                .Select(p => new KeyValuePair<string, string>(Escape(p.Key), Escape(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value);
            return method.ToUpperInvariant() + "&" + Escape(baseUri) + "&" + Escape(string.Join("&", normalized));
        }
    }
}

namespace DotNetOpenAuth.Messaging.Bindings
{
    /// <summary>Remembers nonces so that each one is accepted once.</summary>
    public interface INonceStore
    {
        /// <summary>True when the nonce was not seen before in this context with this timestamp (and is now stored).</summary>
        bool StoreNonce(string context, string nonce, DateTime timestampUtc);
    }
}
