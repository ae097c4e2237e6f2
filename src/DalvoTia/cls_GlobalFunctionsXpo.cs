/*
 * Persisted name/value settings, reference-list pickers and a few shared data helpers for
 * DevExpress XPO sessions. Settings come from set_LocalSettings rows through
 * Get_LocalSettings_Param, which also writes the caller's default value the first time a key is
 * read; FillSettingsParameters and FillAppParam use it at startup to set the current user,
 * organisation and application parameters. The picker helpers fill DevExpress combo editors from
 * XPCollection queries, open modal list forms through RunAnySpr or RunAnySprTree, and refill or
 * set the editor from the returned Oid. Most work goes through the shared SOLRILIAGlobal objects
 * (oXpo for sessions, oApp for state, oFuncXpo for the instance the click handlers call back
 * into).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Generators;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTia
{
    /// <summary>
    /// Holds no state of its own; every method reads or writes the shared SOLRILIAGlobal objects or
    /// the sessions passed in.
    /// </summary>
    class cls_GlobalFunctionsXpo
    {
        public cls_GlobalFunctionsXpo()
        {

        }

        /// <summary>
        /// Reads the stored login name and password hash from the local settings store, finds the
        /// matching set_User in the main session and, if a default organisation Oid is stored for
        /// that user, loads that set_Org too. Returns false if any step throws, including when no
        /// user matches or the stored organisation Oid is not a number; the error is logged, not
        /// rethrown.
        /// </summary>
        public bool FillSettingsParameters()
        {
            bool fRet = true;

            try
            {
                // Both reads below create the setting with its default on first run, so the first
                // start of a new install stores the default user name and the hashed default
                // password.
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    SOLRILIAGlobal.oApp.User = Get_LocalSettings_Param(ses, "User", "Пользователь");
                    SOLRILIAGlobal.oApp.Password = Get_LocalSettings_Param(ses, "Password", cls_App.GetHashString("1"));

                    // Passing the user name as sUser keys this setting per user, so each login can
                    // keep a different default organisation; an empty result means none is stored
                    // and the organisation is left unchanged.
                    string sOid_Org = Get_LocalSettings_Param(ses, "oid_default_org", "", false, false, 1, SOLRILIAGlobal.oApp.User);

                    Session ses1 = SOLRILIAGlobal.oXpo.Get_Session();
                    // A user row with an empty or null Password matches whatever hash is stored
                    // locally; otherwise the stored hash must equal the row's Password.
                    set_User oUser = ses1.FindObject<set_User>(CriteriaOperator.Parse("Name==? and (IsNullOrEmpty(Password) or Password==?)", SOLRILIAGlobal.oApp.User, SOLRILIAGlobal.oApp.Password));
                    if (oUser != null)
                        SOLRILIAGlobal.oXpo.User = oUser;
                    else
                        throw new Exception("Не смог инициализировать Пользователя!");

                    // Convert.ToInt32 throws on text that is not a whole number, which ends the
                    // method through the catch and returns false.
                    if (sOid_Org != string.Empty)
                    {
                        set_Org obj = ses1.FindObject<set_Org>(new BinaryOperator("Oid", Convert.ToInt32(sOid_Org)));
                        if (obj != null)
                            SOLRILIAGlobal.oXpo.Org = obj;
                    }
                    // ses1 is a separate main-database session from Get_Session, not covered by
                    // the using block, so it is disconnected here; User and Org keep references to
                    // objects loaded through it.
                    ses1.Disconnect();
                    ses1 = null;

                    ses.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // The failure is swallowed; callers learn of it only through the false return
                // value.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                fRet = false;
            }

            return fRet;
        }

        /// <summary>
        /// Builds a cls_AppParam from settings, storing each default the first time its key is
        /// missing. The first block reads through the local session, the second through the session
        /// from Get_Session. Any failure, such as a stored flag or date that cannot be parsed, is
        /// logged and rethrown as a new Exception whose message starts with "FillAppParam: ".
        /// </summary>
        public cls_AppParam FillAppParam()
        {
            cls_AppParam rez = new cls_AppParam();
            try
            {
                // Paths default to subfolders of the application's base directory, so a fresh
                // install gets tmp, out, templates and copy folders beside it unless the settings
                // say otherwise.
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    rez.BaseDir = Get_LocalSettings_Param(ses, "directory_base", SOLRILIAGlobal.oApp.BaseDirectory);
                    rez.TmpDir = Get_LocalSettings_Param(ses, "directory_temporary", SOLRILIAGlobal.oApp.BaseDirectory + @"\tmp");
                    rez.OutDir = Get_LocalSettings_Param(ses, "directory_output", SOLRILIAGlobal.oApp.BaseDirectory + @"\out");
                    rez.TemplatesDir = Get_LocalSettings_Param(ses, "directory_templates", SOLRILIAGlobal.oApp.BaseDirectory + @"\templates");
                    
                    rez.SmetaDir = Get_LocalSettings_Param(ses, "directory_baseSmeta", @"C:\Program Files\Пульс-плюс\BSmeta-НП-2011\dat");
                    rez.KristaDir = Get_LocalSettings_Param(ses, "directory_baseKrista", @"C:\Program Files (x86)\KRISTA\URM\Database\Budgetrm.gdb");
                    rez.UrmDir = Get_LocalSettings_Param(ses, "directory_baseUrm", @"C:\");

                    rez.TmpSkin = Get_LocalSettings_Param(ses, "tek_skin", "DevExpress Style");
                    rez.CopyDir = Get_LocalSettings_Param(ses, "directory_copy", SOLRILIAGlobal.oApp.BaseDirectory + @"\copy");

                    rez.ImportLimits = Get_LocalSettings_Param(ses, "imp_limit", "smeta");
                    rez.ImportDog = Get_LocalSettings_Param(ses, "imp_dog", "smeta");
                    rez.LimitDefault = Get_LocalSettings_Param(ses, "lim_def", "urm");

                    // Convert.ToBoolean accepts only "true" or "false" in any letter case; any
                    // other stored text throws and fails the whole method.
                    rez.fl_localKristaBase = Convert.ToBoolean(Get_LocalSettings_Param(ses, "fl_locBase", "true"));
                    rez.NetName_Krista = Get_LocalSettings_Param(ses, "net_krista", "");
                    rez.LocPath_Krista = Get_LocalSettings_Param(ses, "locPath_krista", "");
                    rez.User_Krista = Get_LocalSettings_Param(ses, "user_krista", "SYSDBA");
                    rez.Password_Krista = Get_LocalSettings_Param(ses, "password_krista", "masterkey");

                    rez.fl_OneBaseSmeta = Convert.ToBoolean(Get_LocalSettings_Param(ses, "fl_OneBaseSmeta", "true"));

                    // The default is DateTime.MinValue written and parsed back with the current
                    // culture, so a value stored under one culture may not parse under another.
                    rez.DateUpdateNPA = Convert.ToDateTime(Get_LocalSettings_Param(ses, "dateUpdateNPA", DateTime.MinValue.ToString()));

                    rez.Import99Dir = Get_LocalSettings_Param(ses, "directory_import99", SOLRILIAGlobal.oApp.BaseDirectory);

                    rez.fl_LimitsURM = Convert.ToBoolean(Get_LocalSettings_Param(ses, "fl_LimitsURM", "true"));

                    rez.vidKU = Get_LocalSettings_Param(ses, "vidKU", "244");
                    rez.vidBAU = Get_LocalSettings_Param(ses, "vidBAU", "243,244");

                    ses.Disconnect();
                }

                // These keys are read through the session returned by Get_Session instead of the
                // local one, so they are stored in that database's set_LocalSettings table.
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    rez.fl_Okdp = Convert.ToBoolean(Get_LocalSettings_Param(ses, "fl_Okdp", "true"));
                    rez.FlLoging = Convert.ToBoolean(Get_LocalSettings_Param(ses, "FlLoging", "true"));
                    rez.Service_Xpo_Sync = Get_LocalSettings_Param(ses, "Service_Xpo_Sync", "http://localhost:55649/ServiceZakupkiXpo.asmx");
                    rez.Service_URL_Mess = Get_LocalSettings_Param(ses, "Service_URL_Mess", "http://localhost:56985/ServiceZakupkiMess.asmx");
                    rez.Service_to_Updates = Get_LocalSettings_Param(ses, "Service_to_Updates", "http://203.0.113.10/appservices/ServiceDownload.asmx");
                    rez.Server_to_Info = Get_LocalSettings_Param(ses, "Server_to_Info", "203.0.113.10,1212");
                    rez.User_to_Info = Get_LocalSettings_Param(ses, "User_to_Info", "ZakupkiAdmin");
                    rez.Password_to_Info = Get_LocalSettings_Param(ses, "Password_to_Info", "<password>");

                    ses.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                // Only the message is carried into the new exception; the original stack trace
                // survives only in the log line above.
                throw new Exception("FillAppParam: " + ex.Message);
            }
            return rez;
        }

        /// <summary>
        /// Looks up one set_LocalSettings row by the exact tuple Name, User, Org, Task and Year
        /// (empty strings match only empty columns) and returns Value1, Value2 or Value3 according
        /// to iNumVaue. If the row is missing it is normally created with a new g_id and sValue
        /// stored and saved; with flUpd set an existing row is overwritten with sValue. Any
        /// iNumVaue other than 1 to 3 stores nothing and returns "".
        /// </summary>
        public string Get_LocalSettings_Param(Session sess, string sName, string sValue = "", bool flUpd = false, bool flUpdNewRec = false, 
                                                int iNumVaue = 1, string sUser = "", string sOrg = "", string sTask = "", string sYear = "")
        {
            string fRet = "";

            // A null or disconnected session is replaced with a new local session, so callers may
            // pass null to use the local store.
            if (sess == null || sess.IsConnected == false)
            {
                sess = SOLRILIAGlobal.oXpo.Get_SessionLocal("");
            }
            GroupOperator q = new GroupOperator(GroupOperatorType.And, new BinaryOperator("Name", sName), new BinaryOperator("User", sUser),
                                                            new BinaryOperator("Org", sOrg), new BinaryOperator("Task", sTask), new BinaryOperator("Year", sYear));
            bool flNew = false;
            set_LocalSettings obj = Get_LocalSettings(sess, q);
            // The condition reduces to "row missing and not (flUpd true while flUpdNewRec is
            // false)". Example: flUpd true, flUpdNewRec false and no row gives no new row, obj
            // stays null and the method returns ""; flUpd and flUpdNewRec both true and no row
            // creates the row with sValue.
            if (!((obj != null) || (flUpd && (flUpd == false || flUpdNewRec == false))))
            {
                obj = new set_LocalSettings(sess);
                obj.Name = sName;
                obj.g_id = Guid.NewGuid().ToString();
                obj.User = sUser;
                obj.Org = sOrg;
                obj.Task = sTask;
                obj.Year = sYear;

                flNew = true;
            }

            if (obj != null)
            {
                // A new row is always saved, even when iNumVaue selects no column, so later reads
                // find the key.
                if (flNew || flUpd)
                {
                    switch (iNumVaue)
                    {
                        case 1:
                            obj.Value1 = sValue;
                            break;
                        case 2:
                            obj.Value2 = sValue;
                            break;
                        case 3:
                            obj.Value3 = sValue;
                            break;
                    }
                    obj.Save();
                }

                // The value returned is whatever is stored in the column, which after a write is
                // the sValue just saved and otherwise the earlier value, not the default passed
                // in.
                switch (iNumVaue)
                {
                    case 1:
                        fRet = obj.Value1;
                        break;
                    case 2:
                        fRet = obj.Value2;
                        break;
                    case 3:
                        fRet = obj.Value3;
                        break;
                }
            }

            return fRet;
        }

        /// <summary>
        /// Returns the first set_LocalSettings row matching the criteria, or null; like
        /// Get_LocalSettings_Param, it falls back to a new local session when the one given is null
        /// or disconnected.
        /// </summary>
        public set_LocalSettings Get_LocalSettings(Session sess, CriteriaOperator criteria)
        {
            if (sess == null || sess.IsConnected == false)
            {
                sess = SOLRILIAGlobal.oXpo.Get_SessionLocal("");
            }
            return sess.FindObject<set_LocalSettings>(criteria);
        }

        /// <summary>
        /// Returns the zero-based position of a matching object in o_coll, or -1 if there is none
        /// or either argument is null. The key depends on the runtime type of o_o: a string is
        /// compared with each element's g_id, an int with each element's Oid, and anything else is
        /// treated as an XPObject and compared by g_id when flCheckOid is true and by Oid
        /// otherwise. Example: elements with Oids 4, 8 and 15 and o_o = 8 give 1. Every element
        /// must be an XPObject or the cast throws.
        /// </summary>
        public int Get_Index_of_Oid_or_g_id(ICollection o_coll, object o_o, int iSprVariant, bool flCheckOid = false)
        {
            int fRet = -1;
            int iCount = 0;
            if (o_o == null || o_coll == null) return fRet;

            bool flXpo = false;
            bool flStr = false;
            bool flNum = false;
            // Only the exact type names String and Int32 are recognised; a long, a Guid or a boxed
            // short falls through to the XPObject branch and fails the cast there.
            switch (o_o.GetType().Name)
            {
                case "String":
                    flStr = true;
                    break;
                case "Int32":
                    flNum = true;
                    break;
                default:
                    flXpo = true;
                    break;
            }

            Type tSpr = GetTypeSprVariants(iSprVariant);

            foreach (object o in o_coll)
            {
                if (flXpo)
                {
                    if (flCheckOid)
                    {
                        if ((string)((XPObject)o).GetMemberValue("g_id") == (string)((XPObject)o_o).GetMemberValue("g_id"))
                        {
                            fRet = iCount;
                            break;
                        }
                    }
                    else
                    {
                        if ((int)((XPObject)o).GetMemberValue("Oid") == (int)((XPObject)o_o).GetMemberValue("Oid"))
                        {
                            fRet = iCount;
                            break;
                        }
                    }
                }
                
                // The g_id comparison uses string ==, so it compares text and a null g_id never
                // matches a non-null key.
                if (flStr)
                {
                    if ((string)((XPObject)o).GetMemberValue("g_id") == (string)o_o)
                    {
                        fRet = iCount;
                        break;
                    }
                }

                if (flNum)
                {
                    if ((int)((XPObject)o).GetMemberValue("Oid") == (int)o_o)
                    {
                        fRet = iCount;
                        break;
                    }
                }

                // The counter advances only when no break happened, so after a match it equals the
                // position of the matching element.
                iCount++;
            }
            return fRet;
        }

        /// <summary>
        /// Same search as Get_Index_of_Oid_or_g_id, but over the items of an image combo box and
        /// comparing the XPObject in each item's Value; the result is an index suitable for
        /// SelectedIndex, or -1.
        /// </summary>
        public int Get_Index_of_Oid_or_g_id_img(ImageComboBoxItemCollection o_coll, object o_o, int iSprVariant, bool flCheckOid = false)
        {
            int fRet = -1;
            int iCount = 0;
            if (o_o == null || o_coll == null) return fRet;

            bool flXpo = false;
            bool flStr = false;
            bool flNum = false;
            switch (o_o.GetType().Name)
            {
                case "String":
                    flStr = true;
                    break;
                case "Int32":
                    flNum = true;
                    break;
                default:
                    flXpo = true;
                    break;
            }

            Type tSpr = GetTypeSprVariants(iSprVariant);

            foreach (ComboBoxItem o in o_coll)
            {
                if (flXpo)
                {
                    if (flCheckOid)
                    {
                        if ((string)((XPObject)o.Value).GetMemberValue("g_id") == (string)((XPObject)o_o).GetMemberValue("g_id"))
                        {
                            fRet = iCount;
                            break;
                        }
                    }
                    else
                    {
                        if ((int)((XPObject)o.Value).GetMemberValue("Oid") == (int)((XPObject)o_o).GetMemberValue("Oid"))
                        {
                            fRet = iCount;
                            break;
                        }
                    }
                }

                if (flStr)
                {
                    if ((string)((XPObject)o.Value).GetMemberValue("g_id") == (string)o_o)
                    {
                        fRet = iCount;
                        break;
                    }
                }

                if (flNum)
                {
                    if ((int)((XPObject)o.Value).GetMemberValue("Oid") == (int)o_o)
                    {
                        fRet = iCount;
                        break;
                    }
                }

                iCount++;
            }
            return fRet;
        }

        /// <summary>
        /// Maps a cls_App.SprVariants value, passed as an int, to the XPO class holding that list;
        /// any value without a case returns null.
        /// </summary>
        public Type GetTypeSprVariants(int iSprVariant)
        {
            Type fRet = null;

            switch ((cls_App.SprVariants)iSprVariant)
            {
                case cls_App.SprVariants.Spr_Org:
                    fRet = typeof(set_Org);
                    break;
                case cls_App.SprVariants.Spr_User:
                    fRet = typeof(set_User);
                    break;
                case cls_App.SprVariants.Spr_UserGroup:
                    fRet = typeof(set_UserGroup);
                    break;
                case cls_App.SprVariants.Spr_Rule:
                    fRet = typeof(set_Rule);
                    break;
                case cls_App.SprVariants.Spr_Kontragent:
                    fRet = typeof(set_Kontragent);
                    break;
                case cls_App.SprVariants.Spr_CategoryKontragent:
                    fRet = typeof(set_CategoryKontragent);
                    break;
                case cls_App.SprVariants.Spr_TypeKontragent:
                    fRet = typeof(set_TypeKontragent);
                    break;
                case cls_App.SprVariants.Spr_Dogovor:
                    fRet = typeof(set_Dogovor);
                    break;
                case cls_App.SprVariants.Spr_CategoryDogovor:
                    fRet = typeof(set_CategoryDogovor);
                    break;
                case cls_App.SprVariants.Spr_TypeDogovor:
                    fRet = typeof(set_TypeDogovor);
                    break;
                case cls_App.SprVariants.Spr_Bank:
                    fRet = typeof(set_SprBank);
                    break;
                case cls_App.SprVariants.Spr_KVR:
                    fRet = typeof(set_KVR);
                    break;
                case cls_App.SprVariants.Spr_TypeZakazchik:
                    fRet = typeof(set_TypeZakazchik);
                    break;
                case cls_App.SprVariants.Spr_Okved:
                    fRet = typeof(set_Okved);
                    break;
                case cls_App.SprVariants.Spr_Okved2:
                    fRet = typeof(set_Okved2);
                    break;
                case cls_App.SprVariants.Spr_Okp:
                    fRet = typeof(set_Okp);
                    break;
                case cls_App.SprVariants.Spr_Okpd:
                    fRet = typeof(set_Okpd);
                    break;
                case cls_App.SprVariants.Spr_Okpd2:
                    fRet = typeof(set_Okpd2);
                    break;
                case cls_App.SprVariants.Spr_Okdp:
                    fRet = typeof(set_Okdp);
                    break;
                case cls_App.SprVariants.Spr_Okei:
                    fRet = typeof(set_Okei);
                    break;
                case cls_App.SprVariants.Spr_FKR:
                    fRet = typeof(set_FKR);
                    break;
                case cls_App.SprVariants.Spr_GRBS:
                    fRet = typeof(set_GRBS);
                    break;
                case cls_App.SprVariants.Spr_KCSR:
                    fRet = typeof(set_KCSR);
                    break;
                case cls_App.SprVariants.Spr_KOSGU:
                    fRet = typeof(set_KOSGU);
                    break;
                case cls_App.SprVariants.Spr_Zakupka:
                    fRet = typeof(set_Zakupka);
                    break;
                case cls_App.SprVariants.Spr_ObjZakupka:
                    fRet = typeof(set_ObjZakupka);
                    break;
                case cls_App.SprVariants.Spr_TypeZakupka:
                    fRet = typeof(set_TypeZakupka);
                    break;
                case cls_App.SprVariants.Spr_UslZakupka:
                    fRet = typeof(set_UslZakupka);
                    break;
                case cls_App.SprVariants.Spr_PeriodZak:
                    fRet = typeof(set_PeriodZak);
                    break;
                case cls_App.SprVariants.Spr_Nomenklatura:
                    fRet = typeof(set_Nomenklatura);
                    break;
                case cls_App.SprVariants.Spr_PVR:
                    fRet = typeof(set_PVR);
                    break;
                case cls_App.SprVariants.Spr_KodRas:
                    fRet = typeof(set_KodRas);
                    break;
                case cls_App.SprVariants.Spr_VRKOS:
                    fRet = typeof(set_VRKOS);
                    break;
                case cls_App.SprVariants.Spr_ObosnovanieIzm:
                    fRet = typeof(set_ObosnovanieIzm);
                    break;
                case cls_App.SprVariants.Spr_Okopf:
                    fRet = typeof(set_Okopf);
                    break;
                case cls_App.SprVariants.Spr_StatusDoc:
                    fRet = typeof(set_StatusDoc);
                    break;
                // The journal variant returns the same class as Spr_StatusDoc, so both select
                // set_StatusDoc.
                case cls_App.SprVariants.Spr_StatusDocJournal:
                    fRet = typeof(set_StatusDoc);
                    break;
                case cls_App.SprVariants.Spr_NPA:
                    fRet = typeof(set_NPA);
                    break;
                case cls_App.SprVariants.Spr_SpecialZak:
                    fRet = typeof(set_SpecialZak);
                    break;
                case cls_App.SprVariants.Spr_KbkPayments:
                    fRet = typeof(set_KbkPayments);
                    break;
            }
            return fRet;
        }

        /// <summary>
        /// Only the three values in iArr count as enumeration variants; RunAnySpr and the fill
        /// methods then filter the list by a Group column equal to the variant number.
        /// </summary>
        public bool IsSprEnumeration(int iSprVariant)
        {
            bool fRet = false;
            int[] iArr = { 991, 992, 993 };
            if (iArr.Contains(iSprVariant)) fRet = true;
            return fRet;
        }

        /// <summary>
        /// Opens the modal form_AnySpr list for one variant, with id as the row to preselect, and
        /// returns the Id chosen or -1 if the form closes without FlagOK. Enumeration variants get
        /// a Group filter and a Name sort unless the caller supplies its own; the switch sets the
        /// caption and, for some variants, an image collection, size or variant value on the form.
        /// </summary>
        public int RunAnySpr(int iSprVariant, int id = -1, CriteriaOperator criteria = null, SortProperty sort = null, ImageCollection image_collection = null, string image_field = "")
        {
            int iRet = -1;

            cls_App.SprVariants v = (cls_App.SprVariants)iSprVariant;

            form_AnySpr frm = new form_AnySpr(id);
            frm.Set_SprVariant(iSprVariant);

            // Defaults are filled in only when null, so a caller's own criteria or sort always
            // win, even for enumeration variants.
            if (IsSprEnumeration(iSprVariant))
            {
                if (ReferenceEquals(criteria, null)) criteria = new BinaryOperator("Group", iSprVariant);
                if (ReferenceEquals(sort, null)) sort = new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending);
            }
            
            switch (v)
            {
                case cls_App.SprVariants.Spr_Org:
                    frm.Text = "Справочник - Организации";
                    break;
                case cls_App.SprVariants.Spr_Bank:
                    frm.Text = "Справочник - Банки";
                    break;
                case cls_App.SprVariants.Spr_Zakupka:
                    frm.Text = "Справочник - Закупки";
                    break;
                case cls_App.SprVariants.Spr_ObjZakupka:
                    frm.Text = "Справочник - Объекты Закупок";
                    break;
                case cls_App.SprVariants.Spr_TypeZakupka:
                    frm.Text = "Справочник - Типы Закупок";
                    break;
                case cls_App.SprVariants.Spr_TypeZakazchik:
                    frm.Text = "Справочник - Типы Заказчиков";
                    break;
                case cls_App.SprVariants.Spr_Kontragent:
                    frm.Text = "Справочник - Контрагенты";
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent, "CategoryKontragent.ImageIndex");
                    frm.Set_Size(700);
                    break;
                case cls_App.SprVariants.Spr_TypeKontragent:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionTypeKontragent);
                    frm.Text = "Справочник - Типы Контрагентов";
                    break;
                case cls_App.SprVariants.Spr_CategoryKontragent:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Категории Контрагентов";
                    break;
                case cls_App.SprVariants.Spr_CategoryDogovor:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryDogovor);
                    frm.Text = "Справочник - Категории Контрактов";
                    break;
                case cls_App.SprVariants.Spr_KVR:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Виды Расходов";
                    break;
                case cls_App.SprVariants.Spr_FKR:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Раздел/Подраздел";
                    break;
                case cls_App.SprVariants.Spr_GRBS:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - ГРБС";
                    break;
                case cls_App.SprVariants.Spr_KCSR:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Целевые Статьи Расходов";
                    break;
                case cls_App.SprVariants.Spr_KOSGU:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - КОСГУ";
                    break;
                case cls_App.SprVariants.Spr_ObosnovanieIzm:
                    frm.Text = "Справочник - Обоснование внесения изменений";
                    frm.int_VariantValue1 = 1;
                    break;
                // For this variant image_field carries a number, not a field name; an empty or
                // non-numeric string makes Convert.ToInt32 throw before the form is shown.
                case cls_App.SprVariants.Spr_UslZakupka:
                    frm.int_VariantValue2 = Convert.ToInt32(image_field);
                    frm.Text = "Справочник - Условия";
                    break;
                case cls_App.SprVariants.Spr_Nomenklatura:
                    frm.Text = "Справочник - Номенклатура";
                    break;
                case cls_App.SprVariants.Spr_PVR:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Подвиды расходов";
                    break;
                case cls_App.SprVariants.Spr_KodRas:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Коды расходов";
                    break;
                case cls_App.SprVariants.Spr_VRKOS:
                    frm.Set_ImageIndexCollection(cls_App.ImgCol.imageCollectionCategoryKontragent);
                    frm.Text = "Справочник - Таблица соответсвия ВР-КОСГУ";
                    break;
                case cls_App.SprVariants.Spr_StatusDoc:
                    frm.Text = "Статусы документов";
                    break;
                case cls_App.SprVariants.Spr_StatusDocJournal:
                   frm.Text = "Журнал статусов документов";
                    break;
                case cls_App.SprVariants.Spr_NPA:
                    frm.Text = "Справочник- Нормативно-правовые акты";
                    break;
                case cls_App.SprVariants.Spr_SpecialZak:
                    frm.Text = "Справочник- Типы особых закупок";
                    frm.int_VariantValue1 = 1;
                    break;
                case cls_App.SprVariants.Spr_KbkPayments:
                    frm.Text = "Суммы по КБК";
                    break;
            }

            // Criteria and sorting are applied after the caption switch and only when present, so
            // a variant with no criteria shows the form's unfiltered list.
            if (!ReferenceEquals(criteria, null)) frm.Set_Criteria(criteria);
            if (!ReferenceEquals(sort, null)) frm.Set_Sorting(sort);

            // ShowDialog blocks until the form closes; only then are FlagOK and Id read.
            frm.ShowDialog();
            if (frm.FlagOK)
                iRet = frm.Id;
            return iRet;
        }

        /// <summary>
        /// Tree-form counterpart of RunAnySpr for the listed variants: opens form_AnySprTree
        /// modally with id preselected and returns the chosen Id, or -1 when FlagOK is false. It
        /// takes no criteria or sort.
        /// </summary>
        public int RunAnySprTree(int iSprVariant, int id = -1)
        {
            int iRet = -1;

            cls_App.SprVariants v = (cls_App.SprVariants)iSprVariant;

            form_AnySprTree frm = new form_AnySprTree(id);
            frm.Set_SprVariant(iSprVariant);

            switch (v)
            {
                case cls_App.SprVariants.Spr_Okved:
                    frm.Text = "Справочник - ОКВЭД";
                    break;
                case cls_App.SprVariants.Spr_Okp:
                    frm.Text = "Справочник - ОКП";
                    break;
                case cls_App.SprVariants.Spr_Okpd:
                    frm.Text = "Справочник - ОКПД";
                    break;
                case cls_App.SprVariants.Spr_Okdp:
                    frm.Text = "Справочник - ОКДП";
                    break;
                case cls_App.SprVariants.Spr_Okei:
                    frm.Text = "Справочник - ОКЕИ";
                    break;
                case cls_App.SprVariants.Spr_Okpd2:
                    frm.Text = "Справочник - ОКПД2";
                    break;
                case cls_App.SprVariants.Spr_Okopf:
                    frm.Text = "Справочник - ОКОПФ";
                    break;
                // This variant gets no caption of its own, so the form shows its default text.
                case cls_App.SprVariants.Spr_Okved2:
                    break;
            }

            frm.ShowDialog();
            if (frm.FlagOK)
                iRet = frm.Id;
            return iRet;
        }

        /// <summary>
        /// Typed form of FillComboBox; T only supplies the class to query.
        /// </summary>
        public int FillComboBox<T>(Session sess, ComboBoxEdit combo, int find_oid = -1, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null) where T : IXPObject
        {
           return FillComboBox(sess, typeof(T), combo, find_oid, iSprVariant, criteria, sort);
        }

        /// <summary>
        /// Clears the combo, loads every object of the type matching criteria in sort order and
        /// returns the index to select. With find_oid = -1 the index is that of the last object
        /// whose fl_def is true; otherwise it is the index of the object whose Oid equals find_oid.
        /// If nothing matches, or the list is empty, 0 is returned. Example: Oids 3, 7, 9 and
        /// find_oid 7 give 1.
        /// </summary>
        public int FillComboBox(Session sess, Type type, ComboBoxEdit combo, int find_oid = -1, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null)
        {
            // set_SprEnumeration holds several lists in one table, so without criteria it is
            // narrowed to the rows whose Group equals iSprVariant.
            if (ReferenceEquals(criteria, null) && type.Name == "set_SprEnumeration") criteria = new BinaryOperator("Group", iSprVariant);
            int iRet = 0;
            int iDef = 0;
            combo.Properties.Items.Clear();

            XPCollection col = new XPCollection(sess, type, criteria, sort);

            // Each element is cast to XPObject, so the type must derive from XPObject or the loop
            // throws.
            foreach (XPObject o in col)
            {
                combo.Properties.Items.Add(new ComboBoxItem(o));
                // When no Oid is sought the type must have a non-null boolean fl_def member;
                // otherwise the unboxing cast throws.
                if (find_oid == -1)
                {
                    if ((bool)o.GetMemberValue("fl_def"))
                        iDef = iRet;
                }
                else
                {
                    if (find_oid == o.Oid)
                        iDef = iRet;
                }

                iRet++;
            }
            // The return value is not applied to the combo; callers assign it to SelectedIndex, as
            // ComboBoxButtonClick does.
            return iDef;
        }

        public int FillImageComboBox<T>(Session sess, ImageComboBoxEdit img_combo, int find_oid = -1, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null) where T : IXPObject
        {
            return FillImageComboBox(sess, typeof (T), img_combo, find_oid, iSprVariant, criteria, sort);
        }

        /// <summary>
        /// Same as FillComboBox but for an ImageComboBoxEdit; each item also takes its image from
        /// the object's ImageIndex member, which must be a non-null int.
        /// </summary>
        public int FillImageComboBox(Session sess, Type type, ImageComboBoxEdit img_combo, int find_oid = -1, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null)
        {
            if (ReferenceEquals(criteria, null) && type.Name == "set_SprEnumeration") criteria = new BinaryOperator("Group", iSprVariant);
            int iRet = 0;
            int iDef = 0;
            img_combo.Properties.Items.Clear();
            XPCollection col = new XPCollection(sess, type, criteria, sort);

            foreach (XPObject o in col)
            {
                // GetMemberValue returns object, so ImageIndex is unboxed here and a null or
                // non-int value throws.
                img_combo.Properties.Items.Add(new ImageComboBoxItem(o, (int)o.GetMemberValue("ImageIndex")));
                if (find_oid == -1)
                {
                    if ((bool)o.GetMemberValue("fl_def"))
                        iDef = iRet;
                }
                else
                {
                    if (find_oid == o.Oid)
                        iDef = iRet;
                }

                iRet++;
            }
            return iDef;
        }

        /// <summary>
        /// Typed form of ComboBoxButtonClick; T only supplies the class passed on as type.
        /// </summary>
        public void ComboBoxButtonClick<T>(Session sess, ComboBoxEdit combo, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "") where T : IXPObject
        {
            ComboBoxButtonClick(sess, typeof (T), combo, iSprVariant, criteria, sort, flNoFillSet, image_collection, image_field);
        }

        /// <summary>
        /// Handles a combo's picker button: takes the Oid of the current selection, opens RunAnySpr
        /// with it preselected and, if the user picked a row and flNoFillSet is false, refills the
        /// combo and selects the picked object. Any exception is logged and shown in a message box,
        /// not rethrown.
        /// </summary>
        public void ComboBoxButtonClick(Session sess, Type type, ComboBoxEdit combo, int iSprVariant, 
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "")
        {
            try
            {
                int iOid = -1;
                // With no current value the form opens with -1, meaning no row is preselected.
                if (combo.EditValue != null)
                {
                    if (combo.SelectedIndex >= 0)
                        iOid = ((XPObject)combo.Properties.Items[combo.SelectedIndex]).Oid;
                    else
                        iOid = ((XPObject)combo.EditValue).Oid;
                }

                // The call goes through the shared SOLRILIAGlobal.oFuncXpo instance rather than
                // this one; this class keeps no state, so the result is the same.
                int iRet = SOLRILIAGlobal.oFuncXpo.RunAnySpr(iSprVariant, iOid, criteria, sort, image_collection, image_field);
                if (iRet != -1 && !flNoFillSet)
                {
                    if (sess == null || sess.IsConnected == false)
                    {
                        sess = SOLRILIAGlobal.oXpo.Get_Session();
                    }
                    // The third argument makes XPO reread the object from the data store; a null
                    // result (no row with that key) leaves the combo unchanged.
                    XPObject xpo = (XPObject)sess.GetObjectByKey(type, iRet, true);
                    if (xpo != null)
                        combo.SelectedIndex = SOLRILIAGlobal.oFuncXpo.FillComboBox(sess, type, combo, xpo.Oid, iSprVariant, criteria, sort);
                }
            }
            catch (Exception ex)
            {
                // The error is reported to the user and the combo keeps whatever state it had
                // reached.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        public void ImageComboBoxButtonClick<T>(Session sess, ImageComboBoxEdit img_combo, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "") where T : IXPObject
        {
            ImageComboBoxButtonClick(sess, typeof (T), img_combo, iSprVariant, criteria, sort, flNoFillSet, image_collection, image_field);
        }

        /// <summary>
        /// Image combo version of ComboBoxButtonClick: the current Oid is read from the selected
        /// item's Value, and the refill goes through FillImageComboBox so images are restored with
        /// the items.
        /// </summary>
        public void ImageComboBoxButtonClick(Session sess, Type type, ImageComboBoxEdit img_combo, int iSprVariant, 
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "")
        {
            try
            {
                int iOid = -1;
                if (img_combo.EditValue != null)
                {
                    if (img_combo.SelectedIndex >= 0)
                        iOid = ((XPObject)((ComboBoxItem)img_combo.Properties.Items[img_combo.SelectedIndex]).Value).Oid;
                    else
                        iOid = ((XPObject)img_combo.EditValue).Oid;
                }

                int iRet = SOLRILIAGlobal.oFuncXpo.RunAnySpr(iSprVariant, iOid, criteria, sort, image_collection, image_field);
                if (iRet != -1 && !flNoFillSet)
                {
                    if (sess == null || sess.IsConnected == false)
                    {
                        sess = SOLRILIAGlobal.oXpo.Get_Session();
                    }
                    XPObject xpo = (XPObject)sess.GetObjectByKey(type, iRet, true);
                    if (xpo != null)
                        img_combo.SelectedIndex = SOLRILIAGlobal.oFuncXpo.FillImageComboBox(sess, type, img_combo, xpo.Oid, iSprVariant, criteria, sort);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        public void ButtonEditButtonClick<T>(Session sess, ButtonEdit btnedit, int iSprVariant = -1,
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "") where T : IXPObject
        {
            ButtonEditButtonClick(sess, typeof(T), btnedit, iSprVariant, criteria, sort, flNoFillSet, image_collection, image_field);
        }

        /// <summary>
        /// Button-edit version of the picker handlers: the current Oid comes straight from
        /// EditValue, which must hold an XPObject or be null, and the picked object is assigned
        /// back to EditValue instead of refilling a list.
        /// </summary>
        public void ButtonEditButtonClick(Session sess, Type type, ButtonEdit btnedit, int iSprVariant,
            CriteriaOperator criteria = null, SortProperty sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "")
        {
            try
            {
                int iOid = -1;
                if (btnedit.EditValue != null)
                {
                    iOid = ((XPObject)btnedit.EditValue).Oid;
                }

                int iRet = SOLRILIAGlobal.oFuncXpo.RunAnySpr(iSprVariant, iOid, criteria, sort, image_collection, image_field);
                if (iRet != -1 && !flNoFillSet)
                {
                    if (sess == null || sess.IsConnected == false)
                    {
                        sess = SOLRILIAGlobal.oXpo.Get_Session();
                    }
                    // The object comes from the session given, or a new one from Get_Session, so
                    // EditValue may belong to a different session than the form's other objects.
                    XPObject xpo = (XPObject)sess.GetObjectByKey(type, iRet, true);
                    if (xpo != null)
                        btnedit.EditValue = xpo;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one set_UsersJournal row recording the machine, Windows user, IP, application
        /// user, local time and the action on a form, with an optional table name and row id (-1
        /// when none).
        /// </summary>
        public void PutToJournal(Session sess, string sFormName, string sAction,
           string sComment = "", string sTableName = "", int iTableId = -1)
        {
            // Logging is switched off by the FlLoging setting that FillAppParam reads, so AppParam
            // must be filled before this is called.
            if (SOLRILIAGlobal.oApp.AppParam.FlLoging == false) return;
            if (sess == null) sess = SOLRILIAGlobal.oXpo.Get_Session();

            // The row is saved at once through this session; GetUserBySession supplies the user
            // for that session.
            sess.Save(
                new set_UsersJournal(sess)
                {
                    HostName = SOLRILIAGlobal.oApp.HostName,
                    UserNameWin = SOLRILIAGlobal.oApp.UserNameWin,
                    IP = SOLRILIAGlobal.oApp.IP,
                    User = SOLRILIAGlobal.oXpo.GetUserBySession(sess),
                    Date = DateTime.Now,
                    Action = sAction,
                    FormName = sFormName,
                    TableName = sTableName,
                    TableId = iTableId,
                    Comment = sComment
                }
                );
        }

        /// <summary>
        /// Typed form of DeleteManyRecords; T only supplies the class whose table is deleted from.
        /// </summary>
        public ModificationResult DeleteManyRecords<T>(Session sess, CriteriaOperator criteria = null) where T : IXPObject
        {
            return DeleteManyRecords(sess, typeof(T), criteria);
        }

        /// <summary>
        /// Deletes every row of the type that matches criteria with DELETE statements sent straight
        /// to the session's data layer instead of loading and deleting objects, so no per-object
        /// delete logic runs and objects already loaded in the session are not marked deleted.
        /// Returns the data layer's ModificationResult.
        /// </summary>
        public ModificationResult DeleteManyRecords(Session sess, Type type, CriteriaOperator criteria = null)
        {
            // A null criteria becomes the constant True, so omitting it deletes every row of the
            // class.
            if (ReferenceEquals(criteria, null)) criteria = CriteriaOperator.Parse("True");
            XPClassInfo ci = sess.GetClassInfo(type);
            BatchWideDataHolder bwdh = new BatchWideDataHolder(sess);
            // Rows are counted with the same criteria before the delete statements are built,
            // giving the count stored on each statement below.
            int recordsAffected = (int)sess.Evaluate(type, CriteriaOperator.Parse("Count()"), criteria);

            // GenerateDelete may return more than one statement for a class, which is why the loop
            // below sets the count on every one.
            List<ModificationStatement> dmls = DeleteQueryGenerator.GenerateDelete(ci, criteria, bwdh);

            // Each statement gets the full count from the earlier query rather than a count of its
            // own.
            foreach (ModificationStatement dml in dmls)
            {
                dml.RecordsAffected = recordsAffected;
            }

            ModificationStatement[] a = dmls.ToArray();
            // All statements go to the data layer in one ModifyData call.
            ModificationResult r = sess.DataLayer.ModifyData(a);
            return r;
        }
    }
}
