using System;
using System.Diagnostics;
using System.Xml;
using DevExpress.Xpo.DB;

namespace DalvoTia
{
    /// <summary>
    /// Connection settings of the main database read from settings\XpoSettingsDB.xml, and a
    /// stopwatch that logs how long a method took.
    /// </summary>
    class cls_XpoSettings
    {
        Stopwatch watch;

        public bool WebServiceFlag { get; set; }
        // Адрес веб-сервиса при WebServiceFlag, иначе строка соединения с базой
        public string ConnectionString { get; set; }

        /// <summary>
        /// Reads WebServiceFlag and DataSource (the database file, or the service address when
        /// WebServiceFlag is set). The file is plain XML: key, vector, password and login are not
        /// used by it. Returns false, with the reason in the log, when it cannot be read.
        /// </summary>
        public bool LoadXpoSettingsDB(string filePath, string key, string vector, string password, string login, string error)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);
                WebServiceFlag = Convert.ToBoolean(doc.SelectSingleNode("//WebServiceFlag").InnerText.Trim());
                string dataSource = doc.SelectSingleNode("//DataSource").InnerText.Trim();
                ConnectionString = WebServiceFlag ? dataSource : SQLiteConnectionProvider.GetConnectionString(dataSource);
                return true;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                return false;
            }
        }

        public void StartTime()
        {
            watch = Stopwatch.StartNew();
        }

        public void StopTime(string methodName)
        {
            if (watch == null) return;
            watch.Stop();
            SOLRILIAGlobal._logger.Debug(string.Format("{0}: {1} мс", methodName, watch.ElapsedMilliseconds));
        }
    }
}
