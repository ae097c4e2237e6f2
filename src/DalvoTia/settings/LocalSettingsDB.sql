-- Schema of LocalSettingsDB.s3db (set_LocalSettings), made by the build with sqlite3.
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
