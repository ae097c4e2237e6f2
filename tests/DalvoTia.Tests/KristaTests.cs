/*
 * End-to-end tests of the program's contract and limit imports from a Krista base served by a
 * local Firebird server. Each test builds a fresh AppHarness, logs in and sets our organisation's
 * INN, then creates a throwaway Krista database filled with the shared Schema plus its own rows.
 * It then triggers the import as a user does and checks the SQLite rows the import wrote. The
 * Krista helper must live inside the harness, because it reads the work year and writes the Krista
 * settings of the application object the harness makes. Most tests import twice and expect
 * identical rows, so a repeated import must update rather than duplicate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DalvoTia;
using DevExpress.XtraEditors;
using Xunit;
using static AppHarness;

// Contract and limit imports from a Krista «Бюджет» base on the local Firebird server (SYSDBA/masterkey).
public class KristaTests
{
    /// <summary>
    /// Conf is the server's alias file, which every test run edits through Krista.Edit. Inn is the
    /// INN our organisation gets in set_Org and that ORGANIZATIONS row 5 carries, so the import can
    /// find itself in Krista.
    /// </summary>
    const string Inn = "7701234567", Conf = "/etc/firebird/3.0/databases.conf";

    // The tables and columns the imports read: organisation 5 is ours, 10 the supplier.
    const string Schema = @"
create table agreements(id int, summa numeric(15,2), docnumber varchar(30), agreementdate int, agreementbegindate int, agreementenddate int,
 executer_ref int, client_inn varchar(12), executer_inn varchar(12), accepted int, acceptdate int, purportdoc varchar(100), reestrnumber varchar(30),
 agreementsumma numeric(15,2), agreementfinsumma numeric(15,2), cardadvancepercent numeric(5,2), cardadvance numeric(15,2), rnclientid int, rnyear int, rnnumber int, note varchar(100));
create table EXECUTIONDOCUMENTSCAPTION(id int, docnumber varchar(30), documentdate int, summa numeric(15,2), agreementref int, reestrnumber varchar(30), note varchar(100), accepted int, doctype int, REJECTCLS int);
create table EXECUTIONDOCUMENTSDETAIL(id int, recordindex int, amount numeric(15,3), isdeleted int);
create table ORGANIZATIONS(id int, inn varchar(12), dateclose int, org_type int, name varchar(200), inn20 varchar(12), city varchar(50), shortname varchar(100),
 address varchar(100), phone varchar(30), email varchar(50), dirname varchar(50), bugname varchar(50), countrycode varchar(3), okfs int, okopf varchar(10), okpo varchar(10));
create table FACIALACC_CLS(id int, org_ref int);
create table ORG_ACCOUNTS(id int, org_ref int);
create table kvsr(id int, code varchar(3), name varchar(100));
create table kfsr(id int, name varchar(100));
create table kcsr(id int, code varchar(10), name varchar(100));
create table kvr(id int, code varchar(3), name varchar(100));
create table kesr(id int, name varchar(100));
create table FACIALFINCAPTION(id int, docnumber int, acceptdate int, note varchar(100), reestrnumber varchar(30), destaccount int);
create table FACIALFINDETAIL(id int, SOURCEFACIALACC_CLS int, credit numeric(15,2), recordindex int, createdate int, acceptdate int, sourceexecdoc int,
 sourcekvsr int, sourcekfsr int, sourcekcsr int, sourcekvr int, sourcekesr int);
create table budgetdata(id int, kvsr int, kfsr int, kcsr int, kvr int, kesr int, createdate date, org_ref int, summayear1 numeric(15,2), recordindex int);
create table BUDNOTIFY(id int, dat int, rejectcls int);
insert into ORGANIZATIONS(id, inn, org_type) values (5, '{inn}', 100);
insert into ORGANIZATIONS values (10, '5001000001', null, 30000, 'Общество «Ромашка»', '500101001', 'Химки', 'ООО Ромашка', 'ул. Лесная, 1', '123-45-67', 'r@m.ru', 'Петров П.П.', 'Сидорова С.С.', '643', 16, '12300', '12345678');
insert into kvsr values (1, '901', 'Администрация');
insert into kfsr values (113, 'Другие вопросы');
insert into kcsr values (7, '0100000000', 'Программа');
insert into kvr values (8, '244', 'Закупки');
insert into kvr values (9, '112', 'Выплаты');
insert into kesr values (226, 'Прочие услуги');
";

    // A Krista base as the program names it, KristaDir\Budgetrm<year>.gdb: the server's alias of that name points to
    // KristaDir/Budgetrm<year>.gdb, made here by isql-fb with the schema and rows. The alias goes on Dispose.
    sealed class Krista : IDisposable
    {
        /// <summary>
        /// The exact line appended to Conf; Dispose removes lines equal to it, and the GUID-named
        /// base folder keeps it unique per harness.
        /// </summary>
        readonly string alias;

        /// <summary>
        /// The order matters: the alias must be in Conf before isql-fb creates the database through
        /// it. KristaDir and the local-base flag are set last, so the program looks for the base in
        /// the new folder.
        /// </summary>
        public Krista(AppHarness h, string rows)
        {
            // The file path joins with '/', the real location on disk, while the alias name uses
            // '\', the form the program builds from KristaDir.
            string dir = Path.Combine(h.BaseDir, "krista"), file = dir + "/Budgetrm" + SOLRILIAGlobal.oApp.WorkDate.Year + ".gdb";
            Directory.CreateDirectory(dir);
            // The database server, not this process, creates the file through the localhost
            // connection, so the folder is opened to every user first.
            Run("chmod", "777 " + dir, "");
            alias = dir + "\\Budgetrm" + SOLRILIAGlobal.oApp.WorkDate.Year + ".gdb = " + file;
            Edit(l => l.Concat(new[] { alias }));
            // The alias name before '=' is the database to create; the script's rows go between
            // the schema and the single commit, and the base uses win1251 for its text.
            Run("isql-fb", "-q -user SYSDBA -password masterkey", "set names utf8; create database 'localhost:" + alias.Split('=')[0].Trim()
                + "' default character set win1251;\n" + Schema.Replace("{inn}", Inn) + rows + "\ncommit;\n");
            SOLRILIAGlobal.oApp.AppParam.KristaDir = dir;
            SOLRILIAGlobal.oApp.AppParam.fl_localKristaBase = true;
        }

        /// <summary>
        /// Standard input is closed after writing so the tool sees the end of its script. Standard
        /// error is read to the end before WaitForExit, so a full pipe cannot block both processes.
        /// Any output on it fails the test, even with exit code 0.
        /// </summary>
        static void Run(string exe, string args, string input)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true });
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0 && err == "", exe + ": " + err);
        }

        // Test runs of other processes edit the file too: one at a time, under a lock.
        static void Edit(Func<string[], IEnumerable<string>> edit)
        {
            // The lock file is shared with other processes; a byte-range lock on its first byte
            // serialises the read-modify-write of Conf across them.
            using (var l = File.Open("/tmp/dalvotia-krista.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // Lock throws IOException while another process holds the byte, so this retries
                // every 20 ms until it gets it.
                for (;;) try { l.Lock(0, 1); break; } catch (IOException) { System.Threading.Thread.Sleep(20); }
                File.WriteAllLines(Conf, edit(File.ReadAllLines(Conf)).ToArray());
            }
        }

        /// <summary>
        /// Removes only this instance's alias; the lines of other runs stay in Conf.
        /// </summary>
        public void Dispose() { Edit(l => l.Where(x => x != alias)); }
    }

    /// <summary>
    /// Dates in the Krista tables are yyyymmdd integers, so D(1231) is the last day of the
    /// program's work year.
    /// </summary>
    static int D(int mmdd) { return SOLRILIAGlobal.oApp.WorkDate.Year * 10000 + mmdd; }

    // Chooses «Импорт из Кристы» with no period in the view and presses «Импорт» as a user does.
    static void Import(AppHarness h, XtraForm v)
    {
        // Index 1 of cbImport is the Krista import. Unchecking cPeriod leaves no date range, so
        // every row matching our organisation is considered.
        Field<ComboBoxEdit>(v, "cbImport").SelectedIndex = 1;
        Field<CheckEdit>(v, "cPeriod").Checked = false;
        Field<SimpleButton>(v, "bImport").PerformClick();
        // The import runs on the program's background worker; waiting for it lets the assertions
        // see the finished rows and the «Импорт завершен.» message.
        h.WaitWorker();
    }

    [Fact]
    public void ContractsWithTheirDocumentsAndSupplierAreImportedOnce()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // Matches our organisation to ORGANIZATIONS row 5, whose inn is Inn. Without this
                // the import finds nothing, as the last test shows.
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0", Inn);
                using (new Krista(h, string.Format(@"
insert into agreements values (1, 1000.50, 'К-1', {0}, {0}, {1}, 10, '{2}', '5001000001', 1, {0}, 'Поставка бумаги', 'R-1', 1000.50, 0, 30, 300, 0, 0, 0, 'срочно');
insert into agreements values (2, 77, 'Ч-2', {0}, {0}, {1}, 10, '7700000000', '5001000001', 1, {0}, 'Чужой', '', 77, 0, 0, 0, 0, 0, 0, '');
insert into EXECUTIONDOCUMENTSCAPTION values (100, 'Н-1', {3}, 400, 1, '', 'накладная', 1, 5020, null);
insert into EXECUTIONDOCUMENTSCAPTION values (101, 'Н-2', {3}, 900, 1, '', 'отклонена', 1, 5020, 3);
insert into EXECUTIONDOCUMENTSDETAIL values (1, 100, 3, 0);
insert into EXECUTIONDOCUMENTSDETAIL values (2, 100, 2, 0);
insert into EXECUTIONDOCUMENTSDETAIL values (3, 100, 9, 1);
insert into FACIALACC_CLS values (50, 5);
insert into ORG_ACCOUNTS values (60, 10);
insert into FACIALFINCAPTION values (300, 12, {3}, 'оплата', 'ПР-12', 60);
insert into FACIALFINDETAIL values (400, 50, 250, 300, {3}, {3}, 100, 1, 113, 7, 8, 226);", D(315), D(1231), Inn, D(410))))
                {
                    h.Click("Контракты");
                    var v = h.View<formView_Dogovors>();
                    // The second run checks that re-importing leaves the same single contract,
                    // supplier and documents. Only the count of finish messages grows, one per
                    // run.
                    for (int run = 1; run <= 2; run++)
                    {
                        Import(h, v);
                        Assert.Equal(run, h.Messages.Count(m => m == "Импорт завершен."));
                        // Agreement 2 has another client INN, so only agreement 1 is expected.
                        Assert.Equal(1L, h.Scalar("SELECT count(*) FROM set_Dogovor"));
                        // Avans 30.0 comes from cardadvancepercent, not cardadvance 300. sum_f
                        // 400.0 is document Н-1 alone, since rejected Н-2 (900) is left out.
                        // sum_pl 250.0 is the credit of payment row 400.
                        Assert.Equal("К-1|Поставка бумаги|R-1|срочно|1000.5|30.0|1|400.0|250.0", h.Scalar(
                            "SELECT Number||'|'||Name||'|'||NumReestr||'|'||Comment||'|'||SumDog||'|'||Avans||'|'||id_krista||'|'||sum_f||'|'||sum_pl FROM set_Dogovor"));
                        Assert.Equal(new DateTime(SOLRILIAGlobal.oApp.WorkDate.Year, 12, 31), Convert.ToDateTime(h.Scalar("SELECT DateDeistviaEnd FROM set_Dogovor")));
                        // Fields of ORGANIZATIONS row 10: shortname as Name, name as FullName,
                        // inn20 as KPP, dirname as RukFIO, then okfs, okpo and its id.
                        Assert.Equal("ООО Ромашка|Общество «Ромашка»|5001000001|500101001|Петров П.П.|16|12345678|10", h.Scalar(
                            "SELECT Name||'|'||FullName||'|'||INN||'|'||KPP||'|'||RukFIO||'|'||OKFS||'|'||OKPO||'|'||id_krista FROM set_Kontragent WHERE Oid=(SELECT Kontragent FROM set_Dogovor)"));
                        Assert.Equal(1L, h.Scalar("SELECT count(*) FROM set_Kontragent"));
                        // The document row's kolich 5.0 is 3 + 2 from its detail rows; the third
                        // row (9) has isdeleted 1 and is left out. The payment row takes number
                        // ПР-12 and id 300 from FACIALFINCAPTION 300, which its detail's
                        // recordindex points to.
                        Assert.Equal("5|Накладная|Н-1|400.0|5.0|100;1|Платежный документ|ПР-12|250.0|0.0|300", h.Scalar(
                            "SELECT group_concat(code||'|'||code_name||'|'||number||'|'||summa||'|'||kolich||'|'||id_krista, ';') FROM " +
                            "(SELECT * FROM set_DogovorIsp WHERE dogovor=(SELECT Oid FROM set_Dogovor) ORDER BY code DESC)"));
                        // The payment's budget code joins 901 (kvsr code), 0113 (kfsr id 113),
                        // 0100000000 (kcsr code) and 244 (kvr code).
                        Assert.Equal("90101130100000000244", h.Scalar("SELECT g.Kod||f.Kod||c.Kod||v.Kod FROM set_DogovorIsp i JOIN set_GRBS g ON g.Oid=i.grbs " +
                            "JOIN set_FKR f ON f.Oid=i.fkr JOIN set_KCSR c ON c.Oid=i.csr JOIN set_KVR v ON v.Oid=i.vr WHERE i.code=1"));
                        // After a contract import, set_Org holds the Krista id of our
                        // organisation.
                        Assert.Equal(5L, h.Scalar("SELECT id_krista FROM set_Org"));
                    }
                }
            }
        });
    }

    [Fact]
    public void APaymentNumberedAsAnExecutionDocumentLeavesThatDocumentAsItIs()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0", Inn);
                // FACIALFINCAPTION 100 shares its id with EXECUTIONDOCUMENTSCAPTION 100; the
                // import must keep both rows apart.
                using (new Krista(h, string.Format(@"
insert into agreements values (1, 1000, 'К-1', {0}, {0}, {1}, 10, '{2}', '5001000001', 1, {0}, 'Поставка бумаги', 'R-1', 1000, 0, 0, 0, 0, 0, 0, '');
insert into EXECUTIONDOCUMENTSCAPTION values (100, 'Н-1', {3}, 400, 1, '', 'накладная', 1, 5020, null);
insert into FACIALACC_CLS values (50, 5);
insert into ORG_ACCOUNTS values (60, 10);
insert into FACIALFINCAPTION values (100, 12, {3}, 'оплата', 'ПР-12', 60);
insert into FACIALFINDETAIL values (400, 50, 250, 100, {3}, {3}, 100, 1, 113, 7, 8, 226);", D(315), D(1231), Inn, D(410))))
                {
                    h.Click("Контракты");
                    var v = h.View<formView_Dogovors>();
                    for (int run = 1; run <= 2; run++)
                    {
                        Import(h, v);
                        Assert.Equal(run, h.Messages.Count(m => m == "Импорт завершен."));
                        // Both rows stay as they are through two runs: Н-1 at 400.0 and the
                        // payment ПР-12 at 250.0, not one merged or overwritten row.
                        Assert.Equal("5|Н-1|400.0;1|ПР-12|250.0", h.Scalar(
                            "SELECT group_concat(code||'|'||number||'|'||summa, ';') FROM (SELECT * FROM set_DogovorIsp ORDER BY code DESC)"));
                        Assert.Equal("400.0|250.0", h.Scalar("SELECT sum_f||'|'||sum_pl FROM set_Dogovor"));
                    }
                }
            }
        });
    }

    [Fact]
    public void AContractAndADocumentWithoutTheirDatesAreStillImported()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0", Inn);
                // Agreement 1 has a null end date and document А-1 a null date. Both are still
                // expected in set_DogovorIsp and set_Dogovor.
                using (new Krista(h, string.Format(@"
insert into agreements values (1, 500, 'К-3', {0}, {0}, null, 10, '{1}', '5001000001', 1, {0}, 'Уборка', 'R-3', 500, 0, 0, 0, 0, 0, 0, '');
insert into EXECUTIONDOCUMENTSCAPTION values (100, 'А-1', null, 200, 1, '', 'акт', 1, 5030, null);", D(315), Inn)))
                {
                    h.Click("Контракты");
                    Import(h, h.View<formView_Dogovors>());
                    Assert.Equal(1, h.Messages.Count(m => m == "Импорт завершен."));
                    Assert.Equal("К-3|R-3|500.0", h.Scalar("SELECT Number||'|'||NumReestr||'|'||SumDog FROM set_Dogovor"));
                    Assert.Equal("4|А-1|200.0", h.Scalar("SELECT code||'|'||number||'|'||summa FROM set_DogovorIsp"));
                }
            }
        });
    }

    // «Импортировать из "Кристы"» on the settings page: the base is picked in the file dialog, typed as a user does.
    [Fact]
    public void TheSettingsImportKeepsATwelveDigitExecutorInn()
    {
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)); // Mono's file dialog opens there
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0", Inn);
                // The executor INN here has twelve digits, while ORGANIZATIONS row 10 keeps the
                // ten-digit one. The supplier must get the agreement's executer_inn in full.
                using (new Krista(h, string.Format(@"
insert into agreements values (1, 300, 'К-5', {0}, {0}, {1}, 10, '{2}', '500100000012', 1, {0}, 'Ремонт', 'R-5', 300, 0, 0, 0, 0, 0, 0, '');", D(315), D(1231), Inn)))
                {
                    // Registered before the settings page opens, since «Настройка» shows it
                    // modally and Click does not return until it closes.
                    h.OnDialog<formProgramSettings>(f =>
                    {
                        // The file dialog is answered by its own timer once it appears. It is
                        // queued before the handler runs, because the handler's call opens the
                        // dialog and blocks.
                        OnFileDialog(Path.Combine(SOLRILIAGlobal.oApp.AppParam.KristaDir, "Budgetrm" + SOLRILIAGlobal.oApp.WorkDate.Year + ".gdb"));
                        Press(f, "btnImportKrista_Click");
                        Pump(() => h.Messages.Contains("Импорт завершен."), 120);
                        // Closing the page ends its modal loop, so Click returns and the assertion
                        // below runs.
                        f.Close();
                    });
                    h.Click("Настройка");
                    Assert.Equal("К-5|500100000012", h.Scalar("SELECT d.Number||'|'||k.INN FROM set_Dogovor d JOIN set_Kontragent k ON k.Oid=d.Kontragent"));
                }
            }
        });
    }

    [Fact]
    public void LimitsWithTheirCodesAreImportedOnce()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN=@p0", Inn);
                int y = SOLRILIAGlobal.oApp.WorkDate.Year;
                // For code 244, rows 1 and 2 are summed (1000 + 500 = 1500). Row 3 has recordindex
                // 2 and row 4 belongs to organisation 99, so both are left out. Row 5 alone gives
                // the 112 code its 300.
                using (new Krista(h, string.Format(@"
insert into BUDNOTIFY values (1, {1}, null);
insert into BUDNOTIFY values (2, {1}, 4);
insert into budgetdata values (1, 1, 113, 7, 8, 226, '{0}-01-15', 5, 1000, 1);
insert into budgetdata values (2, 1, 113, 7, 8, 226, '{0}-02-10', 5, 500, 1);
insert into budgetdata values (3, 1, 113, 7, 8, 226, '{0}-02-11', 5, 700, 2);
insert into budgetdata values (4, 1, 113, 7, 8, 226, '{0}-02-12', 99, 800, 1);
insert into budgetdata values (5, 1, 113, 7, 9, 226, '{0}-03-01', 5, 300, 1);", y, D(115))))
                {
                    h.Click("План по расходам");
                    var v = h.View<formView_Limits>();
                    for (int run = 1; run <= 2; run++)
                    {
                        Import(h, v);
                        Assert.Equal(run, h.Messages.Count(m => m == "Импорт завершен."));
                        Assert.Equal(5L, h.Scalar("SELECT id_krista FROM set_Org"));
                        // Each limit is expected with the id of the first budgetdata row of its
                        // code, 1 or 5. r.kosgu IS NULL keeps only codes without a kesr part.
                        Assert.Equal("90101130100000000112|300.0|" + y + "|5;90101130100000000244|1500.0|" + y + "|1", h.Scalar(
                            "SELECT group_concat(k, ';') FROM (SELECT g.Kod||f.Kod||c.Kod||v.Kod||'|'||l.Summ||'|'||l.Year||'|'||l.id_krista AS k FROM set_Limit l " +
                            "JOIN set_KodRas r ON r.Oid=l.Kod JOIN set_GRBS g ON g.Oid=r.ved JOIN set_FKR f ON f.Oid=r.rasd JOIN set_KCSR c ON c.Oid=r.csr " +
                            "JOIN set_KVR v ON v.Oid=r.vid WHERE r.kosgu IS NULL ORDER BY k)"));
                        // The summed limit takes the later date of its two rows.
                        Assert.Equal(new DateTime(y, 2, 10), Convert.ToDateTime(h.Scalar("SELECT Date FROM set_Limit WHERE Summ=1500")));
                        // Two codes for the two kvr values; the second run adds none.
                        Assert.Equal(2L, h.Scalar("SELECT count(*) FROM set_KodRas"));
                        Assert.Equal("Администрация", h.Scalar("SELECT group_concat(Name) FROM set_GRBS"));
                    }
                }
            }
        });
    }

    [Fact]
    public void AnOrganisationMissingInKristaGetsNothingImported()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // An INN that no Krista organisation has, so both imports run to their end but
                // find nothing.
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "UPDATE set_Org SET INN='7709999999'");
                using (new Krista(h, string.Format(@"
insert into agreements values (1, 1000.50, 'К-1', {0}, {0}, {0}, 10, '{1}', '5001000001', 1, {0}, 'Поставка', '', 0, 0, 0, 0, 0, 0, 0, '');
insert into BUDNOTIFY values (1, {0}, null);
insert into budgetdata values (1, 1, 113, 7, 8, 226, current_date, 5, 1000, 1);", D(315), Inn)))
                {
                    h.Click("Контракты");
                    Import(h, h.View<formView_Dogovors>());
                    h.Click("План по расходам");
                    Import(h, h.View<formView_Limits>());
                    Assert.Equal(2, h.Messages.Count(m => m == "Импорт завершен."));
                    // A null id_krista would make this sum null, so the test also requires
                    // set_Org's id_krista to be 0.
                    Assert.Equal(0L, h.Scalar("SELECT (SELECT count(*) FROM set_Dogovor) + (SELECT count(*) FROM set_Limit) + (SELECT id_krista FROM set_Org)"));
                }
            }
        });
    }
}
