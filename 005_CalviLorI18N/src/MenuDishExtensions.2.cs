using System;
using System.Reflection;
using CalviLor.DataAccess.Model;

namespace CalviLor.I18N {
    /// <summary>
    /// Same lookup as for variations, but under the "dishes" context.
    /// </summary>
    public static class MenuDishExtensions {
        private static string CONTEXT_NAME = "dishes";
        public static string GetLocalizedDescription(this CalviLor.DataAccess.Model.MenuDish dish, string languageCode) {
            // Implicitly try the default language
            string value = null;

            // A null dish throws here, before any configuration is read.
            Type type = dish.GetType();
            PropertyInfo propertyInfo;
            Configuration configuration = Configuration.GetFromCache();
            Configuration.LanguageDefinition language = configuration.GetLanguage(languageCode);
            if(language != null) {
                string propertyName = language.GetContext(CONTEXT_NAME).Field;
                propertyInfo = type.GetProperty(propertyName);
                if(propertyInfo != null) {
                    value = propertyInfo.GetValue(dish, null) as string;
                }
            }

            // A blank translation counts as missing, so the default language's text is returned
            // instead.
            if(String.IsNullOrWhiteSpace(value)) {
                string propertyName = configuration.GetDefaultLanguage().GetContext(CONTEXT_NAME).Field;
                propertyInfo = type.GetProperty(propertyName);
                if(propertyInfo != null) {
                    value = propertyInfo.GetValue(dish, null) as string;
                }
            }

            return value;
        }
    }
}
