/*
 * Brings the SQL Server database at ConnStrTWMDB up to the schema this code expects. Each method
 * first queries the catalog (INFORMATION_SCHEMA columns, trigger or column checks) and runs its
 * DDL only when that check calls for it, so a repeated run makes no further change. The RapidFeed,
 * TlClearance and FMDiaPercent rows are removed by AFTER DELETE triggers on the tool tables, while
 * the WorkLen tables and MachG54G59Data are removed by cascading foreign keys. Every method logs
 * an exception's message through TraceLineMsg and returns, so the caller never sees a failure.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using CaldeVo.Common;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Makes sure RapidFeed exists with an int RapidFeed column and no MillType column. It does
        /// this in three independent steps: create the table if it is absent, rebuild it if the
        /// column is still numeric, and drop MillType if present.
        /// </summary>
        private void AddRapidFeed()
        {
            // Any failure in the three steps below is logged and ends the method, so the later
            // steps are skipped for that run.
            try
            {
                StringBuilder strC = new StringBuilder();
                // The table counts as present when INFORMATION_SCHEMA.COLUMNS has any row for its
                // name, so a table with at least one column is detected.
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_RapidFeed); strC.AppendLine("'");
                // The table is created only when ChkTrueFalse reports false for this query, so an
                // existing RapidFeed is left alone here and handled by the type check below.
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    // Clearing the builder lets the same instance carry the CREATE script instead
                    // of the lookup query.
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    // A new table is created with RapidFeed as int from the start, so the numeric
                    // rebuild below finds nothing to change on it.
                    strC.AppendLine("CREATE TABLE [dbo].[RapidFeed](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strC.AppendLine("[RapidFeed] int NULL,");
                    strC.AppendLine("CONSTRAINT [PK_RapidFeed] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }

                // This runs whether or not the table was just created, because an older table may
                // still hold RapidFeed as numeric.
                strC.Remove(0, strC.Length);
                strC.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strC.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'RapidFeed' AND COLUMN_NAME ='RapidFeed'");
                //Get original data type
                string InfoColType = myConvertor.ToString(SQLFunctions.SelectOneField(strC.ToString(), myStaticVar.ConnStrTWMDB));
                // Only the exact DATA_TYPE text numeric starts the rebuild. int, or an empty
                // string when no column row is found, leaves the table unchanged.
                if (InfoColType == "numeric")
                {
                    strC.Remove(0, strC.Length);
                    // These session options are set and committed in their own transaction before
                    // the rebuild, so the copy and index work run under them.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strC.AppendLine("SET ARITHABORT ON");
                    strC.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strC.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET ANSI_PADDING ON");
                    strC.AppendLine("SET ANSI_WARNINGS ON");
                    strC.AppendLine("COMMIT");
                    // The rebuild is a single transaction: create Tmp_RapidFeed, copy the rows,
                    // drop the old table, rename, and re-add the key.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("CREATE TABLE dbo.Tmp_RapidFeed");
                    strC.AppendLine("(");
                    strC.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    strC.AppendLine("RapidFeed int NULL");
                    strC.AppendLine(")  ON [PRIMARY]");
                    // Rows are copied only when the old table has any. An empty table is simply
                    // replaced.
                    strC.AppendLine("IF EXISTS(SELECT * FROM dbo.RapidFeed)");
                    // The INSERT runs through EXEC as its own dynamic batch, compiled only when
                    // the IF finds rows.
                    strC.AppendLine("EXEC('INSERT INTO dbo.Tmp_RapidFeed (ToolID, RapidFeed)");
                    // CONVERT to int truncates the fraction, so a stored 12.7000 becomes 12.
                    // TABLOCKX with HOLDLOCK keeps an exclusive table lock until COMMIT, so no
                    // rows reach the old table between the copy and the DROP.
                    strC.AppendLine("SELECT ToolID, CONVERT(int, RapidFeed) FROM dbo.RapidFeed WITH (HOLDLOCK TABLOCKX)')");
                    // The old table has to be dropped before the rename, or Tmp_RapidFeed could
                    // not take the name RapidFeed.
                    strC.AppendLine("DROP TABLE dbo.RapidFeed");
                    strC.AppendLine("EXECUTE sp_rename N'dbo.Tmp_RapidFeed', N'RapidFeed', 'OBJECT' ");
                    // The key is added after the old table is gone because its constraint name
                    // PK_RapidFeed is freed only when that table is dropped.
                    strC.AppendLine("ALTER TABLE dbo.RapidFeed ADD CONSTRAINT");
                    strC.AppendLine("PK_RapidFeed PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("ToolID");
                    strC.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
                // MillType is dropped from RapidFeed whenever it exists, while AddTlClearance
                // below adds the same column to TlClearance.
                if (SQLFunctions.ChkTrueFalse(this.ChkColExistCmd(TABLciInfo.s_RapidFeed, TABLciInfo.s_MillType)))
                {
                    this.DropCol(TABLciInfo.s_RapidFeed, TABLciInfo.s_MillType);
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        //Trigger
        private void TrgRapidFeedAftDelTool()
        {
            // Creates the trigger only when ChkTrueFalse finds none with this name. An existing
            // trigger keeps its body even if the text below is changed.
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRapidFeedAftDelTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    // CREATE TRIGGER has to be the first statement of its batch, so nothing may be
                    // appended before this line.
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgRapidFeedAftDelTool] ON [dbo].[Tool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // The IN over deleted removes RapidFeed rows for every deleted Tool row, so
                    // deleting several tools in one statement clears each of their rows.
                    strC.AppendLine("delete from [dbo].[RapidFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Same cleanup as the Tool trigger above, but fired by deletes on BinTool. It removes
        /// RapidFeed rows whose ToolID matches any deleted BinTool row.
        /// </summary>
        private void TrgRapidFeedAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRapidFeedAftDelBinTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgRapidFeedAftDelBinTool] ON [dbo].[BinTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[RapidFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Same cleanup fired by deletes on CMTool. Since ToolID is RapidFeed's only key, one row
        /// serves a matching ID from any of the three tool tables.
        /// </summary>
        private void TrgRapidFeedAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRapidFeedAftDelCMTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgRapidFeedAftDelCMTool] ON [dbo].[CMTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[RapidFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Makes sure TlClearance exists with ToolID, a numeric(18,4) Tcl and a MillType column.
        /// </summary>
        private void AddTlClearance()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_TlClearance); strC.AppendLine("'");
                // Table absent: it is created with MillType already present, so the column check
                // below finds it and skips the ALTER.
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strC.AppendLine("CREATE TABLE [dbo].[TlClearance](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // numeric(18,4) keeps four decimal places, so a clearance of 0.05 is stored as
                    // 0.0500.
                    strC.AppendLine("[Tcl] [numeric](18, 4) NULL,");
                    strC.AppendLine("[MillType] nvarchar(10) NULL,");
                    strC.AppendLine("CONSTRAINT [PK_TlClearance] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
                // Table present but without MillType: the column is added as nullable, so existing
                // rows get NULL in it.
                if (!SQLFunctions.ChkTrueFalse(this.ChkColExistCmd(TABLciInfo.s_TlClearance, TABLciInfo.s_MillType)))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("BEGIN TRANSACTION");
                    // The column is added as NULL because a NOT NULL column without a default
                    // cannot be added to a table that already has rows.
                    strC.AppendLine("ALTER TABLE [dbo].[TlClearance] ADD [MillType] nvarchar(10) NULL");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        //Trigger
        private void TrgTlClearanceAftDelTool()
        {
            // Removes TlClearance rows for deleted Tool rows. Like the other triggers, it is
            // created only when ChkTriggerExistCmd reports no trigger of this name.
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTlClearanceAftDelTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgTlClearanceAftDelTool] ON [dbo].[Tool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // The IN over deleted handles multi-row deletes, removing a TlClearance row
                    // for each deleted ToolID.
                    strC.AppendLine("delete from [dbo].[TlClearance] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        private void TrgTlClearanceAftDelBinTool()
        {
            // Same TlClearance cleanup fired by deletes on BinTool.
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTlClearanceAftDelBinTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgTlClearanceAftDelBinTool] ON [dbo].[BinTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[TlClearance] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        private void TrgTlClearanceAftDelCMTool()
        {
            // Same TlClearance cleanup fired by deletes on CMTool.
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTlClearanceAftDelCMTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgTlClearanceAftDelCMTool] ON [dbo].[CMTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[TlClearance] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// TlClearance also gets a trigger on TlAssembly, which RapidFeed and FMDiaPercent do not.
        /// The existence check uses the name TrgTlClearanceAftDelTlAssembly, the name the CREATE
        /// below gives.
        /// </summary>
        private void TrgTlClearanceAftDelTlAssmbly()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTlClearanceAftDelTlAssembly")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgTlClearanceAftDelTlAssembly] ON [dbo].[TlAssembly]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    // TlAssembly rows are matched through their TlHdID column. A TlClearance row
                    // whose ToolID equals a deleted TlHdID is removed.
                    strC.AppendLine("select @TlID = d.TlHdID from deleted d;");
                    strC.AppendLine("delete from [dbo].[TlClearance] where [ToolID] in (select d.TlHdID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Makes sure FMDiaPercent exists with an int DiaPercent column. It follows the same
        /// create-then-rebuild steps as AddRapidFeed, but the rebuild is started by the type
        /// decimal instead of numeric.
        /// </summary>
        private void AddFMDiaPercent()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_FMDiaPercent); strC.AppendLine("'");
                // A freshly created table already has DiaPercent as int, so the rebuild below is
                // skipped for it.
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strC.AppendLine("CREATE TABLE [dbo].[FMDiaPercent](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strC.AppendLine("[DiaPercent] int NULL,");
                    strC.AppendLine("CONSTRAINT [PK_FMDiaPercent] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }

                // The type lookup runs even right after creation. Only a table whose DiaPercent
                // reports decimal is rebuilt.
                strC.Remove(0, strC.Length);
                strC.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strC.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'FMDiaPercent' AND COLUMN_NAME ='DiaPercent'");
                //Get original data type
                string InfoColType = myConvertor.ToString(SQLFunctions.SelectOneField(strC.ToString(), myStaticVar.ConnStrTWMDB));
                // The match is exact on the DATA_TYPE text, so a numeric column would not start
                // this rebuild.
                if (InfoColType == "decimal")
                {
                    strC.Remove(0, strC.Length);
                    // Session options are committed first, then the table swap runs in its own
                    // transaction, the same sequence as in AddRapidFeed.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strC.AppendLine("SET ARITHABORT ON");
                    strC.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strC.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET ANSI_PADDING ON");
                    strC.AppendLine("SET ANSI_WARNINGS ON");
                    strC.AppendLine("COMMIT");
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("CREATE TABLE dbo.Tmp_FMDiaPercent");
                    strC.AppendLine("(");
                    strC.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    strC.AppendLine("DiaPercent int NULL");
                    strC.AppendLine(")  ON [PRIMARY]");
                    // Rows are copied only when the old table is non-empty. The EXEC wrapper runs
                    // the INSERT as a separate dynamic batch.
                    strC.AppendLine("IF EXISTS(SELECT * FROM dbo.FMDiaPercent)");
                    strC.AppendLine("EXEC('INSERT INTO dbo.Tmp_FMDiaPercent (ToolID, DiaPercent)");
                    // CONVERT to int truncates, so a DiaPercent of 33.9000 becomes 33. The
                    // exclusive held lock stops writes to the old table until COMMIT.
                    strC.AppendLine("SELECT ToolID, CONVERT(int, DiaPercent) FROM dbo.FMDiaPercent WITH (HOLDLOCK TABLOCKX)')");
                    // Dropping first frees both the name FMDiaPercent for sp_rename and
                    // PK_FMDiaPercent for the re-added key.
                    strC.AppendLine("DROP TABLE dbo.FMDiaPercent");
                    strC.AppendLine("EXECUTE sp_rename N'dbo.Tmp_FMDiaPercent', N'FMDiaPercent', 'OBJECT' ");
                    strC.AppendLine("ALTER TABLE dbo.FMDiaPercent ADD CONSTRAINT");
                    strC.AppendLine("PK_FMDiaPercent PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("ToolID");
                    strC.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Removes FMDiaPercent rows for tools deleted from Tool, once per trigger name.
        /// </summary>
        private void TrgFMDiaPercentAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgFMDiaPercentAftDelTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelTool] ON [dbo].[Tool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // The IN over deleted covers statements that delete many tools at once.
                    strC.AppendLine("delete from [dbo].[FMDiaPercent] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Same FMDiaPercent cleanup fired by deletes on BinTool.
        /// </summary>
        private void TrgFMDiaPercentAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgFMDiaPercentAftDelBinTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelBinTool] ON [dbo].[BinTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[FMDiaPercent] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Same FMDiaPercent cleanup fired by deletes on CMTool.
        /// </summary>
        private void TrgFMDiaPercentAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgFMDiaPercentAftDelCMTool")))
                {
                    StringBuilder strC = new StringBuilder();
                    strC.AppendLine("CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelCMTool] ON [dbo].[CMTool]");
                    strC.AppendLine("AFTER DELETE");
                    strC.AppendLine("AS");
                    strC.AppendLine("declare @TlID nvarchar(50);");
                    strC.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strC.AppendLine("delete from [dbo].[FMDiaPercent] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Creates MachG54G59Data when absent. Its rows are keyed per machine and Gcmd, and they
        /// follow the Machine table through a cascading foreign key instead of a trigger.
        /// </summary>
        private void AddMachG54G549Data()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_MachG54G59Data); strC.AppendLine("'");
                // Only a missing table triggers the script. An existing table is never altered
                // here.
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("CREATE TABLE [dbo].[MachG54G59Data](");
                    strC.AppendLine("[CNCID] [nvarchar](50) NOT NULL,");
                    // Gcmd is part of the key and is limited to six characters, so a longer value
                    // is rejected on insert.
                    strC.AppendLine("[Gcmd] [nvarchar](6) NOT NULL,");
                    strC.AppendLine("[cmdActive] [bit] NULL,");
                    strC.AppendLine("[X] [numeric](18, 4) NULL,");
                    strC.AppendLine("[Y] [numeric](18, 4) NULL,");
                    strC.AppendLine("CONSTRAINT [PK_MachG54G59Data] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    // The composite key allows one row per Gcmd for each CNCID, so the same Gcmd
                    // may repeat across machines but not within one.
                    strC.AppendLine("[CNCID] ASC,");
                    strC.AppendLine("[Gcmd] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    // The foreign key is added in its own transaction after CREATE TABLE in the
                    // same batch. Machine must already exist with a CNCID key, or this part fails
                    // and the error is logged.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("ALTER TABLE [dbo].[MachG54G59Data]  WITH CHECK ADD  CONSTRAINT [FK_MachG54G59Data_Machine] FOREIGN KEY([CNCID])");
                    strC.AppendLine("REFERENCES [dbo].[Machine] ([CNCID])");
                    // The cascades make a renamed CNCID carry over to these rows and make deleting
                    // a machine delete them as well.
                    strC.AppendLine("ON UPDATE CASCADE");
                    strC.AppendLine("ON DELETE CASCADE");
                    // CHECK CONSTRAINT keeps the key enabled. WITH CHECK validates existing rows,
                    // of which a just-created table has none.
                    strC.AppendLine("ALTER TABLE [dbo].[MachG54G59Data] CHECK CONSTRAINT [FK_MachG54G59Data_Machine]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Removes ToolUniqueID and CMTlUniqueID, but only while CMTlUniqueID is still found. Once
        /// it is gone, the method does nothing.
        /// </summary>
        private void DelTlandCMTlUniqueID()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='CMTlUniqueID'");
                // Only CMTlUniqueID is looked up. ToolUniqueID is dropped in the same branch
                // without a check of its own.
                if (SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    // For each table, its named constraint is dropped before the table itself.
                    this.DropConstraint(TABLciInfo.s_ToolUniqueID, "IX_ToolUniqueID_LibraryID");
                    this.DropTable(TABLciInfo.s_ToolUniqueID);
                    this.DropConstraint(TABLciInfo.s_CMTlUniqueID, "IX_CMTlUniqueID_LibraryID");
                    this.DropTable(TABLciInfo.s_CMTlUniqueID);
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Moves the activation code out of ModuleActivation into MiscString and then drops
        /// ModuleActivation, only when that table exists.
        /// </summary>
        private void DropMoudleActivation()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_ModuleActivation); strC.AppendLine("'");
                if (SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    // Reads one field through a CmdSelect query built from ModuleActivation, the
                    // ActivationCode and Name identifiers and the value SAM. The result is turned
                    // into a string for the emptiness test.
                    string ReS = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(TABLciInfo.s_ModuleActivation, TABLciInfo.s_ActivationCode, TABLciInfo.s_Name, "SAM"), myStaticVar.ConnStrTWMDB).ToString();
                    // An empty result keeps ModuleActivation in place, so the whole step is tried
                    // again on the next run.
                    if (ReS != "")
                    {
                        // The MiscString row is written before the drop, so a failure here, which
                        // is caught, leaves the source table intact.
                        ChkInsOneVal(TABLciInfo.s_MiscString, TABLciInfo.s_Name, TABLciInfo.s_ActivationCode, TABLciInfo.s_Value, "YOUR_ACTIVATION_CODE");
                        this.DropTable(TABLciInfo.s_ModuleActivation);
                    }
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Adds a Qty column to CMTool, fills it with 1 on existing rows, and drops the sq column
        /// if it is still there.
        /// </summary>
        private void AddQtyCMTl()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                // Qty is added and filled only when the column is missing, so rows edited later
                // are not reset to 1 on a later run.
                if (!SQLFunctions.ChkTrueFalse(this.ChkColExistCmd(TABLciInfo.s_CMTool, TABLciInfo.s_Qty)))
                {
                    // The builder is new and empty here, so this Remove changes nothing and only
                    // mirrors the other methods.
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strC.AppendLine("SET ARITHABORT ON");
                    strC.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strC.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strC.AppendLine("SET ANSI_NULLS ON");
                    strC.AppendLine("SET ANSI_PADDING ON");
                    strC.AppendLine("SET ANSI_WARNINGS ON");
                    strC.AppendLine("COMMIT");
                    strC.AppendLine("BEGIN TRANSACTION");
                    // Qty is nullable so the ALTER succeeds on a table that already has rows.
                    // Those rows start with NULL until the UPDATE below.
                    strC.AppendLine("ALTER TABLE [dbo].[CMTool] ADD [Qty] int NULL");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                    // The UPDATE goes in a separate call after the ALTER batch, so the new Qty
                    // column already exists when this statement is compiled.
                    strC.Remove(0, strC.Length);
                    // The string '1' is converted to the int column's type, giving every existing
                    // CMTool row a Qty of 1.
                    strC.AppendLine("UPDATE [dbo].[CMTool] SET [Qty]='1'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
                // sq is dropped independently of the Qty step, so it is removed even on tables
                // that already had Qty.
                if (SQLFunctions.ChkTrueFalse(this.ChkColExistCmd(TABLciInfo.s_CMTool, TABLciInfo.s_sq)))
                {
                    this.DropCol(TABLciInfo.s_CMTool, TABLciInfo.s_sq);
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Drops WorkLen from Tool and TlAssembly, the values now stored in the separate WorkLen
        /// tables created below.
        /// </summary>
        private void DropWorkLenFromTool()
        {
            try
            {
                // Both drops share one try, so an exception from the first drop skips the
                // TlAssembly drop for that run.
                this.DropCol(TABLciInfo.s_Tool, TABLciInfo.s_WorkLen);
                this.DropCol(TABLciInfo.s_TlAssembly, TABLciInfo.s_WorkLen);
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Creates BinTlWorkLen, one WorkLen per BinTool ToolID, when it is absent.
        /// </summary>
        private void AddBinTlWorkLen()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_BinTlWorkLen); strC.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("CREATE TABLE [dbo].[BinTlWorkLen](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // decimal(18,4) keeps four decimal places, so a length of 42.5 is stored as
                    // 42.5000.
                    strC.AppendLine("[WorkLen] [decimal](18, 4) NULL,");
                    strC.AppendLine("CONSTRAINT [PK_BinTlWorkLen] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    // The foreign key needs BinTool with a ToolID key. Its cascades remove or
                    // re-key these rows with their BinTool row, which is why this table has no
                    // delete trigger.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("ALTER TABLE [dbo].[BinTlWorkLen]  WITH CHECK ADD  CONSTRAINT [FK_BinTlWorkLen_BinTool] FOREIGN KEY([ToolID])");
                    strC.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    strC.AppendLine("ON UPDATE CASCADE");
                    strC.AppendLine("ON DELETE CASCADE");
                    strC.AppendLine("ALTER TABLE [dbo].[BinTlWorkLen] CHECK CONSTRAINT [FK_BinTlWorkLen_BinTool]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Creates CMTlWorkLen, one WorkLen per CMTool ToolID, when it is absent.
        /// </summary>
        private void AddCMTlWorkLen()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_CMTlWorkLen); strC.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("CREATE TABLE [dbo].[CMTlWorkLen](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strC.AppendLine("[WorkLen] [decimal](18, 4) NULL,");
                    strC.AppendLine("CONSTRAINT [PK_CMTlWorkLen] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    // The cascading key ties each row to CMTool, so deleting or renaming a CMTool
                    // ToolID carries over here without a trigger.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("ALTER TABLE [dbo].[CMTlWorkLen]  WITH CHECK ADD  CONSTRAINT [FK_CMTlWorkLen_CMTool] FOREIGN KEY([ToolID])");
                    strC.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    strC.AppendLine("ON UPDATE CASCADE");
                    strC.AppendLine("ON DELETE CASCADE");
                    strC.AppendLine("ALTER TABLE [dbo].[CMTlWorkLen] CHECK CONSTRAINT [FK_CMTlWorkLen_CMTool]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
        /// <summary>
        /// Creates TlWorkLen, one WorkLen per Tool ToolID, when it is absent.
        /// </summary>
        private void AddTlWorkLen()
        {
            try
            {
                StringBuilder strC = new StringBuilder();
                strC.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strC.Append(TABLciInfo.s_TlWorkLen); strC.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strC.ToString()))
                {
                    strC.Remove(0, strC.Length);
                    strC.AppendLine("CREATE TABLE [dbo].[TlWorkLen](");
                    strC.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strC.AppendLine("[WorkLen] [decimal](18, 4) NULL,");
                    strC.AppendLine("CONSTRAINT [PK_TlWorkLen] PRIMARY KEY CLUSTERED ");
                    strC.AppendLine("(");
                    strC.AppendLine("[ToolID] ASC");
                    strC.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strC.AppendLine(") ON [PRIMARY]");
                    // The cascading key ties each row to Tool. Since ToolID is this table's key, a
                    // Tool has at most one WorkLen row.
                    strC.AppendLine("BEGIN TRANSACTION");
                    strC.AppendLine("ALTER TABLE [dbo].[TlWorkLen]  WITH CHECK ADD  CONSTRAINT [FK_TlWorkLen_Tool] FOREIGN KEY([ToolID])");
                    strC.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    strC.AppendLine("ON UPDATE CASCADE");
                    strC.AppendLine("ON DELETE CASCADE");
                    strC.AppendLine("ALTER TABLE [dbo].[TlWorkLen] CHECK CONSTRAINT [FK_TlWorkLen_Tool]");
                    strC.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strC.ToString());
                }
            }
            catch (Exception Ex) { myFunctionModel.TraceLineMsg(Ex.Message); }
        }
    }

}
