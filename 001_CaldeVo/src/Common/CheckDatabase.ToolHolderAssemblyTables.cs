/*
 * Brings the SQL Server database reached through myStaticVar.ConnStrTWMDB up to the table layout
 * for tools, holders, assemblies and related data. Each method checks INFORMATION_SCHEMA or the
 * sys catalog for one table or column, then issues CREATE, ALTER, INSERT or DROP only when that
 * object is missing or still in an older form, so most steps do nothing on an already upgraded
 * database. Several create batches add foreign keys to CMTool, TlHolder, Tool, ToolCarb and
 * PartMaterial, so those tables must already exist when the referencing method runs. Some methods
 * move data: banner fields go from TlHolder into TlHdBanner, and master-tool fields go from Tool
 * into MstTlData, with rows copied before the old columns are dropped. Every method catches its
 * own exceptions and passes only the message to myFunctionModel.TraceLineMsg, so a failing
 * statement ends that method without reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {

        #region CheckDatabase
        /// <summary>
        /// Creates CMTool if absent, then applies later column changes: it adds Len, converts
        /// SpdlCW to bit and drops CR. The change steps run after the create, so a new database and
        /// an older one end in the same shape. An exception at any step skips the steps after it.
        /// </summary>
        private void AddCMTool() 
        {
            try 
            {
                StringBuilder sbCmd = new StringBuilder();
                // A table counts as present when INFORMATION_SCHEMA.COLUMNS returns any row for
                // its name in the dbo schema; ChkTrueFalse is read as that yes or no.
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("CMTool");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    // Clears the builder so the same instance can carry the next command.
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[CMTool](");
                    // ToolID is the clustered primary key and has no identity, so every insert has
                    // to supply a unique value.
                    sbCmd.AppendLine("[ToolID] [int] NOT NULL,");
                    sbCmd.AppendLine("[ToolNum] [int] NOT NULL,");
                    sbCmd.AppendLine("[CMType] [nvarchar](20) NULL,");
                    sbCmd.AppendLine("[Name] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[Dia] [numeric](18, 4) NULL,");
                    sbCmd.AppendLine("[UseStatus] [nvarchar](30) NULL,");
                    sbCmd.AppendLine("[Description] [nvarchar](max) NULL,");
                    sbCmd.AppendLine("[TlPicID] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[Picture] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[ConsumableType] [nvarchar](30) NULL,");
                    sbCmd.AppendLine("[AssignConsumable] [bit] NULL,");
                    sbCmd.AppendLine("[ToolType] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[SpdlCW] [nvarchar](20) NULL,");
                    sbCmd.AppendLine("[SpdlCool] [bit] NULL,");
                    sbCmd.AppendLine("[FloodCool] [bit] NULL,");
                    sbCmd.AppendLine("[Username] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[AssignTlHd] [bit] NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_CMTool] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("([ToolID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }
                // Len is not in the CREATE above, so this block also runs on the first pass and
                // adds Len to a table that was just created. ChkColExistCmd builds the column
                // query that ChkTrueFalse runs.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTool" , "Len")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    // The new column is nullable, so rows that already exist get NULL and the
                    // ALTER does not need a default.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTool] ADD [Len] [numeric](18, 4) NULL");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                sbCmd.Remove(0, sbCmd.Length);
                // DATA_TYPE holds the bare type name, for example nvarchar with no length, which
                // is why the comparison below uses that exact text.
                sbCmd.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sbCmd.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'CMTool' AND COLUMN_NAME ='SpdlCW'");
                string strType = myConvertor.ToString(SQLFunctions.SelectOneField(sbCmd.ToString() , myStaticVar.ConnStrTWMDB));
                // On a fresh database SpdlCW is created as nvarchar(20) above and converted to bit
                // here in the same run. Stored text that SQL Server cannot convert to bit makes
                // the ALTER fail, and the catch logs the error.
                if (strType == "nvarchar")
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("ALTER TABLE dbo.CMTool ALTER COLUMN [SpdlCW] [bit]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }

                // CR is dropped only when it exists, so running this again does not call DropCol
                // for a missing column.
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("CMTool" , "CR")))
                {
                    DropCol("CMTool", "CR");
                }
            }
            catch(Exception ex)
            {
              myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates CMTlMachingData, which holds Feed and Speed for each pairing of a CMTool row and
        /// a PartMaterial row. The two-column key allows only one row per pair.
        /// </summary>
        private void AddCMTlMachingData() 
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("CMTlMachingData");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[CMTlMachingData](");
                    sbCmd.AppendLine("[ToolID] [int] NOT NULL,");
                    sbCmd.AppendLine("[PMaterialID] [int] NOT NULL,");
                    sbCmd.AppendLine("[Feed] [numeric](18, 4) NULL,");
                    // numeric(18, 0) keeps no decimals, so a Speed of 1200.6 is stored as 1201.
                    sbCmd.AppendLine("[Speed] [numeric](18, 0) NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_CMTlMachingData] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("(");
                    sbCmd.AppendLine("[ToolID] ASC,");
                    sbCmd.AppendLine("[PMaterialID] ASC");
                    sbCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.AppendLine(") ON [PRIMARY]");

                    // CREATE TABLE comes before BEGIN TRANSACTION, so only the constraint
                    // statements are inside the transaction. Because the existence check looks
                    // only at the table, the constraints are added only on the run that creates
                    // it.
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlMachingData]  WITH CHECK ADD  CONSTRAINT [FK_CMTlMachingData_CMTool] FOREIGN KEY([ToolID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    // Cascading here means deleting or renumbering a CMTool row removes or updates
                    // its machining rows.
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlMachingData] CHECK CONSTRAINT [FK_CMTlMachingData_CMTool]");

                    // This key has no ON DELETE clause, so it uses NO ACTION: deleting a
                    // PartMaterial row that is still referenced here fails.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlMachingData]  WITH CHECK ADD  CONSTRAINT [FK_CMTlMachingData_PartMaterial] FOREIGN KEY([PMaterialID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[PartMaterial] ([PMaterialID])");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlMachingData] CHECK CONSTRAINT [FK_CMTlMachingData_PartMaterial]");
                    sbCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates CMTlLockHd, which links CMTool rows to TlHolder rows. The table has no primary
        /// key, so the same pair can be stored twice.
        /// </summary>
        private void CMTlLockHolder() 
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("CMTlLockHd");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.Append("CREATE TABLE [dbo].[CMTlLockHd](");
                    sbCmd.Append("[CMTlID] [int] NOT NULL,");
                    sbCmd.Append("[ToolID] [int] NOT NULL");
                    sbCmd.AppendLine(") ON [PRIMARY]");

                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    // CMTlID points to CMTool.ToolID, and the column named ToolID points to
                    // TlHolder.TlHdID, not to a tool table. Both keys cascade, so removing either
                    // parent removes the link rows.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlLockHd]  WITH CHECK ADD  CONSTRAINT [FK_CMTlLockHd_CMTool] FOREIGN KEY([CMTlID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[CMTool] ([ToolID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlLockHd] CHECK CONSTRAINT [FK_CMTlLockHd_CMTool]");

                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlLockHd]  WITH CHECK ADD  CONSTRAINT [FK_CMTlLockHd_TlHolder] FOREIGN KEY([ToolID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[CMTlLockHd] CHECK CONSTRAINT [FK_CMTlLockHd_TlHolder]");
                    sbCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
             
        }
        /// <summary>
        /// Creates FSCalData, keyed on TlType alone, so it holds at most one row of Dia, SurfSpd,
        /// Chipload, TPI, Cutedge and Unit per TlType value.
        /// </summary>
        private void AddFSCalData() 
        {
            try 
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("FSCalData");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[FSCalData](");
                    sbCmd.AppendLine("[TlType] [nvarchar](30) NOT NULL,");
                    sbCmd.AppendLine("[Dia] [numeric](18, 4) NULL,");
                    sbCmd.AppendLine("[SurfSpd] [int] NULL,");
                    sbCmd.AppendLine("[Chipload] [numeric](18, 4) NULL,");
                    // numeric(18, 3) keeps three decimals, so a TPI of 13.3333 is stored as
                    // 13.333.
                    sbCmd.AppendLine("[TPI] [numeric](18, 3) NULL,");
                    sbCmd.AppendLine("[Cutedge] [int] NULL,");
                    sbCmd.AppendLine("[Unit] [nvarchar](4) NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_FSCalData] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("(");
                    sbCmd.AppendLine("[TlType] ASC");
                    sbCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates WearOffset, keyed on MachTlType plus ToolNum, so each tool number can carry one
        /// length and one diameter offset per machine tool type.
        /// </summary>
        private void AddWearOffset() 
        {
            try 
            {

                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("WearOffset");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[WearOffset](");
                    sbCmd.AppendLine("[MachTlType] [nvarchar](10) NOT NULL,");
                    sbCmd.AppendLine("[ToolNum] [int] NOT NULL,");
                    // decimal(18, 4) rounds to four decimals, so an offset of 0.12345 is stored as
                    // 0.1235.
                    sbCmd.AppendLine("[WOffsetL] [decimal](18, 4) NULL,");
                    sbCmd.AppendLine("[WOffsetD] [decimal](18, 4) NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_WearOffset] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("(");
                    sbCmd.AppendLine("[MachTlType] ASC,");
                    sbCmd.AppendLine("[ToolNum] ASC");
                    sbCmd.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TlCarbideDetail2, which lists ToolCarb part numbers and a RequiredNum for each
        /// Tool row. With no primary key, the same ToolID and PartNum can appear more than once.
        /// </summary>
        private void AddTlCarbideDetail2() 
        {
            try 
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("TlCarbideDetail2");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[TlCarbideDetail2](");
                    sbCmd.AppendLine("[ToolID] [int] NOT NULL,");
                    sbCmd.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    sbCmd.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");

                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    // Both foreign keys cascade, so renaming a ToolCarb PartNum or deleting a Tool
                    // updates or deletes the matching detail rows. Tool and ToolCarb must exist
                    // before this batch runs.
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_TlCarbideDetail2_Tool] FOREIGN KEY([ToolID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail2] CHECK CONSTRAINT [FK_TlCarbideDetail2_Tool]");

                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail2]  WITH CHECK ADD  CONSTRAINT [FK_TlCarbideDetail2_ToolCarb] FOREIGN KEY([PartNum])");
                    sbCmd.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail2] CHECK CONSTRAINT [FK_TlCarbideDetail2_ToolCarb]");
                    sbCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TlCarbideDetail3 with the same columns, keys and cascades as TlCarbideDetail2,
        /// under its own constraint names.
        /// </summary>
        private void AddTlCarbideDetail3() 
        {
            try {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("TlCarbideDetail3");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[TlCarbideDetail3](");
                    sbCmd.AppendLine("[ToolID] [int] NOT NULL,");
                    sbCmd.AppendLine("[PartNum] [nvarchar](30) NOT NULL,");
                    sbCmd.AppendLine("[RequiredNum] [int] NULL) ON [PRIMARY]");


                    // As in the other create batches, only the foreign key statements fall inside
                    // the transaction; the CREATE has already run when BEGIN executes.
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_TlCarbideDetail3_Tool] FOREIGN KEY([ToolID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[Tool] ([ToolID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail3] CHECK CONSTRAINT [FK_TlCarbideDetail3_Tool]");
                    
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail3]  WITH CHECK ADD  CONSTRAINT [FK_TlCarbideDetail3_ToolCarb] FOREIGN KEY([PartNum])");
                    sbCmd.AppendLine("REFERENCES [dbo].[ToolCarb] ([PartNum])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlCarbideDetail3] CHECK CONSTRAINT [FK_TlCarbideDetail3_ToolCarb]");

                    sbCmd.AppendLine("COMMIT");


                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Removes ToolCarbDetailID from ToolCarbDetail. The default constraint is dropped first
        /// because SQL Server will not drop a column that still has a default bound to it.
        /// </summary>
        private void ChkToolCarbideDetail() 
        {
            try
            {
                DropDefaultConstraint("ToolCarbDetail", "ToolCarbDetailID");
                DropCol("ToolCarbDetail", "ToolCarbDetailID");
             
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Removes TlAssmblyFdSpd and its two foreign keys. Each IF EXISTS guards only the one
        /// statement after it, so on a database without the table or keys the batch does nothing.
        /// </summary>
        private void AddTlAsbmlyFdSpd() 
        {
            try 
            {
                StringBuilder sbCmd = new StringBuilder();

                // The pieces are joined with no line breaks. Each bracketed name closes a token,
                // so the parser still sees separate statements.
                sbCmd.Append("IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_TlAssmblyFdSpd_PartMaterial]') AND parent_object_id = OBJECT_ID(N'[dbo].[TlAssmblyFdSpd]'))");
                sbCmd.Append("ALTER TABLE [dbo].[TlAssmblyFdSpd] DROP CONSTRAINT [FK_TlAssmblyFdSpd_PartMaterial]");
                sbCmd.Append("IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_TlAssmblyFdSpd_TlAssembly]') AND parent_object_id = OBJECT_ID(N'[dbo].[TlAssmblyFdSpd]'))");
                sbCmd.Append("ALTER TABLE [dbo].[TlAssmblyFdSpd] DROP CONSTRAINT [FK_TlAssmblyFdSpd_TlAssembly]");
                sbCmd.Append("IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TlAssmblyFdSpd]') AND type in (N'U'))");
                sbCmd.Append("DROP TABLE [dbo].[TlAssmblyFdSpd]");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB , sbCmd.ToString());

            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        #endregion CheckDatabase
        /// <summary>
        /// Creates a two-column table with Name as its primary key, so each Name (up to 50
        /// characters) maps to one Value of up to 500 characters.
        /// </summary>
        private void AddTwtcf366dsecnw() 
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='Twtcf366dsecnw'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[Twtcf366dsecnw](");
                    sbCmd.AppendLine("[Name] [nvarchar](50) NOT NULL,");
                    sbCmd.AppendLine("[Value] [nvarchar](500) NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_Twtcf366dsecnw] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("([Name] ASC )WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
            }
            catch(Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
       
        /// <summary>
        /// Creates TlHolder when it is missing. Its TlHdID is the key that TlAssembly, TlHdBanner
        /// and CMTlLockHd reference, so this has to succeed before those foreign keys can be added.
        /// </summary>
        private void AddTlHolder()

        {
            try {
           
                #region Add TlHolder Table
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("TlHolder");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[TlHolder](");
                    sbCmd.AppendLine("[TlHdID] [int] NOT NULL,");
                    sbCmd.AppendLine("[TlNum] [int] NOT NULL,");
                    sbCmd.AppendLine("[TlPicID] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[Name] [nvarchar](50) NULL,");
                    // MachTlType is required and limited to 5 characters. Inserts without it, or
                    // with longer text, are rejected.
                    sbCmd.AppendLine("[MachTlType] [nvarchar](5) NOT NULL,");
                    sbCmd.AppendLine("[Picture] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[UseStatus] [nvarchar](30) NULL,");
                    sbCmd.AppendLine("[Description] [nvarchar](max) NULL,");
                    sbCmd.AppendLine("[Username] [nvarchar](50) NULL,");
                    // tinyint holds 0 to 255; a value outside that range makes the insert fail.
                    sbCmd.AppendLine("[TlAssembly] [tinyint] NULL,");
                    sbCmd.AppendLine("[Alias] [nvarchar](6) NULL,");
                    sbCmd.AppendLine("[ToolGroup] [int] NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_TlHolder] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("([TlHdID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                } 
                #endregion

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates TlAssembly, then brings older copies into line: it drops the
        /// FK_TlAssembly_CMTool constraint, adds LenNoHd and drops Dia. The constraint is dropped
        /// before the column changes, so a failure there also leaves LenNoHd and Dia as they were.
        /// </summary>
        private void AddTlAssembly()
        {
            try
            {
                #region Add TlAssembly Table
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("TlAssembly");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.Append("CREATE TABLE [dbo].[TlAssembly](");
                    // The primary key is TlHdID alone, so each holder can have only one assembly
                    // row.
                    sbCmd.Append("[TlHdID] [int] NOT NULL,");
                    sbCmd.Append("[CMTlID] [nvarchar](50) NOT NULL,");
                    sbCmd.Append("[Length] [numeric](18, 4) NULL,");
                    sbCmd.Append("[UseStatus] [nvarchar](30) NULL,");
                    sbCmd.Append("[MinLength] [numeric](18, 4) NULL,");
                    sbCmd.Append("[Username] [nvarchar](50) NULL,");
                    sbCmd.Append("[LenNoHd] [numeric](18, 4) NULL,");
                    sbCmd.Append(" CONSTRAINT [PK_TlAssembly] PRIMARY KEY CLUSTERED ");
                    sbCmd.Append("(");
                    sbCmd.Append("[TlHdID] ASC");
                    sbCmd.Append(")WITH (PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    sbCmd.Append(") ON [PRIMARY]");
                    // The foreign key requires TlHolder; TlAssembly.TlHdID and TlHolder.TlHdID
                    // are both int.
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlAssembly]  WITH CHECK ADD CONSTRAINT [FK_TlAssembly_TlHolder] FOREIGN KEY([TlHdID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlAssembly] CHECK CONSTRAINT [FK_TlAssembly_TlHolder]");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                // This lookup is by constraint name only; DropConstraint then removes it from
                // TlAssembly.
                if (ChkContraintExist("FK_TlAssembly_CMTool"))
                {
                    DropConstraint("TlAssembly", "FK_TlAssembly_CMTool");
                }
                // LenNoHd is already in the CREATE above, so this only changes tables built before
                // that column was added.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlAssembly", "LenNoHd")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlAssembly] ADD [LenNoHd] [numeric](18, 4) NULL");
                    sbCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlAssembly", "Dia")))
                {
                    DropCol("TlAssembly", "Dia");
                }
                #endregion
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TlHdBanner and moves the CompanyLogo and Banner values out of TlHolder into it,
        /// one row per holder, tied to TlHolder by a cascading key.
        /// </summary>
        private void AddTlHdBanner()
        {
            try
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("TlHdBanner");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("CREATE TABLE [dbo].[TlHdBanner](");
                    sbCmd.AppendLine("[TlHdID] [int] NOT NULL,");
                    sbCmd.AppendLine("[CompanyLogo] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[Banner] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_TlHdBanner] PRIMARY KEY CLUSTERED ");
                    sbCmd.AppendLine("([TlHdID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY]");

                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlHdBanner]  WITH CHECK ADD  CONSTRAINT [FK_TlHdBanner_TlHolder] FOREIGN KEY([TlHdID])");
                    sbCmd.AppendLine("REFERENCES [dbo].[TlHolder] ([TlHdID])");
                    sbCmd.AppendLine("ON UPDATE CASCADE");
                    sbCmd.AppendLine("ON DELETE CASCADE");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[TlHdBanner] CHECK CONSTRAINT [FK_TlHdBanner_TlHolder]");
                    sbCmd.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }
                // The existence of CompanyLogo on TlHolder decides whether the move has already
                // been done. The query reads Banner too, so the move needs both columns to be
                // present.
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlHolder", "CompanyLogo")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("INSERT INTO [dbo].[TlHdBanner]([TlHdID],[CompanyLogo],[Banner])");
                    sbCmd.AppendLine("SELECT h.[TlHdID],h.[CompanyLogo],h.[Banner] FROM [dbo].[TlHolder] h");
                    // NOT EXISTS skips holders that already have a banner row, which keeps the
                    // insert off the primary key. For example, if TlHdID 7 already has a row in
                    // TlHdBanner, its TlHolder values are not copied.
                    sbCmd.AppendLine("WHERE NOT EXISTS (SELECT 1 FROM [dbo].[TlHdBanner] b WHERE b.[TlHdID] = h.[TlHdID])");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                    // The columns are dropped only after the insert returns; if the insert throws,
                    // the catch skips both drops and the data stays in TlHolder.
                    DropCol("TlHolder", "CompanyLogo");
                    DropCol("TlHolder", "Banner");
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates MstTlData keyed by Tool.ToolID, moves TlPicID and MinLength out of Tool into it,
        /// then calls ChgSpdlCWToBit and removes sq. The steps run in that order inside one try, so
        /// an earlier failure skips all later steps.
        /// </summary>
        private void AddMstTlData() 
        {
            try
            {
                #region Add MstTlData Table
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                sbCmd.Append("MstTlData");
                sbCmd.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(sbCmd.ToString()))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.Append("CREATE TABLE [dbo].[");
                    sbCmd.Append("MstTlData");
                    sbCmd.AppendLine("] ([ToolID] [int] NOT NULL,");
                    sbCmd.AppendLine("[TlPicID] [nvarchar](50) NULL,");
                    sbCmd.AppendLine("[MinLength] [decimal](18, 4) NULL,");
                    sbCmd.AppendLine("[SpdlCW] [bit] NULL,");
                    sbCmd.AppendLine("[SpdlCool] [bit] NULL,");
                    sbCmd.AppendLine("[FloodCool] [bit] NULL,");
                    sbCmd.AppendLine("CONSTRAINT [PK_MstTlData] PRIMARY KEY ([ToolID]))");

                    sbCmd.AppendLine("BEGIN TRANSACTION");
                    sbCmd.AppendLine("ALTER TABLE [dbo].[MstTlData] ADD CONSTRAINT");
                    sbCmd.AppendLine("[FK_MstTlData_Tool] FOREIGN KEY([ToolID]) REFERENCES [dbo].[Tool]");
                    sbCmd.AppendLine("([ToolID]) ON UPDATE  CASCADE ");
                    sbCmd.AppendLine("ON DELETE  CASCADE ");
                    sbCmd.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
                }

                // Only the presence of Tool.MinLength is checked, but the insert also reads
                // Tool.TlPicID, so both must exist for the copy to work.
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("Tool", "MinLength")))
                {
                    sbCmd.Remove(0, sbCmd.Length);
                    sbCmd.AppendLine("INSERT INTO [dbo].[MstTlData]([ToolID],[TlPicID],[MinLength])");
                    sbCmd.AppendLine("SELECT [ToolID],[TlPicID],[MinLength]");
                    // Only rows whose Alias is 'Master' are copied. Values in other Tool rows go
                    // away when the columns are dropped below. A ToolID that is already in
                    // MstTlData makes the insert fail on the key, and the exception then skips the
                    // drops.
                    sbCmd.AppendLine("FROM [dbo].[Tool] WHERE [Alias]= 'Master' ");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());

                    // The default on MinLength has to be removed before DropCol can drop the
                    // column.
                    DropDefaultConstraint("Tool", "MinLength");
                    DropCol("Tool", "MinLength");
                    DropCol("Tool", "TlPicID");
                }
                // MstTlData is created with SpdlCW already bit, so this only changes tables that
                // still hold the older nvarchar column.
                ChgSpdlCWToBit();
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("MstTlData", "sq")))
                {
                    DropCol("MstTlData", "sq");
                }
                #endregion

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Converts MstTlData.SpdlCW to bit when its type is still nvarchar; otherwise it only runs
        /// the type query. It uses the same method as the SpdlCW step in AddCMTool.
        /// </summary>
        private void ChgSpdlCWToBit() {
        try
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
            sbCmd.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'MstTlData' AND COLUMN_NAME ='SpdlCW'");
            string strType = myConvertor.ToString(SQLFunctions.SelectOneField(sbCmd.ToString() , myStaticVar.ConnStrTWMDB));
            if (strType == "nvarchar")
            {
                sbCmd.Remove(0, sbCmd.Length);
                sbCmd.AppendLine("ALTER TABLE dbo.MstTlData ALTER COLUMN [SpdlCW] [bit]");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmd.ToString());
            }
        }
        catch(Exception ex)
        {
            myFunctionModel.TraceLineMsg(ex.Message);
        }
        }
        /// <summary>
        /// Drops WorkLen from MstTlData and adds a nullable LenNoHd to Tool. No WorkLen values are
        /// copied, so existing Tool rows get NULL in LenNoHd.
        /// </summary>
        private void MoveWorkLenFrmMstTlToTool() 
        {
            #region Move WorkLen From MstTlData to Tool
            try
            {
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("MstTlData", "WorkLen")))
                {
                    // The default constraint goes first, since SQL Server will not drop a column
                    // that still has a default bound to it.
                    DropDefaultConstraint("MstTlData", "WorkLen");
                    DropCol("MstTlData", "WorkLen");
                }
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Tool", "LenNoHd")))
                {
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, "ALTER TABLE [dbo].[Tool] ADD [LenNoHd] [decimal](18, 4) NULL");
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
	        #endregion Move WorkLen From MstTlData to Tool
        
        }
    }
}
