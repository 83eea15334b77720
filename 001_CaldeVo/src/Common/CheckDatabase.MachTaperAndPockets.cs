/*
 * Upgrades the schema and seed data of the database at myStaticVar.ConnStrTWMDB in small steps.
 * Most steps first test the current state, such as a column, table, view or marker row, and change
 * something only when it is missing, so a database at any earlier stage can be brought forward.
 * Every method that runs SQL catches its own exceptions and passes the message to
 * myFunctionModel.TraceLineMsg, so one failed step does not stop the steps after it. Order still
 * matters inside methods: tables must exist before data is copied into them, and source columns
 * are dropped only after their data has moved.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Reshapes MachinePocket and splits some of its per-pocket data into two child tables, in
        /// dependent stages. First it adds new columns. Next it replaces the ID key with a (CNCID,
        /// PocketNum) key. Then it creates MachineNST and MachineBT if they are missing, and
        /// finally moves the NST fields out of MachinePocket. The child tables' foreign keys
        /// reference (CNCID, PocketNum), and SQL Server needs a primary or unique key on those
        /// columns for that.
        /// </summary>
        void ChkMachinePocket()
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                // Both new columns are added in one ALTER, but only CurrJobUse is tested. OriJobTn
                // is therefore expected to be missing whenever CurrJobUse is missing.
                if(!SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachinePocket","CurrJobUse")))
                {
                    sqlcmd.Append("ALTER TABLE [dbo].[MachinePocket] ADD [CurrJobUse] [bit] CONSTRAINT [DF_MachinePocket_CurrJobUse] DEFAULT '0', [OriJobTn] [nvarchar](15) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }
                // An ID column means the table still has the old layout. The batch sets session
                // options in a short transaction of their own. A second transaction then drops
                // PK_MachinePocket, creates PK_MachinePocket_1 on (CNCID, PocketNum), and drops
                // ID. Once ID is gone this branch is skipped on later runs. If existing rows
                // repeat a CNCID and PocketNum pair, the new key cannot be created.
                if(SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachinePocket","ID")))
                {
                    // The same builder is reused for every command, so it is emptied before each
                    // new statement is built. Otherwise the previous text would sit in front of
                    // the new SQL.
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.AppendLine("BEGIN TRANSACTION");
                    sqlcmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sqlcmd.AppendLine("SET ARITHABORT ON");
                    sqlcmd.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sqlcmd.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sqlcmd.AppendLine("SET ANSI_NULLS ON");
                    sqlcmd.AppendLine("SET ANSI_PADDING ON");
                    sqlcmd.AppendLine("SET ANSI_WARNINGS ON");
                    sqlcmd.AppendLine("COMMIT");
                    sqlcmd.AppendLine("BEGIN TRANSACTION");
                    sqlcmd.AppendLine("ALTER TABLE dbo.MachinePocket");
                    sqlcmd.AppendLine("DROP CONSTRAINT PK_MachinePocket");
                    sqlcmd.AppendLine("ALTER TABLE dbo.MachinePocket ADD CONSTRAINT");
                    sqlcmd.AppendLine("PK_MachinePocket_1 PRIMARY KEY CLUSTERED ");
                    sqlcmd.AppendLine("(");
                    sqlcmd.AppendLine("CNCID,");
                    sqlcmd.AppendLine("PocketNum");
                    sqlcmd.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sqlcmd.AppendLine("ALTER TABLE dbo.MachinePocket");
                    sqlcmd.AppendLine("DROP COLUMN ID");
                    sqlcmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }
                sqlcmd.Remove(0, sqlcmd.Length);
                // Any column row for MachineNST in INFORMATION_SCHEMA.COLUMNS counts as proof that
                // the table exists. ChkTrueFalse is handed the whole query text.
                sqlcmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sqlcmd.Append("MachineNST");
                sqlcmd.AppendLine("'");
                // MachineNST is keyed on (CNCID, PocketNum). Its foreign key to MachinePocket
                // cascades on update and delete, so NST rows follow a pocket whose key changes and
                // are removed with it. The closing CHECK CONSTRAINT statement leaves the foreign
                // key enabled and trusted.
                if(!SQLFunctions.ChkTrueFalse(sqlcmd.ToString()))
                {
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.AppendLine("BEGIN TRANSACTION");
                    sqlcmd.AppendLine("SET ANSI_NULLS ON");
                    sqlcmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sqlcmd.AppendLine("COMMIT");
                    sqlcmd.AppendLine("CREATE TABLE [dbo].[MachineNST](");
                    sqlcmd.AppendLine("[CNCID] [int] NOT NULL,");
                    sqlcmd.AppendLine("[PocketNum] [int] NOT NULL,");
                    sqlcmd.AppendLine("[NSTLen] [decimal](18, 4) NULL,");
                    sqlcmd.AppendLine("[NSTDia] [decimal](18, 4) NULL,");
                    sqlcmd.AppendLine("[NSTOffSetLoc] [int] NULL,");
                    sqlcmd.AppendLine("[NSTName] [nvarchar](50) NULL,");
                    sqlcmd.AppendLine("[NSTpicID] [nvarchar](50) NULL,");
                    sqlcmd.AppendLine("CONSTRAINT [PK_MachineNST] PRIMARY KEY CLUSTERED ");
                    sqlcmd.AppendLine("(");
                    sqlcmd.AppendLine("[CNCID] ASC,");
                    sqlcmd.AppendLine("[PocketNum] ASC");
                    sqlcmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sqlcmd.AppendLine(") ON [PRIMARY]");
                    sqlcmd.AppendLine("ALTER TABLE [dbo].[MachineNST]  WITH CHECK ADD  CONSTRAINT [FK_MachineNST_MachinePocket] FOREIGN KEY([CNCID], [PocketNum])");
                    sqlcmd.AppendLine("REFERENCES [dbo].[MachinePocket] ([CNCID], [PocketNum])");
                    sqlcmd.AppendLine("ON UPDATE CASCADE");
                    sqlcmd.AppendLine("ON DELETE CASCADE");
                    sqlcmd.AppendLine("ALTER TABLE [dbo].[MachineNST] CHECK CONSTRAINT [FK_MachineNST_MachinePocket]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }
                sqlcmd.Remove(0, sqlcmd.Length);
                sqlcmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sqlcmd.Append("MachineBT");
                sqlcmd.AppendLine("'");
                // This follows the same create-if-missing pattern as MachineNST, with the same
                // cascading key to MachinePocket, but the table carries only an OffSetLoc column.
                if(!SQLFunctions.ChkTrueFalse(sqlcmd.ToString()))
                {
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.AppendLine("BEGIN TRANSACTION");
                    sqlcmd.AppendLine("SET ANSI_NULLS ON");
                    sqlcmd.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sqlcmd.AppendLine("COMMIT");
                    sqlcmd.AppendLine("CREATE TABLE [dbo].[MachineBT](");
                    sqlcmd.AppendLine("[CNCID] [int] NOT NULL,");
                    sqlcmd.AppendLine("[PocketNum] [int] NOT NULL,");
                    sqlcmd.AppendLine("[OffSetLoc] [int] NULL,");
                    sqlcmd.AppendLine("CONSTRAINT [PK_MachineBT] PRIMARY KEY CLUSTERED ");
                    sqlcmd.AppendLine("(");
                    sqlcmd.AppendLine("[CNCID] ASC,");
                    sqlcmd.AppendLine("[PocketNum] ASC");
                    sqlcmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sqlcmd.AppendLine(") ON [PRIMARY]");
                    sqlcmd.AppendLine("ALTER TABLE [dbo].[MachineBT]  WITH CHECK ADD  CONSTRAINT [FK_MachineBT_MachinePocket] FOREIGN KEY([CNCID], [PocketNum])");
                    sqlcmd.AppendLine("REFERENCES [dbo].[MachinePocket] ([CNCID], [PocketNum])");
                    sqlcmd.AppendLine("ON UPDATE CASCADE");
                    sqlcmd.AppendLine("ON DELETE CASCADE");
                    sqlcmd.AppendLine("ALTER TABLE [dbo].[MachineBT] CHECK CONSTRAINT [FK_MachineBT_MachinePocket]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }
                // If MachinePocket still has NSTLen, the data has not moved yet. Pockets whose
                // ToolNum is 30000 copy all five NST fields into MachineNST. Other pockets copy
                // only their offset into MachineBT, and only when it is above zero. For example,
                // ToolNum 12 with offset 3 gets a MachineBT row, while ToolNum 12 with offset 0 or
                // NULL gets no row anywhere. Once NSTLen is dropped, this branch does not run
                // again.
                if(SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachinePocket","NSTLen")))
                {
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.Append("INSERT INTO [dbo].[");
                    sqlcmd.Append("MachineNST");
                    sqlcmd.AppendLine("] ([CNCID],[PocketNum],[NSTLen],[NSTDia],[NSTOffSetLoc],[NSTName],[NSTpicID])");
                    sqlcmd.Append("SELECT [CNCID],[PocketNum],[NSTLen],[NSTDia],[NSTOffSetLoc],[NSTName],[NSTpicID] FROM [dbo].[");
                    sqlcmd.Append("MachinePocket");
                    sqlcmd.Append("] WHERE [ToolNum]='");
                    // Append writes the digits of the number between quotes, so ToolNum is
                    // compared with the text '30000'.
                    sqlcmd.Append(30000);
                    sqlcmd.AppendLine("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.Append("INSERT INTO [dbo].[");
                    sqlcmd.Append("MachineBT");
                    sqlcmd.AppendLine("] ([CNCID],[PocketNum],[OffSetLoc])");
                    sqlcmd.Append("SELECT [CNCID],[PocketNum],[NSTOffSetLoc] FROM [dbo].[");
                    sqlcmd.Append("MachinePocket");
                    sqlcmd.Append("] WHERE [ToolNum] <>'");
                    sqlcmd.Append(30000);
                    // A NULL NSTOffSetLoc fails the > test, so such pockets produce no MachineBT
                    // row.
                    sqlcmd.AppendLine("' AND [NSTOffSetLoc] > '0'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                    // Default constraints are removed before the columns because SQL Server
                    // refuses to drop a column that a default constraint is still bound to.
                    DropDefaultConstraint("MachinePocket", "NSTLen");
                    DropDefaultConstraint("MachinePocket", "NSTDia");
                    DropDefaultConstraint("MachinePocket", "NSTOffSetLoc");
                    DropDefaultConstraint("MachinePocket", "NSTName");
                    DropDefaultConstraint("MachinePocket", "NSTpicID");
                    DropCol("MachinePocket", "NSTLen");
                    DropCol("MachinePocket", "NSTDia");
                    DropCol("MachinePocket", "NSTOffSetLoc");
                    DropCol("MachinePocket", "NSTName");
                    DropCol("MachinePocket", "NSTpicID");
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Seeds three MiscBool flags with Value "1". ChkInsOneVal adds each one only when no row
        /// with that Name exists, so a value that was already stored is kept.
        /// </summary>
        void ChkMisBool()
        {
            try
            {
                ChkInsOneVal("MiscBool", "Name", "BlockCurrTl", "Value", "1");
                ChkInsOneVal("MiscBool", "Name", "PopupTip", "Value", "1");
                ChkInsOneVal("MiscBool", "Name", "VersionCheck", "Value", "1");

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Seeds default MiscString entries in the same insert-if-absent way, so names that already
        /// exist keep their stored values.
        /// </summary>
        void ChkMisString()
        {
            try
            {
                ChkInsOneVal("MiscString", "Name", "ExportPath", "Value", "");
                ChkInsOneVal("MiscString", "Name", "StartPage", "Value", "SECMLOG-B");
                ChkInsOneVal("MiscString", "Name", "TWView", "Value", "RealView");
                ChkInsOneVal("MiscString", "Name", "CMTlView", "Value", "CMListView");
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Insert-if-absent helper. It counts rows where col1 equals val1, and only when the count
        /// is zero or less does it call InsertTwoCols. Note the argument order there: both column
        /// names come first, then both values. An existing row is never updated, so a later call
        /// with the same val1 but a different val2 changes nothing.
        /// </summary>
        void ChkInsOneVal(string table,string col1,string val1,string col2,string val2)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("SELECT COUNT(*) FROM [dbo].[").Append(table).Append("] WHERE [").Append(col1).Append("] = '").Append(val1).Append("'");
                if(myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlcmd.ToString(), myStaticVar.ConnStrTWMDB)) <= 0)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, table, col1, col2, val1, val2);
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Runs on every call with no prior check. It sets PitchValue to decimal(18, 3), which
        /// allows 15 digits before the point and 3 after. SQL Server rounds stored values that have
        /// more than three decimals when it converts them.
        /// </summary>
        void ChkTapPitch()
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("ALTER TABLE [dbo].[TapPitch] ALTER COLUMN [PitchValue] [decimal](18, 3)");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Only builds the INSERT text for one PartMaterial name, with the name placed inside
        /// single quotes. The caller decides whether to run it.
        /// </summary>
        string CreatMtrlNameCmd(string name)
        {
            StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("INSERT INTO [dbo].[");
                sqlcmd.Append("PartMaterial");
                sqlcmd.Append("]([Material]) VALUES('");
                sqlcmd.Append(name);
                sqlcmd.Append("')");
            return sqlcmd.ToString();
        }
        /// <summary>
        /// Cleans PartMaterial and then seeds two material names. The delete comes first so that
        /// blank entries never count toward anything afterward.
        /// </summary>
        void ChkMtrlName()
        {
            try
            {
                string sqlcmd;
                StringBuilder sb = new StringBuilder();
                sb.Append("DELETE FROM [dbo].[");
                sb.Append("PartMaterial");
                // The C# escapes put real carriage-return and line-feed characters into the SQL
                // literals, so rows holding only a line break are removed. SQL Server ignores
                // trailing spaces in = comparisons, so values made only of spaces also match ''.
                sb.Append("] WHERE [Material]= '' OR [Material]='\r\n' OR [Material] = '\n' OR [Material] IS NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                sb.Remove(0, sb.Length);
                sb.Append("SELECT COUNT(*) FROM [dbo].[");
                sb.Append("PartMaterial");
                sb.Append("] WHERE [Material] ='");
                sb.Append("Alum 6061T6");
                sb.Append("'");
                // A count of zero means the name is missing, so it is inserted. Repeated runs do
                // not add duplicates of the name.
                if(myConvertor.ToInt32(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB)) <= 0)
                {
                    sqlcmd = CreatMtrlNameCmd("Alum 6061T6");
                    if(sqlcmd != string.Empty)
                    {
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd);
                    }
                }
                sb.Remove(0, sb.Length);
                sb.Append("SELECT COUNT(*) FROM [dbo].[");
                sb.Append("PartMaterial");
                sb.Append("] WHERE [Material] ='");
                sb.Append("Steel 44W");
                sb.Append("'");
                // This repeats the same count-then-insert check for the second seed material.
                if(myConvertor.ToInt32(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB)) <= 0)
                {
                    sqlcmd = CreatMtrlNameCmd("Steel 44W");
                    if(sqlcmd != string.Empty)
                    {
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd);
                    }
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Returns the Type column of the TWTypes row whose Name equals the argument, using the
        /// query built by CmdSelect. If anything throws, the exception is logged and an empty
        /// string is returned. AddMachTaper uses this to map side or taper keys to taper values.
        /// </summary>
        string GetTaper(string taper)
        {
            try
            {
                string sqlcmd = SQLFunctions.CmdSelect("TWTypes", "Type", "Name", taper);
                return myConvertor.ToString(SQLFunctions.SelectOneField(sqlcmd, myStaticVar.ConnStrTWMDB));
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// Inserts one MachTaper row. For example, ("MachTaper", "MA", "40", 1, 4) produces
        /// VALUES('MA','40','1','4'). The int arguments are written inside quotes, and SQL Server
        /// converts them to the int columns. A second row with the same MachTlType and Taper would
        /// conflict with PK_MachTaper.
        /// </summary>
        void InsertMachTaper(string table,string MachTlType,string taper,int panels,int machCount)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("INSERT INTO [dbo].[");
                sqlcmd.Append(table);
                sqlcmd.Append("]([MachTlType],[Taper],[Panel],[MachCount]) VALUES('");
                sqlcmd.Append(MachTlType);
                sqlcmd.Append("','");
                sqlcmd.Append(taper);
                sqlcmd.Append("','");
                sqlcmd.Append(panels);
                sqlcmd.Append("','");
                sqlcmd.Append(machCount);
                sqlcmd.Append("')");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Searches INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS, which lists only foreign-key
        /// constraints. Primary-key, default and check constraints are therefore reported as
        /// absent. An exception also yields false, the same result as "not found".
        /// </summary>
        bool ChkContraintExist(string contraintname)
        {
            try
            {
                string sqlcmd = "SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = 'dbo' AND CONSTRAINT_NAME ='" + contraintname + "'";
                if (SQLFunctions.ChkTrueFalse(sqlcmd))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Creates and seeds MachTaper once from the legacy TWTypes table, and afterwards adds
        /// newer columns one check at a time. Because TWTypes is dropped at the end of the seeding
        /// block, seeding can only read it during the same run that creates MachTaper.
        /// </summary>
        void AddMachTaper()
        {
            try
            {
                string sqlcmd,HSType,Type;
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("MachTaper");
                sb.AppendLine("'");
                sqlcmd = sb.ToString();
                // MachTaper is created with a composite primary key on (MachTlType, Taper), so one
                // machine type can have one row per taper.
                if(!SQLFunctions.ChkTrueFalse(sqlcmd))
                {
                    sb.Remove(0, sb.Length);
                    sb.Append("CREATE TABLE [dbo].[");
                    sb.Append("MachTaper");
                    sb.AppendLine("] ([MachTlType] [nvarchar](20) NOT NULL,[Taper] [nvarchar](20) NOT NULL,[Panel] [int], [MachCount] [int], CONSTRAINT [PK_MachTaper] PRIMARY KEY ([MachTlType],[Taper]))");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    sqlcmd = SQLFunctions.CmdSelect("TWTypes", "Type", "Name", "TWType");
                    string ToolStorageType = myConvertor.ToString(SQLFunctions.SelectOneField(sqlcmd,myStaticVar.ConnStrTWMDB));
                    // This selects Name for the name MAPanel. A match means the TWTypes rows use
                    // TaperA/TaperB keys; otherwise the lookups use SideA/SideB.
                    sqlcmd = SQLFunctions.CmdSelect("TWTypes", "Name", "Name", "MAPanel");
                    string stptype = myConvertor.ToString(SQLFunctions.SelectOneField(sqlcmd, myStaticVar.ConnStrTWMDB));
                    if(stptype != "MAPanel")
                    {
                        HSType = GetTaper("SideA");
                    }
                    else
                    {
                        HSType = GetTaper("TaperA");
                    }
                    // Seeding depends on the storage type. Dual storage whose Dual row is "Two"
                    // gives MA and MB rows, each with Panel 1. Dual storage with any other value
                    // gives one MA row with Panel 2. Any other storage type gives one MA row with
                    // Panel 1. MachCount is 4 in every case.
                    if(ToolStorageType == "Dual")
                    {
                        sqlcmd = SQLFunctions.CmdSelect("TWTypes", "Type", "Name", "Dual");
                        ToolStorageType = myConvertor.ToString(SQLFunctions.SelectOneField(sqlcmd,myStaticVar.ConnStrTWMDB));
                        if(ToolStorageType == "Two")
                        {
                            if(stptype != "MAPanel")
                            {
                                Type = GetTaper("SideB");
                            }
                            else
                            {
                                Type = GetTaper("TaperB");
                            }
                            InsertMachTaper("MachTaper", "MA", HSType, 1, 4);
                            InsertMachTaper("MachTaper", "MB", Type, 1, 4);
                        }
                        else
                        {
                            InsertMachTaper("MachTaper", "MA", HSType, 2, 4);
                        }
                    }
                    else
                    {
                        InsertMachTaper("MachTaper", "MA", HSType, 1, 4);
                    }
                    // DropTable checks for the table first, so this step does nothing when TWTypes
                    // is already gone.
                    DropTable("TWTypes");             
                }
                // HDType is added as nullable with no default, so existing rows get NULL.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachTaper", "HDType")))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("ALTER TABLE [dbo].[MachTaper] ADD [HDType] [nvarchar] (20) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
                // When TWType is newly added, rows with taper 30 or 40 are tagged Kern before the
                // panel recalculation runs. Both branches call ChangedPanelForMachTaper3040, and
                // its MiscBool marker limits its work to one run per database whichever branch
                // leads there. The TWType column must exist before Set50TaperHSKTWtype writes to
                // it, and this ordering guarantees that.
                if(!SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachTaper","TWType")))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("ALTER TABLE [dbo].[MachTaper] ADD [TWType] [nvarchar] (20) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    sb.Remove(0,sb.Length);
                    sb.Append("UPDATE [dbo].[MachTaper] SET [TWType] = '").Append("Kern").Append("' WHERE [Taper] = '");
                    sb.Append("30").Append("' OR [Taper] = '").Append("40").Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    ChangedPanelForMachTaper3040();
                }
                else
                {
                    ChangedPanelForMachTaper3040();
                }
                // Both display columns are added in one transaction, but only CustShowSpindle is
                // tested before adding them.
                if(!SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachTaper","CustShowSpindle")))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[MachTaper] ADD [CustShowSpindle] [nvarchar] (30) NULL");
                    sb.AppendLine("ALTER TABLE [dbo].[MachTaper] ADD [CustShowHdType] [nvarchar] (30) NULL");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// A one-time migration guarded by the MiscBool row named ChgKernPanelMachTaperF. The
        /// marker is inserted before the two updates run. A later run therefore skips them even if
        /// one of them logged an error, because each update catches its own exceptions.
        /// </summary>
        void ChangedPanelForMachTaper3040()
        {
            try
            {
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("SELECT COUNT(*) FROM [dbo].[").Append("MiscBool").Append("] WHERE [Name] = 'ChgKernPanelMachTaperF'");
                if(myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlStr.ToString(), myStaticVar.ConnStrTWMDB)) <= 0)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "ChgKernPanelMachTaperF", "1");
                    Set50TaperHSKTWtype();
                    AdjustPanelValues();
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Sets TWType to ToolWall for rows whose taper is 50, HSK63, HSK100 or CM40. Rows with
        /// other tapers keep their current TWType, which is NULL on a newly added column unless the
        /// Kern update set it.
        /// </summary>
        void Set50TaperHSKTWtype()
        {
            try
            {
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("UPDATE [dbo].[MachTaper] SET [TWType] = '");
                sqlStr.Append("ToolWall").Append("' WHERE [Taper] = '");
                sqlStr.Append("50").Append("' OR [Taper] = '").Append("HSK63").Append("' OR [Taper] ='");
                sqlStr.Append("HSK100").Append("' OR [Taper] = '").Append("CM40").Append("'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlStr.ToString());
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Recomputes Panel for MachTaper rows with taper 30 or 40. Each value read is scaled by
        /// 160, and the new panel is the smallest i of at least 1 for which i * 60 reaches that
        /// total. The UPDATE statements are sent through UpdateTables while this reader is still
        /// open on its own connection.
        /// </summary>
        void AdjustPanelValues()
        {
            try
            {
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("SELECT [MachTlType],[Panel] FROM [dbo].[");
                sqlStr.Append("MachTaper");
                sqlStr.Append("] WHERE [Taper] ='");
                sqlStr.Append("30");
                sqlStr.Append("' Or [Taper] ='");
                sqlStr.Append("40");
                sqlStr.Append("'");
                using(SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand sqlCmd = sqlConn.CreateCommand();
                    sqlCmd.CommandText = sqlStr.ToString();
                    sqlConn.Open();
                    using(SqlDataReader sqlRdr = sqlCmd.ExecuteReader())
                    {
                        while(sqlRdr.Read())
                        {
                            string machType = sqlRdr[0].ToString();
                            int panels = myConvertor.ToInt32(sqlRdr[1]);
                            // Worked examples. Panel 1 gives 160, and the loop stops at i = 3
                            // because 180 >= 160. Panel 2 gives 320, and the loop stops at i = 6
                            // because 360 >= 320. A panel of 0 gives 0, so i stays at 1. The
                            // result is the rounded-up quotient, with 1 as the minimum.
                            int tlCount = panels * 160;
                            int i = 1;
                            while(i * 60 < tlCount) i++;
                            // CmdUpdateOneVal is given MachTlType as the value to match, not the
                            // taper.
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", i, "MachTlType", machType));
                        }
                        sqlRdr.Close();
                    }
                    sqlConn.Close();
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// The OBJECT_ID test with type 'U' makes a missing table a no-op. It also means only a
        /// user table is dropped, never a view of the same name.
        /// </summary>
        void DropTable(string table)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("IF OBJECT_ID('");
                sqlcmd.Append(table);
                sqlcmd.AppendLine("','U') IS NOT NULL");
                sqlcmd.Append("DROP TABLE [");
                sqlcmd.Append(table);
                sqlcmd.AppendLine("]");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Replaces the separate EventDate and EventTime columns with a single EventDT column, as a
        /// one-time conversion triggered by EventDT being absent. The ID column with its
        /// PK_EventLog key is handed to DropCol on every call, before that check. Once EventDT
        /// exists and the old columns are dropped, the conversion branch does not run again.
        /// </summary>
        void ChkEventLog()
        {
            try
            {
                DropCol("EventLog", "ID", "PK_EventLog");
                if(!SQLFunctions.ChkTrueFalse(ChkColExistCmd("EventLog", "EventDT")))
                {
                    StringBuilder sqlcmd = new StringBuilder();
                    sqlcmd.AppendLine("ALTER TABLE [dbo].[EventLog] ADD [EventDT] [datetime] CONSTRAINT [DF_EventLog_EventDT] DEFAULT NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                    sqlcmd.Remove(0, sqlcmd.Length);
                    sqlcmd.AppendLine("SELECT [EventDate], [EventTime] FROM [dbo].[EventLog]");
                    // All rows are read and the reader is closed before the updates are sent on
                    // separate connections by UpdateTables.
                    List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
                    using(SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                    {
                        SqlCommand sqlCmd = sqlConn.CreateCommand();
                        sqlCmd.CommandText = sqlcmd.ToString();
                        sqlConn.Open();
                        using(SqlDataReader sqlRdr = sqlCmd.ExecuteReader())
                        {
                            while(sqlRdr.Read())
                            {
                                rows.Add(new KeyValuePair<string, string>(myConvertor.ToString(sqlRdr[0]), myConvertor.ToString(sqlRdr[1])));
                            }
                            sqlRdr.Close();
                        }
                        sqlConn.Close();
                    }
                    foreach(KeyValuePair<string, string> row in rows)
                    {
                        string Edt = row.Key;
                        string Ett = row.Value;
                        // Date and time text are joined with one space, and myConvertor.ToDateTime
                        // parses the result. Rows that share the same pair both receive the value
                        // from every matching update.
                        string ddt = Edt + " " + Ett;
                        DateTime dt = myConvertor.ToDateTime(ddt);
                        sqlcmd.Remove(0, sqlcmd.Length);
                        sqlcmd.Append("UPDATE [dbo].[");
                        sqlcmd.Append("EventLog");
                        sqlcmd.Append("] SET [EventDT] = '");
                        // The DateTime is appended in the ISO 8601 format, which SQL Server
                        // parses the same way regardless of language or date format settings.
                        sqlcmd.Append(dt.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
                        sqlcmd.Append("' WHERE [EventDate]= '");
                        // Single quotes are doubled so that a value containing an apostrophe stays
                        // inside its SQL literal. A null value becomes empty text.
                        sqlcmd.Append((Edt ?? string.Empty).Replace("'", "''"));
                        sqlcmd.Append("' AND [EventTime] ='");
                        sqlcmd.Append((Ett ?? string.Empty).Replace("'", "''"));
                        sqlcmd.Append("'");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                    }

                    // The old columns are dropped only after every row has been updated, because
                    // each UPDATE's WHERE clause still reads EventDate and EventTime.
                    DropCol("EventLog", "EventTime");
                    DropCol("EventLog", "EventDate");

                }
                
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        void DropDefaultConstraint(string mytable,string mycolumn)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.AppendLine("DECLARE @default sysname");
                sqlcmd.AppendLine("SELECT @default = object_name(default_object_id)");
                sqlcmd.AppendLine("FROM sys.columns");
                sqlcmd.Append("WHERE object_id = object_id('dbo.");
                sqlcmd.Append(mytable);
                sqlcmd.AppendLine("')");
                sqlcmd.Append("AND name = '");
                sqlcmd.Append(mycolumn);
                sqlcmd.AppendLine("'");
                sqlcmd.AppendLine("IF @default IS NOT NULL");
                sqlcmd.Append("EXEC ('ALTER TABLE dbo.");
                sqlcmd.Append(mytable);
                sqlcmd.Append(" DROP CONSTRAINT ' + @default)");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Drops a constraint by its exact name without checking that it exists first. If it is
        /// missing, SQL Server reports an error, and any exception that reaches here is logged.
        /// </summary>
        void DropConstraint(string table,string constraint)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                sqlcmd.Append("ALTER TABLE [dbo].[");
                sqlcmd.Append(table);
                sqlcmd.Append("] DROP CONSTRAINT [");
                sqlcmd.Append(constraint);
                sqlcmd.Append("]");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates a view of ToolNum values for one MachTlType and Alias pair, named MachTlType +
        /// alias + "Tl". For example, "MA" with alias "X" gives MAXTl. The view is created only
        /// when sys.views has no view of that name. The CREATE VIEW is sent as a batch on its own
        /// because SQL Server requires it to be the first statement in a batch.
        /// </summary>
        void CreateView(string MachTlType,string alias)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                string viewname = MachTlType + alias + "Tl";
                if(!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(viewname)))
                {
                    sqlcmd.Append("CREATE VIEW [dbo].[");
                    sqlcmd.Append(viewname);
                    sqlcmd.AppendLine("] AS");
                    sqlcmd.Append("SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = '");
                    sqlcmd.Append(MachTlType);
                    sqlcmd.Append("' AND [Alias] = '");
                    sqlcmd.Append(alias);
                    sqlcmd.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates a view, named MachTlType + "TlHolder", of TlHolder rows for the machine type
        /// whose TlAssembly equals 1. It is skipped when the view already exists.
        /// </summary>
        void CreateTlHolderView(string MachTlType)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                string viewname = MachTlType + "TlHolder";
                if(!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(viewname)))
                {
                    sqlcmd.Append("CREATE VIEW [dbo].[");
                    sqlcmd.Append(viewname);
                    sqlcmd.AppendLine("] AS");
                    sqlcmd.Append("SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = '");
                    sqlcmd.Append(MachTlType);
                    sqlcmd.Append("' AND [TlAssembly] ='");
                    sqlcmd.Append(1);
                    sqlcmd.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates the same kind of view as CreateTlHolderView, but it selects TlAssembly = 2 and
        /// is named MachTlType + "TlAssembly".
        /// </summary>
        void CreateTlAssemblyView(string MachTlType)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                string viewname = MachTlType + "TlAssembly";
                if(!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(viewname)))
                {
                    sqlcmd.Append("CREATE VIEW [dbo].[");
                    sqlcmd.Append(viewname);
                    sqlcmd.AppendLine("] AS");
                    sqlcmd.Append("SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = '");
                    sqlcmd.Append(MachTlType);
                    sqlcmd.Append("' AND [TlAssembly] ='");
                    sqlcmd.Append(2);
                    sqlcmd.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates a view, named MachTlType + "TlAssemblyInMach", that joins TlHolder to TlAssembly
        /// on TlHdID. It keeps holders of the given machine type whose assembly UseStatus begins
        /// with M.
        /// </summary>
        void CreateTlAssemblyInMachView(string MachTlType)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                string viewname = MachTlType + "TlAssemblyInMach";
                if(!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(viewname)))
                {
                    sqlcmd.Append("CREATE VIEW [dbo].[");
                    sqlcmd.Append(viewname);
                    sqlcmd.AppendLine("] AS");
                    sqlcmd.Append("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = '");
                    sqlcmd.Append(MachTlType);
                    sqlcmd.Append("'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates a view, named MachTlType + "TlInMach", of ToolNum values for the machine type
        /// whose UseStatus begins with M. It is created only when no view of that name exists.
        /// </summary>
        void TlInMachView(string MachTlType)
        {
            try
            {
                StringBuilder sqlcmd = new StringBuilder();
                string viewname = MachTlType + "TlInMach";
                if(!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(viewname)))
                {
                    sqlcmd.Append("CREATE VIEW [dbo].[");
                    sqlcmd.Append(viewname);
                    sqlcmd.AppendLine("] AS");
                    sqlcmd.Append("SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='");
                    sqlcmd.Append(MachTlType);
                    sqlcmd.Append("' AND [UseStatus] LIKE 'M%'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Only builds the query text. It matches sys.views by name alone, with no schema filter,
        /// so a view of that name in any schema counts as existing.
        /// </summary>
        string ChkViewExistCmd(string viewname)
        {
            StringBuilder sqlcmd = new StringBuilder();
            sqlcmd.Append("select * FROM sys.views where name = '");
            sqlcmd.Append(viewname);
            sqlcmd.Append("'");
            return sqlcmd.ToString();
        }

    }
}
