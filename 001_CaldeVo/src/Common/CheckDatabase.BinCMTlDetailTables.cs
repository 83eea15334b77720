/*
 * Makes sure a set of per-tool detail tables exists in the dbo schema of the database reached
 * through myStaticVar.ConnStrTWMDB, one private method per table. Each method follows the same
 * steps. It queries INFORMATION_SCHEMA.COLUMNS for the table name. If SQLFunctions.ChkTrueFalse
 * reports false, it reuses the same builder to assemble a CREATE TABLE and ALTER TABLE script and
 * sends it through SQLFunctions.UpdateTables. The Bin tables key on an nvarchar(50) ToolID
 * referencing BinTool, and the CMT tables key on an int ToolID referencing CMTool. The carbide
 * detail tables also reference ToolCarb, and machining data references PartMaterial. Those parent
 * tables must exist before these methods run.
 */
using System;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Ensures dbo.BinTlBanner exists with ToolID alone as the primary key, so each BinTool
        /// tool has at most one CompanyLogo and Banner pair. If the table is already there it is
        /// left alone, whatever its columns.
        /// </summary>
        private void AddBinTlBanner()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                // The query returns one row per column of the named table, so any existing table
                // yields rows. Only the name is tested, and column definitions are never compared.
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                // This name must match the one in CREATE TABLE below. Otherwise the check never
                // finds the table the script makes, and the script is sent again on every run.
                sb.Append("BinTlBanner");
                sb.AppendLine("'");

                // The script runs only when ChkTrueFalse reports false for the column query. Once
                // the table exists, later runs skip this whole block, so this method applies
                // nothing inside it again, constraints included.
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    // Empties the builder so the DDL is not appended after the SELECT text it
                    // held.
                    sb.Remove(0, sb.Length);
                    // This first BEGIN/COMMIT pair wraps only the two SET statements. CREATE TABLE
                    // follows its COMMIT and sits outside both transaction pairs in the script.
                    sb.AppendLine("BEGIN TRANSACTION");
                    // SET options are session settings, so they take effect for the statements
                    // after them within the same script sent to UpdateTables.
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlBanner](");
                    // ToolID is nvarchar(50) to match the type of the key it references in
                    // BinTool. Changing one without the other makes the foreign key statement
                    // fail.
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[CompanyLogo] [nvarchar](50) NULL,");
                    sb.AppendLine("[Banner] [nvarchar](50) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_BinTlBanner] PRIMARY KEY CLUSTERED ");
                    // With IGNORE_DUP_KEY = OFF, inserting a ToolID that is already present raises
                    // an error and rolls back that insert statement, instead of silently dropping
                    // the duplicate row.
                    sb.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // WITH CHECK validates existing rows, but the table was just created empty.
                    // What matters here is that BinTool must already exist with a ToolID key, or
                    // this statement fails.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlBanner] WITH CHECK ADD CONSTRAINT [FK_BinTlBanner_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    // With both cascade rules, renaming a ToolID in BinTool rewrites it here, and
                    // deleting a BinTool row deletes its banner row.
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    // Enables the constraint so that rows written later are checked against
                    // BinTool.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlBanner] CHECK CONSTRAINT [FK_BinTlBanner_BinTool]");
                    sb.AppendLine("COMMIT");
                    // The whole script goes out in one call on the ConnStrTWMDB connection string,
                    // which every method in this file uses.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                // Any failure, from the check or from the script, is reduced to its message and
                // traced. The method still returns normally, so the caller cannot tell whether the
                // table was created.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.BinTlCarbideDetail exists, linking BinTool tools to ToolCarb part numbers
        /// with a required count. It has no primary key, so the schema allows several rows for the
        /// same ToolID and PartNum pair, and RequiredNum may be null.
        /// </summary>
        private void AddBinTlCarbideDetail()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlCarbideDetail");
                sb.AppendLine("'");

                // The table is created only when no column of that name is found. An older table
                // with a different layout is kept unchanged.
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlCarbideDetail](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // PartNum is nvarchar(30), narrower than ToolID. It must match the type of the
                    // PartNum key in ToolCarb for the second foreign key to be added.
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    // The column list closes on this line because no key constraint follows inside
                    // it.
                    sb.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Two foreign keys are added inside one transaction, so ToolCarb as well as
                    // BinTool must already exist when this script runs.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail] CHECK CONSTRAINT [FK_BinTlCarbideDetail_BinTool]");
                    // Cascading from ToolCarb means renaming a part number there updates every row
                    // here that holds it. Deleting a part removes those rows for every tool.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail] CHECK CONSTRAINT [FK_BinTlCarbideDetail_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates dbo.BinTlCarbideDetail2 with the same columns, missing primary key and cascading
        /// keys as BinTlCarbideDetail. Constraint names carry the 2 suffix because constraint names
        /// must be unique within the schema, so any copy of this method for a new table needs new
        /// constraint names as well.
        /// </summary>
        private void AddBinTlCarbideDetail2()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                // Each table is checked on its own, so this one is created even when
                // BinTlCarbideDetail already exists, and the reverse.
                sb.Append("BinTlCarbideDetail2");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlCarbideDetail2](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    sb.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Deleting a BinTool row removes its rows here through this table's own
                    // cascade, separately from the other carbide detail tables.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail2_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail2] CHECK CONSTRAINT [FK_BinTlCarbideDetail2_BinTool]");
                    // Like the other detail tables, this needs ToolCarb to exist with a PartNum
                    // key before the script runs.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail2_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail2] CHECK CONSTRAINT [FK_BinTlCarbideDetail2_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates dbo.BinTlCarbideDetail3, a third table with the same layout and keys as
        /// BinTlCarbideDetail, distinguished only by its name and the 3 suffix on its constraint
        /// names.
        /// </summary>
        private void AddBinTlCarbideDetail3()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlCarbideDetail3");
                sb.AppendLine("'");

                // As with the other tables, a failed create is only traced in the catch below. The
                // next run sees the table still missing and tries again.
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlCarbideDetail3](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    // RequiredNum is a nullable int with no check constraint, so zero, negative or
                    // null counts are all accepted by the schema.
                    sb.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail3_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail3] CHECK CONSTRAINT [FK_BinTlCarbideDetail3_BinTool]");
                    // PartNum values written here must already exist in ToolCarb once this
                    // constraint is enabled, or the insert is refused.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_BinTlCarbideDetail3_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlCarbideDetail3] CHECK CONSTRAINT [FK_BinTlCarbideDetail3_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.BinTlFlute exists, holding one nullable flute count per BinTool tool, keyed
        /// on ToolID alone.
        /// </summary>
        private void AddBinTlFlute()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlFlute");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlFlute](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // The column name is spelled FLute, and statements that read or write this
                    // table use the name as written here.
                    sb.AppendLine("[FLute] [int] NULL,");
                    sb.AppendLine("CONSTRAINT [PK_BinTlFlute] PRIMARY KEY CLUSTERED ");
                    // The single-column key means a second row for the same ToolID raises an error
                    // rather than adding a second count.
                    sb.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Same cascade pattern as the banner table, so flute rows follow renames and
                    // deletions of their BinTool row.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlFlute]  WITH CHECK ADD  CONSTRAINT [FK_BinTlFlute_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlFlute] CHECK CONSTRAINT [FK_BinTlFlute_BinTool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.BinTlMachingData exists, holding a feed and speed for each pairing of a
        /// BinTool tool with a PartMaterial material.
        /// </summary>
        private void AddBinTlMachingData()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlMachingData");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlMachingData](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // PMaterialID is a non-null int and must match the type of the PMaterialID key
                    // in PartMaterial.
                    sb.AppendLine("[PMaterialID] [int] NOT NULL,");
                    // numeric(18,4) keeps four decimal places and up to fourteen digits before the
                    // point. For example, 0.12345 is stored rounded to 0.1235.
                    sb.AppendLine("[Feed] [numeric](18, 4) NULL,");
                    // numeric(18,0) holds whole numbers only, so a speed of 1500.6 is stored as
                    // 1501.
                    sb.AppendLine("[Speed] [numeric](18, 0) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_BinTlMachingData] PRIMARY KEY CLUSTERED ");
                    // The composite key allows one row per tool per material. A tool may have rows
                    // for materials 3 and 7, but not two rows for material 3.
                    sb.AppendLine("([ToolID] ASC,[PMaterialID] ASC ) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlMachingData]  WITH CHECK ADD  CONSTRAINT [FK_BinTlMachingData_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlMachingData] CHECK CONSTRAINT [FK_BinTlMachingData_BinTool]");
                    // This key has no ON UPDATE or ON DELETE clause, so it uses NO ACTION.
                    // Deleting or rekeying a PartMaterial row still referenced here is refused,
                    // unlike changes to BinTool, which cascade.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlMachingData]  WITH CHECK ADD  CONSTRAINT [FK_BinTlMachingData_PartMaterial] FOREIGN KEY([PMaterialID])");
                    sb.AppendLine("REFERENCES [dbo].[PartMaterial] ([PMaterialID])");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlMachingData] CHECK CONSTRAINT [FK_BinTlMachingData_PartMaterial]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.BinTlTapPitch exists, holding one PitchValue and PitchType per BinTool tool,
        /// keyed on ToolID alone.
        /// </summary>
        private void AddBinTlTapPitch()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("BinTlTapPitch");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[BinTlTapPitch](");
                    sb.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // decimal(18,3) keeps three decimal places. 1.25 reads back as 1.250, and
                    // 1.2346 is stored as 1.235.
                    sb.AppendLine("[PitchValue] [decimal](18, 3) NULL,");
                    // PitchType is a plain nullable int with no foreign key or check here, so any
                    // integer is accepted.
                    sb.AppendLine("[PitchType] [int] NULL,");
                    sb.AppendLine(" CONSTRAINT [PK_BinTlTapPitch] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // The cascade on ToolID keeps pitch rows tied to their BinTool row through
                    // renames and deletions.
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlTapPitch]  WITH CHECK ADD  CONSTRAINT [FK_BinTlTapPitch_BinTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[BinTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[BinTlTapPitch] CHECK CONSTRAINT [FK_BinTlTapPitch_BinTool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTFlute exists, the CMTool counterpart of BinTlFlute, with one nullable
        /// flute count per tool.
        /// </summary>
        private void AddCMTFlute()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTFlute");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("COMMIT");
                    sb.AppendLine("CREATE TABLE [dbo].[CMTFlute](");
                    // The CMT tables use an int ToolID and the Bin tables use nvarchar(50), each
                    // matching the key type of its own parent table.
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    sb.AppendLine("[FLute] [int] NULL,");
                    sb.AppendLine("CONSTRAINT [PK_CMTFlute] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("([ToolID] ASC ) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // CMTool must exist with an int ToolID key before this script runs, or adding
                    // the foreign key fails.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTFlute]  WITH CHECK ADD  CONSTRAINT [FK_CMTFlute_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTFlute] CHECK CONSTRAINT [FK_CMTFlute_CMTool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTlTapPitch exists, the CMTool counterpart of BinTlTapPitch, with one pitch
        /// row per int ToolID.
        /// </summary>
        private void AddCMTlTapPitch()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlTapPitch");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    // The script starts straight at CREATE TABLE with no SET statements, so the
                    // table is created under whatever ANSI_NULLS and QUOTED_IDENTIFIER settings
                    // the connection already has.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlTapPitch](");
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    // Same three-decimal precision as the Bin pitch table, so values round the
                    // same way in both.
                    sb.AppendLine("[PitchValue] [decimal](18, 3) NULL,");
                    sb.AppendLine("[PitchType] [int] NULL,");
                    sb.AppendLine("CONSTRAINT [PK_CMTlTapPitch] PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("([ToolID] ASC ) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    // In this script the only BEGIN/COMMIT pair surrounds the constraint
                    // statements.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlTapPitch]  WITH CHECK ADD  CONSTRAINT [FK_CMTlTapPitch_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlTapPitch] CHECK CONSTRAINT [FK_CMTlTapPitch_CMTool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTlCarbideDetail2 exists, linking CMTool tools to ToolCarb parts with no
        /// primary key, so duplicate tool and part pairs are allowed by the schema.
        /// </summary>
        private void AddCMTlCarbideDetail2()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlCarbideDetail2");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlCarbideDetail2](");
                    // ToolID is int here, matching CMTool, while PartNum keeps the same
                    // nvarchar(30) type as in the Bin carbide tables.
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    sb.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail2_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail2] CHECK CONSTRAINT [FK_CMTlCarbideDetail2_CMTool]");
                    // ToolCarb is shared by the Bin and CMT carbide tables, so a part deletion
                    // there cascades into all of them that hold the part.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail2_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail2] CHECK CONSTRAINT [FK_CMTlCarbideDetail2_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTlCarbideDetail3 exists with the same layout and cascading keys as
        /// CMTlCarbideDetail2, using the 3 suffix in its constraint names.
        /// </summary>
        private void AddCMTlCarbideDetail3()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlCarbideDetail3");
                sb.AppendLine("'");

                // Checked independently of the other CMT carbide tables, so creating one does not
                // depend on the others being present.
                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlCarbideDetail3](");
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    sb.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Both CMTool and ToolCarb must exist before this script runs for the two
                    // foreign keys to be added.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail3_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail3] CHECK CONSTRAINT [FK_CMTlCarbideDetail3_CMTool]");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail3_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail3] CHECK CONSTRAINT [FK_CMTlCarbideDetail3_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTlCarbideDetail exists, the first of the three CMTool carbide detail
        /// tables, with the same columns and keys as the numbered ones.
        /// </summary>
        private void AddCMTlCarbideDetail()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlCarbideDetail");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlCarbideDetail](");
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    sb.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    // No primary key is declared, so rows are kept as a heap, and repeated tool
                    // and part pairs are not rejected.
                    sb.AppendLine("[RequiredNum] [int] NULL ) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail] CHECK CONSTRAINT [FK_CMTlCarbideDetail_CMTool]");
                    // Renaming or deleting a ToolCarb part number cascades into this table.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail]  WITH CHECK ADD  CONSTRAINT [FK_CMTlCarbideDetail_ToolCarb] FOREIGN KEY([PartNum])");
                    sb.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlCarbideDetail] CHECK CONSTRAINT [FK_CMTlCarbideDetail_ToolCarb]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Ensures dbo.CMTlBanner exists, the CMTool counterpart of BinTlBanner, allowing at most
        /// one logo and banner pair per int ToolID.
        /// </summary>
        private void AddCMTlBanner()
        {
            try
            {
                //--------------------------------------
                // CHECK TABLE
                //--------------------------------------
                var sb = new System.Text.StringBuilder();
                sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sb.Append("CMTlBanner");
                sb.AppendLine("'");

                if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("CREATE TABLE [dbo].[CMTlBanner](");
                    sb.AppendLine("[ToolID] [int] NOT NULL,");
                    sb.AppendLine("[CompanyLogo] [nvarchar](50) NULL,");
                    sb.AppendLine("[Banner] [nvarchar](50) NULL,");
                    sb.AppendLine("CONSTRAINT [PK_CMTlBanner] PRIMARY KEY CLUSTERED ");
                    // The primary key on ToolID alone rejects a second banner row for the same
                    // tool.
                    sb.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Cascading on ToolID keeps banner rows tied to their CMTool row through
                    // renames and deletions.
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlBanner]  WITH CHECK ADD  CONSTRAINT [FK_CMTlBanner_CMTool] FOREIGN KEY([ToolID])");
                    sb.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sb.AppendLine("ON UPDATE CASCADE");
                    sb.AppendLine("ON DELETE CASCADE");
                    sb.AppendLine("ALTER TABLE [dbo].[CMTlBanner] CHECK CONSTRAINT [FK_CMTlBanner_CMTool]");
                    sb.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                // As in every method here, only the exception message is traced, and the caller
                // continues to the next check.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }       
        
    }
}
