/*
 * Keeps the application's XPO session state: one cached SQL session and one cached local session,
 * the connection settings used to build new sessions, and the current user and organisation.
 * Get_Session and Get_SessionLocal return the cached session while it is connected. Otherwise they
 * build a new SimpleDataLayer-backed session that is returned but not cached, since only the
 * SetSessionStore methods fill the cache and the Disconnect methods clear it. The other methods
 * copy an XPCollection or XPView into a DataTable and list the dotted property paths of a
 * persistent class.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Generators;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Logger;
using DevExpress.Xpo.Logger.Transport;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Xpo.Providers;
using System.Collections;

namespace DalvoTia
{
    class cls_Xpo
    {
        /// <summary>
        /// Written into each log.txt line by Get_Session when it opens a direct connection; nothing
        /// else here reads it.
        /// </summary>
        public string funcName;
        Session _SessionStoreLocal;
        Session _SessionStoreSQL;

        bool _WebSessionFlag;
        string _Connection_stringSQL;
        string _Connection_stringLocal;
        string _Service_URL_Xpo;

        set_User _User;
        set_Org _Org;
        XPCollection _xpcoll;

        /// <summary>
        /// Starts with no cached sessions, no user or organisation, an empty service URL and direct
        /// (non-web) connections; connection strings stay null until assigned.
        /// </summary>
        public cls_Xpo()
        {
            SetSessionStoreLocal(null);
            SetSessionStoreSQL(null);

            Service_URL_Xpo = "";
            WebSessionFlag = false;
            User = null;
            Org = null;
        }
        #region ===  Get - Set ===
        public bool WebSessionFlag
        {
            get { return _WebSessionFlag; }
            set { _WebSessionFlag = value; }
        }
        public string Connection_stringSQL
        {
            get { return _Connection_stringSQL; }
            set { _Connection_stringSQL = value; }
        }
        public string Connection_stringLocal
        {
            get { return _Connection_stringLocal; }
            set { _Connection_stringLocal = value; }
        }
        public string Service_URL_Xpo
        {
            get { return _Service_URL_Xpo; }
            set { _Service_URL_Xpo = value; }
        }

        public void SetSessionStoreLocal(Session sessionStore)
        {
            _SessionStoreLocal = sessionStore;
        }
        public void SetSessionStoreSQL(Session sessionStore)
        {
            _SessionStoreSQL = sessionStore;
        }
        /// <summary>
        /// Disconnects and drops the cached local session so the next Get_SessionLocal builds a new
        /// one; does nothing when none is cached.
        /// </summary>
        public void DisconnectSessionStoreLocal()
        {
            if (_SessionStoreLocal != null)
            {
                _SessionStoreLocal.Disconnect();
                _SessionStoreLocal = null;
            }
        }
        public void DisconnectSessionStoreSQL()
        {
            if (_SessionStoreSQL != null)
            {
                _SessionStoreSQL.Disconnect();
                _SessionStoreSQL = null;
            }
        }

        public set_User User
        {
            get { return _User; }
            set { _User = value; }
        }
        public set_Org Org
        {
            get { return _Org; }
            set { _Org = value; }
        }
        public XPCollection xpcoll
        {
            get { return _xpcoll; }
            set { _xpcoll = value; }
        }

        /// <summary>
        /// Reloads the current user into the given session by its Oid, re-reading the store; User
        /// must be set first, since a null User fails on User.Oid.
        /// </summary>
        public set_User GetUserBySession(Session sess)
        {
            return sess.GetObjectByKey<set_User>(User.Oid, true);
        }
        public set_Org GetOrgBySession(Session sess)
        {
            return sess.GetObjectByKey<set_Org>(Org.Oid, true);
        }

                
        /// <summary>
        /// преобразование XPCollection -> datatable
        /// </summary>
        public DataTable XPCollectionToDataTable(XPCollection xpCollection)
        {
            // Builds one nullable column per persistent property of the collection's class, typed
            // by the member type, then one row per object. Each value is read through the object's
            // type descriptor by column name, and null becomes DBNull, so an object with Name "A"
            // and a null Parent gives the row ("A", DBNull).
            DataTable dtable = new DataTable();
            DataRow drow;
            DataColumn dcolumn;
            XPClassInfo clsinfo = xpCollection.ObjectClassInfo;
            int pcnt = 0;
            
            //columns
            foreach (XPMemberInfo meminfo in clsinfo.PersistentProperties)
            {
                dcolumn = new DataColumn(meminfo.Name, meminfo.MemberType);
                dcolumn.AllowDBNull = true;

                dtable.Columns.Add(dcolumn);
                pcnt++;
            }

            //rows            
            foreach (object clsitem in xpCollection)
            {
                drow = dtable.NewRow();

                for (int i = 0; i < pcnt; i++)
                {
                    PropertyDescriptor theProp = ((ICustomTypeDescriptor)clsitem).GetProperties()[dtable.Columns[i].ColumnName];

                    if (theProp.GetValue(clsitem) == null)
                        drow[i] = System.DBNull.Value;
                    else
                        drow[i] = theProp.GetValue(clsitem);
                }
                
                dtable.Rows.Add(drow);                
            }
            return dtable;
        }
                
        /// <summary>
        /// Преобразование XPView -> datatable
        /// </summary>
        public DataTable XPViewToDataTable(XPView xpView)
        {
            // Uses the same row-by-row copy as XPCollectionToDataTable, but the columns come from
            // the view's declared properties rather than from class metadata.
            DataTable dtable = new DataTable();
            DataRow drow;
            DataColumn dcolumn;
            int pcnt = 0;

            //columns
            foreach (ViewProperty meminfo in xpView.Properties)
            {
                // Column types are read from the first record; an empty view gets object columns.
                PropertyDescriptor theProp = xpView.Count > 0 ? ((ICustomTypeDescriptor)xpView[0]).GetProperties()[meminfo.Name] : null;

                dcolumn = new DataColumn(meminfo.Name, theProp != null ? theProp.PropertyType : typeof(object));
                dcolumn.AllowDBNull = true;

                dtable.Columns.Add(dcolumn);
                pcnt++;
            }

            //rows
            foreach (ViewRecord clsitem in xpView)
            {
                drow = dtable.NewRow();

                for (int i = 0; i < pcnt; i++)
                {
                    PropertyDescriptor theProp = ((ICustomTypeDescriptor)clsitem).GetProperties()[dtable.Columns[i].ColumnName];

                    if (theProp.GetValue(clsitem) == null)
                        drow[i] = System.DBNull.Value;
                    else
                        drow[i] = theProp.GetValue(clsitem);
                }

                dtable.Rows.Add(drow);
            }

            return dtable;
        }
        #endregion

        #region === Session ===
        /// <summary>
        /// Returns the cached local session only while it is connected; otherwise builds a session
        /// on conn_string, or on Connection_stringLocal when conn_string is empty, with
        /// AutoCreateOption.None so the schema is not created. That session is not cached, so each
        /// such call yields a separate session.
        /// </summary>
        public Session Get_SessionLocal(string conn_string = "")
        {
            if (_SessionStoreLocal != null && _SessionStoreLocal.IsConnected)
                return _SessionStoreLocal;
            else
            {
                DevExpress.Xpo.IDataLayer objdata = new SimpleDataLayer(XpoDefault.GetConnectionProvider(
                    (conn_string == string.Empty ? Connection_stringLocal : conn_string), DevExpress.Xpo.DB.AutoCreateOption.None));
                {
                    Session tsess = new Session(objdata);
                    return tsess;
                }
            }
        }

        /// <summary>
        /// Получение текущего или нового соединения
        /// </summary>
        public Session Get_Session(string url_or_connectionstring = "", bool fl_new_sess = false)
        {
            try
            {
                // fl_new_sess forces a fresh session even while the cached one is connected.
                if (_SessionStoreSQL != null && _SessionStoreSQL.IsConnected && !fl_new_sess)
                    return _SessionStoreSQL;
                else
                {
                    // WebSessionFlag decides whether the argument is read as a service URL
                    // (default Service_URL_Xpo) or as a connection string (default
                    // Connection_stringSQL).
                    if (WebSessionFlag)
                    {
                        DevExpress.Xpo.IDataLayer objdata = new SimpleDataLayer(
                            new AldatixWebDataStore(url_or_connectionstring == string.Empty ? Service_URL_Xpo : url_or_connectionstring));
                        {
                            Session tsess = new Session(objdata);
                            return tsess;
                        }
                    }
                    else
                    {
                        DevExpress.Xpo.IDataLayer objdata = new SimpleDataLayer(XpoDefault.GetConnectionProvider(
                            (url_or_connectionstring == string.Empty ? Connection_stringSQL : url_or_connectionstring), DevExpress.Xpo.DB.AutoCreateOption.None));
                        {
                            Session tsess = new Session(objdata);
                            // Appends a timestamp, funcName and the session's text to log.txt in
                            // the working directory; only this direct-connection branch writes it.
                            System.IO.File.AppendAllText("log.txt",
                                DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + ":" + DateTime.Now.Millisecond + " " + funcName
                                + " " + tsess.ToString() + Environment.NewLine);
                            return tsess;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure here, including the log write, is rethrown as a plain Exception with
                // a fixed message and without the original as inner exception.
                throw new Exception("Get_Session(): невозможно подключиться к Базе");
            }
        }

        /// <summary>
        /// Always builds a new web-store session on the given URL, ignoring the cache and
        /// WebSessionFlag.
        /// </summary>
        public Session Get_SessionSync(string url)
        {
            DevExpress.Xpo.IDataLayer objdata = new SimpleDataLayer(new AldatixWebDataStore(url));
            {
                Session tsess = new Session(objdata);
                return tsess;
            }
        }
        
        #endregion

        #region === Get Columns ===
        /// <summary>
        /// GetObjectProperties
        /// </summary>
        public string[] GetObjectProperties(XPClassInfo classInfo)
        {
            // A null class yields an empty array; otherwise the walk starts with an empty visited
            // list.
            if (classInfo != null)
                return GetObjectProperties(classInfo, new ArrayList());
            else
                return new string[] { };
        }

        /// <summary>
        /// GetObjectProperties
        /// </summary>
        public string[] GetObjectProperties(XPClassInfo xpoInfo, ArrayList processed)
        {
            // The visited list stops cycles. A class already walked in this call adds no nested
            // paths, so if Customer and Supplier both reference Party, the result holds
            // Customer.Name but only Supplier.
            if (processed.Contains(xpoInfo))
                return new string[] { };

            processed.Add(xpoInfo);

            ArrayList res = new ArrayList();
            foreach (XPMemberInfo mi in xpoInfo.PersistentProperties)
            {
                // Service fields and non-persistent members are skipped; a reference adds its own
                // name, then its target's paths prefixed with it, such as Customer and then
                // Customer.Name.
                if (!(mi is ServiceField) && mi.IsPersistent)
                {
                    res.Add(mi.Name);
                    if (mi.ReferenceType != null)
                    {
                        string[] nested = GetObjectProperties(mi.ReferenceType, processed);
                        foreach (string childName in nested)
                        {
                            res.Add(string.Format("{0}.{1}", mi.Name, childName));
                        }
                    }
                }
            }
            // Collections add only prefixed child paths, never the collection's own name.
            foreach (XPMemberInfo mi in xpoInfo.CollectionProperties)
            {
                string[] nested = GetObjectProperties(mi.CollectionElementType, processed);
                foreach (string childName in nested)
                {
                    res.Add(string.Format("{0}.{1}", mi.Name, childName));
                }
            }
            return res.ToArray(typeof(string)) as string[];
        }
        #endregion
    }
}
