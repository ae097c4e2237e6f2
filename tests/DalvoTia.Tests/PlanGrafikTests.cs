/*
 * Drives the plan-schedule screens end to end through an AppHarness. Each test starts the main
 * form over a seeded SQLite base and opens the plan-schedule view from the ribbon. It then presses
 * buttons, answers the dialogs and message boxes they open through OnDialog and OnMessage handlers
 * set up before the action, and reads the base back with scalar queries. Start seeds one
 * organisation, one budget code and one purchase in the current year's plan, and optionally its
 * schedule position, so most assertions rely on that purchase having Oid 1. Exports and prints are
 * checked by reading the files written under the out folder, and imports by feeding XML strings,
 * zip archives or an info server. Start stores the harness in a field, so Q and Out work only
 * after Start has run in the same test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DalvoTia;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static AppHarness;

// Plan-schedules (formView_PlanGrafik, formEdit_PlanGrafik, formEdit_Preferenses, form_ProcentZakupok) as Form1 opens them.
public class PlanGrafikTests
{
    /// <summary>
    /// The current calendar year drives every seeded date, ИКЗ prefix and expected year, so no
    /// fixed year is pinned; God is the same year as text, the form the fin_god columns and several
    /// XML fields hold.
    /// </summary>
    static readonly int Y = DateTime.Today.Year;
    static readonly string God = Y.ToString();
    // year(2) ИКУ(20) number in plan(4) in schedule(3) ОКПД2(4) КВР(3)
    static string Ikz(string pz, string pg = "000") { return (Y % 100).ToString("00") + "12345678901234567890" + pz + pg + "2620" + "244"; }

    /// <summary>
    /// Set by Start so that the instance helpers Q and Out reach the running harness; db is the
    /// path of its main base file.
    /// </summary>
    AppHarness app;
    string db;

    // Form1 started; the organisation, a budget code, the purchase "Бумага" (an electronic auction, one object "Бумага А4" in packs)
    // in the year's plan; optionally its plan-schedule position.
    AppHarness Start(bool pg, bool control = false, Action<AppHarness> before = null)
    {
        // The field is set first, so Q and Out work as soon as Start returns.
        var h = app = new AppHarness();
        // The callback runs before h.Start, so a test can put rows into the base files under
        // h.BaseDir before the application starts, as the info-server test does with
        // Server_to_Info.
        before?.Invoke(h);
        h.Start();
        db = Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
        // @p0 is Ikz("0001"), the plan-level ИКЗ with 000 as its schedule part: with Y = 2025 it
        // is 25, the 20-digit ИКУ, 0001, 000, 2620 and 244, 36 characters in all. @p1 is God and
        // @p2 the year as a number. The plan row carries fin_obes_tek 120000, period 'Ежемесячно'
        // and num_site, which the build from the plan and the XML export later read.
        Sql(db, @"UPDATE set_Org SET IKO='12345678901234567890', INN='7712345678', SPZ='01234000001', IspolF='Иванов', IspolI='Иван', IspolO='Иванович',
              UtvF='Петров', UtvI='Пётр', UtvO='', UtvDolg='Директор', FullName='МБУ Школа №1', PPO='Город', AdresU='ул. Мира, 1', Phone='', AdresE='',
              NameUpoln='', AdresUpoln='', PhoneUpoln='', MailUpoln='', OKPO='', KPP='771201001', OKTMO='', OKTMOUpoln='', RukFIO='Сидоров С.С.', RukDolg='Директор', LSch='03123456', RSch='';
            INSERT INTO set_GRBS(Kod,Name) VALUES('901','Администрация'); INSERT INTO set_FKR(Kod,Name) VALUES('0113','Другие вопросы');
            INSERT INTO set_KCSR(Kod,Name) VALUES('0100000000','Программа'); INSERT INTO set_KVR(Kod,Name) VALUES('244','Прочая закупка');
            INSERT INTO set_KodRas(ved,rasd,csr,vid,begin_date,end_date) SELECT (SELECT Oid FROM set_GRBS WHERE Kod='901'),(SELECT Oid FROM set_FKR WHERE Kod='0113'),
              (SELECT Oid FROM set_KCSR WHERE Kod='0100000000'),(SELECT Oid FROM set_KVR WHERE Kod='244'),'2016-01-01','9999-12-31';
            INSERT INTO set_ObosnovanieIzm(code,name,actual,pg) VALUES('9','Изменение сроков',1,1);
            INSERT INTO set_Okei(Kod,Name,actual) VALUES('778','упак',1); INSERT INTO set_Okpd2(Kod,Name,actual) VALUES('17.23.14','Бумага',1);
            INSERT INTO set_Okpd2(Kod,Name,actual) VALUES('26.20','Компьютеры',1);
            INSERT INTO set_Okpd2(Kod,Name,actual) VALUES('17.23','Изделия бумажные',1);
            INSERT INTO set_Nomenklatura(org,name,description,okei) VALUES(1,'Бумага А4','офисная',(SELECT Oid FROM set_Okei WHERE Kod='778'));
            INSERT INTO set_idZak(org,number_zak,numberPZ,numberPG,kbk,ikz,vr,grbs,razd,csr,okpd2) SELECT 1,'0001','0001','000','901 0113 0100000000 244',@p0,vid,ved,rasd,csr,(SELECT Oid FROM set_Okpd2 WHERE Kod='26.20') FROM set_KodRas;
            INSERT INTO set_Zakupka(org,fin_god,name,date,code,type,fl_planZak,fl_planGrafikZak,fl_dog) VALUES(1,@p1,'Бумага',@p1||'-01-10',1,(SELECT Oid FROM set_TypeZakupka WHERE code='EA44'),1,0,0);
            INSERT INTO set_KbkPayments(org,Zakupka,kbk,fin,fin1,fin2,fin_posl,sum,sum1,sum2,sum_posl) VALUES(1,1,(SELECT MAX(Oid) FROM set_KodRas),120000,80000,0,0,0,0,0,0);
            INSERT INTO set_ObjZakupka(org,date,obj,Zakupka,okpd2,minTreb,fl_zak,quantityUndefined,col_tek,sumMax,price) VALUES(1,@p1||'-01-10',(SELECT MAX(Oid) FROM set_Nomenklatura),1,(SELECT Oid FROM set_Okpd2 WHERE Kod='17.23.14'),'плотность 80',1,0,100,120000,1200);
            INSERT INTO set_PlanZak(date,org,fin_god,zakupka,merop,rez_merop,pl_god_razm,fin_obes_tek,fin_obes_1god,fin_obes_2god,fin_obes_posled,period,num_izm,num_edit,num_site,status_zak,sum_zak)
              VALUES(@p1||'-01-10',1,@p1,1,'Обеспечение работы','Бумага есть',@p2,120000,80000,0,0,(SELECT Oid FROM set_PeriodZak WHERE name='Ежемесячно'),0,0,'201901234000001001','',0);
            UPDATE set_Zakupka SET planZak=1;", Ikz("0001"), God, Y);
        // With pg the purchase also gets a position. The code row moves to schedule number 001 and
        // its ИКЗ becomes Ikz("0001","001"). The position has 120000 for this year and 80000 for
        // the next, securities of 2000 and 10000, start month Март, and preferences '3;', a list
        // of Oids each followed by a semicolon. It also gets one object line of 100 units and a
        // justification with obosPost 'ст. 59', and the purchase flags are set to match.
        if (pg)
            Sql(db, @"UPDATE set_idZak SET numberPG='001', ikz=@p0;
                INSERT INTO set_PlanGrafikZak(date,org,fin_god,zakupka,num_in_ikz,max_price,avans,pl_fin_god,pl_1god,pl_2god,pl_posled,sroki,period,razm_obes_zayavki,razm_obes_kont,
                  srok_nach_zak_mes,srok_nach_zak_god,srok_isp_kont_mes,srok_isp_kont_god,national,dop_treb,proc_invalid,proc_uis,proc_155,sved_ob_obs,bank_sopr,obosnovanie_izm,
                  upoln_organ,org_sz,num_izm,num_edit,preferenses,num_site,status_zak,sum_zak)
                  VALUES(@p1||'-01-10',1,@p1,1,'001',200000,10,120000,80000,0,0,'ежемесячно',(SELECT Oid FROM set_PeriodZak WHERE name='Ежемесячно'),2000,10000,
                  'Март',@p1,'Декабрь',@p1,'','',0,0,0,'','','','','',0,0,'3;','','',0);
                INSERT INTO set_ObjectsInfoPG(pg,id_obj,kol_fin,kol_1,kol_2,kol_posled) VALUES(1,1,100,50,0,0);
                INSERT INTO set_ObosPG(org,year,zakupka,methods,obosCena,obosInoe,obosPost,obosTreb,nameInoe,str_finPG) VALUES(1,@p2,1,'1;','анализ рынка','','ст. 59','','','');
                UPDATE set_Zakupka SET planGrafikZak=1, fl_planGrafikZak=1, obosPG=1;", Ikz("0001", "001"), God, Y);
        // control = true sets FlControl for the user named Администратор; the tests on approved
        // schedules and on the state-system zip start with it.
        if (control) Sql(db, "UPDATE set_User SET FlControl=1 WHERE Name='Администратор'");
        // the organisation card as the organisation form leaves it
        SOLRILIAGlobal.oXpo.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(SOLRILIAGlobal.oXpo.Get_Session("", false));
        return h;
    }

    /// <summary>
    /// Opens the view through the ribbon item, as a user would, and returns the formView_PlanGrafik
    /// the harness finds open.
    /// </summary>
    static formView_PlanGrafik Open(AppHarness h)
    {
        h.Click("Планы-Графики Закупок");
        return h.View<formView_PlanGrafik>();
    }

    /// <summary>
    /// Looks up the named BarButtonItem field of the form and calls PerformClick, which runs its
    /// ItemClick handlers as a click on the bar would.
    /// </summary>
    static void Item(Form f, string name) { Field<BarButtonItem>(f, name).PerformClick(); }

    /// <summary>
    /// Runs a scalar query on the running harness's base. The assertions compare typed values:
    /// counts as long such as 1L, amounts as double, flags as bool and text as string. An expected
    /// value must therefore match the type the query returns, not just its printed form.
    /// </summary>
    object Q(string sql, params object[] args) { return app.Scalar(sql, args); }

    /// <summary>
    /// Exports and prints are expected under the out folder of the harness directory; callers build
    /// the file name with the date the application puts into it.
    /// </summary>
    string Out(string name) { return Path.Combine(app.BaseDir, "out", name); }

    [Fact]
    public void PositionIsAddedEditedAndDeleted()
    {
        Ui(() =>
        {
            // Start(false) leaves the purchase in the plan without a position, so simpleAdd has a
            // purchase to offer.
            using (var h = Start(false))
            {
                var v = Open(h);
                // The purchase is picked from a directory list, and bSelect_Click takes its
                // focused row; "Бумага" is the only purchase seeded.
                h.OnDialog<form_AnySpr>(spr => Press(spr, "bSelect_Click"));
                // The handler fills the dialog as a user would: the amounts, the advance percent,
                // the period, and the start and end month and year.
                h.OnDialog<formEdit_PlanGrafik>(f =>
                {
                    Field<TextEdit>(f, "tMaxPrice").EditValue = 150000.0;
                    Field<TextEdit>(f, "tPlTekGod").EditValue = 100000.0;
                    Field<TextEdit>(f, "tPl1god").EditValue = 50000.0;
                    Field<TextEdit>(f, "tAvans").EditValue = 15.0;
                    Choose(Field<ComboBoxEdit>(f, "Period"), "Ежеквартально");
                    Choose(Field<ComboBoxEdit>(f, "mesZak"), "Март");
                    Field<ImageComboBoxEdit>(f, "godZak").Text = God;
                    Choose(Field<ComboBoxEdit>(f, "mesKon"), "Декабрь");
                    Field<ImageComboBoxEdit>(f, "godKon").Text = God;
                    // The preferences handler is in place before bPrefReq_Click opens that dialog;
                    // it ticks the СМП box and saves.
                    h.OnDialog<formEdit_Preferenses>(p => { Field<CheckEdit>(p, "cSmp").Checked = true; Press(p, "bSave_Click"); });
                    Press(f, "bPrefReq_Click");
                    // Pump waits until the preferences form has closed, so its choice is back in
                    // the edit form before btnSave_Click stores the position.
                    Pump(() => !Application.OpenForms.OfType<formEdit_Preferenses>().Any());
                    Press(f, "btnSave_Click");
                });
                // The handlers above act on the dialogs this button opens; the assertions below
                // read what btnSave_Click wrote.
                Press(v, "simpleAdd_Click");
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                Assert.Equal(100000.0, Q("SELECT pl_fin_god FROM set_PlanGrafikZak"));
                Assert.Equal(15.0, Q("SELECT avans FROM set_PlanGrafikZak"));
                Assert.Equal("Ежеквартально", Q("SELECT p.name FROM set_PlanGrafikZak g JOIN set_PeriodZak p ON p.Oid=g.period"));
                Assert.Equal("Март", Q("SELECT srok_nach_zak_mes FROM set_PlanGrafikZak"));
                // preferenses holds Oids each followed by ';', so a single ticked preference
                // equals Oid||';' exactly; the СМП preference has code MP44.
                Assert.Equal("MP44", Q("SELECT code FROM set_Preferenses WHERE Oid||';'=(SELECT preferenses FROM set_PlanGrafikZak)"));
                // Saving the first position of the purchase sets its schedule flag.
                Assert.Equal(true, Q("SELECT fl_planGrafikZak FROM set_Zakupka"));
                // the first position of the plan number gets 001 in its ИКЗ
                Assert.Equal(Ikz("0001", "001"), Q("SELECT ikz FROM set_idZak"));
                // The Oid of the new row is kept so that Focus can pick it out in the grid for the
                // edit and the delete.
                int id = Convert.ToInt32(Q("SELECT Oid FROM set_PlanGrafikZak"));

                // edit: the amount, the change reason and the ИКЗ by hand
                Focus(v, id);
                // The edit lowers the amount to 90000 and picks a change reason from the directory
                // through bObosnIzm_ButtonClick, called with a null sender and null arguments. It
                // then types the free-text reason and has bEditIkz unlock the ИКЗ field so that
                // its schedule part can be set to 004.
                h.OnDialog<formEdit_PlanGrafik>(f =>
                {
                    Field<TextEdit>(f, "tPlTekGod").EditValue = 90000.0;
                    h.OnDialog<form_AnySpr>(spr => Press(spr, "bSelect_Click"));
                    Call(f, "bObosnIzm_ButtonClick", null, null);
                    Field<MemoEdit>(f, "mObosnovanie").Text = "перенос сроков";
                    Press(f, "bEditIkz_Click");
                    Field<TextEdit>(f, "tIkz").Text = Ikz("0001", "004");
                    Press(f, "btnSave_Click");
                });
                Press(v, "simpleEdit_Click");
                Assert.Equal(90000.0, Q("SELECT pl_fin_god FROM set_PlanGrafikZak"));
                Assert.Equal("Изменение сроков", Q("SELECT o.name FROM set_PlanGrafikZak g JOIN set_ObosnovanieIzm o ON o.Oid=g.obosnovanie_spr"));
                Assert.Equal("перенос сроков", Q("SELECT obosnovanie_izm FROM set_PlanGrafikZak"));
                // num_in_ikz follows the hand-edited ИКЗ: its schedule part 004 is stored,
                // replacing the 001 given on add.
                Assert.Equal("004", Q("SELECT num_in_ikz FROM set_PlanGrafikZak"));

                Focus(v, id);
                // The delete confirmation is answered Yes by matching part of its text.
                h.OnMessage("удалить План-График", DialogResult.Yes);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                // Deleting the only position clears the purchase's flag again, mirroring the add.
                Assert.Equal(false, Q("SELECT fl_planGrafikZak FROM set_Zakupka"));
                // Only the delete confirmation may be in h.Messages, so any other message shown
                // during the add or the edit fails this assert.
                Assert.Equal(new[] { "Действительно удалить План-График Закупки?" }, h.Messages);
            }
        });
    }

    [Fact]
    public void PositionIsCarriedToTheNextYearAndTheScheduleIsMadeFromThePlan()
    {
        Ui(() =>
        {
            using (var h = Start(false))
            {
                var v = Open(h);
                // The year dialog chooses which plan year barPGfromPZ builds from; the
                // confirmation that follows is answered Yes.
                h.OnDialog<formSelect_Year>(f => { Field<SpinEdit>(f, "sYear").Value = Y; Press(f, "bOK_Click"); });
                h.OnMessage("Создать план-график на " + God, DialogResult.Yes);
                Item(v, "barPGfromPZ");
                Assert.Contains("План-график на " + God + " сформирован.", h.Messages);
                // pl_fin_god is copied from the plan's fin_obes_tek of 120000, and the period from
                // the plan's 'Ежемесячно'.
                Assert.Equal(120000.0, Q("SELECT pl_fin_god FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                Assert.Equal("Ежемесячно", Q("SELECT p.name FROM set_PlanGrafikZak g JOIN set_PeriodZak p ON p.Oid=g.period"));
                Assert.Equal(true, Q("SELECT fl_planGrafikZak FROM set_Zakupka"));
                // A second build for the same year is refused with its own message and adds no
                // rows.
                h.OnDialog<formSelect_Year>(f => { Field<SpinEdit>(f, "sYear").Value = Y; Press(f, "bOK_Click"); });
                Item(v, "barPGfromPZ");
                Assert.Contains("План-график на " + God + " год уже был сформирован.", h.Messages);

                // next year's purchase made from this one takes the position with the payments shifted by a year
                Sql(db, @"UPDATE set_PlanGrafikZak SET pl_1god=80000, pl_2god=30000, srok_nach_zak_mes='Март', srok_nach_zak_god=@p0;
                    INSERT INTO set_idZak(org,number_zak,numberPZ,numberPG,kbk,ikz) SELECT org,'0001','0001','000',kbk,ikz FROM set_idZak;
                    INSERT INTO set_Zakupka(org,fin_god,name,date,code,type,fl_planZak,fl_planGrafikZak,fl_dog,old_zak) VALUES(1,@p1,'Бумага',@p1||'-01-10',2,1,0,0,0,1);", God, (Y + 1).ToString());
                // The SQL above changes the base behind the open view. It sets next-year payments
                // of 80000 and 30000 on the position, and adds a second code row and a purchase
                // for Y + 1 whose old_zak = 1 points back at purchase 1. RefreshForm is called so
                // that the view reads these rows before Focus picks row 1.
                Call(v, "RefreshForm");
                Focus(v, 1);
                // bNewGodPlan opens the edit dialog for the carried position, which is saved
                // unchanged.
                h.OnDialog<formEdit_PlanGrafik>(f => Press(f, "btnSave_Click"));
                Item(v, "bNewGodPlan");
                string next = (Y + 1).ToString();
                // Payments shift by one year: the new current amount is the old pl_1god of 80000,
                // the new pl_1god is the old pl_2god of 30000, the start month stays Март, and the
                // position belongs to purchase 2.
                Assert.Equal(80000.0, Q("SELECT pl_fin_god FROM set_PlanGrafikZak WHERE fin_god=@p0", next));
                Assert.Equal(30000.0, Q("SELECT pl_1god FROM set_PlanGrafikZak WHERE fin_god=@p0", next));
                Assert.Equal("Март", Q("SELECT srok_nach_zak_mes FROM set_PlanGrafikZak WHERE fin_god=@p0", next));
                Assert.Equal(2L, Q("SELECT zakupka FROM set_PlanGrafikZak WHERE fin_god=@p0", next));
                // Carrying the same position a second time is refused with a message and no new
                // row.
                Focus(v, 1);
                Item(v, "bNewGodPlan");
                Assert.Contains("Такой план-график закупки уже создан.", h.Messages);
            }
        });
    }

    [Fact]
    public void AScheduleThatFailsPartwayIsNotKeptAndIsMadeOnceItsAllocationHasABudgetCode()
    {
        Ui(() =>
        {
            using (var h = Start(false))
            {
                // an allocation of the year's plan without its budget code
                Sql(db, "INSERT INTO set_FinancesPZ(org,year,name,amount,numInPz,numInPg,number,num_izm,type_kbk) VALUES(1,@p0,'Прочие закупки',1000,'0002','000','2',0,0)", Y);
                // The allocation inserted above has no kbk, so this year's build from the plan
                // fails partway.
                var v = Open(h);
                h.OnDialog<formSelect_Year>(f => { Field<SpinEdit>(f, "sYear").Value = Y; Press(f, "bOK_Click"); });
                h.OnMessage("Создать план-график на " + God, DialogResult.Yes);
                Item(v, "barPGfromPZ");
                // After the failure no part of the build remains: there is no success message, no
                // position, and the purchase flag is still false.
                Assert.DoesNotContain("План-график на " + God + " сформирован.", h.Messages);
                Assert.Equal(0L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                Assert.Equal(false, Q("SELECT fl_planGrafikZak FROM set_Zakupka"));

                // Once the allocation has the seeded budget code, the same build succeeds; the
                // allocation comes across as one set_FinancesPG row beside the one position.
                Sql(db, "UPDATE set_FinancesPZ SET kbk=(SELECT MAX(Oid) FROM set_KodRas)");
                h.OnDialog<formSelect_Year>(f => { Field<SpinEdit>(f, "sYear").Value = Y; Press(f, "bOK_Click"); });
                h.OnMessage("Создать план-график на " + God, DialogResult.Yes);
                Item(v, "barPGfromPZ");
                Assert.Contains("План-график на " + God + " сформирован.", h.Messages);
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_FinancesPG"));
            }
        });
    }

    [Fact]
    public void JustificationPercentagesLimitsStatusesAndNavigation()
    {
        Ui(() =>
        {
            // Start(true, true) seeds the position with the control flag on; the status row
            // inserted next is 'В разработке' and marked as the last one.
            using (var h = Start(true, true))
            {
                Sql(db, "INSERT INTO set_StatusDoc(org,god,type_doc,date_update,user,comment,status,fl_last) VALUES(1,@p0,'План-график',@p1,1,'','В разработке',1)",
                    Y, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var v = Open(h);
                Focus(v, 1);
                // Typing the legal basis into mPost and saving updates the set_ObosPG row that the
                // purchase points at through obosPG.
                h.OnDialog<formEdit_ObosnovaniePG>(f => { Field<MemoEdit>(f, "mPost").Text = "ст. 59 44-ФЗ"; Press(f, "bSave_Click"); });
                Item(v, "bObosPG");
                Assert.Equal("ст. 59 44-ФЗ", Q("SELECT o.obosPost FROM set_Zakupka z JOIN set_ObosPG o ON o.Oid=z.obosPG"));

                // the year's shares: all by auction, all of it with the СМП preference
                DataTable shares = null;
                Focus(v, 1);
                // The handler takes the grid's DataTable before closing the form, so the shares
                // can still be checked after the dialog is gone.
                h.OnDialog<form_ProcentZakupok>(f => { shares = (DataTable)Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource; f.Close(); });
                Press(v, "bCalcProc_Click");
                // The row is compared whole through ItemArray: method name, one purchase, its
                // 120000 and a 100 percent share. The column order and types, an int count and
                // double sum and share, must therefore match.
                Assert.Equal(new object[] { "Электронный аукцион", 1, 120000.0, 100.0 }, shares.Rows[0].ItemArray);
                Assert.Equal(120000.0, shares.Rows.Cast<DataRow>().Single(r => r["name"].ToString().Contains("СМП"))["sum"]);

                Focus(v, 1);
                // The limits form is only opened and closed; this step passes if doing so throws
                // nothing.
                h.OnDialog<form_LimitsCalc>(f => f.Close());
                Press(v, "bCalcLimits_Click");

                Focus(v, 1);
                // A purchase status set through formEdit_StatusDoc from bStatusZak writes
                // status_zak and the actual sum_zak onto the position.
                h.OnDialog<formEdit_StatusDoc>(f =>
                {
                    Choose(Field<ComboBoxEdit>(f, "cStatus"), "Завершена");
                    Field<TextEdit>(f, "tSum").EditValue = 110000.0;
                    Press(f, "bSave_Click");
                });
                Item(v, "bStatusZak");
                Assert.Equal("Завершена", Q("SELECT status_zak FROM set_PlanGrafikZak"));
                Assert.Equal(110000.0, Q("SELECT sum_zak FROM set_PlanGrafikZak"));

                Focus(v, 1);
                // The same dialog opened from barStatusDoc sets the status of the whole document
                // instead, which lands in the set_StatusDoc row marked fl_last.
                h.OnDialog<formEdit_StatusDoc>(f => { Choose(Field<ComboBoxEdit>(f, "cStatus"), "Утверждён"); Press(f, "bSave_Click"); });
                Item(v, "barStatusDoc");
                Assert.Equal("Утверждён", Q("SELECT status FROM set_StatusDoc WHERE fl_last AND type_doc='План-график'"));

                // the purchase of an object, then to the purchases
                Focus(v, 1);
                // gridView2 lists the objects of the focused position, and its Column7 shows the
                // 100 units seeded for the year.
                Assert.Equal(100.0, Field<GridView>(v, "gridView2").GetRowCellValue(0, "Column7"));
                Field<GridView>(v, "gridView2").FocusedRowHandle = 0;
                // barBtnZakView opens the purchase's edit form, which is closed at once. barBtnZak
                // then opens the purchases view, and Pump waits for it among the main form's MDI
                // children before its focused id is read.
                h.OnDialog<formEdit_Zakupka>(f => f.Close());
                Item(v, "barBtnZakView");
                Focus(v, 1);
                Item(v, "barBtnZak");
                Pump(() => h.Main.MdiChildren.OfType<formView_Zakupki>().Any());
                Assert.Equal(1, h.View<formView_Zakupki>()._focusId);
            }
        });
    }

    [Fact]
    public void SelectFindAndFilter()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                var v = Open(h);
                Focus(v, 1);
                // Runs select, filter and find on the view with a row focused; afterwards no
                // message may have been shown.
                SelectFilterAndFind(v);
                Assert.Empty(h.Messages);
            }
        });
    }

    [Fact]
    public void ScheduleIsExportedToXmlReadBackAndPrinted()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                var v = Open(h);
                Focus(v, 1);
                // This year dialog takes a date: 20 January of the year becomes the confirmation
                // date in the file and in the print's name.
                h.OnDialog<formSelect_Year>(f => { Field<DateEdit>(f, "dDate").EditValue = new DateTime(Y, 1, 20); Press(f, "bOK_Click"); });
                // Index 1 of cbImpExp selects the export in this view; WaitWorker waits for the
                // background work before the file is read.
                Field<ComboBoxEdit>(v, "cbImpExp").SelectedIndex = 1;
                Press(v, "bImpExp_Click");
                h.WaitWorker();
                // The file name carries today's date, not the confirmation date.
                string xml = Out("Plan-Grafik " + DateTime.Now.ToString("dd.MM.yyyy") + ".xml");
                // If the file is missing, the messages shown become the failure text.
                Assert.True(File.Exists(xml), string.Join("; ", h.Messages));
                zfcs_tenderPlan2017Type plan;
                // Deserialising with the schema type checks that the file fits
                // zfcs_tenderPlan2017Type, not just that it exists.
                using (var r = new StreamReader(xml)) plan = (zfcs_tenderPlan2017Type)new XmlSerializer(typeof(zfcs_tenderPlan2017Type)).Deserialize(r);
                Assert.Equal(Y, plan.commonInfo.year);
                Assert.Equal(new DateTime(Y, 1, 20), plan.commonInfo.confirmDate);
                // The plan number comes from the plan's num_site and purchaseNumber from
                // num_in_ikz 001; purchasePlanIKZ is the plan-level ИКЗ with 000 as its schedule
                // part.
                Assert.Equal("201901234000001001", plan.commonInfo.purchasePlanNumber);
                var p = plan.positions.Single();
                Assert.Equal("Бумага", p.commonInfo.positionInfo.purchaseObjectName);
                Assert.Equal("001", p.commonInfo.IKZInfo.purchaseNumber);
                Assert.Equal(Ikz("0001"), p.commonInfo.purchasePlanPositionInfo.purchasePlanIKZ);
                // 'Март' becomes month 3, and the payments go out as strings without decimals,
                // 120000 and 80000.
                Assert.Equal(3, p.commonInfo.positionInfo.placingNotificationTerm.month);
                Assert.Equal("EA44", p.commonInfo.placingWayInfo.placingWay.code);
                Assert.Equal("120000", p.commonInfo.financeInfo.planPayments.currentYear);
                Assert.Equal("80000", p.commonInfo.financeInfo.planPayments.firstYear);
                // The object is reached through the item choices of the generated types: the
                // product specification, then within the product the OKEI reference first and the
                // quantity second.
                var spec = (zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)p.Item).Items.Single();
                var prod = spec.product.Single();
                Assert.Equal("17.23.14", prod.OKPD2.code);
                Assert.Equal("778", ((zfcs_OKEIRef)prod.Items[0]).code);
                Assert.Equal(100m, ((zfcs_tenderPlan2017NumberType)prod.Items[1]).currentYear);
                Assert.Equal("MP44", p.purchaseConditions.preferensesRequirements.Single().shortName);
                // The amount 2000 is the seeded razm_obes_zayavki, 'Ежемесячно' maps to
                // periodicity M, and the foundation text is the justification's obosPost.
                Assert.Equal("2000", p.purchaseConditions.purchaseFinCondition.amount);
                Assert.Equal(zfcs_tenderPlan2017PeriodicityTypeEnum.M, p.purchaseConditions.purchaseGraph.periodicity.Item);
                Assert.Equal("ст. 59", p.foundations.placingWayFoundationText);
                Assert.Contains("Файл сформирован.", h.Messages);
                // printed into the name the export gives, with the position's values
                string xls = File.ReadAllText(Out("Plan-grafik zakupok (utv) 20.01." + God + ".xls"));
                Assert.Contains("Бумага", xls);
                Assert.Contains(Ikz("0001", "001"), xls);
            }
        });
    }

    [Fact]
    public void ChangesAreExportedTwoHundredPositionsAFile()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                // 250 more positions of the year: 251 in all
                Sql(db, @"INSERT INTO set_Okved2(Kod,Name) VALUES('17.23','Производство'); UPDATE set_idZak SET okved2=1;
                    WITH RECURSIVE n(i) AS (SELECT 2 UNION ALL SELECT i+1 FROM n WHERE i<251)
                    INSERT INTO set_idZak(org,number_zak,numberPZ,numberPG,kbk,ikz,vr,grbs,razd,csr,okved2) SELECT 1,printf('%04d',i),printf('%04d',i),'001',kbk,ikz,vr,grbs,razd,csr,1 FROM n, set_idZak WHERE set_idZak.Oid=1;
                    INSERT INTO set_Zakupka(org,fin_god,name,date,code,type,fl_planZak,fl_planGrafikZak,fl_dog) SELECT 1,@p0,'Закупка '||number_zak,@p0||'-01-10',Oid,1,0,1,0 FROM set_idZak WHERE Oid>1;
                    INSERT INTO set_PlanGrafikZak(date,org,fin_god,zakupka,num_in_ikz,max_price,avans,pl_fin_god,pl_1god,pl_2god,pl_posled,sroki,srok_nach_zak_mes,srok_nach_zak_god,
                      srok_isp_kont_mes,srok_isp_kont_god,preferenses,num_izm,num_site)
                      SELECT @p0||'-01-10',1,@p0,Oid,'001',1000,0,Oid*10,0,0,0,'','Май',@p0,'Июнь',@p0,'',1,'' FROM set_Zakupka WHERE Oid>1;", God);
                // The recursive CTE above counts i from 2 to 251, adding 250 code rows copied from
                // code row 1 and numbered 0002 to 0251. Each gets one purchase with one position
                // whose pl_fin_god is the purchase Oid times 10, for example 20 for Oid 2; with
                // the seeded position that makes 251.
                var v = Open(h);
                Focus(v, 1);
                // The date dialog gives the change date; bExportIzm is clicked directly rather
                // than through cbImpExp.
                h.OnDialog<formSelect_Year>(f => { Field<DateEdit>(f, "dDate").EditValue = new DateTime(Y, 2, 1); Press(f, "bOK_Click"); });
                Field<SimpleButton>(v, "bExportIzm").PerformClick();
                h.WaitWorker();
                Assert.Contains("Файл сформирован.", h.Messages);
                var ser = new XmlSerializer(typeof(tenderPlanChange));
                // Reads the positions of file n, where n is the index in parentheses that the
                // export adds to the name; numbering starts at 0.
                Func<int, zfcs_tenderPlanPositionType[]> file = n =>
                {
                    using (var r = new StreamReader(Out("Plan-Grafik (izm) " + DateTime.Now.ToString("dd.MM.yyyy") + " (" + n + ").xml")))
                        return ((tenderPlanChange)ser.Deserialize(r)).data.providedPurchases.positions;
                };
                var first = file(0); var second = file(1);
                // 251 positions split at 200 per file: 200 in file 0, 51 in file 1, and no file 2.
                Assert.Equal(200, first.Length);
                Assert.Equal(51, second.Length);
                Assert.False(File.Exists(Out("Plan-Grafik (izm) " + DateTime.Now.ToString("dd.MM.yyyy") + " (2).xml")));
                var all = first.Concat(second).ToList();
                // 251 distinct orderNumber values show that no position was written twice or lost
                // across the split.
                Assert.Equal(251, all.Select(x => x.commonInfo.orderNumber).Distinct().Count());
                // The seeded purchase keeps its own values: contractMaxPrice from max_price
                // 200000, the product name from its nomenclature item and the EA44 placing way.
                var paper = all.Single(x => x.commonInfo.contractSubjectName == "Бумага");
                Assert.Equal("200000", paper.commonInfo.contractMaxPrice);
                Assert.Equal("Бумага А4", paper.products.Single().name);
                Assert.Equal("EA44", paper.commonInfo.placingWay.code);
            }
        });
    }

    // A plan-schedule file of the state system in the format ImportXml reads.
    static string PlanFile(string maxPrice)
    {
        // Only the maximum price varies between calls, so a second import with another price
        // checks an update in place. The KBK amount 5000.5 becomes this year's payment, month 4
        // the start month, and the periodicity is given as Russian text.
        return @"<?xml version='1.0' encoding='UTF-8'?>
<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'><tenderPlan>
<t:commonInfo><t:id>77</t:id><t:planNumber>" + God + @"0123400000100</t:planNumber><t:year>" + God + @"</t:year><t:description>План-график</t:description>
 <t:confirmDate>" + God + @"-01-15</t:confirmDate><t:versionNumber>2</t:versionNumber></t:commonInfo>
<t:providedPurchases><t:positions><t:position>
 <t:commonInfo><t:positionNumber>" + God + @"01234000001001000001012</t:positionNumber>
  <t:amountKBKs2016><t:KBK2016><t:code>90101130100000000244</t:code><t:amount>5000.5</t:amount></t:KBK2016></t:amountKBKs2016>
  <t:OKVEDs><t:OKVED2><t:code>17.23</t:code></t:OKVED2></t:OKVEDs>
  <t:contractSubjectName>Картриджи</t:contractSubjectName><t:contractMaxPrice>" + maxPrice + @"</t:contractMaxPrice><t:placingWay><t:code>EA44</t:code></t:placingWay></t:commonInfo>
 <t:products><t:product><t:OKPD2><t:code>17.23.14</t:code></t:OKPD2><t:name>Картридж</t:name><t:OKEI><t:code>778</t:code></t:OKEI><t:minRequirement>черный</t:minRequirement>
  <t:sumMax>6000.75</t:sumMax><t:quantityUndefined>false</t:quantityUndefined><t:quantity>10</t:quantity><t:price>600</t:price></t:product></t:products>
 <t:purchaseConditions><t:purchaseGraph><t:purchasePlacingTerm><t:month>4</t:month><t:year>" + God + @"</t:year></t:purchasePlacingTerm>
  <t:contractExecutionTerm><t:month>12</t:month><t:year>" + God + @"</t:year></t:contractExecutionTerm><t:contractExecutionStages>по заявкам</t:contractExecutionStages>
  <t:periodicity>Ежеквартально</t:periodicity></t:purchaseGraph></t:purchaseConditions>
</t:position></t:positions></t:providedPurchases></tenderPlan></export>";
    }

    [Fact]
    public void XmlFileIsImportedIntoPositionsAndAForeignOrEmptyFileIsRefused()
    {
        Ui(() =>
        {
            using (var h = Start(false))
            {
                var v = Open(h);
                // xlsName is a public field, and ImportXml loads the file it names; the file is
                // written into the harness tmp folder.
                string file = Path.Combine(h.BaseDir, "tmp", "pg.xml");
                File.WriteAllText(file, PlanFile("6000.75"));
                typeof(formView_PlanGrafik).GetField("xlsName").SetValue(v, file);
                // The import asks whether to make next year's plan; Yes leads to the set_PlanZak
                // row for Y + 1 checked below.
                h.OnMessage("Создать план закупок на следующий", DialogResult.Yes);
                Call(v, "ImportXml");
                Assert.Contains("Импорт завершен.", h.Messages);
                // next year's plan seeded from the position, by its ОКПД2 group
                Assert.Equal("Изделия бумажные", Q("SELECT z.name FROM set_PlanZak p JOIN set_Zakupka z ON z.Oid=p.zakupka WHERE p.fin_god=@p0", (Y + 1).ToString()));
                // The position takes contractMaxPrice 6000.75, the KBK amount 5000.5, month 4 as
                // 'Апрель', 'Ежеквартально' and versionNumber 2 as num_izm. A new purchase
                // 'Картриджи' with its own code row is made, and the product becomes a
                // nomenclature item found below by its sumMax.
                Assert.Equal(6000.75, Q("SELECT max_price FROM set_PlanGrafikZak"));
                Assert.Equal(5000.5, Q("SELECT pl_fin_god FROM set_PlanGrafikZak"));
                Assert.Equal("Апрель", Q("SELECT srok_nach_zak_mes FROM set_PlanGrafikZak"));
                Assert.Equal("Ежеквартально", Q("SELECT p.name FROM set_PlanGrafikZak g JOIN set_PeriodZak p ON p.Oid=g.period"));
                Assert.Equal(2L, Q("SELECT num_izm FROM set_PlanGrafikZak"));
                Assert.Equal("Картриджи", Q("SELECT z.name FROM set_PlanGrafikZak g JOIN set_Zakupka z ON z.Oid=g.zakupka"));
                Assert.Equal("0012", Q("SELECT c.number_zak FROM set_PlanGrafikZak g JOIN set_Zakupka z ON z.Oid=g.zakupka JOIN set_idZak c ON c.Oid=z.code"));
                Assert.Equal("Картридж", Q("SELECT n.name FROM set_ObjZakupka o JOIN set_Nomenklatura n ON n.Oid=o.obj WHERE o.sumMax=6000.75"));
                // the same file again updates the position in place
                File.WriteAllText(file, PlanFile("7000"));
                // The same position number with a new price keeps one row and sets max_price to
                // 7000.
                Call(v, "ImportXml");
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                Assert.Equal(7000.0, Q("SELECT max_price FROM set_PlanGrafikZak"));

                // Messages are cleared so that the refusals below can be checked as an exact list.
                h.Messages.Clear();
                // A well-formed file whose root is not a plan is refused with one message and
                // nothing imported.
                File.WriteAllText(file, "<?xml version='1.0'?><contract xmlns='http://zakupki.gov.ru/oos/export/1'/>");
                Call(v, "ImportXml");
                Assert.Equal(new[] { "Не удалось загрузить файл(1)." }, h.Messages);
                File.WriteAllText(file, "");
                // An empty file fails in the XML reader, whose message "Root element is missing."
                // is shown second; the position count stays at 1.
                Call(v, "ImportXml");
                Assert.Equal("Root element is missing.", h.Messages[1]);
                Assert.DoesNotContain("Импорт завершен.", h.Messages);
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
            }
        });
    }

    // control99TenderPlan2020Extract of the organisation, in an "export" as the state system sends it.
    static string Extract(int version, string amount)
    {
        // The version and the current-year amount vary per call. The position's ИКЗ has plan part
        // 0001 and schedule part 007, matching the seeded purchase. The special purchase's ИКЗ has
        // plan part 0002, which no seeded purchase has.
        return @"<?xml version='1.0' encoding='UTF-8'?>
<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'><control99TenderPlan2020Extract>
<t:planNumber>" + God + @"0123400000100</t:planNumber><t:versionNumber>" + version + @"</t:versionNumber><t:editionNumber>1</t:editionNumber><t:id>9</t:id>
<t:commonInfo><t:planYear>" + God + "</t:planYear><t:confirmDate>" + God + "-01-15</t:confirmDate><t:controlDirectionDate>" + God + @"-01-20T10:00:00</t:controlDirectionDate></t:commonInfo>
<t:customerInfo><t:regNum>01234000001</t:regNum><t:INN>7712345678</t:INN></t:customerInfo>
<t:positions><t:position><t:positionNumber>PG-7</t:positionNumber><t:IKZ>" + Ikz("0001", "007") + @"</t:IKZ>
 <t:financeInfo><t:currentYear>" + amount + @"</t:currentYear><t:firstYear>100</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:financeInfo></t:position></t:positions>
<t:specialPurchases><t:specialPurchase><t:positionNumber>S-1</t:positionNumber><t:IKZ>" + Ikz("0002", "001") + @"</t:IKZ>
 <t:financeInfo><t:currentYear>300</t:currentYear><t:firstYear>0</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:financeInfo></t:specialPurchase></t:specialPurchases>
</control99TenderPlan2020Extract></export>";
    }

    [Fact]
    public void StateSystemZipIsImportedAnOlderVersionAndForeignFilesAreSkipped()
    {
        Ui(() =>
        {
            using (var h = Start(false, true))
            {
                Sql(db, "INSERT INTO set_StatusDoc(org,god,type_doc,date_update,user,comment,status,fl_last) VALUES(1,@p0,'План закупок',@p1,1,'Загружено: 10.01. Н','Утверждён',1)",
                    Y, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var v = Open(h);
                // With this setup the import/export list offers three entries.
                Assert.Equal(3, Field<ComboBoxEdit>(v, "cbImpExp").Properties.Items.Count);
                string zip = Path.Combine(h.BaseDir, "tmp", "pg.zip");
                // The archive holds the extract and a purchase-plan extract of another kind, which
                // the import must pass over.
                Zip(zip, Extract(2, "1500.50"), "<?xml version='1.0'?><control99PurchasePlanExtract xmlns='http://zakupki.gov.ru/oos/types/1'/>");
                // xmlName is private, so reflection with NonPublic | Instance sets it.
                typeof(formView_PlanGrafik).GetField("xmlName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(v, zip);
                Call(v, "ImportXmlFile");
                Assert.Contains("Импорт завершен.", h.Messages);
                // The position joins purchase 1 by its ИКЗ: 1500.50 and version 2 land as
                // pl_fin_god and num_izm, 007 as num_in_ikz, and PG-7 goes into numberPosSite of
                // code row 1.
                Assert.Equal(1500.5, Q("SELECT pl_fin_god FROM set_PlanGrafikZak"));
                Assert.Equal(2L, Q("SELECT num_izm FROM set_PlanGrafikZak"));
                Assert.Equal("007", Q("SELECT num_in_ikz FROM set_PlanGrafikZak"));
                Assert.Equal(1L, Q("SELECT zakupka FROM set_PlanGrafikZak"));
                Assert.Equal("PG-7", Q("SELECT numberPosSite FROM set_idZak WHERE Oid=1"));
                // The special purchase has no purchase of its own; its 300 is kept as a
                // set_FinancesPG row under its ИКЗ.
                Assert.Equal(300.0, Q("SELECT amount FROM set_FinancesPG WHERE ikz=@p0", Ikz("0002", "001")));
                // The import sets the schedule's status to 'На проверке' and records one
                // confirmation date for the year.
                Assert.Equal("На проверке", Q("SELECT status FROM set_StatusDoc WHERE fl_last AND type_doc='План-график'"));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_confirmDate WHERE type_doc='План-график' AND year=@p0", God));
                // then the ExportURM report of the year
                Assert.True(File.Exists(Out("ExportURM " + DateTime.Now.ToString("dd.MM.yyyy") + ".xls")), string.Join("; ", h.Messages));

                // Version 1 with 9.99 is older than the stored version 2 and is skipped: the
                // amount stays 1500.5 and no row is added.
                Zip(zip, Extract(1, "9.99"));
                Call(v, "ImportXmlFile");
                Assert.Equal(1500.5, Q("SELECT pl_fin_god FROM set_PlanGrafikZak"));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
            }
        });
    }

    [Fact]
    public void ScheduleIsPrintedFromTheRibbon()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                var v = Open(h);
                Focus(v, 1);
                // Printing from the ribbon writes an xls named with today's date, which must
                // contain the organisation's full name, the purchase and the full ИКЗ.
                h.Click("Печать Плана-Графика");
                string text = File.ReadAllText(Out("Plan-Grafik Zakupok " + DateTime.Now.ToString("dd.MM.yyyy") + ".xls"));
                Assert.Contains("Бумага", text);
                Assert.Contains("МБУ Школа №1", text);
                Assert.Contains(Ikz("0001", "001"), text);
            }
        });
    }

    // Plan-schedules as the information server holds them: 2017 and later, and up to 2016.
    static byte[] InfoPlan2017()
    {
        // Stored on the info server as the XML blob of year Y, version 3. Its position PG-12
        // carries the seeded plan part with schedule part 002, a payment of 2500.25, a maximum
        // price of 2600 and month 5.
        return Encoding.UTF8.GetBytes(@"<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'><tenderPlan2017>
<t:id>55</t:id><t:planNumber>" + God + @"0123400000100</t:planNumber><t:versionNumber>3</t:versionNumber>
<t:commonInfo><t:year>" + God + "</t:year><t:confirmDate>" + God + @"-01-15</t:confirmDate></t:commonInfo>
<t:positions><t:position><t:commonInfo><t:positionNumber>PG-12</t:positionNumber>
 <t:IKZInfo><t:IKZ>" + Ikz("0001", "002") + @"</t:IKZ><t:purchaseNumber>002</t:purchaseNumber></t:IKZInfo>
 <t:positionInfo><t:purchaseObjectName>Бумага</t:purchaseObjectName><t:placingNotificationTerm><t:year>" + God + @"</t:year><t:month>5</t:month></t:placingNotificationTerm>
  <t:endContratProcedureTerm><t:year>" + God + @"</t:year><t:month>11</t:month></t:endContratProcedureTerm></t:positionInfo>
 <t:placingWayInfo><t:placingWay><t:code>EA44</t:code></t:placingWay></t:placingWayInfo>
 <t:financeInfo><t:planPayments><t:currentYear>2500.25</t:currentYear><t:firstYear>100</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:planPayments>
  <t:maxPrice>2600</t:maxPrice></t:financeInfo></t:commonInfo>
 <t:purchaseConditions><t:purchaseGraph><t:plannedPeriod>по мере необходимости</t:plannedPeriod></t:purchaseGraph></t:purchaseConditions>
</t:position></t:positions></tenderPlan2017></export>");
    }

    /// <summary>
    /// Stored as the 2016 row, version 1, in the older layout that ImportXml also reads: a purchase
    /// 'Конверты' the base lacks, a KBK amount of 3000.5 and a price of 3100.
    /// </summary>
    static byte[] InfoPlan2016()
    {
        return Encoding.UTF8.GetBytes(@"<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'><tenderPlan>
<t:commonInfo><t:id>44</t:id><t:planNumber>201601234000001</t:planNumber><t:versionNumber>1</t:versionNumber><t:year>2016</t:year><t:description>План-график 2016</t:description>
 <t:confirmDate>2016-01-15T00:00:00</t:confirmDate></t:commonInfo>
<t:providedPurchases><t:positions><t:position><t:commonInfo><t:positionNumber>201601234000001001000001015</t:positionNumber><t:extNumber>1</t:extNumber>
 <t:KBKs2016><t:KBK2016><t:code>90101130100000000244</t:code><t:amount>3000.5</t:amount></t:KBK2016></t:KBKs2016>
 <t:OKVEDs><t:OKVED2><t:code>17.23</t:code></t:OKVED2></t:OKVEDs>
 <t:contractSubjectName>Конверты</t:contractSubjectName><t:contractMaxPrice>3100</t:contractMaxPrice><t:placingWay><t:code>EA44</t:code></t:placingWay></t:commonInfo>
 <t:products><t:product><t:OKPD2><t:code>17.23.14</t:code></t:OKPD2><t:name>Конверт</t:name><t:minRequirement>С5</t:minRequirement><t:OKEI><t:code>778</t:code></t:OKEI>
  <t:sumMax>3100</t:sumMax><t:quantityUndefined>false</t:quantityUndefined><t:quantity>50</t:quantity></t:product></t:products>
 <t:purchaseConditions><t:purchaseGraph><t:purchasePlacingTerm><t:month>2</t:month><t:year>2016</t:year></t:purchasePlacingTerm>
  <t:contractExecutionTerm><t:month>6</t:month><t:year>2016</t:year></t:contractExecutionTerm><t:contractExecutionStages>разово</t:contractExecutionStages>
  <t:periodicity>Один раз в год</t:periodicity></t:purchaseGraph></t:purchaseConditions>
</t:position></t:positions></t:providedPurchases></tenderPlan></export>");
    }

    [Fact]
    public void InfoServerSchedulesAreImportedAndAnInnWithoutRowImportsNothing()
    {
        Ui(() =>
        {
            // srv and info are declared outside the using, so the finally below can stop the
            // server however the test ends.
            InfoServerStub.InfoServer srv = null;
            string info = null;
            try
            {
                using (var h = Start(false, false, a =>
                {
                    info = Path.Combine(a.BaseDir, "info.s3db");
                    srv = new InfoServerStub.InfoServer(info, 0).Start();
                    // a setting of the central base, shared by the workstations
                    Sql(Path.Combine(a.BaseDir, "ZakupkiBase.s3db"), "INSERT INTO set_LocalSettings(Name,User,Org,Task,Year,Value1) VALUES('Server_to_Info','','','','',@p0)",
                        "127.0.0.1," + srv.Port);
                }))
                {
                    // Two server rows share the organisation's INN and register number: year Y
                    // with version 3 and year 2016 with version 1, each holding its XML as a blob.
                    Sql(info, "INSERT INTO PlanGraf(inn,regNum,year,vNum,xml) VALUES('7712345678','01234000001',@p0,3,@p1); INSERT INTO PlanGraf(inn,regNum,year,vNum,xml) VALUES('7712345678','01234000001','2016',1,@p2)",
                        God, InfoPlan2017(), InfoPlan2016());
                    var v = Open(h);
                    // Index 0 of cbImpExp is the server import; WaitWorker and then Pump wait
                    // until the completion message has been shown.
                    Field<ComboBoxEdit>(v, "cbImpExp").SelectedIndex = 0;
                    // from 2017: the position of the purchase with this ИКЗ
                    Press(v, "bImpExp_Click");
                    h.WaitWorker();
                    Pump(() => h.Messages.Contains("Импорт завершен."));
                    // The newer layout updates the existing position of purchase 1: amounts,
                    // maximum price, month 5 as 'Май' and version 3 as num_izm.
                    Assert.Equal(2500.25, Q("SELECT pl_fin_god FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                    Assert.Equal(2600.0, Q("SELECT max_price FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                    Assert.Equal("Май", Q("SELECT srok_nach_zak_mes FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                    Assert.Equal(3L, Q("SELECT num_izm FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                    Assert.Equal(1L, Q("SELECT zakupka FROM set_PlanGrafikZak WHERE fin_god=@p0", God));

                    // up to 2016: new purchases with their positions
                    h.Messages.Clear();
                    // Moving WorkDate into 2016 makes the next import take the 2016 row, which
                    // creates a new purchase with its own code row and position.
                    SOLRILIAGlobal.oApp.WorkDate = new DateTime(2016, 6, 1);
                    Press(v, "bImpExp_Click");
                    h.WaitWorker();
                    Pump(() => h.Messages.Contains("Импорт завершен."));
                    Assert.Equal(3000.5, Q("SELECT pl_fin_god FROM set_PlanGrafikZak WHERE fin_god='2016'"));
                    Assert.Equal(3100.0, Q("SELECT max_price FROM set_PlanGrafikZak WHERE fin_god='2016'"));
                    Assert.Equal("Конверты", Q("SELECT z.name FROM set_PlanGrafikZak g JOIN set_Zakupka z ON z.Oid=g.zakupka WHERE g.fin_god='2016'"));
                    Assert.Equal("0015", Q("SELECT c.number_zak FROM set_PlanGrafikZak g JOIN set_Zakupka z ON z.Oid=g.zakupka JOIN set_idZak c ON c.Oid=z.code WHERE g.fin_god='2016'"));

                    // an INN the server has no row for: nothing more
                    h.Messages.Clear();
                    // The in-memory organisation gets an INN the server has no row for; the import
                    // still completes, and the count stays at the two positions of Y and 2016.
                    SOLRILIAGlobal.oXpo.Org.INN = "7700000000";
                    Press(v, "bImpExp_Click");
                    h.WaitWorker();
                    Pump(() => h.Messages.Contains("Импорт завершен."));
                    Assert.Equal(2L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
                }
            }
            finally { srv?.Stop(); }
        });
    }

    [Fact]
    public void ExcelImportWithoutItsOleDbProviderReportsTheErrorAndWritesNothing()
    {
        Ui(() =>
        {
            using (var h = Start(false))
            {
                var v = Open(h);
                string file = Path.Combine(h.BaseDir, "tmp", "pg.xlsx");
                // An empty .xlsx makes ImportExcel show exactly one message, which is not the
                // completion message, and write no position.
                File.WriteAllText(file, "");
                typeof(formView_PlanGrafik).GetField("xlsName").SetValue(v, file);
                Call(v, "ImportExcel");
                Assert.Single(h.Messages);
                Assert.DoesNotContain("Импорт завершен.", h.Messages);
                Assert.Equal(0L, Q("SELECT COUNT(*) FROM set_PlanGrafikZak"));
            }
        });
    }

    [Fact]
    public void AChangeToAnApprovedScheduleRefusedForWantOfAReasonGetsTheNextChangeNumberOnceGiven()
    {
        Ui(() =>
        {
            using (var h = Start(true, true))
            {
                // The schedule is approved, and the control flag is on from Start(true, true).
                Sql(db, "INSERT INTO set_StatusDoc(org,god,type_doc,date_update,user,comment,status,fl_last) VALUES(1,@p0,'План-график',@p1,1,'','Утверждён',1)",
                    Y, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var v = Open(h);
                Focus(v, 1);
                // The first save, made without a change reason, is answered OK on its warning. A
                // reason is then picked from the directory and the second save goes through.
                h.OnDialog<formEdit_PlanGrafik>(f =>
                {
                    h.OnMessage("Не указано обоснование", DialogResult.OK);
                    Press(f, "btnSave_Click");
                    h.OnDialog<form_AnySpr>(spr => Press(spr, "bSelect_Click"));
                    Call(f, "bObosnIzm_ButtonClick", null, null);
                    Press(f, "btnSave_Click");
                });
                Press(v, "simpleEdit_Click");
                Assert.Contains("Не указано обоснование внесения изменений.", h.Messages);
                // Once the reason is given, num_izm moves from the seeded 0 to 1.
                Assert.Equal(1L, Q("SELECT num_izm FROM set_PlanGrafikZak"));
            }
        });
    }
}
