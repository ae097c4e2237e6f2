using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.XtraBars;
using Ionic.Zip;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program as a user does: a fresh base folder (the shipped settings, templates and databases made
/// from the shipped schema), Form1 started and logged in, ribbon items clicked by caption, modal dialogs and
/// message boxes answered while they are open. Everything runs on one UI thread.
/// </summary>
public sealed class AppHarness : IDisposable
{
    static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
    static readonly CultureInfo ru = new CultureInfo("ru-RU");
    // the test body that the UI thread never came back from: later tests fail at once instead of waiting for it
    static string stuck;

    static AppHarness()
    {
        CultureInfo.DefaultThreadCurrentCulture = ru;
        var t = new Thread(() => { foreach (var a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
    }

    /// <summary>Runs a test body on the UI thread and rethrows what it throws.</summary>
    public static void Ui(Action body)
    {
        if (stuck != null) throw new TimeoutException("the UI thread is still stuck in " + stuck);
        Exception error = null;
        using (var done = new ManualResetEventSlim())
        {
            queue.Add(() =>
            {
                Thread.CurrentThread.CurrentCulture = ru;
                try { body(); } catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
            {
                // unwind the dialogs the body is stuck in, so that the next tests get the UI thread back
                for (int i = 0; i < 20 && !done.Wait(500); i++)
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        try { f.BeginInvoke((Action)f.Close); } catch (InvalidOperationException) { }
                if (!done.IsSet) stuck = body.Method.DeclaringType + "." + body.Method.Name;
                throw new TimeoutException("UI test body did not finish");
            }
        }
        if (error != null) throw new Exception(error.Message, error);
    }

    public string BaseDir { get; private set; }
    public Form1 Main { get; private set; }
    /// <summary>Texts of the message boxes shown so far.</summary>
    public readonly List<string> Messages = new List<string>();

    readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
    DialogResult defaultAnswer = DialogResult.OK;

    /// <summary>A fresh base folder made from the program's output folder; the program's current folder.</summary>
    public AppHarness()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        BaseDir = Path.Combine(Path.GetTempPath(), "dalvotia-" + Guid.NewGuid().ToString("N"));
        CopyDir(Path.Combine(bin, "settings"), Path.Combine(BaseDir, "settings"));
        CopyDir(Path.Combine(bin, "templates"), Path.Combine(BaseDir, "templates"));
        foreach (string d in new[] { "copy", "tmp", "out" }) Directory.CreateDirectory(Path.Combine(BaseDir, d));
        File.Copy(Path.Combine(bin, "help.txt"), Path.Combine(BaseDir, "help.txt"));
        foreach (string sql in Directory.GetFiles(Path.Combine(bin, "settings"), "*.sql"))
            Sql(Path.Combine(BaseDir, Path.GetFileNameWithoutExtension(sql) + ".s3db"), File.ReadAllText(sql));
        Environment.CurrentDirectory = BaseDir;
        BVVGlobal.oApp = new cls_App { BaseDirectory = BaseDir };
        BVVGlobal.oXpo = new cls_Xpo();
        timer.Tick += (s, e) => Answer();
        timer.Start();
    }

    static void CopyDir(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
    }

    /// <summary>Runs SQL on one of the base folder's databases (made when missing).</summary>
    public static void Sql(string dbFile, string sql, params object[] args)
    {
        using (var c = new SqliteConnection("Data Source=" + dbFile))
        {
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>The first column of the first row of a query on ZakupkiBase.s3db.</summary>
    public object Scalar(string sql, params object[] args)
    {
        using (var c = new SqliteConnection("Data Source=" + Path.Combine(BaseDir, "ZakupkiBase.s3db")))
        {
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }
    }

    /// <summary>Starts Form1 as Program.Main does and logs in through the login dialog.</summary>
    public AppHarness Start(string user = "Администратор", string password = "admin")
    {
        OnDialog<formLogin>(f =>
        {
            Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cbUser").EditValue = user;
            Field<DevExpress.XtraEditors.TextEdit>(f, "tPassword").Text = password;
            Field<DevExpress.XtraEditors.SimpleButton>(f, "bOK").PerformClick();
        });
        Main = new Form1();
        Program._mainForm = Main;
        Main.Show();
        Pump(() => Main.IsHandleCreated);
        return this;
    }

    /// <summary>Once a form of type T is open (a modal dialog included), runs act on it, once.</summary>
    public void OnDialog<T>(Action<T> act) where T : Form
    {
        handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
    }

    /// <summary>Answers the next message box whose text holds part with the given button.</summary>
    public void OnMessage(string part, DialogResult answer)
    {
        handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(
            f => (MessageText(f) ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0, f => Press(f, answer)));
    }

    /// <summary>How a message box with no handler of its own is answered (OK, Yes...).</summary>
    public void AnswerOthers(DialogResult answer) { defaultAnswer = answer; }

    static string MessageText(Form f)
    {
        if (f.GetType().Name != "MessageBoxForm") return null;
        return (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }

    static void Press(Form box, DialogResult answer)
    {
        var buttons = (Button[])box.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        // Mono's message box buttons are told apart by their text ("Yes", "No", "OK", "Cancel"...)
        Button b = buttons.FirstOrDefault(x => x != null && x.Text.Replace("&", "") == answer.ToString()) ?? buttons.First(x => x != null);
        b.PerformClick();
    }

    // A handler runs from the message loop, not inside the timer's tick, so a dialog it opens is answered too.
    void Answer()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || f.Tag as string == "answered") continue;
            string text = MessageText(f);
            if (text != null) Messages.Add(text);
            int i = handlers.FindIndex(x => x.Key(f));
            if (i < 0 && text == null) continue;
            Action<Form> act = i < 0 ? (x => Press(x, defaultAnswer)) : handlers[i].Value;
            if (i >= 0) handlers.RemoveAt(i);
            f.Tag = "answered";
            f.BeginInvoke((Action)(() => act(f)));
            return;
        }
    }

    /// <summary>Lets the UI run (timers, BeginInvoke from worker threads) until cond holds.</summary>
    public static void Pump(Func<bool> cond, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!cond())
        {
            if (DateTime.Now > end) throw new TimeoutException("condition not reached");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Answers the next file dialog as a user does: types the file's name and presses "Open" (no file: "Cancel").</summary>
    public static void OnFileDialog(string file)
    {
        var t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
            if (d == null) return;
            t.Stop();
            object fd = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            if (file == null) { Field<Button>(fd, "cancelButton").PerformClick(); return; }
            Field<ComboBox>(fd, "fileNameComboBox").Text = file;
            Field<Button>(fd, "openSaveButton").PerformClick();
        };
        t.Start();
    }

    /// <summary>Waits for the program's single background worker to end.</summary>
    public void WaitWorker()
    {
        Pump(() => !SOLRILIAGlobal.oApp.Get_flagProcess(), 120);
        Application.DoEvents();
    }

    /// <summary>Clicks the ribbon item (or application-menu item) with this caption as a user does.</summary>
    public void Click(string caption)
    {
        Main.Ribbon.Items.OfType<BarItem>().Where(i => i.Caption == caption)
            .OrderBy(i => i.Visibility == BarItemVisibility.Never).First().PerformClick();
        Application.DoEvents();
    }

    /// <summary>The open MDI view of type T.</summary>
    public T View<T>() where T : Form { return Main.MdiChildren.OfType<T>().Single(); }

    /// <summary>A private field of a form (its controls are private, as the designer makes them).</summary>
    public static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Focuses the row of the view's gridView1 that shows this Oid, as a user's click does.</summary>
    public static void Focus(Form f, object oid)
    {
        var g = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
        g.FocusedRowHandle = g.LocateByValue("Oid", Convert.ToInt32(oid));
        Application.DoEvents();
    }

    /// <summary>A plan view's toolbar: «Выбрать» ticks and unticks the first row, «Фильтр» shows the filter row, «Поиск» opens and closes.</summary>
    public static void SelectFilterAndFind(Form v)
    {
        Field<DevExpress.XtraEditors.CheckButton>(v, "cbSelect").Checked = true;
        var table = (System.Data.DataTable)Field<DevExpress.XtraGrid.GridControl>(v, "gridControl1").DataSource;
        Assert.True((bool)table.Rows[0]["Column2"]);
        Field<DevExpress.XtraEditors.CheckButton>(v, "cbSelect").Checked = false;
        Assert.False((bool)table.Rows[0]["Column2"]);
        Field<DevExpress.XtraEditors.CheckButton>(v, "chFilter").Checked = true;
        Assert.True(Field<DevExpress.XtraGrid.Views.Grid.GridView>(v, "gridView1").OptionsView.ShowAutoFilterRow);
        Field<DevExpress.XtraEditors.CheckButton>(v, "chFind").Checked = true;
        Field<DevExpress.XtraEditors.CheckButton>(v, "chFind").Checked = false;
    }

    /// <summary>Runs a form's handler as its own control raises it (no sender, empty arguments).</summary>
    public static void Press(Form f, string handler) { Call(f, handler, null, EventArgs.Empty); }

    /// <summary>Selects the combo item with this text.</summary>
    public static void Choose(DevExpress.XtraEditors.ComboBoxEdit c, string text)
    {
        for (int i = 0; i < c.Properties.Items.Count; i++)
            if (c.Properties.Items[i].ToString() == text) c.SelectedIndex = i;
    }

    /// <summary>Stores a persistent object made in a session of the main database.</summary>
    public static T Save<T>(Func<DevExpress.Xpo.Session, T> make) where T : DevExpress.Xpo.XPObject
    {
        using (var s = SOLRILIAGlobal.oXpo.Get_Session()) { T o = make(s); o.Save(); return o; }
    }

    /// <summary>A zip of XML files f0.xml, f1.xml...</summary>
    public static void Zip(string path, params string[] entries)
    {
        using (var zip = new ZipFile())
        {
            for (int i = 0; i < entries.Length; i++) zip.AddEntry("f" + i + ".xml", entries[i], System.Text.Encoding.UTF8);
            zip.Save(path);
        }
    }

    /// <summary>Calls a private method of a form, e.g. a handler that a control of its own raises.</summary>
    public static object Call(object owner, string name, params object[] args)
    {
        MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        return m.Invoke(owner, args);
    }

    public void Dispose()
    {
        timer.Stop();
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); f.Dispose(); }
        Program._mainForm = null;
        Environment.CurrentDirectory = Path.GetTempPath();
        try { Directory.Delete(BaseDir, true); } catch (IOException) { }
    }
}
