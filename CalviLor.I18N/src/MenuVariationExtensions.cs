/*
 * Resolves a menu variation's description for a language code. The cached configuration maps the
 * "variations" context to a property name, and reflection reads that property from the variation.
 * When the requested language is unknown, or its property is missing or blank, the lookup is
 * repeated with the configured default language.
 */
using System;
using CalviLor.DataAccess.Model;
using System.Reflection;

namespace CalviLor.I18N
{
    public static class MenuVariationExtensions
    {
        private static string CONTEXT_NAME = "variations";

        /// <summary>
        /// Returns null when neither the requested nor the default language's property yields a
        /// string.
        /// </summary>
        public static string GetLocalizedDescription(this MenuVariation variation, string languageCode)
        {
            string desc = null;
            Type variationType = variation.GetType();
            PropertyInfo targetProperty;

            Configuration configuration = Configuration.GetFromCache();
            Configuration.LanguageDefinition language = configuration.GetLanguage(languageCode);
            if (language != null)
            {
                string contextField = language.GetContext(CONTEXT_NAME).Field;
                // A configured field name that matches no property on the runtime type yields null
                // here, and that path is skipped.
                targetProperty = variationType.GetProperty(contextField);
                if (targetProperty != null)
                {
                    // A property whose value is not a string reads as null because of the 'as'
                    // cast.
                    desc = targetProperty.GetValue(variation, null) as string;
                }
            }

            // If the default language is the requested one, this re-reads the same property and
            // gets the same result.
            if (string.IsNullOrWhiteSpace(desc))
            {
                // Fallback to default laguage as default
                Configuration.LanguageDefinition defaultLanguage = configuration.GetDefaultLanguage();
                string defContextField = defaultLanguage.GetContext(CONTEXT_NAME).Field;
                targetProperty = variationType.GetProperty(defContextField);
                if (targetProperty != null) {
                    desc = targetProperty.GetValue(variation, null) as string;
                }
            }

            // When the default language's property is also missing, desc keeps its earlier value,
            // which may be null or whitespace.
            return desc;
        }
    }
}
