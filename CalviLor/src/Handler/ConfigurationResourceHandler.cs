/*
 * Serves the client's configuration as a JavaScript response built from two JSON files: the client
 * file `release.json` in the configured configuration folder, and the `configuration/release.json`
 * file of the theme returned by `ResolveTheme`. Each file is read line by line, stripped of
 * comments by `CleanJson`, parsed into a dynamic `JObject`, and has selected keys replaced by
 * strings from `CachedSettingsStore` parsed back to the key's type. The theme lookups also take
 * the theme name. `ProcessRequest` calls the client part first and the theme part second, and
 * writes both global variable assignments in one body.
 */
using CalviLor.Service.Settings;
using CalviLor.Util.Configuration;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace CalviLor.Handler
{
    /// <summary>
    /// Espone i valori di configurazione prelevati dai file di configurazione.
    /// </summary>
    public class ConfigurationResourceHandler : UserAgentAwareHandler, IHttpHandler
    {
        #region IHttpHandler Members

        /// <summary>
        /// Gestisce la richiesta.
        /// </summary>
        /// <param name="context">Contesto della chiamata.</param>
        public void ProcessRequest(HttpContext context)
        {
            // The client block and the theme block each end in ";", so joining them with no
            // separator still gives two complete script statements.
            StringBuilder output = new StringBuilder();
            output.Append(GetClientConfiguration());
            output.Append(GetThemeConfiguration());

            HttpResponse response = context.Response;
            // The body is script source, so the response is labelled as JavaScript rather than
            // JSON.
            response.ContentType = "text/javascript";
            response.Write(output.ToString());
            // Any exception thrown by the two builders reaches this method before anything is
            // written, so a partial script is never sent.
            response.Flush();
        }

        /// <summary>
        /// Determina se questa istanza può essere riutilizzata da altre richieste.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // Returning false tells ASP.NET not to keep this instance for later requests.
                return false;
            }
        }

        #endregion // IHttpHandler Members

        /// <summary>
        /// Restituisce i valori di configurazione del client.
        /// </summary>
        /// <returns>Valori di configurazione del client</returns>
        private String GetClientConfiguration()
        {
            // The configured folder is mapped to a physical path first, and only then is the file
            // name appended.
            String filePath = Path.Combine(new[]
            {
                HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["configurationFolder"]),
                "release.json"
            });

            // A missing or unreadable file throws here, and the exception leaves `ProcessRequest`
            // uncaught.
            string[] jsonRows = File.ReadAllLines(filePath);

            // `CleanJson` overwrites the entries of `jsonRows` as it goes, then returns the joined
            // text.
            string clientConfig = CleanJson(jsonRows);
            dynamic config = null;

            // A parse failure is rethrown, so malformed JSON fails the whole request.
            try
            {
                config = JObject.Parse(clientConfig);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Each key follows the same pattern. The file value is converted to a typed local, its
            // string form is passed to `GetSettingValue` together with the setting key, and the
            // returned string is parsed back. For example, a file value of 30000 for
            // `ajax_requestTimeout` is passed as "30000", and a returned "45000" becomes 45000. A
            // non-numeric result makes `int.Parse` throw.
            string currencyConfig = config.currency;
            config.currency = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_SIMBOLO_VALUTA, currencyConfig);
            string localeConfig = config.language;
            config.language = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LINGUA_PREDEFINITA, localeConfig);
            int requestTimeoutConfig = config.ajax_requestTimeout;
            config.ajax_requestTimeout = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_TIMEOUT_RICHIESTE, requestTimeoutConfig.ToString()));
            bool showTemporaryOrderRetrievalButtonConfig = config.showTemporaryOrderRetrievalButton;
            // `bool.ToString` yields "True" or "False", and `bool.Parse` accepts either case. Any
            // other returned text throws `FormatException`.
            config.showTemporaryOrderRetrievalButton = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_ORDINI_CLIENTE_VISUALIZZA_PULSANTE_PER_RECUPERO, showTemporaryOrderRetrievalButtonConfig.ToString()));
            int defaultTurnConfig = config.defaultTurn;
            config.defaultTurn = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_TURNO_PREDEFINITO, defaultTurnConfig.ToString()));
            bool printOrderDirectlyOnPrintClickConfig = config.printOrderDirectlyOnPrintClick;
            config.printOrderDirectlyOnPrintClick = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_IMMEDIATA_COMANDA, printOrderDirectlyOnPrintClickConfig.ToString()));
            bool printOrderNoWaitPrintServerConfig = config.printOrderNoWaitPrintServer;
            config.printOrderNoWaitPrintServer = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_SENZA_RISPOSTA_PRINT_SERVER, printOrderNoWaitPrintServerConfig.ToString()));
            int tableStatusRefreshIntervalConfig = config.tableStatusRefreshInterval;
            config.tableStatusRefreshInterval = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_INTERVALLO_TEMPORALE_AGGIORNAMENTO_STATO_TAVOLI, tableStatusRefreshIntervalConfig.ToString()));
            int printMessageCheckPollingIntervalConfig = config.print_message_check_polling_interval;
            config.print_message_check_polling_interval = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_INTERVALLO_TEMPORALE_TENTATIVI_VERIFICA_ESITO, printMessageCheckPollingIntervalConfig.ToString()));
            int printMessageCheckPollingTriesConfig = config.print_message_check_polling_tries;
            config.print_message_check_polling_tries = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_NUMERO_TENTATIVI_VERIFICA_ESITO, printMessageCheckPollingTriesConfig.ToString()));
            bool audioNotificationEnabledConfig = config.audioNotificationEnabled;
            config.audioNotificationEnabled = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_NOTIFICHE_AUDIO_ATTIVE, audioNotificationEnabledConfig.ToString()));
            bool showDishNotesInDishMenuConfig = config.showDishNotesInDishMenu;
            config.showDishNotesInDishMenu = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_PIETANZE_VISUALIZZA_NOTE, showDishNotesInDishMenuConfig.ToString()));
            bool showOrderTotalConfig = config.showOrderTotal;
            config.showOrderTotal = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_VISUALIZZA_TOTALE, showOrderTotalConfig.ToString()));
            // The setting says both numbers are required, the key that one is enough.
            bool userCouldProvideAtLeastOneTelephonicContactConfig = config.userCouldProvideAtLeastOneTelephonicContact;
            // The value is inverted both ways. With true in the file, "False" is passed. A
            // returned "False" parses to false and is negated to true. A returned "True" makes the
            // key false.
            config.userCouldProvideAtLeastOneTelephonicContact = !bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_REGISTRAZIONE_OBBLIGATORI_DUE_NUMERI_TELEFONO, (!userCouldProvideAtLeastOneTelephonicContactConfig).ToString()));
            bool ensureUserIsHumanConfig = config.ensureUserIsHuman;
            config.ensureUserIsHuman = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_E_CLIENT_REGISTRAZIONE_UTENTE_USA_CAPTCHA, ensureUserIsHumanConfig.ToString()));

            // `JObject.ToString` produces indented JSON, which is assigned to the global
            // `MyOrderConfiguration`.
            return "var MyOrderConfiguration = " + config.ToString() + ";";
        }

        /// <summary>
        /// Restituisce i valori di configurazione relativi al tema utilizzato.
        /// </summary>
        /// <returns>Valori di configurazione relativi al tema utilizzato</returns>
        private String GetThemeConfiguration()
        {
            // The theme name picks the folder to read and is also passed to each setting lookup
            // below, so overrides can differ per theme.
            string themeName = ResolveTheme();
            // Unlike the client path, the parts are combined first and the whole relative path is
            // mapped at once.
            var filePath = HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], themeName, "configuration/release.json"));

            string[] jsonRows = File.ReadAllLines(filePath);

            string themeConfig = CleanJson(jsonRows);
            dynamic config = null;

            try
            {
                // As with the client file, invalid theme JSON fails the request.
                config = JObject.Parse(themeConfig);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                string deviceConfig = config.device_type;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            bool showImagesInOrderListConfig = config.showImagesInOrderList;
            // This overload takes the theme name between the setting key and the string form of
            // the file value.
            config.showImagesInOrderList = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, themeName, showImagesInOrderListConfig.ToString()));
            bool showImagesInVariationGridConfig = config.showImagesInVariationGrid;
            config.showImagesInVariationGrid = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, themeName, showImagesInVariationGridConfig.ToString()));
            bool showImagesInCategoryListConfig = config.showImagesInCategoryList;
            config.showImagesInCategoryList = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, themeName, showImagesInCategoryListConfig.ToString()));
            bool showImagesInDishGridConfig = config.showImagesInDishGrid;
            config.showImagesInDishGrid = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, themeName, showImagesInDishGridConfig.ToString()));
            int tablesGridColumns = config.roomPage_tablesGridColumns;
            // Column counts must come back as integer text, or `int.Parse` throws.
            config.roomPage_tablesGridColumns = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE, themeName, tablesGridColumns.ToString()));
            int dishesGridColumns = config.orderPage_dishGridColumns;
            config.orderPage_dishGridColumns = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_NUMERO_COLONNE, themeName, dishesGridColumns.ToString()));
            int variationsGridColumns = config.variationPage_variationGridColumns;
            config.variationPage_variationGridColumns = int.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_NUMERO_COLONNE, themeName, variationsGridColumns.ToString()));
            bool showDishesFilterConfig = config.showDishesFilter;
            config.showDishesFilter = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_RICERCA_TESTUALE_ATTIVA, themeName, showDishesFilterConfig.ToString()));
            bool showVariationsFilterConfig = config.showVariationsFilter;
            config.showVariationsFilter = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_RICERCA_TESTUALE_ATTIVA, themeName, showVariationsFilterConfig.ToString()));
            bool searchForDishesInAllCategoriesConfig = config.searchForDishesInAllCategories;
            config.searchForDishesInAllCategories = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_SEARCH_IN_ALL_CATEGORIES, themeName, searchForDishesInAllCategoriesConfig.ToString()));

            // The theme values are assigned to a separate global, `MyOrderThemeConfiguration`,
            // after the client one.
            return "var MyOrderThemeConfiguration = " + config.ToString() + ";";
        }

        /// <summary>
        /// Pulisce il json da eventuali commenti o spazi.
        /// </summary>
        /// <param name="jsonRows">Righe del file json</param>
        /// <returns>Json ripulito dai commenti</returns>
        private string CleanJson(string[] jsonRows)
        {
            // The method strips comments line by line, and `isInCommentBlock` carries an open
            // block comment from one row to the next.
            string cleanJsonString = string.Empty;
            bool isInCommentBlock = false;
            // Each row goes through three steps in order: close a pending block comment, cut a
            // line comment, then handle a new block comment.
            for (int i = 0; i < jsonRows.Count(); i++)
            {
                string currentJsonRow = jsonRows[i];
                if (isInCommentBlock)
                {
                    if (currentJsonRow.Contains("*/"))
                    {
                        currentJsonRow = currentJsonRow.Substring(currentJsonRow.IndexOf("*/") + 2);
                        isInCommentBlock = false;
                    }
                    else
                    {
                        currentJsonRow = string.Empty;
                    }
                }
                if (currentJsonRow.Contains("//"))
                {
                    if (currentJsonRow.Substring(0, currentJsonRow.IndexOf("//")).Count(c => '"'.Equals(c)) % 2 == 0)
                    {
                        if (currentJsonRow.Substring(0, currentJsonRow.IndexOf("//")).Count(c => '\''.Equals(c)) % 2 == 0)
                        {
                            currentJsonRow = currentJsonRow.Substring(0, currentJsonRow.IndexOf("//"));
                        }
                    }
                }
                if (currentJsonRow.Contains("/*"))
                {
                    if (currentJsonRow.Contains("*/") && currentJsonRow.IndexOf("*/") > currentJsonRow.IndexOf("/*"))
                    {
                        currentJsonRow = currentJsonRow.Substring(0, currentJsonRow.IndexOf("/*")) + currentJsonRow.Substring(currentJsonRow.IndexOf("*/") + 2);
                    }
                    else
                    {
                        // Without a close on this row, the rest of the row is cut and the
                        // following rows are treated as comment.
                        currentJsonRow = currentJsonRow.Substring(0, currentJsonRow.IndexOf("/*"));
                        isInCommentBlock = true;
                    }
                }
                // The cleaned row replaces the original in the caller's array.
                jsonRows[i] = currentJsonRow;
            }
            // Rows are rejoined with the platform newline, so a row blanked by the comment
            // handling leaves only an empty line.
            cleanJsonString = string.Join(Environment.NewLine, jsonRows);
            // Text before the first "{" and after the last "}" is discarded, such as a leading
            // variable assignment. If no "{" is present, `IndexOf` returns -1 and `Substring`
            // throws `ArgumentOutOfRangeException`.
            cleanJsonString = cleanJsonString.Substring(cleanJsonString.IndexOf("{"));
            cleanJsonString = cleanJsonString.Substring(0, cleanJsonString.LastIndexOf("}") + 1);
            return cleanJsonString;
        }
    }
}
