-- Schema of ZakupkiBase.s3db: one table per persistent class (set_*.cs) as the XPO stand-in maps them; the build makes the database with sqlite3.
CREATE TABLE [set_CategoryDogovor] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254),
  [fl_def] BIT
);
CREATE TABLE [set_CategoryKontragent] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254),
  [fl_def] BIT
);
CREATE TABLE [set_CloseYear] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [year] NVARCHAR(100),
  [date] DATETIME,
  [user] INTEGER,
  [org] INTEGER
);
CREATE TABLE [set_DogPlatURM] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [User_create] INTEGER,
  [User_update] INTEGER,
  [Date_create] DATETIME,
  [Date_update] DATETIME,
  [Org] INTEGER,
  [Summ] DOUBLE,
  [Kod] INTEGER,
  [Year] INTEGER,
  [Date] DATETIME,
  [fl_dog] BIT
);
CREATE TABLE [set_Dogovor] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [User_create] INTEGER,
  [User_update] INTEGER,
  [Date_create] DATETIME,
  [Date_update] DATETIME,
  [Org] INTEGER,
  [CategoryDogovor] INTEGER,
  [TypeDogovor] INTEGER,
  [Name] NVARCHAR(100),
  [Number] NVARCHAR(100),
  [NumReestr] NVARCHAR(100),
  [Date] DATETIME,
  [year] INTEGER,
  [DateDeistviaBegin] DATETIME,
  [DateDeistviaEnd] DATETIME,
  [SumDog] DOUBLE,
  [Avans] DOUBLE,
  [Kontragent] INTEGER,
  [Zakupka] INTEGER,
  [Comment] NVARCHAR(2000),
  [id_smeta] INTEGER,
  [id_krista] INTEGER,
  [sum_pl] DOUBLE,
  [sum_f] DOUBLE,
  [kbk] NVARCHAR(100),
  [itogpg] NVARCHAR(100),
  [ikz] NVARCHAR(100),
  [num_vers] INTEGER,
  [num_edit] INTEGER,
  [id_site] BIGINT,
  [date_control] DATETIME,
  [ist_obesp] INTEGER
);
CREATE INDEX [iKontragent_set_Dogovor] ON [set_Dogovor] ([Kontragent]);
CREATE TABLE [set_DogovorIsp] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [date] DATETIME,
  [number] NVARCHAR(100),
  [comment] NVARCHAR(100),
  [summa] DOUBLE,
  [code] INTEGER,
  [code_name] NVARCHAR(100),
  [kolich] DOUBLE,
  [id_smeta] INTEGER,
  [id_krista] INTEGER,
  [num] INTEGER,
  [grbs] INTEGER,
  [fkr] INTEGER,
  [csr] INTEGER,
  [vr] INTEGER,
  [kosgu] INTEGER,
  [dogovor] INTEGER
);
CREATE INDEX [idogovor_set_DogovorIsp] ON [set_DogovorIsp] ([dogovor]);
CREATE TABLE [set_FKR] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_FinancesPG] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [year] INTEGER,
  [name] NVARCHAR(100),
  [type] INTEGER,
  [kbk] INTEGER,
  [amount] DOUBLE,
  [amount1] DOUBLE,
  [amount2] DOUBLE,
  [amount3] DOUBLE,
  [user] INTEGER,
  [date] DATETIME,
  [numInPg] NVARCHAR(100),
  [numInPz] NVARCHAR(100),
  [number] NVARCHAR(100),
  [num_reestr] NVARCHAR(100),
  [num_izm] INTEGER,
  [num_edit] INTEGER,
  [obosnovanie] INTEGER,
  [ikz] NVARCHAR(100),
  [finPZ] INTEGER,
  [type_kbk] INTEGER
);
CREATE TABLE [set_FinancesPZ] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [year] INTEGER,
  [name] NVARCHAR(100),
  [type] INTEGER,
  [kbk] INTEGER,
  [amount] DOUBLE,
  [amount1] DOUBLE,
  [amount2] DOUBLE,
  [amount_posl] DOUBLE,
  [obosnovanie] INTEGER,
  [user] INTEGER,
  [date] DATETIME,
  [numInPg] NVARCHAR(100),
  [numInPz] NVARCHAR(100),
  [number] NVARCHAR(100),
  [num_reestr] NVARCHAR(100),
  [num_izm] INTEGER,
  [num_edit] INTEGER,
  [ikz] NVARCHAR(100),
  [finPG] INTEGER,
  [type_kbk] INTEGER
);
CREATE TABLE [set_GRBS] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_IstObesp] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [kod] NVARCHAR(100),
  [name] NVARCHAR(100)
);
CREATE TABLE [set_KCSR] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(1000),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_KOSGU] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_KVR] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_KbkPayments] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [org] INTEGER,
  [g_id] NVARCHAR(100),
  [Zakupka] INTEGER,
  [kbk] INTEGER,
  [sum] DOUBLE,
  [sum1] DOUBLE,
  [sum2] DOUBLE,
  [sum_posl] DOUBLE,
  [fin] DOUBLE,
  [fin1] DOUBLE,
  [fin2] DOUBLE,
  [fin_posl] DOUBLE
);
CREATE INDEX [iZakupka_set_KbkPayments] ON [set_KbkPayments] ([Zakupka]);
CREATE TABLE [set_KodRas] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [ved] INTEGER,
  [rasd] INTEGER,
  [csr] INTEGER,
  [vid] INTEGER,
  [kosgu] INTEGER,
  [podvid] INTEGER,
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_Kontragent] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(500),
  [INN] NVARCHAR(100),
  [KPP] NVARCHAR(100),
  [AdresU] NVARCHAR(500),
  [AdresP] NVARCHAR(500),
  [AdresE] NVARCHAR(100),
  [Phone] NVARCHAR(100),
  [RukDolg] NVARCHAR(100),
  [RukFIO] NVARCHAR(100),
  [GbDolg] NVARCHAR(100),
  [GbFIO] NVARCHAR(100),
  [RSch] NVARCHAR(100),
  [Bank] INTEGER,
  [Comment] NVARCHAR(500),
  [id_smeta] INTEGER,
  [id_krista] INTEGER,
  [CategoryKontragent] INTEGER,
  [TypeKontragent] INTEGER,
  [OKOPF] INTEGER,
  [OKFS] NVARCHAR(100),
  [OKSM] NVARCHAR(100),
  [OKPO] NVARCHAR(100),
  [status] INTEGER
);
CREATE TABLE [set_Limit] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [User_create] INTEGER,
  [User_update] INTEGER,
  [Date_create] DATETIME,
  [Date_update] DATETIME,
  [Org] INTEGER,
  [Summ] DOUBLE,
  [Kod] INTEGER,
  [Year] INTEGER,
  [Date] DATETIME,
  [id_smeta] INTEGER,
  [id_krista] INTEGER
);
CREATE TABLE [set_LocalSettings] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Name] NVARCHAR(100),
  [User] NVARCHAR(100),
  [Org] NVARCHAR(100),
  [Task] NVARCHAR(100),
  [Year] NVARCHAR(100),
  [Value1] TEXT,
  [Value2] TEXT,
  [Value3] TEXT
);
CREATE TABLE [set_Lot] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [notification] INTEGER,
  [num] INTEGER,
  [maxPrice] DOUBLE,
  [ikz] NVARCHAR(100)
);
CREATE INDEX [inotification_set_Lot] ON [set_Lot] ([notification]);
CREATE TABLE [set_Methods] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [name] NVARCHAR(100),
  [num] INTEGER
);
CREATE TABLE [set_NPA] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [num_reestr] NVARCHAR(100),
  [full_name] NVARCHAR(2000),
  [date] DATETIME,
  [dateUpdate] DATETIME,
  [number] NVARCHAR(100),
  [paragraphs] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [ObosP_NPA] (
  [NPAs] INTEGER NOT NULL,
  [ObosPs] INTEGER NOT NULL,
  PRIMARY KEY ([NPAs], [ObosPs])
);
CREATE TABLE [set_Nomenklatura] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [org] INTEGER,
  [g_id] NVARCHAR(100),
  [name] NVARCHAR(1000),
  [description] NVARCHAR(2000),
  [okei] INTEGER,
  [kod_smeta] NVARCHAR(100),
  [id_smeta] INTEGER
);
CREATE TABLE [set_Notification] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [year] INTEGER,
  [num_reestr_zak] NVARCHAR(100),
  [num_vers] INTEGER,
  [num_edit] INTEGER,
  [_id] BIGINT,
  [date_control] DATETIME,
  [dateUpdate] DATETIME,
  [date_publish] DATETIME
);
CREATE TABLE [set_ObjZakupka] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [org] INTEGER,
  [g_id] NVARCHAR(100),
  [date] DATETIME,
  [obj] INTEGER,
  [col_tek] DOUBLE,
  [col_1god] DOUBLE,
  [col_2god] DOUBLE,
  [col_posled] DOUBLE,
  [sum_tek] DOUBLE,
  [sum_1god] DOUBLE,
  [sum_2god] DOUBLE,
  [sum_posled] DOUBLE,
  [isp_col_tek] DOUBLE,
  [fl_zak] BIT,
  [minTreb] NVARCHAR(6000),
  [okpd] INTEGER,
  [okpd2] INTEGER,
  [sumMax] DOUBLE,
  [quantityUndefined] BIT,
  [price] DOUBLE,
  [quantity] DOUBLE,
  [quantityCurrentYear] DOUBLE,
  [Zakupka] INTEGER
);
CREATE INDEX [iZakupka_set_ObjZakupka] ON [set_ObjZakupka] ([Zakupka]);
CREATE TABLE [set_ObjectsInfoPG] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [pg] INTEGER,
  [id_obj] INTEGER,
  [kol_fin] DOUBLE,
  [kol_1] DOUBLE,
  [kol_2] DOUBLE,
  [kol_posled] DOUBLE,
  [price_fin] DOUBLE,
  [price_1] DOUBLE,
  [price_2] DOUBLE,
  [price_posled] DOUBLE,
  [price_srednee] DOUBLE,
  [max_oplata] DOUBLE,
  [price] DOUBLE
);
CREATE INDEX [ipg_set_ObjectsInfoPG] ON [set_ObjectsInfoPG] ([pg]);
CREATE TABLE [set_ObosP] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [year] INTEGER,
  [nameProg] NVARCHAR(2000),
  [nameMerop] NVARCHAR(2000),
  [obosSoot] NVARCHAR(6000),
  [zakupka] INTEGER,
  [finP] INTEGER,
  [str_finP] NVARCHAR(100),
  [type_finP] INTEGER
);
CREATE TABLE [set_ObosPG] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [year] INTEGER,
  [methods] NVARCHAR(100),
  [obosInoe] NVARCHAR(6000),
  [obosCena] NVARCHAR(6000),
  [obosPost] NVARCHAR(6000),
  [obosTreb] NVARCHAR(6000),
  [nameInoe] NVARCHAR(1000),
  [zakupka] INTEGER,
  [finPG] INTEGER,
  [str_finPG] NVARCHAR(100),
  [type_finPG] INTEGER
);
CREATE TABLE [set_ObosnovanieIzm] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [code] NVARCHAR(100),
  [name] NVARCHAR(2000),
  [description] NVARCHAR(2000),
  [actual] BIT,
  [pg] BIT,
  [id] INTEGER,
  [legalActDetails] NVARCHAR(100),
  [cancelChance] NVARCHAR(100)
);
CREATE TABLE [set_Okdp] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100)
);
CREATE TABLE [set_Okei] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [fullName] NVARCHAR(254),
  [Name] NVARCHAR(100),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [set_Okopf] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(500),
  [SingName] NVARCHAR(500),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [set_Okp] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100)
);
CREATE TABLE [set_Okpd] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(2000),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT,
  [comment] NVARCHAR(4000)
);
CREATE TABLE [set_Okpd2] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(500),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT,
  [comment] NVARCHAR(2000)
);
CREATE TABLE [set_Okved] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(500),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [set_Okved2] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(500),
  [Comment] NVARCHAR(2000),
  [parent] NVARCHAR(100),
  [ref1] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [set_Org] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [FullName] NVARCHAR(500),
  [PPO] NVARCHAR(254),
  [INN] NVARCHAR(100),
  [KPP] NVARCHAR(100),
  [OKTMO] NVARCHAR(100),
  [OKPO] NVARCHAR(100),
  [OKOPFs] INTEGER,
  [OKIO] NVARCHAR(100),
  [IKO] NVARCHAR(100),
  [SPZ] NVARCHAR(100),
  [AdresU] NVARCHAR(254),
  [AdresP] NVARCHAR(254),
  [AdresE] NVARCHAR(100),
  [Phone] NVARCHAR(100),
  [RukDolg] NVARCHAR(100),
  [RukFIO] NVARCHAR(100),
  [GbDolg] NVARCHAR(100),
  [GbFIO] NVARCHAR(100),
  [RSch] NVARCHAR(100),
  [LSch] NVARCHAR(100),
  [Bank] INTEGER,
  [id_smeta] INTEGER,
  [id_krista] INTEGER,
  [NameUpoln] NVARCHAR(254),
  [AdresUpoln] NVARCHAR(254),
  [PhoneUpoln] NVARCHAR(100),
  [MailUpoln] NVARCHAR(100),
  [OKPOUpoln] NVARCHAR(100),
  [OKTMOUpoln] NVARCHAR(100),
  [IspolF] NVARCHAR(100),
  [IspolI] NVARCHAR(100),
  [IspolO] NVARCHAR(100),
  [IspolTel] NVARCHAR(100),
  [IspolFax] NVARCHAR(100),
  [IspolMail] NVARCHAR(100),
  [UtvF] NVARCHAR(100),
  [UtvI] NVARCHAR(100),
  [UtvO] NVARCHAR(100),
  [UtvDolg] NVARCHAR(256),
  [PathSmeta] NVARCHAR(2000),
  [Login] NVARCHAR(100),
  [Password] NVARCHAR(100)
);
CREATE TABLE [User_Org] (
  [Orgs] INTEGER NOT NULL,
  [Users] INTEGER NOT NULL,
  PRIMARY KEY ([Orgs], [Users])
);
CREATE TABLE [UserRead_OrgRead] (
  [OrgsRead] INTEGER NOT NULL,
  [UsersRead] INTEGER NOT NULL,
  PRIMARY KEY ([OrgsRead], [UsersRead])
);
CREATE TABLE [set_PVR] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_PeriodZak] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [name] NVARCHAR(2000),
  [id_site] NVARCHAR(100)
);
CREATE TABLE [set_PlanGrafikZak] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [date] DATETIME,
  [org] INTEGER,
  [fin_god] NVARCHAR(100),
  [zakupka] INTEGER,
  [num_in_ikz] NVARCHAR(100),
  [max_price] DOUBLE,
  [avans] DOUBLE,
  [pl_fin_god] DOUBLE,
  [pl_1god] DOUBLE,
  [pl_2god] DOUBLE,
  [pl_posled] DOUBLE,
  [sroki] NVARCHAR(254),
  [period] INTEGER,
  [razm_obes_zayavki] DOUBLE,
  [razm_obes_kont] DOUBLE,
  [srok_nach_zak_mes] NVARCHAR(100),
  [srok_nach_zak_god] NVARCHAR(100),
  [srok_isp_kont_mes] NVARCHAR(100),
  [srok_isp_kont_god] NVARCHAR(100),
  [national] NVARCHAR(100),
  [dop_treb] NVARCHAR(2000),
  [proc_invalid] DOUBLE,
  [proc_uis] DOUBLE,
  [proc_155] DOUBLE,
  [sved_ob_obs] NVARCHAR(500),
  [bank_sopr] NVARCHAR(500),
  [obosnovanie_spr] INTEGER,
  [obosnovanie_izm] NVARCHAR(2000),
  [upoln_organ] NVARCHAR(100),
  [org_sz] NVARCHAR(100),
  [num_izm] INTEGER,
  [num_edit] INTEGER,
  [id_site] BIGINT,
  [description] NVARCHAR(2000),
  [legalActRequisites] NVARCHAR(100),
  [preferenses] NVARCHAR(100),
  [num_site] NVARCHAR(100),
  [status_zak] NVARCHAR(100),
  [sum_zak] DOUBLE
);
CREATE INDEX [izakupka_set_PlanGrafikZak] ON [set_PlanGrafikZak] ([zakupka]);
CREATE TABLE [set_PlanZak] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [date] DATETIME,
  [org] INTEGER,
  [fin_god] NVARCHAR(100),
  [zakupka] INTEGER,
  [merop] NVARCHAR(2000),
  [rez_merop] NVARCHAR(2000),
  [pl_god_razm] INTEGER,
  [fin_obes_tek] DOUBLE,
  [fin_obes_1god] DOUBLE,
  [fin_obes_2god] DOUBLE,
  [fin_obes_posled] DOUBLE,
  [sroki] NVARCHAR(254),
  [beg_date] DATETIME,
  [end_date] DATETIME,
  [period] INTEGER,
  [dop_info] NVARCHAR(6000),
  [dop_info_teh] NVARCHAR(6000),
  [fl_dop_info] BIT,
  [fl_ob_obs] BIT,
  [obosnovanie_spr] INTEGER,
  [obosnovanie_izm] NVARCHAR(2000),
  [num_izm] INTEGER,
  [num_edit] INTEGER,
  [id_site] BIGINT,
  [num_site] NVARCHAR(100),
  [status_zak] NVARCHAR(100),
  [sum_zak] DOUBLE
);
CREATE TABLE [set_Preferenses] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [id_site] INTEGER,
  [code] NVARCHAR(100),
  [name] NVARCHAR(2000)
);
CREATE TABLE [set_Rule] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Index] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254),
  [FlRuleAdmin] BIT,
  [FlRuleOnlyView] BIT
);
CREATE TABLE [set_SearchSpr] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [nameSpr] NVARCHAR(100),
  [name] NVARCHAR(100)
);
CREATE TABLE [set_SpecialZak] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [code] NVARCHAR(100),
  [name] NVARCHAR(2000),
  [full_name] NVARCHAR(2000),
  [actual] BIT,
  [pg] BIT
);
CREATE TABLE [set_SprBank] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [BIK] NVARCHAR(100),
  [Gorod] NVARCHAR(100),
  [OKPO] NVARCHAR(100),
  [KSch] NVARCHAR(100),
  [Name] NVARCHAR(254),
  [fl_def] BIT
);
CREATE TABLE [set_SprEnumeration] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Group] INTEGER,
  [Name] NVARCHAR(254),
  [FullName] NVARCHAR(1000),
  [date_begin] DATETIME,
  [date_end] DATETIME,
  [User] NVARCHAR(100),
  [Org] NVARCHAR(100),
  [Task] INTEGER,
  [Year] INTEGER,
  [fl_sel] BIT,
  [fl_def] BIT
);
CREATE TABLE [set_StatusDoc] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [org] INTEGER,
  [god] INTEGER,
  [type_doc] NVARCHAR(100),
  [date_update] DATETIME,
  [user] INTEGER,
  [comment] NVARCHAR(2000),
  [status] NVARCHAR(100),
  [fl_last] BIT
);
CREATE TABLE [set_StatusKont] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [kod] NVARCHAR(100),
  [name] NVARCHAR(100)
);
CREATE TABLE [set_TypeDogovor] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254),
  [fl_def] BIT
);
CREATE TABLE [set_TypeKontragent] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Org] INTEGER,
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254),
  [fl_def] BIT
);
CREATE TABLE [set_TypeZakazchik] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Kod] NVARCHAR(100),
  [Name] NVARCHAR(100),
  [fl_def] BIT
);
CREATE TABLE [set_TypeZakupka] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [index] INTEGER,
  [name] NVARCHAR(100),
  [code] NVARCHAR(100),
  [actual] BIT
);
CREATE TABLE [set_User] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [Password] NVARCHAR(100),
  [PasswordChange] BIT,
  [FullName] NVARCHAR(254),
  [MaleFemale] BIT,
  [FlRoot] BIT,
  [Rule] INTEGER,
  [Phone] NVARCHAR(100),
  [Dolgnost] NVARCHAR(100),
  [Comment] NVARCHAR(150),
  [FlControl] BIT,
  [UserGroup] INTEGER
);
CREATE INDEX [iUserGroup_set_User] ON [set_User] ([UserGroup]);
CREATE TABLE [set_UserGroup] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [Index] INTEGER,
  [ImageIndex] INTEGER,
  [Name] NVARCHAR(100),
  [FullName] NVARCHAR(254)
);
CREATE TABLE [set_UsersJournal] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [User] INTEGER,
  [Date] DATETIME,
  [HostName] NVARCHAR(100),
  [UserNameWin] NVARCHAR(100),
  [IP] NVARCHAR(100),
  [FormName] NVARCHAR(100),
  [TableName] NVARCHAR(100),
  [TableId] INTEGER,
  [Action] NVARCHAR(100),
  [Comment] NVARCHAR(500)
);
CREATE TABLE [set_UslZakupka] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [typeZ] INTEGER,
  [index] INTEGER,
  [name] NVARCHAR(1000)
);
CREATE TABLE [set_VRKOS] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [vr] NVARCHAR(100),
  [kosgu] NVARCHAR(100),
  [ImageIndex] INTEGER,
  [begin_date] DATETIME,
  [end_date] DATETIME,
  [fl_imp] BIT
);
CREATE TABLE [set_Zakupka] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [org] INTEGER,
  [g_id] NVARCHAR(100),
  [fin_god] NVARCHAR(100),
  [name] NVARCHAR(1000),
  [date] DATETIME,
  [type] INTEGER,
  [usl] INTEGER,
  [code] INTEGER,
  [Dogovor] INTEGER,
  [fl_dog] BIT,
  [planZak] INTEGER,
  [fl_planZak] BIT,
  [planGrafikZak] INTEGER,
  [fl_planGrafikZak] BIT,
  [obosPG] INTEGER,
  [obosP] INTEGER,
  [old_zak] INTEGER
);
CREATE TABLE [set_confirmDate] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [year] NVARCHAR(100),
  [type_doc] NVARCHAR(100),
  [date] DATETIME,
  [dateCreate] DATETIME,
  [user] INTEGER,
  [org] INTEGER
);
CREATE TABLE [set_idZak] (
  [Oid] INTEGER PRIMARY KEY AUTOINCREMENT,
  [g_id] NVARCHAR(100),
  [grbs] INTEGER,
  [razd] INTEGER,
  [csr] INTEGER,
  [vr] INTEGER,
  [kosgu] INTEGER,
  [okved] INTEGER,
  [okved2] INTEGER,
  [okpd2] INTEGER,
  [okpd] INTEGER,
  [org] INTEGER,
  [number_zak] NVARCHAR(100),
  [numberPZ] NVARCHAR(100),
  [numberPG] NVARCHAR(100),
  [numberPosSite] NVARCHAR(100),
  [kbk] NVARCHAR(100),
  [ikz] NVARCHAR(100),
  [import_xls] NVARCHAR(100)
);
