/*
 * Reads XML stored as bytes in the SQL Server tables Org and PlanGraf and writes each fetched row
 * to an XML file in the working directory. Both methods open a connection from the global
 * connection string, choose a query by which arguments are empty, bind every parameter, then save
 * each returned row to a file named from the arguments. Nothing is returned; the files are the
 * only output.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data.Sql;
using System.Data.SqlClient;
using DevExpress.Xpo;

using System.Data.SqlClient;
using System.Xml;


using System.IO;
using System.Data.SqlClient;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using Excel = Microsoft.Office.Interop.Excel;
using log4net;
using log4net.Config;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;

using FirebirdSql.Data.FirebirdClient;

namespace DalvoTia
{
    class Fun
    {

        public void selectOrg(string regNum, string inn, string kpp)
        {
            string SqlCommands = null;
            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(SOLRILIAGlobal.oApp.AppParam.conStringSql);
            // The checks run in order and each overwrites SqlCommands, so the last non-empty
            // argument decides the filter: kpp over inn over regNum. For example, regNum "5", inn
            // "7" and kpp "" filter by inn.
            if (regNum != "")
            {
                SqlCommands = "SELECT xml FROM Org where regNum=@regNum";
            }
            if (inn != "")
            {
                SqlCommands = "SELECT xml FROM Org where inn=@inn";
            }
            if (kpp != "")
            {
                SqlCommands = "SELECT xml FROM Org where kpp=@kpp";
            }

            using (sqlConnection1)
            {
            sqlConnection1.Open();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SqlCommands, sqlConnection1);
            // All three parameters are bound whichever query was chosen, so one command setup
            // serves every choice.
            cmd.Parameters.AddWithValue("@regNum", (object)regNum ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@inn", (object)inn ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@kpp", (object)kpp ?? DBNull.Value);

            using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())

            while (reader.Read())
            {
                // The first column is read as raw bytes and decoded as UTF-8 below.
                byte[] qqqq = reader[0] as byte[];
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.Load(new StreamReader(new MemoryStream(qqqq), System.Text.Encoding.UTF8));

                XDocument EOC = XDocument.Load(new StreamReader(new MemoryStream(qqqq), System.Text.Encoding.UTF8));
                // The name joins regNum and kpp only, so regNum "" and kpp "12" give "xml12.xml";
                // rows with the same name overwrite each other and the last one is kept.
                EOC.Save(@"xml" + regNum + kpp + ".xml");
            }        
            }
        }

        public void selectPG(string inn, string regNum, int year)
        {
            string SqlCommands = null;
            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(SOLRILIAGlobal.oApp.AppParam.conStringSql);

            // When regNum is empty, the inn query below replaces this one because it is checked
            // second.
            if (inn == "")
            {
                // TOP 1 with ORDER BY vNum DESC returns only the row with the highest vNum for
                // that year, so each call writes at most one file.
                SqlCommands = "SELECT TOP 1 xml FROM PlanGraf WHERE regNum=@regNum and year = @year ORDER BY vNum DESC";
            }

            if (regNum == "")
            {
                SqlCommands = "SELECT TOP 1 xml FROM PlanGraf WHERE inn=@inn and year = @year ORDER BY vNum DESC";
            }

            using (sqlConnection1)
            {
            sqlConnection1.Open();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SqlCommands, sqlConnection1);
            cmd.Parameters.AddWithValue("@regNum", (object)regNum ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@inn", (object)inn ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@year", year.ToString());

            using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())

            while (reader.Read())
            {
                byte[] qqqq = reader[0] as byte[];
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.Load(new StreamReader(new MemoryStream(qqqq), System.Text.Encoding.UTF8));

                XDocument EOC = XDocument.Load(new StreamReader(new MemoryStream(qqqq), System.Text.Encoding.UTF8));
                // For inn "77", regNum "" and year 2020 the file is "xml772020.xml".
                EOC.Save(@"xml"+ inn + regNum + year + ".xml");
            }        
            }
        }
    }
}
