/*
 * Drives the application start and main window inside AppHarness on a UI thread, then checks the
 * SOLRILIAGlobal state, the database, the backup folder and the shown messages. Each test disposes
 * its harness through a using block, and any dialog answer is registered before Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalvoTia;
using Ionic.Zip;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartSeedsLogsInBacksUpAndOpensTheMainWindow()
    {
        AppHarness.Ui(() =>
        {
            using (var app = new AppHarness())
            {
                // A backup aged twenty days by both timestamps; the last assertion expects the
                // start to have deleted it.
                string old = Path.Combine(app.BaseDir, "copy", "copy_old.zip");
                File.WriteAllText(old, "");
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-20));
                File.SetCreationTime(old, DateTime.Now.AddDays(-20));

                app.Start();

                // No login dialog is scripted here, yet the start ends logged in as the
                // administrator.
                Assert.Equal("Администратор", SOLRILIAGlobal.oXpo.User.Name);
                Assert.Equal(2L, app.Scalar("select count(*) from set_User where Name in ('Администратор','Пользователь')"));
                var orgs = AppHarness.Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(app.Main, "repositoryItemComboBoxOrg");
                Assert.Contains(orgs.Items.Cast<object>(), o => ((set_Org)o).Name == "Наша Организация");
                Assert.Equal(DateTime.Today, SOLRILIAGlobal.oApp.WorkDate);

                // The expected name uses the current culture's short date, so it must be formatted
                // exactly as the start formats it.
                string backup = Path.Combine(app.BaseDir, "copy", "copy_" + DateTime.Now.ToShortDateString() + ".zip");
                // Sorting the entry names makes the order inside the archive irrelevant; only the
                // set of three files counts.
                using (var zip = ZipFile.Read(backup))
                    Assert.Equal(new[] { "LocalSettingsDB.s3db", "XpoSettingsDB.xml", "ZakupkiBase.s3db" }, zip.EntryFileNames.OrderBy(n => n).ToArray());
                Assert.False(File.Exists(old));
            }
        });
    }

    [Fact]
    public void WorkDateUntickedIsTickedAgainWithTheDateTheProgramKeeps()
    {
        AppHarness.Ui(() =>
        {
            using (var app = new AppHarness().Start())
            {
                // Declared null first so the lambda can call itself while flattening the control
                // tree; Single then requires exactly one date picker in the window.
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                DateTimePicker p = all(app.Main).OfType<DateTimePicker>().Single();
                // the user types the work date, then unticks its check box
                foreach (char c in "10.07.2025") AppHarness.Call(p, "OnKeyPress", new KeyPressEventArgs(c));
                // A click near the left edge at half height, sent as down then up through the
                // protected handlers, hits the picker's check box.
                var box = new MouseEventArgs(MouseButtons.Left, 1, 8, p.Height / 2, 0);
                AppHarness.Call(p, "OnMouseDown", box);
                AppHarness.Call(p, "OnMouseUp", box);

                // Despite the untick, the picker is checked again and shows the typed date, which
                // is also the work date.
                Assert.Equal(new DateTime(2025, 7, 10), SOLRILIAGlobal.oApp.WorkDate);
                Assert.True(p.Checked);
                Assert.Equal(new DateTime(2025, 7, 10), p.Value.Date);
            }
        });
    }

    [Fact]
    public void WrongPasswordIsRefusedAndTheLoginAsksAgain()
    {
        AppHarness.Ui(() =>
        {
            using (var app = new AppHarness())
            {
                // Registered before Start so it answers the login form with a wrong password when
                // the form appears.
                app.OnDialog<formLogin>(f =>
                {
                    AppHarness.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cbUser").EditValue = "Администратор";
                    AppHarness.Field<DevExpress.XtraEditors.TextEdit>(f, "tPassword").Text = "wrong";
                    AppHarness.Field<DevExpress.XtraEditors.SimpleButton>(f, "bOK").PerformClick();
                });
                app.Start();

                Assert.True(app.Messages.Any(m => m.Contains("Неверное имя пользователя или пароль")), string.Join(" | ", app.Messages));
                // After the refusal the start still ends logged in as the administrator with the
                // main window visible.
                Assert.Equal("Администратор", SOLRILIAGlobal.oXpo.User.Name);
                Assert.True(app.Main.Visible);
            }
        });
    }

    [Fact]
    public void ClosingIsRefusedWhileAnOperationRuns()
    {
        AppHarness.Ui(() =>
        {
            using (var app = new AppHarness().Start())
            {
                var release = new ManualResetEventSlim();
                // A thread blocked on the event keeps AppWorkThread alive until release is set.
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(() => release.Wait());
                SOLRILIAGlobal.oApp.AppWorkThread.Start();

                // While that thread runs the close is refused: the form stays undisposed and a
                // message is shown.
                app.Main.Close();
                Assert.False(app.Main.IsDisposed);
                Assert.Contains(app.Messages, m => m.Contains("not completed yet"));

                // Once the thread has ended and the harness has waited for it, the same close
                // disposes the window.
                release.Set();
                app.WaitWorker();
                app.Main.Close();
                Assert.True(app.Main.IsDisposed);
            }
        });
    }
}
