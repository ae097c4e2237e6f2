/*
 * Drives the settings form and the service ribbon commands of a started program, then checks
 * files, database rows and shown messages. Settings registers a handler for the settings form and
 * clicks its ribbon item. Press opens the tab holding a button and clicks it. Restart closes the
 * main form and starts the program again on the same folder. Input is built by helpers:
 * tab-separated books in code page 1251, small XML catalogues, and a RAR archive behind a program
 * stub, served through a loopback proxy. Message answers are registered with OnMessage before the
 * press that asks, and background work is awaited with WaitWorker before the form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using Xunit;
using static AppHarness;

// The service page: program settings, reference-book updates, bank import, backup and restore, output folder,
// the SQL console and the help, as a user runs them from the ribbon.
public class ServiceTests
{
    /// <summary>
    /// The Windows Cyrillic code page, used for the text books and the bank list.
    /// </summary>
    static readonly Encoding cp1251 = Encoding.GetEncoding(1251);

    static void Settings(AppHarness h, Action<formProgramSettings> act)
    {
        // The handler must be registered before the click that opens the form.
        h.OnDialog(act);
        h.Click("Настройка");
    }

    static void Press(Form f, string button)
    {
        SimpleButton b = Field<SimpleButton>(f, button);
        for (Control c = b.Parent; c != null; c = c.Parent) // the user opens the button's page first
            if (c is TabPage p) ((TabControl)p.Parent).SelectedTab = p;
        b.PerformClick();
    }

    // The program started again in the same folder after it was closed.
    static void Restart(AppHarness h)
    {
        // The main form can already be disposed, as it is after a restore request, so it is closed
        // only while it still exists.
        if (!h.Main.IsDisposed) h.Main.Close();
        // New global app and XPO objects on the same base directory, so the new start reads the
        // saved settings and database.
        BVVGlobal.oApp = new cls_App { BaseDirectory = h.BaseDir };
        BVVGlobal.oXpo = new cls_Xpo();
        h.Start();
    }

    // The editor of a settings row, found by its caption.
    static BaseEdit Editor(PropertyGridControl grid, string caption)
    {
        // The property grid is expected to hold exactly one TableLayoutPanel, and Single fails
        // otherwise.
        TableLayoutPanel table = grid.Controls.OfType<TableLayoutPanel>().Single();
        Label l = table.Controls.OfType<Label>().FirstOrDefault(x => x.Text == caption);
        // The editor is the control in column 1 of the label's row. The result is null if no label
        // has this caption or the control is not a BaseEdit.
        return l == null ? null : table.GetControlFromPosition(1, table.GetRow(l)) as BaseEdit;
    }

    [Fact]
    public void ChangedOutputFolderIsSavedAndSeenAfterRestart()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                string dir = Path.Combine(h.BaseDir, "вывод");
                Settings(h, f =>
                {
                    var grid = Field<PropertyGridControl>(f, "propertyGridControl1");
                    // Waits until the settings rows have been built.
                    Pump(() => Editor(grid, "Директория вывода") != null);
                    Editor(grid, "Директория вывода").EditValue = dir; // the folder button's choice
                    Press(f, "btnSave");
                });
                // The saved XPO settings name the database file inside the base directory.
                Assert.Contains("<DataSource>" + h.BaseDir + "\\ZakupkiBase.s3db</DataSource>",
                    File.ReadAllText(Path.Combine(h.BaseDir, "settings", "XpoSettingsDB.xml")));
                Restart(h);
                Assert.Equal(dir, SOLRILIAGlobal.oApp.AppParam.OutDir);
                // The organisation name is unchanged from the start, which shows that the same
                // database was opened.
                Assert.Equal("Наша Организация", h.Scalar("select Name from set_Org"));
            }
        });
    }

    static void Xml(string dir, string file, string root, string item, params string[] rows)
    {
        // Each row becomes one item element under the root. Rows are inserted unescaped, so each
        // row must be well-formed XML.
        File.WriteAllText(Path.Combine(dir, file), "<" + root + ">" + string.Concat(rows.Select(r => "<" + item + ">" + r + "</" + item + ">")) + "</" + root + ">");
    }

    [Fact]
    public void ClassifierFilesAreLoadedIntoTheirBooksOnce()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                string tmp = Path.Combine(h.BaseDir, "tmp");
                // Each of the five books gets four lines: a code containing a space, a line
                // without a code, a blank line, and a code with validity dates. The asserts expect
                // the space dropped (01 02 → 0102) and only the two coded lines stored.
                foreach (string book in new[] { "rpr", "grbs", "csr", "vr", "kosgu" })
                    File.WriteAllText(Path.Combine(tmp, book + ".txt"), "01 02\tПервый " + book + "\r\n\tбез кода\r\n\r\n0309\tВторой " + book + "\t01.01.2020\t31.12.2030\r\n", cp1251);
                // A line without a tab opens a group, and a tabbed line is a numbered condition.
                // Per the asserts, group 0 gives typeZ 1 and group 1 gives typeZ 2, so condition 3
                // gets typeZ 2.
                File.WriteAllText(Path.Combine(tmp, "usl.txt"), "0\n1\tУсловие один\n2\tУсловие два\n1\n3\tУсловие второго типа\n", cp1251);
                // {0} is the code, which also appears in Ref as "r" plus the code. {1} is the name
                // element and {2} its text.
                const string node = "<Ref>r{0}</Ref><Parent>p</Parent><Code>{0}</Code><{1}>{2}</{1}>";
                Xml(tmp, "ОКВЭД.xml", "Table", "CatalogObject.ОКВЭД", string.Format(node, "01.1", "НаименованиеПолное", "Выращивание"));
                Xml(tmp, "ОКП.xml", "Table", "CatalogObject.ОКП", string.Format(node, "011000", "НаименованиеПолное", "Зерно"));
                Xml(tmp, "ОКПД.xml", "Table", "CatalogObject.ОКПД", string.Format(node, "01.11", "ПолноеНаименование", "Культуры"));
                Xml(tmp, "ОКДП.xml", "Table", "CatalogObject.ОКДП", string.Format(node, "0111", "ПолноеНаименование", "Пшеница"));
                Xml(tmp, "ОКЕИ.xml", "Table", "CatalogObject.КлассификаторЕдиницИзмерения", string.Format(node, "796", "УслОбНац", "шт") + "<НаименованиеПолное>Штука</НаименованиеПолное>");
                // Two OKPD2 rows, where the second names the first by parentId.
                Xml(tmp, "nsiOKPD2_all_20150823000003_006.xml", "nsiOKPD2List", "nsiOKPD2",
                    "<id>1</id><code>01</code><name>Продукция</name><actual>true</actual>",
                    "<id>2</id><parentId>1</parentId><code>01.11</code><name>Культуры зерновые</name><actual>true</actual>");
                Xml(tmp, "nsiOKVED2_all_20151213000003_001.xml", "nsiOKVED2List", "nsiOKVED2",
                    "<id>7</id><code>01.1</code><name>Выращивание однолетних</name><parentCode>01</parentCode><comment>Эта^группировка</comment>");
                // Two imports in a row. The counts below show that the second import adds no
                // duplicates.
                for (int run = 0; run < 2; run++)
                    Settings(h, f =>
                    {
                        // The confirmation is answered Yes before the press that asks for it.
                        h.OnMessage("Обновить справочники", DialogResult.Yes);
                        Press(f, "BtnImportSpr");
                        h.WaitWorker();
                        f.Close();
                    });
                foreach (string t in new[] { "set_FKR", "set_GRBS", "set_KCSR", "set_KVR", "set_KOSGU" })
                {
                    Assert.Equal(2L, h.Scalar("select count(*) from " + t + " where fl_imp = 1"));
                    Assert.StartsWith("Первый", (string)h.Scalar("select Name from " + t + " where Kod = '0102'"));
                    Assert.StartsWith("Второй", (string)h.Scalar("select Name from " + t + " where Kod = '0309'"));
                }
                Assert.Equal(3L, h.Scalar("select count(*) from set_UslZakupka"));
                Assert.Equal(2L, h.Scalar("select typeZ from set_UslZakupka where [index] = 3"));
                // The Ref text is stored in ref1.
                Assert.Equal("Выращивание", h.Scalar("select Name from set_Okved where Kod = '01.1' and ref1 = 'r01.1'"));
                Assert.Equal("Зерно", h.Scalar("select Name from set_Okp where Kod = '011000'"));
                Assert.Equal("Культуры", h.Scalar("select Name from set_Okpd where Kod = '01.11'"));
                Assert.Equal("Пшеница", h.Scalar("select Name from set_Okdp where Kod = '0111'"));
                // The short name comes from УслОбНац and the full name from НаименованиеПолное.
                Assert.Equal("Штука", h.Scalar("select fullName from set_Okei where Kod = '796' and Name = 'шт'"));
                // parent holds the parentId text "1", and ref1 holds each row's id.
                Assert.Equal("1", h.Scalar("select parent from set_Okpd2 where Kod = '01.11'"));
                Assert.Equal(2L, h.Scalar("select count(*) from set_Okpd2 where ref1 in ('1', '2')"));
                // The "^" in the comment is stored as a space.
                Assert.Equal("Эта группировка", h.Scalar("select Comment from set_Okved2 where Kod = '01.1' and parent = '01'"));
            }
        });
    }

    // usl.txt as saved on Windows: CRLF line ends and a blank line under a heading.
    [Fact]
    public void ConditionsFileWithCrlfAndABlankLineIsLoaded()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                // Group 0, a blank line, condition 1, group 1, condition 2. The blank line is
                // skipped, and condition 1 still belongs to the first group with typeZ 1.
                File.WriteAllText(Path.Combine(h.BaseDir, "tmp", "usl.txt"), "0\r\n\r\n1\tУсловие один\r\n1\r\n2\tУсловие второго типа\r\n", cp1251);
                Settings(h, f =>
                {
                    h.OnMessage("Обновить справочники", DialogResult.Yes);
                    Press(f, "BtnImportSpr");
                    h.WaitWorker();
                    f.Close();
                });
                Assert.Equal(2L, h.Scalar("select count(*) from set_UslZakupka"));
                Assert.Equal(1L, h.Scalar("select typeZ from set_UslZakupka where [index] = 1"));
            }
        });
    }

    // A RAR archive (version 4, files stored) as the packer writes it: marker, archive header, file headers.
    static byte[] Rar(string name, byte[] data)
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("Rar!\x1A\x07\0"));
        // An archive block whose body is six zero bytes.
        RarBlock(w, 0x73, 0, new byte[6]);
        var f = new BinaryWriter(new MemoryStream());
        // The file block's body starts with the size twice, both data.Length because the data is
        // not packed. Then comes one byte and then the CRC32 of the data.
        f.Write(data.Length); f.Write(data.Length); f.Write((byte)2); f.Write(Crc(data));
        f.Write((40 << 25) | (1 << 21) | (1 << 16)); f.Write((byte)20); f.Write((byte)0x30);
        // The name length is written as two bytes and the name itself as ASCII, so only ASCII
        // names fit.
        f.Write((short)name.Length); f.Write(0x20); f.Write(Encoding.ASCII.GetBytes(name));
        RarBlock(w, 0x74, 0x8000, ((MemoryStream)f.BaseStream).ToArray());
        // The data follows its header unchanged.
        w.Write(data);
        return ms.ToArray();
    }

    static void RarBlock(BinaryWriter w, byte type, int flags, byte[] rest)
    {
        // The header is type, flags low then high, and size low then high, followed by the body.
        // The size counts the two CRC bytes plus these five, so the archive block gets 7 + 6 = 13.
        byte[] head = new[] { type, (byte)flags, (byte)(flags >> 8), (byte)(7 + rest.Length), (byte)((7 + rest.Length) >> 8) }.Concat(rest).ToArray();
        // Only the low 16 bits of the header's CRC32 are written, placed ahead of the header.
        w.Write((ushort)Crc(head)); w.Write(head);
    }

    static int Crc(byte[] b) { return new Ionic.Crc.CRC32().GetCrc32(new MemoryStream(b)); }

    [Fact]
    public void BankListIsDownloadedUnpackedAndLoaded()
    {
        // Per the assert, the columns 2, 4, 5, 6 and 7 land in Gorod, Name, OKPO, BIK and KSch.
        // The first bank's last column is empty.
        byte[] txt = cp1251.GetBytes("1\tМосква\tул. Неглинная, 12\tГУ Банка России\t00032538\t044525000\t\r\n" +
                                     "2\tТула\tпр. Ленина, 1\tАО Тулабанк\t12345678\t047003700\t30101810300000000700\r\n");
        // the self-extracting archive: a program stub, then the archive
        byte[] exe = Encoding.ASCII.GetBytes("MZ" + new string('\0', 510)).Concat(Rar("bnkseek.txt", txt)).ToArray();
        // the bank list's address is outside this machine: a proxy on this machine answers for it
        var proxy = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint below.
        proxy.Start();
        // Set by the server thread to the request line the program sent.
        string asked = null;
        // Serves one connection, then the thread ends. Being a background thread, it does not keep
        // the process alive.
        new Thread(() =>
        {
            using (TcpClient c = proxy.AcceptTcpClient())
            {
                NetworkStream s = c.GetStream();
                var r = new StreamReader(s, Encoding.ASCII);
                asked = r.ReadLine();
                // Header lines are read and dropped up to the blank line that ends them.
                while (!string.IsNullOrEmpty(r.ReadLine())) { }
                // Content-Length together with Connection: close lets the client read the whole
                // body and then see the end of the stream.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + exe.Length + "\r\nConnection: close\r\n\r\n");
                s.Write(head, 0, head.Length);
                s.Write(exe, 0, exe.Length);
            }
        }) { IsBackground = true }.Start();
        // The default proxy is process-wide, so it is saved here and restored in finally.
        IWebProxy saved = WebRequest.DefaultWebProxy;
        // WebRequest calls that use the default proxy now go to the loopback listener.
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port);
        try
        {
            Ui(() =>
            {
                using (var h = new AppHarness().Start())
                {
                    Settings(h, f =>
                    {
                        h.OnMessage("Загрузить", DialogResult.Yes);
                        Press(f, "btnImportSprBankFromInternet");
                        h.WaitWorker();
                        f.Close();
                    });
                    // A request sent through a proxy carries the full address in its request line.
                    Assert.Equal("GET http://cbrates.rbc.ru/bnk/bnk.exe HTTP/1.1", asked);
                    Assert.Equal(2L, h.Scalar("select count(*) from set_SprBank"));
                    Assert.Equal("АО Тулабанк|Тула|12345678|30101810300000000700",
                        h.Scalar("select Name || '|' || Gorod || '|' || OKPO || '|' || KSch from set_SprBank where BIK = '047003700'"));
                    // The unpacked list stays in tmp.
                    Assert.True(File.Exists(Path.Combine(h.BaseDir, "tmp", "bnkseek.txt")));
                }
            });
        }
        finally
        {
            WebRequest.DefaultWebProxy = saved;
            proxy.Stop();
        }
    }

    [Fact]
    public void BackupMadeAndRestoredAtTheNextStartBringsBackTheData()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                string copyDir = Path.Combine(h.BaseDir, "copy"), rec = Path.Combine(h.BaseDir, "rec_copy.zip");
                // The copy folder is emptied so that exactly one archive can be found below.
                foreach (string old in Directory.GetFiles(copyDir)) File.Delete(old);
                bool copyMode = false, restoreMode = false;
                Settings(h, f =>
                {
                    // Reads checkCopy in its default state, which the test expects to be checked.
                    copyMode = Field<CheckEdit>(f, "checkCopy").Checked;
                    Press(f, "bApply");
                    f.Close();
                });
                Assert.Contains("Архив сформирован.", h.Messages);
                string zip = Directory.GetFiles(copyDir, "copy_*.zip").Single();
                // The database file is changed directly, not through the program, so a restore has
                // to undo this.
                Sql(Path.Combine(h.BaseDir, "ZakupkiBase.s3db"), "update set_Org set Name = 'Изменено после копии'");
                Settings(h, f =>
                {
                    Field<CheckEdit>(f, "checkRecovery").Checked = true;
                    // Checking recovery is expected to clear the copy mode.
                    restoreMode = !Field<CheckEdit>(f, "checkCopy").Checked;
                    Field<ButtonEdit>(f, "bPathDB").EditValue = zip;
                    Press(f, "bApply");
                });
                Assert.True(copyMode && restoreMode);
                Assert.Contains("Для восстановления базы выполните перезапуск программы.", h.Messages);
                // The restore request closes the main form and leaves rec_copy.zip for the next
                // start.
                Assert.True(h.Main.IsDisposed);
                Assert.True(File.Exists(rec));
                // The question asked at the next start is answered before Restart runs.
                h.OnMessage("Продолжить восстановление", DialogResult.Yes);
                Restart(h);
                Assert.Contains("База восстановлена.", h.Messages);
                Assert.False(File.Exists(rec));
                Assert.Equal("Наша Организация", h.Scalar("select Name from set_Org"));
            }
        });
    }

    [Fact]
    public void OutputFolderIsEmptiedOnlyAfterYes()
    {
        Ui(() =>
        {
            using (var h = new AppHarness().Start())
            {
                string outDir = Path.Combine(h.BaseDir, "out");
                File.WriteAllText(Path.Combine(outDir, "План.xls"), "1");
                File.WriteAllText(Path.Combine(outDir, "Plan.xml"), "2");
                int kept = -1;
                Settings(h, f =>
                {
                    // Answered No first, so both files must still be there (2).
                    h.OnMessage("Очистить папку", DialogResult.No);
                    Press(f, "bDeleteOut");
                    kept = Directory.GetFiles(outDir).Length;
                    h.OnMessage("Очистить папку", DialogResult.Yes);
                    Press(f, "bDeleteOut");
                    h.WaitWorker();
                    f.Close();
                });
                Assert.Equal(2, kept);
                Assert.Empty(Directory.GetFiles(outDir));
                Assert.Contains("Очистка завершена.", h.Messages);
            }
        });
    }

    // Answers the next file dialog with this path as a user types it and presses Open or Save.
    static void FileDialog(string path)
    {
        // A WinForms timer ticks on the UI thread, so it runs inside the modal dialog's message
        // loop.
        var t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // The dialog is found by type name among the visible open forms. Until it shows, each
            // tick does nothing.
            Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "DialogForm");
            if (d == null) return;
            // The timer is disposed on the first find, so the dialog is answered only once.
            t.Dispose();
            // The name box is the plain ComboBox in DropDown style. The path is typed into it and
            // the accept button is pressed.
            d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)d.AcceptButton).PerformClick();
        };
        // Must be armed before the press that opens the dialog, because that press blocks until
        // the dialog closes.
        t.Start();
    }

    [Fact]
    public void QueryListsRowsUpdateReportsItsCountAndBadSqlKeepsTheForm()
    {
        // Mono's file dialog opens in the user's Desktop folder
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        // Records whether this test created the folder, so only a folder it created is removed at
        // the end.
        bool made = !Directory.Exists(desktop);
        Directory.CreateDirectory(desktop);
        try
        {
            Ui(() =>
            {
                using (var h = new AppHarness().Start())
                {
                    string file = Path.Combine(h.BaseDir, "query.cs");
                    int rows = -1;
                    string count = null, reopened = null, cleared = null;
                    bool open = false;
                    string pane = "";
                    h.OnDialog<form_RunQuery>(f =>
                    {
                        var memo = Field<MemoEdit>(f, "memoSource");
                        memo.Text = "select * from set_Org";
                        Press(f, "btnRun");
                        // There is one organisation row, so DataRowCount is 1.
                        rows = Field<GridView>(f, "gridView1").DataRowCount;
                        memo.Text = "update set_Org set Name = 'Новое имя'";
                        Press(f, "btnRun");
                        count = Field<MemoEdit>(f, "memoResult").Text;
                        // Save, then clear: the memo is emptied, and Open then brings back the
                        // saved update statement.
                        FileDialog(file);
                        Press(f, "btnSaveSource");
                        Press(f, "btnDeleteSource");
                        cleared = memo.Text;
                        FileDialog(file);
                        Press(f, "btnOpenSource");
                        reopened = memo.Text;
                        memo.Text = "update no_such_table set x = 1";
                        Press(f, "btnRun");
                        // The form must stay open after the SQL error.
                        open = f.Visible;
                        // Toggled twice, the result pane shows and then hides, giving "True False
                        // ".
                        for (int i = 0; i < 2; i++)
                        {
                            Press(f, "chkbtnResult");
                            pane += Field<SplitContainerControl>(f, "splitContainerControl2").Panel2.Visible + " ";
                        }
                        f.Close();
                    });
                    // The handler above runs when this click opens the console.
                    h.Click("Инструменты разработчика");
                    Assert.Equal(1, rows);
                    Assert.StartsWith("Обработано строк: 1", count);
                    Assert.Equal("Новое имя", h.Scalar("select Name from set_Org"));
                    Assert.Equal("", cleared);
                    Assert.Equal("update set_Org set Name = 'Новое имя'", reopened);
                    Assert.Contains(h.Messages, m => m.Contains("no_such_table"));
                    Assert.True(open);
                    Assert.Equal("True False ", pane);
                }
            });
        }
        finally
        {
            if (made) Directory.Delete(desktop, true);
        }
    }

    [Fact]
    public void SqlConsoleIsOnlyForTheAdministratorAndHelpIsShown()
    {
        Ui(() =>
        {
            // Started as the account "Пользователь" with an empty second argument, not as the
            // administrator.
            using (var h = new AppHarness().Start("Пользователь", ""))
            {
                h.Click("Инструменты разработчика");
                // Opening the console is refused with a rights message, and no console form is
                // left open.
                Assert.Contains("Недостаточно прав пользователя", h.Messages);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is form_RunQuery);
                h.Click("Справка");
                // The help text starts with "Справка" and names the «Сервис» page.
                Assert.Contains(h.Messages, m => m.StartsWith("Справка") && m.Contains("«Сервис»"));
            }
        });
    }
}
