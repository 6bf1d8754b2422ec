/*
 * Renders NVelocity templates into strings. InitializeEngine must run first to send engine logging
 * to log4net and load the engine settings. TemplatesPath must also be set, since each relative
 * template path is joined to it. Render copies the model into a Velocity context, gets the parsed
 * template and merges it into a string. Parsed templates are kept in a static cache keyed by full
 * path and shared by all instances.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System;
using System.IO;
using System.Collections.Generic;
using NVelocity;
using NVelocity.Context;
using NVelocity.Runtime;
using NVelocity.Runtime.Parser.Node;
using NVelocity.Runtime.Resource;
using NVelocity.App;
using log4net;
using System.Collections.Concurrent;
using CalviLor.Service.Error;


namespace CalviLor.Service.TemplateEngine
{
    public sealed class TemplateEngine
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TemplateEngine).Name);
        /// <summary>
        /// No entry is ever removed, so a template file changed after its first use is not read
        /// again while the process runs.
        /// </summary>
        private static ConcurrentDictionary<string, Template> templatesCache = new ConcurrentDictionary<string, Template>();
        public string Render(string templatePath, Dictionary<string, object> model)
        {
            string fullPath = Path.Combine(TemplatesPath, templatePath);

            if (log.IsInfoEnabled)
            {
                log.InfoFormat("Rendering template {0}", templatePath);
            }

            VelocityContext context = new VelocityContext();
            // Each model key becomes a template variable of the same name, such as $password.
            foreach (string propertyName in model.Keys)
            {
                context.Put(propertyName, model[propertyName]);
            }

            Template template = GetTemplate(fullPath);

            using (var writer = new StringWriter())
            {
                template.Merge(context, writer);              
                return writer.ToString();
            }
        }

        private Template GetTemplate(string templatePath)
        {
            if (templatesCache.ContainsKey(templatePath))
            {
                if (log.IsInfoEnabled)
                {
                    log.InfoFormat("Template with path {0} has been resolved in cache. Do not need to parse!", templatePath);
                }
                return templatesCache[templatePath];
            }

            StringReader reader = new StringReader(File.ReadAllText(templatePath));

            SimpleNode node = RuntimeSingleton.RuntimeServices.parse(reader, templatePath);
            Template template = new Template();
            template.RuntimeServices = RuntimeSingleton.RuntimeServices;
            template.Data = node;

            template.InitDocument();

            if (log.IsInfoEnabled)
            {
                log.InfoFormat("Template with path {0} has been parsed and cached", templatePath);
            }

            // If another thread cached the same path first, TryAdd leaves that entry in place and
            // this thread still returns its own parsed copy.
            templatesCache.TryAdd(templatePath, template);

            return template;
        }

        public static void InitializeEngine(string configurationFile)
        {
            if (log.IsInfoEnabled)
            {
                log.InfoFormat("Initializing template engine with configuration file path {0}", configurationFile);
            }
            // This is set before Init so the engine logs through log4net from startup.
            Velocity.SetProperty(RuntimeConstants.RUNTIME_LOG_LOGSYSTEM, log);

            Velocity.Init(configurationFile);
        }

        public static string TemplatesPath { get; set; }
    }
}
