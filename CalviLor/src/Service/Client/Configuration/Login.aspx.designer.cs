namespace CalviLor.Service.Client.Configuration {
    
    
    public partial class Login {
        
        /// <summary>
        /// Controllo form1.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificarlo, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Controllo txtUserName.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificarlo, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUserName;
        
        /// <summary>
        /// Controllo txtPassword.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificarlo, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;
        
        /// <summary>
        /// Controllo btnLogin.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificarlo, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
