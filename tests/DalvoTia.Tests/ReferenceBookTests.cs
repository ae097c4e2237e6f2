/*
 * Drives the application's reference-book dialogs, the organisation card, the NPA act editor and
 * the user settings through their event handlers and checks the results in the database and in the
 * shared global state. Each test starts a harness, registers with When what to do in each dialog
 * before the click that opens it, and only then clicks or calls. This order matters because the
 * opening call blocks until the dialog closes. Nested When calls queue the inner dialog's actions
 * from inside the outer one, in the order the dialogs will appear. Values gathered inside the
 * dialogs start at -1 or null, so a dialog that never ran fails the later assertions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using Xunit;
using static AppHarness;

// Reference books (form_AnySpr, form_AnySprTree), the organisation card and the user settings as Form1 opens them.
public class ReferenceBookTests
{
    // Runs act on the dialog T once it shows, outside the harness's check, so act may open further dialogs;
    // if act fails the dialog is closed, so the test goes on to its checks instead of hanging.
    static void When<T>(AppHarness h, Action<T> act) where T : Form
    {
        h.OnDialog<T>(f => f.BeginInvoke(new Action(() => { try { act(f); } catch (Exception) { f.Close(); } })));
    }

    /// <summary>
    /// Focuses the grid row whose object satisfies row, scanning every data row so that the last
    /// match wins. If nothing matches, the focused row is left as it was and later presses act on
    /// whatever row had focus.
    /// </summary>
    static void Focus(form_AnySpr f, Func<XPObject, bool> row)
    {
        GridView v = Field<GridView>(f, "gridView1");
        for (int i = 0; i < v.DataRowCount; i++)
            if (row((XPObject)v.GetRow(i))) v.FocusedRowHandle = i;
    }

    /// <summary>
    /// Fills the enumeration editor, putting kod into txtName and name into memoFullName, then
    /// presses save, so each call is one save attempt whether the editor accepts it or not.
    /// </summary>
    static void FillKvr(formEdit_SprEnumeration e, string kod, string name)
    {
        Field<TextEdit>(e, "txtName").Text = kod;
        Field<MemoEdit>(e, "memoFullName").Text = name;
        Press(e, "btnSave_Click");
    }

    [Fact]
    public void FlatBookAddsEditsDeletesAndPicks()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                int rows = -1;
                When<form_AnySpr>(h, spr =>
                {
                    // a code of 2 digits is refused as the editor says, then 244 is saved
                    When<formEdit_SprEnumeration>(h, e => { FillKvr(e, "24", "Прочая"); FillKvr(e, "244", "Прочая закупка"); });
                    Press(spr, "bAdd_Click");
                    // Focus before bEdit_Click, because the edit handler opens the editor for the
                    // focused row.
                    Focus(spr, o => ((set_KVR)o).Kod == "244");
                    When<formEdit_SprEnumeration>(h, e => FillKvr(e, "244", "Прочая закупка товаров"));
                    Press(spr, "bEdit_Click");
                    rows = Field<GridView>(spr, "gridView1").DataRowCount;
                    spr.Close();
                });
                h.Click("Виды расходов");
                Assert.Contains("Код должен состоять из 3 цифр", h.Messages);
                Assert.Equal("Прочая закупка товаров", h.Scalar("SELECT Name FROM set_KVR WHERE Kod='244'"));
                // Worked count: the seeded 000 plus 244 gives 2; the refused 24 adds nothing, and
                // editing 244 keeps the count.
                Assert.Equal(2, rows);   // with the seeded 000

                int oid = Convert.ToInt32(h.Scalar("SELECT Oid FROM set_KVR WHERE Kod='244'"));
                // Selecting the row returns its Oid from RunAnySpr(11).
                When<form_AnySpr>(h, spr => { Focus(spr, o => o.Oid == oid); Press(spr, "bSelect_Click"); });
                Assert.Equal(oid, SOLRILIAGlobal.oFuncXpo.RunAnySpr(11));
                When<form_AnySpr>(h, spr => spr.Close());
                // Closing without a selection, even with oid passed as the current value, makes
                // RunAnySpr return -1.
                Assert.Equal(-1, SOLRILIAGlobal.oFuncXpo.RunAnySpr(11, oid));

                // The confirmation is answered Yes before bDelete_Click, since that press blocks
                // on the question otherwise.
                When<form_AnySpr>(h, spr => { Focus(spr, o => o.Oid == oid); h.OnMessage("Удалить запись", DialogResult.Yes); Press(spr, "bDelete_Click"); spr.Close(); });
                // Opening the book again gives a clean close after the delete; the row count is
                // then read straight from the table.
                h.Click("Виды расходов");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_KVR WHERE Kod='244'"));
            }
        });
    }

    [Fact]
    public void FlatBookWithoutEditFormEditsInPlace()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                When<form_AnySpr>(h, spr =>
                {
                    // the field editor is a plain dialog with a property grid: filled once it shows
                    var timer = new Timer { Interval = 30 };
                    timer.Tick += (o, e) =>
                    {
                        Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Controls.OfType<PropertyGridControl>().Any());
                        if (f == null) return;
                        // Stopped at once so that the next tick cannot fill the same editor again
                        // or fill it after it closes.
                        timer.Stop();
                        var rows = f.Controls.OfType<PropertyGridControl>().Single().Rows;
                        rows.First(r => r.Properties.FieldName == "name").Properties.Value = "Закупка у СМП";
                        rows.First(r => r.Properties.FieldName == "actual").Properties.Value = true;
                        // The form's only button is clicked to commit the two values.
                        f.Controls.OfType<SimpleButton>().Single().PerformClick();
                    };
                    timer.Start();
                    Press(spr, "bAdd_Click");
                    spr.Close();
                });
                h.Click("Типы особых закупок");
                // g_id IS NOT NULL checks that the save also filled that column.
                Assert.Equal(1L, h.Scalar("SELECT COUNT(*) FROM set_SpecialZak WHERE name='Закупка у СМП' AND actual AND g_id IS NOT NULL"));
            }
        });
    }

    [Fact]
    public void TreeBookShowsParentsFindsAndPicks()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                // ref1 links children through parent: J has ref1 1, 62 has parent 1 and ref1 2,
                // and 62.01 has parent 2. This gives a three-level chain J, 62, 62.01.
                Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), @"INSERT INTO set_Okved2(Kod,Name,parent,ref1,actual) VALUES
                    ('J','Информация и связь','','1',1),('62','Разработка программ','1','2',1),('62.01','Разработка ПО','2','3',1)");
                string title = null;
                int children = -1;
                When<form_AnySprTree>(h, t =>
                {
                    title = t.Text;
                    // Walks the chain: the single root J, its single child 62, then counts 62's
                    // children, which gives 1 (62.01).
                    children = Field<DevExpress.XtraTreeList.TreeList>(t, "treeList1").Nodes.Single().Nodes.Single().Nodes.Count;
                    Field<TextEdit>(t, "tFind").Text = "62.01";
                    // The search for 62.01 focuses its node, so the following select returns that
                    // node's Oid from RunAnySprTree(14).
                    Press(t, "bFind_Click");
                    Press(t, "bSelect_Click");
                });
                int id = SOLRILIAGlobal.oFuncXpo.RunAnySprTree(14);
                Assert.Equal("Справочник - ОКВЭД2", title);
                Assert.Equal(1, children);
                Assert.Equal("62.01", h.Scalar("SELECT Kod FROM set_Okved2 WHERE Oid=@p0", id));

                // title is reused to check that the ОКОПФ menu opens the same tree form with its
                // own caption.
                When<form_AnySprTree>(h, t => { title = t.Text; t.Close(); });
                h.Click("ОКОПФ");
                Assert.Equal("Справочник - ОКОПФ", title);
            }
        });
    }

    [Fact]
    public void OrganisationCardCreatesTheOrganisationAndMakesItCurrent()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                When<form_AnySpr>(h, spr =>
                {
                    When<formEdit_Org>(h, o =>
                    {
                        Field<TextEdit>(o, "txtName").Text = "Школа №1";
                        // The first save has a name but no INN; its refusal message is asserted
                        // after the dialogs close.
                        Press(o, "btnSave_Click");   // no INN: refused
                        Field<TextEdit>(o, "txtINN").Text = "6501000001";
                        When<formEdit_Org_DopInfo>(h, d =>
                        {
                            // edits[0] is stored in NameUpoln, as the assertion on that column
                            // shows.
                            Field<TextEdit[]>(d, "edits")[0].Text = "Администрация";
                            Press(d, "bSave_Click");
                        });
                        // The extra-information dialog is opened from the card before the final
                        // save, so its value is written together with the new organisation.
                        Press(o, "bDopInfo_Click");
                        Press(o, "btnSave_Click");
                    });
                    Press(spr, "bAdd_Click");
                    Focus(spr, o => ((set_Org)o).INN == "6501000001");
                    // Selecting the new row makes it the current organisation, which the INN check
                    // on SOLRILIAGlobal.oXpo.Org confirms.
                    Press(spr, "bSelect_Click");
                });
                var repo = Field<RepositoryItemComboBox>(h.Main, "repositoryItemComboBoxOrg");
                // The combo's second button is pressed with a null sender to open the organisation
                // book that the When above handles.
                Call(h.Main, "repositoryItemComboBoxOrg_ButtonClick", null, new ButtonPressedEventArgs(repo.Buttons[1]));
                Assert.Contains("Введите ИНН!", h.Messages);
                Assert.Equal("Администрация", h.Scalar("SELECT NameUpoln FROM set_Org WHERE INN='6501000001'"));
                Assert.Equal("6501000001", SOLRILIAGlobal.oXpo.Org.INN);

                // in edit mode the extra information is saved by its own dialog
                int oid = SOLRILIAGlobal.oXpo.Org.Oid;
                When<formEdit_Org_DopInfo>(h, d => { Field<TextEdit[]>(d, "edits")[6].Text = "Петров"; Press(d, "bSave_Click"); });
                // The card is shown modelessly for an existing Oid and only bDopInfo_Click is
                // pressed, never btnSave_Click. IspolF changing while NameUpoln stays shows that
                // the extra dialog saves on its own without clearing the other fields.
                using (var o = new formEdit_Org(oid)) { o.Show(); Press(o, "bDopInfo_Click"); }
                Assert.Equal("Петров", h.Scalar("SELECT IspolF FROM set_Org WHERE Oid=@p0", oid));
                Assert.Equal("Администрация", h.Scalar("SELECT NameUpoln FROM set_Org WHERE Oid=@p0", oid));
            }
        });
    }

    [Fact]
    public void OrganisationCardIsFilledFromTheInformationServer()
    {
        Ui(() =>
        {
            // No using here: the server stub must be stopped in the finally block, and it is
            // stopped before the harness is disposed.
            var h = new AppHarness();
            string info = System.IO.Path.Combine(h.BaseDir, "info.s3db");
            // The stub is given port 0, and the real port is read back from srv.Port for the
            // Server_to_Info setting.
            var srv = new InfoServerStub.InfoServer(info, 0).Start();
            try
            {
                Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "INSERT INTO set_LocalSettings(Name,User,Org,Task,Year,Value1) VALUES('Server_to_Info','','','','',@p0)",
                    "127.0.0.1," + srv.Port);
                // The XML body is stored as UTF-8 bytes in the xml column, next to the INN, KPP
                // and registration number the lookup keys on.
                Sql(info, "INSERT INTO Org(inn,kpp,regNum,xml) VALUES('6501000001','650101001','03613000001',@p0)", System.Text.Encoding.UTF8.GetBytes(
                    @"<nsiOrganization xmlns=""http://zakupki.gov.ru/oos/types/1""><regNumber>03613000001</regNumber><shortName>МБОУ СОШ №1</shortName>
                    <KPP>650101001</KPP><OKTMO><code>64701000</code></OKTMO><IKUInfo><IKU>36501000001650101001</IKU></IKUInfo>
                    <accounts><account><bik>046401001</bik><paymentAccount>40204810000000000001</paymentAccount><personalAccount>20616</personalAccount></account></accounts></nsiOrganization>"));
                h.Start();
                // The bank row is added so the BIK from the account can be matched to a
                // set_SprBank record and linked through Bank.
                Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "INSERT INTO set_SprBank(BIK,Name) VALUES('046401001','Отделение Южно-Сахалинск')");
                // The current organisation after start is the one the card edits, found again
                // later by this Oid.
                int oid = SOLRILIAGlobal.oXpo.Org.Oid;
                When<form_AnySpr>(h, spr =>
                {
                    When<formEdit_Org>(h, o =>
                    {
                        Field<TextEdit>(o, "txtINN").Text = "6501000009";
                        // An INN the stub does not hold gives the not-found message; the second
                        // update with the stored INN fills the card and reports Готово!.
                        Press(o, "bUpdate_Click");   // no such INN on the server
                        Field<TextEdit>(o, "txtINN").Text = "6501000001";
                        Press(o, "bUpdate_Click");
                        Press(o, "btnSave_Click");
                    });
                    Focus(spr, o => o.Oid == oid);
                    Press(spr, "bEdit_Click");
                    spr.Close();
                });
                var repo = Field<RepositoryItemComboBox>(h.Main, "repositoryItemComboBoxOrg");
                Call(h.Main, "repositoryItemComboBoxOrg_ButtonClick", null, new ButtonPressedEventArgs(repo.Buttons[1]));
                Assert.Contains("По данному ИНН информация не найдена.", h.Messages);
                Assert.Contains("Готово!", h.Messages);
                // The concatenation checks six columns in one query: name, KPP, SPZ from
                // regNumber, IKO from IKU, OKTMO and RSch from paymentAccount.
                Assert.Equal("МБОУ СОШ №1|650101001|03613000001|36501000001650101001|64701000|40204810000000000001",
                    h.Scalar("SELECT Name||'|'||KPP||'|'||SPZ||'|'||IKO||'|'||OKTMO||'|'||RSch FROM set_Org WHERE Oid=@p0", oid));
                Assert.Equal(1L, h.Scalar("SELECT COUNT(*) FROM set_Org o JOIN set_SprBank b ON b.Oid=o.Bank WHERE b.BIK='046401001'"));
            }
            finally { srv.Stop(); h.Dispose(); }
        });
    }

    [Fact]
    public void ActDialogSavesTheDateTickedAndTyped()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                When<form_AnySpr>(h, spr =>
                {
                    When<formEdit_NPA>(h, e =>
                    {
                        Field<MemoEdit>(e, "mFullName").Text = "Положение о закупках";
                        Field<TextEdit>(e, "tNum").Text = "15";
                        // the user ticks the date's check box, moves on to the day and types the date
                        DateTimePicker p = Field<DateEdit>(e, "dDate").Controls.OfType<DateTimePicker>().Single();
                        // The point at x 8 and half the height lands on the picker's check box at
                        // its left edge.
                        var box = new MouseEventArgs(MouseButtons.Left, 1, 8, p.Height / 2, 0);
                        Call(p, "OnMouseDown", box);
                        Call(p, "OnMouseUp", box);
                        // Right arrow moves from the check box to the day field before the digits
                        // and dots are typed.
                        Call(p, "OnKeyDown", new KeyEventArgs(Keys.Right));
                        foreach (char c in "01.04.2013") Call(p, "OnKeyPress", new KeyPressEventArgs(c));
                        // unticks it: refused; ticks it again with the space bar: saved
                        Call(p, "OnMouseDown", box);
                        Call(p, "OnMouseUp", box);
                        // This save runs with the box unticked and is refused with the date
                        // message asserted below.
                        Press(e, "bSave_Click");
                        Call(p, "OnKeyPress", new KeyPressEventArgs(' '));
                        Call(p, "OnKeyUp", new KeyEventArgs(Keys.Space));
                        Press(e, "bSave_Click");
                    });
                    Press(spr, "bAdd_Click");
                    spr.Close();
                });
                h.Click("Нормативно-правовые акты");
                Assert.Contains("Введите дату принятия.", h.Messages);
                // SQLite's date() gives yyyy-MM-dd, so the typed 01.04.2013 (day, month, year)
                // reads back as 2013-04-01.
                Assert.Equal("2013-04-01", h.Scalar("SELECT date(date) FROM set_NPA WHERE number='15'"));
            }
        });
    }

    [Fact]
    public void UserSettingsCreateAUserAndGiveHimOrganisations()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                int orgs = -1;
                When<formEditUserSettings>(h, s =>
                {
                    When<formEdit_User>(h, u =>
                    {
                        // The empty-name refusal leaves the editor open for the filled-in second
                        // save.
                        Press(u, "bSave_Click");   // no name: refused
                        Field<TextEdit>(u, "tName").Text = "Иванов";
                        Field<TextEdit>(u, "tPassword").Text = "secret";
                        Press(u, "bSave_Click");
                    });
                    Field<ImageListBoxControl>(s, "imageListBoxUser").SelectedIndex = 0;
                    // simpleButton2_Click is what opens formEdit_User here, as the When above it
                    // shows.
                    Press(s, "simpleButton2_Click");
                    var all = Field<ListBoxControl>(s, "listBox1");
                    // The first organisation is moved from listBox1 to listBox2 by hand, as a
                    // user's transfer would do, before saveUserOrg_Click stores the contents of
                    // listBox2.
                    object org = all.Items[0];
                    all.Items.Remove(org);
                    Field<ListBoxControl>(s, "listBox2").Items.Add(org);
                    Press(s, "saveUserOrg_Click");
                    orgs = Field<ListBoxControl>(s, "listBox2").Items.Count;
                    s.Close();
                });
                h.Click("Настройка пользователей");
                Assert.Contains("Введите имя пользователя!", h.Messages);
                // The password column holds GetHashString of the typed password, not the text
                // itself.
                Assert.Equal(cls_App.GetHashString("secret"), h.Scalar("SELECT Password FROM set_User WHERE Name='Иванов'"));
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", true))
                    Assert.Equal(orgs, s.FindObject<set_User>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=='Иванов'")).Orgs.Count);
                Assert.Equal(1, orgs);
            }
        });
    }

    [Fact]
    public void UserSettingsCreateAUserWhileNoUserIsSelected()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                When<formEditUserSettings>(h, s =>
                {
                    When<formEdit_User>(h, u =>
                    {
                        Field<TextEdit>(u, "tName").Text = "Петров";
                        Field<TextEdit>(u, "tPassword").Text = "secret";
                        Press(u, "bSave_Click");
                    });
                    // No user is selected in the list before the press; the test expects no
                    // message at all and exactly one Петров row.
                    Press(s, "simpleButton2_Click");
                    s.Close();
                });
                h.Click("Настройка пользователей");
                Assert.Empty(h.Messages);
                Assert.Equal(1L, h.Scalar("SELECT COUNT(*) FROM set_User WHERE Name='Петров'"));
            }
        });
    }

    [Fact]
    public void KbkSumsRetypedInTheEditorAreSaved()
    {
        Ui(() =>
        {
            using (var h = new AppHarness())
            {
                h.Start();
                // The payment row and its whole KBK chain are saved first, with fin 100 and fin1
                // 50, so the book has an existing row to edit.
                int id = Save(s => new set_KbkPayments(s)
                {
                    kbk = new set_KodRas(s) { ved = new set_GRBS(s) { Kod = "901" }, rasd = new set_FKR(s) { Kod = "0113" }, csr = new set_KCSR(s) { Kod = "0100000000" }, vid = new set_KVR(s) { Kod = "244" } },
                    fin = 100, fin1 = 50
                }).Oid;
                When<form_AnySpr>(h, spr =>
                {
                    When<formEdit_KbkPayments>(h, e =>
                    {
                        // the user clears the current year's sum and types a new one
                        Field<TextEdit>(e, "tTek").Text = "";
                        Field<TextEdit>(e, "tTek").Text = "150";
                        Press(e, "bSave_Click");
                        // Closed only if still visible, so that a save that keeps the editor open
                        // cannot block the test.
                        if (e.Visible) e.Close();
                    });
                    Focus(spr, o => o.Oid == id);
                    Press(spr, "bEdit_Click");
                    spr.Close();
                });
                // The KBK payments book is opened directly through RunAnySpr with its variant
                // number rather than through a menu click.
                SOLRILIAGlobal.oFuncXpo.RunAnySpr((int)cls_App.SprVariants.Spr_KbkPayments, -2);
                Assert.Empty(h.Messages);
                Assert.Equal(150.0, h.Scalar("SELECT fin FROM set_KbkPayments WHERE Oid=@p0", id));
            }
        });
    }
}
