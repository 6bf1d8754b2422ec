<%@ Page Language="C#" Inherits="CalviLor.Service._default" %>
<!DOCTYPE html>
<html>
<head><title>EasyPos</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
