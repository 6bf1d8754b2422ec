<%@ Page Language="C#" Inherits="CalviLor.Service.Client.Configuration.SpeedyConfiguration" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Configurazione Speedy</title></head>
<body>
  <form id="form1" runat="server" enctype="multipart/form-data">
    <fieldset><legend>Invio e-mail</legend>
      <label>Server <input type="text" id="txtNomeServerInvioEMail" runat="server" /></label><br />
      <label>Porta <input type="text" id="txtPortaServerInvioEMail" runat="server" /></label><br />
      <label>Nome utente <input type="text" id="txtNomeUtenteServerInvioEMail" runat="server" /></label><br />
      <label>Password <input type="text" id="txtPasswordServerInvioEMail" runat="server" /></label><br />
      <label><input type="checkbox" id="chkUsaSslInvioEMail" runat="server" /> SSL</label>
    </fieldset>
    <fieldset><legend>Registrazione utente e recupero password</legend>
      <label>Nome applicazione <input type="text" id="txtNomeApplicazioneEMailRegistrazioneUtente" runat="server" /></label><br />
      <label>Mittente registrazione <input type="text" id="txtIndirizzoMittenteEMailRegistrazioneUtente" runat="server" /></label><br />
      <label>Oggetto registrazione <input type="text" id="txtOggettoEMailRegistrazioneUtente" runat="server" /></label><br />
      <label>Mittente recupero password <input type="text" id="txtIndirizzoMittenteEMailRecuperoPassword" runat="server" /></label><br />
      <label>Oggetto recupero password <input type="text" id="txtOggettoEMailRecuperoPassword" runat="server" /></label><br />
      <label><input type="checkbox" id="chkUseCAPTCHA" runat="server" /> CAPTCHA</label>
      <label><input type="checkbox" id="chkBothPhoneNumberMandatory" runat="server" /> Due numeri di telefono obbligatori</label>
    </fieldset>
    <fieldset><legend>Client</legend>
      <label>Colore importo <input type="text" id="txtOrderAmountFontColor" runat="server" /></label><br />
      <label>Simbolo valuta <input type="text" id="txtCurrencySymbol" runat="server" /></label><br />
      <label>Lingua predefinita <input type="text" id="txtDefaultLanguage" runat="server" /></label><br />
      <label>Timeout richieste (ms) <input type="text" id="txtClientRequestTimeout" runat="server" /></label><br />
      <label><input type="checkbox" id="chkShowDishNotesInMenu" runat="server" /> Note delle pietanze</label>
      <label><input type="checkbox" id="chkShowOrderTotal" runat="server" /> Totale dell'ordine</label>
    </fieldset>
    <fieldset><legend>Standard</legend>
      <label><input type="checkbox" id="chkShowImagesInDishesGrid_Standard" runat="server" /> Immagini pietanze</label>
      <label><input type="checkbox" id="chkShowImagesInVariationsGrid_Standard" runat="server" /> Immagini variazioni</label>
      <label><input type="checkbox" id="chkShowImagesInCategoriesList_Standard" runat="server" /> Immagini categorie</label>
      <label><input type="checkbox" id="chkShowImagesInOrderReview_Standard" runat="server" /> Immagini riepilogo ordine</label><br />
      <asp:Image ID="imgLogo_Standard" runat="server" ImageUrl="~/Logo.axd?tema=default&client=Speedy" AlternateText="Logo" />
      <asp:FileUpload ID="imgUploadLogo_Standard" runat="server" />
    </fieldset>
    <fieldset><legend>iPhone</legend>
      <label><input type="checkbox" id="chkShowImagesInDishesGrid_Mobile" runat="server" /> Immagini pietanze</label>
      <label><input type="checkbox" id="chkShowImagesInVariationsGrid_Mobile" runat="server" /> Immagini variazioni</label>
      <label><input type="checkbox" id="chkShowImagesInCategoriesList_Mobile" runat="server" /> Immagini categorie</label>
      <label><input type="checkbox" id="chkShowImagesInOrderReview_Mobile" runat="server" /> Immagini riepilogo ordine</label><br />
      <asp:Image ID="imgLogo_Mobile" runat="server" ImageUrl="~/Logo.axd?tema=default_iphone&client=Speedy" AlternateText="Logo" />
      <asp:FileUpload ID="imgUploadLogo_Mobile" runat="server" />
    </fieldset>
    <asp:Button ID="btnSalva" runat="server" Text="Salva" OnClick="btnSalva_Click" />
    <asp:Button ID="btnEsci" runat="server" Text="Esci" OnClick="btnEsci_Click" />
  </form>
</body>
</html>
