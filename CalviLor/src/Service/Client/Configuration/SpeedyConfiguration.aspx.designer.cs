namespace CalviLor.Service.Client.Configuration
{
  public partial class SpeedyConfiguration
  {
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtNomeServerInvioEMail;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtPortaServerInvioEMail;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtNomeUtenteServerInvioEMail;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtPasswordServerInvioEMail;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkUsaSslInvioEMail;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtNomeApplicazioneEMailRegistrazioneUtente;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtIndirizzoMittenteEMailRegistrazioneUtente;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtOggettoEMailRegistrazioneUtente;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtIndirizzoMittenteEMailRecuperoPassword;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtOggettoEMailRecuperoPassword;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkUseCAPTCHA;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkBothPhoneNumberMandatory;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtOrderAmountFontColor;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtCurrencySymbol;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtDefaultLanguage;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txtClientRequestTimeout;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowDishNotesInMenu;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowOrderTotal;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInDishesGrid_Mobile;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInVariationsGrid_Mobile;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInCategoriesList_Mobile;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInOrderReview_Mobile;

    protected global::System.Web.UI.WebControls.FileUpload imgUploadLogo_Mobile;

    protected global::System.Web.UI.WebControls.Image imgLogo_Mobile;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInDishesGrid_Standard;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInVariationsGrid_Standard;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInCategoriesList_Standard;

    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInOrderReview_Standard;

    protected global::System.Web.UI.WebControls.FileUpload imgUploadLogo_Standard;

    protected global::System.Web.UI.WebControls.Image imgLogo_Standard;

    protected global::System.Web.UI.WebControls.Button btnSalva;

    protected global::System.Web.UI.WebControls.Button btnEsci;
  }
}
