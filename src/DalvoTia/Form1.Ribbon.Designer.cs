#region

using System;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
#endregion

namespace DalvoTia
{
    public partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barBtnLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnProgramClose = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.siStatus = new DevExpress.XtraBars.BarStaticItem();
            this.siInfo = new DevExpress.XtraBars.BarStaticItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barEditItemWorkDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barEditItemOrg = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxOrg = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barBtnSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWorkVariantD = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWorkVariantA = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSpr = new DevExpress.XtraBars.BarSubItem();
            this.barBtnSprKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprTypeKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprCategoryKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprCategoryDogovor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprBank = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNom = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTypeZakazchik = new DevExpress.XtraBars.BarButtonItem();
            this.bStatusDoc = new DevExpress.XtraBars.BarButtonItem();
            this.barStatJournal = new DevExpress.XtraBars.BarButtonItem();
            this.bNPA = new DevExpress.XtraBars.BarButtonItem();
            this.barSpecialZak = new DevExpress.XtraBars.BarButtonItem();
            this.barObosnIzm = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkved = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkved2 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkp = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkpd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkdp = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkpd2 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkei = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOkopf = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnGrbs = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRpr = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCsr = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprVR = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnKosgu = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPvr = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnKodRas = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVRKOS = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDogovors = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintReports = new DevExpress.XtraBars.BarSubItem();
            this.barBtnPrintTableSimple = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintPlan = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintPlanGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.bPrintObosP = new DevExpress.XtraBars.BarButtonItem();
            this.bPrintObosPG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnKontragents = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakupki = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPlans = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPlanGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCharpShell = new DevExpress.XtraBars.BarButtonItem();
            this.btnCloseYear = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLimits = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItogPG = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItogPZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusDoc = new DevExpress.XtraBars.BarButtonItem();
            this.barNotification = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPageNSI = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageWork = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageService = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.exitRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.skinsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnMenuMainDogovorView = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorPrintPenya = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorPrintLS = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainArendatorMove = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorOplata = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorOplataPenya = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorArPlataHand = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorPenya = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorChange = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainDogovorClose = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1OperationView = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1OperationMove = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1OperationDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainArendatorView = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1DogovorView = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1DogovorMove = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainArendatorLS = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuMainArendatorAddDogovor = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1OperViewFromOper = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1MoveFromOperToDog = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1MoveFromOperToAr = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1OperViewFromList = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1MoveFromListToDog = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1MoveFromListToAr = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenu1DeleteFromOper = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "funnel.png");
            this.imageCollection1.Images.SetKeyName(1, "clipboard--plus.png");
            this.imageCollection1.Images.SetKeyName(2, "clipboard--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "clipboard--minus.png");
            this.imageCollection1.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.imageCollection1.Images.SetKeyName(5, "user-red-female.png");
            this.imageCollection1.Images.SetKeyName(6, "cross-script.png");
            this.imageCollection1.Images.SetKeyName(7, "magnifier-left.png");
            this.imageCollection1.Images.SetKeyName(8, "arrow-curve-180-left.png");
            this.imageCollection1.Images.SetKeyName(9, "notebook--plus.png");
            this.imageCollection1.Images.SetKeyName(10, "printer.png");
            this.imageCollection1.Images.SetKeyName(11, "status.png");
            this.imageCollection1.Images.SetKeyName(12, "status-busy.png");
            this.imageCollection1.Images.SetKeyName(13, "status-offline.png");
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.siStatus,
            this.siInfo,
            this.rgbiSkins,
            this.barEditItemWorkDate,
            this.barProgress,
            this.barEditItemOrg,
            this.barBtnLogin,
            this.barBtnProgramClose,
            this.barBtnSettings,
            this.barBtnAbout,
            this.barBtnHelp,
            this.barBtnWorkVariantD,
            this.barBtnWorkVariantA,
            this.barSubItemSpr,
            this.barBtnSprKontragent,
            this.barBtnSprTypeKontragent,
            this.barBtnSprCategoryKontragent,
            this.barBtnSprCategoryDogovor,
            this.barBtnSprBank,
            this.barBtnDogovors,
            this.barBtnPrintReports,
            this.barBtnPrintTableSimple,
            this.barButtonItem1,
            this.barBtnSprVR,
            this.barBtnTypeZakazchik,
            this.barBtnOkved,
            this.barBtnOkp,
            this.barBtnOkpd,
            this.barBtnOkdp,
            this.barBtnOkei,
            this.barBtnRpr,
            this.barBtnGrbs,
            this.barBtnCsr,
            this.barBtnKosgu,
            this.barBtnKontragents,
            this.barBtnZakupki,
            this.barBtnPlans,
            this.barBtnPlanGrafik,
            this.barBtnPrintPlanGrafik,
            this.barBtnPrintPlan,
            this.barBtnCharpShell,
            this.barBtnNom,
            this.btnCloseYear,
            this.barBtnOkpd2,
            this.bPrintObosP,
            this.bPrintObosPG,
            this.barBtnPvr,
            this.barBtnKodRas,
            this.barBtnVRKOS,
            this.barBtnLimits,
            this.barBtnOkved2,
            this.barBtnItogPG,
            this.barBtnItogPZ,
            this.barBtnObj,
            this.barButtonItem2,
            this.barBtnOkopf,
            this.bStatusDoc,
            this.barStatJournal,
            this.bNPA,
            this.barButtonItem3,
            this.barSpecialZak,
            this.barStatusDoc,
            this.barObosnIzm,
            this.barNotification});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 157;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.barEditItemOrg);
            this.ribbonControl.PageHeaderItemLinks.Add(this.barEditItemWorkDate);
            this.ribbonControl.PageHeaderItemLinks.Add(this.ribbonControl.ExpandCollapseItem);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageNSI,
            this.ribbonPageWork,
            this.ribbonPageService});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryProgress,
            this.repositoryItemComboBoxOrg});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.Size = new System.Drawing.Size(1017, 144);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.barBtnLogin);
            this.appMenu.ItemLinks.Add(this.barBtnProgramClose);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // barBtnLogin
            // 
            this.barBtnLogin.Caption = "Переподключение";
            this.barBtnLogin.Id = 72;
            this.barBtnLogin.LargeImageIndex = 4;
            this.barBtnLogin.Name = "barBtnLogin";
            this.barBtnLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLogin_ItemClick);
            // 
            // barBtnProgramClose
            // 
            this.barBtnProgramClose.Caption = "Выход";
            this.barBtnProgramClose.Id = 73;
            this.barBtnProgramClose.LargeImageIndex = 5;
            this.barBtnProgramClose.Name = "barBtnProgramClose";
            this.barBtnProgramClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnProgramClose_ItemClick);
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "cross-script.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "user--plus.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "user--pencil.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "user--minus.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "books.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "account_balances.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "book.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "printer.png");
            // 
            // siStatus
            // 
            this.siStatus.Caption = "Процесс";
            this.siStatus.Id = 31;
            this.siStatus.Name = "siStatus";
            this.siStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // siInfo
            // 
            this.siInfo.Caption = "Информация";
            this.siInfo.Id = 32;
            this.siInfo.Name = "siInfo";
            this.siInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Right;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            this.rgbiSkins.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_GalleryItemClick);
            // 
            // barEditItemWorkDate
            // 
            this.barEditItemWorkDate.Caption = " рабочая дата:";
            this.barEditItemWorkDate.Edit = this.repositoryItemDateEdit1;
            this.barEditItemWorkDate.Id = 62;
            this.barEditItemWorkDate.Name = "barEditItemWorkDate";
            this.barEditItemWorkDate.Width = 77;
            this.barEditItemWorkDate.EditValueChanged += new System.EventHandler(this.barEditItemWorkDate_EditValueChanged);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // barProgress
            // 
            this.barProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barProgress.Edit = this.repositoryProgress;
            this.barProgress.Id = 64;
            this.barProgress.Name = "barProgress";
            this.barProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barProgress.Width = 100;
            // 
            // repositoryProgress
            // 
            this.repositoryProgress.Name = "repositoryProgress";
            this.repositoryProgress.ShowTitle = true;
            this.repositoryProgress.Step = 1;
            // 
            // barEditItemOrg
            // 
            this.barEditItemOrg.Caption = "   ";
            this.barEditItemOrg.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItemOrg.Edit = this.repositoryItemComboBoxOrg;
            this.barEditItemOrg.Id = 71;
            this.barEditItemOrg.Name = "barEditItemOrg";
            this.barEditItemOrg.Width = 270;
            this.barEditItemOrg.EditValueChanged += new System.EventHandler(this.barEditItemOrg_EditValueChanged);
            // 
            // repositoryItemComboBoxOrg
            // 
            this.repositoryItemComboBoxOrg.AutoHeight = false;
            this.repositoryItemComboBoxOrg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemComboBoxOrg.Name = "repositoryItemComboBoxOrg";
            this.repositoryItemComboBoxOrg.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxOrg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxOrg_ButtonClick);
            // 
            // barBtnSettings
            // 
            this.barBtnSettings.Caption = "Настройка";
            this.barBtnSettings.Id = 75;
            this.barBtnSettings.LargeImageIndex = 19;
            this.barBtnSettings.Name = "barBtnSettings";
            this.barBtnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSettings_ItemClick);
            // 
            // barBtnAbout
            // 
            this.barBtnAbout.Caption = "О программе";
            this.barBtnAbout.Id = 76;
            this.barBtnAbout.LargeImageIndex = 7;
            this.barBtnAbout.Name = "barBtnAbout";
            this.barBtnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAbout_ItemClick);
            // 
            // barBtnHelp
            // 
            this.barBtnHelp.Caption = "Справка";
            this.barBtnHelp.Id = 77;
            this.barBtnHelp.LargeImageIndex = 1;
            this.barBtnHelp.Name = "barBtnHelp";
            this.barBtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnHelp_ItemClick);
            // 
            // barBtnWorkVariantD
            // 
            this.barBtnWorkVariantD.Caption = "по Контрактамам";
            this.barBtnWorkVariantD.Id = 80;
            this.barBtnWorkVariantD.ImageIndex = 7;
            this.barBtnWorkVariantD.Name = "barBtnWorkVariantD";
            // 
            // barBtnWorkVariantA
            // 
            this.barBtnWorkVariantA.Caption = "по Арендаторам";
            this.barBtnWorkVariantA.Id = 81;
            this.barBtnWorkVariantA.ImageIndex = 8;
            this.barBtnWorkVariantA.Name = "barBtnWorkVariantA";
            // 
            // barSubItemSpr
            // 
            this.barSubItemSpr.Id = 82;
            this.barSubItemSpr.LargeImageIndex = 12;
            this.barSubItemSpr.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprTypeKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprCategoryKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprCategoryDogovor, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprBank, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNom, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnObj),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTypeZakazchik, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bStatusDoc, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStatJournal),
            new DevExpress.XtraBars.LinkPersistInfo(this.bNPA, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSpecialZak, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barObosnIzm, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkved, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkved2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkpd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkdp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkpd2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkei),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOkopf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnGrbs, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRpr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCsr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprVR),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnKosgu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPvr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnKodRas),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnVRKOS)});
            this.barSubItemSpr.Name = "barSubItemSpr";
            // 
            // barBtnSprKontragent
            // 
            this.barBtnSprKontragent.Caption = "Контрагенты";
            this.barBtnSprKontragent.Id = 83;
            this.barBtnSprKontragent.ImageIndex = 9;
            this.barBtnSprKontragent.Name = "barBtnSprKontragent";
            this.barBtnSprKontragent.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnSprKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprKontragent_ItemClick);
            // 
            // barBtnSprTypeKontragent
            // 
            this.barBtnSprTypeKontragent.Caption = "Типы Контрагентов";
            this.barBtnSprTypeKontragent.Id = 85;
            this.barBtnSprTypeKontragent.ImageIndex = 9;
            this.barBtnSprTypeKontragent.Name = "barBtnSprTypeKontragent";
            this.barBtnSprTypeKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprTypeKontragent_ItemClick);
            // 
            // barBtnSprCategoryKontragent
            // 
            this.barBtnSprCategoryKontragent.Caption = "Категории Контрагентов";
            this.barBtnSprCategoryKontragent.Id = 86;
            this.barBtnSprCategoryKontragent.ImageIndex = 9;
            this.barBtnSprCategoryKontragent.Name = "barBtnSprCategoryKontragent";
            this.barBtnSprCategoryKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprCategoryKontragent_ItemClick);
            // 
            // barBtnSprCategoryDogovor
            // 
            this.barBtnSprCategoryDogovor.Caption = "Категории Контрактов";
            this.barBtnSprCategoryDogovor.Id = 87;
            this.barBtnSprCategoryDogovor.ImageIndex = 9;
            this.barBtnSprCategoryDogovor.Name = "barBtnSprCategoryDogovor";
            this.barBtnSprCategoryDogovor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprCategoryDogovor_ItemClick);
            // 
            // barBtnSprBank
            // 
            this.barBtnSprBank.Caption = "Справочник Банков";
            this.barBtnSprBank.Id = 88;
            this.barBtnSprBank.ImageIndex = 9;
            this.barBtnSprBank.Name = "barBtnSprBank";
            this.barBtnSprBank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprBank_ItemClick);
            // 
            // barBtnNom
            // 
            this.barBtnNom.Caption = "Номенклатура";
            this.barBtnNom.Id = 132;
            this.barBtnNom.ImageIndex = 9;
            this.barBtnNom.Name = "barBtnNom";
            this.barBtnNom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNom_ItemClick);
            // 
            // barBtnObj
            // 
            this.barBtnObj.Caption = "Объекты закупок";
            this.barBtnObj.Id = 146;
            this.barBtnObj.ImageIndex = 9;
            this.barBtnObj.Name = "barBtnObj";
            this.barBtnObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnObj_ItemClick);
            // 
            // barBtnTypeZakazchik
            // 
            this.barBtnTypeZakazchik.Caption = "Тип Заказчика";
            this.barBtnTypeZakazchik.Id = 113;
            this.barBtnTypeZakazchik.ImageIndex = 9;
            this.barBtnTypeZakazchik.Name = "barBtnTypeZakazchik";
            this.barBtnTypeZakazchik.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnTypeZakazchik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTypeZakazchik_ItemClick);
            // 
            // bStatusDoc
            // 
            this.bStatusDoc.Caption = "Статусы документов";
            this.bStatusDoc.Id = 149;
            this.bStatusDoc.ImageIndex = 9;
            this.bStatusDoc.Name = "bStatusDoc";
            this.bStatusDoc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bStatusDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bStatusDoc_ItemClick);
            // 
            // barStatJournal
            // 
            this.barStatJournal.Caption = "Журнал статусов документов";
            this.barStatJournal.Id = 150;
            this.barStatJournal.ImageIndex = 9;
            this.barStatJournal.Name = "barStatJournal";
            this.barStatJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barStatJournal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatJournal_ItemClick);
            // 
            // bNPA
            // 
            this.bNPA.Caption = "Нормативно-правовые акты";
            this.bNPA.Id = 151;
            this.bNPA.ImageIndex = 9;
            this.bNPA.Name = "bNPA";
            this.bNPA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNPA_ItemClick);
            // 
            // barSpecialZak
            // 
            this.barSpecialZak.Caption = "Типы особых закупок";
            this.barSpecialZak.Id = 153;
            this.barSpecialZak.ImageIndex = 9;
            this.barSpecialZak.Name = "barSpecialZak";
            this.barSpecialZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSpecialZak_ItemClick);
            // 
            // barObosnIzm
            // 
            this.barObosnIzm.Caption = "Обоснования изменений";
            this.barObosnIzm.Id = 155;
            this.barObosnIzm.ImageIndex = 9;
            this.barObosnIzm.Name = "barObosnIzm";
            this.barObosnIzm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barObosnIzm_ItemClick);
            // 
            // barBtnOkved
            // 
            this.barBtnOkved.Caption = "ОКВЭД";
            this.barBtnOkved.Id = 114;
            this.barBtnOkved.ImageIndex = 9;
            this.barBtnOkved.Name = "barBtnOkved";
            this.barBtnOkved.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnOkved.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkved_ItemClick);
            // 
            // barBtnOkved2
            // 
            this.barBtnOkved2.Caption = "ОКВЭД2";
            this.barBtnOkved2.Id = 143;
            this.barBtnOkved2.ImageIndex = 9;
            this.barBtnOkved2.Name = "barBtnOkved2";
            this.barBtnOkved2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkved2_ItemClick);
            // 
            // barBtnOkp
            // 
            this.barBtnOkp.Caption = "ОКП";
            this.barBtnOkp.Id = 115;
            this.barBtnOkp.ImageIndex = 9;
            this.barBtnOkp.Name = "barBtnOkp";
            this.barBtnOkp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnOkp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkp_ItemClick);
            // 
            // barBtnOkpd
            // 
            this.barBtnOkpd.Caption = "ОКПД";
            this.barBtnOkpd.Id = 116;
            this.barBtnOkpd.ImageIndex = 9;
            this.barBtnOkpd.Name = "barBtnOkpd";
            this.barBtnOkpd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnOkpd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkpd_ItemClick);
            // 
            // barBtnOkdp
            // 
            this.barBtnOkdp.Caption = "ОКДП";
            this.barBtnOkdp.Id = 117;
            this.barBtnOkdp.ImageIndex = 9;
            this.barBtnOkdp.Name = "barBtnOkdp";
            this.barBtnOkdp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnOkdp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkdp_ItemClick);
            // 
            // barBtnOkpd2
            // 
            this.barBtnOkpd2.Caption = "ОКПД2";
            this.barBtnOkpd2.Id = 136;
            this.barBtnOkpd2.ImageIndex = 9;
            this.barBtnOkpd2.Name = "barBtnOkpd2";
            this.barBtnOkpd2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkpd2_ItemClick);
            // 
            // barBtnOkei
            // 
            this.barBtnOkei.Caption = "ОКЕИ";
            this.barBtnOkei.Id = 118;
            this.barBtnOkei.ImageIndex = 9;
            this.barBtnOkei.Name = "barBtnOkei";
            this.barBtnOkei.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkei_ItemClick);
            // 
            // barBtnOkopf
            // 
            this.barBtnOkopf.Caption = "ОКОПФ";
            this.barBtnOkopf.Id = 148;
            this.barBtnOkopf.ImageIndex = 9;
            this.barBtnOkopf.Name = "barBtnOkopf";
            this.barBtnOkopf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOkopf_ItemClick);
            // 
            // barBtnGrbs
            // 
            this.barBtnGrbs.Caption = "ГРБС";
            this.barBtnGrbs.Id = 120;
            this.barBtnGrbs.ImageIndex = 9;
            this.barBtnGrbs.Name = "barBtnGrbs";
            this.barBtnGrbs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGrbs_ItemClick);
            // 
            // barBtnRpr
            // 
            this.barBtnRpr.Caption = "Раздел/подраздел расходов";
            this.barBtnRpr.Id = 119;
            this.barBtnRpr.ImageIndex = 9;
            this.barBtnRpr.Name = "barBtnRpr";
            this.barBtnRpr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRpr_ItemClick);
            // 
            // barBtnCsr
            // 
            this.barBtnCsr.Caption = "Целевые статьи расходов";
            this.barBtnCsr.Id = 121;
            this.barBtnCsr.ImageIndex = 9;
            this.barBtnCsr.Name = "barBtnCsr";
            this.barBtnCsr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCsr_ItemClick);
            // 
            // barBtnSprVR
            // 
            this.barBtnSprVR.Caption = "Виды расходов";
            this.barBtnSprVR.Id = 112;
            this.barBtnSprVR.ImageIndex = 9;
            this.barBtnSprVR.Name = "barBtnSprVR";
            this.barBtnSprVR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprVR_ItemClick);
            // 
            // barBtnKosgu
            // 
            this.barBtnKosgu.Caption = "КОСГУ";
            this.barBtnKosgu.Id = 123;
            this.barBtnKosgu.ImageIndex = 9;
            this.barBtnKosgu.Name = "barBtnKosgu";
            this.barBtnKosgu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnKosgu_ItemClick);
            // 
            // barBtnPvr
            // 
            this.barBtnPvr.Caption = "Подвиды расходов";
            this.barBtnPvr.Id = 139;
            this.barBtnPvr.ImageIndex = 9;
            this.barBtnPvr.Name = "barBtnPvr";
            this.barBtnPvr.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnPvr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPvr_ItemClick);
            // 
            // barBtnKodRas
            // 
            this.barBtnKodRas.Caption = "Коды расходов";
            this.barBtnKodRas.Id = 140;
            this.barBtnKodRas.ImageIndex = 9;
            this.barBtnKodRas.Name = "barBtnKodRas";
            this.barBtnKodRas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnKodRas_ItemClick);
            // 
            // barBtnVRKOS
            // 
            this.barBtnVRKOS.Caption = "Таблица соответствия ВР-КОСГУ";
            this.barBtnVRKOS.Id = 141;
            this.barBtnVRKOS.ImageIndex = 9;
            this.barBtnVRKOS.Name = "barBtnVRKOS";
            this.barBtnVRKOS.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnVRKOS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnVRKOS_ItemClick);
            // 
            // barBtnDogovors
            // 
            this.barBtnDogovors.Caption = "Контракты";
            this.barBtnDogovors.Id = 100;
            this.barBtnDogovors.LargeImageIndex = 10;
            this.barBtnDogovors.Name = "barBtnDogovors";
            this.barBtnDogovors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDogovors_ItemClick);
            // 
            // barBtnPrintReports
            // 
            this.barBtnPrintReports.Caption = "Печать";
            this.barBtnPrintReports.Id = 101;
            this.barBtnPrintReports.LargeImageIndex = 8;
            this.barBtnPrintReports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintTableSimple),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintPlan, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintPlanGrafik),
            new DevExpress.XtraBars.LinkPersistInfo(this.bPrintObosP),
            new DevExpress.XtraBars.LinkPersistInfo(this.bPrintObosPG)});
            this.barBtnPrintReports.Name = "barBtnPrintReports";
            // 
            // barBtnPrintTableSimple
            // 
            this.barBtnPrintTableSimple.Caption = "Печать таблицы";
            this.barBtnPrintTableSimple.Id = 106;
            this.barBtnPrintTableSimple.Name = "barBtnPrintTableSimple";
            this.barBtnPrintTableSimple.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnPrintTableSimple.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintTableSimple_ItemClick);
            // 
            // barBtnPrintPlan
            // 
            this.barBtnPrintPlan.Caption = "Печать Плана закупки";
            this.barBtnPrintPlan.Id = 130;
            this.barBtnPrintPlan.Name = "barBtnPrintPlan";
            this.barBtnPrintPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintPlan_ItemClick);
            // 
            // barBtnPrintPlanGrafik
            // 
            this.barBtnPrintPlanGrafik.Caption = "Печать Плана-Графика";
            this.barBtnPrintPlanGrafik.Id = 129;
            this.barBtnPrintPlanGrafik.Name = "barBtnPrintPlanGrafik";
            this.barBtnPrintPlanGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintPlanGrafik_ItemClick);
            // 
            // bPrintObosP
            // 
            this.bPrintObosP.Caption = "Печать обоснования к плану закупки";
            this.bPrintObosP.Id = 137;
            this.bPrintObosP.Name = "bPrintObosP";
            this.bPrintObosP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPrintObosP_ItemClick);
            // 
            // bPrintObosPG
            // 
            this.bPrintObosPG.Caption = "Печать обоснования к плану-графику";
            this.bPrintObosPG.Id = 138;
            this.bPrintObosPG.Name = "bPrintObosPG";
            this.bPrintObosPG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPrintObosPG_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 109;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barBtnKontragents
            // 
            this.barBtnKontragents.Caption = "Контрагенты";
            this.barBtnKontragents.Id = 124;
            this.barBtnKontragents.LargeImageIndex = 6;
            this.barBtnKontragents.Name = "barBtnKontragents";
            this.barBtnKontragents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnKontragents_ItemClick);
            // 
            // barBtnZakupki
            // 
            this.barBtnZakupki.Caption = "Закупки";
            this.barBtnZakupki.Id = 126;
            this.barBtnZakupki.LargeImageIndex = 12;
            this.barBtnZakupki.Name = "barBtnZakupki";
            this.barBtnZakupki.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnZakupki_ItemClick);
            // 
            // barBtnPlans
            // 
            this.barBtnPlans.Caption = "Планы Закупок";
            this.barBtnPlans.Id = 127;
            this.barBtnPlans.LargeImageIndex = 12;
            this.barBtnPlans.Name = "barBtnPlans";
            this.barBtnPlans.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPlans_ItemClick);
            // 
            // barBtnPlanGrafik
            // 
            this.barBtnPlanGrafik.Caption = "Планы-Графики Закупок";
            this.barBtnPlanGrafik.Id = 128;
            this.barBtnPlanGrafik.LargeImageIndex = 12;
            this.barBtnPlanGrafik.Name = "barBtnPlanGrafik";
            this.barBtnPlanGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPlanGrafik_ItemClick);
            // 
            // barBtnCharpShell
            // 
            this.barBtnCharpShell.Caption = "Инструменты разработчика";
            this.barBtnCharpShell.Id = 131;
            this.barBtnCharpShell.LargeImageIndex = 9;
            this.barBtnCharpShell.Name = "barBtnCharpShell";
            this.barBtnCharpShell.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCharpShell_ItemClick);
            // 
            // btnCloseYear
            // 
            this.btnCloseYear.Caption = "Закрыть Финансовый год";
            this.btnCloseYear.Id = 135;
            this.btnCloseYear.LargeImageIndex = 2;
            this.btnCloseYear.Name = "btnCloseYear";
            this.btnCloseYear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseYear_ItemClick);
            // 
            // barBtnLimits
            // 
            this.barBtnLimits.Caption = "План по расходам";
            this.barBtnLimits.Id = 142;
            this.barBtnLimits.LargeImageIndex = 15;
            this.barBtnLimits.Name = "barBtnLimits";
            this.barBtnLimits.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLimits_ItemClick);
            // 
            // barBtnItogPG
            // 
            this.barBtnItogPG.Caption = "Итоговые позиции к планам-графикам";
            this.barBtnItogPG.Id = 144;
            this.barBtnItogPG.LargeImageIndex = 13;
            this.barBtnItogPG.Name = "barBtnItogPG";
            this.barBtnItogPG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItogPG_ItemClick);
            // 
            // barBtnItogPZ
            // 
            this.barBtnItogPZ.Caption = "Итоговые позиции к планам закупок";
            this.barBtnItogPZ.Id = 145;
            this.barBtnItogPZ.LargeImageIndex = 13;
            this.barBtnItogPZ.Name = "barBtnItogPZ";
            this.barBtnItogPZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItogPZ_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Настройка пользователей";
            this.barButtonItem2.Id = 147;
            this.barButtonItem2.LargeImageIndex = 16;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 152;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barStatusDoc
            // 
            this.barStatusDoc.Caption = "Статусы документов";
            this.barStatusDoc.Id = 154;
            this.barStatusDoc.LargeImageIndex = 17;
            this.barStatusDoc.Name = "barStatusDoc";
            this.barStatusDoc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barStatusDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatusDoc_ItemClick);
            // 
            // barNotification
            // 
            this.barNotification.Caption = "Извещения";
            this.barNotification.Id = 156;
            this.barNotification.LargeImageIndex = 21;
            this.barNotification.Name = "barNotification";
            this.barNotification.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNotification_ItemClick);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "information.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "question.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Ribbon_Save_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "Ribbon_Find_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "clockwise-arrow1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Ribbon_Exit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Ribbon_Content_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "info_rhombus.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "print.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "hammer.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "books.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "account_balances.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "book_open.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "calendar-month.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "smiley.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "chart_curve_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "group.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "1334889944_Chart_1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "settings.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "application_x_desktop (1).png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "applications_system (1).png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "1486112849_Properties.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "1486112869_List.png");
            // 
            // ribbonPageNSI
            // 
            this.ribbonPageNSI.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2});
            this.ribbonPageNSI.Name = "ribbonPageNSI";
            this.ribbonPageNSI.Text = "НСИ";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItemSpr);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Справочники";
            // 
            // ribbonPageWork
            // 
            this.ribbonPageWork.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup5,
            this.ribbonPageGroup4});
            this.ribbonPageWork.Name = "ribbonPageWork";
            this.ribbonPageWork.Text = "Работа с данными";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnDogovors);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnKontragents);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnZakupki);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnPlans);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnItogPZ);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnPlanGrafik);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnItogPG);
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnLimits);
            this.ribbonPageGroup3.ItemLinks.Add(this.barNotification);
            this.ribbonPageGroup3.ItemLinks.Add(this.barStatusDoc);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barBtnPrintReports);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnCloseYear);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Visible = false;
            // 
            // ribbonPageService
            // 
            this.ribbonPageService.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.exitRibbonPageGroup,
            this.skinsRibbonPageGroup,
            this.ribbonPageGroup1});
            this.ribbonPageService.Name = "ribbonPageService";
            this.ribbonPageService.Text = "Сервис";
            // 
            // exitRibbonPageGroup
            // 
            this.exitRibbonPageGroup.ItemLinks.Add(this.barBtnSettings);
            this.exitRibbonPageGroup.ItemLinks.Add(this.barBtnCharpShell, true);
            this.exitRibbonPageGroup.Name = "exitRibbonPageGroup";
            this.exitRibbonPageGroup.ShowCaptionButton = false;
            this.exitRibbonPageGroup.Text = "Профиль";
            // 
            // skinsRibbonPageGroup
            // 
            this.skinsRibbonPageGroup.ItemLinks.Add(this.rgbiSkins);
            this.skinsRibbonPageGroup.Name = "skinsRibbonPageGroup";
            this.skinsRibbonPageGroup.ShowCaptionButton = false;
            this.skinsRibbonPageGroup.Text = "Темы";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnHelp);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnAbout);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.siStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.siInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.barProgress);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 608);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1017, 31);
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Dogovor", new System.Guid("6a51709d-ebda-435c-9ef8-fe6cb2e1f01f")),
            new DevExpress.XtraBars.BarManagerCategory("DogovorOperationsList", new System.Guid("8c5556e2-8b80-4e88-adf1-abd229d70e2d")),
            new DevExpress.XtraBars.BarManagerCategory("Arendator", new System.Guid("27d851a1-7ffe-483a-80df-deabf24826e0")),
            new DevExpress.XtraBars.BarManagerCategory("ArendatorDogovors", new System.Guid("94e0e67a-e1f4-4b9e-b61d-7b9f701c53fe")),
            new DevExpress.XtraBars.BarManagerCategory("Operation", new System.Guid("14daf3ef-a63e-4832-9a82-4a4a4604c035")),
            new DevExpress.XtraBars.BarManagerCategory("OperationLists", new System.Guid("124bf64d-5bd6-4e65-9ce2-56de164ae983"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnMenuMainDogovorView,
            this.btnMenuMainDogovorPrintPenya,
            this.btnMenuMainDogovorPrintLS,
            this.btnMenuMainArendatorMove,
            this.btnMenuMainDogovorOplata,
            this.btnMenuMainDogovorOplataPenya,
            this.btnMenuMainDogovorArPlataHand,
            this.btnMenuMainDogovorPenya,
            this.btnMenuMainDogovorChange,
            this.btnMenuMainDogovorClose,
            this.btnMenu1OperationView,
            this.btnMenu1OperationMove,
            this.btnMenu1OperationDelete,
            this.btnMenuMainArendatorView,
            this.btnMenu1DogovorView,
            this.btnMenu1DogovorMove,
            this.btnMenuMainArendatorLS,
            this.btnMenuMainArendatorAddDogovor,
            this.btnMenu1OperViewFromOper,
            this.btnMenu1MoveFromOperToDog,
            this.btnMenu1MoveFromOperToAr,
            this.btnMenu1OperViewFromList,
            this.btnMenu1MoveFromListToDog,
            this.btnMenu1MoveFromListToAr,
            this.btnMenu1DeleteFromOper});
            this.barManager1.MaxItemId = 36;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1017, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 639);
            this.barDockControlBottom.Size = new System.Drawing.Size(1017, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 639);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1017, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 639);
            // 
            // btnMenuMainDogovorView
            // 
            this.btnMenuMainDogovorView.Caption = "Просмотр";
            this.btnMenuMainDogovorView.Id = 11;
            this.btnMenuMainDogovorView.ImageIndex = 7;
            this.btnMenuMainDogovorView.Name = "btnMenuMainDogovorView";
            this.btnMenuMainDogovorView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorView_ItemClick);
            // 
            // btnMenuMainDogovorPrintPenya
            // 
            this.btnMenuMainDogovorPrintPenya.Caption = "Лицевой счет с учетом Пени";
            this.btnMenuMainDogovorPrintPenya.Id = 34;
            this.btnMenuMainDogovorPrintPenya.ImageIndex = 10;
            this.btnMenuMainDogovorPrintPenya.Name = "btnMenuMainDogovorPrintPenya";
            this.btnMenuMainDogovorPrintPenya.Tag = "true";
            this.btnMenuMainDogovorPrintPenya.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorPrintPenya_ItemClick);
            // 
            // btnMenuMainDogovorPrintLS
            // 
            this.btnMenuMainDogovorPrintLS.Caption = "Ведомость помесячная (по Договору)";
            this.btnMenuMainDogovorPrintLS.Id = 26;
            this.btnMenuMainDogovorPrintLS.ImageIndex = 10;
            this.btnMenuMainDogovorPrintLS.Name = "btnMenuMainDogovorPrintLS";
            this.btnMenuMainDogovorPrintLS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorPrintLS_ItemClick);
            // 
            // btnMenuMainArendatorMove
            // 
            this.btnMenuMainArendatorMove.Caption = "переход к Арендатору";
            this.btnMenuMainArendatorMove.Id = 20;
            this.btnMenuMainArendatorMove.ImageIndex = 8;
            this.btnMenuMainArendatorMove.Name = "btnMenuMainArendatorMove";
            this.btnMenuMainArendatorMove.Tag = "true";
            this.btnMenuMainArendatorMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainArendatorMove_ItemClick);
            // 
            // btnMenuMainDogovorOplata
            // 
            this.btnMenuMainDogovorOplata.Caption = "Оплата (Основные платежи)";
            this.btnMenuMainDogovorOplata.Id = 12;
            this.btnMenuMainDogovorOplata.Name = "btnMenuMainDogovorOplata";
            this.btnMenuMainDogovorOplata.Tag = "true";
            this.btnMenuMainDogovorOplata.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorOplata_ItemClick);
            // 
            // btnMenuMainDogovorOplataPenya
            // 
            this.btnMenuMainDogovorOplataPenya.Caption = "Оплата (Пени)";
            this.btnMenuMainDogovorOplataPenya.Id = 21;
            this.btnMenuMainDogovorOplataPenya.Name = "btnMenuMainDogovorOplataPenya";
            this.btnMenuMainDogovorOplataPenya.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorOplataPenya_ItemClick);
            // 
            // btnMenuMainDogovorArPlataHand
            // 
            this.btnMenuMainDogovorArPlataHand.Caption = "Начисление Ар.платы (ручное)";
            this.btnMenuMainDogovorArPlataHand.Id = 13;
            this.btnMenuMainDogovorArPlataHand.Name = "btnMenuMainDogovorArPlataHand";
            this.btnMenuMainDogovorArPlataHand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorArPlataHand_ItemClick);
            // 
            // btnMenuMainDogovorPenya
            // 
            this.btnMenuMainDogovorPenya.Caption = "Начисление Пени (ручное)";
            this.btnMenuMainDogovorPenya.Id = 14;
            this.btnMenuMainDogovorPenya.Name = "btnMenuMainDogovorPenya";
            this.btnMenuMainDogovorPenya.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorPenya_ItemClick);
            // 
            // btnMenuMainDogovorChange
            // 
            this.btnMenuMainDogovorChange.Caption = "Изменение реквизитов";
            this.btnMenuMainDogovorChange.Id = 15;
            this.btnMenuMainDogovorChange.Name = "btnMenuMainDogovorChange";
            this.btnMenuMainDogovorChange.Tag = "true";
            this.btnMenuMainDogovorChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorChange_ItemClick);
            // 
            // btnMenuMainDogovorClose
            // 
            this.btnMenuMainDogovorClose.Caption = "Расторжение Договора";
            this.btnMenuMainDogovorClose.Id = 16;
            this.btnMenuMainDogovorClose.Name = "btnMenuMainDogovorClose";
            this.btnMenuMainDogovorClose.Tag = "true";
            this.btnMenuMainDogovorClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogovorClose_ItemClick);
            // 
            // btnMenu1OperationView
            // 
            this.btnMenu1OperationView.Caption = "Просмотр";
            this.btnMenu1OperationView.Id = 17;
            this.btnMenu1OperationView.ImageIndex = 7;
            this.btnMenu1OperationView.Name = "btnMenu1OperationView";
            this.btnMenu1OperationView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1OperationView_ItemClick);
            // 
            // btnMenu1OperationMove
            // 
            this.btnMenu1OperationMove.Caption = "переход к Операциям";
            this.btnMenu1OperationMove.Id = 19;
            this.btnMenu1OperationMove.ImageIndex = 8;
            this.btnMenu1OperationMove.Name = "btnMenu1OperationMove";
            this.btnMenu1OperationMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1OperationMove_ItemClick);
            // 
            // btnMenu1OperationDelete
            // 
            this.btnMenu1OperationDelete.Caption = "Удалить";
            this.btnMenu1OperationDelete.Id = 18;
            this.btnMenu1OperationDelete.ImageIndex = 6;
            this.btnMenu1OperationDelete.Name = "btnMenu1OperationDelete";
            this.btnMenu1OperationDelete.Tag = "true";
            this.btnMenu1OperationDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1OperationDelete_ItemClick);
            // 
            // btnMenuMainArendatorView
            // 
            this.btnMenuMainArendatorView.Caption = "Просмотр";
            this.btnMenuMainArendatorView.Id = 22;
            this.btnMenuMainArendatorView.ImageIndex = 7;
            this.btnMenuMainArendatorView.Name = "btnMenuMainArendatorView";
            this.btnMenuMainArendatorView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainArendatorView_ItemClick);
            // 
            // btnMenu1DogovorView
            // 
            this.btnMenu1DogovorView.Caption = "Просмотр";
            this.btnMenu1DogovorView.Id = 23;
            this.btnMenu1DogovorView.ImageIndex = 7;
            this.btnMenu1DogovorView.Name = "btnMenu1DogovorView";
            this.btnMenu1DogovorView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1DogovorView_ItemClick);
            // 
            // btnMenu1DogovorMove
            // 
            this.btnMenu1DogovorMove.Caption = "переход к Контрактам";
            this.btnMenu1DogovorMove.Id = 24;
            this.btnMenu1DogovorMove.ImageIndex = 8;
            this.btnMenu1DogovorMove.Name = "btnMenu1DogovorMove";
            this.btnMenu1DogovorMove.Tag = "true";
            this.btnMenu1DogovorMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1DogovorMove_ItemClick);
            // 
            // btnMenuMainArendatorLS
            // 
            this.btnMenuMainArendatorLS.Caption = "Ведомость помесячная (по Арендатору)";
            this.btnMenuMainArendatorLS.Id = 27;
            this.btnMenuMainArendatorLS.ImageIndex = 10;
            this.btnMenuMainArendatorLS.Name = "btnMenuMainArendatorLS";
            this.btnMenuMainArendatorLS.Tag = "true";
            this.btnMenuMainArendatorLS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainArendatorLS_ItemClick);
            // 
            // btnMenuMainArendatorAddDogovor
            // 
            this.btnMenuMainArendatorAddDogovor.Caption = "Добавить Контракт";
            this.btnMenuMainArendatorAddDogovor.Id = 25;
            this.btnMenuMainArendatorAddDogovor.ImageIndex = 9;
            this.btnMenuMainArendatorAddDogovor.Name = "btnMenuMainArendatorAddDogovor";
            this.btnMenuMainArendatorAddDogovor.Tag = "true";
            this.btnMenuMainArendatorAddDogovor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainArendatorAddDogovor_ItemClick);
            // 
            // btnMenu1OperViewFromOper
            // 
            this.btnMenu1OperViewFromOper.Caption = "Просмотр";
            this.btnMenu1OperViewFromOper.Id = 32;
            this.btnMenu1OperViewFromOper.ImageIndex = 7;
            this.btnMenu1OperViewFromOper.Name = "btnMenu1OperViewFromOper";
            this.btnMenu1OperViewFromOper.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1OperViewFromOper_ItemClick);
            // 
            // btnMenu1MoveFromOperToDog
            // 
            this.btnMenu1MoveFromOperToDog.Caption = "переход к Контрактам";
            this.btnMenu1MoveFromOperToDog.Id = 28;
            this.btnMenu1MoveFromOperToDog.ImageIndex = 8;
            this.btnMenu1MoveFromOperToDog.Name = "btnMenu1MoveFromOperToDog";
            this.btnMenu1MoveFromOperToDog.Tag = "true";
            this.btnMenu1MoveFromOperToDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveFromOperToDog_ItemClick);
            // 
            // btnMenu1MoveFromOperToAr
            // 
            this.btnMenu1MoveFromOperToAr.Caption = "переход к Арендатору";
            this.btnMenu1MoveFromOperToAr.Id = 29;
            this.btnMenu1MoveFromOperToAr.ImageIndex = 8;
            this.btnMenu1MoveFromOperToAr.Name = "btnMenu1MoveFromOperToAr";
            this.btnMenu1MoveFromOperToAr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveFromOperToAr_ItemClick);
            // 
            // btnMenu1OperViewFromList
            // 
            this.btnMenu1OperViewFromList.Caption = "Просмотр";
            this.btnMenu1OperViewFromList.Id = 33;
            this.btnMenu1OperViewFromList.ImageIndex = 7;
            this.btnMenu1OperViewFromList.Name = "btnMenu1OperViewFromList";
            this.btnMenu1OperViewFromList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1OperViewFromList_ItemClick);
            // 
            // btnMenu1MoveFromListToDog
            // 
            this.btnMenu1MoveFromListToDog.Caption = "переход к Контрактам";
            this.btnMenu1MoveFromListToDog.Id = 30;
            this.btnMenu1MoveFromListToDog.ImageIndex = 8;
            this.btnMenu1MoveFromListToDog.Name = "btnMenu1MoveFromListToDog";
            this.btnMenu1MoveFromListToDog.Tag = "true";
            this.btnMenu1MoveFromListToDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveFromListToDog_ItemClick);
            // 
            // btnMenu1MoveFromListToAr
            // 
            this.btnMenu1MoveFromListToAr.Caption = "переход к Арендатору";
            this.btnMenu1MoveFromListToAr.Id = 31;
            this.btnMenu1MoveFromListToAr.ImageIndex = 8;
            this.btnMenu1MoveFromListToAr.Name = "btnMenu1MoveFromListToAr";
            this.btnMenu1MoveFromListToAr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveFromListToAr_ItemClick);
            // 
            // btnMenu1DeleteFromOper
            // 
            this.btnMenu1DeleteFromOper.Caption = "Удалить";
            this.btnMenu1DeleteFromOper.Id = 35;
            this.btnMenu1DeleteFromOper.ImageIndex = 6;
            this.btnMenu1DeleteFromOper.Name = "btnMenu1DeleteFromOper";
            this.btnMenu1DeleteFromOper.Tag = "true";
            this.btnMenu1DeleteFromOper.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1DeleteFromOper_ItemClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 639);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Управление Государственными Закупками";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
