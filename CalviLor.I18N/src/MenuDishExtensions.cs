/*
 * Looks up a dish's description in a requested language. It asks the cached configuration which
 * dish property holds that language's text for the "dishes" context, then reads that property
 * through reflection. When that gives nothing usable, it repeats the lookup with the default
 * language.
 */
using System;
using CalviLor.DataAccess.Model;
using System.Reflection;

namespace CalviLor.I18N
{
    public static class MenuDishExtensions
    {
        private static string CONTEXT_NAME = "dishes";

        /// <summary>
        /// An unknown languageCode gives a null language, so the method goes straight to the
        /// default language's property.
        /// </summary>
        public static string GetLocalizedDescription(this MenuDish dish, string languageCode)
        {
            string desc = null;
            Type dishType = dish.GetType();
            PropertyInfo targetProperty;

            Configuration configuration = Configuration.GetFromCache();
            Configuration.LanguageDefinition language = configuration.GetLanguage(languageCode);
            if(language != null)
            {
                string contextField = language.GetContext(CONTEXT_NAME).Field;
                // GetProperty searches the runtime type, so a property declared on a subclass of
                // MenuDish is found as well.
                targetProperty = dishType.GetProperty(contextField);
                if (targetProperty != null) {
                    // The 'as' cast turns a non-string property value into null, which then
                    // triggers the fallback below.
                    desc = targetProperty.GetValue(dish, null) as string;
                }
            }

            // Whitespace-only text counts as missing, so a field holding "  " is also replaced by
            // the default language's value.
            if (string.IsNullOrWhiteSpace(desc)) {
                // Fallback to default laguage as default
                Configuration.LanguageDefinition defaultLanguage = configuration.GetDefaultLanguage();
                string defContextField = defaultLanguage.GetContext(CONTEXT_NAME).Field;
                targetProperty = dishType.GetProperty(defContextField);
                if (targetProperty != null)
                {
                    desc = targetProperty.GetValue(dish, null) as string;
                }
            }

            return desc;
        }
    }
}
