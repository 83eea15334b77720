/*
 * Converts the ToolID key of the CMTool table, and the columns that point at it in eight other
 * tables, from int to nvarchar(50) in a SQL Server database. The single method reads each column's
 * type from INFORMATION_SCHEMA and, only where it still reads "int", sends a script that builds a
 * Tmp_ copy of the table with the new type, copies the rows across, drops the old table, renames
 * the copy and re-adds its keys. CMTool is converted first, because the rebuilt child tables
 * re-create foreign keys that point at CMTool.ToolID, and SQL Server requires those columns to
 * share a type. One StringBuilder is cleared and reused for every query and script. Because every
 * step re-checks the type, a column that is already nvarchar is skipped, so the method can run
 * again after a partial run. The last step adds a nullable Len column to CMTool if it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Runs every check and rebuild in a fixed order: CMTool, CMTlCarbideDetail3,
        /// CMTlCarbideDetail2, TlAssembly, CMTlMachingData, CMTFlute, CMTlTapPitch, CMTlLockHd,
        /// CMTlCarbideDetail, CMTlBanner, then the Len column. Each rebuild is sent in a single
        /// UpdateTables call on the ConnStrTWMDB connection.
        /// </summary>
        private void ChgTlIDDataTypeCMTool()
        {
            // One try covers the whole sequence. The first exception that reaches the outer catch
            // ends the method, so none of the later tables are checked on that run.
            try
            {
                // Reused for every query and script. Each step first empties it with Remove(0,
                // Length), so text from one step never leaks into the next.
                StringBuilder cmd1 = new StringBuilder();

                // INFORMATION_SCHEMA.COLUMNS gives the type name in lower case, for example "int"
                // or "nvarchar", for the dbo.CMTool.ToolID column.
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTool' AND COLUMN_NAME ='ToolID'");
                // SelectOneField returns the first field of the result, and myConvertor.ToString
                // turns it into text for the exact comparison below.
                string resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // Only the exact text "int" starts the rebuild. Any other result, such as
                // "nvarchar" after an earlier run, skips the block, so CMTool is never rebuilt
                // twice.
                if (resultDataType == "int")
                {
                    // The rename has its own try, so its failure is only logged and the conversion
                    // of CMTool still goes ahead.
                    try
                    {
                        cmd1.Remove(0, cmd1.Length);
                        // Renames the constraint FK_CMTFlute_CMTFlute to FK_CMTFlute_CMTool. The
                        // later call for CMTFlute in this block then finds the constraint under
                        // the name it expects.
                        cmd1.Append("EXEC  sp_rename 'FK_CMTFlute_CMTFlute', 'FK_CMTFlute_CMTool'");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Writes only the message. Execution continues with the main CMTool script
                        // below.
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }

                    // Clears the rename command, which is still in the builder, before the main
                    // script is assembled.
                    cmd1.Remove(0, cmd1.Length);
                    // Opens the script with a short transaction that only sets session options.
                    // These options stay in effect for the rest of the batch, which is sent as one
                    // string, so the DDL that follows runs under them.
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("SET QUOTED_IDENTIFIER ON");
                    cmd1.AppendLine("SET ARITHABORT ON");
                    cmd1.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    cmd1.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    cmd1.AppendLine("SET ANSI_NULLS ON");
                    cmd1.AppendLine("SET ANSI_PADDING ON");
                    cmd1.AppendLine("SET ANSI_WARNINGS ON");
                    cmd1.AppendLine("COMMIT");

                    // Passes the builder, a table name and a constraint name to
                    // GenCmdCheckandDropConstrain, so whatever it adds is placed after the SET
                    // options and before the new table is created. The child-table blocks below
                    // re-create these same constraint names.
                    GenCmdCheckandDropConstrain(cmd1, "CMTlMachingData", "FK_CMTlMachingData_PartMaterial");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlLockHd", "FK_CMTlLockHd_TlHolder");
                    GenCmdCheckandDropConstrain(cmd1, "TlAssembly", "FK_TlAssembly_TlHolder");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlCarbideDetail", "FK_CMTlCarbideDetail_ToolCarb");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlCarbideDetail2", "FK_CMTlCarbideDetail2_ToolCarb");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlCarbideDetail3", "FK_CMTlCarbideDetail3_ToolCarb");

                    // The rebuild of CMTool itself: create, copy, drop the old table, rename the
                    // new one and add the primary key, all in one transaction that ends with
                    // COMMIT.
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    // The new table has the same columns as the old one, except that ToolID
                    // becomes nvarchar(50) NOT NULL.
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTool");
                    cmd1.AppendLine("(");
                    // Every existing int value fits in 50 characters. For example, an id of
                    // -2147483648 is 11 characters long.
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("ToolNum int NOT NULL,");
                    cmd1.AppendLine("CMType nvarchar(20) NULL,");
                    cmd1.AppendLine("Name nvarchar(50) NULL,");
                    cmd1.AppendLine("Dia numeric(18, 4) NULL,");
                    cmd1.AppendLine("UseStatus nvarchar(30) NULL,");
                    cmd1.AppendLine("Description nvarchar(MAX) NULL,");
                    cmd1.AppendLine("TlPicID nvarchar(50) NULL,");
                    cmd1.AppendLine("Picture nvarchar(50) NULL,");
                    cmd1.AppendLine("ConsumableType nvarchar(30) NULL,");
                    cmd1.AppendLine("AssignConsumable bit NULL,");
                    cmd1.AppendLine("ToolType nvarchar(50) NULL,");
                    cmd1.AppendLine("SpdlCW nvarchar(20) NULL,");
                    cmd1.AppendLine("SpdlCool bit NULL,");
                    cmd1.AppendLine("FloodCool bit NULL,");
                    cmd1.AppendLine("Username nvarchar(50) NULL,");
                    cmd1.AppendLine("AssignTlHd bit NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    // Puts the nvarchar(MAX) Description column's large-value storage in the
                    // PRIMARY filegroup.
                    cmd1.AppendLine("TEXTIMAGE_ON [PRIMARY]");
                    // Copies rows only when the old table has any. An empty CMTool skips the copy,
                    // and the new table starts empty.
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTool)");
                    // The INSERT ... SELECT is run inside EXEC as a separate dynamic statement.
                    // Its single-quoted text continues on the next line and closes with ') there.
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTool (ToolID, ToolNum, CMType, Name, Dia, UseStatus, Description, TlPicID, Picture, ConsumableType, AssignConsumable, ToolType, SpdlCW, SpdlCool, FloodCool, Username, AssignTlHd)");
                    // CONVERT turns each int ToolID into text, so 1001 becomes N'1001'. HOLDLOCK
                    // TABLOCKX keeps an exclusive lock on the old table until the copy is done.
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), ToolNum, CMType, Name, Dia, UseStatus, Description, TlPicID, Picture, ConsumableType, AssignConsumable, ToolType, SpdlCW, SpdlCool, FloodCool, Username, AssignTlHd FROM dbo.CMTool WITH (HOLDLOCK TABLOCKX)')");
                    // Unlike the calls that follow, these two constraints are dropped with plain
                    // ALTER TABLE statements and no existence check, so the script expects both to
                    // exist.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlBanner");
                    cmd1.AppendLine("DROP CONSTRAINT FK_CMTlBanner_CMTool");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail");
                    cmd1.AppendLine("DROP CONSTRAINT FK_CMTlCarbideDetail_CMTool");
                    // Every remaining foreign key that points at CMTool must be gone before the
                    // DROP TABLE below can succeed, because SQL Server refuses to drop a table
                    // that a foreign key still references.
                    GenCmdCheckandDropConstrain(cmd1, "CMTlLockHd", "FK_CMTlLockHd_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlTapPitch", "FK_CMTlTapPitch_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "CMTFlute", "FK_CMTFlute_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlMachingData", "FK_CMTlMachingData_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "TlAssembly", "FK_TlAssembly_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlCarbideDetail2", "FK_CMTlCarbideDetail2_CMTool");
                    GenCmdCheckandDropConstrain(cmd1, "CMTlCarbideDetail3", "FK_CMTlCarbideDetail3_CMTool");
                    // The old table goes only after its rows have been copied into Tmp_CMTool in
                    // the same transaction.
                    cmd1.AppendLine("DROP TABLE dbo.CMTool");
                    // 'OBJECT' tells sp_rename that the target is a table. After this, the name
                    // CMTool refers to the nvarchar version.
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTool', N'CMTool', 'OBJECT' ");
                    // The primary key is added only after the old table is dropped, so the name
                    // PK_CMTool is free again. The key is added to the renamed table.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTool ADD CONSTRAINT");
                    cmd1.AppendLine("PK_CMTool PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    cmd1.AppendLine("COMMIT");
                    // The whole assembled script is sent in one call. The foreign keys from the
                    // child tables to CMTool are not restored here; each child block below
                    // re-creates its own when that child is rebuilt.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                // Starts the CMTlCarbideDetail3 step. It is checked even when the CMTool block was
                // skipped, because a run that stopped earlier may have converted CMTool but not
                // this table.
                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlCarbideDetail3' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // Rebuilding this table re-adds a foreign key to CMTool.ToolID. That key only
                // works once CMTool.ToolID is already nvarchar(50), which is why the CMTool block
                // comes first.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    // The same create, copy, drop and rename pattern as CMTool, with only ToolID
                    // converted. PartNum is copied as it is.
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlCarbideDetail3");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    cmd1.AppendLine("RequiredNum int NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    // An empty source table skips the copy, and the renamed table starts empty.
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlCarbideDetail3)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlCarbideDetail3 (ToolID, PartNum, RequiredNum)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.CMTlCarbideDetail3 WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlCarbideDetail3");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlCarbideDetail3', N'CMTlCarbideDetail3', 'OBJECT' ");
                    // No primary key is added here. The rebuilt table gets back only its two
                    // foreign keys.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail3 ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail3_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    // Both foreign keys CASCADE. Changing or deleting a CMTool.ToolID or a
                    // ToolCarb.PartNum updates or deletes the matching rows here.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail3 ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail3_ToolCarb FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") REFERENCES dbo.ToolCarb");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    // If this script fails, the exception reaches the outer catch, and the later
                    // tables stay unconverted until the next run.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                // The CMTlCarbideDetail2 step. Its script matches the CMTlCarbideDetail3 one, with
                // the table and constraint names changed.
                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlCarbideDetail2' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // Skipped unless ToolID here still reads "int".
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlCarbideDetail2");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    cmd1.AppendLine("RequiredNum int NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlCarbideDetail2)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlCarbideDetail2 (ToolID, PartNum, RequiredNum)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.CMTlCarbideDetail2 WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlCarbideDetail2");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlCarbideDetail2', N'CMTlCarbideDetail2', 'OBJECT' ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail2 ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail2_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    // Re-creates the PartNum link to ToolCarb under the name
                    // FK_CMTlCarbideDetail2_ToolCarb, the same name the CMTool block passed for
                    // dropping.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail2 ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail2_ToolCarb FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") REFERENCES dbo.ToolCarb");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                // For TlAssembly the column that points at CMTool is CMTlID, not ToolID, so this
                // query checks CMTlID.
                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlAssembly' AND COLUMN_NAME ='CMTlID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // Only CMTlID is converted in this block. TlHdID is copied unchanged into an
                // nvarchar(50) column.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    // With XACT_ABORT ON, any run-time error in this script rolls back the whole
                    // transaction, so a half-built Tmp_TlAssembly cannot be committed. Of all the
                    // blocks, only this one sets it.
                    cmd1.AppendLine("SET XACT_ABORT ON");
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_TlAssembly");
                    cmd1.AppendLine("(");
                    // TlHdID is declared nvarchar(50) so that it matches the TlHolder.TlHdID
                    // column that the foreign key re-added below points at.
                    cmd1.AppendLine("TlHdID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("CMTlID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("Dia numeric(18, 4) NULL,");
                    cmd1.AppendLine("Length numeric(18, 4) NULL,");
                    cmd1.AppendLine("UseStatus nvarchar(30) NULL,");
                    cmd1.AppendLine("MinLength numeric(18, 4) NULL,");
                    cmd1.AppendLine("WorkLen numeric(18, 4) NULL,");
                    cmd1.AppendLine("Username nvarchar(50) NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.TlAssembly)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlAssembly (TlHdID, CMTlID, Dia, Length, UseStatus, MinLength, WorkLen, Username)");
                    // CONVERT is applied to CMTlID only. The other columns keep their values.
                    cmd1.AppendLine("SELECT TlHdID, CONVERT(nvarchar(50), CMTlID), Dia, Length, UseStatus, MinLength, WorkLen, Username FROM dbo.TlAssembly WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.TlAssembly");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlAssembly', N'TlAssembly', 'OBJECT' ");
                    // The primary key covers TlHdID alone, so each holder can appear in only one
                    // TlAssembly row. A duplicate TlHdID makes this statement fail.
                    cmd1.AppendLine("ALTER TABLE dbo.TlAssembly ADD CONSTRAINT");
                    cmd1.AppendLine("PK_TlAssembly PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("TlHdID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // Links CMTlID to CMTool.ToolID. Both are now nvarchar(50), which a foreign
                    // key requires.
                    cmd1.AppendLine("ALTER TABLE dbo.TlAssembly ADD CONSTRAINT");
                    cmd1.AppendLine("FK_TlAssembly_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("CMTlID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    // Re-creates FK_TlAssembly_TlHolder, which the CMTool block passed for
                    // dropping.
                    cmd1.AppendLine("ALTER TABLE dbo.TlAssembly ADD CONSTRAINT");
                    cmd1.AppendLine("FK_TlAssembly_TlHolder FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("TlHdID");
                    cmd1.AppendLine(") REFERENCES dbo.TlHolder");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("TlHdID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    // Turns the option off again after COMMIT, so it does not stay on for the rest
                    // of the session.
                    cmd1.AppendLine("SET XACT_ABORT OFF");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlMachingData' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // The CMTlMachingData step. PMaterialID stays an int, and only ToolID is
                // converted.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlMachingData");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("PMaterialID int NOT NULL,");
                    cmd1.AppendLine("Feed numeric(18, 4) NULL,");
                    cmd1.AppendLine("Speed numeric(18, 0) NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlMachingData)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlMachingData (ToolID, PMaterialID, Feed, Speed)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PMaterialID, Feed, Speed FROM dbo.CMTlMachingData WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlMachingData");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlMachingData', N'CMTlMachingData', 'OBJECT' ");
                    // The primary key is composite. A tool may have one row for each material, and
                    // a repeated (ToolID, PMaterialID) pair makes this statement fail.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlMachingData ADD CONSTRAINT");
                    cmd1.AppendLine("PK_CMTlMachingData PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID,");
                    cmd1.AppendLine("PMaterialID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlMachingData ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlMachingData_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlMachingData ADD CONSTRAINT");
                    // Links PMaterialID to PartMaterial.PMaterialID under the name the CMTool
                    // block passed for dropping.
                    cmd1.AppendLine("FK_CMTlMachingData_PartMaterial FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PMaterialID");
                    cmd1.AppendLine(") REFERENCES dbo.PartMaterial");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PMaterialID");
                    // NO ACTION, unlike the CASCADE keys: deleting or re-keying a PartMaterial row
                    // that these rows still use is rejected.
                    cmd1.AppendLine(") ON UPDATE  NO ACTION ");
                    cmd1.AppendLine("ON DELETE  NO ACTION ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTFlute' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // The CMTFlute step. Its foreign key is named FK_CMTFlute_CMTool, the name given
                // earlier by the sp_rename.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTFlute");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("FLute int NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTFlute)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTFlute (ToolID, FLute)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), FLute FROM dbo.CMTFlute WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTFlute");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTFlute', N'CMTFlute', 'OBJECT' ");
                    // ToolID alone is the primary key, so each tool has at most one flute row.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTFlute ADD CONSTRAINT");
                    cmd1.AppendLine("PK_CMTFlute PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // The single foreign key ties each flute row to its CMTool row. ON DELETE
                    // CASCADE removes the row together with the tool.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTFlute ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTFlute_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlTapPitch' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // The CMTlTapPitch step. It follows the same pattern, with one row per tool.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlTapPitch");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    // PitchValue and PitchType are copied unchanged. Only ToolID is converted.
                    cmd1.AppendLine("PitchValue decimal(18, 3) NULL,");
                    cmd1.AppendLine("PitchType int NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlTapPitch)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlTapPitch (ToolID, PitchValue, PitchType)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PitchValue, PitchType FROM dbo.CMTlTapPitch WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlTapPitch");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlTapPitch', N'CMTlTapPitch', 'OBJECT' ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlTapPitch ADD CONSTRAINT");
                    cmd1.AppendLine("PK_CMTlTapPitch PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlTapPitch ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlTapPitch_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlLockHd' AND COLUMN_NAME ='CMTlID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // In CMTlLockHd the column CMTlID points at CMTool. The column named ToolID points
                // at TlHolder instead, as the foreign keys below show.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlLockHd");
                    cmd1.AppendLine("(");
                    // Both columns become nvarchar(50) NOT NULL. The copy converts only CMTlID and
                    // passes ToolID through as it is.
                    cmd1.AppendLine("CMTlID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlLockHd)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlLockHd (CMTlID, ToolID)");
                    // ToolID is inserted without CONVERT. It already matches TlHolder.TlHdID,
                    // which the second foreign key needs.
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), CMTlID), ToolID FROM dbo.CMTlLockHd WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlLockHd");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlLockHd', N'CMTlLockHd', 'OBJECT' ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlLockHd ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlLockHd_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("CMTlID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlLockHd ADD CONSTRAINT");
                    // Links the column named ToolID to TlHolder.TlHdID, not to CMTool.
                    cmd1.AppendLine("FK_CMTlLockHd_TlHolder FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.TlHolder");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("TlHdID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlCarbideDetail' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // The CMTlCarbideDetail step. It matches the CarbideDetail2 and CarbideDetail3
                // steps: no primary key, and foreign keys to CMTool and ToolCarb.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlCarbideDetail");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    cmd1.AppendLine("RequiredNum int NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlCarbideDetail)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlCarbideDetail (ToolID, PartNum, RequiredNum)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.CMTlCarbideDetail WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlCarbideDetail");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlCarbideDetail', N'CMTlCarbideDetail', 'OBJECT' ");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    // Re-creates the ToolCarb link under the name the CMTool block passed for
                    // dropping.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlCarbideDetail ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlCarbideDetail_ToolCarb FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") REFERENCES dbo.ToolCarb");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("PartNum");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                cmd1.Remove(0, cmd1.Length);
                cmd1.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                cmd1.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTlBanner' AND COLUMN_NAME ='ToolID'");
                resultDataType = myConvertor.ToString(SQLFunctions.SelectOneField(cmd1.ToString(), myStaticVar.ConnStrTWMDB));
                // The CMTlBanner step. Its foreign key to CMTool was dropped directly in the
                // CMTool block and is only restored here.
                if (resultDataType == "int")
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    cmd1.AppendLine("CREATE TABLE dbo.Tmp_CMTlBanner");
                    cmd1.AppendLine("(");
                    // CompanyLogo and Banner are copied unchanged.
                    cmd1.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    cmd1.AppendLine("CompanyLogo nvarchar(50) NULL,");
                    cmd1.AppendLine("Banner nvarchar(50) NULL");
                    cmd1.AppendLine(")  ON [PRIMARY]");
                    cmd1.AppendLine("IF EXISTS(SELECT * FROM dbo.CMTlBanner)");
                    cmd1.AppendLine("EXEC('INSERT INTO dbo.Tmp_CMTlBanner (ToolID, CompanyLogo, Banner)");
                    cmd1.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), CompanyLogo, Banner FROM dbo.CMTlBanner WITH (HOLDLOCK TABLOCKX)')");
                    cmd1.AppendLine("DROP TABLE dbo.CMTlBanner");
                    cmd1.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CMTlBanner', N'CMTlBanner', 'OBJECT' ");
                    // ToolID alone is the primary key, so each tool has at most one banner row.
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlBanner ADD CONSTRAINT");
                    cmd1.AppendLine("PK_CMTlBanner PRIMARY KEY CLUSTERED ");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    cmd1.AppendLine("ALTER TABLE dbo.CMTlBanner ADD CONSTRAINT");
                    cmd1.AppendLine("FK_CMTlBanner_CMTool FOREIGN KEY");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") REFERENCES dbo.CMTool");
                    cmd1.AppendLine("(");
                    cmd1.AppendLine("ToolID");
                    cmd1.AppendLine(") ON UPDATE  CASCADE ");
                    cmd1.AppendLine("ON DELETE  CASCADE ");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }

                // Runs whether or not any conversion ran. The command from ChkColExistCmd is
                // checked with ChkTrueFalse, and the column is added only when that check is
                // false.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTool","Len")))
                {
                    cmd1.Remove(0, cmd1.Length);
                    cmd1.AppendLine("BEGIN TRANSACTION");
                    // Len is nullable numeric(18, 4), so existing rows get NULL and inserts that
                    // don't name Len still succeed.
                    cmd1.AppendLine("ALTER TABLE [dbo].[CMTool] ADD [Len] [numeric](18, 4) NULL");
                    cmd1.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd1.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs only the message of the first exception. The steps already sent stay
                // applied, and the remaining checks run again on the next call.
                myFunctionModel.TraceLineMsg(ex.Message);
            }

        }
    }
}
