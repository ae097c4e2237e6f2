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
    const string Year = "2024";

    // Form1 started, the reference rows a purchase needs, "Закупки" opened.
    static formView_Zakupki Open(AppHarness h)
    {
        h.Start();
        string db = System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db");
        Sql(db, @"UPDATE set_Org SET IKO='12345678901234567890';
            INSERT INTO set_Okpd2(Kod,Name,parent,ref1,actual) VALUES('25.11','Конструкции','','25.11',1),('25.11.23','Конструкции прочие','25.11','25.11.23',1);
            INSERT INTO set_GRBS(Kod,Name) VALUES('901','Администрация'); INSERT INTO set_FKR(Kod,Name) VALUES('0113','Другие вопросы');
            INSERT INTO set_KCSR(Kod,Name) VALUES('0100000000','Программа'); INSERT INTO set_KVR(Kod,Name) VALUES('244','Прочая закупка');
            INSERT INTO set_KodRas(ved,rasd,csr,vid) SELECT (SELECT Oid FROM set_GRBS),(SELECT Oid FROM set_FKR),(SELECT Oid FROM set_KCSR),(SELECT Oid FROM set_KVR);
            INSERT INTO set_NPA(full_name,number,date,actual) VALUES('Положение о закупках','15','2020-01-10',1);");
        h.Click("Закупки");
        return h.View<formView_Zakupki>();
    }

    // Runs act on the dialog T once it shows, outside the harness's check, so act may open further dialogs.
    static void When<T>(AppHarness h, Action<T> act) where T : Form
    {
        h.OnDialog<T>(f => f.BeginInvoke(new Action(() => act(f))));
    }

    static void Press(Form f, string handler) { Call(f, handler, null, EventArgs.Empty); }

    // Picks the record with this Oid in the flat reference book.
    static void Pick(form_AnySpr f, int oid)
    {
        GridView v = Field<GridView>(f, "gridView1");
        for (int i = 0; i < v.DataRowCount; i++)
            if (((XPObject)v.GetRow(i)).Oid == oid) v.FocusedRowHandle = i;
        Press(f, "bSelect_Click");
    }

    // Finds the code in the tree reference book and picks it.
    static void PickTree(form_AnySprTree f, string kod)
    {
        Field<TextEdit>(f, "tFind").Text = kod;
        Press(f, "bFind_Click");
        Press(f, "bSelect_Click");
    }

    // Fills the object editor as a user does.
    static void FillObject(AppHarness h, formEdit_ObjZakupka f, string name, double col, double price)
    {
        Field<ButtonEdit>(f, "tName").Text = name;
        When<form_AnySprTree>(h, t => PickTree(t, "25.11.23"));
        Call(f, "bOkpd2_ButtonClick", null, null);
        Field<TextEdit>(f, "tPrice").EditValue = price;
        Field<TextEdit>(f, "tColTek").EditValue = col;
        Field<TextEdit>(f, "tCol1").EditValue = col + 1;
        Press(f, "bSave_Click");
    }

    // In the purchase editor: a new object through "Добавить" of the objects' reference book.
    static void AddObject(AppHarness h, formEdit_Zakupka z, string name, double col, double price)
    {
        When<form_AnySpr>(h, spr =>
        {
            When<formEdit_ObjZakupka>(h, o => FillObject(h, o, name, col, price));
            Press(spr, "bAdd_Click");
            Press(spr, "bSelect_Click");
        });
        Press(z, "btnAdd_Click");
    }

    static int NewPurchase(AppHarness h, formView_Zakupki v, string name)
    {
        When<formEdit_Zakupka>(h, z =>
        {
            Field<TextEdit>(z, "tGodZak").Text = Year;
            Field<TextEdit>(z, "txtName").Text = name;
            AddObject(h, z, name + " объект 1", 2, 1000);
            AddObject(h, z, name + " объект 2", 5, 300);
            When<form_AnySpr>(h, spr => Pick(spr, 1));
            Press(z, "bAddKbk_Click");
            Press(z, "btnSave_Click");
        });
        Press(v, "simpleAdd_Click");
        return Convert.ToInt32(h.Scalar("SELECT Oid FROM set_Zakupka WHERE name=@p0", name));
    }

    static long Objects(AppHarness h, int zak) { return (long)h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka WHERE Zakupka=@p0 AND fl_zak", zak); }

    static void Focus(formView_Zakupki v, int zak)
    {
        GridView g = Field<GridView>(v, "gridView1");
        g.FocusedRowHandle = g.LocateByValue("Oid", zak);
    }

    [Fact]
    public void PurchaseWithTwoObjectsIsSavedCopiedAndCarriedToTheNextYear()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                var v = Open(h);
                int id = NewPurchase(h, v, "Мебель");
                Assert.Equal(2L, Objects(h, id));
                Assert.Equal("0001", h.Scalar("SELECT i.number_zak FROM set_Zakupka z JOIN set_idZak i ON i.Oid=z.code WHERE z.Oid=@p0", id));
                Assert.Equal(4000.0, h.Scalar("SELECT sum_1god FROM set_ObjZakupka o JOIN set_Nomenklatura n ON n.Oid=o.obj WHERE n.name='Мебель объект 2'"));

                Focus(v, id);
                When<formEdit_Zakupka>(h, z => Press(z, "btnSave_Click"));
                Press(v, "simpleCopy_Click");
                int copy = Convert.ToInt32(h.Scalar("SELECT MAX(Oid) FROM set_Zakupka WHERE name='Мебель'"));
                Assert.NotEqual(id, copy);
                Assert.Equal(2L, Objects(h, id));
                Assert.Equal(2L, Objects(h, copy));

                Focus(v, id);
                h.OnMessage("перенести данные", DialogResult.Yes);
                When<formEdit_Zakupka>(h, z => Press(z, "btnSave_Click"));
                Call(v, "bNewGodZak_ItemClick", null, null);
                int next = Convert.ToInt32(h.Scalar("SELECT Oid FROM set_Zakupka WHERE old_zak=@p0", id));
                Assert.Equal("2025", h.Scalar("SELECT fin_god FROM set_Zakupka WHERE Oid=@p0", next));
                Assert.Equal(2L, Objects(h, next));
                // the quantity of the first planned year becomes the current year's
                Assert.Equal(3.0, h.Scalar("SELECT o.col_tek FROM set_ObjZakupka o JOIN set_Nomenklatura n ON n.Oid=o.obj WHERE o.Zakupka=@p0 AND n.name='Мебель объект 1'", next));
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
                When<formEdit_Zakupka>(h, z => { Field<TextEdit>(z, "txtName").Text = "Бумага"; Press(z, "btnSave_Click"); });
                Press(v, "simpleEdit_Click");
                Assert.Equal("Бумага", h.Scalar("SELECT name FROM set_Zakupka WHERE Oid=@p0", id));

                // view an object and change its quantity
                Focus(v, id);
                GridView objs = Field<GridView>(v, "gridView2");
                objs.FocusedRowHandle = 0;
                int obj = (int)objs.GetRowCellValue(0, "Oid");
                When<formEdit_ObjZakupka>(h, o => { Field<TextEdit>(o, "tColTek").EditValue = 7.0; Press(o, "bSave_Click"); });
                Call(v, "btnMenu1ObjView_ItemClick", null, null);
                Assert.Equal(7.0, h.Scalar("SELECT col_tek FROM set_ObjZakupka WHERE Oid=@p0", obj));

                // exclude it, then add it back from the objects' reference book
                Focus(v, id);
                objs.FocusedRowHandle = objs.LocateByValue("Oid", obj);
                h.OnMessage("исключить Объект", DialogResult.Yes);
                Call(v, "btnMenu1ObjDel_ItemClick", null, null);
                Assert.Equal(1L, Objects(h, id));
                Focus(v, id);
                When<form_AnySpr>(h, spr => Pick(spr, obj));
                Call(v, "btnMenu1ObjAdd_ItemClick", null, null);
                Assert.Equal(2L, Objects(h, id));

                Focus(v, id);
                h.OnMessage("удалить Закупку", DialogResult.Yes);
                h.OnMessage("Удалить объекты закупки", DialogResult.No);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Zakupka WHERE Oid=@p0", id));
                Assert.Equal(2L, h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka WHERE Zakupka IS NULL AND NOT fl_zak"));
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
                When<formEdit_Zakupka>(h, z =>
                {
                    Field<TextEdit>(z, "tGodZak").Text = "24";
                    Press(z, "btnSave_Click");
                    Field<TextEdit>(z, "tGodZak").Text = Year;
                    Press(z, "btnSave_Click");
                    When<form_AnySpr>(h, spr =>
                    {
                        When<formEdit_ObjZakupka>(h, o => { Press(o, "bSave_Click"); o.Close(); });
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
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Zakupka"));
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_ObjZakupka"));
            }
        });
    }
}
