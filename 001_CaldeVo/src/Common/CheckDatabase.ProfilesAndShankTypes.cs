/*
 * Brings the SQL Server database at myStaticVar.ConnStrTWMDB up to a newer layout. Most methods
 * first run a check query for a table, column or trigger, then run DDL through
 * SQLFunctions.UpdateTables only when the check calls for it. The profile and shank-type tables
 * hang off Tool, TlHolder, BinTool and CMTool through ON UPDATE and ON DELETE CASCADE keys, so the
 * ID rewrites and deletes in ChangeTlandHdID carry into them. Data steps rename IDs, profile names
 * and DXF files, and copy shank values out of HdProfName before its Type and Value columns are
 * dropped. Every method catches and traces its own exceptions, and CopyShankTypeData alone
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Creates TlProfile once, when the check finds no columns for it. The primary key allows
        /// one PfName per ToolID. Because of the cascading key, ChangeTlandHdID's rewrite of
        /// Tool.ToolID also rewrites TlProfile.ToolID, and deleting a Tool row deletes its profile
        /// row.
        /// </summary>
        private void AddTlProfile()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                // The query returns one row per column of dbo.TlProfile, so it is empty exactly
                // when the table does not exist.
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("TlProfile");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[TlProfile](");
                    SB.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[PfName] [nvarchar](30) NULL,");
                    SB.AppendLine("CONSTRAINT [PK_TlProfile] PRIMARY KEY CLUSTERED ");
                    SB.AppendLine("(");
                    SB.AppendLine("[ToolID] ASC");
                    SB.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    SB.AppendLine(") ON [PRIMARY]");
                    // BEGIN TRANSACTION covers only the two ALTER statements, and CREATE TABLE has
                    // already run when it starts. WITH CHECK validates existing rows, but the new
                    // table has none.
                    SB.AppendLine("BEGIN TRANSACTION");
                    SB.AppendLine("ALTER TABLE [dbo].[TlProfile]  WITH CHECK ADD  CONSTRAINT [FK_TlProfile_Tool] FOREIGN KEY([ToolID])");
                    SB.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[TlProfile] CHECK CONSTRAINT [FK_TlProfile_Tool]");
                    SB.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// Same pattern as AddTlProfile, keyed on TlHdID and tied to TlHolder. The TlHolder renames
        /// and deletes in ChangeTlandHdID therefore cascade into TlHdProfile, and CopyShankTypeData
        /// later joins this table to HdProfName by PfName.
        /// </summary>
        private void AddHdProfile()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("TlHdProfile");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[TlHdProfile](");
                    SB.AppendLine("[TlHdID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[PfName] [nvarchar](30) NULL,");
                    SB.AppendLine("CONSTRAINT [PK_TlHdProfile] PRIMARY KEY CLUSTERED ");
                    SB.AppendLine("(");
                    SB.AppendLine("[TlHdID] ASC");
                    SB.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("BEGIN TRANSACTION");
                    SB.AppendLine("ALTER TABLE [dbo].[TlHdProfile]  WITH CHECK ADD  CONSTRAINT [FK_TlHdProfile_TlHolder] FOREIGN KEY([TlHdID])");
                    SB.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[TlHdProfile] CHECK CONSTRAINT [FK_TlHdProfile_TlHolder]");
                    SB.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// Creates DrillAngle with no foreign key. Its rows are removed instead by the three AFTER
        /// DELETE triggers below, and ToolID renames in ChangeTlandHdID do not change
        /// DrillAngle.ID. The column step tests only K: if K exists, PDD and P are not checked, so
        /// a table with K but missing either of them is left as it is. The RevTime and RevSpd drops
        /// run on every call, whatever the earlier checks found.
        /// </summary>
        private void AddDrillAngle()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("DrillAngle");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[DrillAngle](");
                    SB.AppendLine("[ID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Angle] [numeric](18, 4) NULL,");
                    SB.AppendLine(" CONSTRAINT [PK_DrillAngle] PRIMARY KEY CLUSTERED ");
                    SB.AppendLine("([ID] ASC)WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("DrillAngle", "K")))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("BEGIN TRANSACTION");
                    SB.AppendLine("ALTER TABLE [dbo].[DrillAngle] ADD [K] int NULL");
                    SB.AppendLine("ALTER TABLE [dbo].[DrillAngle] ADD [PDD] [numeric](18,4) NULL");
                    SB.AppendLine("ALTER TABLE [dbo].[DrillAngle] ADD [P] [numeric] (18,4) NULL");
                    SB.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

                DropCol("DrillAngle", "RevTime");
                DropCol("DrillAngle", "RevSpd");
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Installs an AFTER DELETE trigger on BinTool that removes DrillAngle rows whose ID equals
        /// a deleted ToolID. If a trigger with this name already exists it is left unchanged, so a
        /// new body only takes effect after DropTrigger removes the old one.
        /// </summary>
        private void TrgDrillAngleAftDelBinTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillAngleAftDelBinTool")))
                {
                    StringBuilder SB = new StringBuilder();
                    SB.AppendLine("CREATE TRIGGER [dbo].[TrgDrillAngleAftDelBinTool] ON [dbo].[BinTool]");
                    SB.AppendLine("AFTER DELETE");
                    SB.AppendLine("AS");
                    SB.AppendLine("declare @TlID nvarchar(50);");
                    SB.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // IN over the deleted pseudo-table handles multi-row deletes: deleting BinTool
                    // rows A and B removes DrillAngle rows A and B in one pass.
                    SB.AppendLine("delete from [dbo].[DrillAngle] where [ID] in (select d.ToolID from deleted d);");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Same trigger on Tool. A DrillAngle ID that is shared by Tool, BinTool and CMTool rows is
        /// deleted when any one of those rows is deleted.
        /// </summary>
        private void TrgDrillAngleAftDelTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillAngleAftDelTool")))
                {
                    StringBuilder SB = new StringBuilder();
                    SB.AppendLine("CREATE TRIGGER [dbo].[TrgDrillAngleAftDelTool] ON [dbo].[Tool]");
                    SB.AppendLine("AFTER DELETE");
                    SB.AppendLine("AS");
                    SB.AppendLine("declare @TlID nvarchar(50);");
                    SB.AppendLine("select @TlID = d.ToolID from deleted d;");
                    SB.AppendLine("delete from [dbo].[DrillAngle] where [ID] in (select d.ToolID from deleted d);");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Same trigger on CMTool, the third table whose ToolID values key DrillAngle.
        /// </summary>
        private void TrgDrillAngleAftDelCMTool()
        {
            try
            {
                if (!SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillAngleAftDelCMTool")))
                {
                    StringBuilder SB = new StringBuilder();
                    SB.AppendLine("CREATE TRIGGER [dbo].[TrgDrillAngleAftDelCMTool] ON [dbo].[CMTool]");
                    SB.AppendLine("AFTER DELETE");
                    SB.AppendLine("AS");
                    SB.AppendLine("declare @TlID nvarchar(50);");
                    SB.AppendLine("select @TlID = d.ToolID from deleted d;");
                    SB.AppendLine("delete from [dbo].[DrillAngle] where [ID] in (select d.ToolID from deleted d);");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Issues DROP TRIGGER only when ChkTriggerExistCmd reports the trigger present. The name
        /// is bracket-quoted before it goes into the statement.
        /// </summary>
        private void DropTrigger(string name)
        {
            try
            {
                if (SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd(name)))
                {
                    StringBuilder SB = new StringBuilder();
                    // Doubling ] keeps the name inside the bracketed identifier: a]b becomes
                    // [dbo].[a]]b].
                    SB.Append("DROP TRIGGER [dbo].[").Append(name.Replace("]", "]]")).AppendLine("]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// Rewrites Tool and TlHolder IDs to MachTlType followed by the number, then deletes
        /// TlHolder rows that duplicate another row's TlNum and MachTlType. Slave rows are renamed
        /// by one set-based UPDATE. Master rows are read one by one, so that ToolGroup values
        /// naming the old ID are repointed along with the ID itself. The new IDs reach TlProfile,
        /// TlShankType, TlHdShankType, TlHdProfile and HdShankType through their cascading keys,
        /// where those tables exist.
        /// </summary>
        private void ChangeTlandHdID()
        {
            try
            {
                StringBuilder SBToolHd = new StringBuilder();
                SBToolHd.AppendLine("UPDATE [T1]");
                // The join matches each row to itself, so this acts as a plain per-row update.
                // RTRIM and LTRIM remove spaces at the join point: MachTlType 'MA ' and ToolNum '
                // 12' give MA12. '[M]%' matches the same IDs as 'M%', so IDs already starting with
                // M are skipped.
                SBToolHd.AppendLine("SET [T1].[ToolID] = RTRIM([T2].[MachTlType]) + LTRIM([T2].[ToolNum])");
                SBToolHd.AppendLine("FROM [dbo].[Tool] AS [T1]");
                SBToolHd.AppendLine("INNER JOIN [dbo].[Tool] AS [T2]");
                SBToolHd.AppendLine("ON [T1].[ToolID] = [T2].[ToolID]");
                SBToolHd.AppendLine("WHERE [T1].[Alias] = 'Slave' AND [T1].[ToolID] NOT LIKE '[M]%'");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());

                SBToolHd.Remove(0, SBToolHd.Length);
                SBToolHd.Append("SELECT [ToolID],[ToolNum],[MachTlType] FROM [dbo].[");
                SBToolHd.Append("Tool");
                SBToolHd.AppendLine("]");
                // 'M%' stops Master IDs that already start with M from being renamed again. A
                // renamed ID is skipped on a later run only if its MachTlType starts with M.
                SBToolHd.Append("WHERE [Alias] = 'Master' AND [ToolID] NOT LIKE 'M%'");

                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SBToolHd.ToString();
                    cn.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string oriToolID = myConvertor.ToString(reader[0]);
                            string chkStr = myConvertor.ToString(reader[1]);
                            string machTlType = myConvertor.ToString(reader[2]);

                            // This line joins the two converted fields without the RTRIM and LTRIM
                            // used in the Slave UPDATE.
                            string newToolID = machTlType + chkStr;

                            // This repoints every row whose ToolGroup named the old Master ID,
                            // Slave rows included, so the group link holds after the ID changes.
                            // Single quotes are doubled so an ID such as O'1 stays inside the SQL
                            // literal.
                            SBToolHd.Remove(0, SBToolHd.Length);
                            SBToolHd.Append("UPDATE [dbo].[Tool] SET [ToolGroup] = '");
                            SBToolHd.Append(newToolID.Replace("'", "''"));
                            SBToolHd.Append("' WHERE [ToolGroup]='");
                            SBToolHd.Append(oriToolID.Replace("'", "''"));
                            SBToolHd.Append("'");

                            // Each update runs through UpdateTables while this reader is still
                            // open on its own connection.
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());

                            SBToolHd.Remove(0, SBToolHd.Length);
                            SBToolHd.Append("UPDATE [dbo].[Tool] SET [ToolID] = '");
                            SBToolHd.Append(newToolID.Replace("'", "''"));
                            SBToolHd.Append("' WHERE [ToolID]='");
                            SBToolHd.Append(oriToolID.Replace("'", "''"));
                            SBToolHd.Append("'");

                            // Through ON UPDATE CASCADE, this also rewrites ToolID in the
                            // TlProfile, TlShankType and TlHdShankType rows that held the old ID.
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());
                        }
                        reader.Close();
                    }
                    cn.Close();
                }

                SBToolHd.Remove(0, SBToolHd.Length);
                SBToolHd.AppendLine("UPDATE [T1]");
                // Same Slave rename for TlHolder, using TlNum: MachTlType 'MA ' and TlNum ' 7'
                // give MA7.
                SBToolHd.AppendLine("SET [T1].[TlHdID] = RTRIM([T2].[MachTlType]) + LTRIM([T2].[TlNum])");
                SBToolHd.AppendLine("FROM [dbo].[TlHolder] AS [T1]");
                SBToolHd.AppendLine("INNER JOIN [dbo].[TlHolder] AS [T2]");
                SBToolHd.AppendLine("ON [T1].[TlHdID] = [T2].[TlHdID]");
                SBToolHd.AppendLine("WHERE [T1].[Alias] = 'Slave' AND [T1].[TlHdID] NOT LIKE '[M]%'");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());

                SBToolHd.Remove(0, SBToolHd.Length);
                SBToolHd.Append("SELECT [TlHdID],[TlNum],[MachTlType] FROM [dbo].[");
                SBToolHd.Append("TlHolder");
                SBToolHd.AppendLine("]");
                SBToolHd.Append("WHERE [Alias] = 'Master' AND [TlHdID] NOT LIKE 'M%'");

                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SBToolHd.ToString();
                    cn.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string oriHdID = myConvertor.ToString(reader[0]);
                            string chkStr = myConvertor.ToString(reader[1]);
                            string machTlType = myConvertor.ToString(reader[2]);

                            // Mirrors the Tool loop. Here the TlHdID change cascades into
                            // TlHdProfile and HdShankType.
                            string newHdID = machTlType + chkStr;

                            SBToolHd.Remove(0, SBToolHd.Length);
                            SBToolHd.Append("UPDATE [dbo].[TlHolder] SET [ToolGroup] = '");
                            SBToolHd.Append(newHdID.Replace("'", "''"));
                            SBToolHd.Append("' WHERE [ToolGroup]='");
                            SBToolHd.Append(oriHdID.Replace("'", "''"));
                            SBToolHd.Append("'");

                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());

                            SBToolHd.Remove(0, SBToolHd.Length);
                            SBToolHd.Append("UPDATE [dbo].[TlHolder] SET [TlHdID] = '");
                            SBToolHd.Append(newHdID.Replace("'", "''"));
                            SBToolHd.Append("' WHERE [TlHdID]='");
                            SBToolHd.Append(oriHdID.Replace("'", "''"));
                            SBToolHd.Append("'");

                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SBToolHd.ToString());
                        }
                        reader.Close();
                    }
                    cn.Close();
                }

                SBToolHd.Remove(0, SBToolHd.Length);
                // The self-join on TlNum and MachTlType returns every holder ID not starting with
                // M whose number and type pair occurs in another row. DISTINCT keeps each ID to one
                // delete.
                SBToolHd.AppendLine("SELECT DISTINCT [T1].[TlHdID] FROM [dbo].[TlHolder] AS [T1]");
                SBToolHd.AppendLine("INNER JOIN [dbo].[TlHolder] AS [T2]");
                SBToolHd.AppendLine("ON [T1].[TlNum] = [T2].[TlNum] AND [T1].[MachTlType] = [T2].[MachTlType] AND [T1].[TlHdID] <> [T2].[TlHdID]");
                // The M filter applies only to T1. For IDs M1 and Q1 with equal TlNum and
                // MachTlType, only Q1 is returned and deleted, and M1 is kept. Two non-M rows with
                // an equal pair are both returned and both deleted.
                SBToolHd.AppendLine("WHERE [T1].[TlHdID] NOT LIKE 'M%'");

                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SBToolHd.ToString();
                    cn.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string oriHdID = myConvertor.ToString(reader[0]);

                            // ON DELETE CASCADE on TlHdProfile and HdShankType removes their rows
                            // for each deleted TlHdID.
                            SQLFunctions.Delete("TlHolder", "TlHdID", oriHdID);
                        }
                        reader.Close();
                    }
                    cn.Close();
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// Renames the DXF files in the fixed folder from _pf to _MApf, then applies the same
        /// rename to PfName in TlProfile and TlHdProfile. A renamed name contains _MApf, which
        /// holds no _pf, so a rerun skips files and rows that were already renamed. If the folder
        /// is missing or a File.Move throws, for instance because the target name exists, the catch
        /// ends the method before either table is updated.
        /// </summary>
        private void ChangeHdProfName()
        {
            try
            {
                string search = "*_pf*.DXF";
                string[] fileSetting = Directory.GetFiles("C:\\SAM\\Profile\\Holder\\", search);
                string newName;
                foreach (var name in fileSetting)
                {
                    // Replace works on the whole path and changes every _pf in it: ...\A_pf2.DXF
                    // becomes ...\A_MApf2.DXF.
                    newName = name.Replace("_pf", "_MApf");
                    System.IO.File.Move(name, newName);
                }

                ChangeProfName("TlProfile");
                ChangeProfName("TlHdProfile");
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Reads every PfName containing _pf from the given table and rewrites each one to its
        /// _MApf form, matching rows by the old value. The table name is inserted into the SQL
        /// without escaping and is called here only with the two fixed names.
        /// </summary>
        private void ChangeProfName(string table)
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT [PfName] FROM [dbo].[");
                SB.Append(table);
                SB.AppendLine("]");
                // [_] makes the underscore literal. A bare _ matches any single character, so
                // '%_pf%' would also match a name such as Apf.
                SB.Append("WHERE [PfName] LIKE '%[_]pf%'");

                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SB.ToString();
                    cn.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string oriName = myConvertor.ToString(reader[0]);
                            // All rows that share one PfName are updated by the first UPDATE for
                            // that name, so later reads of the same name match no rows.
                            string newName = oriName.Replace("_pf", "_MApf");

                            SB.Remove(0, SB.Length);
                            SB.Append("UPDATE [dbo].[");
                            SB.Append(table);
                            SB.Append("] SET [PfName] = '");
                            SB.Append(newName.Replace("'", "''"));
                            SB.Append("' WHERE [PfName]='");
                            SB.Append(oriName.Replace("'", "''"));
                            SB.Append("'");

                            // The SELECT text in SB has already been sent, so reusing the builder
                            // for each UPDATE does not disturb the open reader.
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                        }
                        reader.Close();
                    }
                    cn.Close();
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// Creates TlShankType with no primary key, so one ToolID may have several Type and Value
        /// rows, unlike HdShankType and TlHdShankType. No transaction wraps the key statements
        /// here. Renaming or deleting a Tool row cascades here as it does into TlProfile.
        /// </summary>
        private void AddTlShankType()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("TlShankType");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[TlShankType](");
                    SB.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Type] [int] NULL,");
                    SB.AppendLine("[Value] [decimal](18, 4) NULL");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("ALTER TABLE [dbo].[TlShankType]  WITH CHECK ADD CONSTRAINT [FK_TlShankType_Tool] FOREIGN KEY([ToolID])");
                    SB.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[TlShankType] CHECK CONSTRAINT [FK_TlShankType_Tool]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// BinTool counterpart of TlShankType, with the same columns and no primary key. Its rows
        /// are renamed or removed along with their BinTool row.
        /// </summary>
        private void AddBinTlShankType()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("BinTlShankType");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[BinTlShankType](");
                    SB.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Type] [int] NULL,");
                    SB.AppendLine("[Value] [decimal](18, 4) NULL");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("ALTER TABLE [dbo].[BinTlShankType]  WITH CHECK ADD  CONSTRAINT [FK_BinTlShankType_BinTool] FOREIGN KEY([ToolID])");
                    SB.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[BinTlShankType] CHECK CONSTRAINT [FK_BinTlShankType_BinTool]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// CMTool counterpart, tied to CMTool.ToolID in the same way.
        /// </summary>
        private void AddCMTlShankType()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("CMTlShankType");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[CMTlShankType](");
                    SB.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Type] [int] NULL,");
                    SB.AppendLine("[Value] [decimal](18, 4) NULL");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("ALTER TABLE [dbo].[CMTlShankType]  WITH CHECK ADD  CONSTRAINT [FK_CMTlShankType_CMTool] FOREIGN KEY([ToolID])");
                    SB.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[CMTlShankType] CHECK CONSTRAINT [FK_CMTlShankType_CMTool]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// HdShankType has a primary key on TlHdID, so each TlHolder row has at most one Type and
        /// Value pair. CopyShankTypeData inserts into this table, so it must exist before that copy
        /// runs, or the batch fails.
        /// </summary>
        private void AddHdShankType()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("HdShankType");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[HdShankType](");
                    SB.AppendLine("[TlHdID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Type] [int] NULL,");
                    SB.AppendLine("[Value] [decimal](18, 4) NULL,");
                    SB.AppendLine("CONSTRAINT [PK_HdShankType] PRIMARY KEY CLUSTERED ");
                    SB.AppendLine("(");
                    SB.AppendLine("[TlHdID] ASC");
                    SB.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("ALTER TABLE [dbo].[HdShankType]  WITH CHECK ADD  CONSTRAINT [FK_HdShankType_TlHolder] FOREIGN KEY([TlHdID])");
                    SB.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[HdShankType] CHECK CONSTRAINT [FK_HdShankType_TlHolder]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());

                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }

        /// <summary>
        /// TlHdShankType is keyed on Tool.ToolID and holds one row per ToolID. The data copy and
        /// the drops of HdProfName.Type and Value run only in the call that creates the table. A
        /// later call finds the table and skips that block, so a failed copy is not retried and the
        /// two columns stay.
        /// </summary>
        private void AddTlHdShankType()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                SB.Append("TlHdShankType");
                SB.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(SB.ToString()))
                {
                    SB.Remove(0, SB.Length);
                    SB.AppendLine("CREATE TABLE [dbo].[TlHdShankType](");
                    SB.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    SB.AppendLine("[Type] [int] NULL,");
                    SB.AppendLine("[Value] [decimal](18, 4) NULL,");
                    SB.AppendLine("CONSTRAINT [PK_TlHdShankType] PRIMARY KEY CLUSTERED ");
                    SB.AppendLine("(");
                    SB.AppendLine("[ToolID] ASC");
                    SB.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    SB.AppendLine(") ON [PRIMARY]");
                    SB.AppendLine("ALTER TABLE [dbo].[TlHdShankType]  WITH CHECK ADD  CONSTRAINT [FK_TlHdShankType_Tool] FOREIGN KEY([ToolID])");
                    SB.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    SB.AppendLine("ON UPDATE CASCADE");
                    SB.AppendLine("ON DELETE CASCADE");
                    SB.AppendLine("ALTER TABLE [dbo].[TlHdShankType] CHECK CONSTRAINT [FK_TlHdShankType_Tool]");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());

                    // The copy has to come before the drops because it reads HdProfName.Type and
                    // Value.
                    CopyShankTypeData();
                    DropCol("HdProfName", "Type");
                    DropCol("HdProfName", "Value");
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Copies Type and Value from HdProfName into HdShankType and TlHdShankType, matching
        /// profile rows by PfName. Rows whose Type or Value is zero, negative or NULL are skipped,
        /// since &gt;0 is not true for NULL. For example, a TlHdProfile row with PfName P, joined
        /// to an HdProfName row P with Type 2 and Value 1.5, gives one HdShankType row with that
        /// TlHdID, 2 and 1.5.
        /// </summary>
        private void CopyShankTypeData()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("INSERT INTO [dbo].[HdShankType]([TlHdID],[Type],[Value])");
                SB.AppendLine("SELECT [TlHdPf].[TlHdID],[HPN].[Type],[HPN].[Value]");
                SB.AppendLine("FROM [dbo].[TlHdProfile] AS [TlHdPf]");
                SB.AppendLine("INNER JOIN [HdProfName] AS [HPN]");
                SB.AppendLine("ON  [HPN].[PfName] = [TlHdPf].[PfName] AND [HPN].[Type] >0 AND [HPN].[Value] >0");

                // If two profile rows give one TlHdID, the insert breaks PK_HdShankType and the
                // whole statement fails, while the tool-side copy in the same batch still runs.
                // The error is then thrown here and passed on, so the caller keeps the HdProfName
                // columns.
                SB.AppendLine("INSERT INTO [dbo].[TlHdShankType]([ToolID],[Type],[Value])");
                SB.AppendLine("SELECT [TlPf].[ToolID],[HPN].[Type],[HPN].[Value]");
                SB.AppendLine("FROM [dbo].[TlProfile] AS [TlPf]");
                SB.AppendLine("INNER JOIN [HdProfName] AS [HPN]");
                SB.AppendLine("ON  [HPN].[PfName] = [TlPf].[PfName] AND [HPN].[Type] >0 AND [HPN].[Value] >0");

                // UpdateTables only traces errors, so the batch is run here where they throw.
                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SB.ToString();
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
                throw;
            }
        }

        /// <summary>
        /// Adds TWIGsetup as a nullable bit with no default, so existing Machine rows read NULL
        /// until they are set.
        /// </summary>
        private void AddTWIGsetup()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Machine", "TWIGsetup")))
                {
                    SB.AppendLine("ALTER TABLE [dbo].[Machine] ADD [TWIGsetup] [bit] NULL");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Adds SetRmvdTlOffsetZeroOn as a nullable bit with a named default of 0. WITH VALUES is
        /// not given, so existing rows get NULL and only rows inserted later without this column
        /// get 0.
        /// </summary>
        private void Update20160322()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Machine", "SetRmvdTlOffsetZeroOn")))
                {
                    SB.AppendLine("ALTER TABLE [dbo].[Machine] ADD [SetRmvdTlOffsetZeroOn] [bit] CONSTRAINT [DF_Machine_SetRmvdTlOffsetZeroOn] DEFAULT '0'");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SB.ToString());
                }

            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Removes Machine.RigidTap when it exists. The default constraint is dropped first because
        /// SQL Server refuses to drop a column that a default constraint is bound to.
        /// </summary>
        private void Update20160531()
        {
            try
            {
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("Machine", "RigidTap")))
                {
                    DropDefaultConstraint("Machine", "RigidTap");
                    DropCol("Machine", "RigidTap");
                }
               
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
        /// <summary>
        /// Runs AddConsumChangeDate and TrgConsumChgDateAftDelTool, then drops ChangeDate from each
        /// of the nine listed tables where it exists. Each drop has its own column check, so a
        /// table that lacks the column is skipped. An exception escaping any call ends the method
        /// and skips every step after it.
        /// </summary>
        private void Update20160609()
        {
            try
            {
                // These two run before the drops, so whatever they set up is in place before the
                // ChangeDate columns are removed.
                AddConsumChangeDate();
                
                TrgConsumChgDateAftDelTool();

                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("BinTlCarbideDetail", "ChangeDate")))
                {
                    DropCol("BinTlCarbideDetail", "ChangeDate");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("BinTlCarbideDetail2", "ChangeDate")))
                {
                    DropCol("BinTlCarbideDetail2", "ChangeDate");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("BinTlCarbideDetail3", "ChangeDate")))
                {
                    DropCol("BinTlCarbideDetail3", "ChangeDate");
                }

                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTlCarbideDetail", "ChangeDate")))
                {
                    DropCol("CMTlCarbideDetail", "ChangeDate");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTlCarbideDetail2", "ChangeDate")))
                {
                    DropCol("CMTlCarbideDetail2", "ChangeDate");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTlCarbideDetail3", "ChangeDate")))
                {
                    DropCol("CMTlCarbideDetail3", "ChangeDate");
                }

                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("ToolCarbDetail", "ChangeDate")))
                {
                    DropCol("ToolCarbDetail", "ChangeDate");
                }

                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlCarbideDetail2", "ChangeDate")))
                {
                    DropCol("TlCarbideDetail2", "ChangeDate");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlCarbideDetail3", "ChangeDate")))
                {
                    DropCol("TlCarbideDetail3", "ChangeDate");
                }
            }
            catch (Exception exc)
            {
                myFunctionModel.TraceLineMsg(exc.Message);
            }
        }
    }
}
