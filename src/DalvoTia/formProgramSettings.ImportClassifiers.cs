/*
 * Imports thirteen reference classifiers through one XPO session, one section per source file in a
 * fixed order: five XML files, then six tab-separated text files decoded as code page 1251, then
 * two more XML files. A section runs only if its file exists. For each record it looks for a
 * stored object equal on all imported fields. Failing that, it updates the object sharing the
 * record's key, or creates one with a fresh g_id, and saves these together after the loop.
 * Progress values reach the form's thread through BeginInvoke. Any exception skips all remaining
 * sections and is logged and shown.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using System.IO;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Xml;
using DevExpress.XtraEditors;
using System.Web;
using System.Threading;

namespace DalvoTia
{
    public partial class formProgramSettings: DevExpress.XtraEditors.XtraForm
    {
        #region Импорт классификаторов 
        /// <summary>
        /// Takes no input and returns nothing. The sections are independent except for what they
        /// share: the session, the XmlDocument, the index_sp counter and the sFilen path variable.
        /// A missing file skips only its own section. A failure is reported only through the log
        /// entry and message box in the catch at the end, so callers get no signal that the import
        /// stopped part way.
        /// </summary>
        private void ImportSpr()
        {
            // One XmlDocument serves all seven XML sections. Each Load discards the previous file,
            // so a node list taken in one section must not be used after the next section's Load.
            XmlDocument oXML =  new XmlDocument();
            // This single try wraps every section. An exception in any record of any section ends
            // the whole method there: the section in progress never reaches its Save call, and
            // none of the later sections run.
            try
            {
                // SetFormInfo sets the main form's status text. Each section overwrites it with
                // its own message, and the line after the last section puts the general text back.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                // Thread.Sleep blocks the calling thread for two seconds before any file is
                // opened. If this method were called on the form's own thread, the window would
                // not respond during that time.
                System.Threading.Thread.Sleep(2000);//ждем пока загрузиться форма
                // sFilen is reassigned before each text-file section. Five of those sections build
                // it from BaseDirectory plus a fixed name under tmp; the ВР section takes it from
                // path_to_vr.
                string sFilen = "";

                // Every section uses this one session. Objects built with new set_X(oSession)
                // belong to it and are written by the Save call that ends their section. The using
                // block disposes the session both after the last section and when an exception
                // leaves the block.
                using (Session oSession = BVVGlobal.oXpo.Get_Session("", false))
                {
                    // index_sp counts records or lines in the current section and is reset at the
                    // start of each. The progress delegates capture the variable itself, not a
                    // copy, so each one shows the counter's value when the form runs it, not when
                    // it was queued.
                    int index_sp = 0;

                    // When the file is absent the section is skipped with no message. Stored ОКВЭД
                    // items are never removed by this import, so items missing from the file stay
                    // in the database.
                    if (System.IO.File.Exists(path_to_okved))
                    {
                        XmlNodeList Items;
                        string Ref, Parent, Code, Name, table;

                        // Load parses the whole file into memory. Malformed XML or an unreadable
                        // file throws here, and the catch then ends the import before any later
                        // section.
                        oXML.Load(path_to_okved);                 
                        set_Okved newOkved = null;
                        // The path is relative to the document node, so it selects
                        // CatalogObject.ОКВЭД elements only under a root element named Table. A
                        // file with any other root yields an empty list; the loop then does
                        // nothing and an empty collection is saved.
                        table = "Table/CatalogObject.ОКВЭД";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКВЭД");
                        // The count is read here, before the walk: the list is read lazily, and
                        // counting it on the form's thread while this one walks it ends the walk early.
                        int nCount = Items.Count;
                        // Queued, not run immediately. The loop below may start before this runs.
                        // That does no harm, because the form's thread runs queued delegates in
                        // order and every value update is queued after this one.
                        this.BeginInvoke((MethodInvoker)delegate() 
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;

                        // This collection holds only objects created or changed in this section,
                        // so the Save after the loop writes just those. Records whose stored copy
                        // already matches on all four fields are never added to it.
                        XPCollection<set_Okved> xpcOkved = new XPCollection<set_Okved>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            // The indexer returns the first child element with that name, or null
                            // if there is none. A record lacking Ref, Parent, Code or
                            // НаименованиеПолное makes InnerText throw a NullReferenceException,
                            // which stops the import.
                            Ref = oItem["Ref"].InnerText;
                            Parent = oItem["Parent"].InnerText;
                            Code = oItem["Code"].InnerText;
                            Name = oItem["НаименованиеПолное"].InnerText;

                            // First lookup: an object equal on ref1, parent, Kod and Name means
                            // the record is unchanged, so it is left alone. The raw texts are
                            // compared here, while stored values are trimmed. A value with
                            // surrounding spaces in the file therefore never matches here and goes
                            // on to the ref1 lookup. The false argument leaves deleted objects out
                            // of the search.
                            newOkved = oSession.FindObject<set_Okved>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            // No exact match, so the record is new or changed. The next lookup
                            // uses ref1 alone, so an item whose name or code changed is found and
                            // updated in place, keeping its g_id. For example, a record with the
                            // same Ref but a new name is found there and gets the new Name.
                            if (newOkved == null)
                            {
                               //ищем даже если нет
                                newOkved = oSession.FindObject<set_Okved>(new BinaryOperator("ref1", Ref),false);
                                // No object has this ref1, so a new one is created in the session
                                // with a new GUID string as g_id.
                                if (newOkved == null)                                    
                                    newOkved = new set_Okved(oSession) {g_id = Guid.NewGuid().ToString () };
                                 

                                // At this point the object is either the one found by ref1 or the
                                // one just created. All four fields are overwritten with trimmed
                                // values, so leading and trailing spaces from the file are never
                                // stored.
                                if (newOkved != null)
                                {
                                    
                                    newOkved.Name = Name.Trim();
                                    newOkved.Kod = Code.Trim();
                                    newOkved.parent = Parent.Trim();
                                    newOkved.ref1 = Ref.Trim();                                   
                                    // Adding the object to the collection is what gets it written:
                                    // the section's Save call only covers objects in xpcOkved.
                                    xpcOkved.Add(newOkved);
                                }
                            }  
                            
                            // One delegate is queued per record, so a file with N records posts N
                            // messages to the form's thread. Each reads index_sp when it runs and
                            // may show a later count than the record that queued it.
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            // The counter is incremented after queuing. With three records it ends
                            // at 3, equal to Progress_Maximum, and any delegate that runs after
                            // the loop shows 3.
                            index_sp++;
                        }
                        // Save is called once, for the whole section, after the loop. If a record
                        // throws part way through, this section's earlier changes are never passed
                        // to Save.
                        oSession.Save(xpcOkved);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            // Queued after every value update of this section, so the form's
                            // thread stops the progress display only after those updates have run.
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }
                    
                   
                    //**********окп
                    if (System.IO.File.Exists(path_to_okp))
                    {
                        XmlNodeList Items;
                        string Ref, Parent, Code, Name, table;

                        // This Load replaces the ОКВЭД document. From here on, oXML holds only the
                        // ОКП file.
                        oXML.Load(path_to_okp);  
                        set_Okp newOkp = null;
                        // The ОКП file has the same layout as the ОКВЭД one: root Table, items
                        // CatalogObject.ОКП, each with Ref, Parent, Code and НаименованиеПолное
                        // children.
                        table = "Table/CatalogObject.ОКП";
                        Items = oXML.SelectNodes(table);
                        // The status text changes only after a successful Load. If the ОКП file
                        // fails to parse, the form still shows the ОКВЭД message when the error
                        // box appears.
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКП");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                        // A new collection for this section. xpcOkved is not reused, so this
                        // section's Save writes only ОКП objects.
                        XPCollection<set_Okp> xpcOkp = new XPCollection<set_Okp>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            // Any of these four child elements missing from a record throws, as in
                            // the ОКВЭД section.
                            Ref = oItem["Ref"].InnerText;
                            Parent = oItem["Parent"].InnerText;
                            Code = oItem["Code"].InnerText;
                            Name = oItem["НаименованиеПолное"].InnerText;

                            // A record equal on all four fields is skipped. Only the counter moves
                            // for it, and it is not added to xpcOkp.
                            newOkp = oSession.FindObject<set_Okp>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            // Same fallback as for ОКВЭД: look up by ref1, then create if nothing
                            // is found.
                            if (newOkp == null)
                            {                            
                                // The Ref passed here is untrimmed, while stored ref1 values are
                                // trimmed. A Ref with surrounding spaces therefore finds nothing
                                // here either, and a new object is created.
                                newOkp = oSession.FindObject<set_Okp>(new BinaryOperator("ref1", Ref), false);
                                    
                                if (newOkp == null)
                                    newOkp = new set_Okp(oSession) { g_id = Guid.NewGuid().ToString()};
                                // The object is either the one found by ref1 or the new one.
                                // Either way all four fields are rewritten from the file.
                                if (newOkp != null)
                                {
                                    
                                    newOkp.Name = Name.Trim();
                                    newOkp.Kod = Code.Trim();
                                    newOkp.parent = Parent.Trim();
                                    newOkp.ref1 = Ref.Trim();                                   
                                    // Only objects added here are covered by the Save after the
                                    // loop.
                                    xpcOkp.Add(newOkp);
                                }
                            }     
                            
                            
                            // This queues one more progress message per record, the same as in the
                            // ОКВЭД loop.
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // The whole ОКП batch is passed to Save in one call after every record has
                        // been read.
                        oSession.Save(xpcOkp);                        
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }
                    
                    //**********Окпд
                    if (System.IO.File.Exists(path_to_okpd))
                    {   
                        XmlNodeList Items;
                        string Ref, Parent, Code, Name, table;

                        // Loading the ОКПД file replaces the ОКП document in oXML.
                        oXML.Load(path_to_okpd);
                         set_Okpd newOkpd = null;
                        // Root Table with CatalogObject.ОКПД items. Same path rule as before: any
                        // other root gives zero items.
                        table = "Table/CatalogObject.ОКПД";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКПД");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                        XPCollection<set_Okpd> xpcOkpd = new XPCollection<set_Okpd>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            Ref = oItem["Ref"].InnerText;
                            Parent = oItem["Parent"].InnerText;
                            Code = oItem["Code"].InnerText;
                            // The full name comes from ПолноеНаименование here, not from
                            // НаименованиеПолное as in the ОКВЭД and ОКП files. A file using the
                            // other element name makes this line throw.
                            Name = oItem["ПолноеНаименование"].InnerText;

                            // The match is on all four fields, compared as read, before any
                            // trimming.
                            newOkpd = oSession.FindObject<set_Okpd>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            if (newOkpd == null)
                            {
                               
                                    // The ref1-only lookup catches an item whose code, name or
                                    // parent changed. That item is then updated rather than
                                    // duplicated.
                                    newOkpd = oSession.FindObject<set_Okpd>(new BinaryOperator("ref1", Ref), false  );
                                    if (newOkpd == null)                                    
                                        newOkpd = new set_Okpd(oSession) { g_id = Guid.NewGuid().ToString() };
                               
                                
                                // The object is either the one found by ref1 or the newly created
                                // one.
                                if (newOkpd != null)
                                {
                                   
                                    newOkpd.Name = Name.Trim();
                                    newOkpd.Kod = Code.Trim();
                                    newOkpd.parent = Parent.Trim();
                                    newOkpd.ref1 = Ref.Trim();                                   
                                    // Unchanged records never get here, so xpcOkpd holds only new
                                    // or updated objects.
                                    xpcOkpd.Add(newOkpd);
                                }
                            }  
                            
                            
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // One Save call for all ОКПД changes.
                        oSession.Save(xpcOkpd);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }

                    
                    //**********Окдп
                    if (System.IO.File.Exists(path_to_okdp))
                    {       
                        XmlNodeList Items;
                        string Ref, Parent,  Code, Name, table;
                        // This Load replaces the ОКПД document in oXML.
                        oXML.Load(path_to_okdp);

                        set_Okdp newOkdp = null;
                        // Root Table with CatalogObject.ОКДП items.
                        table = "Table/CatalogObject.ОКДП";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКДП");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                       XPCollection<set_Okdp> xpcOkdp = new XPCollection<set_Okdp>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            Ref = oItem["Ref"].InnerText;
                            Parent = oItem["Parent"].InnerText;
                            Code = oItem["Code"].InnerText;
                            // Like ОКПД, this file gives the name in ПолноеНаименование.
                            Name = oItem["ПолноеНаименование"].InnerText;

                            // A record equal on all four fields is left unchanged and not
                            // collected.
                            newOkdp = oSession.FindObject<set_Okdp>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            if (newOkdp == null)
                            {
                                
                                    // Fallback by ref1 only: an existing item with this Ref is
                                    // overwritten with the file's values.
                                    newOkdp = oSession.FindObject<set_Okdp>(new BinaryOperator("ref1", Ref),false);
                                    if (newOkdp == null)                                    
                                        newOkdp = new set_Okdp(oSession) { g_id = Guid.NewGuid().ToString()};
                                

                                if (newOkdp != null)
                                {
                                    
                                    // Each value is stored trimmed. A later import of the same
                                    // untrimmed text will not match in the four-field lookup and
                                    // will rewrite the item again.
                                    newOkdp.Name = Name.Trim();
                                    newOkdp.Kod = Code.Trim();
                                    newOkdp.parent = Parent.Trim();
                                    newOkdp.ref1 = Ref.Trim(); 
                                    xpcOkdp.Add(newOkdp);
                                }
                            }  
                            
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // One Save call for the ОКДП batch.
                        oSession.Save(xpcOkdp);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }
                    

                    //**********Окее
                    if (System.IO.File.Exists(path_to_okei))
                    {
                        XmlNodeList Items;
                        // This section reads a fifth text column, NameN, for the short
                        // designation.
                        string Ref, Parent, Code, Name, NameN, table;
                        oXML.Load(path_to_okei);
                        set_Okei newOkei = null;
                        // Root Table with CatalogObject.КлассификаторЕдиницИзмерения items. Each
                        // item needs Ref, Parent, Code, УслОбНац and НаименованиеПолное children.
                        table = "Table/CatalogObject.КлассификаторЕдиницИзмерения";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКЕИ");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                        XPCollection<set_Okei> xpcOkei = new XPCollection<set_Okei>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            Ref = oItem["Ref"].InnerText;
                            Parent = oItem["Parent"].InnerText;
                            Code = oItem["Code"].InnerText;
                            // УслОбНац goes into NameN, and NameN is stored in the object's Name.
                            NameN = oItem["УслОбНац"].InnerText;
                            // Here the local Name holds НаименованиеПолное, which is stored in
                            // fullName, not in Name.
                            Name = oItem["НаименованиеПолное"].InnerText;

                            // The match covers five fields. The parameter order binds NameN to
                            // Name and the local Name to fullName, the same pairing used when the
                            // values are stored below. A change in either the short or the full
                            // name falls through to the ref1 lookup.
                            newOkei = oSession.FindObject<set_Okei>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==? and fullName==?", Ref, Parent, Code, NameN,Name), false);

                            if (newOkei == null)
                            {
                                
                                    // As in the other XML sections, ref1 alone is the key for
                                    // updating in place.
                                    newOkei = oSession.FindObject<set_Okei>(new BinaryOperator("ref1", Ref), false);
                                    if (newOkei == null)                                  
                                        newOkei = new set_Okei(oSession) { g_id = Guid.NewGuid().ToString()};
                                

                                if (newOkei != null)
                                {
                                    // Here fullName receives the text read from
                                    // НаименованиеПолное.
                                    newOkei.fullName = Name.Trim();
                                    // Name receives the text read from УслОбНац.
                                    newOkei.Name = NameN.Trim();
                                    newOkei.Kod = Code.Trim();
                                    newOkei.parent = Parent.Trim();
                                    newOkei.ref1 = Ref.Trim();
                                   
                                    xpcOkei.Add(newOkei);
                                }
                            }  
                            
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // One Save call for all changed units.
                        oSession.Save(xpcOkei);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }

                    //***************Раздел; подраздел
                   
                    sFilen = BVVGlobal.oApp.BaseDirectory + "\\tmp\\rpr.txt";
                    // The file is read from the tmp folder under the application's base directory.
                    // When it is absent the раздел/подраздел section is skipped.
                    if (System.IO.File.Exists(sFilen))
                    {
                        // FileStream(path, FileMode.Open) asks for read and write access. A
                        // read-only file, or one another process holds open for writing, makes the
                        // constructor throw, and the import stops.
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                // The status text is set before any line is parsed, so it shows
                                // even if the first line fails.
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника Раздел; Подраздел");
                                // The bytes are decoded as code page 1251 (Windows Cyrillic),
                                // whatever the system's default code page is.
                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    // Line and column separators are passed to Split as string
                                    // arrays so that the StringSplitOptions overload can be used.
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    // Splitting on \n with RemoveEmptyEntries drops only truly
                                    // empty entries. For example, "a\r\n\r\nb" gives "a\r", "\r"
                                    // and "b". The "\r" line survives here, becomes empty below
                                    // and is then skipped by the empty-code check.
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);

                                    // Progress_Maximum counts raw lines, including lines later
                                    // skipped for having no code.
                                    int num_lines = lines.Length;
                                    string kod = "";
                                    string nais = "";
                                    string begDate = "";
                                    string endDate = "";
                                    string vLine = "";
                                    // newFKR is declared outside the loop. Every line with a code
                                    // reassigns it in exactly one of the four lookups below, so no
                                    // line inherits the previous line's object.
                                    set_FKR newFKR = null;
                                    // A single collection gathers every changed or new row of this
                                    // file for one Save call.
                                    XPCollection<set_FKR> xpcFKR = new XPCollection<set_FKR>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    // The progress delegate is created lazily on the first line
                                    // and reused for all later lines.
                                    MethodInvoker mi = null;

                                    // index_sp doubles as the loop variable, so the reused
                                    // progress delegate reads the current loop position.
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {
                                        kod = "";
                                        nais = "";
                                        begDate = "";
                                        endDate = "";
                                        // Removing \r makes files with CRLF line endings split the
                                        // same way as files with LF endings.
                                        vLine = lines[index_sp].Replace("\r", "");
                                        // StringSplitOptions.None keeps empty columns, so
                                        // positions stay fixed. For example,
                                        // "0102\tName\t\t31.12.2020" has an empty third column and
                                        // a date in the fourth.
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        // All spaces are removed from the code, not just those at
                                        // the ends, so "01 02" becomes "0102".
                                        kod = arrLine[0].Replace(" ", "");
                                        // Lines with an empty code are skipped entirely, but they
                                        // still advance the progress counter.
                                        if (kod != "")
                                        {

                                            // A line with a code must have a tab followed by a
                                            // name. With a single column, arrLine[1] throws
                                            // IndexOutOfRangeException and the whole import stops.
                                            nais = arrLine[1].Trim();
                                            // The date columns are optional. A missing column, or
                                            // one holding only spaces, leaves that date empty.
                                            if (arrLine.Length > 2)
                                            {
                                                if (arrLine[2].Trim().Length != 0)
                                                    begDate = arrLine[2].Trim();
                                                if (arrLine.Length > 3)
                                                    if (arrLine[3].Trim().Length != 0)
                                                        endDate = arrLine[3].Trim();
                                            }
                                            // The four branches cover every combination of present
                                            // and absent dates, so exactly one lookup runs.
                                            // DateTime.Parse uses the current culture, so the
                                            // file's dates must be written in that culture's
                                            // format or the parse throws.
                                            if (begDate != "" && endDate != "")
                                            {
                                                newFKR = oSession.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate != "" && endDate == "")
                                            {
                                                // A missing end date is searched as
                                                // DateTime.MaxValue sent through ToString and Parse.
                                                // That is the same round trip used when the value is
                                                // stored below, so stored and searched values are
                                                // equal. The string form drops fractions of a
                                                // second, so the result lies just below
                                                // DateTime.MaxValue itself.
                                                newFKR = oSession.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }
                                            if (begDate == "" && endDate != "")
                                            {
                                                // A missing begin date is matched with
                                                // IsNullOrEmpty(begin_date) rather than by comparing
                                                // a date value.
                                                newFKR = oSession.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate == "" && endDate == "")
                                            {
                                                newFKR = oSession.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }

                                            // From here on, empty dates hold the string forms of
                                            // DateTime.MinValue and DateTime.MaxValue, so both
                                            // Parse calls below always get text to parse.
                                            if (begDate == "")
                                                begDate = DateTime.MinValue.ToString();
                                            if (endDate == "")
                                                endDate = DateTime.MaxValue.ToString();

                                            // No exact match, so the code alone is tried next. A
                                            // changed name or period then updates the stored row
                                            // with that Kod instead of adding a second row.
                                            if (newFKR == null)
                                            {
                                                                                                                                        
                                                // Example: a row stored with Kod "0102" and an old
                                                // name. The line "0102\tNew name" misses the
                                                // four-field lookup, finds that row here, and
                                                // overwrites its name and dates.
                                                newFKR = oSession.FindObject<set_FKR>(new BinaryOperator("Kod",kod),false);
                                                if (newFKR == null)                                                        
                                                    newFKR = new set_FKR(oSession) {g_id = Guid.NewGuid().ToString() };
                                                

                                                // The object is either the row found by Kod or the
                                                // new one, and all of its imported fields are set
                                                // from the line.
                                                if (newFKR != null)
                                                {
                                                    newFKR.Name = nais;
                                                    newFKR.Kod = kod;
                                                    // fl_imp is set to true and ImageIndex to 1 on every
                                                    // row this import creates or updates. Rows matched
                                                    // exactly above keep whatever values they had.
                                                    newFKR.fl_imp = true;
                                                    newFKR.ImageIndex = 1;

                                                    // A line with no dates stores the range from
                                                    // DateTime.MinValue to the rounded
                                                    // DateTime.MaxValue.
                                                    newFKR.begin_date = DateTime.Parse(begDate);
                                                    newFKR.end_date = DateTime.Parse(endDate);
                                                    xpcFKR.Add(newFKR);
                                                }
                                            }
                                        }
                                        // The first line creates the delegate and every line
                                        // queues it. Because the delegate captures index_sp, each
                                        // queued call shows the counter as it stands when the form
                                        // runs it.
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }
                                    
                                    // One Save call for the whole раздел/подраздел batch, made
                                    // only after every line has parsed.
                                    oSession.Save(xpcFKR);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }

                    }
                    //***************ГРБС
                    sFilen = BVVGlobal.oApp.BaseDirectory + "\\tmp\\grbs.txt";
                    // This file has the same line format and lookup order as rpr.txt, but the rows
                    // are set_GRBS objects.
                    if (System.IO.File.Exists(sFilen))
                    {
                        // Opened for read and write access, as in the раздел/подраздел section, so
                        // a locked or read-only file stops the import.
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника ГРБС");
                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    // Blank lines are dropped. A line holding only \r still gets
                                    // through and is skipped later as having no code.
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);
                                    
                                    int num_lines = lines.Length;
                                    string kod = "";
                                    string nais = "";
                                    string begDate = "";
                                    string endDate = "";
                                    string vLine = "";

                                    set_GRBS newGRBS = null;
                                    XPCollection<set_GRBS> xpcGRBS = new XPCollection<set_GRBS>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        // The progress maximum is the number of raw lines,
                                        // blank-code lines included.
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    MethodInvoker mi = null;
                                    
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {
                                        kod = "";
                                        nais = "";
                                        begDate = "";
                                        endDate = "";
                                        vLine = lines[index_sp].Replace("\r", "");
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        // Spaces inside the code are removed as well as those at
                                        // its ends.
                                        kod = arrLine[0].Replace(" ", "");
                                        if (kod != "")
                                        {

                                            // At least two columns are required whenever the code
                                            // is not empty.
                                            nais = arrLine[1].Trim();
                                            if (arrLine.Length > 2)
                                            {
                                                if (arrLine[2].Trim().Length != 0)
                                                    begDate = arrLine[2].Trim();
                                                if (arrLine.Length > 3)
                                                    if (arrLine[3].Trim().Length != 0)
                                                        endDate = arrLine[3].Trim();
                                            }
                                            // Exactly one of the four date-case lookups runs.
                                            // Present dates are parsed in the current culture.
                                            if (begDate != "" && endDate != "")
                                            {
                                                newGRBS = oSession.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate != "" && endDate == "")
                                            {
                                                // A missing end date is compared with the same
                                                // rounded DateTime.MaxValue that is stored for it
                                                // below.
                                                newGRBS = oSession.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }
                                            if (begDate == "" && endDate != "")
                                            {
                                                newGRBS = oSession.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate == "" && endDate == "")
                                            {
                                                newGRBS = oSession.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }

                                            // Empty dates are replaced with the string forms of
                                            // DateTime.MinValue and DateTime.MaxValue before they
                                            // are stored.
                                            if (begDate == "")
                                                begDate = DateTime.MinValue.ToString();
                                            if (endDate == "")
                                                endDate = DateTime.MaxValue.ToString();

                                            if (newGRBS == null)
                                            {
                                                // The row is found by Kod alone, so an existing row
                                                // is updated in place and keeps its g_id.
                                                newGRBS = oSession.FindObject<set_GRBS>(new BinaryOperator("Kod", kod), false);
                                                if (newGRBS == null)     
                                                    newGRBS = new set_GRBS(oSession) { g_id = Guid.NewGuid().ToString()};
                                               
                                                if (newGRBS != null)
                                                {
                                                    newGRBS.Name = nais;
                                                    newGRBS.Kod = kod;
                                                    // The same import markers as in the other text
                                                    // sections: fl_imp set to true and ImageIndex set to
                                                    // 1.
                                                    newGRBS.fl_imp = true;
                                                    newGRBS.ImageIndex = 1;
                                                    
                                                    newGRBS.begin_date = DateTime.Parse(begDate);
                                                    newGRBS.end_date = DateTime.Parse(endDate);
                                                    xpcGRBS.Add(newGRBS);
                                                }
                                            }
                                        }
                                        // A single delegate is reused for every line, reading
                                        // index_sp when it runs.
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }
                                    
                                    // One Save call for the ГРБС batch.
                                    oSession.Save(xpcGRBS);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }
                        
                    }
                    //*******************ЦСР
                    sFilen = BVVGlobal.oApp.BaseDirectory + "\\tmp\\csr.txt";
                    // The ЦСР file, tmp\csr.txt, uses the same tab-separated format. Its rows go
                    // to set_KCSR.
                    if (System.IO.File.Exists(sFilen))
                    {
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника ЦСР");
                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    // Lines separated by \n, with empty entries dropped, and \r
                                    // removed per line below.
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);
                                    
                                    int num_lines = lines.Length;
                                    string kod = "";
                                    string nais = "";
                                    string begDate = "";
                                    string endDate = "";
                                    string vLine = "";
                                    set_KCSR newCSR = null;
                                    XPCollection<set_KCSR> xpcCSR = new XPCollection<set_KCSR>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    MethodInvoker mi = null;
                                    
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {
                                        kod = "";
                                        nais = "";
                                        begDate = "";
                                        endDate = "";
                                        vLine = lines[index_sp].Replace("\r", "");
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        // The code is stored with every space removed, and that
                                        // form is also used in both lookups.
                                        kod = arrLine[0].Replace(" ", "");
                                        if (kod != "")
                                        {

                                            nais = arrLine[1].Trim();
                                            if (arrLine.Length > 2)
                                            {
                                                if (arrLine[2].Trim().Length != 0)
                                                    begDate = arrLine[2].Trim();
                                                if (arrLine.Length > 3)
                                                    if (arrLine[3].Trim().Length != 0)
                                                        endDate = arrLine[3].Trim();
                                            }
                                            if (begDate != "" && endDate != "")
                                            {
                                                // Both dates are present. The row must match code,
                                                // name and both parsed dates exactly.
                                                newCSR = oSession.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate != "" && endDate == "")
                                            {
                                                newCSR = oSession.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }
                                            if (begDate == "" && endDate != "")
                                            {
                                                // Only an end date is present. begin_date must be
                                                // null or empty for a match.
                                                newCSR = oSession.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate == "" && endDate == "")
                                            {
                                                // Neither date is present. end_date must equal the
                                                // rounded DateTime.MaxValue.
                                                newCSR = oSession.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }

                                            if (begDate == "")
                                                begDate = DateTime.MinValue.ToString();
                                            if (endDate == "")
                                                endDate = DateTime.MaxValue.ToString();

                                            if (newCSR == null)
                                            {
                                                // Fallback by Kod alone. The row found is
                                                // overwritten with this line's name and dates.
                                                newCSR = oSession.FindObject<set_KCSR>(new BinaryOperator("Kod", kod), false);
                                                if (newCSR == null)     
                                                    newCSR = new set_KCSR(oSession) { g_id = Guid.NewGuid().ToString() };                                             
                                                if (newCSR != null)
                                                {
                                                    newCSR.Name = nais;
                                                    newCSR.Kod = kod;
                                                    newCSR.fl_imp = true;
                                                    newCSR.ImageIndex = 1;
                                                    
                                                    newCSR.begin_date = DateTime.Parse(begDate);
                                                    newCSR.end_date = DateTime.Parse(endDate);
                                                    xpcCSR.Add(newCSR);
                                                }
                                            }
                                        }
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }                                    
                                    // One Save call for the ЦСР batch.
                                    oSession.Save(xpcCSR);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }
                        
                    }                   
                    //******ВР
                    sFilen = path_to_vr;
                    // Unlike the other text sections, the ВР file path comes from path_to_vr, not
                    // from the tmp folder.
                    if (System.IO.File.Exists(sFilen))
                    {
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника ВР");
                                // Decoded as code page 1251, like the other text files.
                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);

                                    int num_lines = lines.Length;
                                    string kod = "";
                                    string nais = "";
                                    string begDate = "";
                                    string endDate = "";
                                    string vLine = "";
                                    set_KVR newKVR = null;
                                    XPCollection<set_KVR> xpcKVR = new XPCollection<set_KVR>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    MethodInvoker mi = null;
                                    
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {
                                        kod = "";
                                        nais = "";
                                        begDate = "";
                                        endDate = "";
                                        vLine = lines[index_sp].Replace("\r", "");
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        // The same code rule applies: spaces are removed, and an
                                        // empty result skips the line.
                                        kod = arrLine[0].Replace(" ", "");
                                        if (kod != "")
                                        {

                                            nais = arrLine[1].Trim();
                                            if (arrLine.Length > 2)
                                            {
                                                if (arrLine[2].Trim().Length != 0)
                                                    begDate = arrLine[2].Trim();
                                                if (arrLine.Length > 3)
                                                    if (arrLine[3].Trim().Length != 0)
                                                        endDate = arrLine[3].Trim();
                                            }
                                            // The same four date cases select the lookup criteria
                                            // for set_KVR.
                                            if (begDate != "" && endDate != "")
                                            {
                                                newKVR = oSession.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate != "" && endDate == "")
                                            {
                                                newKVR = oSession.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }
                                            if (begDate == "" && endDate != "")
                                            {
                                                newKVR = oSession.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate == "" && endDate == "")
                                            {
                                                newKVR = oSession.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }

                                            if (begDate == "")
                                                begDate = DateTime.MinValue.ToString();
                                            if (endDate == "")
                                                endDate = DateTime.MaxValue.ToString();

                                            if (newKVR == null)
                                            {
                                                // An existing ВР row with this Kod is updated in
                                                // place instead of being duplicated.
                                                newKVR = oSession.FindObject<set_KVR>(new BinaryOperator("Kod", kod), false);
                                                if (newKVR == null)  
                                                    newKVR = new set_KVR(oSession) { g_id = Guid.NewGuid().ToString() };
                                                
                                                if (newKVR != null)
                                                {
                                                    newKVR.Name = nais;
                                                    newKVR.Kod = kod;
                                                    newKVR.fl_imp = true;
                                                    newKVR.ImageIndex = 1;
                                                    
                                                    // Dates are parsed a second time from the possibly
                                                    // substituted strings, so an empty column stores
                                                    // MinValue or the rounded MaxValue.
                                                    newKVR.begin_date = DateTime.Parse(begDate);
                                                    newKVR.end_date = DateTime.Parse(endDate);
                                                    xpcKVR.Add(newKVR);
                                                }
                                            }
                                        }
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }
                                    
                                    // One Save call for the ВР batch.
                                    oSession.Save(xpcKVR);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }
                        
                    }   
                    //КОСГУ
                    sFilen = BVVGlobal.oApp.BaseDirectory + "\\tmp\\kosgu.txt";
                    // The КОСГУ file, tmp\kosgu.txt, has the same format. Its rows go to
                    // set_KOSGU.
                    if (System.IO.File.Exists(sFilen))
                    {
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника КОСГУ");

                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    // Empty entries are removed, so a trailing newline at the end
                                    // of the file adds no line.
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);

                                    int num_lines = lines.Length;
                                    string kod = "";
                                    string nais = "";
                                    string begDate = "";
                                    string endDate = "";
                                    string vLine = "";
                                    set_KOSGU newKOSGU = null;
                                    XPCollection<set_KOSGU> xpcKOSGU = new XPCollection<set_KOSGU>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    MethodInvoker mi = null;
                                    
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {
                                        kod = "";
                                        nais = "";
                                        begDate = "";
                                        endDate = "";
                                        vLine = lines[index_sp].Replace("\r", "");
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        kod = arrLine[0].Replace(" ", "");
                                        if (kod != "")
                                        {

                                            // A coded line without a name column throws here and
                                            // stops the import.
                                            nais = arrLine[1].Trim();
                                            if (arrLine.Length > 2)
                                            {
                                                if (arrLine[2].Trim().Length != 0)
                                                    begDate = arrLine[2].Trim();
                                                if (arrLine.Length > 3)
                                                    if (arrLine[3].Trim().Length != 0)
                                                        endDate = arrLine[3].Trim();
                                            }
                                            if (begDate != "" && endDate != "")
                                            {
                                                // An exact match on code, name and both dates leaves
                                                // the row untouched.
                                                newKOSGU = oSession.FindObject<set_KOSGU>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate != "" && endDate == "")
                                            {
                                                newKOSGU = oSession.FindObject<set_KOSGU>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and begin_date==? and end_date==?", kod, nais, DateTime.Parse(begDate), DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }
                                            if (begDate == "" && endDate != "")
                                            {
                                                newKOSGU = oSession.FindObject<set_KOSGU>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(endDate)), false);
                                            }
                                            if (begDate == "" && endDate == "")
                                            {
                                                newKOSGU = oSession.FindObject<set_KOSGU>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==? and Name==? and IsNullOrEmpty(begin_date) and end_date==?", kod, nais, DateTime.Parse(DateTime.MaxValue.ToString())), false);
                                            }

                                            if (begDate == "")
                                                begDate = DateTime.MinValue.ToString();
                                            if (endDate == "")
                                                endDate = DateTime.MaxValue.ToString();

                                            if (newKOSGU == null)
                                            {
                                                // Fallback by Kod. When none is found, a row is
                                                // created with a new GUID string as g_id.
                                                newKOSGU = oSession.FindObject<set_KOSGU>(new BinaryOperator("Kod", kod), false);
                                                if (newKOSGU == null)   
                                                    newKOSGU = new set_KOSGU(oSession) { g_id = Guid.NewGuid().ToString() };
                                                
                                                if (newKOSGU != null)
                                                {
                                                    newKOSGU.Name = nais;
                                                    newKOSGU.Kod = kod;
                                                    newKOSGU.fl_imp = true;
                                                    newKOSGU.ImageIndex = 1;

                                                    // MinValue and the rounded MaxValue stand in for
                                                    // missing dates.
                                                    newKOSGU.begin_date = DateTime.Parse(begDate);
                                                    newKOSGU.end_date = DateTime.Parse(endDate);
                                                    xpcKOSGU.Add(newKOSGU);
                                                }
                                            }
                                        }
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }                                   
                                    // One Save call for the КОСГУ batch.
                                    oSession.Save(xpcKOSGU);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }
                        
                    }

                    //***********Типы закупок
                    sFilen = BVVGlobal.oApp.BaseDirectory + "\\tmp\\usl.txt";
                                     
                    // Each line of usl.txt is either a heading holding a type number or an item
                    // line of the form index, tab, name. A heading sets the type for all item
                    // lines after it, until the next heading.
                    if (System.IO.File.Exists(sFilen))
                    {
                        using (FileStream fs = new FileStream(sFilen, FileMode.Open))
                        {
                            if (fs != null)
                            {
                                Program._mainForm.SetFormInfo("Идет Обновление Справочника Условий для типа закупок");
                                using (StreamReader oSr = new StreamReader(fs, Encoding.GetEncoding(1251)))
                                {
                                    string[] newline = { "\n" };
                                    string[] tab = { "\t" };
                                    //читаем файл построчно
                                    string contents = oSr.ReadToEnd();
                                    string[] lines = contents.Split(newline, StringSplitOptions.RemoveEmptyEntries);

                                    int num_lines = lines.Length;
                                    // vIndex and vName are cleared on every line, but vtypeZ is
                                    // not. The last heading therefore carries over to the item
                                    // lines that follow it.
                                    string vIndex="";
                                    string vName = "";
                                    string vtypeZ = "";
                                    string vLine = "";
                                    set_UslZakupka newUslZakupka = null;
                                    XPCollection<set_UslZakupka> xpcUslZaku = new XPCollection<set_UslZakupka>(oSession);

                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Maximum = num_lines;
                                        BVVGlobal.oApp.Progress_Value = 0;
                                    });
                                    MethodInvoker mi = null;
                                    
                                    // index_sp serves as the loop variable here too, so the reused
                                    // delegate reports the current line.
                                    for (index_sp = 0; index_sp < num_lines; index_sp++)
                                    {                                        
                                        vIndex = "";
                                        vName = "";
                                        // \r is removed so that CRLF files give the same columns
                                        // as LF files.
                                        vLine = lines[index_sp].Replace("\r", "");
                                        string[] arrLine = vLine.Split(tab, StringSplitOptions.None);
                                        // Two or more columns make an item line. Any other line
                                        // that is not blank is taken as a heading.
                                        if (arrLine.Length > 1)//это название
                                        {
                                            // The index column must be an integer. Convert.ToInt32
                                            // below throws on any other text, which stops the
                                            // import.
                                            vIndex = arrLine[0].Trim();
                                            vName = arrLine[1].Trim();

                                            // The type's Oid is the heading number plus one.
                                            // Example: heading "0", then "3\tX", searches for
                                            // index 3, name "X" and type Oid 1. An item line
                                            // before any heading leaves vtypeZ empty, and
                                            // Convert.ToInt32("") throws a FormatException.
                                            newUslZakupka = oSession.FindObject<set_UslZakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("index==? and name==? and typeZ.Oid==?", Convert.ToInt32(vIndex),vName,Convert.ToInt32(vtypeZ) + 1), false);
                                            
                                            if (newUslZakupka == null)
                                            {
                                                // The fallback matches on index alone, ignoring name
                                                // and type. If two headings contain the same index,
                                                // both lines update the same row.
                                                newUslZakupka = oSession.FindObject<set_UslZakupka>(new BinaryOperator("index", Convert.ToInt32(vIndex)), false);                                              
                                                // No row has this index, so a new row with a fresh
                                                // GUID string as g_id is created.
                                                if (newUslZakupka == null)   
                                                    newUslZakupka = new set_UslZakupka(oSession) { g_id = Guid.NewGuid().ToString() };
                                                if (newUslZakupka != null)
                                                {
                                                    newUslZakupka.name = vName;
                                                    newUslZakupka.index = Convert.ToInt32(vIndex);
                                                    // The type is looked up again by Oid, heading number
                                                    // plus one. If no set_TypeZakupka has that Oid,
                                                    // FindObject returns null and typeZ is set to null.
                                                    newUslZakupka.typeZ = oSession.FindObject<set_TypeZakupka>(new BinaryOperator("Oid", Convert.ToInt32(vtypeZ) + 1), false);
                                                    xpcUslZaku.Add(newUslZakupka);
                                                }
                                            }
                                        }
                                        else if (arrLine[0].Trim() != "") vtypeZ = arrLine[0].Trim();
                                        // A single delegate is created and reused for every line,
                                        // as in the other text sections.
                                        if (mi == null)
                                            mi = new MethodInvoker(() => { BVVGlobal.oApp.Progress_Value = index_sp; });
                                        this.BeginInvoke((MethodInvoker)mi);
                                    }
                                    // One Save call for the types-of-purchase conditions.
                                    oSession.Save(xpcUslZaku);
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        BVVGlobal.oApp.Progress_Stop();
                                    });
                                }
                            }
                        }

                    }

                    //**********ОКПД2*****************
                    if (System.IO.File.Exists(path_to_okpd2))
                    {                       
                        XmlNodeList Items;
                        string Ref, Parent, Code, Name, table;

                        // This Load replaces whatever XML document was loaded before.
                        oXML.Load(path_to_okpd2);
                         set_Okpd2 newOkpd2 = null;
                        // Root nsiOKPD2List with nsiOKPD2 items. The child element names are
                        // lower-case: id, parentId, code, name.
                        table = "nsiOKPD2List/nsiOKPD2";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКПД2");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                        XPCollection<set_Okpd2> xpcOkpd2 = new XPCollection<set_Okpd2>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            // Every item must have an id element, or reading it throws.
                            Ref =oItem["id"].InnerText;

                            // The parent is read only when the item has more than four child
                            // nodes; otherwise it is stored as empty. ChildNodes counts every
                            // child node, so an item with five or more children but no parentId
                            // gets null from the indexer and throws.
                            if (oItem.ChildNodes.Count > 4)
                                Parent = oItem["parentId"].InnerText;
                            else Parent = "";
                            // The code and name elements are required, as id is.
                            Code = oItem["code"].InnerText;
                            Name = oItem["name"].InnerText;

                            // The lookup uses the code with its dots, as Kod is stored.
                            newOkpd2 = oSession.FindObject<set_Okpd2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            if (newOkpd2 == null)
                            {
                               
                                    // The ref1 lookup finds an item whose code, name or parent
                                    // changed, and it is updated in place.
                                    newOkpd2 = oSession.FindObject<set_Okpd2>(new BinaryOperator("ref1", Ref), false  );
                                    if (newOkpd2 == null)                                   
                                        newOkpd2 = new set_Okpd2(oSession) { g_id = Guid.NewGuid().ToString() };
                               
                                
                                // The object is either the one found by id or the new one, and it
                                // receives the trimmed values.
                                if (newOkpd2 != null)
                                {
                                   
                                    newOkpd2.Name = Name.Trim();
                                    // The code is stored as given, with its dots ("01.11.1").
                                    newOkpd2.Kod = Code.Trim();
                                    newOkpd2.parent = Parent.Trim();
                                    newOkpd2.ref1 = Ref.Trim();                                   
                                    xpcOkpd2.Add(newOkpd2);
                                }
                            }  
                            
                            
                            // One progress message is queued per item, reading index_sp when it
                            // runs.
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // One Save call for the ОКПД2 batch.
                        oSession.Save(xpcOkpd2);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }                  
                    
                    //**********ОКВЭД2
                    if (System.IO.File.Exists(path_to_okved2))
                    {
                        XmlNodeList Items;
                        string Ref, Parent,Comment, Code, Name, table;
                        // Loads the ОКВЭД2 file, replacing the ОКПД2 document.
                        oXML.Load(path_to_okved2);

                        set_Okved2 newOkved2 = null;
                        // Root nsiOKVED2List with nsiOKVED2 items. The parentCode and comment
                        // children are optional.
                        table = "nsiOKVED2List/nsiOKVED2";
                        Items = oXML.SelectNodes(table);
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника ОКВЭД2");
                        int nCount = Items.Count;
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Maximum = nCount;
                            BVVGlobal.oApp.Progress_Value = 0;
                        });
                        index_sp = 0;
                        XPCollection<set_Okved2> xpcOkved2 = new XPCollection<set_Okved2>(oSession);
                        foreach (XmlNode oItem in Items)
                        {
                            Ref = oItem["id"].InnerText;
                            // Parent and Comment start empty for each item, so an absent element
                            // never inherits the previous item's value.
                            Parent = "";
                            Comment = "";
                           
                            // Checks each child by name before reading it, so a missing parentCode
                            // or comment leaves the empty default instead of throwing. When one is
                            // present, the indexer reads the first element of that name.
                            for (int i = 0; i < oItem.ChildNodes.Count; i++)
                            {
                                string tag = oItem.ChildNodes.Item(i).Name as string;
                                if (tag == "parentCode")
                                {
                                    Parent = oItem["parentCode"].InnerText;
                                     
                                }
                                if (tag == "comment")
                                {
                                    Comment = oItem["comment"].InnerText;
                                }                                    
                            }
                            
                            // The code and name elements are required.
                            Code = oItem["code"].InnerText;
                            Name = oItem["name"].InnerText;

                            // The comment is not part of this match, so an item that differs only
                            // in its comment counts as unchanged and keeps its old Comment.
                            newOkved2 = oSession.FindObject<set_Okved2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ref1==? and parent==? and Kod==? and Name==?", Ref, Parent, Code, Name), false);

                            if (newOkved2 == null)
                            {
                                
                                    // Fallback by ref1. An existing item with this id is
                                    // overwritten, Comment included.
                                    newOkved2 = oSession.FindObject<set_Okved2>(new BinaryOperator("ref1", Ref),false);
                                    if (newOkved2 == null)                                    
                                        newOkved2 = new set_Okved2(oSession) { g_id = Guid.NewGuid().ToString()};
                                

                                if (newOkved2 != null)
                                {
                                    
                                    newOkved2.Name = Name.Trim();
                                    newOkved2.Kod = Code.Trim();
                                    newOkved2.parent = Parent.Trim();
                                    newOkved2.ref1 = Ref.Trim();
                                    // The comment is trimmed, and every ^ in it becomes a space.
                                    newOkved2.Comment = Comment.Trim().Replace("^"," ");
                                    xpcOkved2.Add(newOkved2);
                                }
                            }  
                            
                            this.BeginInvoke((MethodInvoker)delegate() { BVVGlobal.oApp.Progress_Value = index_sp; }); 
                            index_sp++;
                        }
                        // One Save call for the ОКВЭД2 batch.
                        oSession.Save(xpcOkved2);
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            BVVGlobal.oApp.Progress_Stop();
                        });
                    }

                    // Disconnect is reached only when every section ran without an exception. The
                    // using block disposes the session afterwards in either case.
                    if (oSession != null) oSession.Disconnect();
                }                 
                // The general status text is restored only on success. After an exception the form
                // keeps the last section's message.
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception ex)
            {
               // The exception's message and stack trace are written to the log at Debug level.
               BVVGlobal._logger.Debug( String.Format("{0}\r\n                         {1}",ex.Message,  ex.StackTrace) );
               // The user sees only the message. Progress_Stop is not queued on this path, so the
               // progress display stays wherever the failed section left it.
               XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion 
        
        
    }
}
