/*
 * Brings the JobHistory, Tool and Machine tables of the database at myStaticVar.ConnStrTWMDB up to
 * the current schema, and adjusts stored values that the changes affect. Each Chk method builds
 * T-SQL text in one StringBuilder, cleared with Remove(0, Length) before each new command, and
 * runs it through SQLFunctions.UpdateTables. Most steps are guarded, either by an IF [NOT] EXISTS
 * inside the SQL or by passing a query from ChkColExistCmd or ChkConstraintExistCmd to
 * SQLFunctions.ChkTrueFalse, so a rerun skips them; a few ALTER COLUMN and UPDATE statements run
 * on every pass. Order matters within each method: constraints are dropped before their columns,
 * and a new column is filled before later steps rely on it. Exceptions are caught and passed to
 * myFunctionModel.TraceLineMsg rather than rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Upgrades JobHistory. Every step shares one try block, so the first statement that throws
        /// skips all later steps of this method, while the caller carries on once the message is
        /// traced.
        /// </summary>
        private void ChkJobHistory()
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                // add missing field on version 12.2.0
                // Material field can only be added once do to the drop down constraint. That constraint is not allowed to change or add.
                sbCmd.Append("IF NOT EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
                sbCmd.Append(myStaticVar.TBL_JobHistory);
                sbCmd.Append("' AND COLUMN_NAME = 'Material' ) ");
                // Because the column is nullable, SQL Server leaves existing rows NULL when it
                // adds a default without WITH VALUES; only rows inserted later get ''. The named
                // constraint DF_JobHistory_Material is dropped and re-created by the ID rebuild
                // below.
                sbCmd.Append(" ALTER TABLE [dbo].[JobHistory] ADD [Material] [nvarchar](50) CONSTRAINT [DF_JobHistory_Material] DEFAULT ''");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                // widen MachineID in jobhistory
                sbCmd.Remove(0, sbCmd.Length);
                // Unguarded, so it runs on every pass. Once the column is already nvarchar(15) it
                // changes nothing.
                sbCmd.Append("ALTER TABLE [dbo].[JobHistory] ALTER COLUMN [MachineID] [nvarchar](15)");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_JobHistory, "FinishDate")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // FinishDate and the Operator widening go out as one batch, and only
                    // FinishDate is probed. A table that already has FinishDate therefore never
                    // gets this Operator change.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[JobHistory] ADD [FinishDate] nvarchar(15) NULL");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[JobHistory] ALTER COLUMN [Operator] [nvarchar](500)");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sbCmd.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'JobHistory' AND COLUMN_NAME ='ID'");
                // Reads the current SQL type name of JobHistory.ID. The rebuild below turns ID
                // into nvarchar(50), so after one successful run the type is no longer "int" and
                // the branch is skipped.
                String sJHchangedExist = myConvertor.ToString(SQLFunctions.SelectOneField(sbCmd.ToString(), myStaticVar.ConnStrTWMDB));
                if (sJHchangedExist == "int")
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // These SET options are session settings rather than transactional work.
                    // Wrapping them in their own BEGIN/COMMIT leaves them in force for the rest of
                    // the batch.
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sbCmd.AppendLine("SET ARITHABORT ON");
                    sbCmd.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sbCmd.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sbCmd.AppendLine("SET ANSI_NULLS ON");
                    sbCmd.AppendLine("SET ANSI_PADDING ON");
                    sbCmd.AppendLine("SET ANSI_WARNINGS ON");
                    sbCmd.AppendLine("COMMIT");
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE dbo.JobHistory");
                    // Default constraint names must be unique within the schema. The old Qty and
                    // TotalTime defaults are dropped so the same names can be re-created on
                    // Tmp_JobHistory.
                    sbCmd.AppendLine("DROP CONSTRAINT DF_JobHistory_Qty");
                    sbCmd.AppendLine("ALTER TABLE dbo.JobHistory");
                    sbCmd.AppendLine("DROP CONSTRAINT DF_JobHistory_TotalTime");
                    sbCmd.AppendLine("DECLARE @default sysname");
                    // Reads the name of Material's default from sys.columns.default_object_id
                    // instead of assuming it, then drops it through dynamic SQL so that
                    // DF_JobHistory_Material can be added to the new table.
                    sbCmd.AppendLine("SELECT @default = object_name(default_object_id)");
                    sbCmd.AppendLine("FROM sys.columns");
                    sbCmd.Append("WHERE object_id = object_id('dbo.");
                    sbCmd.Append(myStaticVar.TBL_JobHistory);
                    sbCmd.AppendLine("')");
                    sbCmd.Append("AND name = '");
                    sbCmd.Append("Material");
                    sbCmd.AppendLine("'");
                    sbCmd.Append("EXEC ('ALTER TABLE dbo.");
                    sbCmd.Append(myStaticVar.TBL_JobHistory);
                    sbCmd.AppendLine(" DROP CONSTRAINT ' + @default)");
                    sbCmd.AppendLine("CREATE TABLE dbo.Tmp_JobHistory");
                    sbCmd.AppendLine("(");
                    // The new table repeats every JobHistory column, with ID changed from int to
                    // nvarchar(50) NOT NULL. A column missing from this list would be lost when
                    // the old table is dropped.
                    sbCmd.AppendLine("ID nvarchar(50) NOT NULL,");
                    sbCmd.AppendLine("JobDate nvarchar(15) NULL,");
                    sbCmd.AppendLine("Qty int NULL,");
                    sbCmd.AppendLine("TotalTime int NULL,");
                    sbCmd.AppendLine("MachineID nvarchar(15) NULL,");
                    sbCmd.AppendLine("Operator nvarchar(500) NULL,");
                    sbCmd.AppendLine("JobFolder nvarchar(50) NULL,");
                    sbCmd.AppendLine("Material nvarchar(50) NULL,");
                    sbCmd.AppendLine("FinishDate nvarchar(15) NULL");
                    sbCmd.AppendLine(")  ON [PRIMARY]");
                    sbCmd.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    sbCmd.AppendLine("DF_JobHistory_Qty DEFAULT ((0)) FOR Qty");
                    sbCmd.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    sbCmd.AppendLine("DF_JobHistory_TotalTime DEFAULT ((0)) FOR TotalTime");
                    sbCmd.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    sbCmd.AppendLine("DF_JobHistory_Material DEFAULT ('') FOR Material");
                    sbCmd.AppendLine("IF EXISTS(SELECT * FROM dbo.JobHistory)");
                    // The copy runs as dynamic SQL, so it is compiled only when it is reached and
                    // only when JobHistory has rows. CONVERT turns an int ID such as 42 into the
                    // string '42'.
                    sbCmd.AppendLine("EXEC('INSERT INTO dbo.Tmp_JobHistory (ID, JobDate, Qty, TotalTime, MachineID, Operator, JobFolder, Material, FinishDate)");
                    // HOLDLOCK TABLOCKX takes an exclusive table lock and keeps it until the
                    // transaction ends, so no row can change between the copy and the drop.
                    sbCmd.AppendLine("SELECT CONVERT(nvarchar(50), ID), JobDate, Qty, TotalTime, MachineID, Operator, JobFolder, Material, FinishDate FROM dbo.JobHistory WITH (HOLDLOCK TABLOCKX)')");
                    // If the copy failed, the transaction is rolled back and the batch stops
                    // before the original table is dropped, so the old data stays in place.
                    sbCmd.AppendLine("IF @@ERROR <> 0 BEGIN IF @@TRANCOUNT > 0 ROLLBACK RETURN END");
                    sbCmd.AppendLine("DROP TABLE dbo.JobHistory");
                    // Renames the copy to JobHistory. The primary key is added only after the
                    // rename, on the string ID column.
                    sbCmd.AppendLine("EXECUTE sp_rename N'dbo.Tmp_JobHistory', N'JobHistory', 'OBJECT' ");
                    sbCmd.AppendLine("ALTER TABLE dbo.JobHistory ADD CONSTRAINT");
                    sbCmd.AppendLine("PK_JobHistory PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("(");
                    sbCmd.AppendLine("ID");
                    sbCmd.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_JobHistory, "Controller")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // Adds Controller as a nullable column with no default, so every existing row
                    // starts as NULL until the UPDATE below.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[JobHistory] ADD [Controller] nvarchar(50) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                    // Initialize new col with exiting data
                    sbCmd.Remove(0, sbCmd.Length);
                    // Copies each machine's Controller into the job rows whose MachineID equals
                    // the machine's CNCID. Job rows with no matching machine keep NULL. This runs
                    // only on the pass that adds the column.
                    sbCmd.Append("UPDATE [JH] SET [JH].[Controller] = [MCH].[Controller] FROM [dbo].[");
                    sbCmd.Append(myStaticVar.TBL_JobHistory);
                    sbCmd.AppendLine("] AS [JH],[dbo].[Machine] AS [MCH]");
                    sbCmd.Append("WHERE [JH].[MachineID] = [MCH].[CNCID]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                // fix Controller data if necessary
                sbCmd.Remove(0, sbCmd.Length);
                // Runs on every pass. It forces the column to nvarchar(50) NULL even when it was
                // created another way.
                sbCmd.AppendLine("ALTER TABLE [dbo].[JobHistory]  ALTER COLUMN [Controller] nvarchar(50) NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
            }
            catch (System.Exception e)
            {
                // Only the message is kept; the exception is not rethrown.
                myFunctionModel.TraceLineMsg(e.Message);
            }
        } // end ChkJobHistory

        /// <summary>
        /// Upgrades Tool and also drops one column from the MstTlData table. Like the other Chk
        /// methods, it wraps every step in one try block.
        /// </summary>
        private void ChkTool()
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                // remove unused fields from tool V10.x.x to V11.0.0.
                DropCol(myStaticVar.TBL_Tool, "Barcode");

                // remove unused fields from tool V10.x.x to V11.0.0.
                DropCol(myStaticVar.TBL_Tool, "CarbRequiredQty", "DF_Tool_CarbRequiredQty");
                
                // rename machineType to MachTlType if necessary
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.Append("IF EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
                sbCmd.Append(myStaticVar.TBL_Tool);
                sbCmd.Append("' AND COLUMN_NAME = 'MachineType' ) ");
                // sp_rename changes the column name in place and keeps its data. The IF EXISTS
                // guard turns the step into a no-op once the column is called MachTlType.
                sbCmd.Append(" EXEC sp_rename 'Tool.MachineType', 'MachTlType'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                sbCmd.Remove(0, sbCmd.Length);
                // change MachTlType data if necessary
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Tool, "MachTlType", "MA", "MachTlType", "Alpha"));
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Tool, "MachTlType", "MB", "MachTlType", "Beta"));
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                // these are default records for new tools when created, so don't need em
                SQLFunctions.Delete(myStaticVar.TBL_Tool, "ToolGroup", "0");

                // sys.key_constraints lists only primary key and unique constraints, which is why
                // the unique constraint can be found by name there.
                if (!SQLFunctions.ChkTrueFalse(ChkConstraintExistCmd(myStaticVar.TBL_Tool, "Unique_MachTlType_ToolNum")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // this code maybe be unnecessary. It would have existed before multiple mill control.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Tool] ADD CONSTRAINT [Unique_MachTlType_ToolNum] UNIQUE NONCLUSTERED ([MachTlType],[ToolNum])");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // Only HdPicID is probed. Both columns are added in one transaction, so together
                // they either exist or do not.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Tool, "HdPicID"))) // V14.0.0 bug
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Tool] ADD [HdPicID] [nvarchar](50)");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Tool] ADD [HdPicture] [nvarchar](50)");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // V13.0.0
                // remove unused col if necessary
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_MstTlData, "CR")))
                {
                    // The two-argument DropCol drops no constraints, so this works only while no
                    // constraint is bound to CR.
                    DropCol(myStaticVar.TBL_MstTlData, "CR");
                }

                // add tool change date if necessary
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Tool, "TlChgDate")))
                {
                    // Captured once, so every existing tool row receives the same date.
                    DateTime today = DateTime.Now;
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Tool] ADD [TlChgDate] [smalldatetime] NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                    // Initialize new col with exiting data
                    sbCmd.Remove(0, sbCmd.Length);
                    // today.Date is appended in the culture independent yyyyMMdd format, which
                    // SQL Server parses the same way under any language setting.
                    sbCmd.Append("UPDATE [dbo].[Tool] SET [TlChgDate] ='").Append(today.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append("'").AppendLine();
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        } // end ChkTool

        // remove unused col if necessary
        private void DropCol(string table, string col)
        {
            try
            {
                // ChkColExistCmd only builds the query text; ChkTrueFalse runs it and its result
                // decides whether the drop goes ahead.
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd(table, col)))
                {
                    StringBuilder sbCmdCont = new StringBuilder();
                    sbCmdCont.Append(" ALTER TABLE [dbo].[");
                    sbCmdCont.Append(table);
                    sbCmdCont.Append("] DROP COLUMN [");
                    sbCmdCont.Append(col);
                    sbCmdCont.Append("]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmdCont.ToString());
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        } // end DropCol

        // build query that checks if a col exists in a table
        private string ChkColExistCmd(string table, string col)
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
            sbCmd.Append(table);
            sbCmd.Append("' AND COLUMN_NAME ='");
            sbCmd.Append(col);
            sbCmd.Append("'");
            return sbCmd.ToString();
        } // end ChkColExistCmd

        // remove drop down constraint
        //attention: Only version V10.x.x should use this
        private void DropCol(string table, string col, string constraint)
        {
            try
            {
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd(table, col)))
                {
                    // DropConstraint runs before the two-argument DropCol, and the column check
                    // above guards both steps.
                    DropConstraint(table, constraint);
                    DropCol(table, col);
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        } // end DropCol

        // build query that checks if a key constraint exists on a table
        private string ChkConstraintExistCmd(string table, string constraintName)
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine("SELECT *");
            sbCmd.AppendLine("FROM sys.key_constraints");
            sbCmd.Append("WHERE parent_object_id = OBJECT_ID(N'[dbo].[");
            sbCmd.Append(table);
            sbCmd.Append("]') AND name = N'");
            sbCmd.Append(constraintName);
            sbCmd.Append("'");
            return sbCmd.ToString();
        } // end ChkConstraintExistCmd

        /// <summary>
        /// Returns query text that matches a foreign key whose object is FK_NAME under dbo and
        /// whose parent table is MyTable.
        /// </summary>
        private string ChkForeignKeyExistCmd(String MyTable, String FK_NAME)
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine("SELECT * ");
            sbCmd.AppendLine("FROM sys.foreign_keys ");
            sbCmd.Append("WHERE object_id = OBJECT_ID(N'[dbo].[");
            sbCmd.Append(FK_NAME);
            sbCmd.Append("]') AND parent_object_id = OBJECT_ID(N'[dbo].[");
            sbCmd.Append(MyTable);
            sbCmd.Append("]')");
            return sbCmd.ToString();
        } // end ChkForeignKeyExistCmd

        /// <summary>
        /// Upgrades Machine through a long run of guarded steps, many of which depend on earlier
        /// steps in this method.
        /// </summary>
        private void ChkMachine()
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                // check if new col exists in table
                sbCmd.Append("IF NOT EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
                sbCmd.Append(myStaticVar.TBL_Machine);
                sbCmd.Append("' AND COLUMN_NAME = 'DataTransOn' ) ");
                // The ADD runs only when the IF NOT EXISTS finds no DataTransOn column.
                sbCmd.Append(" ALTER TABLE [dbo].[Machine] ADD [DataTransOn] [bit] NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                // remove unused cols
                DropCol(myStaticVar.TBL_Machine, "Inpath");
                DropCol(myStaticVar.TBL_Machine, "Outpath");
                DropCol(myStaticVar.TBL_Machine, "Blocklist");

                // add new col to table
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.Append("IF NOT EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
                sbCmd.Append(myStaticVar.TBL_Machine);
                sbCmd.Append("' AND COLUMN_NAME = 'Material' ) ");
                sbCmd.Append(" ALTER TABLE [dbo].[Machine] ADD [Material] [nvarchar](50) NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                // remove constraints and unused cols
                DropCol(myStaticVar.TBL_Machine, "PartMaterialID", "FK_Machine_PartMaterial");
                DropCol(myStaticVar.TBL_Machine, "Feed", "DF_Machine_Feed"); // feed has no constraint to remove on v10.x.x
                
                // rename column
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.Append("IF EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '"); 
                sbCmd.Append(myStaticVar.TBL_Machine);
                sbCmd.Append("' AND COLUMN_NAME = 'Model' ) ");
                // Model becomes MachTlType, the name that the value changes below and the unique
                // constraint further down refer to.
                sbCmd.Append(" EXEC sp_rename 'Machine.Model', 'MachTlType'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                // change MachTlType data if necessary
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Machine, "MachTlType", "MA", "MachTlType", "Alpha"));
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Machine, "MachTlType", "MB", "MachTlType", "Beta"));
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                // V13.0.0
                // Needs to be saved at this point since the default data adds the new records.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MachNo")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [MachNo] [int]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                    // Initialize new col with exiting data
                    sbCmd.Remove(0, sbCmd.Length);
                    // CNCIDs 1 to 4 get MachNo 1 to 4, and CNCIDs 5 to 8 start again at 1. For
                    // example, CNCID '6' gets MachNo 2. Rows with any other CNCID keep NULL. These
                    // values must be filled in before the unique constraint on MachTlType and
                    // MachNo is added further down.
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='1' WHERE [CNCID] ='1'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='2' WHERE [CNCID] ='2'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='3' WHERE [CNCID] ='3'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='4' WHERE [CNCID] ='4'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='1' WHERE [CNCID] ='5'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='2' WHERE [CNCID] ='6'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='3' WHERE [CNCID] ='7'");
                    sbCmd.AppendLine("UPDATE [dbo].[Machine] SET [MachNo] ='4' WHERE [CNCID] ='8'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // add new cols
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MultiSetupOn")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // Both columns are added under the MultiSetupOn check alone. Since they are
                    // nullable, existing rows stay NULL, and the defaults apply only to later
                    // inserts.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [JobWait] [nvarchar](50) CONSTRAINT [DF_Machine_JobWait] DEFAULT ''");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [MultiSetupOn] [bit] CONSTRAINT [DF_Machine_MultiSetupOn] DEFAULT '0'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                // JobWaitOn and its default are removed only after its replacement, JobWait, has
                // been added above.
                DropCol(myStaticVar.TBL_Machine, "JobWaitOn", "DF_Machine_JobWaitOn");

                sbCmd.Remove(0, sbCmd.Length);
                // Widening Controller to nvarchar(50) on every pass comes before the value
                // rewrites, so the new values fit the column.
                sbCmd.Append("ALTER TABLE [dbo].[Machine] ALTER COLUMN [Controller] [nvarchar](50)");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                // change controller data if necessary
                sbCmd.Remove(0, sbCmd.Length);
                // Rewrites Controller values through CmdUpdateOneVal, one statement for the Haas
                // values and one for the Fanuc values, sent as a single batch.
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Machine, "Controller", "Haas Mill", "Controller", "Haas"));
                sbCmd.AppendLine(SQLFunctions.CmdUpdateOneVal(myStaticVar.TBL_Machine, "Controller", "Fanuc 21i-MB", "Controller", "Fanuc"));
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "SpindleCool")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    // As with the other nullable columns added with a default, existing rows get
                    // NULL, not 0 or 1.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [SpindleCool] [bit] CONSTRAINT [DF_Machine_SpindleCool] DEFAULT '0'");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [G43Z] [decimal](18, 4) CONSTRAINT [DF_Machine_G43Z] DEFAULT '1'");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // add Unique() constraint if necessary
                if (!SQLFunctions.ChkTrueFalse(ChkConstraintExistCmd(myStaticVar.TBL_Machine, "Unique_MachTlType_MachNo")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // The constraint accepts the repeated MachNo values set above only where
                    // MachTlType differs between those rows.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD CONSTRAINT [Unique_MachTlType_MachNo] UNIQUE NONCLUSTERED ([MachTlType],[MachNo])");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "RandomAccess")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [RandomAccess] [bit] CONSTRAINT [DF_Machine_RandomAccess] DEFAULT '0'");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [PktSpace] [decimal](18, 4) CONSTRAINT [DF_Machine_PkeSpace] DEFAULT '0'");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "LockSetupMthd")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [LockSetupMthd] [nvarchar](50) NULL");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [JobSetupMthd] [nvarchar](50) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                    // default all machines when creating
                    // this allows machines to have individual defaults.
                    sbCmd.Remove(0, sbCmd.Length);
                    // Runs only on the pass that adds the two columns, giving every existing
                    // machine Dual and SAM. Values changed later per machine are not overwritten
                    // by later runs.
                    sbCmd.Append("UPDATE [dbo].[Machine] SET [LockSetupMthd] ='");
                    sbCmd.Append("Dual");
                    sbCmd.Append("',[JobSetupMthd] ='");
                    sbCmd.Append("SAM");
                    sbCmd.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                // add col if necessary
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MaxTlLen")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [MaxTlLen] [decimal](18, 4) CONSTRAINT [DF_Machine_MaxTlLen] DEFAULT '0'");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "Qty")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [Qty] int NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                    
                    // Runs only directly after the Qty column is first added, so it is not
                    // repeated on later passes.
                    CopyQtyData();
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "AssignLogo")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [AssignLogo] [nvarchar](20) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                    // Logo files are deleted only when AssignLogo is first added. A missing folder
                    // means there are no files to delete.
                    string[] fileNames = System.IO.Directory.Exists("C:\\SAM\\User Machine Logo\\") ? System.IO.Directory.GetFiles("C:\\SAM\\User Machine Logo\\", "*.jpg") : new string[0];
                    // Each .jpg file found is deleted. A folder that is missing was already
                    // handled by the empty array above.
                    foreach (string fi in fileNames)
                    {
                        File.Delete(fi);
                    }
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "Hminus")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    // The same session settings as in the JobHistory rebuild, applied before a
                    // single ALTER adds three columns.
                    sbCmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sbCmd.AppendLine("SET ARITHABORT ON");
                    sbCmd.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sbCmd.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sbCmd.AppendLine("SET ANSI_NULLS ON");
                    sbCmd.AppendLine("SET ANSI_PADDING ON");
                    sbCmd.AppendLine("SET ANSI_WARNINGS ON");
                    sbCmd.AppendLine("COMMIT");
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE dbo.Machine ADD");
                    sbCmd.AppendLine("[Hminus] bit NULL,");
                    sbCmd.AppendLine("[Vminus] bit NULL,");
                    // Zfx is added here and replaced by Zs and Zf further down in the same pass. A
                    // database without Hminus ends up with Zs and Zf and no Zfx.
                    sbCmd.AppendLine("[Zfx] [decimal](18, 4) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MoveUpDn")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [MoveUpDn] [bit] NULL");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [WcX] [decimal](18, 4) NULL");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [WcY] [decimal](18, 4) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // Each two-argument DropCol is a no-op when the column is already gone.
                DropCol(myStaticVar.TBL_Machine, "ONum");
                DropCol(myStaticVar.TBL_Machine, "HXaxis");

                DropCol(myStaticVar.TBL_Machine, "StartLoc"); // Moved to status o1000 sam status settings
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MzeroLine")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // Added as a nullable column with no default, so existing rows hold NULL.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [MzeroLine] [decimal](18, 4) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // The presence of Zfx triggers the change. Zfx is dropped, and Zs and Zf are added
                // together, so once Zfx is gone this block is skipped.
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "Zfx"))) // do throuhgout all versions of every table if necessary
                {
                    DropCol(myStaticVar.TBL_Machine, "Zfx");
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [Zs] [decimal](18,4) NULL");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [Zf] [decimal](18,4) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "CustomGCode")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    // Added as a nullable column with no default, so existing rows hold NULL.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[Machine] ADD [CustomGCode] [bit] NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // V14.5.0 ITF-18
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd(myStaticVar.TBL_Machine, "MistCool")))
                {
                    // The default constraint is removed first, because DropCol would fail while a
                    // default is still bound to MistCool.
                    DropDefaultConstraint(myStaticVar.TBL_Machine, "MistCool");
                    DropCol(myStaticVar.TBL_Machine, "MistCool"); // remove unused col
                }

                // V21.1.0 ITF-875 change colname
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.Append("IF EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
                sbCmd.Append(myStaticVar.TBL_Machine);
                sbCmd.Append("' AND COLUMN_NAME = 'G43Z' ) ");
                // sp_rename changes only the column name. The default created earlier as
                // DF_Machine_G43Z keeps its name.
                sbCmd.Append(" EXEC sp_rename 'Machine.G43Z', 'IniStartZ'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());


                // V21.1.0 ITF-713 Rm hard code & replace with 0
                sbCmd.Remove(0, sbCmd.Length);
                // Only rows whose Offsetconst equals '10000.0000' are set to '0'; other values
                // stay. After the first run no rows match, so later runs change nothing.
                sbCmd.Append("UPDATE [dbo].[").Append(myStaticVar.TBL_Machine).AppendLine("]");
                sbCmd.AppendLine("SET [Offsetconst] = '0'");
                sbCmd.AppendLine("WHERE [Offsetconst]='10000.0000'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
            }
            catch (System.Exception e)
            {
                // Only the message is kept, and any steps after the failing statement are skipped.
                myFunctionModel.TraceLineMsg(e.Message);
            }
        } // end ChkMachine
    }
}
