/*
 * Holds the i18n language setup read from a JSON document and shares one instance across requests
 * through the ASP.NET runtime cache. LoadJson fills a dictionary of language definitions keyed by
 * code, each carrying its named contexts, and stores the default language code. AddToCache then
 * publishes the instance, and GetFromCache returns it to later callers. Lookups by language code
 * or context name return null when no entry matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using Newtonsoft.Json.Linq;

namespace CalviLor.I18N
{
    public class Configuration
    {
        /// <summary>
        /// AddToCache and GetFromCache both use this key, so they store and read the same cache
        /// entry.
        /// </summary>
        private static String CACHE_KEY = "I18N_CONFIGURATION";

        private Dictionary<String, LanguageDefinition> languages;
        private String defaultLanguageCode;




        public static Configuration GetFromCache()
        {
            // Null when nothing was cached.
            return HttpRuntime.Cache.Get(CACHE_KEY) as Configuration;
            
            

        }


        public static void AddToCache(Configuration configuration)
        {

            // Add never replaces an existing entry, so a second call keeps the first
            // configuration. The entry has no expiry and is never evicted, as the readers have no
            // way to load it again.
            HttpRuntime.Cache.Add(CACHE_KEY, configuration, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
            
        }

        public Configuration()
        {
            languages = new Dictionary<String, LanguageDefinition>();
        }

        /// <summary>
        /// Expects a root object with a languages array and a DEFAULT_LANGUAGE_CODE property. Each
        /// language needs code, name, imagePath and contexts, and each context needs name and
        /// field. A repeated language code or context name makes Dictionary.Add throw, leaving
        /// earlier entries loaded. Returning this allows new Configuration().LoadJson(json).
        /// </summary>
        public Configuration LoadJson(String json)
        {
            dynamic jo = JObject.Parse(json);
            foreach(var lang in jo.languages)
            {
                var contexts = new Dictionary<String, LanguageDefinition.Context>();
                foreach(var context in lang.contexts)
                {
                    contexts.Add(context.name.Value, 
                        new LanguageDefinition.Context(context.name.Value, context.field.Value));
                }
                languages.Add(lang.code.Value,
                    new LanguageDefinition(lang.name.Value, lang.code.Value, lang.imagePath.Value, contexts));
            }
            // If the property is absent this is null, and GetDefaultLanguage then returns null.
            defaultLanguageCode = jo.DEFAULT_LANGUAGE_CODE;
            return this;
        }


        public List<LanguageDefinition> GetLanguages()
        {
            return languages.Values.ToList();
        }

        public LanguageDefinition GetLanguage(String code)
        {
            // ContainsKey throws on a null key, so this check comes first; empty and whitespace
            // codes are also treated as unknown.
            if(String.IsNullOrWhiteSpace(code))
            {
                return null;
            }
            if (languages.ContainsKey(code))
            {
                return languages[code];
            }
            return null;
        }

        public LanguageDefinition GetDefaultLanguage()
        {
            return GetLanguage(defaultLanguageCode);
        }
        
        public class LanguageDefinition
        {
            public String Name { get; protected set; }
            public String Code { get; protected set; }
            public String ImagePath { get; protected set; }

            /// <summary>
            /// Maps context name to Context and keeps the dictionary passed to the constructor.
            /// </summary>
            private Dictionary<String, Context> contexts { get; set; }

            public LanguageDefinition(String name, String code, String imagePath, Dictionary<String, Context> contexts)
            {
                this.Name = name;
                this.Code = code;
                this.ImagePath = imagePath;
                this.contexts = contexts;
            }

            /// <summary>
            /// There is no blank-name check here, so a null name makes ContainsKey throw
            /// ArgumentNullException.
            /// </summary>
            public Context GetContext(String name)
            {
                if (contexts.ContainsKey(name))
                {
                    return contexts[name];
                }
                return null;
            }

            /// <summary>
            /// Pairs a context name with the field value read from the same JSON entry.
            /// </summary>
            public class Context
            {
                public String Name { get; protected set; }
                public string Field { get; protected set; }

                public Context(String name, String field)
                {
                    this.Name = name;
                    this.Field = field;
                }
            }
        
        
        }

        
    }
}
