<%@ Page Language="C#" Inherits="CalviLor.Service.Client.Configuration.EasyPosConfiguration" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Configurazione EasyPos</title></head>
<body>
  <form id="form1" runat="server" enctype="multipart/form-data">
    <fieldset><legend>Impostazioni base</legend>
      <label>Simbolo valuta <input type="text" id="txtCurrencySymbol" runat="server" /></label><br />
      <label>Lingua predefinita <input type="text" id="txtDefaultLanguage" runat="server" /></label><br />
      <label>Timeout richieste (ms) <input type="text" id="txtClientRequestTimeout" runat="server" /></label><br />
      <label><input type="checkbox" id="chkEnableCustomerOrders" runat="server" /> Recupero ordini dei clienti</label>
    </fieldset>
    <fieldset><legend>Impostazioni generali</legend>
      <label>Turno predefinito <input type="text" id="txtDefaultTurn" runat="server" /></label><br />
      <label><input type="checkbox" id="chkPrintDirectlyOnPrintButtonClick" runat="server" /> Stampa immediata della comanda</label><br />
      <label><input type="checkbox" id="chkPrintDontWaitPrintServerResponseClick" runat="server" /> Stampa senza attendere il print server</label><br />
      <label>Aggiornamento stato tavoli (ms) <input type="text" id="txtTableStatusUpdateInterval" runat="server" /></label><br />
      <label>Intervallo verifiche esito stampa (ms) <input type="text" id="txtPrintOutcomeCheckInterval" runat="server" /></label><br />
      <label>Tentativi verifica esito stampa <input type="text" id="txtPrintOutcomeCheckMaxAttempt" runat="server" /></label><br />
      <label><input type="checkbox" id="chkAudioNotificationEnabled" runat="server" /> Notifiche audio</label><br />
      <label>Colore importo <input type="text" id="txtOrderAmountFontColor" runat="server" /></label><br />
      <label>Dimensione nome tavolo <input type="text" id="txtTableNameFontSize" runat="server" /></label><br />
      <label>Colore nome tavolo <input type="text" id="txtTableNameFontColor" runat="server" /></label>
    </fieldset>
    <fieldset><legend>Standard</legend>
      <label>Colonne tavoli <input type="text" id="txtTablesGridColumnsNumber_Standard" runat="server" /></label><br />
      <label>Colonne pietanze <input type="text" id="txtDishesGridColumnsNumber_Standard" runat="server" /></label><br />
      <label>Colonne variazioni <input type="text" id="txtVariationsGridColumnsNumber_Standard" runat="server" /></label><br />
      <label><input type="checkbox" id="chkShowImagesInDishesGrid_Standard" runat="server" /> Immagini pietanze</label>
      <label><input type="checkbox" id="chkShowImagesInVariationsGrid_Standard" runat="server" /> Immagini variazioni</label>
      <label><input type="checkbox" id="chkShowImagesInCategoriesList_Standard" runat="server" /> Immagini categorie</label>
      <label><input type="checkbox" id="chkShowImagesInOrderReview_Standard" runat="server" /> Immagini riepilogo ordine</label><br />
      <label><input type="checkbox" id="chkShowFilterInDishesGrid_Standard" runat="server" /> Ricerca pietanze</label>
      <label><input type="checkbox" id="chkShowFilterInVariationsGrid_Standard" runat="server" /> Ricerca variazioni</label>
      <label><input type="checkbox" id="chkShowGlobalDishSearchButton_Standard0" runat="server" /> Ricerca in tutto il menù</label><br />
      <asp:Image ID="imgLogo_Standard" runat="server" ImageUrl="~/Logo.axd?tema=default" AlternateText="Logo" />
      <asp:FileUpload ID="imgUploadLogo_Standard" runat="server" />
    </fieldset>
    <fieldset><legend>iPhone</legend>
      <label>Colonne tavoli <input type="text" id="txtTablesGridColumnsNumber_Mobile" runat="server" /></label><br />
      <label>Colonne pietanze <input type="text" id="txtDishesGridColumnsNumber_Mobile" runat="server" /></label><br />
      <label>Colonne variazioni <input type="text" id="txtVariationsGridColumnsNumber_Mobile" runat="server" /></label><br />
      <label><input type="checkbox" id="chkShowImagesInDishesGrid_Mobile" runat="server" /> Immagini pietanze</label>
      <label><input type="checkbox" id="chkShowImagesInVariationsGrid_Mobile" runat="server" /> Immagini variazioni</label>
      <label><input type="checkbox" id="chkShowImagesInCategoriesList_Mobile" runat="server" /> Immagini categorie</label>
      <label><input type="checkbox" id="chkShowImagesInOrderReview_Mobile" runat="server" /> Immagini riepilogo ordine</label><br />
      <label><input type="checkbox" id="chkShowFilterInDishesGrid_Mobile" runat="server" /> Ricerca pietanze</label>
      <label><input type="checkbox" id="chkShowFilterInVariationsGrid_Mobile" runat="server" /> Ricerca variazioni</label><br />
      <asp:Image ID="imgLogo_Mobile" runat="server" ImageUrl="~/Logo.axd?tema=default_iphone" AlternateText="Logo" />
      <asp:FileUpload ID="imgUploadLogo_Mobile" runat="server" />
    </fieldset>
    <asp:Button ID="btnSalva" runat="server" Text="Salva" OnClick="btnSalva_Click" />
    <asp:Button ID="btnEsci" runat="server" Text="Esci" OnClick="btnEsci_Click" />
  </form>
</body>
</html>
