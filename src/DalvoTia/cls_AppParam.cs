namespace DalvoTia
{
    /// <summary>
    /// Settings object for the application. Each property is a plain auto-property, so nothing here
    /// validates paths, creates folders or checks that flags and paths agree; callers must do that.
    /// </summary>
    public class cls_AppParam
    {
        public string BaseDir { get; set; }                     //Директория с программой
        public string TmpDir { get; set; }                      //Временная директория. Создается в Base
        public string OutDir { get; set; }                      //Директория, куда сохраняются реестры заказчика. Создается в Base
        public string TemplatesDir { get; set; }                //Директория расположения шаблонов
        public string SmetaDir { get; set; }                    //Директория с папками локальных смет
        public string KristaDir { get; set; }                   //Ориентировочный путь к базам Криста
        public string UrmDir { get; set; }                      //Директория с лимитами
        public string TmpSkin { get; set; }                     //Temp-директория для каталогов форматов Excel
        public string CopyDir { get; set; }                     //Директория, куда скопировали полный комплект
        public string ImportLimits { get; set; }                //Каталог экспорта титульных списков для Лимитов
        public string ImportDog { get; set; }                   //Каталог экспорта информации в разделе Финансовая деятельность
        public string LimitDefault { get; set; }                //Титульный список с лимитами по умолчанию
        /// <summary>
        /// Tells whether the Krista databases are local files; read together with LocPath_Krista
        /// and NetName_Krista.
        /// </summary>
        public bool fl_localKristaBase { get; set; }            //Есть ли у нас базы Криста в виде файла на компьютере?
        public bool fl_OneBaseSmeta { get; set; }               //Объединили ли мы БД для всех смет?
        public string NetName_Krista { get; set; }              //Прописной путь к Локальной Криста
        public string LocPath_Krista { get; set; }              //Актуальный путь к Базам Криста
        public string User_Krista { get; set; }                 //Пользователь баз Криста
        public string Password_Krista { get; set; }             //Пароль пользователя баз Криста
        public System.DateTime DateUpdateNPA { get; set; }      //Дата появления новых НПА
        public string Import99Dir { get; set; }                 //Каталог экспорта титульных списков для Классификаторов и справочников
        public bool fl_LimitsURM { get; set; }                  //Using limits in URM base -> L/min
        public string vidKU { get; set; }                       //Var "Вид КУ" в импорте
        public string vidBAU { get; set; }                      //Var "Вид БАУ" в импорте
        public bool fl_Okdp { get; set; }                       //Use okdp for 223 in ImportLimits
        public bool FlLoging { get; set; }                      //Key to loging all action through the application class cls_HistoryAction
        public string Service_to_Updates { get; set; }          //IP address or Name of computer, where update folder is
        public string Service_URL_Mess { get; set; }            //IP address or Name of computer, where the folder of all messages is
        public string Service_Xpo_Sync { get; set; }            //'Yes' or 'No'. Flag is computer sync all about a schedule or not
        public string Server_to_Info { get; set; }              //IP address or Name of computer, where the firebird sql server with panel and so on configuration base is
        public string User_to_Info { get; set; }                //Login on the Server_to_Info server
        public string Password_to_Info { get; set; }            //Password of User_to_Info

        /// <summary>
        /// Connection string for the configuration database. It is built anew on every read, so a
        /// change to Server_to_Info shows up in the next connection made.
        /// </summary>
        public string conStringSql
        {
            get
            {
                string res;
                // The server name is read through BVVGlobal.oApp.AppParam, not through this
                // object's own property, so it depends on that global instance existing when the
                // getter runs. The value is pasted in as-is: an empty or null server leaves "Data
                // Source=;" in the string.
                res = "Data Source=" + BVVGlobal.oApp.AppParam.Server_to_Info + ";Persist Security Info=True;User ID=" + BVVGlobal.oApp.AppParam.User_to_Info + ";Password=" + BVVGlobal.oApp.AppParam.Password_to_Info;
                return res;
            }
        }
    }
}
