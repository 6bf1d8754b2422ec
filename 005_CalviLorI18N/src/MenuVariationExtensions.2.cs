using System;
using System.Reflection;
using CalviLor.DataAccess.Model;

namespace CalviLor.I18N {
    /// <summary>
    /// Reads a variation's description from whichever property the language configuration names for
    /// the "variations" context, so adding a language needs a matching property, not new code.
    /// </summary>
    public static class MenuVariationExtensions {
        private static string CONTEXT_NAME = "variations";
        public static string GetLocalizedDescription(this CalviLor.DataAccess.Model.MenuVariation variation, string languageCode) {
            // Implicitly try the default language
            string value = null;

            // Uses the runtime type, so properties declared on a subclass are also found.
            Type type = variation.GetType();
            PropertyInfo propertyInfo;
            Configuration configuration = Configuration.GetFromCache();
            Configuration.LanguageDefinition language = configuration.GetLanguage(languageCode);
            if(language != null) {
                string propertyName = language.GetContext(CONTEXT_NAME).Field;
                propertyInfo = type.GetProperty(propertyName);
                if(propertyInfo != null) {
                    value = propertyInfo.GetValue(variation, null) as string;
                }
            }

            // Null, empty and whitespace-only values, an unknown language code or a missing
            // property all fall back to the default language's field; the result can still be
            // null.
            if(String.IsNullOrWhiteSpace(value)) {
                string propertyName = configuration.GetDefaultLanguage().GetContext(CONTEXT_NAME).Field;
                propertyInfo = type.GetProperty(propertyName);
                if(propertyInfo != null) {
                    value = propertyInfo.GetValue(variation, null) as string;
                }
            }

            return value;
        }
    }
}
