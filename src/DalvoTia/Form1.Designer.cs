using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.XtraEditors.Repository;


namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarStaticItem siStatus;
        private DevExpress.XtraBars.BarStaticItem siInfo;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageService;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup skinsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup exitRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageWork;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.BarEditItem barEditItemWorkDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarEditItem barProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryProgress;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarEditItem barEditItemOrg;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxOrg;
        private DevExpress.XtraBars.BarButtonItem barBtnLogin;
        private DevExpress.XtraBars.BarButtonItem barBtnProgramClose;
        private DevExpress.XtraBars.BarButtonItem barBtnSettings;
        private DevExpress.XtraBars.BarButtonItem barBtnAbout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageNSI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barBtnHelp;
        private DevExpress.XtraBars.BarButtonItem barBtnWorkVariantD;
        private DevExpress.XtraBars.BarButtonItem barBtnWorkVariantA;
        private DevExpress.XtraBars.BarSubItem barSubItemSpr;
        private DevExpress.XtraBars.BarButtonItem barBtnSprKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprTypeKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprCategoryKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprCategoryDogovor;
        private DevExpress.XtraBars.BarButtonItem barBtnSprBank;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorView;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorOplata;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorArPlataHand;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorPenya;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorChange;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorClose;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarSubItem barBtnPrintReports;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem btnMenu1OperationView;
        private DevExpress.XtraBars.BarButtonItem btnMenu1OperationDelete;
        private DevExpress.XtraBars.BarButtonItem btnMenu1OperationMove;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainArendatorMove;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorOplataPenya;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainArendatorView;
        private DevExpress.XtraBars.BarButtonItem btnMenu1DogovorView;
        private DevExpress.XtraBars.BarButtonItem btnMenu1DogovorMove;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainArendatorAddDogovor;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorPrintLS;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainArendatorLS;
        private DevExpress.XtraBars.BarButtonItem btnMenu1OperViewFromOper;
        private DevExpress.XtraBars.BarButtonItem btnMenu1MoveFromOperToDog;
        private DevExpress.XtraBars.BarButtonItem btnMenu1MoveFromOperToAr;
        private DevExpress.XtraBars.BarButtonItem btnMenu1OperViewFromList;
        private DevExpress.XtraBars.BarButtonItem btnMenu1MoveFromListToDog;
        private DevExpress.XtraBars.BarButtonItem btnMenu1MoveFromListToAr;
        private DevExpress.XtraBars.BarButtonItem btnMenuMainDogovorPrintPenya;
        private DevExpress.XtraBars.BarButtonItem btnMenu1DeleteFromOper;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintTableSimple;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barBtnSprVR;
        private DevExpress.XtraBars.BarButtonItem barBtnTypeZakazchik;
        private DevExpress.XtraBars.BarButtonItem barBtnOkved;
        private DevExpress.XtraBars.BarButtonItem barBtnOkp;
        private DevExpress.XtraBars.BarButtonItem barBtnOkpd;
        private DevExpress.XtraBars.BarButtonItem barBtnOkdp;
        private DevExpress.XtraBars.BarButtonItem barBtnOkei;
        private DevExpress.XtraBars.BarButtonItem barBtnRpr;
        private DevExpress.XtraBars.BarButtonItem barBtnGrbs;
        private DevExpress.XtraBars.BarButtonItem barBtnCsr;
        private DevExpress.XtraBars.BarButtonItem barBtnKosgu;
        private DevExpress.XtraBars.BarButtonItem barBtnKontragents;
        private DevExpress.XtraBars.BarButtonItem barBtnZakupki;
        private DevExpress.XtraBars.BarButtonItem barBtnPlans;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintPlan;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem barBtnCharpShell;
        private DevExpress.XtraBars.BarButtonItem barBtnNom;
        private DevExpress.XtraBars.BarButtonItem btnCloseYear;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barBtnOkpd2;
        private DevExpress.XtraBars.BarButtonItem bPrintObosP;
        private DevExpress.XtraBars.BarButtonItem bPrintObosPG;
        private DevExpress.XtraBars.BarButtonItem barBtnPvr;
        private DevExpress.XtraBars.BarButtonItem barBtnKodRas;
        private DevExpress.XtraBars.BarButtonItem barBtnVRKOS;
        private DevExpress.XtraBars.BarButtonItem barBtnLimits;
        private DevExpress.XtraBars.BarButtonItem barBtnOkved2;
        private DevExpress.XtraBars.BarButtonItem barBtnItogPG;
        private DevExpress.XtraBars.BarButtonItem barBtnItogPZ;
        private DevExpress.XtraBars.BarButtonItem barBtnObj;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnOkopf;
        private DevExpress.XtraBars.BarButtonItem bStatusDoc;
        private DevExpress.XtraBars.BarButtonItem barStatJournal;
        private DevExpress.XtraBars.BarButtonItem bNPA;
        private DevExpress.XtraBars.BarButtonItem barSpecialZak;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barStatusDoc;
        private DevExpress.XtraBars.BarButtonItem barObosnIzm;
        private DevExpress.XtraBars.BarButtonItem barNotification;

        #region declare
        public static RefreshChildForm OnRefreshChildForm;

        public string org_arg;
        public string kod_b;
        public string path_base_urm;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
