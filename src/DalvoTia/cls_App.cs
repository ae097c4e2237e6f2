/*
 * Keeps the application's shared state: the work date, base folder, settings, login, background
 * worker thread and a progress position, with helpers to fit a window on screen, download a file
 * and unpack a RAR archive. Every progress method ends in OnMainForm, which runs a call on the
 * main form's UI thread and drops it when the form is missing or disposed. progressValue mirrors
 * the last position sent, so Progress_Step can count up without reading the control.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SharpCompress.Archives.Rar;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace DalvoTia
{
    /// <summary>
    /// Application state: work date, folders, settings, the single background worker and the
    /// progress shown in the main form's status bar.
    /// </summary>
    class cls_App
    {
        // Справочники: номер варианта для form_AnySpr / form_AnySprTree
        public enum SprVariants
        {
            /// <summary>
            /// Members are numbered from 0 in this order and other classes cast them to int, so
            /// inserting one anywhere but the end renumbers the ones after it.
            /// </summary>
            Spr_Org, Spr_User, Spr_UserGroup, Spr_Rule, Spr_Kontragent, Spr_CategoryKontragent, Spr_TypeKontragent,
            Spr_Dogovor, Spr_CategoryDogovor, Spr_TypeDogovor, Spr_Bank, Spr_KVR, Spr_TypeZakazchik, Spr_Okved,
            Spr_Okved2, Spr_Okp, Spr_Okpd, Spr_Okpd2, Spr_Okdp, Spr_Okei, Spr_FKR, Spr_GRBS, Spr_KCSR, Spr_KOSGU,
            Spr_Zakupka, Spr_ObjZakupka, Spr_TypeZakupka, Spr_UslZakupka, Spr_PeriodZak, Spr_Nomenklatura,
            Spr_Methods, Spr_PVR, Spr_KodRas, Spr_VRKOS, Spr_ObosnovanieIzm, Spr_Okopf, Spr_StatusDoc,
            Spr_StatusDocJournal, Spr_NPA, Spr_SpecialZak, Spr_KbkPayments
        }

        // Коллекции рисунков справочников
        public static class ImgCol
        {
            public static ImageCollection imageCollectionCategoryKontragent = Blank();
            public static ImageCollection imageCollectionTypeKontragent = Blank();
            public static ImageCollection imageCollectionCategoryDogovor = Blank();
            public static ImageCollection imageCollectionUsers = Blank();

            /// <summary>
            /// Each collection starts with sixteen blank 16x16 images, so indexes 0 to 15 are valid
            /// from the start.
            /// </summary>
            static ImageCollection Blank()
            {
                ImageCollection col = new ImageCollection();
                for (int i = 0; i < 16; i++) col.AddImage(new Bitmap(16, 16));
                return col;
            }
        }

        int progressValue;

        public cls_App()
        {
            WorkDate = DateTime.Today;
            // TrimEnd drops any trailing separator, so C:\App\ becomes C:\App.
            BaseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            AppParam = new cls_AppParam();
        }

        public DateTime WorkDate { get; set; }
        public string BaseDirectory { get; set; }
        public cls_AppParam AppParam { get; set; }
        public Thread AppWorkThread { get; set; }
        public string ProgramVersion { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public ProgressBarControl Progress_Bar1 { get; set; }

        public string HostName { get { return Dns.GetHostName(); } }
        public string UserNameWin { get { return Environment.UserName; } }
        public string IP
        {
            get
            {
                // Takes the host's first IPv4 address; with none, the result is an empty string.
                IPAddress ip = Array.Find(Dns.GetHostAddresses(HostName), a => a.AddressFamily == AddressFamily.InterNetwork);
                return ip == null ? "" : ip.ToString();
            }
        }

        // Идет ли длительная операция
        public bool Get_flagProcess()
        {
            return AppWorkThread != null && AppWorkThread.IsAlive;
        }

        #region === Progress ===
        static void OnMainForm(Action<Form1> action)
        {
            Form1 f = Program._mainForm;
            // When the main form is not there yet or is already disposed, the call is dropped.
            if (f == null || f.IsDisposed) return;
            // From another thread, BeginInvoke posts the action and returns at once, so the worker
            // does not wait for the UI; on the UI thread the action runs directly.
            if (f.InvokeRequired) f.BeginInvoke(action, f);
            else action(f);
        }

        public void Progress_Start() { Progress_Start(0, 100); }
        public void Progress_Start(string caption, int max) { Progress_Start(caption, 0, max); }
        public void Progress(string caption, int min, int max) { Progress_Start(caption, min, max); }
        public void Progress_Start(string caption, int min, int max)
        {
            Progress_Replace(caption);
            Progress_Start(min, max);
        }
        public void Progress_Start(int min, int max)
        {
            // Restarting resets the local position to min, so the Progress_Step calls after it
            // count from there.
            progressValue = min;
            OnMainForm(f => f.Progress_Start(min, max));
        }
        public void Progress_Stop() { OnMainForm(f => f.Progress_Stop()); }
        public int Progress_Maximum { set { Progress_Start(0, value); } }
        public int Progress_Value
        {
            get { return progressValue; }
            set { progressValue = value; OnMainForm(f => f.Progress_Position(value)); }
        }
        /// <summary>
        /// Adds one to the locally kept position: after Progress_Start(0, 100), three steps send 1,
        /// 2 and 3.
        /// </summary>
        public void Progress_Step() { Progress_Value = progressValue + 1; }
        public void Progress_Next() { Progress_Step(); }
        public void Progress_Input() { Progress_Step(); }
        public void Progress_Position(int value, bool flCaption) { progressValue = value; OnMainForm(f => f.Progress_Position(value, flCaption)); }
        public void Progress_Replace(string caption) { OnMainForm(f => f.SetFormInfo(caption)); }
        public void Progress_Set(int value, int max, string caption)
        {
            progressValue = value;
            // The three updates go in one posted action, so the form gets the range, the position
            // and the caption together, in that order.
            OnMainForm(f => { f.Progress_Start(0, max); f.Progress_Position(value); f.SetFormInfo(caption); });
        }
        #endregion

        /// <summary>
        /// Where a w x h window placed at (x, y) starts so that it stays on the screen.
        /// </summary>
        public static Point GetStartPositionPoint(int x, int y, int w, int h)
        {
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Clamps each axis into the primary working area. With an area 1920 wide starting at
            // 0, x = 1700 and w = 400 give min(1700, 1520) = 1520. A window wider than the area is
            // pushed back to the left edge by Max.
            return new Point(Math.Max(r.Left, Math.Min(x, r.Right - w)), Math.Max(r.Top, Math.Min(y, r.Bottom - h)));
        }

        public static string GetHashString(string s)
        {
            return BVVGlobal.oFunc.GetHashString(s);
        }

        // Скачивает файл в папку dir, возвращает путь к нему
        public static string DownloadFile(Form owner, string url, string dir)
        {
            // The local name is the last segment of the URL path, without its query string.
            string file = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
            using (WebClient client = new WebClient()) client.DownloadFile(url, file);
            return file;
        }

        // Распаковывает RAR-архив (в т.ч. самораспаковывающийся) в его папку, возвращает эту папку
        public string UnRarFile(string file)
        {
            string dir = Path.GetDirectoryName(file);
            // LookForHeader lets the reader search past a self-extracting stub for the RAR header.
            using (RarArchive archive = RarArchive.Open(file, new SharpCompress.Readers.ReaderOptions { LookForHeader = true }))
            {
                foreach (RarArchiveEntry entry in archive.Entries)
                    if (!entry.IsDirectory) entry.WriteToDirectory(dir, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
            return dir;
        }
    }
}
