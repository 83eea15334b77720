/*
 * Brings the SQL Server schema up to the layout the application expects by running a fixed
 * sequence of steps. Each step shown here first asks whether a table or trigger exists and sends
 * its CREATE text only when it does not, so a rerun skips what is already there. DoWork is the
 * entry point: it calls the steps in order and moves the supplied ProgressBar forward at set
 * points. Table steps query INFORMATION_SCHEMA.COLUMNS, trigger steps query through
 * ChkTriggerExistCmd, and the creation text goes to SQLFunctions.UpdateTables with
 * myStaticVar.ConnStrTWMDB. Each shown step catches and logs its own exceptions through
 * myFunctionModel.TraceLineMsg, so one failed step does not stop the steps after it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        #region ##--Constructor (Start)--##
        /// <summary>
        /// Holds no state; every step reads its connection string and helpers from static members
        /// of myStaticVar, SQLFunctions and myFunctionModel, so DoWork can be called right after
        /// construction.
        /// </summary>
        public CheckDatabase()
        {

        }

        #endregion ##--Constructor (Start)--##
        #region Function (Start)
        #region Global
        /// <summary>
        /// Runs every schema step once, in the listed order, and sets pb.Value at fixed points from
        /// 22 up to 48. pb is written directly, so it must be non-null, must be used from the
        /// thread that owns the control, and must have a Maximum of at least 48. A null pb, or a
        /// value outside pb's Minimum..Maximum, throws; the catch at the end logs it, and every
        /// step after that point is skipped for this run.
        /// </summary>
        public void DoWork(ProgressBar pb)
        {
            try
            {
                AddTwtcf366dsecnw();
                DropTable("Macro");
                // First progress mark; with a null pb the exception is raised here, after only the
                // two steps above have run.
                pb.Value = 22;
                ChkToolCarbideDetail();
                ChkMachinePocket();
                ChkMisBool();
                pb.Value = 24;
                ChkMachine();
                ChkMisString();
                pb.Value = 30;
                ChkTool();
                ChkTapPitch();
                pb.Value = 32;
                ChkMtrlName();
                ChkMachCurrentJob();
                pb.Value = 36;
                ChkJobHistory();
                AddMachTaper();
                pb.Value = 40;
                ChkEventLog();
                ChkPastShipment();
                pb.Value = 42;
                AddViews();
                ChkJobFolder();
                pb.Value = 44;
                AddBanner();
                AddMstTlData();
                ChkShipment();
                AddCMTool();
                AddCMTlMachingData();
                AddTlHolder();
                AddTlAssembly();
                AddTlHdBanner();
                AddCMTlBanner();
                AddCMTlCarbideDetail();
                AddCMTlTapPitch();
                AddCMTFlute();
                AddTlAsbmlyFdSpd();
                AddTlCarbideDetail2();
                AddTlCarbideDetail3();
                AddCMTlCarbideDetail2();
                AddCMTlCarbideDetail3();
                ChkUser();
                CMTlLockHolder();
                ChgToolIDDataTypeForTool();
                ChgTlIDDataTypeTlHolder();
                DelMastCMTl();
                AddWearOffset();
                AddFSCalData();
                AddBinTool();
                AddBinTlBanner();
                AddBinTlCarbideDetail();
                AddBinTlCarbideDetail2();
                AddBinTlCarbideDetail3();
                AddBinTlFlute();
                AddBinTlMachingData();
                AddBinTlTapPitch();
                // Its return value is discarded, so only its side effects matter to this sequence.
                SQLFunctions.GetNextAvailableBinTn();
                MoveWorkLenFrmMstTlToTool();
                UpdateCMTlID();
                AddTlProfile();
                AddHdProfile();
                AddDrillAngle();
                // Last progress mark in this method; the steps below run without moving pb, so the
                // bar stays at 48 until the caller changes it.
                pb.Value = 48;
                UpdateAliasHdTlPicID();
                ChangeTlandHdID();
                ChangeHdProfName();
                AddTlShankType();
                AddBinTlShankType();
                AddCMTlShankType();
                AddHdProfName();
                AddBinTlEmaxLen();
                AddCMTlEmaxLen();
                AddTlEmaxLen();
                AddExtProfName();
                AddHolderExtProfile();
                AddToolExtProfile();
                TrgAftDelHdProfName();
                TrgDrillAngleAftDelTool();
                TrgDrillAngleAftDelBinTool();
                TrgDrillAngleAftDelCMTool();
                DropTrigger("TrgTlExtProfAftDelOnTlProf");
                ChangeMachineCNCID();
                RenameConstraint();
                AddHdShankType();
                AddTlHdShankType();
                ChkOrderPart();
                AddBinTlWorkLen();
                AddCMTlWorkLen();
                AddTlWorkLen();
                AddTlAssemblyWorkLen();
                DropWorkLenFromTool();
                AddQtyCMTl();
                DropMoudleActivation();
                DelTlandCMTlUniqueID();
                AddMachG54G549Data();
                AddFMDiaPercent();
                TrgFMDiaPercentAftDelTool();
                TrgFMDiaPercentAftDelBinTool();
                TrgFMDiaPercentAftDelCMTool();
                AddTlClearance();
                TrgTlClearanceAftDelTool();
                TrgTlClearanceAftDelBinTool();
                TrgTlClearanceAftDelCMTool();
                AddRapidFeed();
                TrgRapidFeedAftDelTool();
                TrgRapidFeedAftDelBinTool();
                TrgRapidFeedAftDelCMTool();
                AddChamfMillData();
                TrgChamfMillDataAftDelTool();
                TrgChamfMillDataAftDelBinTool();
                TrgChamfMillDataAftDelCMTool();
                AddDrillChipBreak();
                TrgDrillChipBreakAftDelTool();
                TrgDrillChipBreakAftDelBinTool();
                TrgDrillChipBreakAftDelCMTool();
                TrgDrillChipBreakAftDelMaterial();
                AddStepDrillAutoSpeed();
                TrgStepDrillAutoSpeedAftDelBinTool();
                TrgStepDrillAutoSpeedAftDelCMTool();
                TrgStepDrillAutoSpeedAftDelTool();
                AddTapRvsTimeSpd();
                TrgTapRvsTimeSpdAftDelBinTool();
                TrgTapRvsTimeSpdAftDelCMTool();
                TrgTapRvsTimeSpdAftDelTool();
                AddSmtPartHeight();
                TrgSmtPartHeightAftDelMachine();
                AddRplaneVal();
                TrgRplaneValAftDelBinTool();
                TrgRplaneValAftDelCMTool();
                TrgRplaneValAftDelTool();
                NotReturnedTl();
                AddTWIGsetup();
                ResetPresetterName();
                Update20160322();
                Update20160531();
                Update20160609();
                AddDrillClFeed();
                TrgDrillClFeedAftDelBinTool();
                TrgDrillClFeedAftDelCMTool();
                TrgDrillClFeedAftDelTool();
                DropTable("PengFunction");
                // Both the AftDel and Del name forms are dropped for CMTool, matching the two
                // naming patterns used for CMTool triggers in this class.
                DropTrigger("TrgPengFunctionAftDelTool");
                DropTrigger("TrgPengFunctionAftDelBinTool");
                DropTrigger("TrgPengFunctionDelCMTool");
                DropTrigger("TrgPengFunctionAftDelCMTool");
                // Each table step precedes its trigger steps, so the table a trigger deletes from
                // exists by the time the trigger can fire.
                AddTapRepeat();
                TrgTapRepeatAftDelTool();
                TrgTapRepeatAftDelBinTool();
                TrgTapRepeatAftDelCMTool();
                AddTlLife();
                TrgTlLifeAftDelTool();
                AddConsumEdges();
                TrgConsumEdgesAftDelTool();
                AddTlLifeSavedFlag();
                TrgTlLifeSavedFlagAftDelTool();
                Update20161207();
                Update20161212();
                Update20170110();
                Update20170118();
                Update20170120();
                Update20170123();
                AddTcXTcY();
                AddSMTP_Port();
                Update20171006();
                // The ShortOfTl table and its Tool trigger are the last two steps of the sequence.
                AddShortOfTl();
                TrgShortOfTlAftDelTool();
            }
            catch (Exception ex)
            {
                // Only exceptions that escape a step reach here, for example from pb. The message
                // is logged and the method returns without rethrowing, so the caller sees no error
                // and the remaining steps are skipped.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        #endregion Global

        #region 2014-10 v15.8
        /// <summary>
        /// Creates CSFeedSpeedInch with ToolID, MaterialID, Feed and Speed. The table has no key,
        /// so the same ToolID and MaterialID pair can be inserted more than once.
        /// </summary>
        void AddCSFeesSpeedInch()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                // INFORMATION_SCHEMA.COLUMNS returns one row per column of a dbo table with this
                // name, so any existing table yields rows.
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSFeedSpeedInch");
                strSQL.AppendLine("'");
                // The CREATE runs only when ChkTrueFalse returns false for this query. When the
                // table already exists nothing is changed, even if its columns differ from the
                // ones below.
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    // Empties the builder so the CREATE text is not appended to the SELECT that
                    // has already run.
                    strSQL.Remove(0, strSQL.Length);
                    // The session options go ahead of CREATE TABLE in the same command text.
                    // CREATE TABLE, unlike CREATE TRIGGER, need not start its batch, which is why
                    // only the table steps carry these lines.
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSFeedSpeedInch").AppendLine("](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strSQL.AppendLine("[MaterialID] [int] NOT NULL,");
                    // Feed keeps four decimal places and Speed keeps none: a Speed of 1200.6 is
                    // stored as 1201, since SQL Server rounds when it narrows a decimal's scale.
                    strSQL.AppendLine("[Feed] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[Speed] [decimal](18, 0) NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    // If UpdateTables throws, the catch logs the message and the table stays
                    // absent, so the next run tries again.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs and returns without rethrowing, so DoWork, or any other caller, goes on
                // with its next step.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Same column layout as CSFeedSpeedInch, under the name CSFeedSpeedmm. The two CREATE
        /// texts are separate literals, so a column change in one is not carried to the other.
        /// </summary>
        void AddCSFeesSpeedmm()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSFeedSpeedmm");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSFeedSpeedmm").AppendLine("](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strSQL.AppendLine("[MaterialID] [int] NOT NULL,");
                    strSQL.AppendLine("[Feed] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[Speed] [decimal](18, 0) NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates CSTapPitchmm with ToolID, PitchValue and PitchType. There is no key, so one
        /// ToolID may have several pitch rows.
        /// </summary>
        void AddCSTapPitchmm()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSTapPitchmm");
                strSQL.AppendLine("'");
                // A table of this name in another schema does not count, because the query also
                // filters on TABLE_SCHEMA = 'dbo'.
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSTapPitchmm").AppendLine("](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    // PitchValue keeps three decimal places: 1.25 is stored as 1.250, and 0.0625
                    // rounds to 0.063.
                    strSQL.AppendLine("[PitchValue] [decimal](18, 3) NULL,");
                    strSQL.AppendLine("[PitchType] [int] NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Same layout as CSTapPitchmm, under the name CSTapPitchInch. The existence check and the
        /// CREATE each repeat that literal, so renaming the table means changing both.
        /// </summary>
        void AddCSTapPitchInch()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSTapPitchInch");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSTapPitchInch").AppendLine("](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strSQL.AppendLine("[PitchValue] [decimal](18, 3) NULL,");
                    strSQL.AppendLine("[PitchType] [int] NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates CSToolInch with no key: ToolNum is required but not unique. Description is
        /// nvarchar(max), while the other text columns stop at 50 characters.
        /// </summary>
        void AddCSToolInch()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSToolInch");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSToolInch").AppendLine("](");
                    strSQL.AppendLine("[ToolNum] [int] NOT NULL,");
                    strSQL.AppendLine("[Name] [nvarchar](50) NULL,");
                    strSQL.AppendLine("[Dia] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[MinLen] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[Picture] [nvarchar](50) NULL,");
                    strSQL.AppendLine("[Description] [nvarchar](max) NULL,");
                    // The type here is written without square brackets; T-SQL accepts both forms.
                    strSQL.AppendLine("[TlPicID] nvarchar(50) NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Counterpart of AddCSToolInch for CSToolmm; the CREATE text is a separate copy, so a
        /// column added to one table must be added to the other by hand.
        /// </summary>
        void AddCSToolmm()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("CSToolmm");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("CSToolmm").AppendLine("](");
                    strSQL.AppendLine("[ToolNum] [int] NOT NULL,");
                    strSQL.AppendLine("[Name] [nvarchar](50) NULL,");
                    strSQL.AppendLine("[Dia] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[MinLen] [decimal](18, 4) NULL,");
                    strSQL.AppendLine("[Picture] [nvarchar](50) NULL,");
                    strSQL.AppendLine("[Description] [nvarchar](max) NULL,");
                    strSQL.AppendLine("[TlPicID] nvarchar(50) NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        #endregion 2014-10 v15.8
        #region 2017-06 v16.3

        /// <summary>
        /// Creates ShortOfTl with no key, so the same ToolID may appear in several rows, each with
        /// its own CNCID, JobFolder and Date. The DELETE trigger created in TrgShortOfTlAftDelTool
        /// removes those rows when the tool is deleted from Tool.
        /// </summary>
        void AddShortOfTl()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("ShortOfTl");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    // Here the table name sits inside the literal rather than being appended; it
                    // must stay equal to the name in the check above.
                    strSQL.AppendLine("CREATE TABLE [dbo].[ShortOfTl](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) NOT NULL,");
                    strSQL.AppendLine("[CNCID] [nvarchar](50) NULL,");
                    strSQL.AppendLine("[JobFolder][nvarchar](50) NULL,");
                    // smalldatetime stores minutes only, so the seconds of an inserted time are
                    // rounded to the nearest minute.
                    strSQL.AppendLine("[Date] [smalldatetime] NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the method returns normally, so DoWork still reaches
                // TrgShortOfTlAftDelTool.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates an AFTER DELETE trigger on Tool that clears ShortOfTl rows for the deleted
        /// tools. Deleting two tools in one statement removes every ShortOfTl row for either of
        /// them.
        /// </summary>
        void TrgShortOfTlAftDelTool()
        {
            try
            {
                bool b;
                // ChkTriggerExistCmd supplies the existence query for this trigger name. The name
                // must match the one in CREATE TRIGGER below; otherwise every run tries to create
                // the trigger again, and the duplicate-name error is only logged.
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgShortOfTlAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    // SQL Server requires CREATE TRIGGER to be the first statement of its batch,
                    // so this text starts with it and has no SET lines.
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgShortOfTlAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    // @TlID holds a single ToolID, taken from the deleted pseudo-table. The delete
                    // below matches every ToolID in the deleted pseudo-table.
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[ShortOfTl] where [ToolID] in (select d.ToolID from deleted d);");
                    // If Tool does not exist yet, CREATE TRIGGER fails, the error is logged, and
                    // the next run tries again.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TlLifeSavedFlag, holding a nullable bit per ToolID. It has no key, so nothing
        /// prevents several flag rows for one tool.
        /// </summary>
        void AddTlLifeSavedFlag()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("TlLifeSavedFlag");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.AppendLine("CREATE TABLE [dbo].[TlLifeSavedFlag](");
                    // The explicit collation fixes this column's collation whatever the database
                    // default is; comparing it with a column of another collation can raise a
                    // collation-conflict error.
                    strSQL.AppendLine("[ToolID] [nvarchar](50) COLLATE Latin1_General_CI_AS NULL,");
                    strSQL.AppendLine("[Flag] [bit] NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Tool delete trigger for TlLifeSavedFlag. ToolID is nullable in that table, and rows with
        /// a NULL ToolID are never removed, because IN never matches NULL.
        /// </summary>
        void TrgTlLifeSavedFlagAftDelTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgTlLifeSavedFlagAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgTlLifeSavedFlagAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    // The trigger fires once per DELETE statement, not once per row, so this
                    // set-based delete covers all the tools that statement removed.
                    strSQL.AppendLine("delete from [dbo].[TlLifeSavedFlag] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates ConsumEdges with a clustered primary key on ToolID and Consumable, so each tool
        /// has at most one row per Consumable value. Both columns are required, and Consumable is a
        /// tinyint limited to 0 through 255.
        /// </summary>
        void AddConsumEdges()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("ConsumEdges");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.AppendLine("CREATE TABLE [dbo].[ConsumEdges](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) COLLATE Latin1_General_CI_AS NOT NULL,");
                    strSQL.AppendLine("[Consumable] [tinyint] NOT NULL,");
                    strSQL.AppendLine("[UsedEdge] [tinyint] NULL,");
                    strSQL.AppendLine("CONSTRAINT [PK_ConsumEdges] PRIMARY KEY CLUSTERED ");
                    strSQL.AppendLine("(");
                    strSQL.AppendLine("[ToolID] ASC,");
                    strSQL.AppendLine("[Consumable] ASC");
                    // With IGNORE_DUP_KEY = OFF, inserting an existing ToolID and Consumable pair
                    // fails with an error instead of being silently skipped.
                    strSQL.AppendLine(")WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
                // DropCol is called on every run, outside the existence branch, so it also reaches
                // a ConsumEdges table that already existed. The table created above has no Edges
                // column.
                DropCol("ConsumEdges", "Edges");
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Matches on ToolID alone, so a deleted tool loses its ConsumEdges rows for all its
        /// Consumable values at once.
        /// </summary>
        void TrgConsumEdgesAftDelTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgConsumEdgesAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgConsumEdgesAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[ConsumEdges] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TlLife with no key, so one ToolID can have many rows with different ConsumType
        /// or Date values. TlLife is an int and Done is a nullable bit.
        /// </summary>
        void AddTlLife()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("TlLife");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.AppendLine("CREATE TABLE [dbo].[TlLife](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) COLLATE Latin1_General_CI_AS NULL,");
                    strSQL.AppendLine("[ConsumType] [tinyint] NULL,");
                    strSQL.AppendLine("[Date] [smalldatetime] NULL,");
                    strSQL.AppendLine("[TlLife] [int] NULL,");
                    strSQL.AppendLine("[Done] [bit] NULL");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Deletes all TlLife rows for every tool removed from Tool; a deleted tool that had three
        /// TlLife rows loses all three.
        /// </summary>
        void TrgTlLifeAftDelTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgTlLifeAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgTlLifeAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[TlLife] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates TapRepeat keyed on ToolID alone, so each ToolID has at most one Repeat value.
        /// Tool, BinTool and CMTool each get a delete trigger that clears this table.
        /// </summary>
        void AddTapRepeat()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("TapRepeat");
                strSQL.AppendLine("'");
                // An existing TapRepeat is left as it is; this step never alters a table that
                // already exists.
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.Append("CREATE TABLE [dbo].[").Append("TapRepeat").AppendLine("](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) COLLATE Latin1_General_CI_AS NOT NULL,");
                    strSQL.AppendLine("[Repeat] [int] NULL,");
                    strSQL.AppendLine("CONSTRAINT [PK_TapRepeat] PRIMARY KEY CLUSTERED ");
                    strSQL.AppendLine("(");
                    strSQL.AppendLine("[ToolID] ASC");
                    strSQL.AppendLine(")WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// First of three delete triggers that clear TapRepeat. Each matches on ToolID only, so
        /// deleting a ToolID from Tool also removes the single TapRepeat row for that ToolID,
        /// whichever of the three tables it was written for.
        /// </summary>
        void TrgTapRepeatAftDelTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgTapRepeatAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgTapRepeatAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[TapRepeat] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// The same cleanup, fired by deletes from BinTool; this trigger keeps the AftDel name
        /// form, in both the check and the create.
        /// </summary>
        void TrgTapRepeatAftDelBinTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgTapRepeatAftDelBinTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgTapRepeatAftDelBinTool] ON [dbo].[BinTool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[TapRepeat] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// This trigger is named TrgTapRepeatDelCMTool, without Aft, and the check uses the same
        /// name, so reruns find it. Changing only the check would make every run try to create it
        /// again and log the error.
        /// </summary>
        void TrgTapRepeatAftDelCMTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgTapRepeatDelCMTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgTapRepeatDelCMTool] ON [dbo].[CMTool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[TapRepeat] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates DrillCleanFeed keyed on ToolID, with one nullable ClFeed per tool stored to four
        /// decimal places; for example, 0.00125 rounds to 0.0013.
        /// </summary>
        void AddDrillClFeed()
        {
            try
            {
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strSQL.Append("DrillCleanFeed");
                strSQL.AppendLine("'");
                bool b = SQLFunctions.ChkTrueFalse(strSQL.ToString());
                // When DrillCleanFeed already exists, its key and column types stay as they are,
                // even if they differ from the definition below.
                if (b == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.AppendLine("SET ANSI_NULLS ON");
                    strSQL.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strSQL.AppendLine("CREATE TABLE [dbo].[DrillCleanFeed](");
                    strSQL.AppendLine("[ToolID] [nvarchar](50) COLLATE Latin1_General_CI_AS NOT NULL,");
                    strSQL.AppendLine("[ClFeed] [numeric](18, 4) NULL,");
                    strSQL.AppendLine("CONSTRAINT [PK_DrillCleanFeed] PRIMARY KEY CLUSTERED ");
                    strSQL.AppendLine("(");
                    strSQL.AppendLine("[ToolID] ASC");
                    strSQL.AppendLine(")WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strSQL.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Tool delete trigger for DrillCleanFeed; the BinTool and CMTool triggers below do the
        /// same cleanup for deletes from their tables.
        /// </summary>
        void TrgDrillClFeedAftDelTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillClFeedAftDelTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgDrillClFeedAftDelTool] ON [dbo].[Tool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[DrillCleanFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Deletes from BinTool clear the DrillCleanFeed row with the same ToolID; with one row per
        /// ToolID, at most one row goes per deleted ToolID.
        /// </summary>
        void TrgDrillClFeedAftDelBinTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillClFeedAftDelBinTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgDrillClFeedAftDelBinTool] ON [dbo].[BinTool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[DrillCleanFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// The check and the create both use the shorter name TrgDrillClFeedDelCMTool, the same
        /// pattern as the TapRepeat trigger on CMTool.
        /// </summary>
        void TrgDrillClFeedAftDelCMTool()
        {
            try
            {
                bool b;
                b = SQLFunctions.ChkTrueFalse(ChkTriggerExistCmd("TrgDrillClFeedDelCMTool"));
                if (b == false)
                {
                    System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                    strSQL.AppendLine("CREATE TRIGGER [dbo].[TrgDrillClFeedDelCMTool] ON [dbo].[CMTool]");
                    strSQL.AppendLine("AFTER DELETE");
                    strSQL.AppendLine("AS");
                    strSQL.AppendLine("declare @TlID nvarchar(50);");
                    strSQL.AppendLine("select @TlID = d.ToolID from deleted d;");
                    strSQL.AppendLine("delete from [dbo].[DrillCleanFeed] where [ToolID] in (select d.ToolID from deleted d);");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL.ToString());
                }
            }
            catch (Exception ex)
            {
                // If CMTool does not exist, CREATE TRIGGER fails here, the error is logged, and
                // DoWork moves on to its next step.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        #endregion 2017-06 v16.3

        #endregion Function (End)
    }
}
