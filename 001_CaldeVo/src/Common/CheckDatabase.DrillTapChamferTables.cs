/*
 * Brings the database behind myStaticVar.ConnStrTWMDB up to a required schema by creating missing
 * tables, a missing column and a set of delete triggers. Each method first asks the database
 * whether its object already exists, using an INFORMATION_SCHEMA query or ChkTriggerExistCmd
 * checked through SQLFunctions.ChkTrueFalse. Only when that check comes back false does it build
 * the DDL text in a StringBuilder and run it with SQLFunctions.UpdateTables. Because of that
 * check, running a method again leaves existing objects alone. The triggers fire after deletes on
 * Tool, BinTool, CMTool, Machine or PartMaterial and remove the matching rows from the tables
 * created here, so those tables can be created before their triggers. Every method catches any
 * exception and passes only its message to myFunctionModel.TraceLineMsg, so a failed step does not
 * propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Creates ConsumChgDate when the dbo schema has no table of that name. An existing table
        /// is not compared with the definition below or altered, so a column change here reaches
        /// only databases that lack the table entirely.
        /// </summary>
        private void AddConsumChangeDate()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                // INFORMATION_SCHEMA.COLUMNS has one row per column, so any row returned for this
                // name means the table exists. The filter on TABLE_SCHEMA = 'dbo' means a table of
                // the same name in another schema does not count as existing.
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("ConsumChgDate");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    // Empties the builder so that it carries only the CREATE batch from here on,
                    // with none of the lookup query left in it.
                    strCmd.Remove(0, strCmd.Length);
                    // These SET options are sent in the same batch as CREATE TABLE so that they
                    // are in effect on that connection when the table is created.
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[ConsumChgDate](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strCmd.AppendLine("[ConsumType] [smallint] NOT NULL,");
                    strCmd.AppendLine("[ChangeDate] [smalldatetime] NULL,");
                    // The composite key allows one row per tool and consumable type. For example,
                    // (T1, 1) and (T1, 2) can coexist, but a second insert of (T1, 1) raises an
                    // error because IGNORE_DUP_KEY = OFF rejects the duplicate instead of silently
                    // skipping it.
                    strCmd.AppendLine("CONSTRAINT [PK_ConsumChgDate] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC,");
                    strCmd.AppendLine("[ConsumType] ASC");
                    strCmd.AppendLine(")WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception stops here, so a failed lookup or CREATE leaves the table missing
                // and leaves only a trace message behind. The next run tries again, because the
                // existence check will still come back false.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Installs a trigger on Tool that removes ConsumChgDate rows for deleted tools. The
        /// trigger is looked up by the exact name given to ChkTriggerExistCmd, so that string must
        /// match the name in CREATE TRIGGER; otherwise each run would try to create the trigger
        /// again and fail.
        /// </summary>
        private void TrgConsumChgDateAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgConsumChgDateAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    // CREATE TRIGGER must be the first statement of its batch in SQL Server, which
                    // is why no SET lines are placed before it as they are for the tables.
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgConsumChgDateAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // The deleted pseudo-table holds every row removed by the triggering
                    // statement. Matching with IN covers multi-row deletes: deleting tools T1 and
                    // T2 in one statement removes ConsumChgDate rows for both, across every
                    // ConsumType.
                    strCmd.AppendLine("delete from [dbo].[ConsumChgDate] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Runs an update built by SQLFunctions.CmdUpdateOneVal from the given table, column, key
        /// and value arguments. Unlike the other methods it has no existence check, so the same
        /// update is sent on every call.
        /// </summary>
        private void ResetPresetterName()
        {
            try
            {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Presetter", "Name", "Presetter", "ID", "1"));
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates NotReturnedTl keyed by ToolID alone, so each tool can have at most one row. Its
        /// CNCID is nullable, so a row may exist without a machine value.
        /// </summary>
        private void NotReturnedTl()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("NotReturnedTl");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[NotReturnedTl](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50)NOT NULL,");
                    strCmd.AppendLine("[CNCID] [nvarchar](50) NULL,");
                    strCmd.AppendLine("CONSTRAINT [PK_NotReturnedTl] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    // Runs only after the lookup above found no dbo table of this name; an
                    // existing NotReturnedTl is left unchanged.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates RplaneVal, holding at most one R value per ToolID, using the same
        /// lookup-then-create steps as the other table methods.
        /// </summary>
        private void AddRplaneVal()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("RplaneVal");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[RplaneVal](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // numeric(18, 4) holds up to 18 digits, 4 of them after the decimal point, so
                    // a value such as 2.5 is stored as 2.5000 and values are limited to 14 digits
                    // before the point.
                    strCmd.AppendLine("[R] [numeric](18, 4) NULL,");
                    strCmd.AppendLine("CONSTRAINT [PK_RplaneVal] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Installs a Tool delete trigger that removes RplaneVal rows whose ToolID was deleted. Its
        /// table, [dbo].[Tool], must exist when this runs, or the CREATE fails and only the trace
        /// message remains.
        /// </summary>
        private void TrgRplaneValAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRplaneValAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgRplaneValAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // Once this trigger exists, the RplaneVal delete runs inside each delete on
                    // Tool. An error raised here therefore makes that Tool delete fail too.
                    strCmd.AppendLine("delete from [dbo].[RplaneVal] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Each of the Tool, BinTool and CMTool triggers clears RplaneVal independently. Deleting
        /// the BinTool row for T1 therefore removes RplaneVal for T1 even if T1 still exists in
        /// Tool or CMTool.
        /// </summary>
        private void TrgRplaneValAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRplaneValAftDelBinTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgRplaneValAftDelBinTool] ON [dbo].[BinTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[RplaneVal] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// The name checked and created here is TrgRplaneValDelCMTool, which differs from this
        /// method's name. Both strings below must stay identical for the existence check to find
        /// the trigger on later runs.
        /// </summary>
        private void TrgRplaneValAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgRplaneValDelCMTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgRplaneValDelCMTool] ON [dbo].[CMTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[RplaneVal] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates SmtPartHeight keyed by CNCID rather than ToolID, so it holds one partHeight per
        /// machine identifier.
        /// </summary>
        private void AddSmtPartHeight()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("SmtPartHeight");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[SmtPartHeight](");
                    strCmd.AppendLine("[CNCID] [nvarchar](50) NOT NULL,");
                    // decimal(18, 4) and numeric(18, 4) are the same type in SQL Server, so
                    // partHeight has the same 4-decimal precision as the numeric columns in the
                    // other tables.
                    strCmd.AppendLine("[partHeight] [decimal](18, 4) NULL,");
                    strCmd.AppendLine("CONSTRAINT [PK_SmtPartHeight] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[CNCID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Installs a trigger on Machine that removes SmtPartHeight rows whose CNCID was deleted.
        /// This ties the table's lifetime to Machine rows in the same way that the ToolID tables
        /// are tied to tool rows.
        /// </summary>
        private void TrgSmtPartHeightAftDelMachine()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgSmtPartHeightAftDelMachine")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgSmtPartHeightAftDelMachine] ON [dbo].[Machine]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @myCNCID nvarchar(50);");
                    strCmd.AppendLine("select @myCNCID = d.CNCID from deleted d;");
                    // If several machines are deleted in one statement, every CNCID in deleted is
                    // matched, so all of their SmtPartHeight rows go.
                    strCmd.AppendLine("delete from [dbo].[SmtPartHeight] where [CNCID] in (select d.CNCID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates TapRvsTimeSpd with one row per ToolID holding RevTime and RevSpd. Both columns
        /// are nullable, so a row may carry either value alone.
        /// </summary>
        private void AddTapRvsTimeSpd()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("TapRvsTimeSpd");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[TapRvsTimeSpd](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strCmd.AppendLine("[RevTime] [numeric](18, 4) NULL,");
                    // RevSpd is an integer column, while RevTime keeps four decimal places. A
                    // value such as 1200.5 sent for RevSpd would therefore need converting before
                    // insert.
                    strCmd.AppendLine("[RevSpd] [int] NULL,");
                    strCmd.AppendLine("CONSTRAINT [PK_TapRvsTimeSpd] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }

        }

        /// <summary>
        /// Installs a Tool delete trigger for TapRvsTimeSpd, following the same steps and multi-row
        /// matching as the other ToolID cleanup triggers.
        /// </summary>
        private void TrgTapRvsTimeSpdAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTapRvsTimeSpdAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[TapRvsTimeSpd] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// BinTool counterpart: deleting a BinTool row removes the TapRvsTimeSpd row for that
        /// ToolID, whatever the other tool tables still contain.
        /// </summary>
        private void TrgTapRvsTimeSpdAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTapRvsTimeSpdAftDelBinTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelBinTool] ON [dbo].[BinTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[TapRvsTimeSpd] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// CMTool counterpart. Together with the Tool and BinTool triggers, a delete from any of
        /// the three tables clears the TapRvsTimeSpd row for that tool.
        /// </summary>
        private void TrgTapRvsTimeSpdAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgTapRvsTimeSpdAftDelCMTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelCMTool] ON [dbo].[CMTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[TapRvsTimeSpd] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates StepDrillAutoSpeed and then asks DropCol to remove NoChgSpdVal from it. The
        /// CREATE declares no primary key, so the schema itself does not stop two rows with the
        /// same ToolID; the delete triggers remove every such row at once.
        /// </summary>
        private void AddStepDrillAutoSpeed()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("StepDrillAutoSpeed");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[StepDrillAutoSpeed](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // AutoSpdOn is the last item in the column list, with no constraint after it,
                    // so this line carries no trailing comma.
                    strCmd.AppendLine("[AutoSpdOn] [bit] NULL");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }

                // This runs on every call, whether or not the table was just created. A new table
                // built above never has NoChgSpdVal, so the drop matters only for a table that
                // already existed with that column.
                DropCol("StepDrillAutoSpeed", "NoChgSpdVal");

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }

        }

        /// <summary>
        /// Installs a Tool delete trigger that clears StepDrillAutoSpeed for deleted ToolIDs,
        /// including every duplicate row for the same tool.
        /// </summary>
        private void TrgStepDrillAutoSpeedAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgStepDrillAutoSpeedAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[StepDrillAutoSpeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// BinTool counterpart for StepDrillAutoSpeed, matching every ToolID in deleted.
        /// </summary>
        private void TrgStepDrillAutoSpeedAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgStepDrillAutoSpeedAftDelBinTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelBinTool] ON [dbo].[BinTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[StepDrillAutoSpeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// CMTool counterpart for StepDrillAutoSpeed, completing cleanup from the three tool
        /// tables.
        /// </summary>
        private void TrgStepDrillAutoSpeedAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgStepDrillAutoSpeedAftDelCMTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelCMTool] ON [dbo].[CMTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[StepDrillAutoSpeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates DrillChipBreak with one Q value per tool and part material. The composite key
        /// (ToolID, PMaterialID) allows, for example, T1 with materials 3 and 7, but rejects a
        /// second (T1, 3).
        /// </summary>
        private void AddDrillChipBreak()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("DrillChipBreak");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.Remove(0, strCmd.Length);
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[DrillChipBreak](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // PMaterialID is NOT NULL because it is part of the key, so each row must name
                    // a material.
                    strCmd.AppendLine("[PMaterialID] [int] NOT NULL,");
                    strCmd.AppendLine("[Q] [numeric](18, 4) NULL,");
                    strCmd.AppendLine("CONSTRAINT [PK_DrillChipBreak] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC,");
                    strCmd.AppendLine("[PMaterialID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Tool delete trigger for DrillChipBreak. Deleting a tool removes its rows for every
        /// material.
        /// </summary>
        private void TrgDrillChipBreakAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgDrillChipBreakAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[DrillChipBreak] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// BinTool counterpart for DrillChipBreak, removing all material rows of each deleted
        /// ToolID.
        /// </summary>
        private void TrgDrillChipBreakAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgDrillChipBreakAftDelBinTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelBinTool] ON [dbo].[BinTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[DrillChipBreak] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// CMTool counterpart for DrillChipBreak, with the same multi-row matching through deleted.
        /// </summary>
        private void TrgDrillChipBreakAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgDrillChipBreakAftDelCMTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelCMTool] ON [dbo].[CMTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[DrillChipBreak] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Installs a trigger on PartMaterial, so DrillChipBreak is cleaned from the material side
        /// as well as the tool side. Deleting material 3 removes (T1, 3), (T2, 3) and every other
        /// row for that material, across all tools.
        /// </summary>
        private void TrgDrillChipBreakAftDelMaterial()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgDrillChipBreakAftDelMaterial")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelMaterial] ON [dbo].[PartMaterial]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @MtrlID nvarchar(50);");
                    // PMaterialID is int in DrillChipBreak but is read into an nvarchar variable
                    // here. The delete below compares against the deleted PMaterialID values directly.
                    strCmd.AppendLine("select @MtrlID = d.PMaterialID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[DrillChipBreak] where [PMaterialID] in (select d.PMaterialID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Makes sure ChamfMillData exists and has a CutPercent column with a default of 80. The
        /// first step creates the full table when it is missing. The second step then checks for
        /// the column separately, so a table that already existed without CutPercent gets it added.
        /// </summary>
        private void AddChamfMillData()
        {
            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strCmd.Append("ChamfMillData");
                strCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strCmd.ToString()))
                {
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("CREATE TABLE [dbo].[ChamfMillData](");
                    strCmd.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // OverLap is an integer, while LO and RO keep four decimal places. All three
                    // are nullable, so a row needs only ToolID.
                    strCmd.AppendLine("[OverLap] [int] NULL,");
                    strCmd.AppendLine("[LO] [numeric](18, 4) NULL,");
                    strCmd.AppendLine("[RO] [numeric](18, 4) NULL,");
                    // CutPercent gets the same named DEFAULT 80 that the ALTER path below attaches.
                    strCmd.AppendLine("[CutPercent] int NULL CONSTRAINT [DF_ChamfMillData_CutPercent] DEFAULT 80,");
                    strCmd.AppendLine("CONSTRAINT [PK_ChamfMillData] PRIMARY KEY CLUSTERED ");
                    strCmd.AppendLine("(");
                    strCmd.AppendLine("[ToolID] ASC");
                    strCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }

                // This check runs after the create step. On a freshly created table it finds
                // CutPercent already present and skips the ALTER batch.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("ChamfMillData","CutPercent")))
                {
                    strCmd.Remove(0,strCmd.Length);
                    // The first transaction only sets session options. SET statements are not
                    // undone by COMMIT, so they are still in effect for the ALTER statements that
                    // follow on the same connection.
                    strCmd.AppendLine("BEGIN TRANSACTION");
                    strCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strCmd.AppendLine("SET ARITHABORT ON");
                    strCmd.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strCmd.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strCmd.AppendLine("SET ANSI_NULLS ON");
                    strCmd.AppendLine("SET ANSI_PADDING ON");
                    strCmd.AppendLine("SET ANSI_WARNINGS ON");
                    strCmd.AppendLine("COMMIT");
                    strCmd.AppendLine("BEGIN TRANSACTION");
                    // The column and its default are added in one transaction. Existing rows get
                    // NULL for CutPercent because the column is nullable and the default is
                    // attached afterwards; a later insert that omits CutPercent gets 80.
                    strCmd.AppendLine("ALTER TABLE [dbo].[ChamfMillData] ADD");
                    strCmd.AppendLine("[CutPercent] int NULL");
                    strCmd.AppendLine("ALTER TABLE dbo.ChamfMillData ADD CONSTRAINT");
                    // Uses the same constraint name as the CREATE path, so a database ends up with
                    // an identically named default whichever path added the column.
                    strCmd.AppendLine(" [DF_ChamfMillData_CutPercent] DEFAULT 80 FOR [CutPercent]");
                    strCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Tool delete trigger for ChamfMillData. Deleting a tool removes its single chamfer row,
        /// as ToolID is that table's key.
        /// </summary>
        private void TrgChamfMillDataAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgChamfMillDataAftDelTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelTool] ON [dbo].[Tool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[ChamfMillData] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// BinTool counterpart for ChamfMillData, matching every ToolID in deleted.
        /// </summary>
        private void TrgChamfMillDataAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgChamfMillDataAftDelBinTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelBinTool] ON [dbo].[BinTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[ChamfMillData] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// CMTool counterpart for ChamfMillData. With the Tool and BinTool triggers, a delete from
        /// any of the three tables removes the chamfer row for that tool.
        /// </summary>
        private void TrgChamfMillDataAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(this.ChkTriggerExistCmd("TrgChamfMillDataAftDelCMTool")))
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.AppendLine("CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelCMTool] ON [dbo].[CMTool]");
                    strCmd.AppendLine("AFTER DELETE");
                    strCmd.AppendLine("AS");
                    strCmd.AppendLine("declare @TlID nvarchar(50);");
                    strCmd.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strCmd.AppendLine("delete from [dbo].[ChamfMillData] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

    }
}
