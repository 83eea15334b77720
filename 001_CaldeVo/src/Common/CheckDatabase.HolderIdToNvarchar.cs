/*
 * Moves the tool-holder id from int to nvarchar(50) in four tables: TlHolder, CMTlLockHd,
 * TlHdBanner and TlAssembly. For each table the method first reads the column's type from
 * INFORMATION_SCHEMA. Only when it is still int does it build a script that copies the rows into a
 * Tmp_ table with CONVERT, drops the old table, renames the copy and adds the keys back. TlHolder
 * goes first because the later tables add foreign keys that point at its new nvarchar TlHdID. Any
 * exception is logged and ends the whole sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Management;
using System.Data.OleDb;
using System.Data.SqlClient;





namespace CaldeVo.Common
{
    partial class CheckDatabase
    {

        /// <summary>
        /// Appends a guarded drop of one foreign key to the script being built. Only
        /// REFERENTIAL_CONSTRAINTS is checked, so a missing key is skipped without an error. Both
        /// arguments go into the text as they are. For example, table "TlAssembly" and name
        /// "FK_TlAssembly_CMTool" produce "IF EXISTS(... CONSTRAINT_NAME ='FK_TlAssembly_CMTool')"
        /// followed by "EXEC('ALTER TABLE dbo.TlAssembly DROP CONSTRAINT FK_TlAssembly_CMTool')".
        /// </summary>
        void GenCmdCheckandDropConstrain(StringBuilder sb, string table, string name)
        {
            // There is no space between the two string parts, so the leading spaces in the second
            // literal are what separate WHERE from CONSTRAINT_SCHEMA.
            sb.Append("IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE" +
                "  CONSTRAINT_SCHEMA ='dbo' AND CONSTRAINT_NAME ='");
            sb.Append(name);
            sb.AppendLine("')");
            sb.Append("EXEC('ALTER TABLE dbo.");
            sb.Append(table);
            sb.Append(" DROP CONSTRAINT ");
            sb.Append(name);
            sb.AppendLine("')");
        }
        //Dong bo TlHolder.TlHdID voi CMTlLockHd.ToolID
        void ChgTlIDDataTypeTlHolder()
        {
            try
            {
                // One builder is reused for every query and script, so each section starts by
                // clearing it with Remove(0, Length).
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlHolder' AND COLUMN_NAME ='TlHdID'");
                string TlIDDataType = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                // Only an exact "int" result starts the rebuild. Any other value, including the
                // nvarchar the column has after conversion, skips this section, so running the
                // method again leaves converted tables alone.
                if (TlIDDataType == "int")
                {
                   
                    sb.Remove(0, sb.Length);
                    // These SET options go ahead of the rebuild in the same script text, so they
                    // are in effect for every statement after them.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("SET ARITHABORT ON");
                    sb.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sb.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET ANSI_PADDING ON");
                    sb.AppendLine("SET ANSI_WARNINGS ON");
                    sb.AppendLine("COMMIT");

                    // These two keys point at CMTool, not TlHolder. They are added back only by
                    // the CMTlLockHd and TlAssembly sections below, and only when those sections
                    // run.
                    GenCmdCheckandDropConstrain(sb, "TlAssembly", "FK_TlAssembly_CMTool");
                    GenCmdCheckandDropConstrain(sb, "CMTlLockHd", "FK_CMTlLockHd_CMTool");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_TlHolder");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID nvarchar(50) NOT NULL,");
                    sb.AppendLine("TlNum int NOT NULL,");
                    sb.AppendLine("TlPicID nvarchar(50) NULL,");
                    sb.AppendLine("Name nvarchar(50) NULL,");
                    sb.AppendLine("MachTlType nvarchar(5) NOT NULL,");
                    sb.AppendLine("Picture nvarchar(50) NULL,");
                    sb.AppendLine("UseStatus nvarchar(30) NULL,");
                    sb.AppendLine("Description nvarchar(MAX) NULL,");
                    sb.AppendLine("CompanyLogo nvarchar(50) NULL,");
                    sb.AppendLine("Banner nvarchar(50) NULL,");
                    sb.AppendLine("Username nvarchar(50) NULL,");
                    sb.AppendLine("TlAssembly tinyint NULL,");
                    sb.AppendLine("Alias nvarchar(6) NULL,");
                    sb.AppendLine("ToolGroup nvarchar(50) NULL");
                    sb.AppendLine(")  ON [PRIMARY]");
                    sb.AppendLine("TEXTIMAGE_ON [PRIMARY]");
                    // The copy runs only when the old table has rows. CONVERT turns each int id
                    // into text, so 42 becomes '42', and ToolGroup is converted the same way.
                    // TABLOCKX with HOLDLOCK keeps the source table locked exclusively while it is
                    // read.
                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.TlHolder)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlHolder (TlHdID, TlNum, TlPicID, Name, MachTlType, Picture, UseStatus, Description, CompanyLogo, Banner, Username, TlAssembly, Alias, ToolGroup)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), TlHdID), TlNum, TlPicID, Name, MachTlType, Picture, UseStatus, Description, CompanyLogo, Banner, Username, TlAssembly, Alias, CONVERT(nvarchar(50), ToolGroup) FROM dbo.TlHolder WITH (HOLDLOCK TABLOCKX)')");
                    // All keys that point at TlHolder must be gone before DROP TABLE, because SQL
                    // Server will not drop a table that a foreign key references.
                    GenCmdCheckandDropConstrain(sb, "TlAssembly", "FK_TlAssembly_TlHolder");
                    GenCmdCheckandDropConstrain(sb, "TlHdBanner", "FK_TlHdBanner_TlHolder");
                    GenCmdCheckandDropConstrain(sb, "CMTlLockHd", "FK_CMTlLockHd_TlHolder");
                    sb.AppendLine("DROP TABLE dbo.TlHolder");
                    // After the rename the new table has no primary key, so PK_TlHolder is created
                    // again on the nvarchar TlHdID. The int ids were unique, so their text forms
                    // stay unique.
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlHolder', N'TlHolder', 'OBJECT' ");
                    sb.AppendLine("ALTER TABLE dbo.TlHolder ADD CONSTRAINT");
                    sb.AppendLine("PK_TlHolder PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    sb.AppendLine("COMMIT");

                    // The whole script, from the SET block to the final COMMIT, is sent as one
                    // text.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                sb.Remove(0, sb.Length);
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlLockHd' AND COLUMN_NAME ='ToolID'");
                TlIDDataType = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                if (TlIDDataType == "int")
                {

                    // The same copy, drop and rename pattern is used here, but CMTlLockHd gets no
                    // primary key back; only ToolID changes type, and CMTlID stays int.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_CMTlLockHd");
                    sb.AppendLine("(");
                    sb.AppendLine("CMTlID int NOT NULL,");
                    sb.AppendLine("ToolID nvarchar(50) NOT NULL");
                    sb.AppendLine(")  ON [PRIMARY]");
                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlLockHd)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlLockHd (CMTlID, ToolID)");
                    sb.AppendLine("SELECT CMTlID, CONVERT(nvarchar(50), ToolID) FROM dbo.CMTlLockHd WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.CMTlLockHd");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlLockHd', N'CMTlLockHd', 'OBJECT' ");
                    sb.AppendLine("COMMIT");
                    // A second transaction adds the foreign keys after the renamed table exists.
                    // The key to TlHolder needs matching types, which the TlHolder section above
                    // provides.
                    sb.AppendLine("BEGIN TRANSACTION");

                    sb.AppendLine("ALTER TABLE dbo.CMTlLockHd ADD CONSTRAINT");
                    sb.AppendLine("FK_CMTlLockHd_CMTool FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("CMTlID");
                    sb.AppendLine(") REFERENCES dbo.CMTool");
                    sb.AppendLine("(");
                    sb.AppendLine("ToolID");
                    // With cascading, a change to or delete of the referenced row in CMTool or
                    // TlHolder is carried into CMTlLockHd.
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");
                    sb.AppendLine("ALTER TABLE dbo.CMTlLockHd ADD CONSTRAINT");
                    sb.AppendLine("FK_CMTlLockHd_TlHolder FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("ToolID");
                    sb.AppendLine(") REFERENCES dbo.TlHolder");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
                sb.Remove(0, sb.Length);
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlHdBanner' AND COLUMN_NAME ='TlHdID'");
                TlIDDataType = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                if (TlIDDataType == "int")
                {

                    // TlHdBanner is rebuilt with TlHdID as both its primary key and its foreign
                    // key to TlHolder. This means at most one banner row can exist per holder.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_TlHdBanner");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID nvarchar(50) NOT NULL,");
                    sb.AppendLine("CompanyLogo nvarchar(50) NULL,");
                    sb.AppendLine("Banner nvarchar(50) NULL");
                    sb.AppendLine(")  ON [PRIMARY]");
                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.TlHdBanner)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlHdBanner (TlHdID, CompanyLogo, Banner)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), TlHdID), CompanyLogo, Banner FROM dbo.TlHdBanner WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.TlHdBanner");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlHdBanner', N'TlHdBanner', 'OBJECT' ");
                    sb.AppendLine("ALTER TABLE dbo.TlHdBanner ADD CONSTRAINT");
                    sb.AppendLine("PK_TlHdBanner PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // This puts back FK_TlHdBanner_TlHolder, which the TlHolder section dropped
                    // before removing the old table.
                    sb.AppendLine("ALTER TABLE dbo.TlHdBanner ADD CONSTRAINT");
                    sb.AppendLine("FK_TlHdBanner_TlHolder FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") REFERENCES dbo.TlHolder");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
                sb.Remove(0, sb.Length);
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlAssembly' AND COLUMN_NAME ='TlHdID'");
                TlIDDataType = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                if (TlIDDataType == "int")
                {

                    // TlAssembly keeps CMTlID as int, and only TlHdID is converted. No primary key
                    // is created here, only the two foreign keys.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_TlAssembly");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID nvarchar(50) NOT NULL,");
                    sb.AppendLine("CMTlID int NOT NULL,");
                    sb.AppendLine("Dia numeric(18, 4) NULL,");
                    sb.AppendLine("Length numeric(18, 4) NULL,");
                    sb.AppendLine("UseStatus nvarchar(30) NULL,");
                    sb.AppendLine("MinLength numeric(18, 4) NULL,");
                    sb.AppendLine("WorkLen numeric(18, 4) NULL,");
                    sb.AppendLine("Username nvarchar(50) NULL");
                    sb.AppendLine(")  ON [PRIMARY]");
                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.TlAssembly)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlAssembly (TlHdID, CMTlID, Dia, Length, UseStatus, MinLength, WorkLen, Username)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), TlHdID), CMTlID, Dia, Length, UseStatus, MinLength, WorkLen, Username FROM dbo.TlAssembly WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.TlAssembly");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlAssembly', N'TlAssembly', 'OBJECT' ");
                    // This re-adds FK_TlAssembly_CMTool, which the TlHolder section dropped at the
                    // start, alongside the key to TlHolder that was also dropped there.
                    sb.AppendLine("ALTER TABLE dbo.TlAssembly ADD CONSTRAINT");
                    sb.AppendLine("FK_TlAssembly_CMTool FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("CMTlID");
                    sb.AppendLine(") REFERENCES dbo.CMTool");
                    sb.AppendLine("(");
                    sb.AppendLine("ToolID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("ALTER TABLE dbo.TlAssembly ADD CONSTRAINT");
                    sb.AppendLine("FK_TlAssembly_TlHolder FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") REFERENCES dbo.TlHolder");
                    sb.AppendLine("(");
                    sb.AppendLine("TlHdID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
                // This is reached after all four checks, whether or not any table was rebuilt. It
                // is skipped only when an earlier step throws.
                ChgTlIDDataTypeCMTool();
            }
            catch (Exception e)
            {
                // The message is written to the trace and the method returns. A failure in one
                // section leaves the later sections and the CMTool call unrun.
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
    }
}
