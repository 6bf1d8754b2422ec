/*
 * Gives a menu category's name in a requested language. It reads, through reflection, the property
 * that the language's "categories" context names. When that yields nothing, it falls back to the
 * default language's property. Language definitions come from the cached Configuration.
 */
using System;
using CalviLor.DataAccess.Model;
using System.Reflection;

namespace CalviLor.I18N
{
    /// <summary>
    /// Same lookup as for dishes and variations, under the "categories" context (field
    /// nomeCategoria or nomeCategoria_Lingua_1..4).
    /// </summary>
    public static class MenuCategoryExtensions
    {
        private static string CONTEXT_NAME = "categories";

        public static string GetLocalizedName(this MenuCategory category, string languageCode)
        {
            string name = null;
            Type categoryType = category.GetType();
            PropertyInfo targetProperty;

            Configuration configuration = Configuration.GetFromCache();
            Configuration.LanguageDefinition language = configuration.GetLanguage(languageCode);
            // When GetLanguage returns null, the lookup goes straight to the default language.
            if (language != null)
            {
                string contextField = language.GetContext(CONTEXT_NAME).Field;
                targetProperty = categoryType.GetProperty(contextField);
                if (targetProperty != null)
                {
                    // If the value is not a string, "as" gives null, which triggers the fallback
                    // just as a missing property does.
                    name = targetProperty.GetValue(category, null) as string;
                }
            }

            // Fallback to the default language.
            if (string.IsNullOrWhiteSpace(name))
            {
                // Empty or whitespace-only text also counts as missing.
                Configuration.LanguageDefinition defaultLanguage = configuration.GetDefaultLanguage();
                string defContextField = defaultLanguage.GetContext(CONTEXT_NAME).Field;
                targetProperty = categoryType.GetProperty(defContextField);
                if (targetProperty != null)
                {
                    name = targetProperty.GetValue(category, null) as string;
                }
            }

            // Null when neither the requested nor the default language gives a property with text.
            return name;
        }
    }
}
