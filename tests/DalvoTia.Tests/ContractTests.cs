/*
 * Each test builds a fresh harness on the shared UI thread, logs in with `Start`, and seeds
 * records through `Save`, one XPO session per object. It then opens a view through the ribbon and
 * presses the view's private buttons. A dialog or message box that a button opens modally has its
 * handler registered before the click, because `PerformClick` only returns once that dialog
 * closes. Results are checked twice: in the grids, and in ZakupkiBase.s3db through `Scalar`.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static AppHarness;

// Contracts (formView_Dogovors, formEdit_Dogovor) and counterparties (formView_Kontragents) as Form1 opens them.
public class ContractTests
{

    /// <summary>
    /// Every counterparty made here gets the same INN and KPP. Its FullName is the name plus "
    /// полное", which the print test looks for, as in "ООО Полюс полное".
    /// </summary>
    static set_Kontragent Kontragent(string name)
    {
        return Save(s => new set_Kontragent(s) { Name = name, FullName = name + " полное", INN = "7701000001", KPP = "770101001" });
    }

    // A contract of the current organisation with a purchase and two execution documents.
    static set_Dogovor Contract(string number, int year, set_Kontragent k)
    {
        // Each `Save` runs in a session of its own. So objects from an earlier `Save` are loaded
        // again by Oid with `GetObjectByKey` before being referenced, rather than passed across
        // sessions.
        set_idZak code = Save(s => new set_idZak(s) { numberPZ = "0001", numberPG = "001" });
        set_Zakupka zak = Save(s => new set_Zakupka(s) { org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), fin_god = year.ToString(), name = "Поставка бумаги", code = s.GetObjectByKey<set_idZak>(code.Oid) });
        // Date and DateDeistviaBegin are 15 March of the year, and NumReestr is "R-" plus the
        // number. For "41/2" in 2024 that gives "15.03.2024" under the ru-RU culture and "R-41/2",
        // both of which the print test expects in the report.
        set_Dogovor dog = Save(s => new set_Dogovor(s)
        {
            Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), Name = "Контракт " + number, Number = number, NumReestr = "R-" + number,
            Date = new DateTime(year, 3, 15), year = year, DateDeistviaBegin = new DateTime(year, 3, 15), DateDeistviaEnd = new DateTime(year, 12, 31),
            SumDog = 1000, Avans = 100, kbk = "", Kontragent = s.GetObjectByKey<set_Kontragent>(k.Oid), Zakupka = s.GetObjectByKey<set_Zakupka>(zak.Oid)
        });
        // The two documents are code 1, "ПП-1" for 300, and code 3, "АКТ-1" for 200. The sum test
        // expects them to add up to sum_pl 300 and sum_f 200.
        foreach (var d in new[] { Tuple.Create(1, "ПП-1", 300.0), Tuple.Create(3, "АКТ-1", 200.0) })
            Save(s => new set_DogovorIsp(s) { dogovor = s.GetObjectByKey<set_Dogovor>(dog.Oid), code = d.Item1, code_name = d.Item1 == 1 ? "Платежное поручение" : "Акт", number = d.Item2, summa = d.Item3, kolich = 5, date = new DateTime(year, 4, 1) });
        // The object's session is already disposed. Callers read only its Oid and its Zakupka's
        // Oid.
        return dog;
    }

    /// <summary>
    /// `View` uses `Single`, so this throws if no contracts view, or more than one, is open after
    /// the click.
    /// </summary>
    static formView_Dogovors OpenContracts(AppHarness h)
    {
        h.Click("Контракты");
        return h.View<formView_Dogovors>();
    }

    // Two ribbon items say "Контрагенты" (the hidden book in НСИ and the list view): the list view's one.
    static formView_Kontragents OpenKontragents(AppHarness h)
    {
        // The item is taken by field name because `Click` picks by caption and two items share it.
        // `DoEvents` lets queued UI messages run before the view is looked up.
        Field<BarItem>(h.Main, "barBtnKontragents").PerformClick();
        Application.DoEvents();
        return h.View<formView_Kontragents>();
    }

    /// <summary>
    /// The default is the main list. Other names pick other grids: gridView4 holds a contract's
    /// documents, and gridView2 holds a counterparty's contracts.
    /// </summary>
    static GridView Grid(Form f, string name = "gridView1") { return Field<GridView>(f, name); }

    /// <summary>
    /// SQLite integers come back as long and reals as double. That is why expectations are written
    /// as 2023L, 0L or 300.0: an int 0 would not equal a boxed long.
    /// </summary>
    static object Cell(AppHarness h, string sql, params object[] args) { return h.Scalar(sql, args); }

    [Fact]
    public void ContractSavedInEditorShowsUnderItsYearAndInCounterpartyContracts()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // The counterparty and category exist before the view and editor open, so both are
                // there when those forms load.
                set_Kontragent k = Kontragent("ООО Ромашка");
                Save(s => new set_CategoryDogovor(s) { Name = "Поставки", Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s) });
                formView_Dogovors v = OpenContracts(h);
                // The handler is registered before simpleAdd is clicked. The harness timer runs it
                // while the modal editor is open, and the click returns only after bSave closes
                // the editor.
                h.OnDialog<formEdit_Dogovor>(f =>
                {
                    Field<TextEdit>(f, "tName").Text = "Поставка бумаги";
                    Field<TextEdit>(f, "tNumber").Text = "15-К";
                    Field<DateEdit>(f, "dDate").EditValue = new DateTime(2023, 5, 10);
                    var cat = Field<ComboBoxEdit>(f, "cCategory");
                    // `FindIndex` gives -1 when "Поставки" is missing, leaving no category
                    // selected. The category check below would then fail.
                    cat.SelectedIndex = cat.Properties.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Поставки");
                    // The field is set to a `set_Kontragent` object, not to text.
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session()) Field<ButtonEdit>(f, "bKontragent").EditValue = s.GetObjectByKey<set_Kontragent>(k.Oid);
                    Field<SimpleButton>(f, "bSave").PerformClick();
                });
                Field<SimpleButton>(v, "simpleAdd").PerformClick();

                // The year is taken from dDate: 10 May 2023 gives 2023.
                Assert.Equal(2023L, Cell(h, "SELECT year FROM set_Dogovor WHERE Number='15-К'"));
                var tree = Field<DevExpress.XtraTreeList.TreeList>(v, "treeList1");
                // Focusing the "2023" year node is expected to restrict the list to that year's
                // contracts, here the single new one.
                tree.FocusedNode = tree.Nodes.Single(n => (string)n.GetValue(0) == "2023");
                Assert.Equal(1, Grid(v).DataRowCount);
                Assert.Equal("15-К", Grid(v).GetRowCellValue(0, "Number"));
                Assert.Equal("Поставки", Grid(v).GetRowCellValue(0, "CategoryDogovor.Name"));

                var kv = OpenKontragents(h);
                // Focusing the counterparty's row fills gridView2 with its contracts.
                Focus(kv, k.Oid);
                Assert.Equal("15-К", Grid(kv, "gridView2").GetRowCellValue(0, "Number"));
            }
        });
    }

    [Fact]
    public void EditorRefusesAnEmptyContractNumber()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                formView_Dogovors v = OpenContracts(h);
                h.OnDialog<formEdit_Dogovor>(f =>
                {
                    Field<TextEdit>(f, "tName").Text = "Без номера";
                    // With no number, bSave shows "Задайте Номер Контракта!", which the timer
                    // answers with OK and records in `Messages`. The editor stays open with
                    // `FlagOK` false, so the handler closes it itself or simpleAdd would never
                    // return.
                    Field<SimpleButton>(f, "bSave").PerformClick();
                    Assert.True(f.Visible);
                    Assert.False(f.FlagOK);
                    f.Close();
                });
                Field<SimpleButton>(v, "simpleAdd").PerformClick();
                Assert.Contains("Задайте Номер Контракта!", h.Messages);
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_Dogovor"));
            }
        });
    }

    [Fact]
    public void EditingAContractSavesItsFieldsAndViewOpensItsDocuments()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Dogovor dog = Contract("7", 2024, Kontragent("ИП Иванов"));
                formView_Dogovors v = OpenContracts(h);
                Focus(v, dog.Oid);
                h.OnDialog<formEdit_Dogovor>(f =>
                {
                    // The editor shows both execution documents made by `Contract`.
                    Assert.Equal(2, Field<GridView>(f, "gridView1").DataRowCount);
                    Field<TextEdit>(f, "tNumber").Text = "7-А";
                    Field<TextEdit>(f, "tSumDog").EditValue = 1500.0;
                    Field<SimpleButton>(f, "bSave").PerformClick();
                });
                // barBtnEdit opens the editor on the focused contract, so `Focus` has to come
                // first.
                Field<BarButtonItem>(v, "barBtnEdit").PerformClick();
                Assert.Equal("7-А", Cell(h, "SELECT Number FROM set_Dogovor WHERE Oid=@p0", dog.Oid));
                Assert.Equal(1500.0, Cell(h, "SELECT SumDog FROM set_Dogovor WHERE Oid=@p0", dog.Oid));
                // Saving is expected to mark the linked purchase with fl_dog.
                Assert.Equal(true, Cell(h, "SELECT fl_dog FROM set_Zakupka WHERE Dogovor=@p0", dog.Oid));
            }
        });
    }

    [Fact]
    public void DeletingAContractAsksFirstThenRemovesItAndItsDocuments()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Dogovor dog = Contract("9", 2024, Kontragent("ООО Лютик"));
                formView_Dogovors v = OpenContracts(h);
                Focus(v, dog.Oid);
                // Handlers match by part of the text and are used once. Answering No must leave
                // the contract in place: count 1.
                h.OnMessage("Действительно удалить Контракт", DialogResult.No);
                Field<SimpleButton>(v, "simpleDelete").PerformClick();
                Assert.Equal(1L, Cell(h, "SELECT count(*) FROM set_Dogovor"));

                Focus(v, dog.Oid);
                h.OnMessage("Действительно удалить Контракт", DialogResult.Yes);
                // A Yes delete asks a second question about the purchase. Each question needs its
                // own handler, otherwise the default answer would be given.
                h.OnMessage("Контракт создан на закупку", DialogResult.Yes);
                Field<SimpleButton>(v, "simpleDelete").PerformClick();
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_Dogovor"));
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_DogovorIsp"));
                // Deleting is expected to remove the contract, its two documents and the
                // purchase's link to it.
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_Zakupka WHERE Dogovor IS NOT NULL"));
                Assert.Equal(0, Grid(v).DataRowCount);
            }
        });
    }

    [Fact]
    public void DeletingAnExecutionDocumentTakesItsSumOffTheContract()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Dogovor dog = Contract("11", 2024, Kontragent("ООО Клевер"));
                formView_Dogovors v = OpenContracts(h);
                // bSumCalc recomputes the totals from the documents: 300 from ПП-1 into sum_pl and
                // 200 from АКТ-1 into sum_f.
                Field<SimpleButton>(v, "bSumCalc").PerformClick();
                Assert.Equal(300.0, Cell(h, "SELECT sum_pl FROM set_Dogovor"));
                Assert.Equal(200.0, Cell(h, "SELECT sum_f FROM set_Dogovor"));

                Focus(v, dog.Oid);
                GridView docs = Grid(v, "gridView4");
                docs.FocusedRowHandle = docs.LocateByValue("number", "АКТ-1");
                // The view's popup handler is run as a right click on the document row would raise
                // it, with gridView4 as sender, before delDoc is clicked.
                Call(v, "gridView3_PopupMenuShowing", docs, new PopupMenuShowingEventArgs(GridMenuType.Row));
                h.OnMessage("Действительно удалить Документ", DialogResult.Yes);
                Field<BarButtonItem>(v, "delDoc").PerformClick();
                // Deleting АКТ-1 takes its 200 off sum_f: 200 - 200 = 0. ПП-1 remains, so one
                // document is left.
                Assert.Equal(0.0, Cell(h, "SELECT sum_f FROM set_Dogovor"));
                Assert.Equal(1L, Cell(h, "SELECT count(*) FROM set_DogovorIsp"));
            }
        });
    }

    [Fact]
    public void FindAndFilterNarrowTheList()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Kontragent k = Kontragent("ООО Вектор");
                Contract("21", 2024, k);
                Contract("22", 2024, k);
                formView_Dogovors v = OpenContracts(h);
                Assert.Equal(2, Grid(v).DataRowCount);
                Field<CheckButton>(v, "chFilter").PerformClick();
                Assert.True(Grid(v).OptionsView.ShowAutoFilterRow);
                Field<CheckButton>(v, "chFind").PerformClick();
                // `Single` requires the find box to be the only `TextBox` inside gridControl1.
                TextBox find = Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1").Controls.OfType<TextBox>().Single();
                Assert.True(find.Visible);
                // Of "Контракт 21" and "Контракт 22", only the second holds the typed text.
                find.Text = "Контракт 22";
                Assert.Equal(1, Grid(v).DataRowCount);
            }
        });
    }

    [Fact]
    public void FilterRowKeepsTheContractsWhoseNumberBeginsWithItsText()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Kontragent k = Kontragent("ООО Сигма");
                // The numbers 101, 102 and 201 separate a starts-with filter from a contains
                // filter.
                foreach (string n in new[] { "101", "102", "201" }) Contract(n, 2024, k);
                formView_Dogovors v = OpenContracts(h);
                Field<CheckButton>(v, "chFilter").PerformClick();
                Application.DoEvents();
                var gc = Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1");
                Panel row = Field<Panel>(gc, "FilterRow");
                Assert.True(row.Visible);
                // The filter row holds one control per column, in column order, so the cell under
                // "Номер" is found by that column's index. Typing "2" keeps only "201": "102"
                // contains a 2 but does not begin with it.
                row.Controls[Field<DataGridView>(gc, "Grid").Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Номер").Index].Text = "2";
                Assert.Equal(1, Grid(v).DataRowCount);
                Assert.Equal("201", Grid(v).GetRowCellValue(0, "Number"));
                // Unticking the filter is expected to drop its text, bringing back all 3 rows.
                Field<CheckButton>(v, "chFilter").PerformClick();
                Assert.Equal(3, Grid(v).DataRowCount);
            }
        });
    }

    [Fact]
    public void GoesFromAContractToItsCounterpartyAndToItsPurchase()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Kontragent k = Kontragent("ООО Горизонт");
                set_Dogovor dog = Contract("31", 2024, k);
                formView_Dogovors v = OpenContracts(h);
                Focus(v, dog.Oid);
                Field<BarButtonItem>(v, "barBtnKontragent").PerformClick();
                var kv = h.View<formView_Kontragents>();
                Application.DoEvents();
                // barBtnKontragent opens the counterparty list with the contract's counterparty as
                // the focused row.
                Assert.Equal(k.Oid, Grid(kv).GetRowCellValue(Grid(kv).FocusedRowHandle, "Oid"));

                // Clicking "Контракты" again must leave exactly one contracts view open, or `View`
                // throws.
                v = OpenContracts(h);
                Focus(v, dog.Oid);
                Field<BarButtonItem>(v, "barBtnZakupka").PerformClick();
                var zv = h.View<formView_Zakupki>();
                // barBtnZakupka opens the purchases view with `_focusId` set to the contract's
                // purchase.
                Assert.Equal(dog.Zakupka.Oid, zv._focusId);
            }
        });
    }

    [Fact]
    public void PrintsTheExecutionReportWithTheContractsValues()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // The organisation card as its editor saves it (every text field set).
                Save(s =>
                {
                    set_Org o = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                    o.INN = "3900000001"; o.KPP = "390001001"; o.PPO = "Городской округ"; o.AdresU = "г. Калининград"; o.Phone = "";
                    o.AdresE = ""; o.OKPO = ""; o.OKTMO = ""; o.IKO = "";
                    return o;
                });
                set_Dogovor dog = Contract("41/2", 2024, Kontragent("ООО Полюс"));
                formView_Dogovors v = OpenContracts(h);
                Focus(v, dog.Oid);
                Field<BarButtonItem>(v, "bPrintOtchet").PerformClick();
                // The "/" in "41/2" shows as "%" in the report's file name. Exactly one file in
                // out must begin with that name followed by a space.
                string file = Directory.GetFiles(Path.Combine(h.BaseDir, "out"), "Отчет об исполнении контракта № 41%2 *").Single();
                string text = File.ReadAllText(file);
                // Each value comes from records made above: NumReestr, the purchase name, the
                // counterparty's full name and INN, both documents, and the contract date.
                foreach (string value in new[] { "R-41/2", "Поставка бумаги", "ООО Полюс полное", "7701000001", "Платежное поручение № ПП-1", "Акт № АКТ-1", "15.03.2024" })
                    Assert.Contains(value, text);
            }
        });
    }

    [Fact]
    public void ImportSourceIsKeptAndAMissingKristaFolderIsReported()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                formView_Dogovors v = OpenContracts(h);
                // Index 1 of cbImport is expected to store "krista" as the import source in the
                // app parameters.
                Field<ComboBoxEdit>(v, "cbImport").SelectedIndex = 1;
                Assert.Equal("krista", SOLRILIAGlobal.oApp.AppParam.ImportDog);
                // The folder "нет" is never created, so the import has to report that the path is
                // not found.
                SOLRILIAGlobal.oApp.AppParam.KristaDir = Path.Combine(h.BaseDir, "нет");
                Field<SimpleButton>(v, "bImport").PerformClick();
                Assert.Contains(h.Messages, m => m.StartsWith("Путь к директории с базой данных не найден."));
            }
        });
    }

    [Fact]
    public void CounterpartyIsAddedEditedAndDeleted()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                var kv = OpenKontragents(h);
                h.OnDialog<formEdit_Kontragent>(f =>
                {
                    Field<TextEdit>(f, "txtName").Text = "ООО Новый";
                    Field<TextEdit>(f, "txtINN").Text = "5000000001";
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                });
                Field<SimpleButton>(kv, "simpleAdd").PerformClick();
                Assert.Equal("5000000001", Cell(h, "SELECT INN FROM set_Kontragent WHERE Name='ООО Новый'"));

                h.OnDialog<formEdit_Kontragent>(f =>
                {
                    Field<TextEdit>(f, "txtName").Text = "ООО Новый-2";
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                });
                // simpleEdit acts on the focused row. The new counterparty is the list's only row,
                // so no `Focus` is needed.
                Field<SimpleButton>(kv, "simpleEdit").PerformClick();
                Assert.Equal(1L, Cell(h, "SELECT count(*) FROM set_Kontragent WHERE Name='ООО Новый-2'"));

                h.OnMessage("Действительно удалить Контрагента", DialogResult.Yes);
                Field<SimpleButton>(kv, "simpleDelete").PerformClick();
                // The Yes answer deletes the only counterparty, leaving 0.
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_Kontragent"));
            }
        });
    }

    [Fact]
    public void CounterpartyContractsAreCreatedViewedAndDeletedAndSelectAllTicksEveryRow()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                set_Kontragent k = Kontragent("ООО Звезда");
                // A second counterparty makes the select-all check below cover more than one row.
                Kontragent("ООО Луна");
                var kv = OpenKontragents(h);
                Focus(kv, k.Oid);
                h.OnDialog<formEdit_Dogovor>(f =>
                {
                    Assert.Equal("ООО Звезда", Field<ButtonEdit>(f, "bKontragent").Text);
                    Field<TextEdit>(f, "tName").Text = "Охрана";
                    Field<TextEdit>(f, "tNumber").Text = "55";
                    Field<SimpleButton>(f, "bSave").PerformClick();
                });
                // barBtnAddDog opens the editor with the focused counterparty already filled in.
                Field<BarButtonItem>(kv, "barBtnAddDog").PerformClick();
                Assert.Equal("55", Grid(kv, "gridView2").GetRowCellValue(0, "Number"));

                h.OnMessage("Действительно удалить Контрагента", DialogResult.Yes);
                Field<SimpleButton>(kv, "simpleDelete").PerformClick();
                // The delete is confirmed with Yes, but a counterparty with contracts is refused.
                // That refusal message is answered by the default OK.
                Assert.Contains(h.Messages, m => m.StartsWith("С Контрагентом заключены контракты."));

                Focus(kv, k.Oid);
                Grid(kv, "gridView2").FocusedRowHandle = 0;
                // From here on every message box without its own handler is answered Yes, so
                // whatever barBtnDelDog asks is confirmed.
                h.AnswerOthers(DialogResult.Yes);
                Field<BarButtonItem>(kv, "barBtnDelDog").PerformClick();
                Assert.Equal(0L, Cell(h, "SELECT count(*) FROM set_Dogovor"));

                Field<CheckButton>(kv, "cbSelect").PerformClick();
                var rows = (System.Data.DataTable)Field<DevExpress.XtraGrid.GridControl>(kv, "gridControl1").DataSource;
                // cbSelect is expected to tick Column2 in every row of the list's table, both
                // counterparties included.
                Assert.True(rows.Rows.Cast<System.Data.DataRow>().All(r => Convert.ToBoolean(r["Column2"])));
            }
        });
    }
}
