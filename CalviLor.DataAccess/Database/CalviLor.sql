-- Database of CalviLor.DataAccess (T-SQL for SQL Server 2008 or later).
-- The tables hold every column that the LINQ to SQL entities of src/Model map, with the types of their
-- DbType; the procedures and the function are the ones that ModelDataContext and the raw ADO.NET code call.
-- The SQL Server stand-in (stubs/SqlServer) runs this script into a new database when it starts on one.

CREATE SCHEMA [teldatix]
GO

-- Address
CREATE TABLE [dbo].[PIZ_tabIndirizzi] (
    [idIndirizzo] int NOT NULL,
    [indirizzo] nvarchar(255),
    [Citta] nvarchar(255),
    [cap] nvarchar(10),
    [provincia] nvarchar(20),
    [idZona] int,
    CONSTRAINT [PK_PIZ_tabIndirizzi] PRIMARY KEY ([idIndirizzo])
)
GO

-- Captcha
CREATE TABLE [dbo].[PIZ_tabCaptcha] (
    [idCaptcha] int NOT NULL,
    [sessionId] varchar(182) NOT NULL,
    [validationCode] varchar(64) NOT NULL,
    CONSTRAINT [PK_PIZ_tabCaptcha] PRIMARY KEY ([idCaptcha])
)
GO

-- Customer
CREATE TABLE [dbo].[tabClienti] (
    [IdCLiente] int NOT NULL,
    [IdPagamento] int,
    [IdListino] int,
    [IdConto] int,
    [RagioneSociale1] nvarchar(80),
    [RagioneSociale2] nvarchar(80),
    [Indirizzo] nvarchar(150),
    [CAP] nvarchar(50),
    [Paese] nvarchar(50),
    [Provincia] nvarchar(4),
    [Stato] nvarchar(50),
    [PartitaIva] nvarchar(20),
    [CodiceFiscale] nvarchar(16),
    [Riferimento] nvarchar(50),
    [Telefono] nvarchar(50),
    [Telefono2] nvarchar(50),
    [Fax] nvarchar(50),
    [Email] nvarchar(255),
    [SitoInternet] nvarchar(50),
    [Cliente] bit NOT NULL DEFAULT (0),
    [Fornitore] bit NOT NULL DEFAULT (0),
    [Contatto] bit NOT NULL DEFAULT (0),
    [DataCreaz] datetime,
    [OraCreaz] datetime,
    [DataAgg] datetime,
    [OraAgg] datetime,
    [NoteCliente] nvarchar(3000),
    [IvaCliente] int,
    [FlagIvaCliente] bit NOT NULL DEFAULT (0),
    [Locked] nvarchar(50),
    [ScontoCliente] bit NOT NULL DEFAULT (0),
    [Sconto1] float,
    [Sconto2] float,
    [Sconto3] float,
    [Sconto4] float,
    [fraseCortesia] nvarchar(30),
    [idAttivita] int,
    [StatoCliente] int,
    [IdAgente] int,
    [CodiceIvaCliente] nvarchar(50),
    [idDimensioneAzienda] int,
    [scontoListini] int,
    [idPorto] int,
    [idVettore] int,
    [speseIncasso] float,
    [speseTrasporto] float,
    [speseBollo] float,
    [idZona] int,
    [IsAttivaFattEstera] bit,
    [isChiamato] bit,
    [isVisitato] bit,
    [isOfferta] bit,
    [idCategoriaAttivita] int,
    [UtenteUltimoAccesso] nvarchar(50),
    [NotaAvviso] nvarchar(4000),
    [ElencoIdDocAttivi] nvarchar(50),
    [idStatoCliente] int,
    [ElaborazioneContattiDoppi] nvarchar(255),
    [codiceFornitoreStampaEtichette] nvarchar(5),
    [RitenutaAcconto1] bit,
    [RitenutaAcconto2] bit,
    [isGestioneVuotiAttiva] bit,
    [Sesso] nvarchar(1),
    [DataNascita] datetime,
    [Professione] nvarchar(50),
    [idTipoVista] int,
    [idContoCosto] int,
    [BloccaInvioNewsLetter] bit,
    [PersonaFisica] bit,
    [CodiceCliente] nvarchar(50),
    [CodiceClienteContabilita] int,
    [isBloccaExportContabilita] bit,
    [idLingua] int,
    [NoteVettore] nvarchar(4000),
    [IsAccorpaSconti] bit,
    [isVisibilePCassa] bit,
    [Passaporto] nvarchar(20),
    [CartaCredito_Numero] nvarchar(20),
    [CartaCredito_AnnoScad] nvarchar(4),
    [idClienteSegnalatoDa] int,
    [DataElaborazioneSegnalatoDa] datetime,
    [MailCommerciale] nvarchar(255),
    [MailAmministrazione] nvarchar(255),
    [Valuta] nvarchar(10),
    [idClienteRiferimento] int,
    [idProvenienza] int,
    [IdCDC] int,
    [SourceID] nvarchar(50),
    [SourceName] nvarchar(50),
    [SourceUri] nvarchar(max),
    [Nato_a] nvarchar(255),
    [Nato_prov] nvarchar(255),
    [Docum_identita] nvarchar(255),
    [Patente] nvarchar(255),
    [ImageThumbnailID] int,
    [ImageID] int,
    [DataEmissDocRic] datetime,
    [FornitoreBuoni] bit,
    [ScontoBuoni] float,
    [ScontoScorporoIva] float,
    [HotelStanza] nvarchar(255),
    [HotelIdOccupazione] nvarchar(255),
    [HotelCodiceCliente] nvarchar(255),
    [Informazione1] nvarchar(255),
    [Informazione2] nvarchar(255),
    [Informazione3] nvarchar(255),
    [WebSyncEnabled] bit NOT NULL DEFAULT (0),
    [WebUsername] nvarchar(50),
    [WebProfileUrl] nvarchar(300),
    [WebContactCode] nvarchar(30),
    [ConsensoEmail] bit NOT NULL DEFAULT (0),
    [ConsensoSMS] bit NOT NULL DEFAULT (0),
    CONSTRAINT [PK_tabClienti] PRIMARY KEY ([IdCLiente])
)
GO

-- Delivery
CREATE TABLE [dbo].[PIZ_tabTestateComande] (
    [idConsegna] int NOT NULL,
    [idZona] int,
    [idComanda] int,
    [idPony] int,
    [idCentroProduzione] int,
    [oraPreparazione] datetime,
    [oraConsegna] datetime,
    [durataConsegna] datetime,
    [note] nvarchar(200),
    [stampatoPreconto] bit,
    [stampata] bit,
    [Consegnata] bit,
    [meter_oraConsegna] int,
    [meter_minutiConsegna] int,
    [meter_durataSfornata] int,
    [codiceFidelity] nvarchar(30),
    [importoComanda] float,
    [idCliente] int,
    [ragioneSociale] nvarchar(80),
    [tipoConsegna] int,
    [nComandeAsporto] float,
    [trasferita] bit,
    [ricevuta] bit,
    [oraInvio] datetime,
    [idDestinatario] int,
    [isPagata] bit,
    [IdTestataDocEmesso] int,
    [isDocumentoEmesso] bit,
    [TipoDocEmesso] nvarchar(5),
    [OrigineComanda] int,
    CONSTRAINT [PK_PIZ_tabTestateComande] PRIMARY KEY ([idConsegna])
)
GO

-- MenuCategory
CREATE TABLE [dbo].[PIZ_tabCategorie] (
    [idCategoria] int NOT NULL,
    [idCentroProduzione] int,
    [Codice] int,
    [nomeCategoria] nvarchar(50),
    [descrizioneShort] nvarchar(6),
    [MaggiorazioneAsporto] bit,
    [importoMaggiorazione] float,
    [DataCreaz] datetime,
    [DataAgg] datetime,
    [NumColore] int,
    [Ordinamento] int,
    [turnoConcorrente] int,
    [prezzoMassimo] float,
    [visibilePDA] bit,
    [coloreSfondo] int,
    [coloreTesto] int,
    [descrizionePulsante] nvarchar(38),
    [ordine] int,
    [nomeCategoria_Lingua_1] nvarchar(50),
    [nomeCategoria_Lingua_2] nvarchar(50),
    [nomeCategoria_Lingua_3] nvarchar(50),
    [nomeCategoria_Lingua_4] nvarchar(50),
    [descrizioneShort_Lingua_1] nvarchar(6),
    [descrizioneShort_Lingua_2] nvarchar(6),
    [descrizioneShort_Lingua_3] nvarchar(6),
    [descrizioneShort_Lingua_4] nvarchar(6),
    [descrizionePulsante_Lingua_1] nvarchar(38),
    [descrizionePulsante_Lingua_2] nvarchar(38),
    [descrizionePulsante_Lingua_3] nvarchar(38),
    [descrizionePulsante_Lingua_4] nvarchar(38),
    [idSuperCategoria] int,
    [PrezzoMassimo_Mezzo] float,
    [PrezzoMassimo_Terzo] float,
    [PrezzoMassimo_quarto] float,
    [PrezzoMassimoFormatoPersonalizzato1] float,
    [PrezzoMassimoFormatoPersonalizzato2] float,
    [PrezzoMassimoFormatoPersonalizzato3] float,
    [PrezzoMassimoFormatoPersonalizzato4] float,
    [PrezzoMassimoFormatoPersonalizzato1_Mezzo] float,
    [PrezzoMassimoFormatoPersonalizzato2_Mezzo] float,
    [PrezzoMassimoFormatoPersonalizzato3_Mezzo] float,
    [PrezzoMassimoFormatoPersonalizzato4_Mezzo] float,
    [PrezzoMassimoFormatoPersonalizzato1_Terzo] float,
    [PrezzoMassimoFormatoPersonalizzato2_Terzo] float,
    [PrezzoMassimoFormatoPersonalizzato3_Terzo] float,
    [PrezzoMassimoFormatoPersonalizzato4_Terzo] float,
    [PrezzoMassimoFormatoPersonalizzato1_Quarto] float,
    [PrezzoMassimoFormatoPersonalizzato2_Quarto] float,
    [PrezzoMassimoFormatoPersonalizzato3_Quarto] float,
    [PrezzoMassimoFormatoPersonalizzato4_Quarto] float,
    [OrdineStampaDocumenti] int,
    [ConsegnatoCaffeAlTavolo] bit,
    [turno] int NOT NULL DEFAULT (0),
    [FontName] nvarchar(255),
    [FontSize] int,
    [FontBold] bit,
    [FontItalic] bit,
    [FontUnderline] bit,
    [isCategoriaSistema] bit NOT NULL DEFAULT (0),
    [isEscludiCalcoloScontoTotale] bit NOT NULL DEFAULT (0),
    [isEscludiCalcoloMaggiorazioneTotale] bit NOT NULL DEFAULT (0),
    [isVisualizzazioneElenco] bit NOT NULL DEFAULT (0),
    [idGruppoCategoria] int,
    CONSTRAINT [PK_PIZ_tabCategorie] PRIMARY KEY ([idCategoria])
)
GO

-- MenuDish
CREATE TABLE [dbo].[PIZ_tabPietanze] (
    [idPietanza] int NOT NULL,
    [idTipoArticolo] int,
    [idCategoria] int,
    [Codice] nvarchar(30),
    [Descrizione] nvarchar(100),
    [UM] nvarchar(50),
    [AliquotaIVA] float,
    [Immagine] nvarchar(100),
    [SchedaTecnica] nvarchar(max),
    [DataCreaz] datetime,
    [DataAgg] datetime,
    [NumColore] int,
    [Mnemonico] nvarchar(10),
    [Prezzo1] float,
    [Prezzo2] float,
    [Prezzo3] float,
    [visibilePDA] bit,
    [ordine] int,
    [bloccata] bit,
    [coloreSfondo] int,
    [coloreTesto] int,
    [descrizionePulsante] nvarchar(38),
    [idArticolo] int,
    [gestitoConRicetta] bit,
    [preferitaPDA] int,
    [preferitaPDA_PosPulsante] int,
    [richiediPrezzo] bit,
    [inMenu] bit,
    [Prezzo1_Mezzo] float,
    [Prezzo2_Mezzo] float,
    [Prezzo3_Mezzo] float,
    [Prezzo1_Quarto] float,
    [Prezzo2_Quarto] float,
    [Prezzo3_Quarto] float,
    [Prezzo1_Terzo] float,
    [Prezzo2_Terzo] float,
    [Prezzo3_Terzo] float,
    [Prezzo1_Libero1] float,
    [Prezzo2_Libero1] float,
    [Prezzo3_Libero1] float,
    [Prezzo1_Libero2] float,
    [Prezzo2_Libero2] float,
    [Prezzo3_Libero2] float,
    [Prezzo1_Libero3] float,
    [Prezzo2_Libero3] float,
    [Prezzo3_Libero3] float,
    [Prezzo1_Libero4] float,
    [Prezzo2_Libero4] float,
    [Prezzo3_Libero4] float,
    [Descrizione_Lingua_1] nvarchar(100),
    [Descrizione_Lingua_2] nvarchar(100),
    [Descrizione_Lingua_3] nvarchar(100),
    [Descrizione_Lingua_4] nvarchar(100),
    [DescrizionePulsante_Lingua_1] nvarchar(38),
    [DescrizionePulsante_Lingua_2] nvarchar(38),
    [DescrizionePulsante_Lingua_3] nvarchar(38),
    [DescrizionePulsante_Lingua_4] nvarchar(38),
    [Prezzo1_Libero1_Mezzo] float,
    [Prezzo1_Libero1_Quarto] float,
    [Prezzo1_Libero1_Terzo] float,
    [Prezzo2_Libero1_Mezzo] float,
    [Prezzo2_Libero1_Quarto] float,
    [Prezzo2_Libero1_Terzo] float,
    [Prezzo3_Libero1_Mezzo] float,
    [Prezzo3_Libero1_Quarto] float,
    [Prezzo3_Libero1_Terzo] float,
    [Prezzo1_Libero2_Mezzo] float,
    [Prezzo1_Libero2_Quarto] float,
    [Prezzo1_Libero2_Terzo] float,
    [Prezzo2_Libero2_Mezzo] float,
    [Prezzo2_Libero2_Quarto] float,
    [Prezzo2_Libero2_Terzo] float,
    [Prezzo3_Libero2_Mezzo] float,
    [Prezzo3_Libero2_Quarto] float,
    [Prezzo3_Libero2_Terzo] float,
    [Prezzo1_Libero3_Mezzo] float,
    [Prezzo1_Libero3_Quarto] float,
    [Prezzo1_Libero3_Terzo] float,
    [Prezzo2_Libero3_Mezzo] float,
    [Prezzo2_Libero3_Quarto] float,
    [Prezzo2_Libero3_Terzo] float,
    [Prezzo3_Libero3_Mezzo] float,
    [Prezzo3_Libero3_Quarto] float,
    [Prezzo3_Libero3_Terzo] float,
    [Prezzo1_Libero4_Mezzo] float,
    [Prezzo1_Libero4_Quarto] float,
    [Prezzo1_Libero4_Terzo] float,
    [Prezzo2_Libero4_Mezzo] float,
    [Prezzo2_Libero4_Quarto] float,
    [Prezzo2_Libero4_Terzo] float,
    [Prezzo3_Libero4_Mezzo] float,
    [Prezzo3_Libero4_Quarto] float,
    [Prezzo3_Libero4_Terzo] float,
    [nonFiscale] bit,
    [nonStampare] bit,
    [UseGiacenzaLight] bit,
    [SogliaSegnalazione] float,
    [Giacenza] float,
    [pietanzaPeso] int,
    [nonConcorreAlConto] int,
    [concorreAlBudgetMinimoTavolo] int,
    [concorreServizio] int,
    [PietanzaAttiva] bit,
    [CodicePietanza] nvarchar(100),
    [CodiceIva] nvarchar(100),
    [isSpesaTrasporto] bit,
    [FontName] nvarchar(255),
    [FontSize] int,
    [FontBold] bit,
    [FontItalic] bit,
    [FontUnderline] bit,
    [RichiediQta] bit,
    [AttivaTara] bit,
    [Tara] float,
    [isPietanzaServizio] bit,
    [isPietanzaSconto] bit,
    [isEmettiTallon] bit,
    [TipoPremio] int,
    [ValorePremio] float,
    [datoExtra_Testo1] nvarchar(255),
    [datoExtra_Testo2] nvarchar(255),
    [datoExtra_Testo3] nvarchar(255),
    [datoExtra_Id1] int,
    [datoExtra_Id2] int,
    [datoExtra_Id3] int,
    [isMenuGiorno] bit,
    [CodiceIva_Asporto] nvarchar(50),
    [IsEmettiTallon_Riepilogativo] bit,
    [PremioFid_IsContributo] bit,
    CONSTRAINT [PK_PIZ_tabPietanze] PRIMARY KEY ([idPietanza])
)
GO

-- MenuVariation
CREATE TABLE [dbo].[PIZ_tabVariazioni] (
    [idVariazione] int NOT NULL,
    [idTipoVariazione] int,
    [Codice] nvarchar(30),
    [Descrizione] nvarchar(50),
    [NumColore] int,
    [AliquotaIva] float,
    [mnemonico] nvarchar(10),
    [UM] nvarchar(2),
    [DataCreaz] datetime,
    [DataAgg] datetime,
    [Prezzo1] float,
    [Prezzo2] float,
    [Prezzo3] float,
    [visibilePDA] bit,
    [coloreSfondo] int,
    [coloreTesto] int,
    [descrizionePulsante] nvarchar(38),
    [idArticolo] int,
    [tipoMovimento] int,
    [qtaVariazione] float,
    [prezzo1Dim] float,
    [Prezzo2Dim] float,
    [Prezzo3Dim] float,
    [DescrizioneAggiunta] nvarchar(50),
    [DescrizioneDiminuzione] nvarchar(50),
    [AttivaAggiunta] bit,
    [AttivaDiminuzione] bit,
    [ordine] int,
    [Descrizione_Lingua_1] nvarchar(50),
    [Descrizione_Lingua_2] nvarchar(50),
    [Descrizione_Lingua_3] nvarchar(50),
    [Descrizione_Lingua_4] nvarchar(50),
    [descrizionePulsante_Lingua_1] nvarchar(38),
    [descrizionePulsante_Lingua_2] nvarchar(38),
    [descrizionePulsante_Lingua_3] nvarchar(38),
    [descrizionePulsante_Lingua_4] nvarchar(38),
    [DescrizioneAggiunta_Lingua_1] nvarchar(50),
    [DescrizioneAggiunta_Lingua_2] nvarchar(50),
    [DescrizioneAggiunta_Lingua_3] nvarchar(50),
    [DescrizioneAggiunta_Lingua_4] nvarchar(50),
    [DescrizioneDiminuzione_Lingua_1] nvarchar(50),
    [DescrizioneDiminuzione_Lingua_2] nvarchar(50),
    [DescrizioneDiminuzione_Lingua_3] nvarchar(50),
    [DescrizioneDiminuzione_Lingua_4] nvarchar(50),
    [Prezzo1_Mezzo] float,
    [Prezzo2_Mezzo] float,
    [Prezzo3_Mezzo] float,
    [Prezzo1_Quarto] float,
    [Prezzo2_Quarto] float,
    [Prezzo3_Quarto] float,
    [Prezzo1_Terzo] float,
    [Prezzo2_Terzo] float,
    [Prezzo3_Terzo] float,
    [Prezzo1_Libero1] float,
    [Prezzo2_Libero1] float,
    [Prezzo3_Libero1] float,
    [Prezzo1_Libero2] float,
    [Prezzo2_Libero2] float,
    [Prezzo3_Libero2] float,
    [Prezzo1dim_Mezzo] float,
    [Prezzo2dim_Mezzo] float,
    [Prezzo3dim_Mezzo] float,
    [Prezzo1dim_Quarto] float,
    [Prezzo2dim_Quarto] float,
    [Prezzo3dim_Quarto] float,
    [Prezzo1dim_Terzo] float,
    [Prezzo2dim_Terzo] float,
    [Prezzo3dim_Terzo] float,
    [Prezzo1dim_Libero1] float,
    [Prezzo2dim_Libero1] float,
    [Prezzo3dim_Libero1] float,
    [Prezzo1dim_Libero2] float,
    [Prezzo2dim_Libero2] float,
    [Prezzo3dim_Libero2] float,
    [Prezzo1_Libero3] float,
    [Prezzo2_Libero3] float,
    [Prezzo3_Libero3] float,
    [Prezzo1_Libero4] float,
    [Prezzo2_Libero4] float,
    [Prezzo3_Libero4] float,
    [Prezzo1dim_Libero3] float,
    [Prezzo2dim_Libero3] float,
    [Prezzo3dim_Libero3] float,
    [Prezzo1dim_Libero4] float,
    [Prezzo2dim_Libero4] float,
    [Prezzo3dim_Libero4] float,
    [qtaVariazioneFormato1] float,
    [qtaVariazioneFormato2] float,
    [qtaVariazioneFormato3] float,
    [qtaVariazioneFormato4] float,
    [nonStampareInConto] int,
    [IsSconto] bit,
    [isDescrizioneLibera] bit,
    CONSTRAINT [PK_PIZ_tabVariazioni] PRIMARY KEY ([idVariazione])
)
GO

-- MenuVariationCategory
CREATE TABLE [dbo].[MenuVariationCategory] (
    [idTipoVariazione] int NOT NULL,
    [Descrizione] nvarchar(255),
    CONSTRAINT [PK_MenuVariationCategory] PRIMARY KEY ([idTipoVariazione])
)
GO

-- MenuVariationCategoryBinding
CREATE TABLE [dbo].[MenuVariationCategoryBinding] (
    [idCategoria] int NOT NULL,
    [idTipoVariazione] int NOT NULL,
    CONSTRAINT [PK_MenuVariationCategoryBinding] PRIMARY KEY ([idCategoria], [idTipoVariazione])
)
GO

-- Message
CREATE TABLE [dbo].[PIZ_Messaggi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tipoMessaggio] nvarchar(10),
    [StatoMessaggio] int,
    [idComanda] int,
    [IPMittente] nvarchar(255),
    [IPDestinatario] nvarchar(255),
    [UtenteMittente] nvarchar(255),
    [UtenteDestinatario] nvarchar(255),
    [Messaggio1] nvarchar(100),
    [Messaggio2] nvarchar(100),
    [idStampanti] nvarchar(100),
    [nomiStampanti] text,
    [MessaggioInviato] nvarchar(1),
    [MessaggioLetto] nvarchar(1),
    [MessaggioRicevuto] nvarchar(1),
    [MessaggioElaborato] nvarchar(1),
    [DataOra] datetime,
    [StampaCompleta] int,
    [idTavolo] int,
    [idSala] int,
    [testoMessaggio] nvarchar(1000),
    [idUtente] int
)
GO

-- OrderItem
CREATE TABLE [dbo].[OrderItem] (
    [id] int NOT NULL,
    [idComanda] int,
    [idTavolo] int,
    [idSala] int,
    [Riga] int NOT NULL DEFAULT (0),
    [idTipoComanda] int,
    [numeroComanda] int,
    [idArticolo] int,
    [cat] int,
    [aIva] float,
    [bloccata] bit,
    [codiceRiga] nvarchar(50),
    [Descrizione] nvarchar(255),
    [Eliminato] bit,
    [Modificato] bit,
    [nonFiscale] bit,
    [qta] float,
    [prezzo] float,
    [idListino] int,
    [turno] int,
    [Ora] datetime,
    [variazione] bit,
    [idVariazione] int,
    [TipoVariazione] int,
    [Ordinamento] int,
    [isOmaggio] int,
    [Stampa] int,
    [rigaStampabile] bit,
    [StampataAlmenoUnaVolta] bit,
    [idUtente] int,
    [segnalazione] bit,
    [menuFisso] bit,
    [qtaPreModifica] float,
    [descrizionePreModifica] nvarchar(255),
    [turnoPreModifica] int,
    [idClienteAsporto] int,
    [clienteAsporto] nvarchar(255),
    [indirizzoAsporto] nvarchar(255),
    [telefonoAsporto] nvarchar(50),
    [oraConsegna] datetime,
    [tipoConsegna] int,
    [idMenuDelGiorno] int,
    [idRigaMaster_Mezza] int,
    [qta_Mezza] float,
    [chiaveSessioneOperazioniTavolo] nvarchar(50),
    CONSTRAINT [PK_OrderItem] PRIMARY KEY ([id])
)
GO

-- PIZ_tabDettaglioStampaMenu
CREATE TABLE [dbo].[PIZ_tabDettaglioStampaMenu] (
    [id] int NOT NULL,
    [idTestata] int NOT NULL DEFAULT (0),
    [idPietanza] int,
    [ordine] int,
    [prezzo] nvarchar(50),
    CONSTRAINT [PK_PIZ_tabDettaglioStampaMenu] PRIMARY KEY ([id])
)
GO

-- PIZ_tabTestateStampaMenu
CREATE TABLE [dbo].[PIZ_tabTestateStampaMenu] (
    [idTestata] int NOT NULL,
    [descrizione] nvarchar(255),
    [idTipoMenu] int,
    [attivo] bit,
    [isUsaPrezziMenu] bit,
    [isApplicaPrezzoVariazioneAggiunta] bit,
    [isApplicaPrezzoVariazioneDiminuzione] bit,
    [isAttivoControllo] bit,
    CONSTRAINT [PK_PIZ_tabTestateStampaMenu] PRIMARY KEY ([idTestata])
)
GO

-- Piz_tabPony
CREATE TABLE [dbo].[Piz_tabPony] (
    [idPony] int NOT NULL,
    [nome] nvarchar(200),
    [contatto] nvarchar(512),
    [durataConsegna] float,
    [portataMassima] float,
    [stato] int,
    [IdPersonale] int,
    CONSTRAINT [PK_Piz_tabPony] PRIMARY KEY ([idPony])
)
GO

-- RegolaValidazioneMenu
CREATE TABLE [dbo].[RegolaValidazioneMenu] (
    [id] int NOT NULL,
    [idTestataMenu] int NOT NULL DEFAULT (0),
    [idGruppoCategoria] int NOT NULL DEFAULT (0),
    [Quantita] float NOT NULL DEFAULT (0),
    CONSTRAINT [PK_RegolaValidazioneMenu] PRIMARY KEY ([id])
)
GO

-- Room
CREATE TABLE [dbo].[PIZ_tabSale] (
    [idSala] int NOT NULL,
    [descrizioneSala] nvarchar(100),
    [idListino] int,
    [pathImmagine] nvarchar(4000),
    [inserimentoCoperti] bit,
    [idMagazzino] int,
    [percentualeServizio] float NOT NULL DEFAULT (0),
    CONSTRAINT [PK_PIZ_tabSale] PRIMARY KEY ([idSala])
)
GO

-- Setting
CREATE TABLE [dbo].[Setting] (
    [descrizione] nvarchar(255) NOT NULL,
    [Valore] nvarchar(255),
    CONSTRAINT [PK_Setting] PRIMARY KEY ([descrizione])
)
GO

-- Table
CREATE TABLE [dbo].[PIZ_tabTavoli] (
    [idTavolo] int NOT NULL,
    [idSala] int,
    [descrizioneTavolo] nvarchar(20),
    [stato] int,
    [maxCoperti] int,
    [maxCopertiUniti] int,
    [onWorking] bit,
    [idUtente] int,
    [x] float,
    [y] float,
    [unitoAdAltro] bit,
    [postiOccupati] int,
    [idListino] int,
    [hasRichiestaConto] bit,
    [conConto] bit,
    [ordinamentoPDA] int,
    [altezza] int,
    [larghezza] int,
    [forma] int,
    [tavoliUniti] nvarchar(100),
    [tempoApertura] datetime,
    [inserimentoCoperti] bit,
    [idCameriere] int,
    [hasSottoTavoli] bit,
    [idTavoloMaster] int,
    [sottotavoliAttivi] bit,
    [descrizioneTavolo_Backup] nvarchar(20),
    [budgetMinimo] float,
    [importoComandaAssociata] float,
    [importoTotalePagamenti] float,
    [ConsegnatoCaffeAlTavolo] bit,
    [AliquotaIva] float,
    [hasPreordine] bit NOT NULL DEFAULT (0),
    CONSTRAINT [PK_PIZ_tabTavoli] PRIMARY KEY ([idTavolo])
)
GO

-- TableBooking
CREATE TABLE [dbo].[TableBooking] (
    [idPrenotazione] int NOT NULL,
    [idTavolo] int NOT NULL DEFAULT (0),
    [dataNotifica] datetime,
    [dataPrenotazione] datetime,
    [nominativo] nvarchar(255),
    [notePrenotazione] nvarchar(1000),
    CONSTRAINT [PK_TableBooking] PRIMARY KEY ([idPrenotazione])
)
GO

-- TableStatusColor
CREATE TABLE [dbo].[PIZ_tabColoreStatiTavolo] (
    [idStato] int NOT NULL,
    [colore] int,
    [Descrizione] nvarchar(255),
    [Priorita] int,
    CONSTRAINT [PK_PIZ_tabColoreStatiTavolo] PRIMARY KEY ([idStato])
)
GO

-- TemporaryOrderItem
CREATE TABLE [dbo].[TemporaryOrderItem] (
    [id] int NOT NULL,
    [idComanda] int,
    [idTavolo] int,
    [idSala] int,
    [Riga] int NOT NULL DEFAULT (0),
    [idTipoComanda] int,
    [numeroComanda] int,
    [idArticolo] int,
    [cat] int,
    [aIva] float,
    [bloccata] bit,
    [codiceRiga] nvarchar(50),
    [Descrizione] nvarchar(255),
    [Eliminato] bit,
    [Modificato] bit,
    [nonFiscale] bit,
    [qta] float,
    [prezzo] float,
    [idListino] int,
    [turno] int,
    [Ora] datetime,
    [variazione] bit,
    [idVariazione] int,
    [TipoVariazione] int,
    [Ordinamento] int,
    [isOmaggio] int,
    [Stampa] int,
    [rigaStampabile] bit,
    [StampataAlmenoUnaVolta] bit,
    [idUtente] int,
    [segnalazione] bit,
    [menuFisso] bit,
    [qtaPreModifica] float,
    [descrizionePreModifica] nvarchar(255),
    [turnoPreModifica] int,
    [idClienteAsporto] int,
    [clienteAsporto] nvarchar(255),
    [indirizzoAsporto] nvarchar(255),
    [telefonoAsporto] nvarchar(50),
    [oraConsegna] datetime,
    [tipoConsegna] int,
    [idMenuDelGiorno] int,
    [idRigaMaster_Mezza] int,
    [qta_Mezza] float,
    CONSTRAINT [PK_TemporaryOrderItem] PRIMARY KEY ([id])
)
GO

-- User
CREATE TABLE [dbo].[tabUtenti] (
    [IDUtente] int NOT NULL,
    [Nome] nvarchar(50),
    [Pwd] nvarchar(50),
    [Gruppo] int,
    [NomeGruppo] nvarchar(50),
    [NomeCompleto] nvarchar(200),
    [Fax] nvarchar(50),
    [eMail] nvarchar(50),
    [UtenteUltimoAccesso] nvarchar(50),
    [DataAgg] datetime,
    [isWeb] bit,
    CONSTRAINT [PK_tabUtenti] PRIMARY KEY ([IDUtente])
)
GO

-- UserCustomer
CREATE TABLE [dbo].[PIZ_tabClientiUtenti] (
    [idCliente] int NOT NULL,
    [idUtente] int NOT NULL,
    [DataAgg] datetime,
    [UtenteUltimoAccesso] nvarchar(255),
    CONSTRAINT [PK_PIZ_tabClientiUtenti] PRIMARY KEY ([idCliente], [idUtente])
)
GO

-- UserGroup
CREATE TABLE [dbo].[UserGroup] (
    [idGruppo] int NOT NULL,
    CONSTRAINT [PK_UserGroup] PRIMARY KEY ([idGruppo])
)
GO

-- UserOperation
CREATE TABLE [dbo].[UserOperation] (
    [CodiceOP] int NOT NULL,
    CONSTRAINT [PK_UserOperation] PRIMARY KEY ([CodiceOP])
)
GO

-- UserPermission
CREATE TABLE [dbo].[Authorization] (
    [IDGruppo] int NOT NULL,
    [CodiceOperazione] int NOT NULL,
    [Abilita] bit,
    CONSTRAINT [PK_Authorization] PRIMARY KEY ([IDGruppo], [CodiceOperazione])
)
GO
-- Next ids handed out by GetNewId, one row per (schema, table, column).
CREATE TABLE [dbo].[tabContatori] (
    [nomeSchema] nvarchar(128) NOT NULL,
    [nomeTabella] nvarchar(128) NOT NULL,
    [nomeColonna] nvarchar(128) NOT NULL,
    [ultimoId] int NOT NULL DEFAULT (0),
    CONSTRAINT [PK_tabContatori] PRIMARY KEY ([nomeSchema], [nomeTabella], [nomeColonna])
)
GO

-- Images by key (the web clients' logos: getImmagine / setImmagine).
CREATE TABLE [dbo].[tabImmagini] (
    [chiave] nvarchar(255) NOT NULL,
    [immagine] varbinary(max),
    [tipoContenuto] nvarchar(255),
    CONSTRAINT [PK_tabImmagini] PRIMARY KEY ([chiave])
)
GO

-- Delivery zones and the room whose orders they go to (GetIdSalaFromZona).
CREATE TABLE [dbo].[PIZ_tabZone] (
    [idZona] int NOT NULL,
    [descrizioneZona] nvarchar(100),
    [idSala] int,
    CONSTRAINT [PK_PIZ_tabZone] PRIMARY KEY ([idZona])
)
GO

-- Production time slots of each production centre ("HH:mm" times of the day) and how much each can make.
CREATE TABLE [teldatix].[tabFasceOrarie] (
    [idFascia] int NOT NULL,
    [idCentroDiProduzione] int NOT NULL,
    [oraInizio] nvarchar(5) NOT NULL,
    [oraFine] nvarchar(5) NOT NULL,
    [quantitaMassima] int NOT NULL DEFAULT (0),
    CONSTRAINT [PK_tabFasceOrarie] PRIMARY KEY ([idFascia])
)
GO

-- Hands out the next id of a table's column: @newId gets it, and @increment = 1 reserves it.
CREATE PROCEDURE [dbo].[GetNewId]
    @schemaName nvarchar(128),
    @tableName nvarchar(128),
    @columnName nvarchar(128),
    @increment bit,
    @newId int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[tabContatori] WHERE [nomeSchema] = @schemaName AND [nomeTabella] = @tableName AND [nomeColonna] = @columnName)
        INSERT INTO [dbo].[tabContatori] ([nomeSchema], [nomeTabella], [nomeColonna], [ultimoId]) VALUES (@schemaName, @tableName, @columnName, 0)
    IF @increment = 1
        UPDATE [dbo].[tabContatori] SET [ultimoId] = [ultimoId] + 1
        WHERE [nomeSchema] = @schemaName AND [nomeTabella] = @tableName AND [nomeColonna] = @columnName
    SELECT @newId = [ultimoId] + CASE WHEN @increment = 1 THEN 0 ELSE 1 END
    FROM [dbo].[tabContatori]
    WHERE [nomeSchema] = @schemaName AND [nomeTabella] = @tableName AND [nomeColonna] = @columnName
    RETURN 0
END
GO

-- The customer bound to a user (PIZ_tabClientiUtenti).
CREATE PROCEDURE [dbo].[CustomerGet]
    @idUtente int
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.[IdCLiente], c.[IdPagamento], c.[IdListino], c.[RagioneSociale1], c.[RagioneSociale2], c.[Indirizzo], c.[CAP], c.[Paese],
           c.[Provincia], c.[Stato], c.[PartitaIva], c.[CodiceFiscale], c.[Riferimento], c.[Telefono], c.[Telefono2], c.[Fax], c.[Email],
           c.[SitoInternet], c.[NoteCliente], c.[idZona]
    FROM [dbo].[tabClienti] c
    INNER JOIN [dbo].[PIZ_tabClientiUtenti] cu ON cu.[idCliente] = c.[IdCLiente]
    WHERE cu.[idUtente] = @idUtente
    ORDER BY c.[IdCLiente]
END
GO

-- Adds a customer with the next free id and returns its row.
CREATE PROCEDURE [dbo].[CustomerInsert]
    @ragioneSociale nvarchar(80),
    @indirizzo nvarchar(150),
    @cap nvarchar(50),
    @paese nvarchar(50),
    @provincia nvarchar(4),
    @stato nvarchar(50),
    @idZona int,
    @telefono nvarchar(50),
    @telefono2 nvarchar(50),
    @email nvarchar(255),
    @idPagamento int,
    @idListino int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @id int
    SELECT @id = ISNULL(MAX([IdCLiente]), 0) + 1 FROM [dbo].[tabClienti]
    INSERT INTO [dbo].[tabClienti] ([IdCLiente], [IdPagamento], [IdListino], [RagioneSociale1], [Indirizzo], [CAP], [Paese], [Provincia], [Stato],
                                   [Telefono], [Telefono2], [Email], [idZona], [Cliente], [DataCreaz], [OraCreaz])
    VALUES (@id, @idPagamento, @idListino, @ragioneSociale, @indirizzo, @cap, @paese, @provincia, @stato,
            @telefono, @telefono2, @email, @idZona, 1, CONVERT(date, GETDATE()), GETDATE())
    SELECT [IdCLiente], [IdPagamento], [IdListino], [RagioneSociale1], [RagioneSociale2], [Indirizzo], [CAP], [Paese], [Provincia], [Stato],
           [PartitaIva], [CodiceFiscale], [Riferimento], [Telefono], [Telefono2], [Fax], [Email], [SitoInternet], [NoteCliente], [idZona]
    FROM [dbo].[tabClienti]
    WHERE [IdCLiente] = @id
END
GO

-- Binds a customer to a user (once) and returns the binding.
CREATE PROCEDURE [dbo].[InsertCustomerUserBinding]
    @idCliente int,
    @idUtente int
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM [dbo].[PIZ_tabClientiUtenti] WHERE [idCliente] = @idCliente AND [idUtente] = @idUtente)
        INSERT INTO [dbo].[PIZ_tabClientiUtenti] ([idCliente], [idUtente], [DataAgg]) VALUES (@idCliente, @idUtente, GETDATE())
    SELECT [idCliente], [idUtente] FROM [dbo].[PIZ_tabClientiUtenti] WHERE [idCliente] = @idCliente AND [idUtente] = @idUtente
END
GO

-- The delivery fee of an order. @datiComanda holds the order lines separated by @separatore1, each line
-- "dish id" @separatore2 "quantity"; the fee is the price of the delivery-fee dish (isSpesaTrasporto):
-- once per order with @gestione_speseSpedizione = 1, once per item with 2, none otherwise.
CREATE PROCEDURE [dbo].[CalculateDeliveryFee]
    @gestione_speseSpedizione int,
    @datiComanda nvarchar(max),
    @separatore1 nvarchar(10),
    @separatore2 nvarchar(10),
    @speseSpedizione float OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @tariffa float, @idSpesa int, @quantita float = 0, @pos int = 1, @fine int, @riga nvarchar(4000), @campo int, @fineCampo int
    SELECT TOP 1 @idSpesa = [idPietanza], @tariffa = ISNULL([Prezzo1], 0)
    FROM [dbo].[PIZ_tabPietanze] WHERE [isSpesaTrasporto] = 1 ORDER BY [idPietanza]
    WHILE @pos <= LEN(@datiComanda)
    BEGIN
        SET @fine = CHARINDEX(@separatore1, @datiComanda, @pos)
        IF @fine = 0 SET @fine = LEN(@datiComanda) + 1
        SET @riga = SUBSTRING(@datiComanda, @pos, @fine - @pos)
        SET @campo = CHARINDEX(@separatore2, @riga)
        IF @campo > 1 AND CONVERT(int, SUBSTRING(@riga, 1, @campo - 1)) <> ISNULL(@idSpesa, -1)
        BEGIN
            SET @fineCampo = CHARINDEX(@separatore2, @riga, @campo + 1)
            IF @fineCampo = 0 SET @fineCampo = LEN(@riga) + 1
            SET @quantita = @quantita + CONVERT(float, SUBSTRING(@riga, @campo + 1, @fineCampo - @campo - 1))
        END
        SET @pos = @fine + LEN(@separatore1)
    END
    SET @speseSpedizione = CASE
        WHEN @idSpesa IS NULL OR @quantita <= 0 THEN 0
        WHEN @gestione_speseSpedizione = 1 THEN @tariffa
        WHEN @gestione_speseSpedizione = 2 THEN @tariffa * @quantita
        ELSE 0 END
    RETURN 0
END
GO

-- Adds the delivery-fee line (the isSpesaTrasporto dish at the given amount) to an order.
CREATE PROCEDURE [dbo].[InsertDeliveryFee]
    @tipoComanda int,
    @tipoConsegna int,
    @idComanda int,
    @numeroComanda int,
    @ammontareSpeseSpedizione float,
    @idClienteAsporto int,
    @nominativoClienteAsporto nvarchar(255),
    @oraConsegna datetime,
    @indirizzoAsporto nvarchar(255),
    @telefonoAsporto nvarchar(50),
    @noteAsporto nvarchar(255),
    @idSala int,
    @idTavolo int,
    @idListino int,
    @idUtente int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @id int, @riga int, @idPietanza int, @descrizione nvarchar(255), @cat int, @iva float
    SELECT TOP 1 @idPietanza = [idPietanza], @descrizione = [Descrizione], @cat = [idCategoria], @iva = [AliquotaIVA]
    FROM [dbo].[PIZ_tabPietanze] WHERE [isSpesaTrasporto] = 1 ORDER BY [idPietanza]
    IF @idPietanza IS NULL
    BEGIN
        RAISERROR('No dish is marked as the delivery fee (isSpesaTrasporto).', 16, 1)
        RETURN 1
    END
    SELECT @riga = ISNULL(MAX([Riga]), 0) + 1 FROM [dbo].[OrderItem] WHERE [idComanda] = @idComanda
    EXEC [dbo].[GetNewId] 'dbo', 'OrderItem', 'id', 1, @id OUTPUT
    INSERT INTO [dbo].[OrderItem] ([id], [idComanda], [idTavolo], [idSala], [Riga], [idTipoComanda], [numeroComanda], [idArticolo], [cat], [aIva],
        [Descrizione], [Eliminato], [Modificato], [nonFiscale], [qta], [prezzo], [idListino], [Ora], [variazione], [Ordinamento], [isOmaggio],
        [Stampa], [rigaStampabile], [StampataAlmenoUnaVolta], [idUtente], [segnalazione], [menuFisso], [idClienteAsporto], [clienteAsporto],
        [indirizzoAsporto], [telefonoAsporto], [oraConsegna], [tipoConsegna], [descrizionePreModifica])
    VALUES (@id, @idComanda, @idTavolo, @idSala, @riga, @tipoComanda, @numeroComanda, @idPietanza, @cat, @iva,
        @descrizione, 0, 0, 0, 1, @ammontareSpeseSpedizione, @idListino, GETDATE(), 0, @riga, 0,
        0, 1, 0, @idUtente, 0, 0, @idClienteAsporto, @nominativoClienteAsporto,
        @indirizzoAsporto, @telefonoAsporto, @oraConsegna, @tipoConsegna, @noteAsporto)
    RETURN 0
END
GO

-- The room that serves a delivery zone.
CREATE FUNCTION [dbo].[GetIdSalaFromZona] (@idZona int)
RETURNS int
AS
BEGIN
    RETURN (SELECT TOP 1 [idSala] FROM [dbo].[PIZ_tabZone] WHERE [idZona] = @idZona)
END
GO

CREATE PROCEDURE [dbo].[GetUsers]
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome] AS [nome], [Pwd] AS [pwd], [Gruppo] FROM [dbo].[tabUtenti] ORDER BY [Nome]
END
GO

CREATE PROCEDURE [dbo].[GetUsersByIsWebFlag]
    @isWeb bit
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome] AS [nome], [Pwd] AS [pwd], [Gruppo] FROM [dbo].[tabUtenti]
    WHERE ISNULL([isWeb], 0) = @isWeb ORDER BY [Nome]
END
GO

-- User names compare as the collation does (case-insensitive), passwords byte for byte.
CREATE PROCEDURE [dbo].[GetUserByUsernamePassword]
    @username nvarchar(50),
    @password nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [PWD], [Gruppo] FROM [dbo].[tabUtenti]
    WHERE [Nome] = @username AND CONVERT(varbinary(100), [Pwd]) = CONVERT(varbinary(100), @password)
END
GO

CREATE PROCEDURE [dbo].[GetNonWebUserByUsernamePassword]
    @username nvarchar(50),
    @password nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [PWD], [Gruppo] FROM [dbo].[tabUtenti]
    WHERE [Nome] = @username AND CONVERT(varbinary(100), [Pwd]) = CONVERT(varbinary(100), @password) AND ISNULL([isWeb], 0) = 0
END
GO

-- The token that identifies a user is the user name (the pre-order page passes it as such).
CREATE PROCEDURE [dbo].[GetUserByToken]
    @token nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [PWD], [Gruppo] FROM [dbo].[tabUtenti] WHERE [Nome] = @token
END
GO

CREATE PROCEDURE [dbo].[GetUser]
    @username nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [PWD], [Gruppo] FROM [dbo].[tabUtenti] WHERE [Nome] = @username
END
GO

CREATE PROCEDURE [dbo].[GetUsername]
    @idUtente int
AS
BEGIN
    SET NOCOUNT ON
    SELECT [Nome] FROM [dbo].[tabUtenti] WHERE [IDUtente] = @idUtente
END
GO

-- Adds a user with the next free id and returns its row; a name already in use is an error.
CREATE PROCEDURE [dbo].[UserInsert]
    @username nvarchar(50),
    @password nvarchar(50),
    @idGruppo int,
    @isWeb bit
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT 1 FROM [dbo].[tabUtenti] WHERE [Nome] = @username)
    BEGIN
        RAISERROR('The user name is already in use.', 16, 1)
        RETURN 1
    END
    DECLARE @id int
    SELECT @id = ISNULL(MAX([IDUtente]), 0) + 1 FROM [dbo].[tabUtenti]
    INSERT INTO [dbo].[tabUtenti] ([IDUtente], [Nome], [Pwd], [Gruppo], [isWeb], [DataAgg]) VALUES (@id, @username, @password, @idGruppo, @isWeb, GETDATE())
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [pwd], [Gruppo] FROM [dbo].[tabUtenti] WHERE [IDUtente] = @id
END
GO

-- Sets a user's password and returns the user's row.
CREATE PROCEDURE [dbo].[UserUpdate]
    @idUtente int,
    @password nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE [dbo].[tabUtenti] SET [Pwd] = @password, [DataAgg] = GETDATE() WHERE [IDUtente] = @idUtente
    SELECT [IDUtente] AS [idUtente], [Nome], [Pwd] AS [pwd], [Gruppo] FROM [dbo].[tabUtenti] WHERE [IDUtente] = @idUtente
END
GO

CREATE PROCEDURE [dbo].[getImmagine]
    @chiave nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT [immagine], [tipoContenuto] FROM [dbo].[tabImmagini] WHERE [chiave] = @chiave
END
GO

CREATE PROCEDURE [dbo].[setImmagine]
    @chiave nvarchar(255),
    @immagine varbinary(max),
    @contentType nvarchar(255)
AS
BEGIN
    UPDATE [dbo].[tabImmagini] SET [immagine] = @immagine, [tipoContenuto] = @contentType WHERE [chiave] = @chiave
    IF @@ROWCOUNT = 0
        INSERT INTO [dbo].[tabImmagini] ([chiave], [immagine], [tipoContenuto]) VALUES (@chiave, @immagine, @contentType)
END
GO

-- The production slots still open today for an order: the caller fills #orderDetails (rowId, idPietanza,
-- Quantita) on the same connection first. A slot is offered for each production centre that makes one of
-- the order's dishes (through the dish's category) when it starts later than now and can still take the
-- order's quantity on top of what is already ordered for delivery in it today.
CREATE PROCEDURE [teldatix].[GetValidRangesTimeForOrder]
    @idCliente bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT [StartDate], [EndDate], [idCentroDiProduzione], [QtaRimanente]
    FROM (
        SELECT f.[oraInizio] AS [StartDate], f.[oraFine] AS [EndDate], f.[idCentroDiProduzione],
               CONVERT(int, f.[quantitaMassima]
                   - ISNULL((SELECT SUM(oi.[qta]) FROM [dbo].[OrderItem] oi
                             INNER JOIN [dbo].[PIZ_tabCategorie] c ON c.[idCategoria] = oi.[cat]
                             WHERE c.[idCentroProduzione] = f.[idCentroDiProduzione] AND ISNULL(oi.[Eliminato], 0) = 0
                               AND CONVERT(date, oi.[oraConsegna]) = CONVERT(date, GETDATE())
                               AND CONVERT(nvarchar(5), oi.[oraConsegna], 108) >= f.[oraInizio]
                               AND CONVERT(nvarchar(5), oi.[oraConsegna], 108) < f.[oraFine]), 0)
                   - (SELECT SUM(o.[Quantita]) FROM [#orderDetails] o
                      INNER JOIN [dbo].[PIZ_tabPietanze] p ON p.[idPietanza] = o.[idPietanza]
                      INNER JOIN [dbo].[PIZ_tabCategorie] c ON c.[idCategoria] = p.[idCategoria]
                      WHERE c.[idCentroProduzione] = f.[idCentroDiProduzione])) AS [QtaRimanente]
        FROM [teldatix].[tabFasceOrarie] f
        WHERE f.[oraInizio] > CONVERT(nvarchar(5), GETDATE(), 108)
    ) AS slots
    WHERE [QtaRimanente] >= 0
    ORDER BY [StartDate], [idCentroDiProduzione]
END
GO
