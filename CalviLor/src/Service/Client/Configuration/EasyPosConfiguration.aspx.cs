#pragma warning disable 1591

namespace CalviLor.Service.Client.Configuration
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Newtonsoft.Json.Linq;
    using DataAccess;
    using System.Data;
    using System.Data.SqlClient;
    using CalviLor.Service;
    using CalviLor.Service.Settings;
    using CalviLor.Util.Configuration;
    
    /// <summary>
    /// Vista di amministrazione per le impostazioni del client
    /// </summary>
    public partial class EasyPosConfiguration : System.Web.UI.Page
    {
        /// <summary>
        /// Gestisce l'azione di avvenuto caricamento della vista
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Argomenti dell'evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Settings are loaded only on the first GET. Page_Load runs before the click handlers,
            // so reloading on postback would overwrite the values the manager just posted before
            // btnSalva_Click reads them.
            if (!IsPostBack)
            {
                // This needs the three release.json files to exist: the client one and one per
                // theme. A missing file or folder makes ReadAllLines throw, and the page does not
                // render.
                LoadConfigurationSettings();
            }
        }

        /// <summary>
        /// Carica le impostazioni di configurazione predefinite ed applica le impostazioni salvate nel database
        /// </summary>
        private void LoadConfigurationSettings()
        {
            // LEGGO E CARICO IL VALORE DELLE IMPOSTAZIONI BASE  //
            
            // valore predefinito per il simbolo di valuta utilizzato
            var jsonOutput = File.ReadAllLines(Path.Combine(Path.Combine(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["configurationFolder"])),
                                                                     "release.json"));

            // tolgo ogni commento
            var cleanedJson = CleanJson(jsonOutput);

            // oggeto deserializzato
            dynamic deserializedJson = null;

            // tento il parsing dell'oggetto JSON
            try
            {
                // CleanJson has already cut the text from the first "{" to the last "}", so a file
                // that wraps the object in script such as "var x = { ... };" still parses. A file
                // with no "{" throws inside CleanJson before this point is reached.
                deserializedJson = JObject.Parse(cleanedJson);
            }
            catch (Exception ex)
            {
                // A parse failure is not handled here. It propagates, and the page load aborts.
                throw ex;
            }

            // effettuo l'accesso all'impostazione
            string currencySymbol = deserializedJson.currency;

            // carico il valore di configurazione simbolo di valuta
            txtCurrencySymbol.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_SIMBOLO_VALUTA, currencySymbol);

            // imposto il valore predefinito lingua
            string defaultLanguage = deserializedJson.language;
            
            // carico il valore di configurazione lingua
            txtDefaultLanguage.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LINGUA_PREDEFINITA, defaultLanguage);

            // The JSON values are read through dynamic. If a key is missing, the value is null and
            // the conversion to int or bool fails at runtime. The same holds for every typed read
            // below.
            int defaultRequestTimeout = deserializedJson.ajax_requestTimeout;

            // carico il valore di configurazione per il timeout di una richiesta al server
            txtClientRequestTimeout.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_TIMEOUT_RICHIESTE, defaultRequestTimeout.ToString());

            // The JSON default is turned into text with ToString(), giving "True" or "False". That
            // text is the fallback when no stored value exists.
            bool showTemporaryOrderRetrievalButton = deserializedJson.showTemporaryOrderRetrievalButton;
            // Stored flags are written by btnSalva_Click as Checked.ToString(), so they read back
            // as "True" or "False". bool.Parse ignores case but throws on any other text, such as
            // an empty string.
            chkEnableCustomerOrders.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_ORDINI_CLIENTE_VISUALIZZA_PULSANTE_PER_RECUPERO, showTemporaryOrderRetrievalButton.ToString()));



            // LEGGO E CARICO IL VALORE DELLE IMPOSTAZIONI GENERALI  //

            // carico il valore predefinito globale valore di turno
            int defaultTurn = deserializedJson.defaultTurn;
            // carico il valore di configurazione turno predefinito
            txtDefaultTurn.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_TURNO_PREDEFINITO, defaultTurn.ToString());

            // carico il valore predefinito per la stampa diretta  
            bool printOrderDirectlyOnPrintClick = deserializedJson.printOrderDirectlyOnPrintClick;
            // carico il valore di configurazione per la stampa diretta
            chkPrintDirectlyOnPrintButtonClick.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_IMMEDIATA_COMANDA, printOrderDirectlyOnPrintClick.ToString()));

            // carico il valore predefinito per la stampa senza attendere risposta dal Print Server
            bool printOrderNoWaitPrintServer = deserializedJson.printOrderNoWaitPrintServer;
            // carico il valore di configurazione per la stampa priva di attesa risposta flsl Print Server
            chkPrintDontWaitPrintServerResponseClick.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_SENZA_RISPOSTA_PRINT_SERVER, printOrderNoWaitPrintServer.ToString()));

            // carico il valore preimpostato per l'intervallo temporale per l'aggiornamento automatico dello stato dei tavoli
            int tableStatusRefreshInterval = deserializedJson.tableStatusRefreshInterval;
            // carico il valori di configurazione per l'intervallo temporale per l'aggiornamento automatico dello stato dei tavoli
            txtTableStatusUpdateInterval.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_INTERVALLO_TEMPORALE_AGGIORNAMENTO_STATO_TAVOLI, tableStatusRefreshInterval.ToString());

            // carico il valore predefinito per l'intervallo temporale tra le verifiche di esito comanda
            int print_message_check_polling_interval = deserializedJson.print_message_check_polling_interval;
            // carico il valori di configurazione per l'intervallo temporale tra le verifiche di esito comanda 
            txtPrintOutcomeCheckInterval.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_INTERVALLO_TEMPORALE_TENTATIVI_VERIFICA_ESITO, print_message_check_polling_interval.ToString());

            // carico il valore predefinito per il numero massimo di tentativi di verifica esito comanda 
            int print_message_check_polling_tries = deserializedJson.print_message_check_polling_tries;
            // carico il valore di configurazione per il numero massimo di tentativi di verifica esito comanda
            txtPrintOutcomeCheckMaxAttempt.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_STAMPA_NUMERO_TENTATIVI_VERIFICA_ESITO, print_message_check_polling_tries.ToString());
            
            // carico il valore predefinito del flag per l'abilitazione delle notifiche audio
            bool audioNotificationEnabled = deserializedJson.audioNotificationEnabled;
            // carico il valore di configurazione per l'abilitazione delle notifiche audio
            chkAudioNotificationEnabled.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_NOTIFICHE_AUDIO_ATTIVE, audioNotificationEnabled.ToString()));



            // LEGGO E CARICO IL VALORE DELLE IMPOSTAZIONI STANDARD  //
            
            // carico il valore preimpostato per il colore di stampa del totale dell'ordine
            string printOrderTotalFontColor = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE, "#FFFFFF");
            // associo tale valore al controllo ed al suo sfondo
            txtOrderAmountFontColor.Value = printOrderTotalFontColor;
            // The background takes the chosen colour as a live preview. For example, the fallback
            // "#FFFFFF" shows a white box.
            txtOrderAmountFontColor.Style.Add("background-color", printOrderTotalFontColor);

            // carico il valore preimpostato per la dimensione del carattere nella griglia dei tavoli
            string tableNameFontSize = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_DIMENSIONE_CARATTERE_NOME_TAVOLO, "17px");
            // associo tale valore al controllo
            txtTableNameFontSize.Value = tableNameFontSize;
            // The field's own font size is set to the stored value, so "17px" displays at 17
            // pixels as a preview.
            txtTableNameFontSize.Style.Add("font-size", tableNameFontSize);

            // carico il valore preimpostato per il colore carattere nel riquadro tavolo nella griglia dei tavoli
            string tableNameFontColor = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_COLORE_CARATTERE_NOME_TAVOLO, "#FFFFFF");
            // associo tale valore al controllo
            txtTableNameFontColor.Value = tableNameFontColor;
            // The preview works the same way as the order total colour: the box background shows
            // the table name colour.
            txtTableNameFontColor.Style.Add("background-color", tableNameFontColor);



            // LEGGO E CARICO IL VALORE DELLE IMPOSTAZIONI ISTRUZIONI DI LAVORO STANDARD  //
            var jsonOutputStandard = File.ReadAllLines(System.Web.HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], "default",
                                                                     "configuration/release.json")));

            // tolgo ogni commento
            var cleanedJsonStandard = CleanJson(jsonOutputStandard);

            // oggeto deserializzato
            dynamic deserializedJsonStandard = null;

            // tento il parsing dell'oggetto JSON
            try
            {
                // This is the standard theme's file, under themesFolder/default/configuration. The
                // theme name "default" is the same key passed to GetSettingValue and
                // SetSettingValue for every standard setting.
                deserializedJsonStandard = JObject.Parse(cleanedJsonStandard);
            }
            catch (Exception ex)
            {
                // As with the client file, a parse failure propagates and aborts the page load.
                throw ex;
            }

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella fase si revisione dell'ordine
            bool showImagesInOrderReview = deserializedJsonStandard.showImagesInOrderList;
            // carico il valore di configurazione per la visualizzazione delle immagini nella fase si revisione dell'ordine
            chkShowImagesInOrderReview_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default", showImagesInOrderReview.ToString()));
            
            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella griglia delle pietanze
            bool showImagesInDishGrid = deserializedJsonStandard.showImagesInDishGrid;
            // carico il valore di configurazione per la visualizzazione delle immagini nella griglia delle pietanze
            chkShowImagesInDishesGrid_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default", showImagesInDishGrid.ToString()));

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella griglia delle variazioni
            bool showImagesInVariationGrid = deserializedJsonStandard.showImagesInVariationGrid;
            // carico il valore di configurazione per la visualizzazione delle immagini nella griglia delle variazioni
            chkShowImagesInVariationsGrid_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default", showImagesInVariationGrid.ToString()));

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella lista delle categorie
            bool showImagesInCategoryList = deserializedJsonStandard.showImagesInCategoryList;
            // carico il valore di configurazione per la visualizzazione delle immagini nella lista delle categorie
            chkShowImagesInCategoriesList_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default", showImagesInCategoryList.ToString()));

            // carico il valore di default globale per il numero di colonne nella griglia tavoli
            int tablesGridColumns = deserializedJsonStandard.roomPage_tablesGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia dei tavoli
            txtTablesGridColumnsNumber_Standard.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE, "default", tablesGridColumns.ToString());
            
            // carico il valore di default globale per il numero di colonne nella griglia delle pietanze
            int dishesGridColumns = deserializedJsonStandard.orderPage_dishGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia delle pietanze
            txtDishesGridColumnsNumber_Standard.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_NUMERO_COLONNE, "default", dishesGridColumns.ToString());
            
            // carico il valore di default globale per il numero di colonne nella griglia delle variazioni
            int variationsGridColumns = deserializedJsonStandard.variationPage_variationGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia delle variazioni
            txtVariationsGridColumnsNumber_Standard.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_NUMERO_COLONNE, "default", variationsGridColumns.ToString());

            // carico il valore di default globale per la visualizzazione della barra del filtro di ricerca nella griglia delle pietanze
            bool showFilterInDishesGrid = deserializedJsonStandard.showDishesFilter;
            // carico il valore di configurazione per la visualizzazione della barra del filtro di ricerca nella griglia delle pietanze
            chkShowFilterInDishesGrid_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_RICERCA_TESTUALE_ATTIVA, "default", showFilterInDishesGrid.ToString()));

            // carico il valore di default globale per la visualizzazione della barra del filtro di ricerca nella griglia delle variazioni
            bool showFilterInVariationsGrid = deserializedJsonStandard.showVariationsFilter;
            // carico il valore di configurazione per la visualizzazione della barra del filtro di ricerca nella griglia delle variazioni
            chkShowFilterInVariationsGrid_Standard.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_RICERCA_TESTUALE_ATTIVA, "default", showFilterInVariationsGrid.ToString()));

            // carico il valore predefinito globale valore del flag sulla possibilità da parte del cliente della ricerca pietanze nell'intero menù
            bool searchInAllCategories = deserializedJsonStandard.searchForDishesInAllCategories;
            // carico il valore di configurazione per la possibilità da parte del cliente della ricerca pietanze nell'intero menù
            chkShowGlobalDishSearchButton_Standard0.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_SEARCH_IN_ALL_CATEGORIES, "default", searchInAllCategories.ToString()));



            // LEGGO E CARICO IL VALORE DELLE IMPOSTAZIONI ISTRUZIONI DI LAVORO IPHONE   //
            var jsonOutputIPhone = File.ReadAllLines(System.Web.HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], "default_iphone",
                                                                     "configuration/release.json")));

            // tolgo ogni commento
            var cleanedJsonIPhone = CleanJson(jsonOutputIPhone);

            // oggeto deserializzato
            dynamic deserializedJsonIPhone = null;

            // tento il parsing dell'oggetto JSON
            try
            {
                // This is the mobile theme's file, under themesFolder/default_iphone.
                // "default_iphone" is the key used for every mobile setting and in the mobile logo
                // key.
                deserializedJsonIPhone = JObject.Parse(cleanedJsonIPhone);
            }
            catch (Exception ex)
            {
                // A parse failure propagates and aborts the page load.
                throw ex;
            }

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella fase si revisione dell'ordine
            bool showImagesInOrderReviewMobile = deserializedJsonIPhone.showImagesInOrderList;
            // carico il valore di configurazione per la visualizzazione delle immagini nella fase si revisione dell'ordine
            chkShowImagesInOrderReview_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInOrderReviewMobile.ToString()));

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella griglia delle pietanze
            bool showImagesInDishGridMobile = deserializedJsonIPhone.showImagesInDishGrid;
            // carico il valore di configurazione per la visualizzazione delle immagini nella griglia delle pietanze
            chkShowImagesInDishesGrid_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInDishGridMobile.ToString()));

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella griglia delle variazioni
            bool showImagesInVariationGridMobile = deserializedJsonIPhone.showImagesInVariationGrid;
            // carico il valore di configurazione per la visualizzazione delle immagini nella griglia delle variazioni
            chkShowImagesInVariationsGrid_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInVariationGridMobile.ToString()));

            // carico il valore predefinito globale valore del flag sulla visualizzazione delle immagini nella lista delle categorie
            bool showImagesInCategoryListMobile = deserializedJsonIPhone.showImagesInCategoryList;
            // carico il valore di configurazione per la visualizzazione delle immagini nella lista delle categorie
            chkShowImagesInCategoriesList_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInCategoryListMobile.ToString()));

            // carico il valore di default globale per il numero di colonne nella griglia tavoli
            int tablesGridColumnsMobile = deserializedJsonIPhone.roomPage_tablesGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia dei tavoli
            txtTablesGridColumnsNumber_Mobile.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE, "default_iphone", tablesGridColumnsMobile.ToString());
            
            // carico il valore di default globale per il numero di colonne nella griglia delle pietanze
            int dishesGridColumnsMobile = deserializedJsonIPhone.orderPage_dishGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia delle pietanze
            txtDishesGridColumnsNumber_Mobile.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_NUMERO_COLONNE, "default_iphone", dishesGridColumnsMobile.ToString());
            
            // carico il valore di default globale per il numero di colonne nella griglia delle variazioni
            int variationsGridColumnsMobile = deserializedJsonIPhone.variationPage_variationGridColumns;
            // carico il valore di configurazione per il numero di colonne della griglia delle variazioni
            txtVariationsGridColumnsNumber_Mobile.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_NUMERO_COLONNE, "default_iphone", variationsGridColumnsMobile.ToString());

            // carico il valore di default globale per la visualizzazione della barra del filtro di ricerca nella griglia delle pietanze
            bool showFilterInDishesGridMobile = deserializedJsonIPhone.showDishesFilter;
            // carico il valore di configurazione per la visualizzazione della barra del filtro di ricerca nella griglia delle pietanze
            chkShowFilterInDishesGrid_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_RICERCA_TESTUALE_ATTIVA, "default_iphone", showFilterInDishesGridMobile.ToString()));

            // carico il valore di default globale per la visualizzazione della barra del filtro di ricerca nella griglia delle variazioni
            bool showFilterInVariationsGridMobile = deserializedJsonIPhone.showVariationsFilter;
            // carico il valore di configurazione per la visualizzazione della barra del filtro di ricerca nella griglia delle variazioni
            chkShowFilterInVariationsGrid_Mobile.Checked = bool.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_RICERCA_TESTUALE_ATTIVA, "default_iphone", showFilterInVariationsGridMobile.ToString()));
        }

        /// <summary>
        /// Restituisce l'oggetto JSON senza commenti
        /// </summary>
        /// <param name="jsonRows">Righe di codice JSON di partenza</param>
        /// <returns>La stringa che identifica il JSON ripulito</returns>
        private string CleanJson(string [] jsonRows)
        {
            // costruisco la stringa da restituire
            string output = string.Empty;

            // booleano di supporto per gestire i commenti di blocco distribuiti su più righe
            bool openComment = false;

            // ciclo sull'array raccogliendo le righe, tolgo eventuali commenti di linea
            for (int i = 0; i < jsonRows.Count(); i++)
            {
                // carico la riga in oggetto
                var row = jsonRows[i];

                // se apertura commento attiva
                if (openComment)
                {
                    // cerco la fine del commento
                    if (row.Contains("*/"))
                    {
                        // tolgo la prima parte della riga commenata
                        row = row.Substring(row.IndexOf("*/") + 2);
                        // segnalo la chiusura del commento
                        openComment = false;
                    }
                    // in alternativa ignoro la riga corrente, tutta di commento
                    else
                    {
                        row = string.Empty;
                    }
                }
            
                // verifico se la riga contiene dei commenti di linea
                if (row.Contains("//"))
                {
                    // elimino il commento solo se non si trova all'interno di un testo racchiuso tra doppie quote
                    if (row.Substring(0, row.IndexOf("//")).Count(c => '"'.Equals(c)) % 2 == 0)
                    {
                        // stessa cosa per il testo racchiuso tra single quote
                        if (row.Substring(0, row.IndexOf("//")).Count(c => '\''.Equals(c)) % 2 == 0)
                        {
                            // elimino il testo che inizia col commento di linea
                            row = row.Substring(0, row.IndexOf("//"));
                        }
                    }
                }

                // verifico se la riga contiene dei commenti di blocco
                if (row.Contains("/*"))
                {
                    // caso in cui il commento è aperto e chiuso nella stessa riga
                    if (row.Contains("*/") && row.IndexOf("*/") > row.IndexOf("/*"))
                    {
                        // elimino il commento restituendo il blocco eventualmente prima dei caratteri di commento, e la restante parte
                        // dopo la chiusura del commento
                        row = row.Substring(0, row.IndexOf("/*")) + row.Substring(row.IndexOf("*/") + 2);
                    }
                    else
                    {
                        // caso in cui chiusura non presente nella riga o presente prima dell'apertura

                        // estraggo la parte iniziale della riga eliminando la parte finale del commento
                        row = row.Substring(0, row.IndexOf("/*"));

                        // indico al ciclo successivo la presenza di commento aperto sino alla riga successiva, e quindi da eliminare completamente
                        openComment = true;
                    }
                }

                // risalvo la riga pulita
                jsonRows[i] = row;
            }

            // ricostruisco la stringa eliminando i commenti, individuati da commenti aperti con // (linea), o con /**/ (commento di blocco)
            output = string.Join(Environment.NewLine, jsonRows);

            // elimino tutto ciò che c'è prima della parte iniziale della configurazione, escludendo le eventuali altre definizioni JS
            output = output.Substring(output.IndexOf("{"));

            // elimino eventuale porzione finale di codice JS non di configurazione
            output = output.Substring(0, output.LastIndexOf("}") + 1);

            // ritorno il json ripulito dai commenti
            return output;
        }

        /// <summary>
        /// Salva le impostazioni
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Argomenti dell'evento</param>
        protected void btnSalva_Click(object sender, EventArgs e)
        {
            // salvo le impostazioni di configurazione
            
            // COMUNI
            // salvo il simbolo di valuta utilizzato
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_SIMBOLO_VALUTA, txtCurrencySymbol.Value);

            // salvo la lingua predefinita utilizzata per il client
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LINGUA_PREDEFINITA, txtDefaultLanguage.Value);

            // salvo il timeout predefinito per richieste al server
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_TIMEOUT_RICHIESTE, txtClientRequestTimeout.Value);

            // salvo il flag per la pagina di recupero degli ordini temporanei
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_ORDINI_CLIENTE_VISUALIZZA_PULSANTE_PER_RECUPERO, chkEnableCustomerOrders.Checked.ToString());

            // IMPOSTAZIONI GENERALI
            // salvo l'impostazione di turno globale predefinito
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_TURNO_PREDEFINITO, txtDefaultTurn.Value);

            // salvo il flag per la stampa istantanea della comanda
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_IMMEDIATA_COMANDA, chkPrintDirectlyOnPrintButtonClick.Checked.ToString());

            // salvo il flag per la stampa senza risposta dal Print Server
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_STAMPA_STAMPA_SENZA_RISPOSTA_PRINT_SERVER, chkPrintDontWaitPrintServerResponseClick.Checked.ToString());

            // salvo l'impostazione relativa all'intervallo temporale per l'aggiornamento automatico dello stato dei tavoli
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_INTERVALLO_TEMPORALE_AGGIORNAMENTO_STATO_TAVOLI, txtTableStatusUpdateInterval.Value);

            // salvo l'impostazione relativa al tempo tra le verifiche di esito comanda
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_STAMPA_INTERVALLO_TEMPORALE_TENTATIVI_VERIFICA_ESITO, txtPrintOutcomeCheckInterval.Value);
            
            // salvo l'impostazione relativa al numero massimo di tentativi per la verifica esito comanda
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_STAMPA_NUMERO_TENTATIVI_VERIFICA_ESITO, txtPrintOutcomeCheckMaxAttempt.Value);

            // salvo il flag per l'abilitazione delle notifiche audio
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_NOTIFICHE_AUDIO_ATTIVE, chkAudioNotificationEnabled.Checked.ToString());

            // salvo il flag sulla visualizzazione della vista di ricerca pietanze nell'intero menù
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_SEARCH_IN_ALL_CATEGORIES, "default", chkShowGlobalDishSearchButton_Standard0.Checked.ToString());

            // IMPOSTAZIONI DEFAULT
            // salvo il colore di stampa del carattere del totale dell'ordine
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE, txtOrderAmountFontColor.Value);

            // salvo la dimensione del carattere nella griglia dei tavoli
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_DIMENSIONE_CARATTERE_NOME_TAVOLO, txtTableNameFontSize.Value);

            // salvo il colore carattere deri riquadri tavolo nella griglia dei tavoli
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_COLORE_CARATTERE_NOME_TAVOLO, txtTableNameFontColor.Value);



            // IMPOSTAZIONI ISTRUZIONI DI LAVORO STANDARD  //

            // salvo il flag sulla visualizzazione delle immagini nella fase di revisione dell'ordine
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInOrderReview_Standard.Checked.ToString());
            
            // salvo il flag sulla visualizzazione delle immagini nella griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInDishesGrid_Standard.Checked.ToString());

            // salvo il flag sulla visualizzazione delle immagini nella griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default", chkShowImagesInVariationsGrid_Standard.Checked.ToString());

            // salvo il flag sulla visualizzazione delle immagini nella lista delle categorie
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInCategoriesList_Standard.Checked.ToString());
            
            // salvo il numero di colonne della griglia dei tavoli
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE, "default", txtTablesGridColumnsNumber_Standard.Value);

            // salvo il numero di colonne della griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_NUMERO_COLONNE, "default", txtDishesGridColumnsNumber_Standard.Value);

            // salvo il numero di colonne della griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_NUMERO_COLONNE, "default", txtVariationsGridColumnsNumber_Standard.Value);

            // salvo il flag sulla visualizzazione della barra di ricerca nella griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_RICERCA_TESTUALE_ATTIVA, "default", chkShowFilterInDishesGrid_Standard.Checked.ToString());

            // salvo il flag sulla visualizzazione della barra di ricerca nella griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_RICERCA_TESTUALE_ATTIVA, "default", chkShowFilterInVariationsGrid_Standard.Checked.ToString());
            
            // IMMAGINE LOGO
            // aggiornamento logo client standard, solo se impostato in aggiornamento
            if (imgUploadLogo_Standard.HasFile)
            {
                // carico la risorsa logo caricata
                var image = imgUploadLogo_Standard.PostedFile;
                
                // costruisco l'array
                var imageContents = new byte[image.ContentLength];

                // leggo il contenuto nello stream
                image.InputStream.Read(imageContents, 0, image.ContentLength);

                // verifico i dati di accesso al database
                using (SqlConnection connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString))
                {
                    // apro la connessione al database
                    connection.Open();

                    // The logo bypasses CachedSettingsStore and is written straight to the
                    // database through its own connection. It is saved only when a file was
                    // posted, so an empty upload field leaves the stored logo unchanged.
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // indico il comando SQL da effettuare
                        command.CommandType = CommandType.StoredProcedure;
                        // The stored procedure takes a key, the image bytes and the content type.
                        // The key is "EasyPosWebClient_LOGO_" followed by the theme folder name.
                        command.CommandText = "setImmagine";

                        // indico i dati da utilizzar nei parametri di inserimento
                        command.Parameters.AddWithValue("@chiave", "EasyPosWebClient_LOGO_default");
                        // The whole file is held in memory in a byte array sized by ContentLength.
                        // For example, a 50 KB upload gives a 51200-byte array.
                        command.Parameters.AddWithValue("@immagine", imageContents);
                        // The content type is the one the browser reported for the upload. It is
                        // stored beside the bytes so the image can be served with it.
                        command.Parameters.AddWithValue("@contentType", image.ContentType);

                        // eseguo il comando
                        command.ExecuteNonQuery();
                    }
                }
            }

            // IMPOSTAZIONI ISTRUZIONI DI LAVORO IPHONE    //

            // salvo il flag sulla visualizzazione delle immagini nella fase di revisione dell'ordine
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInOrderReview_Mobile.Checked.ToString());
            
            // salvo il flag sulla visualizzazione delle immagini nella griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInDishesGrid_Mobile.Checked.ToString());

            // salvo il flag sulla visualizzazione delle immagini nella griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInVariationsGrid_Mobile.Checked.ToString());

            // salvo il flag sulla visualizzazione delle immagini nella lista delle categorie
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInCategoriesList_Mobile.Checked.ToString());
            
            // salvo il numero di colonne della griglia dei tavoli
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_TAVOLI_NUMERO_COLONNE, "default_iphone", txtTablesGridColumnsNumber_Mobile.Value);

            // salvo il numero di colonne della griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_NUMERO_COLONNE, "default_iphone", txtDishesGridColumnsNumber_Mobile.Value);

            // salvo il numero di colonne della griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_NUMERO_COLONNE, "default_iphone", txtVariationsGridColumnsNumber_Mobile.Value);

            // salvo il flag sulla visualizzazione della barra di ricerca nella griglia delle pietanze
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_RICERCA_TESTUALE_ATTIVA, "default_iphone", chkShowFilterInDishesGrid_Mobile.Checked.ToString());

            // salvo il flag sulla visualizzazione della barra di ricerca nella griglia delle variazioni
            CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_RICERCA_TESTUALE_ATTIVA, "default_iphone", chkShowFilterInVariationsGrid_Mobile.Checked.ToString());

            // IMMAGINE LOGO
            // aggiornamento logo client iPhone, solo se impostato in aggiornamento
            if (imgUploadLogo_Mobile.HasFile)
            {
                // carico la risorsa logo caricata
                var image = imgUploadLogo_Mobile.PostedFile;

                // costruisco l'array
                var imageContents = new byte[image.ContentLength];

                // leggo il contenuto nello stream
                image.InputStream.Read(imageContents, 0, image.ContentLength);

                // verifico i dati di accesso al database
                using (SqlConnection connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString))
                {
                    // apro la connessione al database
                    connection.Open();

                    // This is the same write as the standard logo, but for the mobile theme. It is
                    // again done only when a file was posted.
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // indico il comando SQL da effettuare
                        command.CommandType = CommandType.StoredProcedure;
                        // The stored procedure is the same as for the standard logo. Only the key
                        // differs.
                        command.CommandText = "setImmagine";

                        // indico i dati da utilizzar nei parametri di inserimento
                        command.Parameters.AddWithValue("@chiave", "EasyPosWebClient_LOGO_default_iphone");
                        // The mobile logo bytes are read the same way as the standard ones, into a
                        // buffer sized by ContentLength.
                        command.Parameters.AddWithValue("@immagine", imageContents);
                        // This is the browser-reported content type of the mobile upload.
                        command.Parameters.AddWithValue("@contentType", image.ContentType);

                        // eseguo il comando
                        command.ExecuteNonQuery();
                    }
                }
            }

            // notifico l'avvenuto salvataggio
            ClientScript.RegisterStartupScript(this.GetType(), "salvataggioEseguito", "alert('Le impostazioni sono state salvate.\\n\\nRiavviare il server web per applicare le modifiche.');", true);
        }

        /// <summary>
        /// Gestisce l'uscita dalla vista di configurazione
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Argomenti dell'evento</param>
        protected void btnEsci_Click(object sender, EventArgs e)
        {
            // reindirizzo alla login page
            FormsAuthentication.SignOut();
            // SignOut runs first and removes the forms authentication ticket. Otherwise the login
            // page would still see the manager as authenticated.
            FormsAuthentication.RedirectToLoginPage();
        }
    }
}
