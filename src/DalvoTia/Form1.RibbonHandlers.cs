/*
 * Ribbon and form event handlers for the main MDI window, all working on the shared state held in
 * SOLRILIAGlobal: the current XPO user and organisation, the settings helper, the application
 * flags and the logger. Choosing an organisation in the ribbon combo makes it the current one,
 * saves it as the default and asks open child forms to refresh. Reference-table buttons pass a
 * numeric table code to RunAnySpr or RunAnySprTree. List buttons keep at most one list view open
 * as an MDI child, closing the others before showing or activating their own. Most handlers that
 * can fail catch every exception, log the message and stack trace at Debug level, and show the
 * message in a dialog instead of letting it propagate.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using System.Diagnostics;

using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;

using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB.Exceptions;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Nodes;


using Microsoft.Win32;

using Ionic.Zip;

using FirebirdSql.Data.FirebirdClient;

namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Runs when the main window is about to close. If a long operation is flagged as running,
        /// closing is cancelled and the user is warned.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SOLRILIAGlobal.oApp.Get_flagProcess())
            {
                // Setting Cancel keeps the window open. The method does not return here, so the
                // local session block below still runs whether or not closing was cancelled.
                e.Cancel = true;
                DevExpress.XtraEditors.XtraMessageBox.Show(
                        this,
                        "This operation in not completed yet. Please wait.",
                        "Cannot close this form");
            }

            try
            {
                // Opens a session on the local database only to disconnect it. The using block
                // then also disposes the session object, so nothing is left holding the
                // connection.
                using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Shared logging pattern: message and stack trace are joined by the line break and
                // indentation inside the verbatim string, then only the message is shown to the
                // user.
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the buttons of the organisation combo editor. Only button index 1 is acted on;
        /// every other index falls to default and does nothing.
        /// </summary>
        private void repositoryItemComboBoxOrg_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                switch (e.Button.Index)
                {
                    case 1:
                        // Описание/ Создание Организации
                        int id_org = -1;
                        // With nothing selected the editor opens with -1, otherwise with the key
                        // of the selected organisation. For example, a selected organisation with
                        // Oid 12 opens the editor on record 12.
                        if (barEditItemOrg.EditValue != null) id_org = ((set_Org)barEditItemOrg.EditValue).Oid;

                        form_AnySpr f = new form_AnySpr(id_org);
                        f.Set_SprVariant(0);
                        f.Set_Size(700, -1);
                        // The editor gets the current user's key as an extra value before the
                        // dialog is shown.
                        f.int_VariantValue1 = SOLRILIAGlobal.oXpo.User.Oid;
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session(""))
                        {
                            set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            // FlagUserRights is false only for the user whose g_id equals this
                            // fixed GUID string, and true for every other user.
                            if (user.g_id.Equals("9496107c-e57b-4fe9-be8e-242c91967dca")) f.FlagUserRights = false;
                            else f.FlagUserRights = true;
                            // The session is disconnected before the modal dialog opens, so no
                            // connection is held while the user works in the editor.
                            session.Disconnect();
                        }
                        // ShowDialog blocks until the editor closes; FlagOK and Id are read only
                        // after that.
                        f.ShowDialog();
                        if (f.FlagOK)
                        {
                            using (Session session = SOLRILIAGlobal.oXpo.Get_Session(""))
                            {
                                // Passing true makes XPO read the organisation from the data store
                                // rather than the session cache, so changes saved by the editor
                                // are picked up.
                                set_Org org = session.GetObjectByKey<set_Org>(f.Id, true);
                                // If no organisation exists for the returned Id, the current
                                // organisation stays as it was and the list is not reloaded.
                                if (org != null)
                                {
                                    // The new or edited organisation becomes the current one
                                    // before LoadOrgs is called.
                                    SOLRILIAGlobal.oXpo.Org = org;
                                    LoadOrgs();
                                }
                                session.Disconnect();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fires whenever the ribbon organisation editor changes. A null value, as when the editor
        /// is cleared, leaves the current organisation and the saved default untouched.
        /// </summary>
        private void barEditItemOrg_EditValueChanged(object sender, EventArgs e)
        {
            if (barEditItemOrg.EditValue != null)
            {
                SOLRILIAGlobal.oXpo.Org = (set_Org)barEditItemOrg.EditValue;
                // Saves the chosen organisation's Oid as text under the key "oid_default_org",
                // together with the current user's name.
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "oid_default_org", SOLRILIAGlobal.oXpo.Org.Oid.ToString(), true, true, 1, SOLRILIAGlobal.oXpo.User.Name, "", "", "");
                // The refresh event is raised only when at least one MDI child is open and a
                // handler is subscribed. The null check avoids invoking an empty delegate.
                if (this.MdiChildren.Length > 0)
                    if (Form1.OnRefreshChildForm != null) Form1.OnRefreshChildForm();
            }
        }

        private void barBtnProgramClose_ItemClick(object sender, ItemClickEventArgs e)
        {
 	        this.Close();
        }
        private void barBtnLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The organisation list is reloaded only when the login dialog reports success.
            // Cancelling leaves the ribbon as it was.
            formLogin f = new formLogin("");
            f.ShowDialog();
            if (f.FlagOK)
            {
                LoadOrgs();
            }
        }    

        /// <summary>
        /// Each reference-table button passes its own numeric code to RunAnySpr. The code alone
        /// decides which table opens, so two buttons with the same code open the same table.
        /// </summary>
        private void barBtnSprKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(4);
        }
        private void barBtnSprTypeKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(6);
        }
        private void barBtnSprCategoryKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(5);
        }
        private void barBtnSprCategoryDogovor_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(8);
        }
        private void barBtnSprBank_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(10);       
        }
        private void barBtnSprVR_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(11);
        }
        private void barBtnRpr_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(20);
        }
        private void barBtnGrbs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(21);
        }
        private void barBtnCsr_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(22);
        }
        private void barBtnKosgu_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(23);
        }
        private void barBtnTypeZakazchik_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(12);
        }
        private void barBtnOkved_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These buttons go through RunAnySprTree rather than RunAnySpr, each with its own
            // code.
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(13);
        }
        private void barBtnOkp_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(15);
        }
        private void barBtnOkpd_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(16);
        }
        private void barBtnOkdp_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(18);
        }
        private void barBtnOkei_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(19);
        }

        private void barBtnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The using block disposes the About form once its modal dialog closes.
            using (formAbout f = new formAbout())
            {
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Errors from creating or showing the settings dialog are logged and shown rather than
        /// propagated out of the ribbon click.
        /// </summary>
        private void barBtnSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (formProgramSettings f = new formProgramSettings())
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the contract list as the only MDI child. Every other child is closed, an existing
        /// contract list is activated, and a new one is created only when none was found.
        /// </summary>
        private void barBtnDogovors_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                bool fl_is_open = false;
                if (this.MdiChildren.Length > 0)
                {
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        // Children are matched by comparing the runtime type's simple name with a
                        // string literal. A renamed class would no longer match here, so a second
                        // copy would be opened.
                        if (this.MdiChildren[i].GetType().Name == "formView_Dogovors")
                        {
                            this.MdiChildren[i].Activate();
                            fl_is_open = true;
                        }
                        else
                            this.MdiChildren[i].Close();
                    }
                }
                if (!fl_is_open)
                {
                    // SetRefreshChildForm is called with null before the new child is created and
                    // shown.
                    SetRefreshChildForm(null);
                    formView_Dogovors f = new formView_Dogovors();
                    // Setting MdiParent before Show makes the form open inside the main window
                    // rather than as a separate top-level window.
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same single-child pattern as the contract list, keyed on the type name formView_Zakupki.
        /// </summary>
        private void barBtnZakupki_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                bool fl_is_open = false;
                if (this.MdiChildren.Length > 0) 
                {
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        if (this.MdiChildren[i].GetType().Name == "formView_Zakupki")
                        {
                            this.MdiChildren[i].Activate();
                            fl_is_open = true;
                        }
                        else
                            this.MdiChildren[i].Close();
                    }
                }
                if (!fl_is_open)
                {
                    SetRefreshChildForm(null);
                    formView_Zakupki f = new formView_Zakupki();
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same single-child pattern, keyed on the type name formView_PlanZak.
        /// </summary>
        private void barBtnPlans_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                bool fl_is_open = false;
                if (this.MdiChildren.Length > 0)
                {
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        if (this.MdiChildren[i].GetType().Name == "formView_PlanZak")
                        {
                            this.MdiChildren[i].Activate();
                            fl_is_open = true;
                        }
                        else
                            this.MdiChildren[i].Close();
                    }
                }
                if (!fl_is_open)
                {
                    SetRefreshChildForm(null);
                    formView_PlanZak f = new formView_PlanZak();
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same single-child pattern, keyed on the type name formView_PlanGrafik.
        /// </summary>
        private void barBtnPlanGrafik_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                bool fl_is_open = false;
                if (this.MdiChildren.Length > 0)
                {
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        if (this.MdiChildren[i].GetType().Name == "formView_PlanGrafik")
                        {
                            this.MdiChildren[i].Activate();
                            fl_is_open = true;
                        }
                        else
                            this.MdiChildren[i].Close();
                    }
                }
                if (!fl_is_open)
                {
                    SetRefreshChildForm(null);
                    formView_PlanGrafik f = new formView_PlanGrafik();
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same single-child pattern, keyed on the type name formView_Kontragents.
        /// </summary>
        private void barBtnKontragents_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                bool fl_is_open = false;
                if (this.MdiChildren.Length > 0)
                {
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        if (this.MdiChildren[i].GetType().Name == "formView_Kontragents")
                        {
                            this.MdiChildren[i].Activate();
                            fl_is_open = true;
                        }
                        else
                            this.MdiChildren[i].Close();
                    }
                }
                if (!fl_is_open)
                {
                    SetRefreshChildForm(null);
                    formView_Kontragents f = new formView_Kontragents();
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }


        // ---------------------------------------------------------------------------
        // МЕТОДЫ
        // ---------------------------------------------------------------------------
        private void ViewTableOnXml(string sAction)
        {
        }

        private void barChkDogovors_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }


        private void barChkArendators_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }

        private void barChkOperations_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }




        // ---------------------------------------------
        // Работа по основной кнопке меню Договора Аренды
        // ---------------------------------------------
    
        private void gridViewMain_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
        }

        private void btnMenuMainDogovorView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainDogovorOplata_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainDogovorArPlataHand_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainDogovorPenya_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainDogovorClose_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenuMainDogovorOplataPenya_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Dogovor_View_from_gridView1(Int32 id)
        {
        }


        private void Dogovor_Operation(int oper, Int32 id = -1)
        {
        }

// --------------------------------
// ИЗМЕНЕНИЕ ДОГОВОРА
// --------------------------------
        private void btnMenuMainDogovorChange_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
        }

        private void DogovorChange_Operation(Int32 id = -1, Int32 id_dog = -1)
        {
        }

        // ---------------------------------------------
        // Печать
        // ---------------------------------------------
        private void barBtnPrintOborVed_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void barBtnPrintLicSch_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void barBtnPrintDolgReestr_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void barBtnPrintPenya_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenuMainDogovorPrintLS_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenuMainDogovorPrintPenya_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenuMainArendatorLS_ItemClick(object sender, ItemClickEventArgs e)
        {
        }


        private void Print_Reports(int id_report = -1, int id_dogovor = -1, int id_arendator = -1, bool fl_autocalc = false)
        {
        }



        // ---------------------------------------------
        // Работа по основной кнопке меню Арендаторы
        // ---------------------------------------------
        // ОПЕРАЦИИ ПО АРЕНДАТОРАМ
        // -----------------------

        private void btnMenu1OperationView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenu1OperationDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
        }


        private void btnMenuMainArendatorView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1DogovorView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainArendatorAddDogovor_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnMenu1OperViewFromOper_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1OperViewFromList_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1OperationMove_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1DogovorMove_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenuMainArendatorMove_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1MoveFromListToDog_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1MoveFromListToAr_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1MoveFromOperToDog_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1MoveFromOperToAr_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void btnMenu1DeleteFromOper_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }


        // ---------------------------------------------
        // Отчеты
        // ---------------------------------------------
        private void barBtnPrintTableSimple_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Prints the procurement plan, but only when the current organisation has at least one
        /// plan. Otherwise it shows a notice and prints nothing.
        /// </summary>
        private void barBtnPrintPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
                {
                    using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session(""))
                    {
                        // The criterion matches plans whose org equals the current organisation,
                        // loaded through this session. false excludes objects marked as deleted.
                        // The returned plan is used only to check that one exists.
                        set_PlanZak plan = session.FindObject<set_PlanZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==?", SOLRILIAGlobal.oXpo.GetOrgBySession(session)), false);
                        if (plan != null)
                        {
                            #region Печать Плана Закупок
                            // When the first MDI child is named formView_PlanZak, that open view
                            // prints itself with null arguments. This tests the form's Name
                            // property, not its type. Looking only at index 0 relies on the list
                            // buttons keeping a single child open.
                            if (this.MdiChildren.Length > 0 && this.MdiChildren[0].Name == "formView_PlanZak")
                                ((formView_PlanZak)this.MdiChildren[0]).Print_Reports(null, null);
                            else
                            {
                                // Otherwise the user picks a year. Print_PlanZak runs only when
                                // _god comes back non-empty; an empty value prints nothing.
                                formSelect_Year f = new formSelect_Year(1);
                                f.ShowDialog();
                                if (f._god != "") Print_PlanZak(f._god);
                            }
                            #endregion
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("В данной организации Планы Закупок не созданы!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // The session is disconnected in both branches, whether a plan was found
                        // or not, before the using block disposes it.
                        session.Disconnect();
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(
                    String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
        }

        // Открывает окно-список: остальные дочерние окна закрываются, уже открытое активируется
        private void OpenChildView<T>() where T : Form, new()
        {
            // Generic form of the single-child pattern above. The test `is T` also matches
            // subclasses of T. foreach walks the one array returned by a single MdiChildren read,
            // so closing children during the loop does not change which forms it visits.
            try
            {
                bool fl_is_open = false;
                foreach (Form child in this.MdiChildren)
                {
                    if (child is T)
                    {
                        child.Activate();
                        fl_is_open = true;
                    }
                    else
                        child.Close();
                }
                // new T() relies on the new() constraint. For example,
                // OpenChildView<formView_Limits>() creates a formView_Limits only when none is
                // already open; otherwise the existing one is activated.
                if (!fl_is_open)
                {
                    SetRefreshChildForm(null);
                    T f = new T();
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                // Same log format as the other handlers, with the line break written as an escape
                // instead of inside a verbatim string.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// These buttons open their lists through OpenChildView, so they follow the same one-child
        /// rule as the hand-written list handlers above.
        /// </summary>
        private void barBtnLimits_ItemClick(object sender, ItemClickEventArgs e) { OpenChildView<formView_Limits>(); }
        private void barBtnItogPZ_ItemClick(object sender, ItemClickEventArgs e) { OpenChildView<formView_ItogPZ>(); }
        private void barBtnItogPG_ItemClick(object sender, ItemClickEventArgs e) { OpenChildView<formView_ItogPG>(); }
        private void barNotification_ItemClick(object sender, ItemClickEventArgs e) { OpenChildView<formView_Notification>(); }

        /// <summary>
        /// More reference-table buttons, each passing its own code to RunAnySpr.
        /// </summary>
        private void bNPA_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(38); }
        /// <summary>
        /// bStatusDoc and barStatusDoc both pass code 36, so both open the same table.
        /// </summary>
        private void bStatusDoc_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(36); }
        private void barStatusDoc_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(36); }
        private void barStatJournal_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(37); }
        private void barSpecialZak_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(39); }
        private void barObosnIzm_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(34); }
        private void barBtnObj_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(25); }
        private void barBtnVRKOS_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySpr(33); }
        /// <summary>
        /// These two buttons use RunAnySprTree with their own codes.
        /// </summary>
        private void barBtnOkved2_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySprTree(14); }
        private void barBtnOkopf_ItemClick(object sender, ItemClickEventArgs e) { SOLRILIAGlobal.oFuncXpo.RunAnySprTree(35); }

        private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // The user-settings dialog is disposed as soon as its modal session ends.
            using (formEditUserSettings f = new formEditUserSettings()) f.ShowDialog();
        }

        // Справка: текст help.txt рядом с программой
        private void barBtnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads help.txt from the program's base directory on every click and shows its full
            // text in an information box. Unlike most handlers here, this read is not wrapped in a
            // try/catch.
            DevExpress.XtraEditors.XtraMessageBox.Show(System.IO.File.ReadAllText(SOLRILIAGlobal.oApp.BaseDirectory + "\\help.txt"), "Справка", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
