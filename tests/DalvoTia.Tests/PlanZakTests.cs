/*
 * Drives the purchase-plan screens the way the main form opens them, seeding the SQLite database
 * with SQL, invoking handlers by name and checking the rows, files and messages that result. Start
 * seeds one organisation, one budget code and one purchase of the current year, and can also seed
 * a plan position of 120000/80000/40000 with its amounts mirrored into the purchase's КБК row.
 * Most tests then open the view through Open and read results back through Q, which needs the app
 * field that Start sets. Dialog and message answers are registered before the press or call that
 * opens them. Some tests also check exported XML and xls files, a zip import, and an import from a
 * local stub of the information server.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DalvoTia;
using DevExpress.XtraEditors;
using Xunit;
using static AppHarness;

// Purchase plans (formView_PlanZak, formEdit_PlanZak, formSelect_Year, formEdit_StatusDoc) as Form1 opens them.
public class PlanZakTests
{
    /// <summary>
    /// Y is taken from today's date, so the seeded rows, the IKZ year digits and the asserted file
    /// names all follow the year of the run. God is the same year as text, used as an SQL parameter
    /// and inside expected messages.
    /// </summary>
    static readonly int Y = DateTime.Today.Year;
    static readonly string God = Y.ToString();
    // year(2) ИКУ(20) number in plan(4) in schedule(3) ОКПД2(4) КВР(3)
    static string Ikz(string num) { return (Y % 100).ToString("00") + "12345678901234567890" + num + "000" + "0000" + "244"; }

    /// <summary>
    /// Q reads through this field, so Start, or the test itself as in the info-server test, must
    /// set it before the first Q call.
    /// </summary>
    AppHarness app;
    /// <summary>
    /// Set by Start and by the info-server test; the seeding Sql calls in the tests write to this
    /// file.
    /// </summary>
    string db;

    // Form1 started; the organisation, budget code and the purchase "Бумага" of the year with one КБК row; optionally a plan position for it.
    AppHarness Start(bool plan, bool control = false)
    {
        // Assigns both the local and the field in one step, so that Q works for the rest of the
        // test.
        var h = app = new AppHarness();
        h.Start();
        db = Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
        // the organisation's card as its editor saves it
        Sql(db, @"UPDATE set_Org SET IKO='12345678901234567890', INN='7712345678', SPZ='01234000001', IspolF='Иванов', IspolI='Иван', IspolO='Ильич',
              UtvF='Петров', UtvI='Пётр', UtvO='', UtvDolg='Директор', PPO='', KPP='', OKTMO='', OKPO='', AdresU='', AdresE='', Phone='', RukDolg='', RukFIO='',
              NameUpoln='', AdresUpoln='', PhoneUpoln='', MailUpoln='', OKPOUpoln='', OKTMOUpoln='';
            INSERT INTO set_GRBS(Kod,Name) VALUES('901','Администрация'); INSERT INTO set_FKR(Kod,Name) VALUES('0113','Другие вопросы');
            INSERT INTO set_KCSR(Kod,Name) VALUES('0100000000','Программа'); INSERT INTO set_KVR(Kod,Name) VALUES('244','Прочая закупка');
            INSERT INTO set_KodRas(ved,rasd,csr,vid,begin_date,end_date) SELECT (SELECT Oid FROM set_GRBS),(SELECT Oid FROM set_FKR),(SELECT Oid FROM set_KCSR),
              (SELECT Oid FROM set_KVR WHERE Kod='244'),'2016-01-01','9999-12-31';
            INSERT INTO set_ObosnovanieIzm(code,name,actual,pg) VALUES('7','Изменение объема',1,0);
            INSERT INTO set_idZak(org,number_zak,numberPZ,numberPG,kbk,ikz,vr) VALUES(1,'','','000','901 0113 0100000000 244',@p0,(SELECT Oid FROM set_KVR WHERE Kod='244'));
            INSERT INTO set_Zakupka(org,fin_god,name,date,code,fl_planZak,fl_planGrafikZak,fl_dog) VALUES(1,@p1,'Бумага',@p1||'-01-10',(SELECT MAX(Oid) FROM set_idZak),0,0,0);
            INSERT INTO set_KbkPayments(org,Zakupka,kbk,fin,fin1,fin2,fin_posl,sum,sum1,sum2,sum_posl) VALUES(1,(SELECT MAX(Oid) FROM set_Zakupka),(SELECT Oid FROM set_KodRas),0,0,0,0,0,0,0,0);",
            Ikz("0000"), God);
        // With plan set, the position is numbered 0001 in both number columns and in its IKZ. It
        // carries 120000 for the current year, 80000 for the first planned year and 40000 for the
        // second, and the same sums go into the КБК row. The carry test relies on these values:
        // 80000 becomes next year's current amount.
        if (plan)
            Sql(db, @"UPDATE set_idZak SET numberPZ='0001', number_zak='0001', ikz=@p0;
                INSERT INTO set_PlanZak(date,org,fin_god,zakupka,merop,rez_merop,pl_god_razm,fin_obes_tek,fin_obes_1god,fin_obes_2god,fin_obes_posled,beg_date,end_date,
                  period,dop_info,dop_info_teh,fl_dop_info,fl_ob_obs,obosnovanie_izm,num_izm,num_edit,status_zak,sum_zak)
                  VALUES(@p1||'-01-10',1,@p1,1,'Обеспечение работы','Бумага есть',@p2,120000,80000,40000,0,@p1||'-02-01',@p1||'-12-31',
                  (SELECT Oid FROM set_PeriodZak WHERE name='Ежемесячно'),'','',0,0,'',0,0,'',0);
                UPDATE set_Zakupka SET planZak=1, fl_planZak=1; UPDATE set_KbkPayments SET fin=120000, fin1=80000, fin2=40000;", Ikz("0001"), God, Y);
        // Only the document-status tests and the zip-import test pass control=true; this sets
        // FlControl for every user row.
        if (control) Sql(db, "UPDATE set_User SET FlControl=1");
        // the program holds its organisation in memory from the start on
        SOLRILIAGlobal.oXpo.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(SOLRILIAGlobal.oXpo.Get_Session());
        return h;
    }

    /// <summary>
    /// Clicks the main-form menu entry and returns the plan view it opens. Every test here opens
    /// the view only after its seeding SQL has run.
    /// </summary>
    static formView_PlanZak Open(AppHarness h)
    {
        h.Click("Планы Закупок");
        return h.View<formView_PlanZak>();
    }

    /// <summary>
    /// Returns the raw scalar. The asserts compare counts as long (0L, 2L), sums as double and
    /// flags as bool.
    /// </summary>
    object Q(string sql, params object[] args) { return app.Scalar(sql, args); }

    [Fact]
    public void PositionIsAddedEditedAndDeleted()
    {
        Ui(() =>
        {
            using (var h = Start(false))
            {
                var v = Open(h);
                // Adding first opens a reference book of purchases. Pressing select takes its
                // focused row, which is the one purchase that Start seeds.
                h.OnDialog<form_AnySpr>(spr => Press(spr, "bSelect_Click"));
                // The editor's answer is registered before simpleAdd is pressed, and it runs when
                // that press opens the dialog.
                h.OnDialog<formEdit_PlanZak>(f =>
                {
                    // Current-year amount 1500.5. The assert on set_KbkPayments.fin shows that the
                    // same value is copied to the purchase's КБК row.
                    Field<TextEdit>(f, "tFinTekGod").EditValue = 1500.5;
                    Field<TextEdit>(f, "tFin1god").EditValue = 700.0;
                    // Choose selects the combo item by its text, so the period is stored as a link
                    // to the set_PeriodZak row named 'Ежеквартально'.
                    Choose(Field<ComboBoxEdit>(f, "Period"), "Ежеквартально");
                    Field<DateEdit>(f, "dBegDate").EditValue = new DateTime(Y, 3, 1);
                    Field<DateEdit>(f, "dEndDate").EditValue = new DateTime(Y, 9, 30);
                    Press(f, "btnSave_Click");
                });
                Press(v, "simpleAdd_Click");
                // Start(false) seeds no plan row, so this unfiltered SELECT returns the single row
                // just added.
                int id = Convert.ToInt32(Q("SELECT Oid FROM set_PlanZak"));
                Assert.Equal(1500.5, Q("SELECT fin_obes_tek FROM set_PlanZak"));
                Assert.Equal("Ежеквартально", Q("SELECT p.name FROM set_PlanZak z JOIN set_PeriodZak p ON p.Oid=z.period"));
                Assert.Equal(1500.5, Q("SELECT fin FROM set_KbkPayments"));
                Assert.Equal(true, Q("SELECT fl_planZak FROM set_Zakupka"));
                // the first position of the year gets number 0001 in its ИКЗ
                Assert.Equal(Ikz("0001"), Q("SELECT ikz FROM set_idZak"));

                // edit: the change reason and a new ИКЗ number
                Focus(v, id);
                // The reference-book answer sits inside the editor's handler because the book is
                // opened from the editor by bObosnIzm, and it has to be registered before that
                // Call.
                h.OnDialog<formEdit_PlanZak>(f =>
                {
                    h.OnDialog<form_AnySpr>(spr => Press(spr, "bSelect_Click"));
                    // Call invokes the click handler by name with null sender and null args.
                    Call(f, "bObosnIzm_ButtonClick", null, null);
                    Field<MemoEdit>(f, "mObosnovanie").Text = "объем уточнен";
                    // bEditIkz is pressed before the IKZ text is typed. The saved numberPZ,
                    // '0005', is the four digits that Ikz places after the year and the 20-digit
                    // code.
                    Press(f, "bEditIkz_Click");
                    Field<TextEdit>(f, "tIkz").Text = Ikz("0005");
                    Press(f, "btnSave_Click");
                });
                Press(v, "simpleEdit_Click");
                // The picked reason is stored as a link (obosnovanie_spr) to the single seeded
                // reason. The typed text goes separately into obosnovanie_izm.
                Assert.Equal("Изменение объема", Q("SELECT o.name FROM set_PlanZak z JOIN set_ObosnovanieIzm o ON o.Oid=z.obosnovanie_spr"));
                Assert.Equal("объем уточнен", Q("SELECT obosnovanie_izm FROM set_PlanZak"));
                Assert.Equal("0005", Q("SELECT numberPZ FROM set_idZak"));

                Focus(v, id);
                // The delete confirmation is answered Yes before the delete button is pressed.
                h.OnMessage("удалить План Закупки", DialogResult.Yes);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, Q("SELECT COUNT(*) FROM set_PlanZak"));
                // Deleting the position also clears the purchase's fl_planZak flag that adding had
                // set.
                Assert.Equal(false, Q("SELECT fl_planZak FROM set_Zakupka"));
            }
        });
    }

    [Fact]
    public void PlanIsCarriedToTheNextYearAndMadeIntoASchedule()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                // next year's purchase made from this one
                Sql(db, @"INSERT INTO set_idZak(org,number_zak,numberPZ,numberPG,kbk,ikz) SELECT org,'','',numberPG,kbk,ikz FROM set_idZak;
                    INSERT INTO set_Zakupka(org,fin_god,name,date,code,fl_planZak,fl_planGrafikZak,fl_dog,old_zak) VALUES(1,@p0,'Бумага',@p0||'-01-10',2,0,0,0,1);
                    INSERT INTO set_KbkPayments(org,Zakupka,kbk,fin,fin1,fin2,fin_posl) VALUES(1,2,1,0,0,0,0);", (Y + 1).ToString());
                // The purchase inserted above for Y+1 points back to purchase 1 through old_zak
                // and has its own idZak row and КБК row. The carry writes into this target
                // purchase.
                var v = Open(h);
                Focus(v, 1);
                // The editor that opens during the carry is saved exactly as the program filled
                // it.
                h.OnDialog<formEdit_PlanZak>(f => Press(f, "btnSave_Click"));
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barBtnZakupka").PerformClick();
                // the first planned year's amount becomes the new year's current one
                Assert.Equal(80000.0, Q("SELECT fin_obes_tek FROM set_PlanZak WHERE fin_god=@p0", (Y + 1).ToString()));
                Assert.Equal(40000.0, Q("SELECT fin_obes_1god FROM set_PlanZak WHERE fin_god=@p0", (Y + 1).ToString()));
                // Purchase 2 now refers to plan row 2, the row the carry just created after the
                // seeded row 1.
                Assert.Equal(2L, Q("SELECT planZak FROM set_Zakupka WHERE Oid=2"));

                // a second carry of the same position is refused
                Focus(v, 1);
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barBtnZakupka").PerformClick();
                Assert.Contains("Такой план закупки уже создан.", h.Messages);

                Focus(v, 1);
                // The confirmation text carries the year, so the answer is registered for this
                // year only.
                h.OnMessage("Создать план-график на " + God, DialogResult.Yes);
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barNewPlanGrafikAll").PerformClick();
                // The schedule takes the position's current-year amount, 120000, and the purchase
                // gets its fl_planGrafikZak flag.
                Assert.Equal(120000.0, Q("SELECT pl_fin_god FROM set_PlanGrafikZak WHERE fin_god=@p0", God));
                Assert.Equal(true, Q("SELECT fl_planGrafikZak FROM set_Zakupka WHERE Oid=1"));
                Focus(v, 1);
                // A second run for the same year creates nothing and shows the refusal message
                // checked next.
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barNewPlanGrafikAll").PerformClick();
                Assert.Contains("План-график на " + God + " год уже был сформирован.", h.Messages);
            }
        });
    }

    [Fact]
    public void JustificationLimitsStatusesAndNavigation()
    {
        Ui(() =>
        {
            using (var h = Start(true, true))
            {
                // The seeded status row 'В разработке' has fl_last=1, which makes it the current
                // status of the year's plan document.
                Sql(db, "INSERT INTO set_StatusDoc(org,god,type_doc,date_update,user,comment,status,fl_last) VALUES(1,@p0,'План закупок',@p1,1,'','В разработке',1)",
                    Y, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var v = Open(h);
                Focus(v, 1);
                // The text is saved into a set_ObosP row that the purchase then links through
                // obosP.
                h.OnDialog<formEdit_ObosnovanieP>(f => { Field<MemoEdit>(f, "mSoot").Text = "ст. 13 44-ФЗ"; Press(f, "bSave_Click"); });
                Field<DevExpress.XtraBars.BarButtonItem>(v, "bObosP").PerformClick();
                Assert.Equal("ст. 13 44-ФЗ", Q("SELECT o.obosSoot FROM set_Zakupka z JOIN set_ObosP o ON o.Oid=z.obosP"));

                // The limits form is closed as soon as it opens. No assert follows, so this step
                // only has to open and return without an error.
                h.OnDialog<form_LimitsCalc>(f => f.Close());
                Press(v, "bCalcLimits_Click");

                // the position: done, with its sum
                Focus(v, 1);
                h.OnDialog<formEdit_StatusDoc>(f =>
                {
                    // The status and the sum 110000 are saved to the position's status_zak and
                    // sum_zak.
                    Choose(Field<ComboBoxEdit>(f, "cStatus"), "Завершена");
                    Field<TextEdit>(f, "tSum").EditValue = 110000.0;
                    Press(f, "bSave_Click");
                });
                Field<DevExpress.XtraBars.BarButtonItem>(v, "bStatusZak").PerformClick();
                Assert.Equal("Завершена", Q("SELECT status_zak FROM set_PlanZak"));
                Assert.Equal(110000.0, Q("SELECT sum_zak FROM set_PlanZak"));

                // the document: approved by the controlling user, which sets the confirmation date
                Focus(v, 1);
                h.OnDialog<formEdit_StatusDoc>(f =>
                {
                    // the list the user opens and picks from
                    ComboBox list = Field<ComboBoxEdit>(f, "cStatus").Controls.OfType<ComboBox>().Single(c => c.Visible);
                    list.DroppedDown = true;
                    list.SelectedIndex = list.FindStringExact("Утверждён");
                    list.DroppedDown = false;
                    Press(f, "bSave_Click");
                });
                Field<DevExpress.XtraBars.BarButtonItem>(v, "bStatusDoc").PerformClick();
                // The new status becomes the row marked fl_last.
                Assert.Equal("Утверждён", Q("SELECT status FROM set_StatusDoc WHERE fl_last"));
                // Approval adds one confirmDate row for this document type and year.
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_confirmDate WHERE type_doc='План закупок' AND year=@p0", God));

                // to its purchase
                Focus(v, 1);
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barBtnZak").PerformClick();
                // The purchases view opens as an MDI child. Pump waits for it before its _focusId
                // is read, and _focusId should equal purchase 1.
                Pump(() => h.Main.MdiChildren.OfType<formView_Zakupki>().Any());
                Assert.Equal(1, h.View<formView_Zakupki>()._focusId);
            }
        });
    }

    [Fact]
    public void DocumentStatusShowsAfterChoosingAnotherYearAndBack()
    {
        Ui(() =>
        {
            using (var h = Start(true, true))
            {
                Sql(db, "INSERT INTO set_StatusDoc(org,god,type_doc,date_update,user,comment,status,fl_last) VALUES(1,@p0,'План закупок',@p1,1,'','На проверке',1)",
                    Y, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var v = Open(h);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(v, "treeList1");
                // The focus moves to the year node and then to the 'Все' node. The grid is then
                // checked for the seeded status 'На проверке' in Column20 of its only row.
                tree.FocusedNode = tree.Nodes.Single(n => n.GetValue(0).ToString() == God);
                tree.FocusedNode = tree.Nodes.Single(n => n.GetValue(0).ToString() == "Все");
                var table = (System.Data.DataTable)Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1").DataSource;
                Assert.Equal("На проверке", table.Rows[0]["Column20"]);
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
                // The list is cleared after opening, so only messages raised by selecting,
                // filtering and finding count. On failure the assert lists them.
                h.Messages.Clear();
                Focus(v, 1);
                SelectFilterAndFind(v);
                Assert.True(h.Messages.Count == 0, string.Join(" | ", h.Messages));
            }
        });
    }

    [Fact]
    public void PlanIsExportedToXmlAndPrinted()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                // Seeds a justification for purchase 1 and links it through obosP before the
                // export runs.
                Sql(db, @"INSERT INTO set_ObosP(org,zakupka,year,nameProg,nameMerop,obosSoot,str_finP) VALUES(1,1,@p0,'Программа','Мероприятие','ст. 13','');
                    UPDATE set_Zakupka SET obosP=1;", Y);
                var v = Open(h);
                Focus(v, 1);
                // no confirmation date yet: the export asks for it
                h.OnDialog<formSelect_Year>(f =>
                {
                    // 20 January of Y becomes confirmDate in the XML and the date part of the xls
                    // file name.
                    Field<DateEdit>(f, "dDate").EditValue = new DateTime(Y, 1, 20);
                    Press(f, "bOK_Click");
                });
                // Index 1 of the import/export combo is chosen here; the info-server import uses
                // index 0.
                Field<ComboBoxEdit>(v, "cbImpExp").SelectedIndex = 1;
                Press(v, "bImpExp_Click");
                // The export runs on a background worker, so the files are read only after
                // WaitWorker.
                h.WaitWorker();
                // The XML name carries today's date, unlike the xls name, which carries the
                // confirmation date.
                string xml = Path.Combine(h.BaseDir, "out", "Plan " + DateTime.Now.ToString("dd.MM.yyyy") + ".xml");
                Assert.True(File.Exists(xml), string.Join("; ", h.Messages));
                zfcs_purchasePlanType plan;
                // The file is read back through the same schema type the export uses, so the
                // asserts can check typed fields.
                using (var r = new StreamReader(xml)) plan = (zfcs_purchasePlanType)new XmlSerializer(typeof(zfcs_purchasePlanType)).Deserialize(r);
                Assert.Equal(Y, plan.commonInfo.planYear);
                Assert.Equal(new DateTime(Y, 1, 20), plan.commonInfo.confirmDate);
                Assert.Equal("Бумага", plan.positions.Single().commonInfo.purchaseObjectInfo);
                Assert.Equal("0001", plan.positions[0].commonInfo.purchaseNumber);
                // The seeded 120000.0 is written as "120000", with no decimal part.
                Assert.Equal("120000", plan.positions[0].financeInfo.currentYear);
                // KVRInfo.Item holds the KVR reference, and its code is the seeded '244'.
                Assert.Equal("244", ((zfcs_KVRRef)plan.positions[0].commonInfo.KVRInfo.Item).code);
                string xls = File.ReadAllText(Path.Combine(h.BaseDir, "out", "Plan zakupok (utv) 20.01." + God + ".xls"));
                Assert.Contains("Бумага", xls);
                Assert.Contains("Файл сформирован.", h.Messages);
            }
        });
    }

    [Fact]
    public void PositionInfoIsExportedAsWritten()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                // The position's dop_info text has to come out unchanged as localInfo.addInfo.
                Sql(db, @"INSERT INTO set_ObosP(org,zakupka,year,nameProg,nameMerop,obosSoot,str_finP) VALUES(1,1,@p0,'Программа','Мероприятие','ст. 13','');
                    UPDATE set_Zakupka SET obosP=1; UPDATE set_PlanZak SET dop_info='Закупка по заявкам отделов';", Y);
                var v = Open(h);
                Focus(v, 1);
                h.OnDialog<formSelect_Year>(f =>
                {
                    Field<DateEdit>(f, "dDate").EditValue = new DateTime(Y, 1, 20);
                    Press(f, "bOK_Click");
                });
                Field<ComboBoxEdit>(v, "cbImpExp").SelectedIndex = 1;
                Press(v, "bImpExp_Click");
                h.WaitWorker();
                string xml = Path.Combine(h.BaseDir, "out", "Plan " + DateTime.Now.ToString("dd.MM.yyyy") + ".xml");
                zfcs_purchasePlanType plan;
                using (var r = new StreamReader(xml)) plan = (zfcs_purchasePlanType)new XmlSerializer(typeof(zfcs_purchasePlanType)).Deserialize(r);
                Assert.Equal("Закупка по заявкам отделов", plan.positions.Single().localInfo.addInfo);
            }
        });
    }

    [Fact]
    public void A2017JustificationWithoutANoteIsMergedWhenThePlansOpen()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                // an off-budget line of 2017 whose justification was saved without a note
                Sql(db, @"INSERT INTO set_SpecialZak(code,name,actual,pg) VALUES('4','Услуги связи',1,0);
                    INSERT INTO set_FinancesPZ(org,year,name,type,amount,amount1,amount2,amount_posl,num_izm,num_edit)
                      VALUES(1,2017,'Связь',(SELECT MAX(Oid) FROM set_SpecialZak),500,0,0,0,0,0);
                    INSERT INTO set_ObosP(org,year,nameProg,nameMerop,finP,str_finP) VALUES(1,2017,'Программа','Мероприятие',(SELECT MAX(Oid) FROM set_FinancesPZ),'');
                    UPDATE set_FinancesPZ SET obosnovanie=(SELECT MAX(Oid) FROM set_ObosP);");
                // The Oid is kept as an object so that its text form can build the expected
                // str_finP.
                object fin = Q("SELECT MAX(Oid) FROM set_FinancesPZ");
                // Only opening the view is needed; nothing is pressed before the merged values are
                // checked.
                Open(h);
                // After opening, the name gets "; " appended and str_finP becomes the line's Oid
                // followed by ';'. For example, Oid 1 gives "1;".
                Assert.Equal("Программа; ", Q("SELECT o.nameProg FROM set_FinancesPZ f JOIN set_ObosP o ON o.Oid=f.obosnovanie"));
                Assert.Equal(fin + ";", Q("SELECT o.str_finP FROM set_FinancesPZ f JOIN set_ObosP o ON o.Oid=f.obosnovanie"));
            }
        });
    }

    [Fact]
    public void PlanIsPrintedAndACancelledYearPrintsNothing()
    {
        Ui(() =>
        {
            using (var h = Start(true))
            {
                var v = Open(h);
                // The print file carries today's date in its name.
                string xls = Path.Combine(h.BaseDir, "out", "Plan Zakupok " + DateTime.Now.ToString("dd.MM.yyyy") + ".xls");
                Focus(v, 1);
                Field<DevExpress.XtraBars.BarButtonItem>(v, "barBtnPrint").PerformClick();
                string text = File.ReadAllText(xls);
                Assert.Contains("Бумага", text);
                Assert.Contains("Обеспечение работы", text);
                Assert.Contains(Ikz("0001"), text);
                // Contains only checks for the substring, so this matches the amount printed as
                // 120.
                Assert.Contains("120", text);   // тыс. рублей

                // from Form1 with the view closed the year is asked first; cancelled, nothing is printed
                v.Close();
                // The file is deleted so that its absence afterwards shows the cancelled print
                // wrote nothing.
                File.Delete(xls);
                // The year dialog is closed without OK.
                h.OnDialog<formSelect_Year>(f => f.Close());
                h.Click("Печать Плана закупки");
                Assert.False(File.Exists(xls));
            }
        });
    }

    // control99PurchasePlanExtract of the organisation, in an "export" as the state system sends it.
    static string Extract(int version, string amount)
    {
        // Builds one extract with the given version and current-year amount inserted verbatim as
        // text. It holds one position, P-7 with IKZ 0007, and one special purchase, S-1 with IKZ
        // 0008 and 300. Its regNum and INN equal those that Start writes to the organisation.
        return @"<?xml version='1.0' encoding='UTF-8'?>
<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'><control99PurchasePlanExtract>
<t:planNumber>2019012340000010</t:planNumber><t:versionNumber>" + version + @"</t:versionNumber><t:editionNumber>1</t:editionNumber><t:id>9</t:id>
<t:commonInfo><t:planYear>" + Y + "</t:planYear><t:confirmDate>" + Y + "-01-15</t:confirmDate><t:controlDirectionDate>" + Y + @"-01-20T10:00:00</t:controlDirectionDate></t:commonInfo>
<t:customerInfo><t:regNum>01234000001</t:regNum><t:INN>7712345678</t:INN></t:customerInfo>
<t:positions><t:position><t:positionNumber>P-7</t:positionNumber><t:IKZ>" + Ikz("0007") + @"</t:IKZ>
 <t:financeInfo><t:currentYear>" + amount + @"</t:currentYear><t:firstYear>100</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:financeInfo></t:position></t:positions>
<t:specialPurchases><t:specialPurchase><t:positionNumber>S-1</t:positionNumber><t:IKZ>" + Ikz("0008") + @"</t:IKZ>
 <t:financeInfo><t:currentYear>300</t:currentYear><t:firstYear>0</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:financeInfo></t:specialPurchase></t:specialPurchases>
</control99PurchasePlanExtract></export>";
    }

    [Fact]
    public void StateSystemZipIsImportedIntoPositionsAndAnOlderVersionIsSkipped()
    {
        Ui(() =>
        {
            // No plan position is seeded, so every position checked afterwards comes from the
            // import.
            using (var h = Start(false, true))
            {
                var v = Open(h);
                // The import/export combo lists three entries.
                Assert.Equal(3, Field<ComboBoxEdit>(v, "cbImpExp").Properties.Items.Count);
                string zip = Path.Combine(h.BaseDir, "tmp", "plan.zip");
                // The zip's second entry is an empty extract with another root element. The
                // asserts show that the plan extract alone produces rows.
                Zip(zip, Extract(2, "1500.50"), "<?xml version='1.0'?><control99TenderPlan2017Extract xmlns='http://zakupki.gov.ru/oos/types/1'/>");
                // The private xmlName field is set through reflection so that ImportXmlFile reads
                // this zip without a file dialog.
                typeof(formView_PlanZak).GetField("xmlName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(v, zip);
                Call(v, "ImportXmlFile");
                // DoEvents lets queued window messages run before Messages is checked.
                Application.DoEvents();
                Assert.Contains("Импорт завершен.", h.Messages);
                // Version 2 is stored as num_izm, and the text "1500.50" is read as 1500.5.
                Assert.Equal(1500.5, Q("SELECT fin_obes_tek FROM set_PlanZak WHERE num_izm=2"));
                // The new purchase's numberPZ is the 0007 taken from the position's IKZ.
                Assert.Equal("0007", Q("SELECT i.numberPZ FROM set_PlanZak p JOIN set_Zakupka z ON z.Oid=p.zakupka JOIN set_idZak i ON i.Oid=z.code"));
                Assert.Equal("P-7", Q("SELECT numberPosSite FROM set_idZak WHERE ikz=@p0", Ikz("0007")));
                // The special purchase goes into set_FinancesPZ with its IKZ and 300, not into
                // set_PlanZak.
                Assert.Equal(300.0, Q("SELECT amount FROM set_FinancesPZ WHERE ikz=@p0", Ikz("0008")));
                // The import also sets the document status to 'На проверке' and writes one
                // confirmDate row for the year.
                Assert.Equal("На проверке", Q("SELECT status FROM set_StatusDoc WHERE fl_last AND type_doc='План закупок'"));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_confirmDate WHERE type_doc='План закупок' AND year=@p0", God));

                // xmlName still points to the same path, now rewritten with version 1. Against the
                // stored version 2, the amount and the single row stay unchanged.
                Zip(zip, Extract(1, "9.99"));
                Call(v, "ImportXmlFile");
                Assert.Equal(1500.5, Q("SELECT fin_obes_tek FROM set_PlanZak"));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanZak"));
            }
        });
    }

    // A purchase plan as the information server holds it.
    static byte[] InfoPlan()
    {
        // One plan of version 3 with one position: P-12 with IKZ 0012, amount 2500.25, object
        // 'Картриджи' and periodicity given as free text. The import asserts compare with these
        // values.
        return Encoding.UTF8.GetBytes(@"<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'>
<purchasePlan><t:id>55</t:id><t:planNumber>2019012340000010</t:planNumber><t:versionNumber>3</t:versionNumber>
 <t:commonInfo><t:planYear>" + Y + "</t:planYear><t:confirmDate>" + Y + @"-01-15</t:confirmDate></t:commonInfo>
 <t:positions><t:position><t:commonInfo><t:positionNumber>P-12</t:positionNumber><t:IKZ>" + Ikz("0012") + "</t:IKZ><t:publishYear>" + Y + @"</t:publishYear>
  <t:purchaseNumber>0012</t:purchaseNumber><t:KVRInfo><t:KVR><t:code>244</t:code><t:name>Прочая закупка</t:name></t:KVR></t:KVRInfo>
  <t:purchaseObjectInfo>Картриджи</t:purchaseObjectInfo>
  <t:execution><t:periodicity><t:otherPeriodicity>по мере необходимости</t:otherPeriodicity></t:periodicity></t:execution></t:commonInfo>
  <t:financeInfo><t:currentYear>2500.25</t:currentYear></t:financeInfo>
  <t:purposeInfo><t:programStateName>Программа</t:programStateName><t:eventName>Мероприятие</t:eventName></t:purposeInfo>
  <t:basementInfo><t:noLegalActs>true</t:noLegalActs><t:basement>ст. 13</t:basement></t:basementInfo>
 </t:position></t:positions></purchasePlan></export>");
    }

    [Fact]
    public void InfoServerPlanIsImportedAndAnInnWithoutRowImportsNothing()
    {
        Ui(() =>
        {
            // Start is not used here. The harness is created first so that the server setting can
            // be written before h.Start reads it, and app is set so that Q works.
            var h = app = new AppHarness();
            string info = Path.Combine(h.BaseDir, "info.s3db");
            // Port 0 lets the system choose a free port; srv.Port is read after Start to build the
            // setting.
            var srv = new InfoServerStub.InfoServer(info, 0).Start();
            try
            {
                // a central setting (ZakupkiBase.s3db), read at the start
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "INSERT INTO set_LocalSettings(Name,User,Org,Task,Year,Value1) VALUES('Server_to_Info','','','','',@p0)",
                    "127.0.0.1," + srv.Port);
                // The server's database holds the plan XML under the organisation's INN, the year
                // and version 3.
                Sql(info, "INSERT INTO PlanZak(inn,year,vNum,xml) VALUES('7712345678',@p0,3,@p1)", God, InfoPlan());
                h.Start();
                db = Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
                // The INN is set directly on the in-memory organisation. The second import shows
                // that the lookup goes by this value.
                SOLRILIAGlobal.oXpo.Org.INN = "7712345678";
                var v = Open(h);
                Field<ComboBoxEdit>(v, "cbImpExp").SelectedIndex = 0;
                Press(v, "bImpExp_Click");
                h.WaitWorker();
                // Besides WaitWorker, Pump waits until the completion message has been posted.
                Pump(() => h.Messages.Contains("Импорт завершен."));
                Assert.Equal(2500.25, Q("SELECT fin_obes_tek FROM set_PlanZak"));
                // The plan's versionNumber 3 is stored as num_izm.
                Assert.Equal(3L, Q("SELECT num_izm FROM set_PlanZak"));
                Assert.Equal("Картриджи", Q("SELECT z.name FROM set_PlanZak p JOIN set_Zakupka z ON z.Oid=p.zakupka"));
                // The free-text periodicity becomes the name of the linked set_PeriodZak row.
                Assert.Equal("по мере необходимости", Q("SELECT s.name FROM set_PlanZak p JOIN set_PeriodZak s ON s.Oid=p.period"));

                h.Messages.Clear();
                // No server row exists for this INN. The import still reports completion, and the
                // count stays at 1.
                SOLRILIAGlobal.oXpo.Org.INN = "7700000000";
                Press(v, "bImpExp_Click");
                h.WaitWorker();
                Pump(() => h.Messages.Contains("Импорт завершен."));
                Assert.Equal(1L, Q("SELECT COUNT(*) FROM set_PlanZak"));
            }
            finally { srv.Stop(); h.Dispose(); }
        });
    }
}
