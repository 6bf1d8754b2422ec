using CalviLor.DataAccess;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;

namespace CalviLor.I18N
{
    public class Configuration
    {
        public class LanguageDefinition
        {
            public string Name { get; protected set; }
            public string Code { get; protected set; }
            public string ImagePath { get; protected set; }
            private Dictionary<string, Context> contexts { get; set; }

            public LanguageDefinition(string name, string code, string imagePath, Dictionary<string, Context> contexts)
            {
                Name = name;
                Code = code;
                ImagePath = imagePath;
                this.contexts = contexts;
            }

            /// <summary>
            /// Returns null for an unknown context name rather than throwing.
            /// </summary>
            public Context GetContext(string name)
            {
                if (contexts.ContainsKey(name))
                {
                    return contexts[name];
                }
                else
                {
                    return null;
                }
            }

            public class Context
            {
                public string Name { get; protected set; }
                public string Field { get; protected set; }

                public Context(string name, string field)
                {
                    Name = name;
                    Field = field;
                }
            }
        }

        private Dictionary<string, LanguageDefinition> languages;
        private string DEFAULT_LANGUAGE_CODE;

        private static string CACHE_KEY = "I18N_CONFIGURATION";

        public static Configuration GetFromCache()
        {
            // Returns null when nothing is cached, including after the cache has evicted or
            // removed the entry, so callers must load and re-add.
            return HttpRuntime.Cache.Get(CACHE_KEY) as Configuration;
        }

        public static void AddToCache(Configuration configuration)
        {
            // Cache.Add does not replace an existing entry, so a configuration already cached
            // under this key stays until removed; the entry never expires and has high priority
            // against eviction.
            HttpRuntime.Cache.Add(CACHE_KEY, configuration, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
        }

        public Configuration()
        {
            languages = new Dictionary<string, LanguageDefinition>();
        }

        public Configuration LoadJson(string json)
        {
            dynamic o = Newtonsoft.Json.Linq.JObject.Parse(json);

            foreach (dynamic language in o.languages)
            {
                var contexts = new Dictionary<string, LanguageDefinition.Context>();

                foreach (dynamic context in language.contexts)
                {
                    // A duplicate context name within one language also makes Add throw, so names
                    // must be unique per language.
                    contexts.Add(context.name.Value, new LanguageDefinition.Context(context.name.Value, context.field.Value));
                }

                // Language codes are the lookup key; a duplicate code in the JSON makes Add throw,
                // leaving earlier languages already added to this instance.
                languages.Add(language.code.Value, new LanguageDefinition(language.name.Value, language.code.Value, language.imagePath.Value, contexts));
            }

            // A missing DEFAULT_LANGUAGE_CODE leaves this null, and GetDefaultLanguage then
            // returns null.
            DEFAULT_LANGUAGE_CODE = o.DEFAULT_LANGUAGE_CODE;

            return this;
        }

        public List<LanguageDefinition> GetLanguages()
        {
            return languages.Values.ToList();
        }

        public LanguageDefinition GetLanguage(string code)
        {
            // Null, empty or whitespace codes return null instead of reaching the dictionary,
            // whose lookup would throw on a null key.
            if (string.IsNullOrWhiteSpace(code))
            {
                return null;
            }

            if (languages.ContainsKey(code))
            {
                return languages[code];
            }
            else
            {
                return null;
            }
        }

        public LanguageDefinition GetDefaultLanguage()
        {
            return GetLanguage(DEFAULT_LANGUAGE_CODE);
        }
    }
}
