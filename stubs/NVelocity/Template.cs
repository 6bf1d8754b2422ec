// Stand-in for NVelocity (not served by any registry): only the members this project calls.
// The context of model values and the template that merges them into its text.
using System;
using System.Collections.Generic;
using System.IO;
using NVelocity.Context;
using NVelocity.Runtime.Parser.Node;

namespace NVelocity.Context
{
    /// <summary>What a merge reads: the value put under a name, or null.</summary>
    public interface IContext
    {
        object Get(string key);
    }
}

namespace NVelocity
{
    /// <summary>The model values a template is merged with, by name (case-sensitive).</summary>
    public class VelocityContext : IContext
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Puts a value under a name and returns the value it replaces, or null.</summary>
        public object Put(string key, object value)
        {
            object previous = Get(key);
            values[key] = value;
            return previous;
        }

        public object Get(string key)
        {
            object value;
            return key != null && values.TryGetValue(key, out value) ? value : null;
        }
    }

    /// <summary>A parsed template; Data holds the SimpleNode that RuntimeServices.parse returned.</summary>
    public class Template : Runtime.Resource.Resource
    {
        /// <summary>Checks that Data holds a parsed template.</summary>
        public void InitDocument()
        {
            if (!(Data is SimpleNode))
            {
                throw new InvalidOperationException("Template.Data must hold the SimpleNode returned by RuntimeServices.parse.");
            }
        }

        /// <summary>Writes the template text with each reference replaced by its value from the context.</summary>
        public void Merge(IContext context, TextWriter writer)
        {
            if (context == null) throw new ArgumentNullException("context");
            if (writer == null) throw new ArgumentNullException("writer");
            InitDocument();
            ((SimpleNode)Data).Render(context, writer);
        }
    }
}

namespace NVelocity.Runtime.Resource
{
    /// <summary>What a loaded template holds: the runtime that parsed it and the parsed data.</summary>
    public abstract class Resource
    {
        public RuntimeInstance RuntimeServices { get; set; }

        public object Data { get; set; }
    }
}
