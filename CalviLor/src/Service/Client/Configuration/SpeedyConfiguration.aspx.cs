/*
 * Fills an ASP.NET settings form and writes it back. On the first request the page gets each value
 * from CachedSettingsStore, passing a default taken from appSettings, from a release.json in the
 * configuration folder, or from the release.json of the "default" and "default_iphone" themes.
 * CleanJson removes line and block comments from those files and trims them to the outer braces
 * before JObject.Parse reads them. The Save handler writes every control back, keying the image
 * toggles by theme name, and stores any uploaded logo through the "setImmagine" stored procedure.
 * The exit handler ends the forms-authentication session.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CalviLor.Service.Settings;
using CalviLor.Util.Configuration;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Data.SqlClient;

namespace CalviLor.Service.Client.Configuration
{
  public partial class SpeedyConfiguration : System.Web.UI.Page
  {
    /// <summary>
    /// Runs on every request, including postbacks, before any button handler.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      // Loading only on the first GET matters because Page_Load runs before btnSalva_Click.
      // Reloading on postback would overwrite the values the user posted before the save handler
      // reads them.
      if (!IsPostBack)
      {
        // Defaults come from appSettings and JSON files on disk, so a missing file or key here
        // makes the first GET fail.
        LoadConfigurationSettings();
      }
    }

    /// <summary>
    /// Each control gets the value from CachedSettingsStore.GetSettingValue for its key, with a
    /// fallback passed as the last argument. Boolean controls go through string: the default is
    /// turned into "True" or "False" with ToString, and the returned text is read back with
    /// Boolean.Parse.
    /// </summary>
    private void LoadConfigurationSettings()
    {
      // imposta i controlli con i valori predefiniti
      var applicationNameDefaultValue = ConfigurationManager.AppSettings["userRegistration.registrationMail.applicationName"];
      // The appSettings lookup gives null when the key is absent, and that null is what gets
      // passed as the fallback.
      txtNomeApplicazioneEMailRegistrazioneUtente.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_NOME_APPLICAZIONE, applicationNameDefaultValue);

      var registrationMailFromDefaultValue = ConfigurationManager.AppSettings["userRegistration.registrationMail.from"];
      txtIndirizzoMittenteEMailRegistrazioneUtente.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_INDIRIZZO_MITTENTE, registrationMailFromDefaultValue);

      var registrationMailSubjectDefaultValue = ConfigurationManager.AppSettings["userRegistration.registrationMail.subject"];
      txtOggettoEMailRegistrazioneUtente.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_OGGETTO, registrationMailSubjectDefaultValue);

      var recoveryMailFromDefaultValue = ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.from"];
      txtIndirizzoMittenteEMailRecuperoPassword.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_RECUPERO_PASSWORD_EMAIL_DI_CONFERMA_INDIRIZZO_MITTENTE, recoveryMailFromDefaultValue);

      var recoveryMailSubjectDefaultValue = ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.subject"];
      txtOggettoEMailRecuperoPassword.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_RECUPERO_PASSWORD_EMAIL_DI_CONFERMA_OGGETTO, recoveryMailSubjectDefaultValue);


      // The SMTP host, port, user name and password are all kept as text, so the port is never
      // parsed on this page.
      var smtpServerDefaultValue = ConfigurationManager.AppSettings["smtp.host"]; 
      txtNomeServerInvioEMail.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_INDIRIZZO_SERVER, smtpServerDefaultValue);

      var smtpPortDefaultValue = ConfigurationManager.AppSettings["smtp.port"];
      txtPortaServerInvioEMail.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_PORTA_SERVER, smtpPortDefaultValue);

      var smtpUsernameDefaultValue = ConfigurationManager.AppSettings["smtp.credentials.username"];
      txtNomeUtenteServerInvioEMail.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_NOME_UTENTE, smtpUsernameDefaultValue);

      var smtpPasswordDefaultValue = ConfigurationManager.AppSettings["smtp.credentials.password"];
      txtPasswordServerInvioEMail.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_PASSWORD, smtpPasswordDefaultValue);

      // Boolean.Parse throws if "smtp.useSsl" is missing or is not true/false in any letter case.
      // The value it returns is turned back into "True"/"False" for the store.
      var smtpUseSslDefaultValue = Boolean.Parse(ConfigurationManager.AppSettings["smtp.useSsl"]);
      chkUsaSslInvioEMail.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_SSL_ATTIVO, smtpUseSslDefaultValue.ToString()));
 
       // Path.Combine with one argument returns it unchanged. MapPath turns the configured virtual
       // folder into a physical path.
       string configurationFolder = Path.Combine(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["configurationFolder"]));
       string jsonFilePath = Path.Combine(configurationFolder, "release.json");

       // ReadAllLines throws if release.json is not in that folder.
       string[] jsonRows = System.IO.File.ReadAllLines(jsonFilePath);
        // CleanJson writes the stripped rows back into jsonRows and returns only the text from the
        // first "{" to the last "}".
        string json = CleanJson(jsonRows);
        dynamic pageParams = null;

        try
        {
          // The JObject is held as dynamic, so each property read below is resolved at run time by
          // name.
          pageParams = JObject.Parse(json);

        }
        catch (Exception ex)
        {
          /// c'e' stato un errore nella lettura del file json => lancia l'eccezione
          throw ex;
        }

      // The dynamic read yields a JToken, and assigning it to a typed local converts it at run
      // time. A missing or mistyped property fails at that point, or gives null for the string
      // locals.
      string currencyDefaultValue = pageParams.currency;
      txtCurrencySymbol.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_SIMBOLO_VALUTA, currencyDefaultValue);

      string languageDefaultValue = pageParams.language;
      txtDefaultLanguage.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LINGUA_PREDEFINITA, languageDefaultValue);

      // The timeout is read as an int and then stored back as decimal text. For example, a JSON
      // value of 30000 becomes the default "30000".
      int requestTimeoutDefaultValue = pageParams.ajax_requestTimeout;
      txtClientRequestTimeout.Value = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_TIMEOUT_RICHIESTE, requestTimeoutDefaultValue.ToString());

      bool showDishNotesInMenuDefaultValue = pageParams.showDishNotesInDishMenu;
      chkShowDishNotesInMenu.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_PIETANZE_VISUALIZZA_NOTE, showDishNotesInMenuDefaultValue.ToString()));

      bool showOrderTotalInMenuDefaultValue = pageParams.showOrderTotal;
      chkShowOrderTotal.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_VISUALIZZA_TOTALE, showOrderTotalInMenuDefaultValue.ToString()));

      // The stored setting has the opposite meaning to the JSON flag, so it is negated.
      // userCouldProvideAtLeastOneTelephonicContact = true gives the default "False" for "both
      // numbers mandatory".
      var bothTelephoneNumberMandatoryDefaultValue = !(Boolean)pageParams.userCouldProvideAtLeastOneTelephonicContact;
      chkBothPhoneNumberMandatory.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_REGISTRAZIONE_OBBLIGATORI_DUE_NUMERI_TELEFONO, bothTelephoneNumberMandatoryDefaultValue.ToString()));

      bool useCAPTCHADefaultValue = pageParams.ensureUserIsHuman;
      chkUseCAPTCHA.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.SERVER_E_CLIENT_REGISTRAZIONE_UTENTE_USA_CAPTCHA, useCAPTCHADefaultValue.ToString()));

      // This colour has no file-based default; only the literal is passed as the fallback.
      var defaultBalanceColor = CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE, "#FFFFFF");
      txtOrderAmountFontColor.Value = defaultBalanceColor;
      // Setting the background to the same value makes the text box act as a colour swatch.
      txtOrderAmountFontColor.Style.Add("background-color", defaultBalanceColor);


      // DEFAULT STANDARD THEME
      string themesDefaultConfigurationFile = HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], "default", "configuration/release.json"));
      // Same read, clean and parse steps as above, but applied to
      // themesFolder/default/configuration/release.json. Its values give the defaults for the
      // _Standard checkboxes.
      string[] htmlDefaultRows = System.IO.File.ReadAllLines(themesDefaultConfigurationFile);
      string htmlDefaultJson = CleanJson(htmlDefaultRows);
      dynamic htmlDefaultPageParams = null;

      try
      {

        htmlDefaultPageParams = JObject.Parse(htmlDefaultJson);

      }
      catch (Exception ex)
      {
        /// c'e' stato un errore nella lettura del file json => lancia l'eccezione
        throw ex;
      }

      bool showImagesInOrderReview_StandardDefaultValue = htmlDefaultPageParams.showImagesInOrderList;
      // This overload takes the theme name as well. So the same setting key holds separate values
      // for "default" and "default_iphone".
      chkShowImagesInOrderReview_Standard.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default", showImagesInOrderReview_StandardDefaultValue.ToString()));
      
      bool showImagesInVariationsGrid_StandardDefaultValue = htmlDefaultPageParams.showImagesInVariationGrid;
      chkShowImagesInVariationsGrid_Standard.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default", showImagesInVariationsGrid_StandardDefaultValue.ToString()));

      bool showImagesInCategoriesList_StandardDefaultValue = htmlDefaultPageParams.showImagesInCategoryList;
      chkShowImagesInCategoriesList_Standard.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default", showImagesInCategoriesList_StandardDefaultValue.ToString()));

      bool showImagesInDishesGrid_StandardDefaultValue = htmlDefaultPageParams.showImagesInDishGrid;
      chkShowImagesInDishesGrid_Standard.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default", showImagesInDishesGrid_StandardDefaultValue.ToString()));



      // DEFAULT IPHONE THEME
      string themesDefault_iPhone_ConfigurationFile = HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], "default_iphone", "configuration/release.json"));
      // Same steps for the "default_iphone" theme file, whose values give the defaults for the
      // _Mobile checkboxes.
      string[] html_iPhone_DefaultRows = System.IO.File.ReadAllLines(themesDefault_iPhone_ConfigurationFile);
      string html_iPhone_DefaultJson = CleanJson(html_iPhone_DefaultRows);
      dynamic html_iPhone_DefaultPageParams = null;

      try
      {

        html_iPhone_DefaultPageParams = JObject.Parse(html_iPhone_DefaultJson);

      }
      catch (Exception ex)
      {
        /// c'e' stato un errore nella lettura del file json => lancia l'eccezione
        throw ex;
      }

      bool showImagesInOrderReview_MobileDefaultValue = html_iPhone_DefaultPageParams.showImagesInOrderList;
      // Same key as the standard order-review toggle, told apart only by the "default_iphone"
      // theme argument.
      chkShowImagesInOrderReview_Mobile.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInOrderReview_MobileDefaultValue.ToString()));

      bool showImagesInVariationsGrid_MobileDefaultValue = html_iPhone_DefaultPageParams.showImagesInVariationGrid;
      chkShowImagesInVariationsGrid_Mobile.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInVariationsGrid_MobileDefaultValue.ToString()));

      bool showImagesInCategoriesList_MobileDefaultValue = html_iPhone_DefaultPageParams.showImagesInCategoryList;
      chkShowImagesInCategoriesList_Mobile.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInCategoriesList_MobileDefaultValue.ToString()));

      bool showImagesInDishesGrid_MobileDefaultValue = html_iPhone_DefaultPageParams.showImagesInDishGrid;
      chkShowImagesInDishesGrid_Mobile.Checked = Boolean.Parse(CachedSettingsStore.GetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default_iphone", showImagesInDishesGrid_MobileDefaultValue.ToString()));
    }

    /// <summary>
    /// Strips comments row by row, carrying isInCommentScope across rows so that a block comment
    /// can span lines. It then joins the rows with Environment.NewLine and cuts away anything
    /// outside the outermost braces. For example, a file holding "var cfg = { "a": 1 };" is reduced
    /// to "{ "a": 1 }".
    /// </summary>
    private string CleanJson(string[] jsonRows)
    {
      string json = string.Empty;

      bool isInCommentScope = false;
      for (int idx = 0; idx < jsonRows.Count(); idx++)
      {
        string row = jsonRows[idx];

        if (isInCommentScope)
        {
          /// siamo all'interno di uno scope di commento => attendiamo
          /// che venga trovata una stringa di fine commento
          if (row.Contains("*/"))
          {
            row = row.Substring(row.IndexOf("*/") + 2);
            isInCommentScope = false;
          }
          else
          {
            row = string.Empty;
          }
        }

        if (row.Contains("//"))
        {
          if (row.Substring(0, row.IndexOf("//")).Count(c => '"'.Equals(c)) % 2 == 0)
            if (row.Substring(0, row.IndexOf("//")).Count(c => '\''.Equals(c)) % 2 == 0)
              row = row.Substring(0, row.IndexOf("//"));
        }

        if (row.Contains("/*"))
        {
          if (row.Contains("*/") && row.IndexOf("*/") > row.IndexOf("/*"))
          {
            /// trovato un blocco di commento per esteso => lo eliminiamo
            row = row.Substring(0, row.IndexOf("/*")) + row.Substring(row.IndexOf("*/") + 2);
          }
          else
          {
            /// eliminiamo la parte di commento a inizio di una riga di commento => la riga
            /// continua fino a trovare un codice di fine commento
            row = row.Substring(0, row.IndexOf("/*"));
            isInCommentScope = true;
          }
        }

        /// aggiorniamo la riga cancellando il commento individuato
        jsonRows[idx] = row;
      }

      // The rows are joined from the cleaned array, which is the same array the caller passed in.
      json = string.Join(Environment.NewLine, jsonRows);
      // If the text has no "{", IndexOf returns -1 and Substring throws
      // ArgumentOutOfRangeException. Text after the last "}", such as a trailing ";", is dropped
      // on the next line.
      json = json.Substring(json.IndexOf("{"));
      json = json.Substring(0, json.LastIndexOf("}") + 1);

      return json;
    }


    /// <summary>
    /// Writes every control back as text, using the same keys and theme names that
    /// LoadConfigurationSettings reads. Checkbox states are stored as "True"/"False" so that
    /// Boolean.Parse can read them on the next load.
    /// </summary>
    protected void btnSalva_Click(object sender, EventArgs e)
    {
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_NOME_APPLICAZIONE, txtNomeApplicazioneEMailRegistrazioneUtente.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_INDIRIZZO_MITTENTE, txtIndirizzoMittenteEMailRegistrazioneUtente.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_REGISTRAZIONE_UTENTE_EMAIL_DI_CONFERMA_OGGETTO, txtOggettoEMailRegistrazioneUtente.Value);

      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_RECUPERO_PASSWORD_EMAIL_DI_CONFERMA_INDIRIZZO_MITTENTE, txtIndirizzoMittenteEMailRecuperoPassword.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_RECUPERO_PASSWORD_EMAIL_DI_CONFERMA_OGGETTO, txtOggettoEMailRecuperoPassword.Value);

      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_INDIRIZZO_SERVER, txtNomeServerInvioEMail.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_PORTA_SERVER, txtPortaServerInvioEMail.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_NOME_UTENTE, txtNomeUtenteServerInvioEMail.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_PASSWORD, txtPasswordServerInvioEMail.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_INVIO_EMAIL_SSL_ATTIVO, chkUsaSslInvioEMail.Checked.ToString());

      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_SIMBOLO_VALUTA, txtCurrencySymbol.Value);
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LINGUA_PREDEFINITA, txtDefaultLanguage.Value);
      // The timeout and port are stored as the raw text typed, with no parsing here.
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_TIMEOUT_RICHIESTE, txtClientRequestTimeout.Value);

      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LISTA_PIETANZE_VISUALIZZA_NOTE, chkShowDishNotesInMenu.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_VISUALIZZA_TOTALE, chkShowOrderTotal.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_REGISTRAZIONE_OBBLIGATORI_DUE_NUMERI_TELEFONO, chkBothPhoneNumberMandatory.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.SERVER_E_CLIENT_REGISTRAZIONE_UTENTE_USA_CAPTCHA, chkUseCAPTCHA.Checked.ToString());

      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_COLORE_CARATTERE_TOTALE_ORDINE, txtOrderAmountFontColor.Value);

      // The image toggles are written per theme: "default" for the _Standard controls and
      // "default_iphone" for the _Mobile ones.
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInOrderReview_Standard.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInDishesGrid_Standard.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default", chkShowImagesInVariationsGrid_Standard.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default", chkShowImagesInCategoriesList_Standard.Checked.ToString());

      // The logo is stored only when a file was chosen. Leaving the field empty keeps the stored
      // image.
      if (imgUploadLogo_Standard.HasFile)
      {
        HttpPostedFile postedFile = imgUploadLogo_Standard.PostedFile;

        // The buffer is sized from ContentLength, and one Read call fills it from the posted
        // stream.
        byte[] fileContent = new byte[postedFile.ContentLength];
        postedFile.InputStream.Read(fileContent, 0, postedFile.ContentLength);

        // Opens a new connection from the named connection string for this one call. The using
        // blocks dispose of the command and the connection even if the call throws.
        using (SqlConnection connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString))
        {
          connection.Open();
          using (SqlCommand command = connection.CreateCommand())
          {
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "setImmagine";

            // The image key ends in the theme name, which matches the theme arguments used for the
            // settings above. The content type is saved with the bytes.
            command.Parameters.AddWithValue("@chiave", "SpeedyWebClient_LOGO_default");
            command.Parameters.AddWithValue("@immagine", fileContent);
            command.Parameters.AddWithValue("@contentType", postedFile.ContentType);

            command.ExecuteNonQuery();
          }
        }
      }


      

      // These writes come after the standard logo upload. If that upload throws, the mobile
      // toggles and logo are not saved, while the settings above them already are.
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_RIEPILOGO_ORDINE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInOrderReview_Mobile.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_PIETANZE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInDishesGrid_Mobile.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_GRIGLIA_VARIAZIONI_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInVariationsGrid_Mobile.Checked.ToString());
      CachedSettingsStore.SetSettingValue(SettingsLibrary.CLIENT_LISTA_CATEGORIE_VISUALIZZA_IMMAGINI, "default_iphone", chkShowImagesInCategoriesList_Mobile.Checked.ToString());

      if (imgUploadLogo_Mobile.HasFile)
      {
        HttpPostedFile postedFile = imgUploadLogo_Mobile.PostedFile;

        byte[] fileContent = new byte[postedFile.ContentLength];
        postedFile.InputStream.Read(fileContent, 0, postedFile.ContentLength);

        using (SqlConnection connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString))
        {
          connection.Open();
          using (SqlCommand command = connection.CreateCommand())
          {
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "setImmagine";

            // Same stored procedure as the standard logo, but the key ends in "default_iphone".
            command.Parameters.AddWithValue("@chiave", "SpeedyWebClient_LOGO_default_iphone");
            command.Parameters.AddWithValue("@immagine", fileContent);
            command.Parameters.AddWithValue("@contentType", postedFile.ContentType);

            command.ExecuteNonQuery();
          }
        }
      }



      // Registers a script that runs on the returned page. The alert says the web server must be
      // restarted before the changes take effect.
      this.ClientScript.RegisterStartupScript(this.GetType(), "salvataggioEseguito",
        "alert('Le impostazioni sono state salvate.\\n\\nRiavviare il server web per applicare le modifiche.');",
        true);
    }

    /// <summary>
    /// SignOut removes the forms-authentication ticket, and RedirectToLoginPage then sends the
    /// browser to the configured login URL.
    /// </summary>
    protected void btnEsci_Click(object sender, EventArgs e)
    {
      System.Web.Security.FormsAuthentication.SignOut();
      System.Web.Security.FormsAuthentication.RedirectToLoginPage();
    }
  }
}
