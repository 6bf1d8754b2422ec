<%@ Page Language="C#" Inherits="CalviLor.Service.Client.Configuration.Login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Configurazione - accesso</title></head>
<body>
  <form id="form1" runat="server">
    <p><label>Nome utente <input type="text" id="txtUserName" runat="server" /></label></p>
    <p><label>Password <input type="password" id="txtPassword" runat="server" /></label></p>
    <asp:Button ID="btnLogin" runat="server" Text="Accedi" OnClick="btnLogin_Click" />
  </form>
</body>
</html>
