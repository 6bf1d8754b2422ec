namespace CalviLor.Service.Client
{
    public partial class EasyPos
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblNumeroClientContemporanei;
    }
}
