/*
 * Drives the purchase screens the way the main form opens them. Open starts the app, seeds ОКПД2
 * codes, budget classification rows and a legal act, then opens the purchases view. NewPurchase
 * fills the purchase editor through nested dialog answers, adding two objects (2×1000 and 5×300)
 * and the seeded budget code, and returns the new purchase's Oid found by name. Pick and PickTree
 * choose rows in the flat and tree reference books, and Objects counts a purchase's objects that
 * have fl_zak set. The tests build on these to check copying, carrying to the next year, object
 * edits, the plan, schedule and contract records created from a purchase, and refused input.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static AppHarness;

// Purchases (formView_Zakupki, formEdit_Zakupka, formEdit_ObjZakupka, justifications) as Form1 opens them.
public class PurchaseTests
{
    /// <summary>
    /// Fixed year of every new purchase. The carry test expects the next one, 2025.
    /// </summary>
    const string Year = "2024";

    // Form1 started, the reference rows a purchase needs, "Закупки" opened.
    static formView_Zakupki Open(AppHarness h)
    {
        // Open starts the app itself, so each test creates the harness without starting it.
        h.Start();
        string db = System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
        Sql(db, @"UPDATE set_Org SET IKO='12345678901234567890';
            INSERT INTO set_Okpd2(Kod,Name,parent,ref1,actual) VALUES('25.11','Конструкции','','25.11',1),('25.11.23','Конструкции прочие','25.11','25.11.23',1);
            INSERT INTO set_GRBS(Kod,Name) VALUES('901','Администрация'); INSERT INTO set_FKR(Kod,Name) VALUES('0113','Другие вопросы');
            INSERT INTO set_KCSR(Kod,Name) VALUES('0100000000','Программа'); INSERT INTO set_KVR(Kod,Name) VALUES('244','Прочая закупка');
            INSERT INTO set_KodRas(ved,rasd,csr,vid) SELECT (SELECT Oid FROM set_GRBS WHERE Kod='901'),(SELECT Oid FROM set_FKR WHERE Kod='0113'),(SELECT Oid FROM set_KCSR WHERE Kod='0100000000'),(SELECT Oid FROM set_KVR WHERE Kod='244');
            INSERT INTO set_NPA(full_name,number,date,actual) VALUES('Положение о закупках','15','2020-01-10',1);");
        h.Click("Закупки");
        return h.View<formView_Zakupki>();
    }

    /// <summary>
    /// Converts the scalar, returned as a long, to int for Oid comparisons and for Pick.
    /// </summary>
    static int Key(AppHarness h, string sql) { return Convert.ToInt32(h.Scalar(sql)); }

    // Picks the record with this Oid in the flat reference book.
    static void Pick(form_AnySpr f, int oid)
    {
        // Scans the grid's data rows and focuses the one whose Oid matches. If none matches, the
        // previous focus stays and bSelect takes that row.
        GridView v = Field<GridView>(f, "gridView1");
        for (int i = 0; i < v.DataRowCount; i++)
            if (((XPObject)v.GetRow(i)).Oid == oid) v.FocusedRowHandle = i;
        Press(f, "bSelect_Click");
    }

    // Finds the code in the tree reference book and picks it.
    static void PickTree(form_AnySprTree f, string kod)
    {
        // Types the code into the find box and runs the search; select then takes the node the
        // search focused.
        Field<TextEdit>(f, "tFind").Text = kod;
        Press(f, "bFind_Click");
        Press(f, "bSelect_Click");
    }

    // Fills the object editor as a user does.
    static void FillObject(AppHarness h, formEdit_ObjZakupka f, string name, double col, double price)
    {
        Field<ButtonEdit>(f, "tName").Text = name;
        // The tree-book answer is registered before bOkpd2 opens it, so every object gets code
        // 25.11.23.
        h.OnDialog<form_AnySprTree>(t => PickTree(t, "25.11.23"));
        Call(f, "bOkpd2_ButtonClick", null, null);
        Field<TextEdit>(f, "tPrice").EditValue = price;
        Field<TextEdit>(f, "tColTek").EditValue = col;
        // The first planned year gets col+1. For col 5 at price 300 that is 6, and 6×300 gives the
        // sum_1god of 1800 asserted later. For col 2 it is 3, which the carry test finds as next
        // year's col_tek.
        Field<TextEdit>(f, "tCol1").EditValue = col + 1;
        Press(f, "bSave_Click");
    }

    // In the purchase editor: a new object through "Добавить" of the objects' reference book.
    static void AddObject(AppHarness h, formEdit_Zakupka z, string name, double col, double price)
    {
        // The objects' book opens from btnAdd. Inside it, bAdd opens the object editor that
        // FillObject fills, then bSelect takes the new object into the purchase. Each answer is
        // registered before the press that opens its dialog.
        h.OnDialog<form_AnySpr>(spr =>
        {
            h.OnDialog<formEdit_ObjZakupka>(o => FillObject(h, o, name, col, price));
            Press(spr, "bAdd_Click");
            Press(spr, "bSelect_Click");
        });
        Press(z, "btnAdd_Click");
    }

    static int NewPurchase(AppHarness h, formView_Zakupki v, string name)
    {
        h.OnDialog<formEdit_Zakupka>(z =>
        {
            Field<TextEdit>(z, "tGodZak").Text = Year;
            Field<TextEdit>(z, "txtName").Text = name;
            AddObject(h, z, name + " объект 1", 2, 1000);
            AddObject(h, z, name + " объект 2", 5, 300);
            // The budget code picked is the last set_KodRas row, which is the only one Open seeds.
            h.OnDialog<form_AnySpr>(spr => Pick(spr, Key(h, "SELECT MAX(Oid) FROM set_KodRas")));
            Press(z, "bAddKbk_Click");
            Press(z, "btnSave_Click");
        });
        Press(v, "simpleAdd_Click");
        // The Oid is looked up by name, so a name must occur once. The copy test, where two rows
        // share a name, uses MAX instead.
        return Convert.ToInt32(h.Scalar("SELECT Oid FROM set_Zakupka WHERE name=@p0", name));
    }

    /// <summary>
    /// Only rows with fl_zak set are counted. An excluded object keeps its row but drops out of the
    /// count.
    /// </summary>
    static long Objects(AppHarness h, int zak) { return (long)h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka WHERE Zakupka=@p0 AND fl_zak", zak); }

    [Fact]
    public void PurchaseWithTwoObjectsIsSavedCopiedAndCarriedToTheNextYear()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                int id = NewPurchase(h, v, "Мебель");
                // Both objects added through AddObject are counted.
                Assert.Equal(2L, Objects(h, id));
                // The first purchase gets number 0001.
                Assert.Equal("0001", h.Scalar("SELECT i.number_zak FROM set_Zakupka z JOIN set_idZak i ON i.Oid=z.code WHERE z.Oid=@p0", id));
                Assert.Equal(1800.0, h.Scalar("SELECT sum_1god FROM set_ObjZakupka o JOIN set_Nomenklatura n ON n.Oid=o.obj WHERE n.name='Мебель объект 2'"));

                Focus(v, id);
                // The editor opened by copying is saved unchanged.
                h.OnDialog<formEdit_Zakupka>(z => Press(z, "btnSave_Click"));
                Press(v, "simpleCopy_Click");
                // The copy is the higher Oid with the same name.
                int copy = Convert.ToInt32(h.Scalar("SELECT MAX(Oid) FROM set_Zakupka WHERE name='Мебель'"));
                Assert.NotEqual(id, copy);
                // The original keeps its two objects, and the copy gets two objects of its own.
                Assert.Equal(2L, Objects(h, id));
                Assert.Equal(2L, Objects(h, copy));

                Focus(v, id);
                // The carry's confirmation is answered Yes before the editor of the new purchase
                // opens.
                h.OnMessage("перенести данные", DialogResult.Yes);
                h.OnDialog<formEdit_Zakupka>(z => Press(z, "btnSave_Click"));
                Call(v, "bNewGodZak_ItemClick", null, null);
                int next = Convert.ToInt32(h.Scalar("SELECT Oid FROM set_Zakupka WHERE old_zak=@p0", id));
                // The carried purchase points back to the original through old_zak and gets the
                // year 2025.
                Assert.Equal("2025", h.Scalar("SELECT fin_god FROM set_Zakupka WHERE Oid=@p0", next));
                Assert.Equal(2L, Objects(h, next));
                // the quantity of the first planned year becomes the current year's
                Assert.Equal(3.0, h.Scalar("SELECT o.col_tek FROM set_ObjZakupka o JOIN set_Nomenklatura n ON n.Oid=o.obj WHERE o.Zakupka=@p0 AND n.name='Мебель объект 1'", next));
            }
        });
    }

    [Fact]
    public void APurchaseOfAYearBefore2016WhoseObjectsShareOneOkpdCodeIsSaved()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                string db = System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
                // Rows of the older okpd book are added with the same codes as the ОКПД2 ones.
                Sql(db, "INSERT INTO set_Okpd(Kod,Name,parent,ref1,actual) VALUES('25.11','Конструкции','','25.11',1),('25.11.23','Конструкции прочие','25.11','25.11.23',1)");
                h.OnDialog<formEdit_Zakupka>(z =>
                {
                    Field<TextEdit>(z, "tGodZak").Text = "2015";
                    Field<TextEdit>(z, "txtName").Text = "Ограждение";
                    AddObject(h, z, "Ограждение объект 1", 2, 1000);
                    AddObject(h, z, "Ограждение объект 2", 5, 300);
                    // objects of the years before 2016 carry the older okpd code
                    Sql(db, "UPDATE set_ObjZakupka SET okpd=(SELECT Oid FROM set_Okpd WHERE Kod='25.11.23')");
                    h.OnDialog<form_AnySpr>(spr => Pick(spr, Key(h, "SELECT MAX(Oid) FROM set_KodRas")));
                    Press(z, "bAddKbk_Click");
                    Press(z, "btnSave_Click");
                    // The editor is closed if the save left it open, so that the dialog ends and
                    // the message check can run.
                    if (z.Visible) z.Close();
                });
                Press(v, "simpleAdd_Click");
                // Saving must raise no message at all.
                Assert.Empty(h.Messages);
                // the okpd2 part of the code is the "0000" placeholder, as for objects of differing codes
                Assert.Equal("00123456789012345678900000000" + "0000" + "244", h.Scalar("SELECT i.ikz FROM set_Zakupka z JOIN set_idZak i ON i.Oid=z.code WHERE z.name='Ограждение'"));
            }
        });
    }

    [Fact]
    public void EditDeleteAndObjectsOfAPurchase()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                int id = NewPurchase(h, v, "Канцтовары");
                Focus(v, id);
                // The purchase is renamed through the editor opened by simpleEdit.
                h.OnDialog<formEdit_Zakupka>(z => { Field<TextEdit>(z, "txtName").Text = "Бумага"; Press(z, "btnSave_Click"); });
                Press(v, "simpleEdit_Click");
                Assert.Equal("Бумага", h.Scalar("SELECT name FROM set_Zakupka WHERE Oid=@p0", id));

                // view an object and change its quantity
                Focus(v, id);
                // gridView2 lists the focused purchase's objects; the Oid of the first row is kept
                // for the steps below.
                GridView objs = Field<GridView>(v, "gridView2");
                objs.FocusedRowHandle = 0;
                int obj = (int)objs.GetRowCellValue(0, "Oid");
                h.OnDialog<formEdit_ObjZakupka>(o => { Field<TextEdit>(o, "tColTek").EditValue = 7.0; Press(o, "bSave_Click"); });
                // Viewing the object opens its editor, and the quantity 7 is saved to col_tek.
                Call(v, "btnMenu1ObjView_ItemClick", null, null);
                Assert.Equal(7.0, h.Scalar("SELECT col_tek FROM set_ObjZakupka WHERE Oid=@p0", obj));

                // exclude it, then add it back from the objects' reference book
                Focus(v, id);
                // LocateByValue gives the row handle of the same object, whatever its position in
                // the grid.
                objs.FocusedRowHandle = objs.LocateByValue("Oid", obj);
                h.OnMessage("исключить Объект", DialogResult.Yes);
                Call(v, "btnMenu1ObjDel_ItemClick", null, null);
                // After exclusion, one object remains counted.
                Assert.Equal(1L, Objects(h, id));
                Focus(v, id);
                // The excluded object is picked back from the book by its Oid.
                h.OnDialog<form_AnySpr>(spr => Pick(spr, obj));
                Call(v, "btnMenu1ObjAdd_ItemClick", null, null);
                Assert.Equal(2L, Objects(h, id));

                Focus(v, id);
                h.OnMessage("удалить Закупку", DialogResult.Yes);
                // Keeping the objects when the purchase is deleted leaves both as rows with no
                // purchase and fl_zak false.
                h.OnMessage("Удалить объекты закупки", DialogResult.No);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Zakupka WHERE Oid=@p0", id));
                Assert.Equal(2L, h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka WHERE Zakupka IS NULL AND NOT fl_zak"));
            }
        });
    }

    [Fact]
    public void PlanAndPlanSchedulePositionsAndJustificationsAreCreatedFromAPurchase()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                int id = NewPurchase(h, v, "Ремонт");
                Focus(v, id);
                // The plan editor gets the placement year before it is saved.
                h.OnDialog<formEdit_PlanZak>(p => { Field<TextEdit>(p, "tPl_god_razm").Text = Year; Press(p, "btnSave_Click"); });
                Call(v, "btnMenuMainAddPlan_ItemClick", null, null);
                Assert.Equal(1L, h.Scalar("SELECT COUNT(*) FROM set_PlanZak WHERE zakupka=@p0", id));
                Focus(v, id);
                h.OnDialog<formEdit_PlanGrafik>(p => Press(p, "btnSave_Click"));
                Call(v, "btnMenuMainAddPlanGrafik_ItemClick", null, null);
                // The schedule just created is the only schedule row.
                int pg = Key(h, "SELECT Oid FROM set_PlanGrafikZak");
                Assert.Equal(id, Key(h, "SELECT zakupka FROM set_PlanGrafikZak"));
                // an object's quantities edited from the plan-schedule land in its row of that plan-schedule
                int obj = Key(h, "SELECT MIN(Oid) FROM set_ObjZakupka");
                h.OnDialog<formEdit_ObjZakupka>(o => { Field<TextEdit>(o, "tColTek").EditValue = 9.0; Press(o, "bSave_Click"); });
                // The object editor is opened directly with the object and schedule Oids. The
                // quantity 9 lands in that schedule's set_ObjectsInfoPG row as kol_fin.
                new formEdit_ObjZakupka(obj, pg).ShowDialog();
                Assert.Equal(9.0, h.Scalar("SELECT kol_fin FROM set_ObjectsInfoPG WHERE pg=@p0 AND id_obj=@p1", pg, obj));

                // the plan's justification with a legal act, saved and shown again
                Focus(v, id);
                h.OnDialog<formEdit_ObosnovanieP>(o =>
                {
                    Field<MemoEdit>(o, "mProg").Text = "Развитие";
                    // The legal-act book opens from bAdd inside the justification editor, so its
                    // answer is registered inside that editor's handler.
                    h.OnDialog<form_AnySpr>(spr => Pick(spr, Key(h, "SELECT Oid FROM set_NPA WHERE number='15'")));
                    Press(o, "bAdd_Click");
                    Press(o, "bSave_Click");
                });
                Call(v, "bObosP_ItemClick", null, null);
                // One link row joins the justification saved for the purchase to the picked act.
                Assert.Equal(1L, h.Scalar("SELECT COUNT(*) FROM ObosP_NPA n JOIN set_Zakupka z ON z.obosP=n.ObosPs WHERE z.Oid=@p0", id));
                // The start values null and -1 make the asserts fail if the reading handler never
                // runs.
                string prog = null; int acts = -1;
                Focus(v, id);
                // The editor is opened again, read and closed without saving.
                h.OnDialog<formEdit_ObosnovanieP>(o => { prog = o.Controls["mProg"].Text; acts = Field<GridView>(o, "gridView1").DataRowCount; o.Close(); });
                Call(v, "bObosP_ItemClick", null, null);
                Assert.Equal("Развитие", prog);
                Assert.Equal(1, acts);

                // the plan-schedule's justification
                Focus(v, id);
                // The schedule's justification is saved into set_ObosPG and linked through the
                // purchase's obosPG.
                h.OnDialog<formEdit_ObosnovaniePG>(o => { Field<MemoEdit>(o, "mPost").Text = "Аукцион"; Press(o, "bSave_Click"); });
                Call(v, "bObosPG_ItemClick", null, null);
                Assert.Equal("Аукцион", h.Scalar("SELECT g.obosPost FROM set_ObosPG g JOIN set_Zakupka z ON z.obosPG=g.Oid WHERE z.Oid=@p0", id));
                Focus(v, id);
                h.OnDialog<formEdit_ObosnovaniePG>(o => { prog = o.Controls["mPost"].Text; o.Close(); });
                Call(v, "bObosPG_ItemClick", null, null);
                Assert.Equal("Аукцион", prog);
            }
        });
    }

    [Fact]
    public void ContractIsCreatedFromAPurchase()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                // The counterparty belongs to the seeded organisation, so the contract editor's
                // book can list it.
                Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "INSERT INTO set_Kontragent(Org,Name) SELECT Oid,'ООО Ромашка' FROM set_Org");
                int id = NewPurchase(h, v, "Охрана");
                Focus(v, id);
                h.OnDialog<formEdit_Dogovor>(d =>
                {
                    Field<TextEdit>(d, "tName").Text = "Охрана здания";
                    Field<TextEdit>(d, "tNumber").Text = "17";
                    Field<DateEdit>(d, "dDate").EditValue = new DateTime(2024, 2, 1);
                    h.OnDialog<form_AnySpr>(spr => Pick(spr, Key(h, "SELECT Oid FROM set_Kontragent WHERE Name='ООО Ромашка'")));
                    // The counterparty book opens from bKontragent and picks 'ООО Ромашка' by its
                    // Oid.
                    Call(d, "bKontragent_ButtonClick", null, null);
                    Press(d, "bSave_Click");
                });
                Call(v, "btnMenuMainAddDog_ItemClick", null, null);
                // The contract with number 17 is linked to the purchase, and fl_dog is set.
                Assert.Equal("17", h.Scalar("SELECT d.Number FROM set_Zakupka z JOIN set_Dogovor d ON d.Oid=z.Dogovor WHERE z.Oid=@p0 AND z.fl_dog", id));
                // a purchase has one contract only
                Focus(v, id);
                // No editor answer is registered this time, because the second attempt ends in the
                // refusal message.
                Call(v, "btnMenuMainAddDog_ItemClick", null, null);
                Assert.Contains("У данной Закупки уже существует Контракт!", h.Messages);
            }
        });
    }

    [Fact]
    public void SelectFindFilterAndGoToOtherViews()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                // Two purchases: a is used for the selection checks, and b is focused before each
                // navigation.
                int a = NewPurchase(h, v, "Связь"), b = NewPurchase(h, v, "Вода");
                Focus(v, a);
                // Checking cbSelect marks Column2 on every row, and unchecking it clears every
                // row.
                Field<CheckButton>(v, "cbSelect").Checked = true;
                DataTable rows = (DataTable)Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1").DataSource;
                Assert.True(rows.Rows.Cast<DataRow>().All(r => (bool)r["Column2"]));
                Field<CheckButton>(v, "cbSelect").Checked = false;
                Assert.True(rows.Rows.Cast<DataRow>().All(r => !(bool)r["Column2"]));
                Field<CheckButton>(v, "chFind").Checked = true;
                Assert.True(Field<TextBox>(Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1"), "FindBox").Visible);
                Field<CheckButton>(v, "chFilter").Checked = true;
                Assert.True(Field<GridView>(v, "gridView1").OptionsView.ShowAutoFilterRow);

                // For each menu item, the purchases view is opened again and b is focused before
                // the call. Afterwards the only undisposed MDI child must be the target view's
                // type.
                foreach (var go in new[] { Tuple.Create("btnMenuMainMoveFromZakToDog_ItemClick", typeof(formView_Dogovors)),
                    Tuple.Create("btnMenuMainMoveToKontr_ItemClick", typeof(formView_Kontragents)),
                    Tuple.Create("btnMenuMainMoveToPlanZak_ItemClick", typeof(formView_PlanZak)),
                    Tuple.Create("btnMenuMainMoveToPlanGrafikZak_ItemClick", typeof(formView_PlanGrafik)) })
                {
                    h.Click("Закупки");
                    v = h.View<formView_Zakupki>();
                    Focus(v, b);
                    Call(v, go.Item1, null, null);
                    // DoEvents lets the closing and opening of the views complete before the MDI
                    // children are read.
                    Application.DoEvents();
                    Assert.Equal(new[] { go.Item2 }, h.Main.MdiChildren.Where(f => !f.IsDisposed).Select(f => f.GetType()).ToArray());
                }
            }
        });
    }

    [Fact]
    public void EmptyRequiredFieldsAreRefused()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                h.OnDialog<formEdit_Zakupka>(z =>
                {
                    // A two-digit year is refused with 'Неверно введен год!'.
                    Field<TextEdit>(z, "tGodZak").Text = "24";
                    Press(z, "btnSave_Click");
                    Field<TextEdit>(z, "tGodZak").Text = Year;
                    // With a valid year but no objects, the save is refused with 'Не выбран Объект
                    // Закупки!'.
                    Press(z, "btnSave_Click");
                    h.OnDialog<form_AnySpr>(spr =>
                    {
                        // Saving an object editor left empty raises 'Введите наименование
                        // объекта.'; the editor is then closed.
                        h.OnDialog<formEdit_ObjZakupka>(o => { Press(o, "bSave_Click"); o.Close(); });
                        Press(spr, "bAdd_Click");
                        spr.Close();
                    });
                    Press(z, "btnAdd_Click");
                    z.Close();
                });
                Press(v, "simpleAdd_Click");
                Assert.Contains("Неверно введен год!", h.Messages);
                Assert.Contains("Не выбран Объект Закупки!", h.Messages);
                Assert.Contains("Введите наименование объекта.", h.Messages);
                // None of the refused saves leaves a purchase or object row behind.
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Zakupka"));
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka"));
            }
        });
    }

    [Fact]
    public void AnObjectRemovedInAnEditorClosedWithoutSavingStaysInThePurchase()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                int id = NewPurchase(h, v, "Хозтовары");
                Focus(v, id);
                h.OnDialog<formEdit_Zakupka>(z =>
                {
                    // The first object is excluded, and the editor is closed without saving.
                    Field<GridView>(z, "gridView2").FocusedRowHandle = 0;
                    h.OnMessage("исключить Объект", DialogResult.Yes);
                    Press(z, "btnDelete_Click");
                    z.Close();
                });
                Press(v, "simpleEdit_Click");
                Focus(v, id);
                // After the editor is opened again and saved, both objects are still counted, so
                // the unsaved exclusion was not kept.
                h.OnDialog<formEdit_Zakupka>(z => Press(z, "btnSave_Click"));
                Press(v, "simpleEdit_Click");
                Assert.Equal(2L, Objects(h, id));
            }
        });
    }
}
