/*
 * Fills Excel templates through COM interop and saves the result as a workbook in an output
 * folder. A caller first loads text values, named tags and list texts into the instance with
 * SetText, Set_Teg_Param and the related setters. It then calls ExportToExcel, ExportTablesToExcel
 * or lAddList, which open the template in a new Excel instance, replace tags sheet by sheet in
 * FindTegLine, paste DataTable rows at "<TableName>=" markers and remove the format sample rows.
 * _Save_Excel_File then strips inline font tags, picks a free file name and saves. All methods
 * share m_oExcel, the tag arrays and the format-row table, so the setters must run before the
 * export call that reads them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace DalvoTia
{
    /// <summary>
    /// One instance works with one Excel application at a time through m_oExcel; lAddList and
    /// DelLine reuse the workbook left open by an earlier export called with _bNoVisible set, so
    /// the same object must be kept between those calls.
    /// </summary>
    class cls_MSExcel_VFP
    {
        /// <summary>
        /// Excel constant values kept as plain numbers and passed where the interop methods take
        /// object arguments; the three declared with enum types are cast because the parameters
        /// they go to (SpecialCells, PasteSpecial, Find direction) are typed with that enum.
        /// </summary>
        const int xlAutomatic = -4105;
        const int xlByRows = 1;
        const int xlDown = -4121;
        const int xlExcel8 = 56;
        const int xlFormulas = -4123;
        const XlCellType xlLastCell = (XlCellType)11;
        const int xlPasteValues = -4163;
        const XlPasteType xlPasteFormats = (XlPasteType)(-4122);
        const int xlPart = 2;
        const int xlNone = -4142;
        const XlSearchDirection xlNext = (XlSearchDirection)1;
        const int xlSolid = 1;
        const int xlToLeft = -4159;
        /// <summary>
        /// The Find calls pass the literal 1 for LookAt, the same value as xlWhole here, so
        /// patterns such as "*tag*" rely on the wildcards to match text inside a cell.
        /// </summary>
        const int xlWhole = 1;
        const int xlUp = -4162;
        const int aNumerRoundSize = 64;
        /// <summary>
        /// Starting capacity of m_aText, m_aList and m_aListTeg (40 entries each); SetMaxTEXT and
        /// Set_Teg_Param can grow them later.
        /// </summary>
        const int aTextSize = 40;
        /// <summary>
        /// Number of template-sheet slots that _Find_List can fill; Set_Teg_Param also uses it as
        /// the growth step for m_aListTeg.
        /// </summary>
        const int nMaxSizeArraySheetsCount = 10;
        /// <summary>
        /// Count of "&lt;FormatLine1&gt;" to "&lt;FormatLine10&gt;" sample rows that FindTegLine
        /// looks for, and the row count of m_aFormatLine.
        /// </summary>
        int aFormatLineSize = 10;
                          
        /// <summary>
        /// Filled lazily by nGetSheetsCount; nCopyList raises it for each added output copy, while
        /// the spare template copies that _Find_List appends stay outside it.
        /// </summary>
        int m_nSheetsCount;                       //  Количество листов
        /// <summary>
        /// Slot k (0-based) holds the position of the spare copy of the sheet that carried
        /// "&lt;COPY&gt;=", or -1 when unused.
        /// </summary>
        int[] m_aSheetsCountNumShablon;           //  Номера листов-шаблонов
        /// <summary>
        /// Position after which nCopyList places the next copy for that slot; it moves forward by
        /// the slot's delta after each copy.
        /// </summary>
        int[] m_aSheetsCountNumInsert;            //  Номера листов для вставки
        int[] m_aSheetsCountDelta;                //  Увеличение записи для вставки
        /// <summary>
        /// Number of slots that got a spare copy in _Find_List; lAddList loops over this many slots
        /// and lowers it when it deletes spare sheets.
        /// </summary>
        int m_aSheetsCountMax;                    //  Фактический размер таблиц
        DateTime m_dCurDate;                      //  Текущая дата
        /// <summary>
        /// Space-separated column offsets, relative to the table marker, that both copy methods
        /// shade when this text is non-empty and the color is non-zero.
        /// </summary>
        private string m_cMarkTable;              //  Параметры таблицы
        private int m_iMarkTableColor;            //  Параметры таблицы
        string m_cNameTemplates;                  //  Имя файла шаблона
        string m_cNameExcel;                      //  Имя файла excel 
        string m_cNameTmpExcel;                   //  Имя временного файла excel
        string m_cPathToTemplates;                //  Путь к шаблону
        string m_cPathToOutput;                   //  Путь к выходному файлу
        Microsoft.Office.Interop.Excel.Application m_oExcel;
        bool m_bEnebleNull;                       //  Nulls enable
        string m_Enable_Str;                      //  String enable 
        bool m_TEXT_UPPER;                        //  Format text uppercase
        string[] m_aMonthArray = new string[12];  //  Месяца    - именительный падеж
        string[] m_aMonthArray_ok = new string[12]; //  Месяца    - родительный падеж
        string[] m_aWeekArray = new string[7];    //  Месяца    - имена недели
        string m_cFilter;                         //  Флаг фильтра
        int nTextSize;                            //  Кол-во текстовых выражений
        /// <summary>
        /// Used from index 1: "&lt;TEXTn&gt;" in a cell is replaced by element n.
        /// </summary>
        string[] m_aText;                         //  Массив текстовых выражений
        /// <summary>
        /// Rows hold a tag name and its replacement text; row 0 stays empty because Set_Teg_Param
        /// raises the index before writing, so readers loop from 1 to m_nListTegIndex.
        /// </summary>
        string[,] m_aListTeg;                     //  Массив замен
        int m_nListTegIndex;                      //  Количество заполненых замен
        int m_nListTegMax;                        //  Размер массива
        string[] m_aList;                         //  Массив данных для переноса через Enter
        /// <summary>
        /// Width of each piece a "&lt;LISTn&gt;" text is cut into; SetList changes it for every
        /// list at once.
        /// </summary>
        int m_iListSize;                          //  Размер данных для переноса через Enter
        /// <summary>
        /// Per FormatLine slot: column 0 is the sheet row of the sample line, column 1 the sheet
        /// number; -1 in either marks an empty slot.
        /// </summary>
        int[,] m_aFormatLine;                     //  Копирование форматированых строк
        /// <summary>
        /// Set by FindTegLine when any FormatLine tag is found; AppyFormatLine, FormatLineCopy,
        /// FormatLineDelete and FormatLineDelta do nothing while it is false.
        /// </summary>
        bool m_bActivFormatLine;                  //  =.T. - Разрешает форматированую копировку строк
        /// <summary>
        /// Counter read and advanced by iGetCount.
        /// </summary>
        int m_iCount;
        /// <summary>
        /// Remaining text that Str_Get_String cuts lines from; Str_Set_String fills it.
        /// </summary>
        string m_Str_String;

        /// <summary>
        /// Uses an empty template name, so the output name built in _Set_Default_Data holds only
        /// the date part until SetName is called.
        /// </summary>
        public cls_MSExcel_VFP()
        {  _Set_Default_Data("",System.DateTime.Now);}
        /// <summary>
        /// Leaving curdate out passes default(DateTime), which _Set_Default_Data turns into today's
        /// date.
        /// </summary>
        public cls_MSExcel_VFP(string cNameTemplates, System.DateTime curdate = new System.DateTime() )
        {  _Set_Default_Data( cNameTemplates, curdate );}

        /// <summary>
        /// Resets every field to its start state; both constructors run it, so all arrays exist
        /// before any setter is called.
        /// </summary>
        private void _Set_Default_Data(string cNameTemplates, System.DateTime curdate = new System.DateTime() )
        {
            m_oExcel = null;
            m_cNameTemplates = cNameTemplates;
                       
            // default(DateTime) works as "no date given" throughout the class; GetDateStr uses the
            // same test.
            m_dCurDate = curdate == default( DateTime ) ? System.DateTime.Today : curdate;
            nTextSize = aTextSize;
            m_aText = new string[nTextSize];
            m_aList = new string[aTextSize];
            m_aSheetsCountNumShablon = new int[nMaxSizeArraySheetsCount];
            m_aSheetsCountNumInsert = new int[nMaxSizeArraySheetsCount];
            m_aSheetsCountDelta = new int[nMaxSizeArraySheetsCount];
            m_aListTeg = new string[aTextSize,2];
            m_aFormatLine = new int[aFormatLineSize,2];

            int nSt = 0;
            // Templates are read from a "templates" folder and results go to "out_documents", both
            // under the application's startup folder, until SetPath changes them; SetPath adds the
            // trailing backslash.
            SetPath(System.Windows.Forms.Application.StartupPath + "\\templates", 
                                System.Windows.Forms.Application.StartupPath + "\\out_documents");

            m_bEnebleNull = true;
            m_Enable_Str = "";
            m_TEXT_UPPER = false;
            m_cFilter = "";
            // The output name is GetDateStr("yymmd0 ") followed by the template file name from
            // after the last backslash up to and including the dot of ".xlt": for "rep.xlt"
            // LastIndexOf("\\") is -1 and ".xlt" is at 3, so Substring(0, 4) gives "rep.". A name
            // without ".xlt" makes the length negative and Substring throws.
            m_cNameExcel = GetDateStr( "yymmd0 ", m_dCurDate ) + m_cNameTemplates.Substring( m_cNameTemplates.LastIndexOf("\\") + 1, m_cNameTemplates.ToLower().LastIndexOf(".xlt") - m_cNameTemplates.LastIndexOf("\\"));
            //  Формат для месяца именительный падеж
            m_aMonthArray[0] = "январь"; m_aMonthArray[1] = "февраль";
            m_aMonthArray[2] = "март"; m_aMonthArray[3] = "апрель";
            m_aMonthArray[4] = "май"; m_aMonthArray[5] = "июнь";
            m_aMonthArray[6] = "июль"; m_aMonthArray[7] = "август";
            m_aMonthArray[8] = "сентябрь"; m_aMonthArray[9] = "октябрь";
            m_aMonthArray[10] = "ноябрь"; m_aMonthArray[11] = "декабрь";
            //  Формат для месяца родительный падеж
            m_aMonthArray_ok[0] = "января"; m_aMonthArray_ok[1] = "февраля";
            m_aMonthArray_ok[2] = "марта"; m_aMonthArray_ok[3] = "апреля";
            m_aMonthArray_ok[4] = "мая"; m_aMonthArray_ok[5] = "июня";
            m_aMonthArray_ok[6] = "июля"; m_aMonthArray_ok[7] = "августа";
            m_aMonthArray_ok[8] = "сентября"; m_aMonthArray_ok[9] = "октября";
            m_aMonthArray_ok[10] = "ноября"; m_aMonthArray_ok[11] = "декабря";

            // One loop bound clears all three arrays because they were all created with aTextSize
            // entries.
            nTextSize = aTextSize;
            m_nListTegIndex = 0;
            m_nListTegMax = aTextSize;
            for (nSt = 0; nSt < nTextSize; nSt++)
            {
                m_aText[nSt] = "";
                m_aList[nSt] = "";
                m_aListTeg[nSt, 0] = ""; m_aListTeg[nSt, 1] = "";
            }
            // A row and sheet of -1 mark a free slot; FormatLineCopy and FormatLineDelete only act
            // on rows above 0.
            for (nSt = 0; nSt < aFormatLineSize; nSt++)
            { m_aFormatLine[nSt, 0] = -1; m_aFormatLine[nSt, 1] = -1; } //  Копиия формата

            //  Формат для дней недели
            m_aWeekArray[0] = "понедельник"; m_aWeekArray[1] = "вторник";
            m_aWeekArray[2] = "среда"; m_aWeekArray[3] = "четверг";
            m_aWeekArray[4] = "пятница"; m_aWeekArray[5] = "суббота";
            m_aWeekArray[6] = "воскресенье";
            m_iCount = 0;
            m_bActivFormatLine = false; //  Разрешает форматированую копировку строк
            // A piece width of 1 puts each character of a list text in its own cell unless SetList
            // sets another width.
            m_iListSize = 1;
            m_nSheetsCount = 0;

            // All sheet slots start free; nCopyList returns -1 for a slot whose template or insert
            // position is not positive.
            for (nSt = 0; nSt < nMaxSizeArraySheetsCount; nSt++)
            {
                m_aSheetsCountNumShablon[nSt] = -1;
                m_aSheetsCountNumInsert[nSt] = -1;
                m_aSheetsCountDelta[nSt] = -1;
            }
            m_aSheetsCountMax = 0;

            m_Str_String = "";
        }
        /// <summary>
        /// Each "\r\n" becomes two spaces, keeping the text length, so Str_Get_String sees one line
        /// of words; the result is true in every case.
        /// </summary>
        private bool Str_Set_String(string _cString)
        {
            bool lReturn = true;
            _cString = _cString.Replace("\r\n", "  ");
            m_Str_String = _cString;
            return lReturn;
        }
        /// <summary>
        /// Cuts the next output line of about _nSize characters from m_Str_String, returns it and
        /// keeps the trimmed rest, so repeated calls split a long text into lines. A size of 3 or
        /// less, an empty text or a text no longer than _nSize returns everything and clears the
        /// store. Without hyphenation a line ends at the last space or hyphen found scanning back
        /// from index _nSize + 1: for "alpha beta gamma" with _nSize 8 the scan starts at 9 and
        /// stops at the space at 5, returning "alpha" and keeping "beta gamma".
        /// </summary>
        private string Str_Get_String(int _nSize = 0, bool _lFl_Hyphen = false, int _nStr_Min=-1)
        {
            string cReturn = m_Str_String;
            int nSt = 0;
            if (_nSize <= 3 || cReturn == string.Empty || cReturn.Length <= _nSize) 
            { 
                m_Str_String = "";
                return cReturn; 
            }
            // Hyphenation needs at least _nStr_Min characters of the word on the first line; 3 is
            // used when the caller gives none.
            if (_lFl_Hyphen && _nStr_Min== -1 ) _nStr_Min = 3;
            string cStrRet="", cStrNext="";
            if (_lFl_Hyphen)
            {
                // cGlas holds the Russian vowels and cSymbol the letters й, ы, ъ, ь and the
                // hyphen; the part carried to the next line may not start with a character from
                // either string, and cPunct lists characters that accept a break right after them.
                string cSymbol = "йыъь-";
                string cGlas = "ауоыиэяюёе";
                string cPunct = "-.,:;!'\"";
                int i, j;
                // The search for a space starts at _nSize+1, or at the last character when the
                // string is only _nSize+1 long.
                for (i = Math.Min(_nSize + 1, cReturn.Length - 1); i >=0; i--)
                { if (cReturn.Substring(i, 1) == " ") break; }
                // Hyphenation is tried only when the space lies before the limit and more than
                // _nStr_Min characters of the next word fit before _nSize; otherwise the line
                // falls back to the space that was found.
                if (i < _nSize && _nSize - i > _nStr_Min)
                {
                    if (i <= 0) i = 1;
                    string cTest = "", cTest2="";
                    bool lFlag = false;
                    // j finds the end of the word crossing the limit, looking at most 10
                    // characters past _nSize, so cStrPlus is that word starting with the space
                    // before it.
                    for (j = _nSize; j < cReturn.Length && j <= _nSize + 10; j++)
                    { if (cReturn.Substring(j, 1) == " ") break; }
                    string cStrPlus = cReturn.Substring(i, j - i);
                    // Break points are tried from the longest first part down to _nStr_Min, and a
                    // first part without any vowel ends the search with no break. A part is
                    // accepted when it ends in punctuation, or when it has no hyphen and the rest
                    // of the word has a vowel and does not start with a character from cSymbol or
                    // cGlas.
                    for (nSt = _nSize - i; nSt >= _nStr_Min; nSt--)
                    {
                        cTest = cStrPlus.Substring(0, nSt).ToLower();
                        cTest2 = cStrPlus.Substring(nSt+1).ToLower();
                        if (Str_In_List(cTest, cGlas))
                        {
                            if (cTest.Substring(cTest.Length - 1).IndexOfAny(cPunct.ToCharArray()) != -1 || 
                                "-".IndexOfAny(cTest.ToCharArray()) == -1 && Str_In_List(cTest2, cGlas) 
                                && cTest2.Substring(0,1).IndexOfAny((cSymbol+cGlas).ToCharArray()) == -1 )
                            { lFlag = true; break; }
                        }
                        else break;
                    }
                    // On an accepted break the line is the text before index i + nSt - 1 with "-"
                    // appended, unless the character at that index is already a hyphen, and the
                    // rest starts at i + nSt.
                    if (lFlag)
                    {
                        cStrRet = cReturn.Substring(0, i + nSt - 1) + ( cReturn.Substring(i + nSt -1,1)=="-" ? "" : "-");
                        nSt = i + nSt;
                    }
                    else
                    { cStrRet = cReturn.Substring(0, i); nSt = i + 1; }
                }
                else
                {
                    // Without an accepted break the line is the first i - 1 characters and the
                    // rest starts at the space at index i.
                    cStrRet = cReturn.Substring(0, i - 1);
                    nSt = i;
                }
            }
            else
            {
                // IndexOfAny on a one-character string returns 0 exactly when that character is a
                // space or a hyphen, which ends the backward scan.
                for (nSt = Math.Min(_nSize + 1, cReturn.Length - 1); nSt >= 0; nSt--)
                {
                    if (cReturn.Substring(nSt, 1).IndexOfAny(new char[] { ' ', '-' }) == 0) break;
                }
                // A break at index 0 or 1 counts as none: the line is then the first _nSize - 1
                // characters plus "~", and the rest starts at _nSize.
                if (nSt > 1) { cStrRet = cReturn.Substring(0, nSt); nSt++; }
                else { cStrRet = cReturn.Substring(0, _nSize-1) + "~"; nSt = _nSize; }
            }
            // Trim drops the separator left at the start of the rest, so the next call begins at a
            // word.
            cStrNext = cReturn.Substring(nSt).Trim();
            m_Str_String = cStrNext;
            return cStrRet;
        }
        /// <summary>
        /// Stores replacement tags for FindTegLine, either one tag or a numbered series cut from
        /// one text as directed by a comma list such as "nStart=1,nFinish=3,nStep=1,nStrLeng=20".
        /// An empty name returns false at once; the series path returns true.
        /// </summary>
        private bool Set_Teg_List_Param( string _cName, string _cParamDop, object _oValue, object _oPar1, object _oPar2)
        {
            if( _cName == string.Empty ) return false;
            // Any of these conditions sends the value to Set_Teg_Param under a single tag with the
            // "#" removed. GetType().ToString() gives the full type name, so it is compared
            // with "System.String".
            if( _cParamDop == string.Empty || "#".IndexOfAny(_cName.ToCharArray()) == -1 || _oValue.GetType().ToString() != "System.String" ) 
            {
                _cName = _cName.Replace("#", "");
                return Set_Teg_Param(_cName, _oValue, _oPar1, _oPar2); 
            }

            int nStart = 1;
            int nFinish = 1;
            int nStep = 1;
            int nStrLeng = -1;
            // Each item is split at "="; unknown keys are ignored, while a known key with no "="
            // or with a non-numeric value makes the index or the conversion throw.
            string[] aParams = _cParamDop.Split(',');
            string[] aTake = new string[2];

            for (int i = 0; i < aParams.Count(); i++)
            {
                string cLine = aParams[i];
                aTake = cLine.Split('=');

                switch (aTake[0].Trim())
                {
                    case "nStart":
                        nStart = Convert.ToInt32(aTake[1].Trim());
                        break;
                    case "nFinish":
                        nFinish = Convert.ToInt32(aTake[1].Trim());
                        break;
                    case "nStep":
                        nStep = Convert.ToInt32(aTake[1].Trim());
                        break;
                    case "nStrLeng":
                        nStrLeng = Convert.ToInt32(aTake[1].Trim());
                        break;
                    default:
                        break;
                }
            }

            string cSymbol = " ";
            bool lFl = true;
            int nSbStart = 1;
            string cStr = (string)_oValue;
            // Lowering nStart makes the loop run one extra time: nStart=1, nFinish=3, nStep=1
            // gives i = 0, 1, 2, 3, so "<NAME#>" yields "<NAME>", "<NAME1>", "<NAME2>" and
            // "<NAME3>"; the first pass always uses the name with "#" removed.
            nStart--;
            for (int i = nStart; i <= nFinish; i += nStep)
            {
                string cTmp;
                // With nStrLeng set, each tag takes the pieces FindSubstringInString returns for
                // positions nSbStart, nSbStart + 1 and so on, joined with spaces while the text
                // stays under nStrLeng; nSbStart carries over, so the next tag continues where
                // this one stopped.
                if (nStrLeng > 0)
                {
                    cTmp = "";
                    bool lFlFind = true;
                    // The last tag (i == nFinish) takes every remaining piece regardless of
                    // length.
                    if (i == nFinish)
                    {
                        while (lFlFind)
                        {
                            string cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cStr, cSymbol, nSbStart);
                            if (cSbstr != string.Empty)
                            {
                                cTmp = cTmp + cSbstr + " ";
                                nSbStart++;
                            }
                            else lFlFind = false;
                        }
                    }
                    else
                    {
                        while (lFlFind)
                        {
                            string cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cStr, cSymbol, nSbStart);
                            if ((cTmp + cSbstr).Length < nStrLeng && (cSbstr != string.Empty))
                            {
                                cTmp = cTmp + cSbstr + " ";
                                nSbStart++;
                            }
                            else
                            {
                                // A piece longer than nStrLeng on its own is still taken when the
                                // tag text is empty, so each tag moves nSbStart on by at least
                                // one.
                                if (cTmp == string.Empty) { cTmp = cTmp + cSbstr + " "; nSbStart++; }
                                lFlFind = false;
                            }                           
                        }
                    }
                }
                else
                {
                    // Without nStrLeng the first tag receives the whole text and cStr is cleared,
                    // so every later numbered tag gets empty text.
                    cTmp = cStr;
                    cStr = "";
                }

                if (lFl)
                {
                    Set_Teg_Param(_cName.Replace("#", ""), cTmp, _oPar1, _oPar2);
                    lFl = false;
                }
                else Set_Teg_Param(_cName.Replace("#", i.ToString()), cTmp, _oPar1, _oPar2); 
            }
            return true;
        }
        /// <summary>
        /// Converts the value to text and appends the name/value pair to m_aListTeg; FindTegLine
        /// later replaces the name wherever it occurs in cell text. Strings are trimmed, Int32 uses
        /// ToString, Double the "N2" format with commas turned into dots, and Boolean "Да"/"Нет"
        /// unless _oPar1/_oPar2 are strings. Any other type still adds the pair, with empty text,
        /// and returns false.
        /// </summary>
        private bool Set_Teg_Param( string _cName, object _oValue, object _oPar1, object _oPar2 )
        {
            bool lFlag = true;
            string cTmp = "";
            switch( _oValue.GetType().ToString() )
            {
                case "System.String":
                    cTmp = ((string)_oValue).Trim();
                    break;
                case "System.Int32":
                    cTmp = _oValue.ToString();
                    break;
                case "System.Double":
                    cTmp = ((double)_oValue).ToString("N2").Replace(",",".");
                    break;
                case "System.Boolean":
                    if( (bool)_oValue )
                          cTmp = _oPar1 is string ? _oPar1.ToString() : "Да";
                    else  cTmp = _oPar2 is string ? _oPar2.ToString() : "Нет";
                    break;
                default:
                    lFlag = false;
                    break;
            }

            // The index is raised before writing, so entries occupy rows 1 to m_nListTegIndex.
            m_nListTegIndex++;

            // Grows by nMaxSizeArraySheetsCount rows: with 40 rows the 40th entry raises the size
            // to 50 and is written at row 40. Array.Copy walks both 2-column arrays in row-major
            // order, so each pair keeps its row.
            if (m_nListTegIndex >= m_nListTegMax)
            {
                m_nListTegMax += nMaxSizeArraySheetsCount;
                string[,] aText = new string[m_nListTegMax, 2];
                System.Array.Copy(m_aListTeg, 0, aText, 0, m_aListTeg.Length);
                m_aListTeg = aText;
            }
            m_aListTeg[m_nListTegIndex, 0] = _cName;
            m_aListTeg[m_nListTegIndex, 1] = cTmp;
            return lFlag;
        }
        /// <summary>
        /// Together with SetListTegIndex lets a caller note the count, add tags for one pass and
        /// roll back; rows above the restored index are ignored by FindTegLine and overwritten by
        /// later Set_Teg_Param calls.
        /// </summary>
        private int GetListTegIndex()
        {
            return m_nListTegIndex;
        }
        private void SetListTegIndex(int _nListTegIndex)
        {
            m_nListTegIndex = _nListTegIndex;
        }

        /// <summary>
        /// Grows m_aText and m_aList to _nNewMaxText entries, keeping their contents; a size not
        /// above nTextSize leaves them unchanged. m_aListTeg is not resized here.
        /// </summary>
        private bool SetMaxTEXT(int _nNewMaxText)
        {
            bool lFlag = false;
            if (_nNewMaxText > nTextSize)
            {
                string[] aText = new string[_nNewMaxText];
                System.Array.Copy(m_aText, 0, aText, 0, m_aText.Length);
                m_aText = aText;

                aText = new string[_nNewMaxText];
                System.Array.Copy(m_aList, 0, aText, 0, m_aList.Length);
                m_aList = aText;
                nTextSize = _nNewMaxText;
            }
            return lFlag;
        }
        /// <summary>
        /// Returns m_iCount as it was on entry, then adds _iDelta and either sets the counter to
        /// _iCount or increments it: from 5, iGetCount(-1, 2) returns 5 and leaves 8.
        /// </summary>
        private int iGetCount(int _iCount = -1, int _iDelta = 0)
        {
            int iCount = m_iCount;
            if (_iDelta != 0) m_iCount += _iDelta;
            if (_iCount != -1) m_iCount = _iCount;
            else m_iCount++;
            return iCount;
        }
        /// <summary>
        /// Builds a custom format of six digit groups separated by cTab, plus "." and iRound zeros
        /// when iRound &gt; 0; for iRound 2 and cTab " " it is "## ### ### ### ### ###.00". Commas
        /// in the result, such as a culture's decimal comma, become cZnak and leading cTab
        /// characters are trimmed. A formatting error is shown in a message box and "" is returned.
        /// </summary>
        private string cSetNumToStr( double iNum = 0, int iRound = 2, string cZnak = ".", string cTab = " ")
        {
            string cRet="";
            string cFormat="";
            try{
                cFormat = "##"+cTab+"###"+cTab+"###"+cTab+"###"+cTab+"###"+cTab+"###"+ (iRound > 0 ? "." : "") +(iRound > 0 ? "".PadRight(iRound, '0') : "" );
                cRet = iNum.ToString(cFormat).Replace(",",cZnak).TrimStart(cTab.ToCharArray());
            }
            catch(System.Exception oErr ){ MessageBox.Show(oErr.Message); }
            return cRet;
        }
        /// <summary>
        /// Read only by CopyTableToExcelSlow: while enabled, Int32 and Double zeros are written as
        /// _cStr. Calling with no arguments turns it off; the constructor starts with it on and an
        /// empty string.
        /// </summary>
        public void SetEnebleNull(bool _bEnebleNull = false, string _cStr = "") 
        { m_bEnebleNull = _bEnebleNull; m_Enable_Str = _cStr; }
        /// <summary>
        /// A color of 0 is replaced by a grey ARGB value, so the copy methods, which test for a
        /// non-zero color, still shade the marked columns.
        /// </summary>
        private void SetMarkTable(string cMarkTable, int iMarkTableColor = 0)
        {
            m_cMarkTable = cMarkTable;
            if (iMarkTableColor == 0)
                m_iMarkTableColor = Color.FromArgb(100, 100, 100).ToArgb();
            else
                m_iMarkTableColor = iMarkTableColor;
        }
        /// <summary>
        /// Unless bNoUpdateName is set, the default output name is rebuilt from the new date and
        /// the template name, as in _Set_Default_Data.
        /// </summary>
        private void SetCurDate(System.DateTime curdate, bool bNoUpdateName = false)
        {
            m_dCurDate = curdate;
            if (!bNoUpdateName)
            {
                m_cNameExcel = GetDateStr("yymmd0 ", m_dCurDate) 
                               + m_cNameTemplates.Substring( m_cNameTemplates.LastIndexOf("\\") + 1, m_cNameTemplates.ToLower().LastIndexOf(".xlt") - m_cNameTemplates.LastIndexOf("\\"));
            }
        }
        /// <summary>
        /// An empty argument keeps the current path; any other is trimmed and gets a trailing
        /// backslash, so file names can be appended directly.
        /// </summary>
        public void SetPath(string _cPathToTemplates, string _cPathToOutput = "")
        {
            if (_cPathToTemplates != string.Empty)
            {
                _cPathToTemplates = _cPathToTemplates.Trim();               
                m_cPathToTemplates = _cPathToTemplates.Last<char>().ToString() == "\\" ? _cPathToTemplates : _cPathToTemplates + "\\";
            }
            if (_cPathToOutput != string.Empty)
            {
                _cPathToOutput = _cPathToOutput.Trim();               
                m_cPathToOutput = _cPathToOutput.Last<char>().ToString() == "\\" ? _cPathToOutput : _cPathToOutput + "\\";
            }
        }
        /// <summary>
        /// The template name is replaced even when empty; an empty _cNameExcel rebuilds the default
        /// date-plus-template output name.
        /// </summary>
        public void SetName(string _cNameTemplates = "", string _cNameExcel = "")
        {
            m_cNameTemplates = _cNameTemplates;
            if (_cNameExcel != string.Empty) m_cNameExcel = _cNameExcel;
            else
            {
                m_cNameExcel = GetDateStr("yymmd0 ", m_dCurDate)
                               + m_cNameTemplates.Substring( m_cNameTemplates.LastIndexOf("\\") + 1, m_cNameTemplates.ToLower().LastIndexOf(".xlt") - m_cNameTemplates.LastIndexOf("\\"));
            }
        }
        private void SetText_UPPER(bool _lFlag)
        {
            m_TEXT_UPPER = _lFlag;
        }
        
        /// <summary>
        /// Stores text for the "&lt;TEXTn&gt;" tags that FindTegLine replaces through _Cut_Teg; n
        /// must be 1 to nTextSize, otherwise nothing is stored and false is returned. Double uses
        /// "F2" (culture decimal separator, no grouping), unlike the "N2" in Set_Teg_Param, and
        /// other types store an error message with the type name.
        /// </summary>
        public bool SetText(int _iNumText, object _cText)
        {
            bool lRet = false;
            string cTextRet = "";

            if (_iNumText > 0 && _iNumText <= nTextSize)
            {
                switch (_cText.GetType().ToString())
                {
                    case "System.String":
                        cTextRet = ((string)_cText).Trim();
                        break;
                    case "System.Int32":
                        cTextRet = _cText.ToString();
                        break;
                    case "System.Double":
                        cTextRet = ((double)_cText).ToString("F2");
                        break; 
                    case "System.Boolean":
                        cTextRet = (bool)_cText ? "Да" : "Нет";
                        break;
                    default:
                        cTextRet = "Ошибка, тип данных " + _cText.GetType().ToString();
                        break;
                }
                if (m_TEXT_UPPER)
                    cTextRet = cTextRet.ToUpper();
                // The value's own "<TEXTn>" tag is removed because FindTegLine keeps searching
                // until no cell holds "<TEXT"; a value containing its own tag would be put back on
                // every pass.
                string cMask = "<TEXT" + _iNumText.ToString() + ">";
                cTextRet = cTextRet.Replace(cMask, "");
                m_aText[_iNumText] = cTextRet.Trim();
                lRet = true;
            }
            return lRet;
        }
        /// <summary>
        /// Stores text for a "&lt;LISTn&gt;" tag, removing that tag from the text for the same
        /// reason as SetText. A positive _Deilta sets the piece width shared by every list, not
        /// only this one.
        /// </summary>
        private bool SetList(int _iNumText, string _cText, int _Deilta = 0)
        {
            if (_Deilta > 0)
            {
                m_iListSize = _Deilta;
            }
           
            bool lRet = false;
            if (_iNumText > 0 && _iNumText <= nTextSize)
            {
                string cMask = "<LIST" + _iNumText.ToString() +">";
                _cText = _cText.Replace(cMask, "");
                m_aList[_iNumText] = _cText.Trim();
                lRet = true;
            }
            return lRet;
        }
        private void SetFilterTable(string cFilter = "")
        {
            m_cFilter = cFilter;
        }
        /// <summary>
        /// Opens the template, replaces tags on every sheet, then for each DataTable index n pastes
        /// table n at the "&lt;TableNamen&gt;=" marker of every sheet ("&lt;TableName&gt;=" for
        /// index 0); _bModeImport chooses the cell-by-cell copy. Unless _bNoVisible is set the
        /// workbook is saved and Excel shown to the user; otherwise it stays open and hidden in
        /// m_oExcel for later calls. Returns m_oExcel, or null when the template cannot be opened.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExportTablesToExcel( DataSet _ds = null, bool _bModeImport = false, bool _bNoVisible = false )
        {
            Microsoft.Office.Interop.Excel.Application oExcel = OpenExcelFile( m_cPathToTemplates + m_cNameTemplates);
            if (oExcel == null) { MessageBox.Show("Не открывается файл шаблона."); return null; }
            m_oExcel = oExcel;
             
            Microsoft.Office.Interop.Excel.Worksheet oSheet;
            // nGetSheetsCount reads the count from the workbook on its first call and returns the
            // cached value afterwards.
            for (int ll = 1; ll <= nGetSheetsCount(); ll++) 
            {
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                FindTegLine(oSheet,ll ); 
            }

            if (_ds != null)
            {
                for (int tablenum = 0; tablenum < _ds.Tables.Count; tablenum++)
                {                                                   
                    for (int ll = 1; ll <= nGetSheetsCount(); ll++)
                    {
                        oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                        if (_bModeImport)
                        { CopyTableToExcelSlow(oSheet, _ds.Tables[tablenum], tablenum, ll); }
                        else
                        { CopyTableToExcel( oSheet, _ds.Tables[tablenum], tablenum, ll ); }
                        // Leaves each sheet with A1 selected after pasting.
                        oSheet.Select(System.Reflection.Missing.Value);
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Select();
                    }                  
                }
            }
            // Format sample rows are removed only after every table is pasted, since
            // AppyFormatLine copies from them while pasting.
            FormatLineDelete();
            if (!_bNoVisible)
            {
                _Save_Excel_File();
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Reflection.Missing.Value);
                oExcel.Visible = true;
                oExcel.UserControl = true;           
                oExcel = null;
                oSheet = null;
            }
            return m_oExcel;
        }
        /// <summary>
        /// Single-table variant: each sheet gets its tags replaced, table 0 pasted at
        /// "&lt;TableName&gt;=", and a second tag pass that also covers tag text brought in by the
        /// pasted values. With _bNoVisible the file is saved and that Excel instance quit;
        /// otherwise it is saved and shown. A failed open returns the previous m_oExcel.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExportToExcel(System.Data.DataTable _dt = null, bool _bModeImport = false, bool _bNoVisible = false)
        {
            Microsoft.Office.Interop.Excel.Application oExcel = OpenExcelFile(m_cPathToTemplates + m_cNameTemplates);
            if (oExcel == null) { MessageBox.Show("Не открывается файл шаблона."); return m_oExcel; }
            m_oExcel = oExcel;

            Microsoft.Office.Interop.Excel.Worksheet oSheet;                       
            for (int ll = 1; ll <= nGetSheetsCount(); ll++)
            {
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                FindTegLine(oSheet, ll);          
                if ( _bModeImport) CopyTableToExcelSlow(oSheet, _dt, 0, ll);
                else CopyTableToExcel( oSheet, _dt, 0, ll );
                FindTegLine( oSheet, ll );
                oSheet.Select(System.Reflection.Missing.Value);
                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Select();
            }
            FormatLineDelete();
            if (!_bNoVisible)
            {
                _Save_Excel_File();
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Reflection.Missing.Value);
                oExcel.Visible = true;
                oExcel.UserControl = true;
                // Minimizing and then maximizing leaves the shown window maximized.
                oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;
                oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                oExcel = null;
                oSheet = null;
            }
            else 
            {
                _Save_Excel_File();
                oExcel.Quit();
                oExcel = null;
                oSheet = null;
            }
            return m_oExcel;
        }
        /// <summary>
        /// Deletes rows _nLine to _nLine + _nCount of sheet _nList in the open workbook, shifting
        /// the rows below up: _nLine 5 with _nCount 2 removes rows 5:7, and the default count
        /// removes one row. Needs m_oExcel from an export called with _bNoVisible.
        /// </summary>
        public void DelLine(int _nList, int _nLine, int _nCount = 0)
        {
            string nFrom = _nLine.ToString();
            string nTo = (_nLine+_nCount).ToString();
            Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)m_oExcel.ActiveWorkbook.Sheets[_nList];
            Microsoft.Office.Interop.Excel.Range oRange = (Microsoft.Office.Interop.Excel.Range)oSheet.Rows[nFrom + ":" + nTo, System.Reflection.Missing.Value];
            oRange.Delete( xlUp);
        }
        /// <summary>
        /// Fills date placeholders, case-sensitive: "DD" the English day name from DayOfWeek, "dd"
        /// the day, "d0" the two-digit day, "mm" the two-digit month, "MM1"/"MM2" a month name from
        /// the two month arrays, "YY" the full year and "yy" its last two digits. Day 5 of month 3
        /// turns "d0.mm" into "05.03". Placeholder letters are replaced wherever they occur,
        /// including inside ordinary words.
        /// </summary>
        private string GetDateStr(string cMask, DateTime dDate = new DateTime())
        {
            DateTime dDateCur = new DateTime();
            // A default date argument means "use m_dCurDate".
            DateTime dDateRet = dDateCur.CompareTo(dDate) == 0 ? m_dCurDate : dDate;
            cMask = cMask.Replace("<DATE>=", "");

            // When the chosen date is still default(DateTime), every placeholder becomes a space
            // instead of a value.
            if (dDateCur == dDateRet)
            {
                cMask = cMask.Replace("DD", " ");
                cMask = cMask.Replace("dd", " ");
                cMask = cMask.Replace("d0", " ");
                cMask = cMask.Replace("mm", " ");
                cMask = cMask.Replace("MM1", " ");
                cMask = cMask.Replace("MM2", " ");
                cMask = cMask.Replace("YY", " ");
                cMask = cMask.Replace("yy", " ");
                return cMask;
            }

            if (cMask.IndexOf("DD") != -1) { cMask = cMask.Replace("DD", dDateRet.DayOfWeek.ToString()); }
            if (cMask.IndexOf("dd") != -1) { cMask = cMask.Replace("dd", dDateRet.Day.ToString()); }
            if (cMask.IndexOf("d0") != -1)
            {
                if (dDateRet.Day >= 10) cMask = cMask.Replace("d0", dDateRet.Day.ToString());
                else cMask = cMask.Replace("d0", "0" + dDateRet.Day.ToString());
            }
            if (cMask.IndexOf("mm") != -1)
            {
                if (dDateRet.Month >= 10) cMask = cMask.Replace("mm", dDateRet.Month.ToString());
                else cMask = cMask.Replace("mm", "0" + dDateRet.Month.ToString());
            }
            // Month names are taken by Month - 1 and upper-cased when m_TEXT_UPPER is set.
            if (cMask.IndexOf("MM1") != -1)
            {
                if (m_TEXT_UPPER) cMask = cMask.Replace("MM1", m_aMonthArray[dDateRet.Month-1].ToUpper());
                else cMask = cMask.Replace("MM1", m_aMonthArray[dDateRet.Month-1]);
            }
            if (cMask.IndexOf("MM2") != -1)
            {
                if (m_TEXT_UPPER) cMask = cMask.Replace("MM2", m_aMonthArray_ok[dDateRet.Month - 1].ToUpper());
                else cMask = cMask.Replace("MM2", m_aMonthArray_ok[dDateRet.Month - 1]);
            }
            if (cMask.IndexOf("YY") != -1) { cMask = cMask.Replace("YY", dDateRet.Year.ToString()); }
            if (cMask.IndexOf("yy") != -1) { cMask = cMask.Replace("yy", dDateRet.Year.ToString().Substring(2)); }
            return cMask;
        }
        /// <summary>
        /// Flag 1 gives the output file name with ".xls", flag 2 the template name; _lNotFullName
        /// leaves out the folder, and any other flag returns "".
        /// </summary>
        private string cGetName(int _nFlag = -1, bool _lNotFullName = false)
        {
            if (_nFlag == -1) return "";
            string cRet = "";

            switch (_nFlag)
            {
                case 1: if (_lNotFullName) cRet = m_cNameExcel + ".xls"; else cRet = m_cPathToOutput + m_cNameExcel + ".xls"; break;
                case 2: if (_lNotFullName) cRet = m_cNameTemplates; else cRet = m_cPathToTemplates + m_cNameTemplates; break;
            }
            return cRet;
        }
        
        /// <summary>
        /// Builds a workbook whose marked sheets repeat once per data set. The first call, with no
        /// m_oExcel yet, opens the template, lets _Find_List append a spare copy of each
        /// "&lt;COPY&gt;=" sheet and fills the original sheets like ExportTablesToExcel. Later
        /// calls, made while the workbook is still open because _bNoVisible was set, add a fresh
        /// copy of each spare with nCopyList and fill it with tags and tables. A call without
        /// _bNoVisible deletes the spares and saves.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application lAddList(DataSet _ds = null, bool _bModeImport = false, bool _bNoVisible = false)
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;                       
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
            if (oExcel == null)
            {
                oExcel = OpenExcelFile(m_cPathToTemplates + m_cNameTemplates);
                if (oExcel == null) { MessageBox.Show("Не открывается файл шаблона."); return null; }
                m_oExcel = oExcel;       
                // _Find_List runs before the tag pass, so the spare copies are taken while the
                // tags are still in place, and they lie beyond the cached sheet count, so the
                // loops below leave them untouched.
                _Find_List();

                for (int ll = 1; ll <= nGetSheetsCount(); ll++)
                {
                    oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                    FindTegLine(oSheet, ll);
                }

                if (_ds != null)
                {
                    for (int tablenum = 0; tablenum < _ds.Tables.Count; tablenum++)
                    {
                        for (int ll = 1; ll <= nGetSheetsCount(); ll++)
                        {
                            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                            if (_bModeImport)
                            {
                                CopyTableToExcelSlow(oSheet, _ds.Tables[tablenum], tablenum, ll);
                            }
                            else
                            {
                                CopyTableToExcel(oSheet, _ds.Tables[tablenum], tablenum, ll);
                            }
                            oSheet.Select(System.Reflection.Missing.Value);
                            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Select();
                        }
                    }
                }
                FormatLineDelete();
            }
            else
            {
                if (_ds != null)
                {
                    int nReturn;
                    for (int tablenum = 0; tablenum < _ds.Tables.Count; tablenum++)
                    {
                        // Each table makes one new copy per slot; nCopyList returns the copy's
                        // position, which then gets the tag pass and this table.
                        for (int ll = 1; ll <= m_aSheetsCountMax; ll++)
                        {                            
                            nReturn = nCopyList( ll );
                            if (nReturn > 0)
                            {                            
                                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nReturn];
                                FindTegLine(oSheet, nReturn);
                                if (_bModeImport)
                                {
                                    CopyTableToExcelSlow(oSheet, _ds.Tables[tablenum], tablenum, nReturn);
                                }
                                else
                                {
                                    CopyTableToExcel(oSheet, _ds.Tables[tablenum], tablenum, nReturn);
                                }
                            }
                            // Format rows found on the new copy are removed right after its table
                            // is pasted.
                            FormatLineDelete();

                            oSheet.Select(System.Reflection.Missing.Value);
                            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Select();
                        }
                    }
                }
            }
            
            // Sheets beyond nGetSheetsCount are the spares; the first of them is deleted until the
            // workbook has nGetSheetsCount sheets, and the template slots are cleared from 0
            // upward.
            if (!_bNoVisible)
            {
                int nSize_1 = nGetSheetsCount();
                int nSize_2 = oExcel.ActiveWorkbook.Sheets.Count;
                int ll = 0;
                while (nSize_2 > nSize_1)
                {
                    ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSize_1+1]).Delete();                   
                    m_aSheetsCountNumShablon[ll] = -1;
                    ll++; nSize_2--; m_aSheetsCountMax--;
                }

                _Save_Excel_File();
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Reflection.Missing.Value);
                oExcel.Visible = true;
                oExcel.UserControl = true;
                oExcel = null;
                oSheet = null;
            }
            return m_oExcel;
        }
        /// <summary>
        /// Replaces "&lt;MASKn&gt;" tags, with a mask such as "&lt;TEXT", in _cText; cCorrText is a
        /// scanning copy cut after each tag, so each pass finds the next one. For "Sum
        /// &lt;TEXT2&gt; total" the number "2" is read and every "&lt;TEXT2&gt;" becomes
        /// m_aText[2]. A number outside 1 to nTextSize, or a mask with no "&gt;" after it or "&gt;"
        /// right after it, goes to func_strtran with an empty replacement. Non-numeric text before
        /// "&gt;" makes Convert.ToInt32 throw.
        /// </summary>
        private string _Cut_Teg(string _cMask, string _cText, bool _lFlag = false)
        {
            string cCorrText = _cText;
            int iCutStart = cCorrText.IndexOf(_cMask);
            int iCutSize = _cMask.Length;
            string cNum = "";
            int nCut = 0;
            while (iCutStart > -1)
            {
                cCorrText = cCorrText.Substring(iCutStart + iCutSize);
                iCutStart = cCorrText.IndexOf(">");
                if (iCutStart > 0)
                {
                    cNum = cCorrText.Substring(0, iCutStart);
                    cCorrText = cCorrText.Substring(iCutStart + 1);
                    nCut = cNum == string.Empty ? 0 : Convert.ToInt32(cNum);
                    if (nCut > 0 && nCut <= nTextSize)
                    {
                        // With _lFlag the first valid number is returned as text and nothing is
                        // replaced; when none is found the result is "".
                        if( _lFlag ) return nCut.ToString();
                        cNum = _cMask + cNum + ">";
                        _cText = _cText.Replace(cNum, m_aText[nCut].Trim());
                    }
                    else
                    {
                        cNum = _cMask + cNum + ">";
                        _cText = SOLRILIAGlobal.oFunc.func_strtran(_cText, cNum, "", 1, 1);
                    }
                }
                else
                {
                    _cText = SOLRILIAGlobal.oFunc.func_strtran(_cText, _cMask, "", 1, 1);
                    cCorrText = SOLRILIAGlobal.oFunc.func_strtran(cCorrText, _cMask, "", 1, 1);
                }
                iCutStart = cCorrText.IndexOf(_cMask);
            }
            if (_lFlag) _cText = "";
            return _cText;
        }
        /// <summary>
        /// Replaces every tag kind on one sheet in a fixed order: "&lt;DATE&gt;=" and
        /// "&lt;DATE1&gt;=" cells, "&lt;TEXTn&gt;", the named tags from m_aListTeg, "&lt;LISTn&gt;"
        /// and "&lt;FormatLineN&gt;". ll is the sheet number stored for format rows.
        /// </summary>
        private void FindTegLine(Microsoft.Office.Interop.Excel.Worksheet _oSheet, int ll = 1 )
        {
            if (_oSheet != null)
            {
                Microsoft.Office.Interop.Excel.Range oRange = null;
                // Find starts after A1, looks in formulas by rows with MatchCase true, so tags are
                // case-sensitive. Each loop searches again after changing a cell and ends only
                // when no cell holds the tag, so each replacement must remove the tag text.
                oRange = _oSheet.Cells.Find("*<DATE>=*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                while (oRange != null)
                {
                    // The whole cell text is the date mask; GetDateStr drops "<DATE>=" and fills
                    // the placeholders from m_dCurDate.
                    oRange.Value = GetDateStr((string)oRange.Value);
                    oRange = _oSheet.Cells.Find("*<DATE>=*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                }
                oRange = _oSheet.Cells.Find("*<DATE1>=*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                while (oRange != null)
                {
                    // "<DATE1>=" cells use today's date instead of m_dCurDate.
                    oRange.Value = GetDateStr(((string)oRange.Value).Replace("<DATE1>=", ""), System.DateTime.Today);
                    oRange = _oSheet.Cells.Find("*<DATE1>=*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                }
                oRange = _oSheet.Cells.Find("*<TEXT*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                while (oRange != null)
                {
                    oRange.Value = _Cut_Teg("<TEXT", (string)oRange.Value);
                    oRange = _oSheet.Cells.Find("*<TEXT*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                }
                int i; string cStr;

                if( m_nListTegIndex > 0 )
                { 
                    // Starts at 1 since row 0 of m_aListTeg is never filled; every occurrence of
                    // each name in a cell is replaced, and cells are revisited until the name is
                    // gone.
                    for (i = 1; i <= m_nListTegIndex; i++)
                    {
                        oRange = _oSheet.Cells.Find("*" + m_aListTeg[i, 0] + "*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                        while (oRange != null)
                        {
                            oRange.Value = ((string)oRange.Value).Replace(m_aListTeg[i, 0], m_aListTeg[i, 1]);
                            oRange = _oSheet.Cells.Find("*" + m_aListTeg[i, 0] + "*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                        }
                    }
                }

                int nBeg, nEnd, nTmp;
                string cStrTmp;

                nBeg = 0; nEnd = 0; nTmp = 0;
                oRange = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                while (oRange != null)
                {                    
                    // _Cut_Teg in number mode gives n; a missing or unreadable number leaves 0,
                    // and an empty list text clears the whole cell.
                    int.TryParse( _Cut_Teg("<LIST", (string)oRange.Value, true), out nTmp );
                    if (nTmp > 0) cStr = m_aList[nTmp]; else cStr = "";
                    if (cStr == string.Empty)
                    {
                        oRange.Value = "";
                        oRange = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                    }
                    else
                    {
                        // Pieces are written from the tag cell rightwards along its row, so the
                        // first piece overwrites the cell and the tag with it.
                        nBeg = oRange.Row; nEnd = oRange.Column;
                        while (cStr != string.Empty)
                        {
                            // The list text is cut into pieces of m_iListSize characters placed
                            // one per column to the right; one separator character is skipped
                            // between pieces, and the last piece takes what is left.
                            cStrTmp = cStr.Substring(0, Math.Min(m_iListSize, cStr.Length));
                            // With width 1, "1 2 3" fills three neighbouring cells with "1", "2"
                            // and "3"; with width 2, "ab cd" gives "ab" and "cd".
                            cStr = cStr.Length > m_iListSize ? cStr.Substring(m_iListSize+1) : "";
                            ((Microsoft.Office.Interop.Excel.Range)_oSheet.Cells[nBeg, nEnd]).Value = cStrTmp;
                            nEnd++;
                        }
                        oRange = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                    }
                }

                string cTmp, cTeg;
                // Each "<FormatLineN>" must be the whole cell text, as LookAt 1 is used without
                // wildcards; the tag is cleared and its row and sheet stored in slot N - 1, and a
                // later sheet with the same tag overwrites the slot.
                for (int nF = 0; nF < aFormatLineSize; nF++ )
                {
                    cTeg = "<FormatLine" + (nF + 1).ToString() + ">";
                    oRange = _oSheet.Cells.Find(cTeg, _oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                    if (oRange != null)
                    {
                        m_bActivFormatLine = true;
                        cTmp = (string)oRange.Value;
                        cTmp = cTmp.Replace(cTeg, "");
                        oRange.Value = cTmp;
                        m_aFormatLine[nF, 0] = oRange.Row;
                        m_aFormatLine[nF, 1] = ll;
                    }
                }             
            }
        }
        /// <summary>
        /// Starts a separate Excel application for each call, with DisplayAlerts off so Excel shows
        /// no prompts. An empty name adds a blank workbook; a missing or unopenable file is logged
        /// and shown in a message box, Excel is quit and null returned.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application OpenExcelFile(string cFileName)
        {
            Microsoft.Office.Interop.Excel.Application oExcel = null;
            try
            {
                oExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                oExcel.DisplayAlerts = false;
                if (cFileName == string.Empty) oExcel.Workbooks.Add(System.Reflection.Missing.Value);
                else
                {
                    if (!File.Exists(cFileName)) {
                        throw new Exception("Нет файла шаблона  \"" + cFileName + "\"  !!!"); } // file doesn't exist
                    try { oExcel.Workbooks.Open(cFileName, System.Reflection.Missing.Value ); }
                    catch { throw new Exception("Невозможно открыть шаблон  \"" + cFileName + "\"  !!!"); }
                }
            }
            catch (System.Exception oErr) {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", oErr.Message, oErr.StackTrace));
                MessageBox.Show(oErr.Message); 
                if (oExcel != null) oExcel.Quit();
                oExcel = null;
            }
            return oExcel;
        }
        /// <summary>
        /// Writes the table into a new workbook of its own Excel instance in one assignment: the
        /// array from DataTableToArray goes to a range starting at A1 resized to its dimensions,
        /// then the workbook is saved as s_tablename. Returns true only when the save succeeded; a
        /// null table returns false without starting Excel.
        /// </summary>
        private bool FastExportToTmpExcel(string s_tablename, System.Data.DataTable _dt = null)
        {
            bool lReturn = false;
            if (_dt == null) return lReturn;
            Microsoft.Office.Interop.Excel.Application oTmpObgect = null;
            Microsoft.Office.Interop.Excel._Workbook oWork = null;
            Microsoft.Office.Interop.Excel._Worksheet oSheet = null;
            Microsoft.Office.Interop.Excel.Range orange = null;
            try
            {
                object[,] oData = SOLRILIAGlobal.oFunc.DataTableToArray(_dt);
                oTmpObgect = new Microsoft.Office.Interop.Excel.ApplicationClass();
                oWork = oTmpObgect.Workbooks.Add(System.Reflection.Missing.Value);
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWork.Worksheets[1];
                orange = oSheet.get_Range("A1", System.Reflection.Missing.Value);
                orange = orange.get_Resize(oData.GetLength(0), oData.GetLength(1));
                orange.set_Value(XlRangeValueDataType.xlRangeValueDefault, oData );
                oWork.SaveAs(s_tablename, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                             System.Reflection.Missing.Value, System.Reflection.Missing.Value, XlSaveAsAccessMode.xlNoChange, 
                             System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                             System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                lReturn = true;
            }
            catch (System.Exception oErr)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", oErr.Message, oErr.StackTrace));
                MessageBox.Show(oErr.Message);
            }
            finally { if (oWork != null) oWork.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                      if (oTmpObgect != null) oTmpObgect.Quit();
                      orange = null;
                      oSheet = null;
                      oWork = null;
                      oTmpObgect = null;
            }
            return lReturn;
        }
        /// <summary>
        /// Fast table copy: the rows go to a temporary workbook and are cut there and pasted at the
        /// marker cell, with rows inserted below the marker to make room. The marker is
        /// "&lt;TableName&gt;=" for table 0 and "&lt;TableNamen&gt;=" otherwise; when no cell
        /// starts with it the method returns false. A missing or empty table clears the marker and
        /// returns true without pasting.
        /// </summary>
        private bool CopyTableToExcel(Microsoft.Office.Interop.Excel.Worksheet oSheet, System.Data.DataTable _dt = null, int _iNumTable = 0, int _iNumList = 1)
        {
            int nSt;
            // The template folder gets a trailing backslash here as well, since the temporary file
            // name is appended to it.
            m_cPathToTemplates = m_cPathToTemplates.Last<char>().ToString() == "\\"? m_cPathToTemplates : m_cPathToTemplates + "\\";
            Microsoft.Office.Interop.Excel.Range oRange = null;
            int iRow = -1;
            int iCol = -1;
            string cTmp = _iNumTable <= 0 ? "" : _iNumTable.ToString().Trim();
            string cSearchedStr = "<TableName" + cTmp + ">=";
            oRange = oSheet.Cells.Find(cSearchedStr + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            if (oRange != null) { iRow = oRange.Row; iCol = oRange.Column; if (_dt == null || _dt.Rows.Count == 0 ) oRange.Value = ""; } else return false;

            //  Попытка более быстрого импорта данных
            m_cNameTmpExcel="tmp.xls";
            string cFileNameTmp = m_cPathToTemplates + m_cNameTmpExcel;

            string cFileName="";
            nSt = 0;
            // The temporary file goes to the template folder as "tmp.xls", or under the first free
            // name of "tmp_0.xls", "tmp_1.xls" and so on when that one exists.
            bool lFlContinue = System.IO.File.Exists( cFileNameTmp ); 
            while (lFlContinue)
            {
                cFileName = "tmp_" + nSt.ToString() + ".xls";
                cFileNameTmp = m_cPathToTemplates + cFileName;
                nSt++;
                lFlContinue = System.IO.File.Exists(cFileNameTmp);
            }
            m_cNameTmpExcel = cFileNameTmp;

            if (_dt != null && _dt.Rows.Count > 0 )
            {

                // If the temporary export fails nothing is pasted and the marker stays in its
                // cell.
                if( FastExportToTmpExcel(cFileNameTmp, _dt) )
                {
                    //  Поиск колонки, указывающей на формат строки, если есть то пропускаем
                    bool lFlFormat = false;
                    int iColFormat = 0;
                    // A column named FORMATLINE, in any letter case, holds format numbers for
                    // AppyFormatLine and is kept out of the pasted block.
                    for (int i = 0; i < _dt.Columns.Count; i++)
                    {
                        if (_dt.Columns[i].ColumnName.ToUpper() == "FORMATLINE")
                        {
                            lFlFormat = true;
                            iColFormat = i;
                            break;
                        }
                    }


                    Microsoft.Office.Interop.Excel.Application oTmpObgect = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel.Workbook oWork = (Microsoft.Office.Interop.Excel.Workbook)oTmpObgect.Workbooks.Open(cFileNameTmp, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                                                                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    ((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).get_Range(
                        ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1]).SpecialCells(xlLastCell, Type.Missing),
                        ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1]).SpecialCells(xlLastCell, Type.Missing)
                        ).Select();
                    // iFr and iFc are the last used row and column of the temporary sheet, read
                    // before the FORMATLINE column is deleted, so the cut block keeps the original
                    // width with its last column empty when that column existed.
                    int iFr = ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, Type.Missing]).SpecialCells(xlLastCell, Type.Missing).Row;
                    int iFc = ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, Type.Missing]).SpecialCells(xlLastCell, Type.Missing).Column;
                    if (lFlFormat) ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, iColFormat + 1]).EntireColumn.Delete(xlToLeft);

                    //  Проверка существует ли DataTaible 
                    if (iFr <= 0)
                    {
                        // Reached when the temporary sheet reports no last row: the marker is
                        // cleared, the temporary workbook closed, its Excel instance quit and its
                        // file deleted, with nothing pasted.
                        oWork.Save();
                        oWork.Close(Type.Missing, Type.Missing, Type.Missing);
                        //  Если DataTaible пуст, удаляем маску с формулами
                        cSearchedStr = "<TableName" + cTmp + ">=";
                        oRange = oSheet.Cells.Find(cSearchedStr + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, 0, 0, System.Reflection.Missing.Value);
                        oRange.Value = "";
                        oRange = null;
                        oTmpObgect.Quit();
                        oTmpObgect = null;

                        //  Удаляем временный файл
                        try { System.IO.File.Delete(cFileNameTmp); }
                        catch (System.Exception oErr)
                        { SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", oErr.Message, oErr.StackTrace));  MessageBox.Show(oErr.Message); }
                        if (lFlFormat) AppyFormatLine(oSheet, iFr, _dt, iColFormat);
                        return true;
                    }
                    cSearchedStr = "<TableName" + cTmp + ">=";
                    oRange = oSheet.Cells.Find(cSearchedStr + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, 0, 0, System.Reflection.Missing.Value);
                    if (oRange != null) 
                    { 
                        oRange.Value = " "; 
                        int iRow0 = oRange.Row; 
                        int iCol0 = oRange.Column;

                        // Each offset from m_cMarkTable picks a column relative to the marker, and
                        // rows iRow0 to iRow0 + 3 of that column get ColorIndex 15 with a solid
                        // pattern; a piece that is not a number makes Convert.ToInt32 throw.
                        if (m_cMarkTable != string.Empty && m_iMarkTableColor != 0)
                        {
                            string cMarkTable = m_cMarkTable;
                            nSt = 1;
                            string cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cMarkTable, " ", nSt);
                            while (cSbstr != string.Empty)
                            {
                                int iSbstr = Convert.ToInt32(cSbstr);
                                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRow0, iCol0 + iSbstr], oSheet.Cells[iRow0 + 3, iCol0 + iSbstr]).Interior.ColorIndex = 15;
                                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRow0, iCol0 + iSbstr], oSheet.Cells[iRow0 + 3, iCol0 + iSbstr]).Interior.Pattern = xlSolid;
                                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRow0, iCol0 + iSbstr], oSheet.Cells[iRow0 + 3, iCol0 + iSbstr]).Interior.PatternColorIndex = xlAutomatic;
                                nSt++;
                                cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cMarkTable, " ", nSt);
                            }
                        }

                        string cTmpStr;
                        // The first three pasted rows land on rows already there, so only iFr - 3
                        // rows are inserted under the marker and recorded format rows lower on the
                        // sheet move down by as many. 10 rows with the marker on row 5 insert rows
                        // 6:12, and rows 5:15 are auto-fitted later; three rows or fewer insert
                        // nothing, and rows iRow0 to iRow0 + 3 are auto-fitted.
                        if (iFr > 3)
                        {
                            cTmpStr = (iRow0 + 1).ToString() + ":" + (iFr + iRow0 - 3).ToString();
                            ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cTmpStr, System.Reflection.Missing.Value]).Insert(xlDown, System.Reflection.Missing.Value);
                            cTmpStr = iRow0.ToString() + ":" + (iFr + iRow0).ToString();
                            FormatLineDelta(_iNumList, iRow0, iFr - 3);
                        }
                        else
                            cTmpStr = iRow0.ToString() + ":" + (iRow0 + 3).ToString();

                        //  Копируем DataTaible

                        ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1]).get_Range(((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1], ((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[iFr, iFc]).Select();
                        ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1]).get_Range(((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[1, 1], ((Microsoft.Office.Interop.Excel.Worksheet)oTmpObgect.ActiveWorkbook.Sheets[1]).Cells[iFr, iFc]).Cut(System.Reflection.Missing.Value);

                        // The Version string goes through FindSubstringInString with "," and then
                        // "." and is converted to a number; 9 pastes everything, any other value
                        // pastes formulas and number formats.
                        string cVersionTmp = oTmpObgect.Version;
                        cVersionTmp = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersionTmp, ",", 0);
                        cVersionTmp = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersionTmp, ".", 0);
                        nSt = Convert.ToInt32(cVersionTmp);
                             
                        if (nSt == 9)
                        { ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[iRow0, iCol0]).PasteSpecial(XlPasteType.xlPasteAll, (XlPasteSpecialOperation)xlNone, System.Reflection.Missing.Value, System.Reflection.Missing.Value); }
                        else
                        { ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[iRow0, iCol0]).PasteSpecial(XlPasteType.xlPasteFormulasAndNumberFormats, (XlPasteSpecialOperation)xlNone, Type.Missing, Type.Missing); }

                        // Row formats from the FORMATLINE column are pasted after the data,
                        // starting at the marker row.
                        if (lFlFormat) AppyFormatLine(oSheet, iRow0, _dt, iColFormat);
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cTmpStr, System.Reflection.Missing.Value]).EntireRow.AutoFit();

                    }
                    // The temporary workbook is saved and closed, its Excel instance quit and the
                    // file deleted; a failed delete is only logged and shown.
                    oWork.Save(); 
                    oWork.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    oTmpObgect.Quit();
                    oTmpObgect = null;
                    oRange = null;

                    //  Удаляем временный файл
                    try { System.IO.File.Delete(cFileNameTmp); }
                    catch (System.Exception oErr)
                    { SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", oErr.Message, oErr.StackTrace)); MessageBox.Show(oErr.Message); }
                }
            }

            return true;
        }
        /// <summary>
        /// Cell-by-cell table copy used when _bModeImport is set. Marker rules match
        /// CopyTableToExcel, but _dt must not be null because its columns are read before any
        /// check, and an empty table leaves the marker as " " with no rows written.
        /// </summary>
        private bool CopyTableToExcelSlow(Microsoft.Office.Interop.Excel.Worksheet oSheet, System.Data.DataTable _dt = null, int _iNumTable = 0, int _iNumList = 1)
        {
            Microsoft.Office.Interop.Excel.Range oRange = null;
            int iRow = -1;
            int iCol = -1;
            int iRowWr, iColWr;
            string cTmp = _iNumTable <= 0 ? "" : _iNumTable.ToString().Trim();
            string cSearchedStr = "<TableName" + cTmp + ">=";
            oRange = oSheet.Cells.Find(cSearchedStr + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, 0, 0, System.Reflection.Missing.Value);

            if (oRange != null) 
            {
                iRow = oRange.Row; iCol = oRange.Column; 
            } 
            else return false;

            //  Поиск колонки, указывающей на формат строки, если есть то пропускаем
            bool lFlFindFormat = false;
            int iColFindFormat = 0;
            for (int i = 0; i < _dt.Columns.Count; i++)
            {
                if (_dt.Columns[i].ColumnName.ToUpper() == "FORMATLINE")
                {
                    lFlFindFormat = true;
                    iColFindFormat = i;
                    break;
                }
            }

            cSearchedStr = "<TableName" + cTmp + ">=";
            oRange = oSheet.Cells.Find(cSearchedStr + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, xlNext, 0, 0, System.Reflection.Missing.Value);
            if (oRange != null)
            {
                oRange.Value = " ";
                iRowWr = oRange.Row; iColWr = oRange.Column;
                if (m_cMarkTable != string.Empty && m_iMarkTableColor != 0)
                {
                    string cMarkTable = m_cMarkTable;
                    int i = 1;
                    string cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cMarkTable, " ", i);
                    int iSbstr = 0;
                    while (cSbstr != string.Empty)
                    {
                        if (cSbstr != string.Empty) iSbstr = Convert.ToInt32(cSbstr);
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRowWr, iColWr + iSbstr], oSheet.Cells[iRowWr + 3, iColWr + iSbstr]).Interior.ColorIndex = 15;
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRowWr, iColWr + iSbstr], oSheet.Cells[iRowWr + 3, iColWr + iSbstr]).Interior.Pattern = xlSolid;
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).get_Range(oSheet.Cells[iRowWr, iColWr + iSbstr], oSheet.Cells[iRowWr + 3, iColWr + iSbstr]).Interior.PatternColorIndex = xlAutomatic;
                        i++;
                        cSbstr = SOLRILIAGlobal.oFunc.FindSubstringInString(cMarkTable, " ", i);
                    }
                }

                if (_dt.Rows.Count > 0)
                {
                    int iRowCount = _dt.Rows.Count;
                    int iColumnCount = _dt.Columns.Count;                   
                    string cStr = "";
                    // For more than three rows, the row under the marker is put on the clipboard
                    // and iRowCount - 3 rows are inserted under the marker, shifting recorded
                    // format rows below by the same count.
                    if (iRowCount > 3)
                    {
                        cStr = (iRowWr + 1).ToString() + ":" + (iRowWr + 1).ToString();
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cStr, System.Reflection.Missing.Value]).Copy(System.Reflection.Missing.Value);

                        cStr = (iRowWr + 1).ToString() + ":" + (iRowCount + iRowWr - 3).ToString();
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cStr, System.Reflection.Missing.Value]).Insert(xlDown, System.Reflection.Missing.Value);
                        FormatLineDelta(_iNumList, iRowWr, iRowCount - 3);
                    }
                    cStr = iRowWr.ToString() + ":" + (iRowWr + iRowCount - 1).ToString();

                    // Values from DataTableToArray go to row iRowWr + tn and column iColWr + j;
                    // the FORMATLINE column is skipped but keeps its j offset, so its sheet column
                    // stays unwritten.
                    var oDataForDataBase = SOLRILIAGlobal.oFunc.DataTableToArray(_dt);
                    for (int tn = 0; tn < iRowCount; tn++)
                    {
                        for (int j = 0; j < iColumnCount; j++)
                        {
                            if (lFlFindFormat)
                            {
                                if (iColFindFormat == j) continue;
                            }
                            bool lFl = false;
                            // Int32 and Double zeros become m_Enable_Str only while m_bEnebleNull
                            // is set; a DateTime equal to DateTime.MinValue always becomes
                            // m_Enable_Str. Other types, strings included, are written as they
                            // are.
                            switch (oDataForDataBase[tn, j].GetType().ToString())
                            {
                                case "System.String":
                                    break;
                                case "System.Int32":
                                    if (m_bEnebleNull)
                                    { if (((int)oDataForDataBase[tn, j]) == 0) lFl = true; }
                                    break;
                                case "System.Double":
                                    if (m_bEnebleNull)
                                    { if (((double)oDataForDataBase[tn, j]) == 0) lFl = true; }
                                    break;
                                case "System.DateTime":
                                    if (oDataForDataBase[tn, j] == null) lFl = true;
                                    else { if ((DateTime)oDataForDataBase[tn, j] == DateTime.MinValue) lFl = true; }
                                    break;
                                default: break;
                            }

                            if (lFl)
                                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[iRowWr + tn, iColWr + j]).Value = m_Enable_Str;
                            else
                                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[iRowWr + tn, iColWr + j]).Value = oDataForDataBase[tn, j];
                        }
                    }
                    
                    if (lFlFindFormat) AppyFormatLine(oSheet, iRowWr, _dt, iColFindFormat);
                    ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cStr, System.Reflection.Missing.Value]).EntireRow.AutoFit();
                }
                else
                {
                    // With no rows the loop inside AppyFormatLine does not run, so nothing is
                    // pasted.
                    if (lFlFindFormat) AppyFormatLine(oSheet, 0, _dt, iColFindFormat);
                }
            }

            return true;
        }
        /// <summary>
        /// Pastes row formats onto data rows: for each table row whose FORMATLINE value n is
        /// positive, FormatLineCopy puts sample row n on the clipboard, only when n differs from
        /// the previous positive value, and its formats are pasted on sheet row _iRow1 + dr. Values
        /// 2, 2, 0, 1 from row 10 copy sample 2 once for rows 10 and 11, leave row 12, then copy
        /// sample 1 for row 13. The values are cast directly, so the column must hold Int32.
        /// </summary>
        private bool AppyFormatLine(Microsoft.Office.Interop.Excel.Worksheet oSheet, int _iRow1, System.Data.DataTable _dt, int _iNumColumnFormat = -1)
        {
            if (!m_bActivFormatLine) return false;
            int iNumColumnFormat = 0;

            if (_iNumColumnFormat == -1)
            {
                for (int i = 0; i < _dt.Columns.Count; i++)
                {
                    if (_dt.Columns[i].ColumnName.ToUpper() == "FORMATLINE")
                    {
                        iNumColumnFormat = i;
                        break;
                    }
                }
            }
            else iNumColumnFormat = _iNumColumnFormat;
            if (iNumColumnFormat == -1) return false;

            int dr0 = 0;
            int dr1 = _dt.Rows.Count;
            int iFormat = -1;
            string cStr = "";
            if (dr1 > 3) dr0 = dr1 - 3;
            int iRow1 = _iRow1;
            bool lFl = false;
            for (int dr = 0; dr < dr1; dr++)
            {
                if ( (int)_dt.Rows[dr][iNumColumnFormat] > 0 )
                {
                    if ((int)_dt.Rows[dr][iNumColumnFormat] != iFormat)
                    {
                        iFormat = (int)_dt.Rows[dr][iNumColumnFormat];
                        lFl = FormatLineCopy(iFormat);
                    }
                    if (lFl)
                    {
                        cStr = (iRow1 + dr).ToString() + ":" + (iRow1 + dr).ToString();
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cStr, System.Reflection.Missing.Value]).PasteSpecial(xlPasteFormats, (XlPasteSpecialOperation)xlNone, System.Reflection.Missing.Value, System.Reflection.Missing.Value); 
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Puts the recorded sample row for format n on the clipboard, from the sheet stored in its
        /// slot. _nNumFormat must lie in 1 to aFormatLineSize because the slot array is indexed
        /// with it; an empty slot, inactive format lines or no open workbook give false and copy
        /// nothing.
        /// </summary>
        private bool FormatLineCopy(int _nNumFormat)
        {
            bool lFl = true;
            if (!m_bActivFormatLine) { lFl = false; }
            if (_nNumFormat <= 0 || _nNumFormat > aFormatLineSize) { lFl = false; }
            if (m_aFormatLine[_nNumFormat - 1, 0] <= 0 || m_aFormatLine[_nNumFormat - 1, 1] <= 0 || m_oExcel == null){ lFl = false; }
            if (lFl)
            {
                string nFrom = m_aFormatLine[_nNumFormat-1, 0].ToString();
                nFrom = nFrom + ":" + nFrom;
                int nL = m_aFormatLine[_nNumFormat-1, 1];
                ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)m_oExcel.ActiveWorkbook.Sheets[nL]).Rows[nFrom, System.Reflection.Missing.Value]).Copy(System.Reflection.Missing.Value);
            }
            return lFl;
        }
        /// <summary>
        /// Deletes the three rows around each recorded sample row (the row before, the row itself
        /// and the row after), clears the slot and moves the rows of later slots on the same sheet
        /// up by three. With samples at rows 20 and 30 of one sheet, rows 19:21 go first, the
        /// second sample moves to 27, then rows 26:28 go.
        /// </summary>
        private bool FormatLineDelete()
        {
            if (!m_bActivFormatLine) return false;
            if (m_oExcel == null) return false;
            int iRow;
            string cStr;
            int iList;
            for (int i = 0; i < aFormatLineSize; i++)
            {
                iRow = m_aFormatLine[i, 0];
                if(iRow>0)
                {                    
                    cStr = (iRow-1).ToString() + ":" + (iRow+1).ToString();
                    iList = m_aFormatLine[i, 1];
                    ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)m_oExcel.ActiveWorkbook.Sheets[iList]).Rows[cStr, System.Reflection.Missing.Value]).Delete(xlUp);
                    m_aFormatLine[i, 1] = -1; m_aFormatLine[i, 0] = -1;
                    FormatLineDelta(iList, iRow+1, -3, i);
                }
            }
            return true;
        }
        /// <summary>
        /// Shifts recorded sample rows of slots from _nStart onward that lie on sheet _nList
        /// strictly below _nRows by _Delta, keeping them in step with rows inserted or deleted
        /// above them; a sheet or row not above 0, or a zero delta, changes nothing.
        /// </summary>
        private bool FormatLineDelta(int _nList=0, int _nRows=0, int _Delta=0, int _nStart=0)
        {
            if (!m_bActivFormatLine) return false;
            if (_nList <= 0 || _nRows <= 0 || _Delta==0) return false; 
            for (int i = _nStart; i < aFormatLineSize; i++)
            {
                if (m_aFormatLine[i, 1] == _nList && m_aFormatLine[i, 0] > _nRows) m_aFormatLine[i, 0] = m_aFormatLine[i, 0] + _Delta;
            }
            return true;
        }
        /// <summary>
        /// The workbook is read only while the cache is 0 or less and m_oExcel is set; afterwards
        /// the count changes only through nCopyList's increments.
        /// </summary>
        private int nGetSheetsCount()
        {           
            if (m_nSheetsCount <= 0)
            {
                if (m_oExcel != null)
                {
                    m_nSheetsCount = m_oExcel.ActiveWorkbook.Sheets.Count;
                }
            }           
            return m_nSheetsCount;
        }
        /// <summary>
        /// Copies the spare sheet of slot _nNumShablon (1-based) and returns the copy's position,
        /// or -1 for a bad slot, no workbook or an unset position. With _lFirst the copy goes after
        /// the last sheet, the last three characters of its name become "(1)" and it becomes the
        /// slot's spare. Otherwise it goes after the slot's insert position, counts as an output
        /// sheet, and every recorded position at or after it moves up by one.
        /// </summary>
        private int nCopyList(int _nNumShablon = 0, bool _lFirst = false)
        {
            if (_nNumShablon <= 0 || _nNumShablon > nMaxSizeArraySheetsCount) return -1;
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            if (oExcel == null) return -1;

            int nSheetIns;
            int nSheetShbl = m_aSheetsCountNumShablon[_nNumShablon - 1];
            int iDelta = m_aSheetsCountDelta[_nNumShablon - 1];

            if (_lFirst) nSheetIns = oExcel.ActiveWorkbook.Sheets.Count;
            else nSheetIns = m_aSheetsCountNumInsert[_nNumShablon - 1];

            if (nSheetIns <= 0 || nSheetShbl <= 0) return -1;

            ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetShbl]).Select(System.Reflection.Missing.Value);
            ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetShbl]).Copy(System.Type.Missing, (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetIns]);
            nSheetIns++;

            if (_lFirst)
            {
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetIns]).Name = ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetIns]).Name.Substring(0, ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[nSheetIns]).Name.Length - 3) + "(1)";
                m_aSheetsCountNumShablon[_nNumShablon - 1] = nSheetIns;
                m_aSheetsCountMax ++;
            }
            else
            {
                for (int ll = 0; ll < m_aSheetsCountMax; ll++)
                {
                    if (m_aSheetsCountNumShablon[ll] >= nSheetIns) m_aSheetsCountNumShablon[ll]++;
                    if (m_aSheetsCountNumInsert[ll] > nSheetIns) m_aSheetsCountNumInsert[ll]++;
                }
                // Two sheets with sheet 1 marked "<COPY>=0" give a spare at 3 and insert position
                // 1; the next copy lands at 2, the spare moves to 4 and the insert position
                // becomes 2, so later copies follow in order.
                m_aSheetsCountNumInsert[_nNumShablon - 1] = nSheetIns + iDelta;
                m_nSheetsCount++;
            }
            return nSheetIns;
        }
        /// <summary>
        /// Scans the counted sheets for a cell starting with "&lt;COPY&gt;=n"; each sheet found
        /// takes the next slot, with insert position sheet + n and delta n, its marker cell is
        /// cleared and a spare copy is appended by nCopyList. More marked sheets than
        /// nMaxSizeArraySheetsCount overflow the slot arrays, and a non-numeric n makes the
        /// conversion throw.
        /// </summary>
        private void _Find_List()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            int nSt = 0;
            int nTmp = 0;
            if (oExcel != null)
            {                
                // The count is cached before any copy is appended, so the spares stay outside the
                // scanned and counted range.
                int iCount = nGetSheetsCount();
                for (int ll = 1; ll <= iCount; ll++)
                {
                    Microsoft.Office.Interop.Excel.Range oRange = ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll]).Cells.Find("<COPY>=*", ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll]).Cells[1, 1], xlFormulas, 1, 1, xlNext, true, 0, System.Reflection.Missing.Value);
                    if (oRange != null)
                    {
                        nTmp = Convert.ToInt32(((string)oRange.Value).Replace("<COPY>=", ""));
                        oRange.Value = "";
                        m_aSheetsCountNumShablon[nSt] = ll;
                        m_aSheetsCountNumInsert[nSt] = ll + nTmp;
                        m_aSheetsCountDelta[nSt] = nTmp;
                        nCopyList(nSt+1, true);
                        nSt++;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the open workbook to the output folder after applying inline font tags. While
        /// "&lt;name&gt;.xls" exists, the name becomes GetDateStr("yymmd0") + "-k " + the template
        /// part, with k counting up. Returns false without a workbook, or when the user declines a
        /// temporary name, in which case the workbook is closed and Excel quit.
        /// </summary>
        private bool _Save_Excel_File()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            if (oExcel == null) return false;
            ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Reflection.Missing.Value);

            string cFileName = m_cPathToOutput + m_cNameExcel + ".xls"; 
            int iNSt=0;
            while (File.Exists(cFileName))
            {
                iNSt++;
                m_cNameExcel = GetDateStr("yymmd0") + "-" + iNSt.ToString() + " " + m_cNameTemplates.Substring(m_cNameTemplates.LastIndexOf("\\") + 1, 
                    m_cNameTemplates.ToLower().LastIndexOf(".xlt") - m_cNameTemplates.LastIndexOf("\\"));
                cFileName = m_cPathToOutput + m_cNameExcel + ".xls";
            }

            //  Функция меняет имя файла(полное имя) на указанное  *******
            string cFileOut="";
            // cFileOut is the output folder plus m_cNameExcel, with no extension added here; an
            // existing file at that path is deleted first.
            string cStr = m_cPathToOutput;
            string cNameExcel = m_cNameExcel;            
            if( cNameExcel != "" ) 
            { 
                cFileOut = cStr+cNameExcel;
                if (File.Exists(cFileOut))
                {
                    bool lFlag= false;
                    try { File.Delete(cFileOut); }
                    catch { lFlag = true; }
                    // When that delete fails the user may choose a temporary name; prefixes
                    // "tmp_01__" to "tmp_50__" are tried and the first whose delete does not throw
                    // is used, and since File.Delete does not throw for a missing file, the first
                    // unused name wins.
                    if( lFlag ) 
                    {
                        DialogResult dlgResult = MessageBox.Show("Файл  \"" + cNameExcel + "\"  существует и заблокирован на удаление !!! \r\n Экпортировать данные во временный файл ?", " Подтверждение",
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (dlgResult == DialogResult.Yes)
                        {                          
                            string cSt = "";
                            for (int nSt = 1; nSt <= 50; nSt++)
                            {
                                lFlag = false;
                                cSt = nSt.ToString("00");
                                cFileOut = cStr + "tmp_" + cSt + "__" + cNameExcel;     
                                try { File.Delete(cFileOut); }
                                catch { lFlag = true; }
                                if( !lFlag )
                                    break;
                            }
                        }
                        else
                        { oExcel.ActiveWorkbook.Close(System.Reflection.Missing.Value,System.Reflection.Missing.Value,System.Reflection.Missing.Value);
                          oExcel.Quit(); oExcel = null; return false; }
                    }
                }
            }
            // Inline font tags are processed on all sheets right before saving.
            _Appy_Text_Teg();
            string cVersion = oExcel.Version;
            cVersion = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersion, ",", 0);
            cVersion = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersion, ".", 0);
            // Below 12 the default file format is used; otherwise FileFormat xlExcel8 is passed.
            if (Convert.ToInt32(cVersion) < 12)
                oExcel.ActiveWorkbook.SaveAs(cFileOut, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                             System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlNoChange,
                                             System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                             System.Type.Missing, System.Type.Missing);
            else
                oExcel.ActiveWorkbook.SaveAs(cFileOut, xlExcel8, System.Type.Missing, System.Type.Missing,
                                             System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlNoChange,
                                             System.Type.Missing, System.Type.Missing, System.Type.Missing,
                                             System.Type.Missing, System.Type.Missing);
            return true;
        }
        /// <summary>
        /// Removes every occurrence of one inline font tag and its closing "&lt;/...&gt;" form from
        /// the sheet's cells through _Replace_Text, which keeps the existing character fonts; Find
        /// here ignores case. With _lFunFlag the tag carries a value up to "&gt;", and a cell with
        /// no "&gt;" after the tag ends the method with false.
        /// </summary>
        private bool _Appy_Teg(Microsoft.Office.Interop.Excel.Worksheet _oExcel, string _cStr, string _cKom, bool _lFunFlag = false)
        {
            Microsoft.Office.Interop.Excel.Range oRange;
            oRange = _oExcel.Cells.Find("*" + _cStr + "*", _oExcel.Cells[1, 1], Microsoft.Office.Interop.Excel.XlFindLookIn.xlFormulas, 1, 1, xlNext, false, 0, System.Reflection.Missing.Value);
            string cTeg, cParams, cTegClose;
            string cTmp = "";
            int nSt = 0, nTmp = 0, nTmpTegClose=0;
            while (oRange != null)
            {
                cParams = (string)oRange.Value;
                nSt = cParams.IndexOf(_cStr);
                if (_lFunFlag)
                {
                    cTeg = cParams.Substring(nSt);
                    nTmp = cTeg.IndexOf(">");
                    if (nTmp >= 0)
                    {
                        // The tag value runs from the end of _cStr up to ">", so "<ШрРазмер=12>" gives
                        // "12" as the value here.
                        cTeg = cTeg.Substring(_cStr.Length, nTmp - _cStr.Length);
                        cTmp = _cStr + cTeg + ">";
                        // The closing tag is the opening text with "/" after its first character,
                        // "</Ж>" for "<Ж>".
                        cTmp = cTmp.Substring(0, 1) + "/" + cTmp.Substring(1);
                        nTmpTegClose = cParams.IndexOf(cTmp);
                        if (nTmpTegClose >= 0)
                        {
                            nTmpTegClose = nTmpTegClose - nSt;
                            cTmp = "otmpObgect.Characters(nSt,nTmpTegClose).Font." + _cKom + cTeg;
                        }
                        else { cTmp = "otmpObgect.Characters(nSt).Font." + _cKom + cTeg; }
                        _Replace_Text(oRange, _cStr + cTeg + ">", "");
                    }
                    else return false;
                }
                else
                {
                    cTmp = _cStr.Substring(0, 1) + "/" + _cStr.Substring(1);
                    nTmpTegClose = cParams.IndexOf(cTmp);
                    if (nTmpTegClose >= 0)
                    {
                        nTmpTegClose = nTmpTegClose - nSt;
                        cTmp = "otmpObgect.Characters(nSt,nTmpTegClose).Font." + _cKom;
                    }
                    else { cTmp = "otmpObgect.Characters(nSt).Font." + _cKom; }
                    _Replace_Text(oRange, _cStr, "");
                }
                oRange = _oExcel.Cells.Find("*" + _cStr + "*", _oExcel.Cells[1, 1], Microsoft.Office.Interop.Excel.XlFindLookIn.xlFormulas, 1, 1, xlNext, false, 0, System.Reflection.Missing.Value);
            }
            return true;
        }
        /// <summary>
        /// Replaces the first _cSearched in a cell and drops the first matching closing tag while
        /// keeping per-character formatting. It reads the font of each character, records runs of
        /// identical settings with their start positions, writes the new text, then reapplies each
        /// run from its start to the end of the text, so later runs override the tail of earlier
        /// ones.
        /// </summary>
        private bool _Replace_Text(Microsoft.Office.Interop.Excel.Range _oExcel, string _cSearched="", string _cReplacement="")
        {
            if (_oExcel == null) return false;
            if (_cSearched == string.Empty) return false;
            string cNewTmp;
            cNewTmp = (string)_oExcel.Value;
            int iChart = 0;
            iChart = cNewTmp.IndexOf(_cSearched);
            // A missing tag (-1) returns false without any replacement.
            if (iChart < 0) return false;

            string cName, cFontStyle;
            int iSizeText;
            bool lStrTrough, lSuperscript, lSubscript, lOutlineFont, lShadow;
            int nUnderline, nThemeColor, nTintAndShade, nThemeFont;
            int nSt;
            //  Анализируем: если один формат у всех букв поля, то нет смысла заново запоминать формат для букв
            int iUBound = cNewTmp.Length;
            // Each run of characters with the same font takes one row: columns 1 to 12 hold font
            // settings, column 13 the start position after replacement.
            object[,] mFormat = new object[iUBound + 1, 14];
            int iCountRez = 0;
            bool lFirst = true;
            int nCloseTegLen = 0;
            // Runs starting after the replaced text shift by nCorrect: in "A<Ж>B" the tag ends at
            // position 4, so a run starting on "B" at 5 moves to 5 - 3 = 2, where "B" stands once
            // the tag is removed.
            int nClosePos = iChart + _cSearched.Length;
            int nCorrect = _cReplacement.Length - _cSearched.Length;

            for (nSt = 1; nSt <= iUBound; nSt++)
            {
                //  Прочитываем форматы
                cName = (string)_oExcel.Characters[nSt, 1].Font.Name;
                cFontStyle = (string)_oExcel.Characters[nSt, 1].Font.FontStyle;
                iSizeText = Convert.ToInt32(_oExcel.Characters[nSt, 1].Font.Size);
                lStrTrough = (bool)_oExcel.Characters[nSt, 1].Font.Strikethrough;
                lSuperscript = (bool)_oExcel.Characters[nSt, 1].Font.Superscript;
                lSubscript = (bool)_oExcel.Characters[nSt].Font.Subscript;
                lOutlineFont = (bool)_oExcel.Characters[nSt, 1].Font.OutlineFont;
                lShadow = (bool)_oExcel.Characters[nSt, 1].Font.Shadow;
                nUnderline = (int)_oExcel.Characters[nSt, 1].Font.Underline;
                nThemeColor = (int)_oExcel.Characters[nSt, 1].Font.ThemeColor;
                nTintAndShade = Convert.ToInt32(_oExcel.Characters[nSt, 1].Font.TintAndShade);
                nThemeFont = (int)_oExcel.Characters[nSt, 1].Font.ThemeFont;
                // A run ends where any of the twelve font settings differs from the first
                // character of the current run.
                if (lFirst || ((string)mFormat[iCountRez, 1] != cName ||
                               (string)mFormat[iCountRez, 2] != cFontStyle ||
                               (int)mFormat[iCountRez, 3] != iSizeText ||
                               (bool)mFormat[iCountRez, 4] != lStrTrough ||
                               (bool)mFormat[iCountRez, 5] != lSuperscript ||
                               (bool)mFormat[iCountRez, 6] != lSubscript ||
                               (bool)mFormat[iCountRez, 7] != lOutlineFont ||
                               (bool)mFormat[iCountRez, 8] != lShadow ||
                               (int)mFormat[iCountRez, 9] != nUnderline ||
                               (int)mFormat[iCountRez, 10] != nThemeColor ||
                               (int)mFormat[iCountRez, 11] != nTintAndShade ||
                               (int)mFormat[iCountRez, 12] != nThemeFont))
                    lFirst = true;

                if (lFirst)
                {
                    iCountRez++;
                    mFormat[iCountRez, 1] = cName;
                    mFormat[iCountRez, 2] = cFontStyle;
                    mFormat[iCountRez, 3] = iSizeText;
                    mFormat[iCountRez, 4] = lStrTrough;
                    mFormat[iCountRez, 5] = lSuperscript;
                    mFormat[iCountRez, 6] = lSubscript;
                    mFormat[iCountRez, 7] = lOutlineFont;
                    mFormat[iCountRez, 8] = lShadow;
                    mFormat[iCountRez, 9] = nUnderline;
                    mFormat[iCountRez, 10] = nThemeColor;
                    mFormat[iCountRez, 11] = nTintAndShade;
                    mFormat[iCountRez, 12] = nThemeFont;
                    if (nSt > nClosePos) mFormat[iCountRez, 13] = nSt + nCorrect; 
                    else mFormat[iCountRez, 13] = nSt;
                    lFirst = false;
                }
            }
            // Run starts lying beyond the closing tag's position are moved back by its length when
            // they are reapplied.
            string cClose = _cSearched.Substring(0, 1) + "/" + _cSearched.Substring(1); //   Если ЗАКРЫВАЕТЬСЯ специальный тег то форматируем тект соответствующего кол-ва символов (Если нужно !!!)
            nClosePos = cNewTmp.IndexOf(cClose);
            if (nClosePos >= 0)
            {
                nCloseTegLen = cClose.Length;
                cNewTmp = SOLRILIAGlobal.oFunc.func_strtran(cNewTmp, cClose, "", 1, 1);
            }
            _oExcel.Value = SOLRILIAGlobal.oFunc.func_strtran(cNewTmp, _cSearched, _cReplacement, 1, 1);

            for (nSt = 1; nSt <= iCountRez; nSt++)
            {
                iChart = (int)mFormat[nSt, 13];
                if (iChart > nClosePos && nClosePos > 0)
                    iChart = iChart - nCloseTegLen;
                _oExcel.Characters[iChart].Font.Name = mFormat[nSt, 1];
                _oExcel.Characters[iChart].Font.FontStyle = mFormat[nSt, 2];
                _oExcel.Characters[iChart].Font.Size = mFormat[nSt, 3];
                _oExcel.Characters[iChart].Font.Strikethrough = mFormat[nSt, 4];
                _oExcel.Characters[iChart].Font.Superscript = mFormat[nSt, 5];
                _oExcel.Characters[iChart].Font.Subscript = mFormat[nSt, 6];
                _oExcel.Characters[iChart].Font.OutlineFont = mFormat[nSt, 7];
                _oExcel.Characters[iChart].Font.Shadow = mFormat[nSt, 8];
                _oExcel.Characters[iChart].Font.Underline = mFormat[nSt, 9];
                _oExcel.Characters[iChart].Font.ThemeColor = mFormat[nSt, 10];
                _oExcel.Characters[iChart].Font.TintAndShade = mFormat[nSt, 11];
                _oExcel.Characters[iChart].Font.ThemeFont = (XlThemeFont)mFormat[nSt, 12];
            }
            mFormat = null;
            return true;
        }
        /// <summary>
        /// Strips the inline font tags on every sheet of the active workbook, selecting each sheet
        /// first; the sheet count is read from the workbook here, not from the cache, so copied
        /// sheets are included.
        /// </summary>
        private void _Appy_Text_Teg()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            if (oExcel != null)
            {
                Microsoft.Office.Interop.Excel.Worksheet oSheet;                
                int iCount = oExcel.ActiveWorkbook.Sheets.Count;
                for (int ll = 1; ll <= iCount; ll++)
                {
                    oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[ll];
                    oSheet.Select(System.Reflection.Missing.Value);

                    _Appy_Teg(oSheet, "<ШрРазмер=", "Size=", true);
                    _Appy_Teg(oSheet, "<Об>", "FontStyle=\"обычный\"");
                    _Appy_Teg(oSheet, "<Кур>", "FontStyle=\"курсив\"");
                    _Appy_Teg(oSheet, "<Ж>", "FontStyle=\"полужирный\"");
                    _Appy_Teg(oSheet, "<ЖКур>", "FontStyle=\"полужирный курсив\"");
                    _Appy_Teg(oSheet, "<Зач>", "Strikethrough = true");
                    _Appy_Teg(oSheet, "<Под0>", "Underline = -4142");
                    _Appy_Teg(oSheet, "<Под1>", "Underline = 2");
                    _Appy_Teg(oSheet, "<Под2>", "Underline = -4119");
                    _Appy_Teg(oSheet, "<Под3>", "Underline = 4");
                    _Appy_Teg(oSheet, "<Под4>", "Underline = 5");
                }
            }
        }
        /// <summary>
        /// True when any character of _cSymbol occurs in _cString, ignoring case; an empty string
        /// on either side gives false. ("мост", "ауо") is true through "о".
        /// </summary>
        private bool Str_In_List(string _cString, string _cSymbol)
        {
            if (_cString == string.Empty || _cSymbol == string.Empty) return false;
            bool lReturn = false;
            string cStr = "";
            for (int nSt = 0; nSt < _cSymbol.Length; nSt++)
            { 
                cStr = _cSymbol.Substring(nSt,1);              
                if( _cString.ToLower().IndexOf(cStr.ToLower()) != -1 ) { lReturn=true; break; }
            }
            return lReturn;
        }
    }
}
