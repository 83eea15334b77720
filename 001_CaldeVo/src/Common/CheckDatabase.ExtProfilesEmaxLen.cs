/*
 * Brings the database at myStaticVar.ConnStrTWMDB up to the schema the program expects: it adds
 * tables for extension profiles, holder profile names and per-material maximum lengths, adds a
 * delete trigger, renames two constraints, backfills data and reshapes the BinTool table. Most
 * steps first query INFORMATION_SCHEMA or sys.triggers and send their DDL only when the object is
 * missing, so they can run again on a database that is already up to date. Every void step catches
 * its own exceptions and passes only the message to myFunctionModel.TraceLineMsg, so a failure
 * never reaches the caller. Several new tables declare foreign keys, so the tables they reference
 * must exist first: ExtProfName before ToolExtProfile and HolderExtProfile, and BinTool before
 * BinTlEmaxLen. All SQL goes through SQLFunctions with the same connection string.
 */
using System;
using System.Data.SqlClient;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {

        #region Add a New Table

        /// <summary>
        /// Creates TlAssemblyWorkLen, which holds at most one WorkLen value per TlHdID. Its foreign
        /// key needs TlAssembly with a TlHdID key to exist already.
        /// </summary>
        private void AddTlAssemblyWorkLen()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("TlAssemblyWorkLen");
                sb.AppendLine("'");
                // INFORMATION_SCHEMA.COLUMNS has one row per column, so this query returns rows
                // only when the table exists. The create batch runs only when
                // SQLFunctions.ChkTrueFalse gives false for it. The same guard recurs in the other
                // table-creating methods below.
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    // The builder still holds the SELECT text, so it has to be emptied before the
                    // DDL is appended. Otherwise the existence query would be sent in front of
                    // CREATE TABLE.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[TlAssemblyWorkLen](");
                    sb.AppendLine("[TlHdID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[WorkLen] [numeric](18, 4) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_TlAssemblyWorkLen] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[TlHdID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // ON DELETE CASCADE removes the WorkLen row whenever its TlAssembly row is
                    // deleted. ON UPDATE CASCADE follows any change to the TlHdID key.
                    sb.AppendLine("ALTER TABLE [dbo].[TlAssemblyWorkLen]  WITH CHECK ADD  CONSTRAINT [FK_TlAssemblyWorkLen_TlAssembly] FOREIGN KEY([TlHdID])");
                    sb.AppendLine("REFERENCES [dbo].[TlAssembly] ([TlHdID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[TlAssemblyWorkLen] CHECK CONSTRAINT [FK_TlAssemblyWorkLen_TlAssembly]");
                    sb.AppendLine("COMMIT");
                    // The CREATE TABLE and the foreign-key statements are joined in one string and
                    // sent in a single UpdateTables call.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }

        /// <summary>
        /// Renames two foreign keys. The OBJECT_ID test means a rerun, which no longer finds the
        /// old name, does nothing. Both statements share one try block, so an exception from the
        /// first rename skips the second.
        /// </summary>
        private void RenameConstraint()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Remove(0, sb.Length);
                sb.Append("IF (OBJECT_ID('FK_CMTFlute_CMTFlute') IS NOT NULL)");
                sb.Append(" EXEC  sp_rename 'FK_CMTFlute_CMTFlute', 'FK_CMTFlute_CMTool'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());

                // The second rename is cleared and sent as a separate statement, so whether it
                // runs does not depend on whether the first constraint existed.
                sb.Remove(0, sb.Length);
                sb.Append("IF (OBJECT_ID('FK_ToolFlute_ToolFlute') IS NOT NULL)");
                sb.Append(" EXEC  sp_rename 'FK_ToolFlute_ToolFlute', 'FK_ToolFlute_Tool'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Builds, without running it, a query that returns a row when a trigger of that name
        /// exists in dbo. TrgAftDelHdProfName passes the result to SQLFunctions.ChkTrueFalse.
        /// </summary>
        private string ChkTriggerExistCmd(string Name)
        {
            var sb = new StringBuilder();
            sb.AppendLine("SELECT * ");
            sb.AppendLine("FROM sys.triggers ");
            sb.Append("WHERE  object_id = OBJECT_ID(N'[dbo].[");
            // A null name becomes empty. Single quotes are doubled so the name stays inside the
            // N'...' literal, for example O'Neil becomes O''Neil.
            sb.Append((Name ?? string.Empty).Replace("'", "''"));
            sb.AppendLine("]')");
            return sb.ToString();
        }
        /// <summary>
        /// Adds a trigger that removes extension profile names tied to a deleted holder profile
        /// name. The deletes can chain further: removing an HdProfName row deletes the matching
        /// ExtProfName rows, and their ON DELETE CASCADE keys then remove the ToolExtProfile and
        /// HolderExtProfile rows that name them.
        /// </summary>
        private void TrgAftDelHdProfName()
        {
            try
            {
                // The trigger is created only when the sys.triggers query finds no trigger of this
                // name, so a second run does not fail on a duplicate CREATE TRIGGER.
                if (!SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDelHdProfName")))
                {
                    var sb = new StringBuilder();
                    // In SQL Server an AFTER DELETE trigger fires once per DELETE statement, and
                    // the deleted pseudo-table holds every removed row. A multi-row delete is
                    // therefore handled by the single join below. A name of exactly four
                    // characters leaves an empty stem, and '%' then matches every ExtProfName row.
                    sb.AppendLine("CREATE TRIGGER [dbo].[TrgDelHdProfName] ON [dbo].[HdProfName]");
                    sb.AppendLine("AFTER DELETE");
                    sb.AppendLine("AS");
                    sb.AppendLine("declare @pfname nvarchar(30);");
                    sb.AppendLine("declare @newpfname nvarchar(30);");
                    // The deleted name minus its last four characters becomes a prefix pattern, so
                    // every ExtProfName row that shares that stem is removed. For example,
                    // 'HD12-A001' (9 characters) gives 'HD12-' + '%'. Every row in deleted is
                    // matched this way.
                    sb.AppendLine("delete e from [dbo].[ExtProfName] e inner join deleted d");
                    sb.AppendLine("on e.[PfName] LIKE SUBSTRING(d.PfName,1,LEN(d.PfName)-4) + '%';");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates ToolExtProfile, which links a Tool to one extension profile name. It requires
        /// that both Tool and ExtProfName already exist.
        /// </summary>
        private void AddToolExtProfile()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("ToolExtProfile");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[ToolExtProfile](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // PfName is nullable, so a tool can have a row without a profile. A NULL
                    // foreign-key value is not checked against ExtProfName.
                    sb.AppendLine("[PfName] [nvarchar](30) NULL,");
                    // With ToolID as the sole primary key, each tool carries at most one extension
                    // profile.
                    sb.AppendLine("CONSTRAINT [PK_ToolExtProfile] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[ToolID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Deleting or renaming an ExtProfName row cascades here. Deletes reach this
                    // table through the TrgDelHdProfName trigger as well.
                    sb.AppendLine("ALTER TABLE [dbo].[ToolExtProfile]  WITH CHECK ADD  CONSTRAINT [FK_ToolExtProfile_ExtProfName] FOREIGN KEY([PfName])");
                    sb.AppendLine("REFERENCES [dbo].[ExtProfName] ([PfName])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[ToolExtProfile] CHECK CONSTRAINT [FK_ToolExtProfile_ExtProfName]");
                    sb.AppendLine("ALTER TABLE [dbo].[ToolExtProfile]  WITH CHECK ADD  CONSTRAINT [FK_ToolExtProfile_Tool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[ToolExtProfile] CHECK CONSTRAINT [FK_ToolExtProfile_Tool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates HolderExtProfile, the holder-side counterpart of ToolExtProfile. It keys one
        /// optional PfName per TlHdID and references ExtProfName and TlHolder.
        /// </summary>
        private void AddHolderExtProfile()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("HolderExtProfile");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[HolderExtProfile](");
                    sb.AppendLine("[TlHdID] [nvarchar](50) NOT NULL,");
                    // Nullable for the same reason as in ToolExtProfile: a holder row may exist
                    // without any extension profile assigned.
                    sb.AppendLine("[PfName] [nvarchar](30) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_HolderExtProfile] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[TlHdID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[HolderExtProfile]  WITH CHECK ADD  CONSTRAINT [FK_HolderExtProfile_ExtProfName] FOREIGN KEY([PfName])");
                    sb.AppendLine("REFERENCES [dbo].[ExtProfName] ([PfName])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[HolderExtProfile] CHECK CONSTRAINT [FK_HolderExtProfile_ExtProfName]");
                    // The second foreign key ties the row to TlHolder, so deleting a holder
                    // removes its extension-profile link through the cascade.
                    sb.AppendLine("ALTER TABLE [dbo].[HolderExtProfile]  WITH CHECK ADD  CONSTRAINT [FK_HolderExtProfile_TlHolder] FOREIGN KEY([TlHdID])");
                    sb.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[HolderExtProfile] CHECK CONSTRAINT [FK_HolderExtProfile_TlHolder]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates the ExtProfName lookup table: a unique name plus a free-text note. It has no
        /// foreign keys, so it can be created on its own, but it must exist before ToolExtProfile
        /// and HolderExtProfile add keys pointing at it.
        /// </summary>
        private void AddExtProfName()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("ExtProfName");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[ExtProfName](");
                    // nvarchar(30) matches the PfName columns that reference it. A longer type
                    // here would let the lookup hold names that referencing rows could not store.
                    sb.AppendLine("[PfName] [nvarchar](30) NOT NULL,");
                    sb.AppendLine("[Note] [nvarchar](max) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_ExtProfName] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[PfName] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates BinTlEmaxLen, which stores an EmaxLen per BinTool tool and part material.
        /// AddBinTool must have created BinTool first, or the foreign key fails.
        /// </summary>
        private void AddBinTlEmaxLen()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlEmaxLen");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlEmaxLen](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[PMaterialID] [int] NOT NULL,");
                    sb.AppendLine("[EmaxLen] [numeric](18, 4) NULL,");
                    // The composite key (ToolID, PMaterialID) allows one EmaxLen per tool per
                    // material. A second row for the same pair is rejected, because IGNORE_DUP_KEY
                    // is OFF.
                    sb.AppendLine("CONSTRAINT [PK_BinTlEmaxLen] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[ToolID] ASC,");
                    sb.AppendLine("[PMaterialID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Deleting a BinTool or PartMaterial row removes the matching length rows
                    // through the cascades below.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_BinTlEmaxLen_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlEmaxLen] CHECK CONSTRAINT [FK_BinTlEmaxLen_BinTool]");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_BinTlEmaxLen_PartMaterial] FOREIGN KEY([PMaterialID])");
                    sb.AppendLine("REFERENCES [dbo].[PartMaterial] ([PMaterialID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlEmaxLen] CHECK CONSTRAINT [FK_BinTlEmaxLen_PartMaterial]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates CMTlEmaxLen, the same per-material length table for CMTool tools. It requires
        /// CMTool and PartMaterial.
        /// </summary>
        private void AddCMTlEmaxLen()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlEmaxLen");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlEmaxLen](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[PMaterialID] [int] NOT NULL,");
                    sb.AppendLine("[EmaxLen] [numeric](18, 4) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_CMTlEmaxLen] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[ToolID] ASC,");
                    sb.AppendLine("[PMaterialID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // With ON UPDATE CASCADE, the 'C' prefix that UpdateCMTlID adds to
                    // CMTool.ToolID is carried into this table's rows.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_CMTlEmaxLen_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlEmaxLen] CHECK CONSTRAINT [FK_CMTlEmaxLen_CMTool]");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_CMTlEmaxLen_PartMaterial] FOREIGN KEY([PMaterialID])");
                    sb.AppendLine("REFERENCES [dbo].[PartMaterial] ([PMaterialID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlEmaxLen] CHECK CONSTRAINT [FK_CMTlEmaxLen_PartMaterial]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates TlEmaxLen, the per-material length table for the Tool table, built the same way
        /// as the other two EmaxLen tables.
        /// </summary>
        private void AddTlEmaxLen()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("TlEmaxLen");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[TlEmaxLen](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[PMaterialID] [int] NOT NULL,");
                    // numeric(18, 4) keeps 14 digits before the point and 4 after, so a value such
                    // as 123.45678 is stored rounded to 123.4568.
                    sb.AppendLine("[EmaxLen] [numeric](18, 4) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_TlEmaxLen] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[ToolID] ASC,");
                    sb.AppendLine("[PMaterialID] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[TlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_TlEmaxLen_PartMaterial] FOREIGN KEY([PMaterialID])");
                    sb.AppendLine("REFERENCES [dbo].[PartMaterial] ([PMaterialID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[TlEmaxLen] CHECK CONSTRAINT [FK_TlEmaxLen_PartMaterial]");
                    sb.AppendLine("ALTER TABLE [dbo].[TlEmaxLen]  WITH CHECK ADD  CONSTRAINT [FK_TlEmaxLen_Tool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[TlEmaxLen] CHECK CONSTRAINT [FK_TlEmaxLen_Tool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Creates HdProfName and fills it from the names already used in TlProfile and
        /// TlHdProfile. It then makes both of those tables reference it. All of this happens only
        /// on the run that creates the table.
        /// </summary>
        private void AddHdProfName()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("HdProfName");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[HdProfName](");
                    sb.AppendLine("[PfName] [nvarchar](30) NOT NULL,");
                    sb.AppendLine("CONSTRAINT [PK_HdProfName] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("[PfName] ASC");
                    sb.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    // The fill has to come before the foreign keys. A newly added constraint
                    // checks existing rows, and any PfName still missing from HdProfName would
                    // make ALTER TABLE fail. AddDataForHdProfName handles its own exceptions, so
                    // the foreign-key batches below run even if the fill stops partway.
                    AddDataForHdProfName();

                    // The builder is cleared only here. The SET block and the ALTER TABLE appended
                    // after it therefore go out together as one batch.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("SET ARITHABORT ON");
                    sb.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sb.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET ANSI_PADDING ON");
                    sb.AppendLine("SET ANSI_WARNINGS ON");
                    sb.AppendLine("COMMIT");

                    // ADD CONSTRAINT without WITH NOCHECK validates existing rows. Deleting an
                    // HdProfName row then cascades into TlHdProfile, and the trigger also removes
                    // matching ExtProfName rows.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE dbo.TlHdProfile ADD CONSTRAINT");
                    sb.AppendLine("FK_TlHdProfile_HdProfName FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("PfName");
                    sb.AppendLine(") REFERENCES dbo.HdProfName");
                    sb.AppendLine("(");
                    sb.AppendLine("PfName");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("SET ARITHABORT ON");
                    sb.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sb.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET ANSI_PADDING ON");
                    sb.AppendLine("SET ANSI_WARNINGS ON");
                    sb.AppendLine("COMMIT");

                    // Here too the builder is cleared once, so this SET block and the TlProfile
                    // constraint below are sent as one batch, as for TlHdProfile.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE dbo.TlProfile ADD CONSTRAINT");
                    sb.AppendLine("FK_TlProfile_HdProfName FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("PfName");
                    sb.AppendLine(") REFERENCES dbo.HdProfName");
                    sb.AppendLine("(");
                    sb.AppendLine("PfName");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Copies every distinct PfName from TlProfile and TlHdProfile into HdProfName, one INSERT
        /// per name. It is called only from AddHdProfName, right after the table is created, so the
        /// target starts empty.
        /// </summary>
        private void AddDataForHdProfName()
        {
            try
            {
                using (var con = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    var sb = new StringBuilder();
                    // UNION drops duplicates across both tables, so a name used in both is
                    // inserted only once. A second copy would violate the HdProfName primary key.
                    sb.Append("SELECT DISTINCT [PfName] FROM [dbo].[");
                    sb.Append("TlProfile");
                    sb.AppendLine("]");
                    sb.AppendLine("UNION");
                    sb.Append("SELECT DISTINCT [PfName] FROM [dbo].[");
                    sb.Append("TlHdProfile");
                    sb.AppendLine("]");
                    // The SELECT text is copied into the command here, before the loop empties sb
                    // to build the inserts. Reusing the builder therefore does not change the
                    // running query.
                    var cmd = con.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    con.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            sb.Remove(0, sb.Length);
                            sb.Append("INSERT INTO [dbo].[");
                            sb.Append("HdProfName");
                            sb.Append("] ([PfName]) VALUES('");
                            // Quotes in a name are doubled so the value stays one literal, for
                            // example A'B is written as 'A''B'.
                            sb.Append((myConvertor.ToString(reader[0]) ?? string.Empty).Replace("'", "''"));
                            sb.Append("')");
                            // Each insert is a separate UpdateTables call while the reader is
                            // still open. An exception stops the loop, keeps the rows inserted so
                            // far and lands in the catch below.
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                        }
                        reader.Close();
                    }
                    con.Close();
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        #endregion Add a New Table
        #region Update Data
        /// <summary>
        /// Fills a missing TlPicID on each holder from the 'Master' row of the same ToolGroup. Rows
        /// that already have a picture are left alone, so running it again changes nothing new.
        /// </summary>
        private void UpdateAliasHdTlPicID()
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("UPDATE [T1]");
                sb.AppendLine("SET [T1].[TlPicID] = [T2].[TlPicID]");
                sb.AppendLine("FROM [dbo].[TlHolder] AS [T1]");
                sb.AppendLine("INNER JOIN [dbo].[TlHolder] AS [T2]");
                // A row whose group has no 'Master' row finds no match and stays NULL. If a group
                // has more than one 'Master' row, SQL Server takes one of their values without a
                // defined order.
                sb.AppendLine("ON [T2].[Alias] = 'Master' AND [T1].[ToolGroup] = [T2].[ToolGroup]");
                sb.AppendLine("WHERE [T1].[TlPicID] IS NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Adds a 'C' prefix to tool identifiers: first in CMTool.ToolID, then in
        /// TlAssembly.CMTlID. The NOT LIKE filters make a rerun skip values that are already
        /// prefixed.
        /// </summary>
        private void UpdateCMTlID()
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("UPDATE [T1]");
                // The join is on equal ToolID, so each row is matched with itself. For example
                // 'T100' becomes 'CT100', while 'C200' is filtered out by the WHERE clause.
                sb.AppendLine("SET [T1].[ToolID] = 'C' + [T2].[ToolID]");
                sb.AppendLine("FROM [dbo].[CMTool] AS [T1]");
                sb.AppendLine("INNER JOIN [dbo].[CMTool] AS [T2]");
                sb.AppendLine("ON [T1].[ToolID] = [T2].[ToolID]");
                sb.AppendLine("WHERE [T1].[ToolID] NOT LIKE 'C%'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());

                sb.Remove(0, sb.Length);
                sb.AppendLine("UPDATE [T1]");
                sb.AppendLine("SET [T1].[CMTlID] = 'C' + [T2].[CMTlID]");
                sb.AppendLine("FROM [dbo].[TlAssembly] AS [T1]");
                sb.AppendLine("INNER JOIN [dbo].[TlAssembly] AS [T2]");
                sb.AppendLine("ON [T1].[CMTlID] = [T2].[CMTlID]");
                // '[CB]%' matches values starting with C or B. So 'B12' and 'C12' are left as they
                // are and '123' becomes 'C123'.
                sb.AppendLine("WHERE [T1].[CMTlID] NOT LIKE '[CB]%'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        #endregion Update Data
        #region Update Table
        /// <summary>
        /// Creates BinTool if it is missing and makes sure the 'BT0' placeholder row exists. It
        /// then converts SpdlCW to bit and drops the CR and sq columns. Every part after creation
        /// runs on each call, guarded by its own check.
        /// </summary>
        private void AddBinTool()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTool");
                sb.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTool](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");     //0
                    sb.AppendLine("[ToolNum] [int] NULL,");                 //1
                    sb.AppendLine("[Name] [nvarchar](50) NULL,");           //2
                    sb.AppendLine("[Dia] [numeric](18, 4) NULL,");          //3
                    sb.AppendLine("[Len] [numeric](18, 4) NULL,");          //4
                    sb.AppendLine("[UseStatus] [nvarchar](30) NULL,");      //5
                    sb.AppendLine("[Description] [nvarchar](max) NULL,");   //6
                    sb.AppendLine("[TlPicID] [nvarchar](50) NULL,");        //7
                    sb.AppendLine("[Picture] [nvarchar](50) NULL,");        //8
                    sb.AppendLine("[ConsumableType] [nvarchar](30) NULL,"); //9
                    sb.AppendLine("[AssignConsumable] [bit] NULL,");        //10
                    sb.AppendLine("[ToolType] [nvarchar](50) NULL,");       //11
                    sb.AppendLine("[SpdlCW] [nvarchar](20) NULL,");         //12
                    sb.AppendLine("[SpdlCool] [bit] NULL,");                //13
                    sb.AppendLine("[FloodCool] [bit] NULL,");               //14
                    sb.AppendLine("[Username] [nvarchar](50) NULL,");       //15
                    sb.AppendLine("[AssignTlHd] [bit] NULL,");              //16
                    sb.AppendLine("[Qty] [int] NULL,");                      //17
                    sb.AppendLine("CONSTRAINT [PK_BinTool] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY],");
                    // Besides the ToolID key, ToolNum must be unique, so no two bin tools can
                    // share a number.
                    sb.AppendLine("CONSTRAINT [IX_BinTool] UNIQUE NONCLUSTERED ");
                    sb.AppendLine("([ToolNum] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                // The 'BT0' row with ToolNum 0 is inserted only when the check built by
                // SQLFunctions.CmdSelect for that ID gives false. Since ToolNum is unique, no
                // other bin tool can use number 0.
                if (!SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("BinTool", "ToolID", "ToolID", "BT0")))
                {
                    sb.Remove(0, sb.Length);
                    sb.Append("INSERT INTO [dbo].[BinTool]([ToolID],[ToolNum],[Name],[Dia],[Len],[UseStatus],[Description],[TlPicID],[Picture],");
                    sb.AppendLine("[ConsumableType],[AssignConsumable],[ToolType],[SpdlCW],[SpdlCool],[FloodCool],[Username],[AssignTlHd],[Qty])");
                    // The values are all string literals. SQL Server converts '0' to the int,
                    // numeric and bit columns on insert, so the placeholder gets zeros, false
                    // flags and empty text.
                    sb.AppendLine("VALUES('BT0','0','','0','0','','','','','','0','','','0','0','','0','0')");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                //Change SpdlCW from [nvarchar] to [bit]
                sb.Remove(0, sb.Length);
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'BinTool' AND COLUMN_NAME ='SpdlCW'");
                // DATA_TYPE gives the bare type name without a length, so a column declared
                // nvarchar(20) reads as "nvarchar". The CREATE above still makes SpdlCW nvarchar,
                // so a newly created table is converted in the same call.
                var Result = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                if (Result == "nvarchar")
                {
                    sb.Remove(0, sb.Length);
                    // ALTER COLUMN converts the stored values to bit, and a value that cannot
                    // convert makes the statement fail. An exception here also skips the column
                    // drops below, which share this try block.
                    sb.AppendLine("ALTER TABLE dbo.BinTool ALTER COLUMN [SpdlCW] [bit]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                //Remove CR & sq Column
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("BinTool", "CR")))
                {
                    // Each column is checked and dropped on its own, so a database where one of
                    // the two columns is already gone still has the other one removed.
                    DropCol("BinTool", "CR");
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("BinTool", "sq")))
                {
                    DropCol("BinTool", "sq");
                }
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }


        #endregion Update Table
    }
}
