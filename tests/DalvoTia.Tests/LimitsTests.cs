/*
 * Drives the application's forms through AppHarness, the way a user would, and checks the database
 * and printed reports they produce. The covered areas are spending limits, the plan and
 * plan-schedule totals built from imported control99 extracts, final positions and notices.
 * Helpers build XML extracts around one organisation (Inn, Iku) and the current year Y, zip them
 * and feed the zip to the limits view's import. Other helpers open a calculation dialog, inspect
 * its grid and collect the report file it prints. Each fact starts a fresh harness, so no records
 * carry over from one fact to the next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static AppHarness;

// Limits (formView_Limits, formEdit_Limit, form_LimitsCalc), final positions (formView_ItogPZ/PG) and notices as Form1 opens them.
public class LimitsTests
{

    // A budget code whose parts are valid from the beginning of time to its end.
    static set_KodRas Kod(string ved, string rasd, string csr, string vid)
    {
        // Every part spans DateTime.MinValue to MaxValue, so the code passes any date-validity
        // filter for whatever year a fact uses; callers mostly keep only its Oid.
        DateTime b = DateTime.MinValue, e = DateTime.MaxValue;
        return Save(s => new set_KodRas(s)
        {
            ved = new set_GRBS(s) { Kod = ved, begin_date = b, end_date = e }, rasd = new set_FKR(s) { Kod = rasd, begin_date = b, end_date = e },
            csr = new set_KCSR(s) { Kod = csr, begin_date = b, end_date = e }, vid = new set_KVR(s) { Kod = vid, begin_date = b, end_date = e },
            begin_date = b, end_date = e
        });
    }

    // Runs act on the dialog T once it shows, outside the harness's check, so act may open further dialogs.

    static void Pick(form_AnySpr f, int oid)
    {
        // Selection is by Oid rather than row position, because the reference book's row order is
        // not fixed.
        GridView v = Field<GridView>(f, "gridView1");
        for (int i = 0; i < v.DataRowCount; i++)
            if (((XPObject)v.GetRow(i)).Oid == oid) v.FocusedRowHandle = i;
        // If no row carries oid, the focus stays where it was and whatever row is focused gets
        // selected.
        Press(f, "bSelect_Click");
    }

    /// <summary>
    /// Extracts, limits and contracts are all stamped with the current year, so the app's
    /// year-based filters match them without any date setup.
    /// </summary>
    static readonly int Y = DateTime.Today.Year;
    /// <summary>
    /// Customer writes these values into set_Org, and every extract carries the same INN as its
    /// customer, so imported records attach to that organisation.
    /// </summary>
    const string Inn = "7701234567", Iku = "37701234567770101001";

    // An IKZ of the organisation: plan number, plan-schedule number, OKPD2 and expense type.
    static string Ikz(string pz, string pg, string vr = "244") { return (Y % 100).ToString("00") + Iku + pz + pg + "0000" + vr; }

    // The organisation's INN and account, and the right to import control objects.
    static void Customer(AppHarness h)
    {
        // This writes straight into the SQLite file, without going through XPO, so it must run
        // before the views that read the organisation are opened.
        Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0, IKO=@p1, LSch='03123456789', Name='Школа'; UPDATE set_User SET FlControl=1", Inn, Iku);
    }

    /// <summary>
    /// Ikz lays out two year digits, Iku (20 chars), pz (4), pg (3), "0000" and vr (3), so
    /// Substring(22, 7) is pz+pg; for Ikz("0001","001") the positionNumber is "0001001". sums must
    /// hold four values separated by ';' (current, first, second, subsequent year), or v[3] throws.
    /// </summary>
    static string Position(string ikz, string sums, string extra = "")
    {
        string[] v = sums.Split(';');
        return "<position><IKZ>" + ikz + "</IKZ><positionNumber>" + ikz.Substring(22, 7) + "</positionNumber><financeInfo><currentYear>" + v[0] + "</currentYear><firstYear>" + v[1]
            + "</firstYear><secondYear>" + v[2] + "</secondYear><subsecYears>" + v[3] + "</subsecYears></financeInfo>" + extra + "</position>";
    }

    // A control99 extract of the plan (PurchasePlan, planYear) or the plan-schedule (TenderPlan2017, year).
    static string Extract(string root, string yearTag, string positions, string special)
    {
        // The year Y goes into the planNumber, the year tag and both dates, so the importer files
        // the plan under the current year; special holds specialPurchase elements.
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><export><" + root + "><planNumber>2" + Y + "0001</planNumber><versionNumber>1</versionNumber><editionNumber>1</editionNumber><id>5</id>"
            + "<customerInfo><INN>" + Inn + "</INN></customerInfo><commonInfo><" + yearTag + ">" + Y + "</" + yearTag + "><confirmDate>" + Y + "-02-01</confirmDate><controlDirectionDate>" + Y
            + "-02-03</controlDirectionDate></commonInfo><positions>" + positions + "</positions><specialPurchases>" + special + "</specialPurchases></" + root + "></export>";
    }

    static string Notice(string number, string ikz, string price)
    {
        // Only the lot's single customerRequirement holds the INN, the IKZ and maxPrice; the
        // importer keys the notice by purchaseNumber, which the grid then shows as num_reestr_zak.
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><export><control99NotificationExtract><purchaseNumber>" + number + "</purchaseNumber><versionNumber>1</versionNumber>"
            + "<editionNumber>1</editionNumber><id>7</id><commonInfo><docPublishDate>" + Y + "-03-01</docPublishDate><controlDirectionDate>" + Y + "-03-01</controlDirectionDate>"
            + "<placingWay><code>EA44</code></placingWay></commonInfo><notificationLots><lot><lotNumber>1</lotNumber><customerRequirements><customerRequirement><customer><INN>" + Inn
            + "</INN></customer><maxPrice>" + price + "</maxPrice><IKZ>" + ikz + "</IKZ></customerRequirement></customerRequirements></lot></notificationLots></control99NotificationExtract></export>";
    }

    static string Contract(string number, string ikz, string price)
    {
        // The importer stores regNum as "R"+number and the contract's price becomes SumDog; the
        // IKZ links it to the plan position bearing the same IKZ.
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><export><control99ContractExtract><documentType>contract</documentType><customerInfo><INN>" + Inn + "</INN></customerInfo>"
            + "<number>" + number + "</number><regNum>R" + number + "</regNum><versionNumber>1</versionNumber><editionNumber>1</editionNumber><id>9</id><commonInfo><IKZ>" + ikz
            + "</IKZ><controlObjectType><contractInfo>true</contractInfo></controlObjectType><controlDirectionDate>" + Y + "-04-01</controlDirectionDate><signDate>" + Y
            + "-04-01</signDate><priceInfo><price>" + price + "</price></priceInfo></commonInfo></control99ContractExtract></export>";
    }

    static string Zip(AppHarness h, params string[] xmls)
    {
        // The zip always gets the same name in BaseDir, so each call overwrites the previous
        // archive; entries are named file0.xml, file1.xml, … in argument order.
        string file = System.IO.Path.Combine(h.BaseDir, "control99.zip");
        using (var zip = new Ionic.Zip.ZipFile())
        {
            for (int i = 0; i < xmls.Length; i++) zip.AddEntry("file" + i + ".xml", xmls[i]);
            zip.Save(file);
        }
        return file;
    }

    // Chooses the import source as a user does and presses "Импорт" with the zip picked in the file dialog.
    static void ImportZip(AppHarness h, formView_Limits v, string zip)
    {
        ComboBoxEdit cb = Field<ComboBoxEdit>(v, "cbImport");
        // The source is found by its caption; if no item matches, FindIndex gives -1 and nothing
        // ends up selected.
        cb.SelectedIndex = cb.Properties.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Импорт объектов контроля из файла");
        // The file dialog's answer must be queued before the button is pressed, because the dialog
        // opens inside the click; a null zip stands for a cancelled choice.
        OnFileDialog(zip);
        Press(v, "bImport_Click");
        // The import runs in a background worker, so its records and messages exist only once
        // WaitWorker returns.
        h.WaitWorker();
    }

    // The plan and plan-schedule of the year (and more extracts), imported from a zip as the limits view does.
    static void ImportPlans(AppHarness h, formView_Limits v, params string[] more)
    {
        // The plan holds one position with plan-schedule digits "000" and 1000.50 for the current
        // year. The plan-schedule holds position "001" with 900.25 and maxPrice 1100, plus a
        // special purchase of 300. The plan-schedule's current-year total is therefore 900.25 +
        // 300 = 1200.25.
        string pz = Extract("control99PurchasePlanExtract", "planYear", Position(Ikz("0001", "000"), "1000.50;200;0;0"), "");
        string pg = Extract("control99TenderPlan2017Extract", "year", Position(Ikz("0001", "001"), "900.25;200;0;0", "<maxPrice>1100</maxPrice>"),
            "<specialPurchase><IKZ>" + Ikz("0002", "002", "244") + "</IKZ><positionNumber>2</positionNumber><yearFinances>300</yearFinances></specialPurchase>");
        ImportZip(h, v, Zip(h, new[] { pz, pg }.Concat(more).ToArray()));
    }

    // The row of the calculation grid whose column col holds value.
    static int GridRow(form_LimitsCalc f, string col, string value)
    {
        GridView g = Field<GridView>(f, "gridView1");
        // Single throws when no row or several rows hold value, so each caller's key must be
        // unique in the grid.
        return Enumerable.Range(0, g.DataRowCount).Single(i => (string)g.GetRowCellValue(i, col) == value);
    }

    /// <summary>
    /// The cast assumes the column holds a double; a null or otherwise typed cell throws
    /// InvalidCastException.
    /// </summary>
    static double Cell(form_LimitsCalc f, int row, string col) { return (double)Field<GridView>(f, "gridView1").GetRowCellValue(row, col); }

    // Runs check on the calculation the button opens, prints it and returns the report's text.
    static string Calc(AppHarness h, Form view, string button, Action<form_LimitsCalc> check, bool print = true)
    {
        // The directory listing taken beforehand lets the new report be found as the one file that
        // appeared during this call.
        string[] before = System.IO.Directory.GetFiles(System.IO.Path.Combine(h.BaseDir, "out"));
        Exception error = null;
        // The handler runs while the dialog is modal inside Press. It waits up to 10 for the grid
        // to get its DataSource, then runs check and prints. An exception is stored instead of
        // thrown, and finally closes the form, so Press can return even after a failed assertion.
        h.OnDialog<form_LimitsCalc>(f => { try { Pump(() => Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource != null, 10); check(f); if (print) Press(f, "bPrint_Click"); } catch (Exception e) { error = e; } finally { f.Close(); } });
        Press(view, button);
        // The stored exception is rethrown here, on the caller's stack, once the modal dialog has
        // closed.
        if (error != null) throw error;
        if (!print) return null;
        // Single fails when printing wrote no file or several files.
        string file = System.IO.Directory.GetFiles(System.IO.Path.Combine(h.BaseDir, "out")).Except(before).Single();
        return System.IO.File.ReadAllText(file);
    }

    /// <summary>
    /// Sums are formatted with the Russian culture's group and decimal separators, the form the
    /// reports are expected to contain.
    /// </summary>
    static string N2(double v) { return v.ToString("N2", new System.Globalization.CultureInfo("ru-RU")); }

    // Fills the final position's editor as a user does: year, code picked in the reference book, sums.
    static void FillItog(AppHarness h, formEdit_ItogPG f, int kod, double sum)
    {
        // The year is set before the code is picked, because the picker is opened only after it.
        Field<TextEdit>(f, "tYear").Text = Y.ToString();
        // The reference-book handler has to be registered before bKodRas_Click opens the picker
        // modally.
        h.OnDialog<form_AnySpr>(spr => Pick(spr, kod));
        Press(f, "bKodRas_Click");
        Field<TextEdit>(f, "tSumma").EditValue = sum;
        Press(f, "btnSave_Click");
        // When saving is refused (for example on a sum mismatch), the editor stays open; closing
        // it lets the modal Press in the caller return.
        if (f.Visible) f.Close();
    }

    /// <summary>
    /// A failed check lists every captured message, one per line.
    /// </summary>
    static void NoMessages(AppHarness h) { Assert.True(h.Messages.Count == 0, string.Join("\n", h.Messages)); }

    [Fact]
    public void EachViewOpensFromItsRibbonItem()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // Each caption is clicked as a ribbon item, and View<T> expects a view of that
                // type to be open afterwards.
                h.Click("План по расходам"); h.View<formView_Limits>();
                h.Click("Итоговые позиции к планам закупок"); h.View<formView_ItogPZ>();
                h.Click("Итоговые позиции к планам-графикам"); h.View<formView_ItogPG>();
                h.Click("Извещения"); h.View<formView_Notification>();
                NoMessages(h);
            }
        });
    }

    [Fact]
    public void LimitIsAddedWithTheCodePickerEditedAndDeleted()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                int kod = Kod("901", "0113", "0100000000", "244").Oid;
                h.Click("План по расходам");
                var v = h.View<formView_Limits>();
                // The code picker's handler is registered inside the editor's handler, so it
                // applies only once the editor is showing.
                h.OnDialog<formEdit_Limit>(f =>
                {
                    h.OnDialog<form_AnySpr>(spr => Pick(spr, kod));
                    Press(f, "bKodRas_Click");
                    Field<TextEdit>(f, "tYear").Text = "2024";
                    Field<TextEdit>(f, "tSumma").EditValue = 1500.0;
                    Press(f, "btnSave_Click");
                });
                Press(v, "simpleAdd_Click");
                NoMessages(h);
                // The limit is looked up by year and code, which proves the picked code was
                // stored, not just displayed.
                Assert.Equal(1500.0, h.Scalar("SELECT Summ FROM set_Limit WHERE Year=2024 AND Kod=@p0", kod));
                GridView g = Field<GridView>(v, "gridView1");
                // After saving, the new limit is the focused row, so its Oid and the csr part of
                // its code are read from there.
                int id = Convert.ToInt32(g.GetRowCellValue(g.FocusedRowHandle, "Oid"));
                Assert.Equal("0100000000", g.GetRowCellValue(g.FocusedRowHandle, "Kod.csr.Kod"));

                h.OnDialog<formEdit_Limit>(f => { Field<TextEdit>(f, "tSumma").EditValue = 2500.0; Press(f, "btnSave_Click"); });
                Press(v, "simpleEdit_Click");
                Assert.Equal(2500.0, h.Scalar("SELECT Summ FROM set_Limit WHERE Oid=@p0", id));

                // The confirmation is answered Yes before deleting; the COUNT of 0 relies on this
                // being the only limit.
                h.OnMessage("Действительно удалить", DialogResult.Yes);
                g.FocusedRowHandle = g.LocateByValue("Oid", id);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Limit"));
            }
        });
    }

    [Fact]
    public void ZipOfControlExtractsIsImportedAndTheUrmReportWritten()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                h.Click("План по расходам");
                // The contract is passed as a third extract in the same zip, to be imported
                // together with both plans.
                ImportPlans(h, h.View<formView_Limits>(), Contract("15", Ikz("0001", "001"), "1050.75"));
                Assert.Contains("Импорт завершен.", h.Messages);
                Assert.Equal(1000.5, h.Scalar("SELECT fin_obes_tek FROM set_PlanZak WHERE fin_god=@p0", Y.ToString()));
                Assert.Equal("001", h.Scalar("SELECT num_in_ikz FROM set_PlanGrafikZak WHERE pl_fin_god=900.25"));
                Assert.Equal(300.0, h.Scalar("SELECT amount FROM set_FinancesPG WHERE ikz=@p0", Ikz("0002", "002")));
                // The contract's SumDog is found through the purchase of the only plan row, which
                // shows the link made by IKZ.
                Assert.Equal(1050.75, h.Scalar("SELECT SumDog FROM set_Dogovor WHERE Number='15' AND Zakupka=(SELECT zakupka FROM set_PlanZak)"));
                // Besides the records, the import writes an ExportURM report into out, which must
                // contain the account, the INN and the expense type 244.
                string report = System.IO.Directory.GetFiles(System.IO.Path.Combine(h.BaseDir, "out"), "ExportURM*").Single();
                string text = System.IO.File.ReadAllText(report);
                Assert.Contains("03123456789", text);
                Assert.Contains(Inn, text);
                Assert.Contains("244", text);
            }
        });
    }

    [Fact]
    public void CalculationsComputeTheirGridsFromTheRecordsAndPrint()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                h.Click("План по расходам");
                var v = h.View<formView_Limits>();
                ImportPlans(h, v);
                set_KodRas kod = Kod("901", "0113", "0100000000", "244");
                // The limit of 5000 uses a code with vid 244. The contract (1150) and the lot
                // (maxPrice 1100) reuse the plan-schedule position's IKZ.
                Save(s => new set_Limit(s) { Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), Kod = s.GetObjectByKey<set_KodRas>(kod.Oid), Year = Y, Summ = 5000 });
                Save(s => new set_Dogovor(s) { Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), year = Y, ikz = Ikz("0001", "001"), SumDog = 1150, Number = "1" });
                Save(s => new set_Lot(s) { org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), notification = new set_Notification(s) { year = Y, num_reestr_zak = "0301300000125000001" }, ikz = Ikz("0001", "001"), maxPrice = 1100 });

                string report = Calc(h, v, "bAllLimits_Click", f =>
                {
                    // The all-zero kbk ending in 244 is the expense-type total: limit 5000, plan
                    // 1000.5, plan-schedule 1200.25, so otkl1 = 5000 − 1200.25 = 3799.75, which
                    // the printed report must show.
                    int r = GridRow(f, "kbk", "00000000000000000244");
                    Assert.Equal(new[] { 5000, 1000.5, 1200.25 }, new[] { Cell(f, r, "limit"), Cell(f, r, "sum_pz"), Cell(f, r, "sum_pg") });
                    Assert.Equal(5000 - 1200.25, Cell(f, r, "otkl1"));
                    Assert.Equal(5000.0, Cell(f, GridRow(f, "kbk", "90101130100000000244"), "limit"));
                    // The trailing space is typed on purpose; the stored vidKU setting is expected
                    // trimmed to "244, 246".
                    Field<TextEdit>(f, "tKU").Text = "244, 246 ";
                    Press(f, "bSave_Click");
                });
                Assert.Equal("244, 246", SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "vidKU"));
                Assert.Contains("Школа", report);
                Assert.Contains(N2(3799.75), report);

                report = Calc(h, v, "bIkz_Click", f =>
                {
                    int r = GridRow(f, "ikz", Ikz("0001", "001"));
                    // For IKZ …0001001, the plan-schedule's 1100 is the maxPrice; notices sum to
                    // 1100 and contracts to 1150, so otkl1 = 1100 − 1150 = −50.
                    Assert.Equal(new[] { 1100, 1100, 1150, -50.0 }, new[] { Cell(f, r, "sum_pg"), Cell(f, r, "sum_izv"), Cell(f, r, "sum_dog"), Cell(f, r, "otkl1") });
                });
                Assert.Contains(Ikz("0001", "001"), report);
                Assert.Contains(N2(-50), report);

                report = Calc(h, v, "bIkzPgPz_Click", f =>
                {
                    int r = GridRow(f, "ikz", Ikz("0001", "000"));
                    // Rows are keyed by the IKZ with "000" as plan-schedule digits: the plan's
                    // 1000.5 against the plan-schedule's 900.25 gives otkl = 100.25.
                    Assert.Equal(new[] { 1000.5, 900.25, 100.25 }, new[] { Cell(f, r, "pz"), Cell(f, r, "pg"), Cell(f, r, "otkl") });
                    // The special purchase imported under …0002002 is expected in the row for
                    // …0002000, flagged as a plan-schedule total.
                    Assert.True((bool)Field<GridView>(f, "gridView1").GetRowCellValue(GridRow(f, "ikz", Ikz("0002", "000")), "itog_pg"));
                });
                Assert.Contains(N2(100.25), report);

                Calc(h, v, "bCalcLimits_Click", f =>
                {
                    int r = GridRow(f, "kbk", "00000000000000000244");
                    // This calculation repeats the 244 totals with otkl = 3799.75; print is false,
                    // so no report file is expected.
                    Assert.Equal(new[] { 5000, 1000.5, 1200.25, 5000 - 1200.25 }, new[] { Cell(f, r, "limit"), Cell(f, r, "sum_pz"), Cell(f, r, "sum_pg"), Cell(f, r, "otkl") });
                }, false);
            }
        });
    }

    [Fact]
    public void FinalPositionsAreAddedEditedCheckedAgainstContractsAndDeleted()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                const string name = "Закупки до 600 т.р. (п.4 ч.1 ст.93)";
                // There are two types with one code and name, for plans (pg false) and
                // plan-schedules (pg true); the contract later matches by that name.
                Save(s => new set_SpecialZak(s) { code = "4", name = name, actual = true, pg = false });
                Save(s => new set_SpecialZak(s) { code = "4", name = name, actual = true, pg = true });
                int kod = Kod("901", "0113", "0100000000", "244").Oid;

                h.Click("Итоговые позиции к планам закупок");
                var pz = h.View<formView_ItogPZ>();
                h.OnDialog<formEdit_ItogPG>(f => FillItog(h, f, kod, 300));
                Press(pz, "simpleAdd_Click");
                NoMessages(h);
                object idPz = h.Scalar("SELECT Oid FROM set_FinancesPZ WHERE amount=300 AND year=@p0", Y);
                Focus(pz, idPz);
                // The editor opens on the focused row, so only the sum has to change before
                // saving.
                h.OnDialog<formEdit_ItogPG>(f => { Field<TextEdit>(f, "tSumma").EditValue = 350.0; Press(f, "btnSave_Click"); });
                Press(pz, "simpleEdit_Click");
                Assert.Equal(350.0, h.Scalar("SELECT amount FROM set_FinancesPZ WHERE Oid=@p0", idPz));

                h.Click("Итоговые позиции к планам-графикам");
                var pg = h.View<formView_ItogPG>();
                h.OnDialog<formEdit_ItogPG>(f => FillItog(h, f, kod, 300));
                Press(pg, "simpleAdd_Click");
                // A plan-schedule total of 300 does not match the plan's 350 for the same code and
                // year, so saving is refused with this message.
                Assert.Contains("Сумма в плане-графике не совпадает с суммой на текущий год в плане закупок!", h.Messages);
                h.OnDialog<formEdit_ItogPG>(f => FillItog(h, f, kod, 350));
                Press(pg, "simpleAdd_Click");
                // Once the sums agree, the saved plan-schedule total is linked to the plan total
                // through finPZ.
                object idPg = h.Scalar("SELECT Oid FROM set_FinancesPG WHERE finPZ=@p0", idPz);
                Assert.Equal(350.0, h.Scalar("SELECT amount FROM set_FinancesPG WHERE Oid=@p0", idPg));

                Focus(pg, idPg);
                GridView g = Field<GridView>(pg, "gridView1");
                Assert.Equal("В разработке", g.GetRowCellValue(g.FocusedRowHandle, "Column9"));
                string opened = "";
                h.OnDialog<formEdit_StatusDoc>(f => { opened += "status "; f.Close(); });
                // Each bar button opens its own modal dialog; the order of the captured text shows
                // that status opened before justification.
                Field<DevExpress.XtraBars.BarButtonItem>(pg, "barStatusDoc").PerformClick();
                h.OnDialog<formEdit_ObosnovaniePG>(f => { opened += "justification"; f.Close(); });
                Field<DevExpress.XtraBars.BarButtonItem>(pg, "bObosPG").PerformClick();
                Assert.Equal("status justification", opened);

                Save(s => new set_Dogovor(s) { Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), year = Y, itogpg = name, SumDog = 400, Number = "2" });
                Focus(pg, idPg);
                Calc(h, pg, "bCalcLimits_Click", f =>
                {
                    int r = GridRow(f, "name", name);
                    // The contract matches the final position by name: 350 in the plan-schedule
                    // against 400 in the contract gives otkl = −50.
                    Assert.Equal(new[] { 350, 400, -50.0 }, new[] { Cell(f, r, "sum_pg"), Cell(f, r, "sum_dog"), Cell(f, r, "otkl") });
                }, false);

                h.OnMessage("Действительно удалить", DialogResult.Yes);
                // The plan-schedule total is deleted first, and the plan total only after it.
                Press(pg, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_FinancesPG"));
                h.Click("Итоговые позиции к планам закупок");
                pz = h.View<formView_ItogPZ>();
                Focus(pz, idPz);
                h.OnMessage("Действительно удалить", DialogResult.Yes);
                Press(pz, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_FinancesPZ"));
            }
        });
    }

    [Fact]
    public void Merged2017PlanScheduleJustificationKeepsAMethodWhoseIdIsPartOfAnother()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // two 2017 plan-schedule lines of one type, justified by methods "11" and "1"
                Sql(System.IO.Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), @"INSERT INTO set_SpecialZak(code,name,actual,pg) VALUES('4','Услуги связи',1,1);
                    INSERT INTO set_FinancesPG(org,year,name,type,amount,amount1,amount2,amount3,num_izm,num_edit)
                      VALUES(1,2017,'Связь',(SELECT MAX(Oid) FROM set_SpecialZak),100,0,0,0,0,0), (1,2017,'Связь',(SELECT MAX(Oid) FROM set_SpecialZak),200,0,0,0,0,0);
                    INSERT INTO set_ObosPG(org,year,methods,finPG,str_finPG) SELECT 1,2017,CASE amount WHEN 100 THEN '11' ELSE '1' END,Oid,'' FROM set_FinancesPG ORDER BY Oid;
                    UPDATE set_FinancesPG SET obosnovanie=(SELECT o.Oid FROM set_ObosPG o WHERE o.finPG=set_FinancesPG.Oid);");
                h.Click("Итоговые позиции к планам-графикам"); h.View<formView_ItogPG>();
                // Opening the view merges the two lines of one name and type.
                // GROUP_CONCAT(DISTINCT) then yields one value, "11;1;", so every linked
                // justification carries both methods, and "1" is kept although it is a part of
                // "11".
                Assert.Equal("11;1;", h.Scalar("SELECT GROUP_CONCAT(DISTINCT o.methods) FROM set_FinancesPG f JOIN set_ObosPG o ON o.Oid=f.obosnovanie"));
            }
        });
    }

    [Fact]
    public void ZipWithoutControlExtractsImportsNothingWritesAnEmptyReportAndACancelledChoiceIsReported()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                h.Click("План по расходам");
                var v = h.View<formView_Limits>();
                // The root purchasePlan is not one of the control99 extract roots, so the import
                // finishes without creating any record.
                ImportZip(h, v, Zip(h, "<?xml version=\"1.0\"?><export><purchasePlan><planNumber>1</planNumber></purchasePlan></export>"));
                Assert.Contains("Импорт завершен.", h.Messages);
                string report = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(System.IO.Path.Combine(h.BaseDir, "out"), "ExportURM*").Single());
                Assert.Contains("Лицевой счет", report);
                // The report still gets its "Лицевой счет" header, but no line starts with "6"
                // followed by a tab.
                Assert.DoesNotContain("\n6\t", report);
                Assert.Equal(0L, h.Scalar("SELECT (SELECT COUNT(*) FROM set_PlanZak) + (SELECT COUNT(*) FROM set_PlanGrafikZak) + (SELECT COUNT(*) FROM set_Notification) + (SELECT COUNT(*) FROM set_Dogovor)"));
                // Passing null answers the file dialog as cancelled.
                ImportZip(h, v, null);
                Assert.Contains("Не выбран файл для загрузки!", h.Messages);
            }
        });
    }

    [Fact]
    public void NoticesAreListedDeletedAndAllSelectedDeleted()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                h.Click("План по расходам");
                // Three notices are imported for IKZs …0001001, …0003001 and …0004001 with prices
                // 1100.50, 70 and 80.
                ImportZip(h, h.View<formView_Limits>(), Zip(h, Notice("0301300000126000001", Ikz("0001", "001"), "1100.50"),
                    Notice("0301300000126000002", Ikz("0003", "001"), "70"), Notice("0301300000126000003", Ikz("0004", "001"), "80")));
                h.Click("Извещения");
                var v = h.View<formView_Notification>();
                GridView g = Field<GridView>(v, "gridView1");
                Assert.Equal(3, g.DataRowCount);
                int r = g.LocateByValue("num_reestr_zak", "0301300000126000001");
                Assert.Equal(1100.5, g.GetRowCellValue(r, "Column8"));
                Assert.Equal(Ikz("0001", "001"), g.GetRowCellValue(r, "Column6"));

                g.FocusedRowHandle = r;
                h.OnMessage("Действительно удалить?", DialogResult.Yes);
                Press(v, "simpleDelete_Click");
                Assert.Equal(2L, h.Scalar("SELECT COUNT(*) FROM set_Notification"));

                g.FocusedRowHandle = g.LocateByValue("num_reestr_zak", "0301300000126000002");
                // With cbSelect checked, delete asks a second question about the selected
                // positions; both are answered Yes, and the remaining notices and their lots go.
                Field<CheckButton>(v, "cbSelect").Checked = true;
                h.OnMessage("Действительно удалить?", DialogResult.Yes);
                h.OnMessage("выбранные позиции", DialogResult.Yes);
                Press(v, "simpleDelete_Click");
                Assert.Equal(0L, h.Scalar("SELECT (SELECT COUNT(*) FROM set_Notification) + (SELECT COUNT(*) FROM set_Lot)"));
                // The grid is expected to refresh to empty without the view being reopened.
                Assert.Equal(0, g.DataRowCount);
            }
        });
    }

    [Fact]
    public void ContractsOfTheIkzStatementAreAddedEditedAndDeleted()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Customer(h);
                Save(s => new set_Dogovor(s) { Org = SOLRILIAGlobal.oXpo.GetOrgBySession(s), year = Y, ikz = Ikz("0001", "001"), SumDog = 100, Number = "1" });
                string ikz = Ikz("0005", "001");
                h.Click("План по расходам");
                // With print false, the contract editing all happens inside the open IKZ
                // statement, and the grid must reflect each change.
                Calc(h, h.View<formView_Limits>(), "bIkz_Click", f =>
                {
                    GridView g = Field<GridView>(f, "gridView1");
                    g.FocusedRowHandle = GridRow(f, "ikz", Ikz("0001", "001"));
                    // The new contract gets an IKZ not yet in the grid, so it is expected to
                    // appear as its own row.
                    h.OnDialog<formEdit_Dogovor_2>(d => { Field<TextEdit>(d, "tIKZ").Text = ikz; Field<TextEdit>(d, "tSumDog").EditValue = 500.0; Press(d, "bSave_Click"); });
                    Press(f, "bAddDog_Click");
                    g.FocusedRowHandle = GridRow(f, "ikz", ikz);
                    Assert.Equal(500.0, Cell(f, g.FocusedRowHandle, "sum_dog"));

                    h.OnDialog<formEdit_Dogovor_2>(d => { Field<TextEdit>(d, "tSumDog").EditValue = 600.0; Press(d, "bSave_Click"); });
                    Press(f, "bEditDog_Click");
                    // The row is located again after saving, because its handle can change when
                    // the grid reloads.
                    g.FocusedRowHandle = GridRow(f, "ikz", ikz);
                    Assert.Equal(600.0, Cell(f, g.FocusedRowHandle, "sum_dog"));

                    h.OnMessage("Действительно удалить контракт?", DialogResult.Yes);
                    Press(f, "bDelDog_Click");
                    Assert.Contains("Контракт удалён!", h.Messages);
                    // Only the row of the contract saved beforehand is left.
                    Assert.Equal(1, g.DataRowCount);
                }, false);
                Assert.Equal(0L, h.Scalar("SELECT COUNT(*) FROM set_Dogovor WHERE ikz=@p0", ikz));
            }
        });
    }
}
