/*
 * Converts the ToolID column from int to nvarchar(50) in the Tool table and in the tables that
 * refer to it, in the database reached through myStaticVar.ConnStrTWMDB. For each table in turn,
 * the method reads the column's DATA_TYPE from INFORMATION_SCHEMA.COLUMNS. Only when it reads
 * "int" does it build one T-SQL script in a shared StringBuilder and pass it to
 * SQLFunctions.UpdateTables. Each script follows one pattern: create a Tmp_ table with the new
 * column type, copy the rows with CONVERT, drop the old table, rename the copy, then add its keys
 * back. Tool goes first, and its script drops the eight named foreign keys that point at Tool; the
 * later per-table scripts re-add them against the new nvarchar key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Each table is checked on its own, so a table that is already nvarchar is skipped while
        /// the others are still converted. Once a rebuild has run, that table's check no longer
        /// reads "int", so calling the method again leaves it untouched.
        /// </summary>
        private void ChgToolIDDataTypeForTool()
        {
            // One try covers every check and script, so the first exception stops all the tables
            // that come after it.
            try
            {
                // One builder is reused for every query and script. Each step empties it with
                // Remove(0, Length) before appending new text.
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                // DATA_TYPE holds the bare type name without a length. It is "int" for an int
                // column and "nvarchar" for an nvarchar(50) column.
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'Tool' AND COLUMN_NAME ='ToolID'");
                // The single field is turned into a string by myConvertor.ToString. The test below
                // compares it exactly against "int".
                string text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                // Only the exact text "int" starts the Tool rebuild. For example, on a second run
                // the query returns "nvarchar", this branch is skipped, and control goes straight
                // to the ToolCarbDetail check.
                if (text == "int")
                {
                    // Clears the SELECT text so the builder holds only the migration script that
                    // follows.
                    stringBuilder.Remove(0, stringBuilder.Length);
                    // These SET options are issued and committed ahead of the rebuild, in the same
                    // script that UpdateTables runs.
                    stringBuilder.AppendLine("BEGIN TRANSACTION");
                    stringBuilder.AppendLine("SET QUOTED_IDENTIFIER ON");
                    stringBuilder.AppendLine("SET ARITHABORT ON");
                    stringBuilder.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    stringBuilder.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    stringBuilder.AppendLine("SET ANSI_NULLS ON");
                    stringBuilder.AppendLine("SET ANSI_PADDING ON");
                    stringBuilder.AppendLine("SET ANSI_WARNINGS ON");
                    stringBuilder.AppendLine("COMMIT");
                    
                    // Each call passes the builder, a table name and a constraint name to
                    // GenCmdCheckandDropConstrain. The four constraints named here are re-created
                    // under the same names by the later MachingData, TlCarbideDetail2,
                    // TlCarbideDetail3 and ToolCarbDetail blocks. These calls come before the
                    // rebuild transaction opens.
                    this.GenCmdCheckandDropConstrain(stringBuilder, "MachingData", "FK_MachingData_PartMaterial");
                    this.GenCmdCheckandDropConstrain(stringBuilder, "TlCarbideDetail2", "FK_TlCarbideDetail2_ToolCarb");
                    this.GenCmdCheckandDropConstrain(stringBuilder, "TlCarbideDetail3", "FK_TlCarbideDetail3_ToolCarb");
                    this.GenCmdCheckandDropConstrain(stringBuilder, "ToolCarbDetail", "FK_ToolCarbDetail_ToolCarb");

                    // Opens the transaction that the final COMMIT of this script closes. The copy,
                    // drop, rename and key creation for Tool all sit inside it.
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // In SQL Server, constraint names must be unique within a schema. The old
                    // table's defaults therefore have to go before Tmp_Tool re-adds DF_Tool_Dia,
                    // DF_Tool_Length and DF_Tool_AssignCarb under the same names.
                    // DF_Tool_ToolGroup is dropped but not re-added, so the new ToolGroup column
                    // has no default.
                    GenCmdCheckandDropConstrain(stringBuilder, "Tool", "DF_Tool_Dia");     
                    GenCmdCheckandDropConstrain(stringBuilder, "Tool", "DF_Tool_Length");
                    GenCmdCheckandDropConstrain(stringBuilder, "Tool", "DF_Tool_ToolGroup");
                    GenCmdCheckandDropConstrain(stringBuilder, "Tool", "DF_Tool_AssignCarb");

                    // The new table keeps the old column list. ToolID becomes nvarchar(50) NOT
                    // NULL and ToolGroup becomes nvarchar(50). It has no keys yet; those are added
                    // only after the rename.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("ToolNum int NOT NULL,");
                    stringBuilder.AppendLine("Name nvarchar(50) NULL,");
                    stringBuilder.AppendLine("Dia decimal(18, 4) NULL,");
                    stringBuilder.AppendLine("Length decimal(18, 4) NULL,");
                    stringBuilder.AppendLine("UseStatus nvarchar(30) NULL,");
                    stringBuilder.AppendLine("Description nvarchar(MAX) NULL,");
                    stringBuilder.AppendLine("Picture nvarchar(50) NULL,");
                    // Alias is NOT NULL in the new table, so the copy below needs every existing
                    // row to have an Alias.
                    stringBuilder.AppendLine("Alias nvarchar(6) NOT NULL,");
                    stringBuilder.AppendLine("ToolGroup nvarchar(50) NULL,");
                    stringBuilder.AppendLine("MachTlType nvarchar(5) NULL,");
                    stringBuilder.AppendLine("ConsumableType nvarchar(20) NULL,");
                    stringBuilder.AppendLine("AssignConsumable bit NULL,");
                    stringBuilder.AppendLine("ToolType nvarchar(20) NULL,");
                    stringBuilder.AppendLine("Username nvarchar(50) NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // Re-adds the zero default for Dia. The same pattern follows for Length and
                    // AssignConsumable, so inserts that omit these columns store 0.
                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_Tool ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_Tool_Dia DEFAULT ((0)) FOR Dia");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_Tool ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_Tool_Length DEFAULT ((0)) FOR Length");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_Tool ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_Tool_AssignCarb DEFAULT ((0)) FOR AssignConsumable");

                    // IF EXISTS skips the copy when Tool has no rows. In that case Tmp_Tool starts
                    // empty and the rest of the script still runs.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.Tool)");
                    // The INSERT runs through EXEC as its own dynamic batch, compiled only when it
                    // is reached. Any single quote added inside this text would need doubling.
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_Tool (ToolID, ToolNum, Name, Dia, Length, UseStatus, Description, Picture, Alias, ToolGroup, MachTlType, ConsumableType, AssignConsumable, ToolType, Username)");
                    // CONVERT turns each int key into text; for example, ToolID 1234 becomes
                    // N'1234'. The longest int, -2147483648, has 11 characters, so it fits in
                    // nvarchar(50). Distinct ints give distinct strings, so the conversion creates
                    // no new duplicate keys. HOLDLOCK TABLOCKX holds an exclusive lock on Tool
                    // until the transaction ends, so no row can change between this copy and the
                    // DROP.
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), ToolNum, Name, Dia, Length, UseStatus, Description, Picture, Alias, CONVERT(nvarchar(50), ToolGroup), MachTlType, ConsumableType, AssignConsumable, ToolType, Username FROM dbo.Tool WITH (HOLDLOCK TABLOCKX)')");
                    // A failed copy, e.g. a NULL Alias, rolls the rebuild back so Tool is not dropped.
                    stringBuilder.AppendLine("IF @@ERROR <> 0 BEGIN IF @@TRANCOUNT > 0 ROLLBACK RETURN END");

                    // SQL Server refuses to drop a table that a foreign key refers to, so these
                    // eight keys are removed first. Each one is re-created with the same name by
                    // its own table's block below, which rebuilds that table when its ToolID still
                    // reads "int".
                    GenCmdCheckandDropConstrain(stringBuilder, "CompBanner", "FK_CompBanner_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "MstTlData", "FK_MstTlData_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "TlCarbideDetail2", "FK_TlCarbideDetail2_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "TlCarbideDetail3", "FK_TlCarbideDetail3_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "ToolFlute", "FK_ToolFlute_ToolFlute");
                    GenCmdCheckandDropConstrain(stringBuilder, "TapPitch", "FK_TapPitch_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "MachingData", "FK_MachingData_Tool");
                    GenCmdCheckandDropConstrain(stringBuilder, "ToolCarbDetail", "FK_ToolCarbDetail_Tool");

                    // Dropping the old table also removes any constraints still on it, which frees
                    // names such as PK_Tool for the new table.
                    stringBuilder.AppendLine("DROP TABLE dbo.Tool");

                    // After the rename, every later statement that names dbo.Tool refers to the
                    // rebuilt table with the nvarchar key.
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_Tool', N'Tool', 'OBJECT' ");
                    // The clustered primary key on ToolID is added only after the data is in
                    // place. With IGNORE_DUP_KEY OFF, a duplicate ToolID makes this statement fail
                    // rather than being silently dropped.
                    stringBuilder.AppendLine("ALTER TABLE dbo.Tool ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_Tool PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // The unique key on the pair (MachTlType, ToolNum) means two rows may share a
                    // ToolNum only if their MachTlType differs. Copied rows that repeat a pair
                    // make this statement fail.
                    stringBuilder.AppendLine("ALTER TABLE dbo.Tool ADD CONSTRAINT");
                    stringBuilder.AppendLine("Unique_MachTlType_ToolNum UNIQUE NONCLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("MachTlType,");
                    stringBuilder.AppendLine("ToolNum");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    stringBuilder.AppendLine("COMMIT");

                    // The whole script, from the SET options to the final COMMIT, is passed in a
                    // single UpdateTables call.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // This check runs whether or not Tool was rebuilt, so a child table that is still
                // int is converted even when Tool is already nvarchar.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'ToolCarbDetail' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                // An "int" result means ToolCarbDetail still has the old key type. Its foreign key
                // to Tool must then be rebuilt to match Tool's nvarchar key.
                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");
                    // Unlike the other defaults, this one is dropped by a plain ALTER TABLE rather
                    // than through GenCmdCheckandDropConstrain. The script therefore expects
                    // DF_ToolCarbDetail_RequiredNum to exist on the old table. Its name is reused
                    // for the new table's default just below.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolCarbDetail");
                    stringBuilder.AppendLine("DROP CONSTRAINT DF_ToolCarbDetail_RequiredNum");

                    // PartNum keeps its nvarchar(30) type. Only ToolID changes type in this
                    // rebuild.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_ToolCarbDetail");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    stringBuilder.AppendLine("RequiredNum int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_ToolCarbDetail ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_ToolCarbDetail_RequiredNum DEFAULT ((0)) FOR RequiredNum");

                    // Empty source tables skip the copy. The dynamic INSERT converts ToolID the
                    // same way as in the Tool block.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.ToolCarbDetail)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_ToolCarbDetail (ToolID, PartNum, RequiredNum)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.ToolCarbDetail WITH (HOLDLOCK TABLOCKX)')");

                    // The drop succeeds only if no other table's foreign key still refers to
                    // ToolCarbDetail.
                    stringBuilder.AppendLine("DROP TABLE dbo.ToolCarbDetail");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_ToolCarbDetail', N'ToolCarbDetail', 'OBJECT' ");
                    // The composite key (ToolID, PartNum) allows one row per part number for each
                    // tool.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolCarbDetail ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_ToolCarbDetail_1 PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID,");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Re-creates the key that the Tool block dropped, now nvarchar to nvarchar. ON
                    // UPDATE CASCADE carries a changed Tool.ToolID into these rows, and deleting a
                    // tool deletes its rows here.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolCarbDetail ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_ToolCarbDetail_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");

                    // ON DELETE NO ACTION here means deleting a ToolCarb part that is still listed
                    // in ToolCarbDetail is refused. The TlCarbideDetail2 and TlCarbideDetail3 keys
                    // to ToolCarb cascade the delete instead.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolCarbDetail ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_ToolCarbDetail_ToolCarb FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") REFERENCES dbo.ToolCarb");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  NO ACTION ");
                    stringBuilder.AppendLine("COMMIT");

                    // Each table's script runs in its own UpdateTables call, so a later table's
                    // script runs only after this call returns.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // MachingData is keyed by tool and part material together, so its ToolID is
                // checked next.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'MachingData' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");
                    // The two defaults are removed so that the same names can be added to
                    // Tmp_MachingData below.
                    this.GenCmdCheckandDropConstrain(stringBuilder, "MachingData", "DF_MachingData_Feed");
                    this.GenCmdCheckandDropConstrain(stringBuilder, "MachingData", "DF_MachingData_Speed");

                    // PMaterialID stays int. Only ToolID moves to nvarchar(50).
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_MachingData");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("PMaterialID int NOT NULL,");
                    stringBuilder.AppendLine("Feed decimal(18, 4) NULL,");
                    stringBuilder.AppendLine("Speed decimal(18, 0) NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_MachingData ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_MachingData_Feed DEFAULT ((0)) FOR Feed");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_MachingData ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_MachingData_Speed DEFAULT ((0)) FOR Speed");

                    // Rows are copied only when MachingData has any. Feed and Speed are carried
                    // across as they are.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.MachingData)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachingData (ToolID, PMaterialID, Feed, Speed)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PMaterialID, Feed, Speed FROM dbo.MachingData WITH (HOLDLOCK TABLOCKX)')");
                    
                    stringBuilder.AppendLine("DROP TABLE dbo.MachingData");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachingData', N'MachingData', 'OBJECT' ");
                    
                    // The composite key (ToolID, PMaterialID) holds one feed and speed row per
                    // tool and material.
                    stringBuilder.AppendLine("ALTER TABLE dbo.MachingData ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_MachingData_1 PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID,");
                    stringBuilder.AppendLine("PMaterialID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Re-creates the key to Tool that the Tool block dropped. Deleting or renaming
                    // a tool cascades into MachingData.
                    stringBuilder.AppendLine("ALTER TABLE dbo.MachingData ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_MachingData_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");

                    // Restores FK_MachingData_PartMaterial, which the Tool block drops before its
                    // own transaction. Deleting a PartMaterial row also deletes its MachingData
                    // rows.
                    stringBuilder.AppendLine("ALTER TABLE dbo.MachingData ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_MachingData_PartMaterial FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PMaterialID");
                    stringBuilder.AppendLine(") REFERENCES dbo.PartMaterial");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PMaterialID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // TapPitch has no defaults, so its script goes straight from BEGIN TRANSACTION to
                // the new table.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TapPitch' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // PitchValue keeps three decimal places and PitchType stays int.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_TapPitch");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("PitchValue decimal(18, 3) NULL,");
                    stringBuilder.AppendLine("PitchType int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // The copy runs only for a non-empty table, converting ToolID to text as in
                    // the other blocks.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.TapPitch)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_TapPitch (ToolID, PitchValue, PitchType)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PitchValue, PitchType FROM dbo.TapPitch WITH (HOLDLOCK TABLOCKX)')");

                    stringBuilder.AppendLine("DROP TABLE dbo.TapPitch");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TapPitch', N'TapPitch', 'OBJECT' ");

                    // With ToolID alone as the primary key, TapPitch holds at most one pitch row
                    // per tool.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TapPitch ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_TapPitch PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // FK_TapPitch_Tool is re-created with the name the Tool block dropped, so
                    // deletes and key changes on Tool cascade here.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TapPitch ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_TapPitch_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // ToolFlute follows the same check-and-rebuild pattern.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'ToolFlute' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");
                    // The FLute default is dropped so its name can be reused on Tmp_ToolFlute.
                    this.GenCmdCheckandDropConstrain(stringBuilder, "ToolFlute", "DF_ToolFlute_FLute");

                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_ToolFlute");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("FLute int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    stringBuilder.AppendLine("ALTER TABLE dbo.Tmp_ToolFlute ADD CONSTRAINT");
                    stringBuilder.AppendLine("DF_ToolFlute_FLute DEFAULT ((0)) FOR FLute");

                    // The copy is skipped for an empty table. Otherwise every row moves across
                    // with its ToolID as text.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.ToolFlute)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_ToolFlute (ToolID, FLute)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), FLute FROM dbo.ToolFlute WITH (HOLDLOCK TABLOCKX)')");

                    stringBuilder.AppendLine("DROP TABLE dbo.ToolFlute");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_ToolFlute', N'ToolFlute', 'OBJECT' ");
                    
                    // The ToolID primary key allows one flute count per tool.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolFlute ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_ToolFlute PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Despite its name, FK_ToolFlute_ToolFlute references dbo.Tool. It is the
                    // same-named key that the Tool block dropped.
                    stringBuilder.AppendLine("ALTER TABLE dbo.ToolFlute ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_ToolFlute_ToolFlute FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // TlCarbideDetail3 is checked on its own, like every table here.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlCarbideDetail3' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // The new table has the same three columns as ToolCarbDetail. This block adds
                    // no primary key and no default, so equal (ToolID, PartNum) pairs are not
                    // prevented.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_TlCarbideDetail3");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    stringBuilder.AppendLine("RequiredNum int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // The copy converts ToolID the same way as the other blocks and runs only when
                    // rows exist.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.TlCarbideDetail3)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlCarbideDetail3 (ToolID, PartNum, RequiredNum)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.TlCarbideDetail3 WITH (HOLDLOCK TABLOCKX)')");
                    
                    stringBuilder.AppendLine("DROP TABLE dbo.TlCarbideDetail3");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlCarbideDetail3', N'TlCarbideDetail3', 'OBJECT' ");

                    // Both keys of this table are re-created here: the one to Tool and, below, the
                    // one to ToolCarb. The Tool block dropped both by these names.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TlCarbideDetail3 ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_TlCarbideDetail3_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");

                    // This key cascades on delete, so removing a ToolCarb part also removes its
                    // TlCarbideDetail3 rows.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TlCarbideDetail3 ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_TlCarbideDetail3_ToolCarb FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") REFERENCES dbo.ToolCarb");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // TlCarbideDetail2 has the same shape and handling as TlCarbideDetail3.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TlCarbideDetail2' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // As with TlCarbideDetail3, no primary key or default is created, only the two
                    // foreign keys below.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_TlCarbideDetail2");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("PartNum nvarchar(30) NOT NULL,");
                    stringBuilder.AppendLine("RequiredNum int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // Rows are copied only when the source table has any.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.TlCarbideDetail2)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlCarbideDetail2 (ToolID, PartNum, RequiredNum)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), PartNum, RequiredNum FROM dbo.TlCarbideDetail2 WITH (HOLDLOCK TABLOCKX)')");

                    stringBuilder.AppendLine("DROP TABLE dbo.TlCarbideDetail2");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlCarbideDetail2', N'TlCarbideDetail2', 'OBJECT' ");

                    // Re-links the table to Tool with cascading update and delete, under the name
                    // the Tool block dropped.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TlCarbideDetail2 ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_TlCarbideDetail2_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");

                    // Deleting or renaming a ToolCarb part cascades into these rows.
                    stringBuilder.AppendLine("ALTER TABLE dbo.TlCarbideDetail2 ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_TlCarbideDetail2_ToolCarb FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") REFERENCES dbo.ToolCarb");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("PartNum");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // MstTlData is checked next.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'MstTlData' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // Apart from ToolID, the new table's columns carry the listed types unchanged.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_MstTlData");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("TlPicID nvarchar(50) NULL,");
                    stringBuilder.AppendLine("MinLength decimal(18, 4) NULL,");
                    stringBuilder.AppendLine("WorkLen decimal(18, 4) NULL,");
                    stringBuilder.AppendLine("SpdlCW nvarchar(20) NULL,");
                    stringBuilder.AppendLine("SpdlCool bit NULL,");
                    stringBuilder.AppendLine("FloodCool bit NULL,");
                    stringBuilder.AppendLine("sq int NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // The copy moves all eight columns, converting only ToolID.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.MstTlData)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_MstTlData (ToolID, TlPicID, MinLength, WorkLen, SpdlCW, SpdlCool, FloodCool, sq)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), TlPicID, MinLength, WorkLen, SpdlCW, SpdlCool, FloodCool, sq FROM dbo.MstTlData WITH (HOLDLOCK TABLOCKX)')");
                    
                    stringBuilder.AppendLine("DROP TABLE dbo.MstTlData");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MstTlData', N'MstTlData', 'OBJECT' ");

                    // The ToolID primary key allows one MstTlData row per tool.
                    stringBuilder.AppendLine("ALTER TABLE dbo.MstTlData ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_MstTlData PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Re-creates FK_MstTlData_Tool, which the Tool block dropped, with cascading
                    // update and delete.
                    stringBuilder.AppendLine("ALTER TABLE dbo.MstTlData ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_MstTlData_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }

                // CompBanner is the last table checked.
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                stringBuilder.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CompBanner' AND COLUMN_NAME ='ToolID'");
                text = myConvertor.ToString(SQLFunctions.SelectOneField(stringBuilder.ToString(), myStaticVar.ConnStrTWMDB));

                if (text == "int")
                {
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.AppendLine("BEGIN TRANSACTION");

                    // The new table keeps CompanyLogo and Banner as nvarchar(50) beside the
                    // converted ToolID.
                    stringBuilder.AppendLine("CREATE TABLE dbo.Tmp_CompBanner");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    stringBuilder.AppendLine("CompanyLogo nvarchar(50) NULL,");
                    stringBuilder.AppendLine("Banner nvarchar(50) NULL");
                    stringBuilder.AppendLine(")  ON [PRIMARY]");

                    // Rows are copied only when CompBanner has any.
                    stringBuilder.AppendLine("IF EXISTS(SELECT * FROM dbo.CompBanner)");
                    stringBuilder.AppendLine("EXEC('INSERT INTO dbo.Tmp_CompBanner (ToolID, CompanyLogo, Banner)");
                    stringBuilder.AppendLine("SELECT CONVERT(nvarchar(50), ToolID), CompanyLogo, Banner FROM dbo.CompBanner WITH (HOLDLOCK TABLOCKX)')");

                    stringBuilder.AppendLine("DROP TABLE dbo.CompBanner");
                    stringBuilder.AppendLine("EXECUTE sp_rename N'dbo.Tmp_CompBanner', N'CompBanner', 'OBJECT' ");

                    // The ToolID primary key allows one banner row per tool.
                    stringBuilder.AppendLine("ALTER TABLE dbo.CompBanner ADD CONSTRAINT");
                    stringBuilder.AppendLine("PK_CompBanner PRIMARY KEY CLUSTERED ");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Restores the last of the eight Tool keys that the Tool block dropped.
                    stringBuilder.AppendLine("ALTER TABLE dbo.CompBanner ADD CONSTRAINT");
                    stringBuilder.AppendLine("FK_CompBanner_Tool FOREIGN KEY");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") REFERENCES dbo.Tool");
                    stringBuilder.AppendLine("(");
                    stringBuilder.AppendLine("ToolID");
                    stringBuilder.AppendLine(") ON UPDATE  CASCADE ");
                    stringBuilder.AppendLine("ON DELETE  CASCADE ");
                    stringBuilder.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stringBuilder.ToString());
                }
            }

            catch (Exception ex)
            {
                // The exception is not rethrown: only its message goes to TraceLineMsg. The caller
                // is not told that the run stopped, and any tables after the failing step are left
                // unchecked.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
    }
}
