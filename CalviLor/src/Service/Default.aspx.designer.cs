namespace CalviLor.Service
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
