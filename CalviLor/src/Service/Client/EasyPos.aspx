<%@ Page Language="C#" Inherits="CalviLor.Service.Client.EasyPos" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <meta name="viewport" content="width=device-width" />
  <title>EasyPos</title>
  <link rel="stylesheet" href="../Css.axd?resourceType=css" />
  <script src="../Configuration.axd"></script>
  <script src="../OAuthScript.axd"></script>
  <script src="../JavaScript.axd?resourceType=javascript&amp;source=app.js"></script>
</head>
<body>
  <form id="Form1" runat="server">
    <img src="../Logo.axd" alt="EasyPos" />
    <p id="lblNumeroClientContemporanei" runat="server"></p>
  </form>
</body>
</html>
