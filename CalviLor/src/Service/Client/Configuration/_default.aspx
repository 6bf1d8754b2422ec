<%@ Page Language="C#" Inherits="CalviLor.Service.Client.Configuration._default" %>
<!DOCTYPE html>
<html>
<head><title>Configurazione</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
