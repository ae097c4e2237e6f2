namespace DalvoTia
{
    class cls_GlobalFunctions
    {
        public cls_GlobalFunctions()
        {

        }

        /// <summary>
        /// Сохранить массив байтов в виде файла
        /// </summary>
        /// <param name="file_name">Имя файла</param>
        /// <param name="buffer">Массив байтов</param>
        /// <returns>Возвращает true в случае успешного сохранения файла иначе false</returns>
        public bool ByteArrayToFile(string file_name, byte[] buffer)
        {
            // Returns true or throws. False is never returned.
            bool result = false;
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(file_name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(buffer);
                bw.Close();
                fs.Close();
                result = true;
            }
            catch (System.Exception e)
            {
                // Only the message is kept, prefixed with the method name. The inner exception and
                // its type are lost.
                throw new System.Exception("ByteArrayToFile: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Загрузить файл и представить его в виде массива байтов
        /// </summary>
        /// <param name="file_name">Имя файла</param>
        /// <returns>Массив байтов</returns>
        public byte[] ByteArrayFromFile(string file_name)
        {
            byte[] buffer = null;
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(file_name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                long numBytes = new System.IO.FileInfo(file_name).Length;
                // The length is cast to int, so files must stay under 2 GB.
                buffer = br.ReadBytes((int)numBytes);
                br.Close();
                fs.Close();
            }
            catch (System.Exception e)
            {
                throw new System.Exception("ByteArrayFromFile: " + e.Message);
            }
            return buffer;
        }

        /// <summary>
        ///  Конвертация DataTable в массив
        /// </summary>
        /// <param name="dt">таблица</param>
        /// <returns>массив object[,]</returns>
        public object[,] DataTableToArray(System.Data.DataTable dt)
        {
            // An empty table gives an array with zero rows.
            object[,] arr = new object[dt.Rows.Count, dt.Columns.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                    arr[i, j] = dt.Rows[i].ItemArray[j];
            }

            return arr;
        }

        public string ReplacesInString(string s, string old_val = "  ", string new_val = " ")
        {
            string s_result = s;

            if (s_result.IndexOf(old_val) >= 0)
            {
                s_result = s_result.Replace(old_val, new_val);

                // The recursive call repeats the same replacement until old_val no longer occurs,
                // unless new_val itself contains old_val. Example: "a    b" becomes "a  b", then "a b".
                if (new_val.IndexOf(old_val) < 0)
                    s_result = ReplacesInString(s_result, old_val, new_val);
            }

            return s_result;
        }

        /// <summary>
        /// поиск позиции в строке заданного символа
        /// </summary>
        /// <param name="s">строка</param>
        /// <param name="simbol">символ</param>
        /// <param name="entry">нумерация вхождения</param>
        /// <returns>позиция</returns>
        public int FindPositionInString(string s, string simbol, int entry)
        {
            // entry counts from zero. In "a,b,c", entry 0 gives 1 and entry 1 gives 3. If there
            // are fewer matches, the result is -1.
            int n_Position = 0;
            int i = 0;

            while ((n_Position = s.IndexOf(simbol, n_Position)) >= 0)
            {
                if (++i > entry)
                    break;

                n_Position += 1;
            }

            return n_Position;
        }

        /// <summary>
        /// Поиск подстроки в строке с разделителем
        /// </summary>
        /// <param name="s_string">строка</param>
        /// <param name="num">номер подстроки</param>
        /// <param name="simbol">разделитель</param>
        /// <returns>подстрока</returns>
        public string FindSubstringInString(string s_string, string simbol = ",", int num = 0)
        {
            // num counts fields from zero. In "a,b,c", num 0 gives "a" and num 1 gives "b". Empty
            // or missing fields give "". The +1 offsets assume a one-character delimiter.
            string s_result = "";
            int p_start = -1;
            int p_end = 0;

            if (num != 0)
            {
                p_start = FindPositionInString(s_string, simbol, num - 1);
                if (p_start == -1) p_start = s_string.Length;
            }

            p_end = FindPositionInString(s_string, simbol, num);

            if (p_end == -1) p_end = s_string.Length;

            // From here on p_end holds the field length, not a position.
            p_end = p_end - p_start - 1;

            if (p_end > 0)
                s_result = s_string.Substring(p_start + 1, p_end);

            return s_result;
        }

        /// <summary>
        /// Аналог функции STRTRAN Visual Foxpro
        /// </summary>
        /// <param name="s_string">строка</param>
        /// <param name="s_what">что заменить</param>
        /// <param name="s_replacement">подстрока</param>
        /// <param name="nStartOccurrence">с какого вхождения начать замену</param>
        /// <param name="nNumberOfOccurrences">количество вхождений на замену</param>
        /// <returns>строка</returns>
        public string func_strtran(string s_string, string s_what, string s_replacement = "", int nStartOccurrence = 0, int nNumberOfOccurrences = 0)
        {
            string s_result = "";
            string nImeidSymbol = "";
            int ni = 0;

            // s_what is matched as a whole substring at each position, like STRTRAN.
            for (int i = 0; i < s_string.Length; i++)
            {
                nImeidSymbol = s_string.Substring(i, 1);

                if (s_what != "" && string.CompareOrdinal(s_string, i, s_what, 0, s_what.Length) == 0)
                {
                    i += s_what.Length - 1;
                    // Occurrences count from 1. Those before nStartOccurrence stay unchanged, and
                    // nNumberOfOccurrences 0 replaces all the rest. Example: "a-b-c-d", "-", "+",
                    // 2, 1 gives "a-b+c-d".
                    if (++ni < nStartOccurrence)
                        s_result += s_what;
                    else
                        s_result += s_replacement;

                    if (nNumberOfOccurrences > 0 && ni >= nNumberOfOccurrences + System.Math.Max(nStartOccurrence, 1) - 1)
                    {
                        if (i < s_string.Length)
                            s_result += s_string.Substring(i + 1);

                        break;
                    }
                }
                else s_result += nImeidSymbol;
            }

            return s_result;
        }

        /// <summary>
        /// Создание имени для временного файла
        /// </summary>
        /// <param name="tmp_dir">путь к папке</param>
        /// <param name="extension">расширение</param>
        /// <returns>имя файла</returns>
        public string Get_temp_FileName(string tmp_dir = "", string extension = "")
        {
            string s_Result = "", s_Name = "";

            if (tmp_dir == "")
                tmp_dir = System.IO.Path.GetTempPath();

            if ((tmp_dir == string.Empty) || (!System.IO.Directory.Exists(tmp_dir)))
            {
                System.Windows.Forms.MessageBox.Show("Путь к временной директории не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.",
                               " Сообщение",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Callers get "" after the message box and must check for it.
                return "";
            }

            // A new Guid gives each call a distinct name.
            s_Result = tmp_dir + "\\" + "tmp_" + System.Guid.NewGuid().ToString("N");

            s_Name = s_Result + extension;
            // A file already at the chosen name is deleted, not avoided.
            if (System.IO.File.Exists(s_Name))
                System.IO.File.Delete(s_Name);

            return s_Name;
        }

        /// <summary>
        /// Добавление '\' в конец строки
        /// </summary>
        /// <param name="s_path">строка</param>
        /// <returns>строка с '\' в конце</returns>
        public string ADDBS(string s_path)
        {
            // Appends a backslash unless the last one is already at the end and not at index 0.
            // "C:\tmp" becomes "C:\tmp\", and a lone "\" also gets one.
            s_path = !((s_path.LastIndexOf("\\") != 0) && (s_path.LastIndexOf("\\") == (s_path.Length - 1))) ? (s_path + "\\") : s_path;
            return s_path;
        }

        /// <summary>
        /// Замена недопустимых символов в строке
        /// </summary>
        /// <param name="l_string">строка</param>
        /// <param name="l_bad_symbols">недопустимый симл</param>
        /// <param name="l_good_symbols">допустимый символ</param>
        /// <returns>строка</returns>
        public string ReplaceSymbols(string l_string, string l_bad_symbols = "", string l_good_symbols = "")
        {
            string l_result = l_string;

            if (l_bad_symbols == string.Empty)
                l_bad_symbols = "!;:\\/&?[]%$#@*¹";

            string l_bad_symbols_current = "";
            string l_good_symbols_current = "";
            int l_infinity = 0; // защита от зацикливания

            // начинаем цикл по символам

            while (true)
            {
                if (l_bad_symbols.Length == 0) break; // когда не останется символов повторения цикла

                l_bad_symbols_current = l_bad_symbols.Substring(0, 1); // берем 1-й символ слева
                l_bad_symbols = l_bad_symbols.Substring(1);

                // Bad and good characters pair up by position. Once good runs out, the remaining
                // bad characters are removed, so bad "ab" with good "x" maps a to x and drops b.
                if (l_good_symbols.Length == 0)
                    l_good_symbols_current = "";
                else
                {
                    l_good_symbols_current = l_good_symbols.Substring(0, 1);
                    l_good_symbols = l_good_symbols.Substring(1); // отрезаем 1-й символ слева
                }

                // заменяем

                l_result = l_result.Replace(l_bad_symbols_current, l_good_symbols_current);

                l_infinity++;
                // Stops after 101 bad characters. The default list has 16.
                if (l_infinity > 100) break;
            }

            return l_result;
        }

        /// <summary>
        /// Хэширование строки
        /// </summary>
        /// <param name="s">строка</param>
        /// <returns>хэш строка</returns>
        public string GetHashString(string s)
        {
            //переводим строку в байт-массим  
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(s);

            //создаем объект для получения средст шифрования  
            System.Security.Cryptography.MD5CryptoServiceProvider CSP =
               new System.Security.Cryptography.MD5CryptoServiceProvider();

            //вычисляем хеш-представление в байтах  
            byte[] byteHash = CSP.ComputeHash(bytes);

            // Each of the 16 MD5 bytes becomes five zero-padded hex digits, e.g. 0x1f gives
            // "0001f", so the full text is 80 characters.
            string hash = string.Empty;

            //формируем одну цельную строку из хеша  
            foreach (byte b in byteHash)
                hash += string.Format("{0:x5}", b);

            // Keeps the last s.Length characters of the 80-character hex text. An empty s gives
            // "", and an s longer than 80 characters keeps all 80.
            hash = hash.Substring(System.Math.Max(0, hash.Length - s.Length));

            return hash;
        }
    }
}
