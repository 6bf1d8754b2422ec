#pragma warning disable 1591

namespace CalviLor.Service.Client.Configuration
{
    public partial class EasyPosConfiguration
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTableNameFontColor;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTableNameFontSize;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtOrderAmountFontColor;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkEnableCustomerOrders;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkPrintDirectlyOnPrintButtonClick;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkPrintDontWaitPrintServerResponseClick;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDefaultTurn;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCurrencySymbol;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDefaultLanguage;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtClientRequestTimeout;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTableStatusUpdateInterval;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPrintOutcomeCheckInterval;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPrintOutcomeCheckMaxAttempt;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkAudioNotificationEnabled;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTablesGridColumnsNumber_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDishesGridColumnsNumber_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtVariationsGridColumnsNumber_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInDishesGrid_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInVariationsGrid_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInCategoriesList_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInOrderReview_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowFilterInDishesGrid_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowFilterInVariationsGrid_Mobile;

        protected global::System.Web.UI.WebControls.FileUpload imgUploadLogo_Mobile;

        protected global::System.Web.UI.WebControls.Image imgLogo_Mobile;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTablesGridColumnsNumber_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDishesGridColumnsNumber_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtVariationsGridColumnsNumber_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInDishesGrid_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInVariationsGrid_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInCategoriesList_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowImagesInOrderReview_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowFilterInDishesGrid_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowFilterInVariationsGrid_Standard;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkShowGlobalDishSearchButton_Standard0;

        protected global::System.Web.UI.WebControls.FileUpload imgUploadLogo_Standard;

        protected global::System.Web.UI.WebControls.Image imgLogo_Standard;

        protected global::System.Web.UI.WebControls.Button btnSalva;

        protected global::System.Web.UI.WebControls.Button btnEsci;
    }
}
