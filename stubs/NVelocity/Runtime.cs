// Stand-in for NVelocity (not served by any registry): only the members this project calls.
// The runtime (properties and the parser), the static facade, and the parsed template:
// literal text plus $name, $!name, ${name}, $name.Property.Property references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using NVelocity.Context;
using NVelocity.Runtime.Parser.Node;

namespace NVelocity.Runtime
{
    public static class RuntimeConstants
    {
        /// <summary>Property naming the object the engine logs to.</summary>
        public const string RUNTIME_LOG_LOGSYSTEM = "runtime.log.logsystem";
    }

    /// <summary>The process-wide runtime.</summary>
    public static class RuntimeSingleton
    {
        private static readonly RuntimeInstance instance = new RuntimeInstance();

        public static RuntimeInstance RuntimeServices
        {
            get { return instance; }
        }
    }

    /// <summary>Runtime properties (kept; none of them changes how a template merges) and the template parser.</summary>
    public class RuntimeInstance
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetProperty(string key, object value)
        {
            lock (properties)
            {
                properties[key] = value;
            }
        }

        /// <summary>Loads "key = value" lines of a properties file ('#' starts a comment line).</summary>
        public void Init(string configurationFile)
        {
            foreach (string line in File.ReadAllLines(configurationFile).Select(l => l.Trim()))
            {
                int equals = line.IndexOf('=');
                if (line.Length > 0 && line[0] != '#' && equals > 0)
                {
                    SetProperty(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
                }
            }
        }

        /// <summary>Parses template text (read to the end) into a SimpleNode; templateName is only a label.</summary>
        public SimpleNode parse(TextReader reader, string templateName)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            return SimpleNode.Parse(reader.ReadToEnd());
        }
    }
}

namespace NVelocity.App
{
    /// <summary>Static facade over the process-wide runtime.</summary>
    public static class Velocity
    {
        public static void SetProperty(string key, object value)
        {
            Runtime.RuntimeSingleton.RuntimeServices.SetProperty(key, value);
        }

        public static void Init(string configurationFile)
        {
            Runtime.RuntimeSingleton.RuntimeServices.Init(configurationFile);
        }
    }
}

namespace NVelocity.Runtime.Parser.Node
{
    /// <summary>
    /// A parsed template. Rendering writes literal text as is and each reference as its value
    /// (ToString); a reference whose value is null or unknown is written as it stands in the
    /// template, except $!name which writes nothing. \$name writes "$name" when the reference has
    /// a value, and "\$name" otherwise.
    /// </summary>
    public class SimpleNode
    {
        private readonly List<object> parts = new List<object>();

        private sealed class Reference
        {
            public string Text;
            public string[] Path;
            public bool Quiet;
            public bool Escaped;
        }

        internal static SimpleNode Parse(string text)
        {
            var node = new SimpleNode();
            var literal = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                bool escaped = text[i] == '\\' && i + 1 < text.Length && text[i + 1] == '$';
                int end = i;
                Reference reference = text[i] == '$' || escaped ? ReadReference(text, escaped ? i + 1 : i, out end) : null;
                if (reference == null)
                {
                    literal.Append(text[i++]);
                    continue;
                }
                reference.Escaped = escaped;
                if (literal.Length > 0)
                {
                    node.parts.Add(literal.ToString());
                    literal.Clear();
                }
                node.parts.Add(reference);
                i = end;
            }
            if (literal.Length > 0)
            {
                node.parts.Add(literal.ToString());
            }
            return node;
        }

        /// <summary>A reference starting at the '$' at start, or null when the text there is not one.</summary>
        private static Reference ReadReference(string text, int start, out int end)
        {
            int i = start + 1;
            bool quiet = i < text.Length && text[i] == '!';
            if (quiet) i++;
            bool braced = i < text.Length && text[i] == '{';
            if (braced) i++;
            var path = new List<string>();
            string name = ReadIdentifier(text, ref i);
            while (name != null)
            {
                path.Add(name);
                if (i + 1 >= text.Length || text[i] != '.' || !IsIdentifierStart(text[i + 1]))
                {
                    break;
                }
                i++;
                name = ReadIdentifier(text, ref i);
            }
            end = i;
            if (path.Count == 0 || (braced && (i >= text.Length || text[i] != '}')))
            {
                return null;
            }
            if (braced)
            {
                end = ++i;
            }
            return new Reference { Text = text.Substring(start, end - start), Path = path.ToArray(), Quiet = quiet };
        }

        private static bool IsIdentifierStart(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        private static string ReadIdentifier(string text, ref int i)
        {
            if (i >= text.Length || !IsIdentifierStart(text[i]))
            {
                return null;
            }
            int start = i;
            while (i < text.Length && (IsIdentifierStart(text[i]) || char.IsDigit(text[i]) || text[i] == '_'))
            {
                i++;
            }
            return text.Substring(start, i - start);
        }

        internal void Render(IContext context, TextWriter writer)
        {
            foreach (object part in parts)
            {
                var reference = part as Reference;
                if (reference == null)
                {
                    writer.Write((string)part);
                    continue;
                }
                object value = context.Get(reference.Path[0]);
                for (int i = 1; i < reference.Path.Length && value != null; i++)
                {
                    value = GetMember(value, reference.Path[i]);
                }
                if (reference.Escaped)
                {
                    writer.Write(value != null ? reference.Text : "\\" + reference.Text);
                }
                else if (value != null)
                {
                    writer.Write(Convert.ToString(value, CultureInfo.CurrentCulture));
                }
                else if (!reference.Quiet)
                {
                    writer.Write(reference.Text);
                }
            }
        }

        /// <summary>A dictionary entry, else a property, else a field of that name (exact case first, then any case); null when none.</summary>
        private static object GetMember(object target, string name)
        {
            var dictionary = target as IDictionary;
            if (dictionary != null)
            {
                return dictionary.Contains(name) ? dictionary[name] : null;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            PropertyInfo[] properties = target.GetType().GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0 && p.CanRead).ToArray();
            PropertyInfo property = properties.FirstOrDefault(p => p.Name == name)
                ?? properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (property != null)
            {
                return property.GetValue(target, null);
            }
            FieldInfo[] fields = target.GetType().GetFields(flags);
            FieldInfo field = fields.FirstOrDefault(f => f.Name == name)
                ?? fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            return field != null ? field.GetValue(target) : null;
        }
    }
}
