/*
 * Holds one CNC machine's settings (serial link, controller type, offsets, option flags) and turns
 * them into G-code text appended to a caller-supplied StringBuilder. A program is built in three
 * stages. GenSmtTlHeadCode writes the header and work offsets. GenCodeWithPn is called per
 * operation and dispatches on the tool name to a per-operation method that writes the tool change,
 * a positioning block per work coordinate, cycle lines from a controller-specific
 * ISmtTlGcodeGenerator, and a cycle cancel. GenSmtTlEndCodes or GenFaceMillEndCodes then close the
 * program, and on some controllers rewrite the whole builder. Helpers read machine columns from
 * the database by CNCID, keep per-machine part dimensions in a tagged text file, build SQL that
 * clears a pocket, and color tool grid rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using CaldeVo.Common;
using CaldeVo.ZenvaTo;

namespace CaldeVo
{
    public class Machine
    {
        /// <summary>
        /// CNCID is the key for every database lookup here, the tag name in the part-dimension
        /// file, and the machine label printed in the program header.
        /// </summary>
        public string CNCID = "";
        public string Name = "";
        public string Controller = "";
        public string MachTlType = "";
        public string JobFolder = "";
        public string Material = "";
        public string JobNo = "";
        public string PortName = "";
        public int BaudRate = 9600;
        public int DataBits = 8;
        /// <summary>
        /// Only its sign matters in this class: GenG43G44HZ writes G44 when it is greater than zero
        /// and G43 for zero or any negative value.
        /// </summary>
        public decimal OffsetConst = 0;
        public int Pocket = 0;
        public bool RunOn = false;
        public bool OffsetInMachine = false;
        public int MachNo = 0;
        public int Qty = 0;
        public Parity myParity;
        public StopBits myStopBits;
        public Handshake myHandshake;
        /// <summary>
        /// Parity, stop bits and handshake above have no initializer, so they keep their enum
        /// default of zero (None in each of these System.IO.Ports enums) unless set or copied in.
        /// </summary>
        public Encoding myEncoding = Encoding.Default;
        public string JobWait = "";
        /// <summary>
        /// When true, GenTlChgM07CoolingGcode also writes the waiting tool's number right after the
        /// M06 line.
        /// </summary>
        public bool TlWait = false;
        public bool SpindleTrans = false;
        /// <summary>
        /// When true, the positioning move is skipped in current-position mode, the work-offset
        /// update and restore are skipped, and WcxWcyCode and TcxTcyCode read fixed XY positions
        /// from the database.
        /// </summary>
        public bool TableMove = false;
        public bool RmvdTlOffSetZeroOn = false;
        public decimal X = 0; //current position X
        public decimal Y = 0; //current position Y
        public decimal Z = 0; //current position Z
        public bool DataTransOn = false;
        public string JobSetupMthd = "Tradition";
        public bool MultiSetupOn = false;
        /// <summary>
        /// M07 is written only when both this flag and the tool's own SpdlCool flag are set.
        /// </summary>
        public bool SpindleCool = false;
        /// <summary>
        /// Used as the Z value of the tool length offset line and passed to each operation's
        /// canned-cycle cancel.
        /// </summary>
        public decimal IniStartZ = 0;
        public bool RandomAcc = false;//if true, Random access mode, false Sequential access mode

        public decimal PktSpace = 0;//count coner to conner
        public bool TWIGsetup = true;//broken tool ckeck for every hole.
        public decimal MaxTlLen = 0;
        public bool Hminus = false;
        public bool Vminus = false; //V-
        
        /// <summary>
        /// Every field keeps its initializer value; callers fill the fields directly or through
        /// CopyDataFromMachine.
        /// </summary>
        public Machine()
        {
        }
        /*Commond*/
        /// <summary>
        /// clean up pocket date from DB by CNCID and pocket no
        /// </summary>
        /// <returns></returns>
        public string CleanDelMachPktCmd(int pocketNo)
        {
            // Returns three T-SQL statements, one per line, without running them; the caller must
            // execute the text as one batch.
            StringBuilder sb = new StringBuilder();
            // A null CNCID becomes empty, and each single quote is doubled so the ID stays one
            // quoted literal, e.g. M'1 is written as 'M''1'.
            string cncId = (CNCID ?? "").Replace("'", "''");
            sb.Append("UPDATE [dbo].[");
            sb.Append("MachinePocket");
            // The pocket row is kept and its three tool columns are reset to '0'. The int pocket
            // number is written inside quotes, so pocket 3 gives [PocketNum]='3'.
            sb.Append("] SET [ToolNum]='0',[CurrJobUse] ='0',[OriJobTn]='0' WHERE [CNCID]= '");
            sb.Append(cncId);
            sb.Append("' AND [PocketNum]='");
            sb.Append(pocketNo);
            sb.AppendLine("'");
            // The matching rows in the other two tables are deleted, using the same CNCID and
            // pocket key.
            sb.Append("DELETE FROM [dbo].[");
            sb.Append("MachineBT");
            sb.Append("] WHERE [CNCID] ='");
            sb.Append(cncId);
            sb.Append("' AND [PocketNum]='");
            sb.Append(pocketNo);
            sb.AppendLine("'");
            sb.Append("DELETE FROM [dbo].[");
            sb.Append("MachineNST");
            sb.Append("] WHERE [CNCID] ='");
            sb.Append(cncId);
            sb.Append("' AND [PocketNum]='");
            sb.Append(pocketNo);
            sb.AppendLine("'");
            return sb.ToString();
        }

        /*Method*/
        /// <summary>
        /// return checked Smart jbo
        /// </summary>
        /// <returns></returns>
        public bool IsSmartJob()
        {
            // True only for an exact, case-sensitive match of JobNo against the literal; SetColor
            // uses it to pick the smart-job color set.
            if (this != null && this.JobNo == "008")
            {
                return true;
            }
            return false;
        }     
        /// <summary>
        /// Set color for Tl/Pkt UI and check if Smt Tl lable is checked
        /// </summary>
        /// <param name="Index"></param> chagne color with row index
        /// <param name="dgv"></param>
        public void SetColor(int Index, DataGridView dgv)
        {
            // Evaluated once, then reused for both the selected-row and the background color
            // choice.
            bool isSmart = this.IsSmartJob();
            // A tool number of "0" in column 1 is shown as an empty cell.
            if (dgv[1, Index].Value.ToString().Equals("0"))
            {
                dgv[1, Index].Value = "";
            }
            //Fixture Lable
            if (dgv[2, Index].Value.Equals(true))
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv, 0, Index, MyColor.FixPocketColor, MyColor.FixPocketColor);
            }
            //currently use lable
            if (dgv[3, Index].Value.Equals(true))
            {
                //select tl
                if (Index == 0)
                {
                    if (isSmart)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, Index, MyColor.SmtCurrJbTlSelectionColor, MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, Index, MyColor.CurrJbTlSelectionColor, MyColor.CurrJbTlSelectionColor);
                    }
                }
                else
                {
                    if (isSmart)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, Index, MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlBkColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, Index, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlBkColor);
                    }                
                }
            }
            else
            {
                //NOT select tl
                if (Index != 0)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, Index, Color.White, Color.White);
                }
            }
        }
        /// <summary>
        /// Mchine setting copy
        /// </summary>
        /// <param name="machine"></param>
        public void CopyDataFromMachine(Machine machine)
        {
            // Copies every public field one by one. The Encoding field ends up pointing at the
            // same object as the source machine's.
            BaudRate = machine.BaudRate;
            CNCID = machine.CNCID;
            Controller = machine.Controller;
            DataBits = machine.DataBits;
            DataTransOn = machine.DataTransOn;
            JobNo = machine.JobNo;
            JobFolder = machine.JobFolder;
            MachNo = machine.MachNo;
            MachTlType = machine.MachTlType;
            Material = machine.Material;
            myEncoding = machine.myEncoding;
            myHandshake = machine.myHandshake;
            myParity = machine.myParity;
            myStopBits = machine.myStopBits;
            Name = machine.Name;
            OffsetConst = machine.OffsetConst;
            OffsetInMachine = machine.OffsetInMachine;
            Pocket = machine.Pocket;
            PortName = machine.PortName;
            RunOn = machine.RunOn;
            SpindleTrans = machine.SpindleTrans;
            TableMove = machine.TableMove;
            RmvdTlOffSetZeroOn = machine.RmvdTlOffSetZeroOn;
            TlWait = machine.TlWait;
            X = machine.X;
            Y = machine.Y;
            Z = machine.Z;
            JobWait = machine.JobWait;
            MultiSetupOn = machine.MultiSetupOn;
            SpindleCool = machine.SpindleCool;
            IniStartZ = machine.IniStartZ;
            RandomAcc = machine.RandomAcc;
            PktSpace = machine.PktSpace;
            JobSetupMthd = machine.JobSetupMthd;
            TWIGsetup = machine.TWIGsetup;
            MaxTlLen = machine.MaxTlLen;
            Qty = machine.Qty;
            Hminus = machine.Hminus;
            Vminus = machine.Vminus;
        }
        /// <summary>
        /// generate drilling cycle related G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="smtXArea"></param>
        public void GenCodeWithPn(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partXWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool G173on, string actionType, decimal holeDia, bool sameTlAsLastTl)
        {
            // Matches the tool name exactly; any name not listed writes nothing at all.
            switch (exeTool.TlName)
            {
                case "Common Cavity":
                case "Sun Cavity":
                case "Other Cavity":
                    // Cavity tools produce code only for these nine picture IDs, routed to the
                    // step-drill roughing method; any other ID returns with nothing written.
                    if (exeTool.TlPicID == "4_1_1" || exeTool.TlPicID == "4_1_3" || exeTool.TlPicID == "4_1_5"
                        || exeTool.TlPicID == "4_2_1" || exeTool.TlPicID == "4_2_3" || exeTool.TlPicID == "4_2_5"
                        || exeTool.TlPicID == "4_3_1" || exeTool.TlPicID == "4_3_3" || exeTool.TlPicID == "4_3_5")
                    {
                        actionType = "StandardHole";
                        this.GenStepCavityPortRoughing(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, G173on, sameTlAsLastTl);
                    }
                    return;
                case "Porting":
                case "Step Drill":
                    // One picture ID goes to the center-drill path, where G173on chooses between
                    // G173 and G81. Every other porting or step-drill ID goes to step roughing.
                    if (exeTool.TlPicID == "3_2_1")
                    {
                        this.GenGcodeForCenterDrill(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, G173on, sameTlAsLastTl);
                        return;
                    }
                    else
                    {
                        actionType = "StandardHole";
                        this.GenStepCavityPortRoughing(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, G173on, sameTlAsLastTl);
                        return;
                    }
                   
                case "Drill":
                case "Indexable Drill":
                    // Drill operations are the only ones that pass actionType on to the generator;
                    // the other operations hand GetIgg an empty string.
                    this.GenGcodeForDrill(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, G173on, actionType,sameTlAsLastTl);
                    return;
                case "Indexable Chamfer Mill":
                    // Chamfer milling is always called with false for its G173 flag, whatever
                    // G173on holds.
                    this.GenGcodeForChamferMill(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, false, holeDia,sameTlAsLastTl);
                    return;
                case "Tap":
                    this.GenGcodeForTapping(sb, exeTool, rToolID, TWorT, TnOrPn, TWorTWait, TnOrPnWait, Ur, data, thick, partCount, partXWidth, WCSList, feed, speed, IsCurrentPosition, G173on, sameTlAsLastTl);
                    return;
                default:
                    return;
            }
        }
        #region GenCodeWithPn Sub-Fun
        /// <summary>
        /// Writes a "(diameter DIA. NAME)" comment and a full tool change only when the tool
        /// differs from the previous operation. For a tool with Dia 0.25 named Drill, the comment
        /// is "(0.25 DIA. DRILL)". A repeated tool writes nothing, so no M06 appears.
        /// </summary>
        private void GenTlInfoTlChangeGcodeFn(StringBuilder sb, Tool exeTool, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, bool sameTlAsLastTl)
        {
            if (!sameTlAsLastTl)
            {
                sb.Append("(").Append(exeTool.Dia.ToString()).Append(" DIA. ").Append(exeTool.TlName.ToUpper()).AppendLine(")");
                this.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, exeTool);
            }
        }
        /// <summary>
        /// Writes one work-coordinate block. The rapid move has no line end, so the spindle words
        /// or the AppendLine below finish the same line.
        /// </summary>
        private void GenG54G59LenOffsetGcodeFn(bool IsCurrentPosition, int i, string wcsGcode, StringBuilder sb, Tool exeTool, string TnOrPn, int speed,bool sameTlAsLastTl,decimal x,decimal y)
        {
            sb.Append("(WORK COORDINATE ").Append(wcsGcode).AppendLine(")");
            // The rapid move to the first point is written unless both current-position mode and
            // TableMove are on; in that case only the spindle words or an empty line follow the
            // comment.
            if (!IsCurrentPosition || !this.TableMove)
            {
                sb.Append(wcsGcode).Append(" G00 G90 X").Append(x.ToString(myStaticVar.MyFormat)).Append(" Y").Append(y.ToString(myStaticVar.MyFormat));
            }
            // Only the first offset of a newly loaded tool starts the spindle and applies length
            // compensation. For G54, speed 1200 and a clockwise tool, this gives "G54 G00 G90 X..
            // Y.. S1200 M03", then the G43/G44 line. Later offsets just end the line.
            if (i == 0 && !sameTlAsLastTl)
            {
                sb.Append(" S").Append(speed.ToString());//speed for the first time

                if (exeTool.SpdlCW)
                {
                    sb.Append(" M03").AppendLine();
                }
                else
                {
                    sb.Append(" M04").AppendLine();
                }
                this.GenG43G44HZ(sb, exeTool, TnOrPn);
            }
            else
            {
                sb.AppendLine();
            }
        }
        /// <summary>
        /// Chooses the generator by exact controller string, and returns null for any other value.
        /// Callers then return at once, leaving the tool-change text already written but no cycle
        /// and no cycle cancel.
        /// </summary>
        private ISmtTlGcodeGenerator GetIgg(Tool exeTool, string rToolID, decimal Ur, List<SmtXYZuw> data, int partCount, decimal partWidth, decimal feed, int speed, string actionType)
        {
            ISmtTlGcodeGenerator igg = null;
            if (Controller.Equals("Haas Mill"))
            {
                igg = new HaasSmtGcodeGenerator(this, exeTool, rToolID, Ur, data, feed, speed, partCount, partWidth, actionType);
            }
            else if (Controller.Equals("Fanuc 0i") || Controller.Equals("Fanuc 21i Dual Pallet") || Controller.Equals("Fanuc 21i-MB") || Controller.Equals("Other"))
            {
                igg = new FanucSmtGcodeGenerator(this, exeTool, rToolID, Ur, data, feed, speed, partCount, partWidth, actionType);
            }
            else if (Controller.Equals("Fadal 88"))
            {
                igg = new FadalSmtGcodeGenerator(this, exeTool, rToolID, Ur, data, feed, speed, partCount, partWidth, actionType);
            }
            return igg;
        }
        #endregion

        /// <summary>
        /// generate support part G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenGcodeForCenterDrill(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool PengON,bool sameTlasLastTl)
        {
            // Writes the header once, then a position block and a cycle for each work coordinate,
            // in list order. An empty WCSList gives just the header and the cycle cancel.
            GenTlInfoTlChangeGcodeFn(sb,exeTool,TWorT,TnOrPn,TWorTWait,TnOrPnWait,sameTlasLastTl);
            for (int i = 0; i < WCSList.Count; i++)
            {
                // Every work coordinate approaches the first point in data, so data must hold at
                // least one entry whenever WCSList is non-empty.
                GenG54G59LenOffsetGcodeFn(IsCurrentPosition,i,WCSList[i].Gcode, sb, exeTool, TnOrPn, speed, sameTlasLastTl, data[0].x, data[0].y);
                // A new generator is built for each work coordinate, each time from the same
                // arguments.
                ISmtTlGcodeGenerator igg = GetIgg(exeTool, rToolID, Ur, data, partCount, partWidth, feed, speed, string.Empty);
                if (igg == null)
                {
                    return;
                }
                // PengON selects the generator's G173 center-drill cycle; otherwise a plain G81
                // drill cycle is written.
                if (PengON)
                {
                    igg.CenterDrillG173(sb, IsCurrentPosition);
                }
                else
                {
                    igg.DrillG81(sb, IsCurrentPosition);
                }
            }
            // Reads two values for rToolID from the database and passes them, with IniStartZ, to
            // the tool's canned-cycle cancel routine. This runs once, after all work coordinates.
            decimal backRvs, revSpd;
            SQLFunctions.GetRvsTimeSpdData(out backRvs, out revSpd, rToolID);
            exeTool.CancelCannedCycleReverseBreakChips(sb, IniStartZ, backRvs, revSpd);
        }        
        /// <summary>
        /// generate support parts G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenStepCavityPortRoughing(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool G173on, bool sameTlAsLastTl)
        {
            // The header always says STEP DRILL, whatever the tool's name, unlike the drill path,
            // which prints TlName.
            if (!sameTlAsLastTl)
            {
                sb.Append("(").Append(exeTool.Dia.ToString()).Append(" DIA. ").AppendLine("STEP DRILL)");
                this.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, exeTool);
            }
            for (int i = 0; i < WCSList.Count; i++)
            {
                GenG54G59LenOffsetGcodeFn(IsCurrentPosition, i, WCSList[i].Gcode, sb, exeTool, TnOrPn, speed, sameTlAsLastTl, data[0].x, data[0].y);
                ISmtTlGcodeGenerator igg = GetIgg(exeTool, rToolID, Ur, data, partCount, partWidth, feed, speed, string.Empty);
                if (igg == null)
                {
                    return;
                }
                // With G173on set, each work coordinate gets only its positioning block and no
                // drilling cycle.
                if (!G173on)
                {
                    igg.StepCavityPortingDrill(sb, IsCurrentPosition);
                }
            }
            decimal backRvs, revSpd;
            SQLFunctions.GetRvsTimeSpdData(out backRvs, out revSpd, rToolID);
            exeTool.CancelCannedCycleReverseBreakChips(sb, IniStartZ, backRvs, revSpd);
        }
        /// <summary>
        /// generate support part G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenGcodeForChamferMill(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool PengON,decimal holeDia,bool sameTlAsLastTl)
        {
            if(!sameTlAsLastTl)
            {
                // The chamfer header carries no diameter, only a fixed label.
                sb.AppendLine("(CHAMFER MILL)");
                this.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, exeTool);
            }
            for (int i = 0; i < WCSList.Count; i++)
            {
                GenG54G59LenOffsetGcodeFn(IsCurrentPosition, i, WCSList[i].Gcode, sb, exeTool, TnOrPn, speed, sameTlAsLastTl, data[0].x, data[0].y);
                ISmtTlGcodeGenerator igg = GetIgg(exeTool, rToolID, Ur, data, partCount, partWidth, feed, speed, string.Empty);
                if (igg == null)
                {
                    return;
                }
                // The chamfer cycle is not told about current-position mode; only the positioning
                // block above depends on it.
                igg.ChamferMill(sb);
            }
            decimal backRvs, revSpd;
            SQLFunctions.GetRvsTimeSpdData(out backRvs, out revSpd, rToolID);
            exeTool.CancelCannedCycleReverseBreakChips(sb, IniStartZ, backRvs, revSpd);
        }
        /// <summary>
        /// generate support part G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenGcodeForDrill(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool PengON, string actionType,bool sameTlAsLastTl)
        {
            if (!sameTlAsLastTl)
            {
                sb.Append("(").Append(exeTool.Dia.ToString()).Append(" DIA. ").Append(exeTool.TlName.ToUpper()).AppendLine(")");
                this.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, exeTool);
            }
            for (int i = 0; i < WCSList.Count; i++)
            {
                GenG54G59LenOffsetGcodeFn(IsCurrentPosition, i, WCSList[i].Gcode, sb, exeTool, TnOrPn, speed, sameTlAsLastTl, data[0].x, data[0].y);
                ISmtTlGcodeGenerator igg = GetIgg(exeTool, rToolID, Ur, data, partCount, partWidth, feed, speed, actionType);
                if (igg == null)
                {
                    return;
                }
                // PengON picks the generator's G173 drill cycle over its standard drill cycle. The
                // generator was built with actionType, e.g. "StandardHole".
                if (PengON)
                {
                    igg.DrillG173(sb, IsCurrentPosition);
                }
                else
                {
                    igg.Drill(sb, IsCurrentPosition);
                }
            }
            decimal backRvs, revSpd;
            SQLFunctions.GetRvsTimeSpdData(out backRvs, out revSpd, rToolID);
            exeTool.CancelCannedCycleReverseBreakChips(sb, IniStartZ, backRvs, revSpd);
        }
        /// <summary>
        /// generate support part G-cdoe with Part Number
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="exeTool"></param>
        /// <param name="rToolID"></param>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="Ur"></param>
        /// <param name="spagList"></param>
        /// <param name="thick"></param>
        /// <param name="xArea"></param>
        /// <param name="wcsList"></param>
        /// <param name="feed"></param>
        /// <param name="speed"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenGcodeForTapping(StringBuilder sb, Tool exeTool, string rToolID, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal Ur, List<SmtXYZuw> data, decimal thick, int partCount, decimal partWidth, List<WCSOffset> WCSList, decimal feed, int speed, bool IsCurrentPosition, bool PengON,bool sameTlAsLastTl)
        {
            // Tapping writes its own positioning instead of using GenG54G59LenOffsetGcodeFn. Its
            // rapid move is always written, whatever IsCurrentPosition or TableMove hold.
            if (!sameTlAsLastTl)
            {
                sb.Append("(").Append(exeTool.Dia.ToString()).Append(" DIA. ").AppendLine("TAP)");
                this.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, exeTool);
            }
            for (int i = 0; i < WCSList.Count; i++)
            {
                sb.AppendLine();
                sb.Append("(WORK COORDINATE ").Append(WCSList[i].Gcode).AppendLine(")");
                sb.Append(WCSList[i].Gcode).Append(" G00 G90 X").Append(data[0].x.ToString(myStaticVar.MyFormat)).Append(" Y").Append(data[0].y.ToString(myStaticVar.MyFormat));
                // The controller matched here ends the move line with the spindle speed.
                if (this.Controller.Equals("Haas Mill"))
                {
                    sb.Append(" S").Append(speed.ToString()).AppendLine();
                }
                else if (this.Controller.Equals("Fadal 88"))
                {
                    // This controller's speed gets a ".2" suffix from 751 upward and ".1" below,
                    // then a space and no line end. Speed 800 gives " S800.2 ", and speed 750
                    // gives " S750.1 ". The next text continues on the same line.
                    sb.Append(" S").Append(speed.ToString());
                    if (speed >= 751)
                    {
                        sb.Append(".2 ");
                    }
                    else
                    {
                        sb.Append(".1 ");
                    }
                }
                else if (this.Controller.Equals("Fanuc 0i") || this.Controller.Equals("Fanuc 21i Dual Pallet") || this.Controller.Equals("Fanuc 21i-MB") || this.Controller.Equals("Other"))
                {
                    // These controllers just end the move line; their speed goes on the M29 line
                    // below.
                    sb.AppendLine();
                }
                // Only the first work coordinate gets the length-offset line, here without
                // checking sameTlAsLastTl. For the listed controller group, an "M29 S<speed>" line
                // follows it, before any tap cycle.
                if (i == 0)
                {
                    this.GenG43G44HZ(sb, exeTool, TnOrPn);
                    if (this.Controller.Equals("Fanuc 0i") || this.Controller.Equals("Fanuc 21i Dual Pallet") || this.Controller.Equals("Fanuc 21i-MB") || this.Controller.Equals("Other"))
                    {
                        sb.Append("M29 S").AppendLine(speed.ToString());
                    }
                }
                ISmtTlGcodeGenerator igg = GetIgg(exeTool, rToolID, Ur, data, partCount, partWidth, feed, speed, string.Empty);
                if (igg == null)
                {
                    return;
                }
                // The tap cycle follows the positioning for each work coordinate; the cycle cancel
                // comes once, after the loop.
                igg.RigidTap(sb, IsCurrentPosition);
            }
            decimal backRvs, revSpd;
            SQLFunctions.GetRvsTimeSpdData(out backRvs, out revSpd, rToolID);
            exeTool.CancelCannedCycleReverseBreakChips(sb, IniStartZ, backRvs, revSpd);
        }
        /// <summary>
        /// Generate codes for Smart Jobs
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="thick"></param>
        /// <param name="WCSList"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenSmtTlEndCodes(StringBuilder sb, decimal thick, List<WCSOffset> WCSList, bool IsCurrentPosition)
        {
            // In current-position mode with a fixed table, the original work offsets are written
            // back (G10 lines from WKOffsetGenerator) before the ending.
            if (IsCurrentPosition)
            {
                //use G56 wich TWG Calculated plus part thickness
                sb.AppendLine();
                if (!this.TableMove)
                {
                    sb.AppendLine("(SET BACK ORIGINAL WORK OFFSET VALUES!)");
                    //generating G10 Gcode
                    WKOffsetGenerator wog = new WKOffsetGenerator(this, thick, WCSList);
                    wog.GenG54G59WorkOffset(sb);
                }
            }
            //end code
            if (Controller == "Fadal 88")
            {
                this.CancelCyclesM5M9(sb);
                //return back X and Y axis
                this.WcxWcyCode(sb);
                sb.AppendLine();
                this.EndCode(sb);
                string sTemp = Gen007File.AddLineNumber(sb.ToString());
                sb.Remove(0, sb.Length);
                sb.Append(sTemp);
            }
            else if (Controller == "Fanuc 21i Dual Pallet" && IsCurrentPosition == false)
            {
                this.ReturnMachineZero(sb);
                this.WcxWcyCode(sb);
                sb.AppendLine();
                string findStr1 = "M61";
                string insedStr = "M62";
                // Example: for a builder of "...M61\r\nT1 M06\r\n...", idx1 points just past M61,
                // so the pallet 2 copy is "\r\nT1 M06\r\n..." placed after M62.
                int idx1 = sb.ToString().IndexOf(findStr1) + findStr1.Length;
                string sBackTool1 = sb.ToString().Substring(idx1);
                sb.AppendLine("(START HERE FOR PALLET 2)");
                sb.Append(insedStr);
                sb.Append(sBackTool1);
                sb.AppendLine("M99");
                sb.AppendLine("%");
            }
            else
            {
                this.ReturnMachineZero(sb);
                this.WcxWcyCode(sb);
                sb.AppendLine();
                this.EndCode(sb);
            }
        }
        /// <summary>
        /// Generate codes for Smart Job including Part dimensions, Part Number and Fixture Reference
        /// </summary>
        /// <param name="X_Length"></param>
        /// <param name="Y_Length"></param>
        /// <param name="thick"></param>
        /// <param name="spacerH"></param>
        /// <param name="WCSList"></param>
        /// <param name="IsCurrentPosition"></param>
        public void GenSmtTlHeadCode(StringBuilder sb, decimal X_Length, decimal Y_Length, decimal thick, string spacerH, List<WCSOffset> WCSList, bool IsCurrentPosition)
        {
            // Writes the controller head code, then the fixed O008 program number with the CNCID,
            // material, dimensions, spacer height, time and units.
            this.HeadCode(sb);
            sb.Append("O008").Append("(MACHINE: ").Append(CNCID).AppendLine(")"); //Machine Lable
            sb.Append("(MATERIAL: ").Append(myStaticVar.SelMaterialStr).AppendLine(" )");

            #region Material Information Realtive Comments
            sb.Append("(WORKPIECE DIMENSIONS: X = ").Append(X_Length).Append(", Y =").Append(Y_Length).Append(", Z =").Append(thick).AppendLine(")");
            #endregion
            sb.Append("(SPACER HEIGHT: ").Append(spacerH).AppendLine(")");
            // The "F" pattern is the full date/time format of the current culture, upper-cased so
            // it stays inside a G-code comment.
            sb.Append("(").Append(DateTime.Now.ToString("F").ToUpper()).AppendLine(")");
            sb.Append("(UNIT: IN ");
            // Any UnitType other than "inch" is labelled as mm.
            if (myStaticVar.UnitType == "inch")
            {
                sb.AppendLine("INCHES)");
            }
            else
            {
                sb.AppendLine("mm)");
            }
            sb.AppendLine();
            WKOffsetGenerator wog = new WKOffsetGenerator(this, thick, WCSList);
            decimal TWG;
            // In current-position mode with a fixed table, the work offset is computed and set by
            // G173. A WCS code of "G56" gives "G173 A56 Z<TWG>" (Substring(1) drops the first
            // character). TWG is formatted in the comment but written raw in the G173 line.
            if (IsCurrentPosition)
            {
                //use G56 wich TWG Calculated plus part thickness
                if (!TableMove)
                {
                    TWG = wog.CalWorkOffset();
                    sb.Append("(UPDATE WORK OFFSET ").Append(WCSList[0].Gcode).Append(" TO MACHINE CURRENT POSITION USING G173 FOR HEIGHT = ").Append(thick).Append(", Z = ").Append(TWG.ToString(myStaticVar.MyFormat)).AppendLine(")");
                    sb.Append("G173 A").Append(WCSList[0].Gcode.Substring(1)).Append(" Z").Append(TWG).AppendLine();
                }
            }
            else
            {
                // Otherwise it writes the G54–G59 offset lines, the safety line, a Z return home
                // and the tool-change XY. The dual-pallet controller then adds the N0 marker and
                // the M61 that its end-code methods search for.
                wog.GenG54G59WorkOffset(sb);
                sb.AppendLine();
                this.SafetyCodeLine(sb);
                this.ReturnMachineZero(sb);
                this.TcxTcyCode(sb);
                if (this.Controller == "Fanuc 21i Dual Pallet")
                {
                    sb.AppendLine();
                    sb.AppendLine("N0(START HERE FOR PALLET 1)");
                    sb.AppendLine("M61");
                }
            }
            sb.AppendLine();
        }
        /// <summary>
        /// GenTlChgM07CoolingGcode
        /// </summary>
        /// <param name="TWorT"></param>
        /// <param name="TnOrPn"></param>
        /// <param name="TWorTWait"></param>
        /// <param name="TnOrPnWait"></param>
        /// <param name="sb"></param>
        /// <param name="tool"></param>
        public void GenTlChgM07CoolingGcode(string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, StringBuilder sb, BasicTool tool)
        {
            // For TWorT "T" and TnOrPn "5", this writes "T5 M06".
            sb.Append(TWorT).Append(TnOrPn).AppendLine(" M06");
            // Pre-stages the next tool only when TlWait is on, a wait number is given and it
            // differs from the current one; the line has no M06.
            if (this.TlWait && (TnOrPn != TnOrPnWait) && (TnOrPnWait != ""))
            {
                sb.Append(TWorTWait).AppendLine(TnOrPnWait);
            }
            // M01 follows every tool change; M07 needs both the tool's and the machine's
            // spindle-coolant flags.
            sb.AppendLine("M01");
            if (tool.SpdlCool && this.SpindleCool)
            {
                sb.AppendLine("M07");
            }
        }
        /// <summary>
        /// GenG43G44HZ
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="tool"></param>
        /// <param name="pn"></param>
        public void GenG43G44HZ(StringBuilder sb, BasicTool tool, string pn)
        {
            // The H register is the pn argument and the Z is IniStartZ. G44 is chosen only for a
            // positive OffsetConst.
            decimal iniStartZ = IniStartZ;
            if (OffsetConst > 0)
            {
                sb.Append("G44");
            }
            else
            {
                sb.Append("G43");
            }
            sb.Append(" H").Append(pn).Append(" Z").Append(iniStartZ.ToString(myStaticVar.MyFormat));
            // The BasicTool argument is cast to Tool, so passing any other BasicTool type throws
            // InvalidCastException.
            if (((Tool)tool).FloodCool)
            {
                sb.AppendLine(" M08");
            }
            else
            {
                sb.AppendLine();
            }
            // The approach height is 0.1 in inch mode or 0.1 × 25.4 = 2.54 otherwise. It is
            // written with the plain decimal ToString, not MyFormat.
            decimal Hxes = 0.1M;
            if (myStaticVar.UnitType != "inch")
            {
                Hxes = Hxes * 25.4M;
            }
            // A positive RapidFeed gives a G01 feed move with that F; otherwise a bare Z word is
            // written, so whatever motion mode is already active applies.
            if (tool.RapidFeed > 0M)
            {
                sb.Append("G01 Z").Append(Hxes.ToString()).Append(" F").AppendLine(tool.RapidFeed.ToString(myStaticVar.MyFormat));
            }
            else
            {
                sb.Append("Z").AppendLine(Hxes.ToString());
            }
        }
        /// <summary>
        /// Gen Wcx and Wcy with program set up Positon
        /// </summary>
        /// <param name="sb"></param>
        public void WcxWcyCode(StringBuilder sb)
        {
            // Only for a moving table. The return XY comes from the WcX and WcY columns of this
            // machine's row, and no move is written when both are zero.
            if (this.TableMove)
            {
                decimal result = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "WcX", "CNCID", CNCID), myStaticVar.ConnStrTWMDB));
                decimal result1 = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "WcY", "CNCID", CNCID), myStaticVar.ConnStrTWMDB));
                if (result != 0 || result1 != 0)
                {
                    sb.Append("G00 G90 X").Append(result.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(result1.ToString(myStaticVar.MyFormat));
                }
            }
        }
        /// <summary>
        /// Gen TCx and TCy with program set up Positon
        /// </summary>
        /// <param name="sb"></param>
        public void TcxTcyCode(StringBuilder sb)
        {
            // The TcxyOn column must be true before TcX and TcY are read; both being zero also
            // suppresses the move.
            if (TableMove)
            {
                bool result = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "TcxyOn", "CNCID", CNCID), myStaticVar.ConnStrTWMDB));
                if (result)                
                {
                    decimal result1 = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "TcX", "CNCID", CNCID), myStaticVar.ConnStrTWMDB));
                    decimal result2 = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "TcY", "CNCID", CNCID), myStaticVar.ConnStrTWMDB));
                    if (result1 != 0 || result2 != 0)
                    {
                        sb.Append("G00 G90 X").Append(result1.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(result2.ToString(myStaticVar.MyFormat));
                    }
                }                
            }
        }
        /// <summary>
        /// cancel cycles MX and MO
        /// </summary>
        /// <param name="sb"></param>
        public void CancelCyclesM5M9(StringBuilder sb)
        {
            // One controller cancels everything on a single line, including H0 E0 Z0; every other
            // controller gets the same two lines.
            if (this.Controller == "Fadal 88")
            {
                sb.AppendLine("G00 G80 G90 M05 M09 H0 E0 Z0");
            }
            else if (this.Controller == "Haas Mill")
            {
                sb.AppendLine("G00 G80 G90 M09");
                sb.AppendLine("M05");
            }
            else
            {
                sb.AppendLine("G00 G80 G90 M09");
                sb.AppendLine("M05");
            }
        }
        /// <summary>
        /// the head code which was genererated by a post processor.
        /// </summary>
        /// <param name="sb"></param>
        public void HeadCode(StringBuilder sb)
        {
            // The listed controllers only get a "%" line. Any other controller reads its head code
            // from a .pst file named after the controller string.
            if (this.Controller == "Fanuc 0i" || this.Controller == "Fanuc 21i-MB"
                || this.Controller == "Fanuc 21i Dual Pallet" || this.Controller == "Other" || this.Controller=="Haas Mill")
            {
                sb.AppendLine("%");
                return;
            }
            UTF8twedf utf = new UTF8twedf();
            string ptroot = @"C:\SAM\Controllers\Mill\" + this.Controller + "_hef.pst";
            if (System.IO.File.Exists(ptroot))
            {
                string context = null;
                utf.UTF8DecodedFilePathFn(ptroot, out context);
                // Takes the text between the HeadBegin and HeadEnd markers, skipping two
                // characters for the CRLF after the start marker. For
                // "HeadBegin\r\nO1\r\nHeadEnd", begin is 11 and length is 4, so "O1\r\n" is
                // appended.
                int idxBeg = context.IndexOf("HeadBegin");
                int idxEnd = context.IndexOf("HeadEnd");
                int begin = idxBeg + "HeadBegin".Length + "\r\n".Length;
                int length = idxEnd - begin;
                string HeadCodes = context.Substring(begin, length);
                sb.Append(HeadCodes);
            }
            else
            {
                // With no .pst file, nothing is written, so the program has no head section.
                sb.Append("");
            }      
        }
        /// <summary>
        /// The Ending Code which was genererated by a post processor. Fanuc 24 Dual Pallet
        /// </summary>
        /// <param name="sb"></param>
        public void EndCode(StringBuilder sb)
        {
            if (this.Controller == "Fanuc 0i" || this.Controller == "Fanuc 21i-MB" || this.Controller == "Haas Mill"
                || this.Controller == "Fanuc 21i Dual Pallet"  || this.Controller == "Other" )
            {
                // The listed controllers end with M30 and %; the dual-pallet one also uses this
                // through GenSmtTlEndCodes in current-position mode.
                sb.AppendLine("M30");
                sb.AppendLine("%");
                return;
            }
            UTF8twedf utf = new UTF8twedf();
            string ptroot = @"C:\SAM\Controllers\Mill\" + this.Controller + "_hef.pst";
            if (System.IO.File.Exists(ptroot))
            {
                string context = null;
                utf.UTF8DecodedFilePathFn(ptroot, out context);
                // Same slicing as HeadCode, between the EndBegin and EndEnd markers, assuming a
                // CRLF right after EndBegin.
                int idxBeg = context.IndexOf("EndBegin");
                int idxEnd = context.IndexOf("EndEnd");
                int begin = idxBeg + "EndBegin".Length + "\r\n".Length;
                int length = idxEnd - begin;
                string EndCodes = context.Substring(begin, length);
                sb.Append(EndCodes);
            }
            else
            {
                sb.Append("");
            }
        }
        /// <summary>
        ///  The same as CancelCyclesM5M9
        /// </summary>
        /// <param name="sb"></param>
        public void SafetyCodeLine(StringBuilder sb)
        {
            // The first controller's safety line also stops spindle and coolant and clears H, E
            // and Z; others get a modal reset line only.
            if (this.Controller == "Fadal 88")
            {
                sb.AppendLine("G00 G17 G40 G80 G90 M05 M09 H0 E0 Z0");
            }
            else
            {
                sb.AppendLine("G17 G40 G80 G90");
            }
        }
        /// <summary>
        /// Generate required codes before tool chage of tool move in point
        /// </summary>
        /// <param name="sb"></param>
        public void GenCodeBeforeToolChange(StringBuilder sb)
        {
            // Always starts with an empty line. One controller uses the safety line with no Z
            // return; the others cancel cycles, return Z to home and then move to the tool-change
            // XY.
            sb.AppendLine();
            if (this.Controller == "Fadal 88")
            {
                this.SafetyCodeLine(sb);
                this.TcxTcyCode(sb);
            }
            else
            {
                this.CancelCyclesM5M9(sb);
                this.ReturnMachineZero(sb);
                this.TcxTcyCode(sb);
            }
        }
        /// <summary>
        /// Return machine zero on Z Axis
        /// </summary>
        /// <param name="sb"></param>
        public void ReturnMachineZero(StringBuilder sb)
        {
            // G28 with G91 is an incremental return of Z to the reference point; the positioning
            // lines in this class restate G90 before absolute moves.
            sb.AppendLine("G00 G28 G91 Z0.");
        }
        /// <summary>
        /// Gen End Codes for Face Mill Job
        /// </summary>
        /// <param name="sb"></param>
        public void GenFaceMillEndCodes(StringBuilder sb)
        {
            // Same ending as GenSmtTlEndCodes, but every branch cancels cycles first. The
            // dual-pallet branch runs regardless of current-position mode and labels pallet 2 with
            // N5.
            if (Controller == "Fadal 88")
            {
                this.CancelCyclesM5M9(sb);
                //return back X and Y axis
                this.WcxWcyCode(sb);
                sb.AppendLine();
                this.EndCode(sb);
                string sTemp = Gen007File.AddLineNumber(sb.ToString());
                sb.Remove(0, sb.Length);
                sb.Append(sTemp);
            }
            else if (this.Controller == "Fanuc 21i Dual Pallet")
            {
                this.CancelCyclesM5M9(sb);
                this.ReturnMachineZero(sb);
                //return back X and Y axis
                this.WcxWcyCode(sb);
                sb.AppendLine();
                string findStr1 = "M61";
                string insedStr = "M62";
                // Relies on the M61 written by GenSmtTlHeadCode's non-current-position path; the
                // text after it is copied as the pallet 2 program.
                int idx1 = sb.ToString().IndexOf(findStr1) + findStr1.Length;
                string sBackTool1 = sb.ToString().Substring(idx1);
                sb.AppendLine("N5(START HERE FOR PALLET 2)");
                sb.Append(insedStr);
                sb.Append(sBackTool1);
                sb.AppendLine("M99");
                sb.AppendLine("%");
            }
            else
            {
                this.CancelCyclesM5M9(sb);
                this.ReturnMachineZero(sb);
                //return back X and Y axis
                this.WcxWcyCode(sb);
                sb.AppendLine();
                this.EndCode(sb);
            }            
        }
        /// <summary>
        /// Check Machine Fixture Record Amount if is not 1
        /// </summary>
        /// <returns></returns>
        public bool ChkFixtureAmountIsOne()
        {
            // Loads fixture data for this machine on every call; true only when exactly one work
            // coordinate exists.
            MachFixtureData mfd = new MachFixtureData(this);
            if (mfd.WCSList.Count == 1)
            {
                return true;
            }
            return false;
        }
        public bool ChkFixtureReady()
        {
            // Ready means at least one work coordinate is recorded for this machine.
            MachFixtureData mfd = new MachFixtureData(this);
            if (mfd.WCSList.Count > 0)
            {
                return true;
            }
            return false;
        }
        public void SavePartDimData(decimal X, decimal Y, decimal Z,int Count)
        {
            StringBuilder sb = new StringBuilder();
            // Builds one record per machine. CNCID "M1" with 10, 5, 0.75 and count 4 gives
            // "<M1>X=10,Y=5,Z=0.75,Count=4<\M1>" plus a newline.
            sb.Append("<" + CNCID + ">").Append("X=").Append(X).Append(",Y=").Append(Y).Append(",Z=").Append(Z).Append(",Count=").Append(Count).Append("<\\" + CNCID + ">").AppendLine();
            string FilePath = @"C:\SAM\Files\PartDimData.txt";
            if(!System.IO.File.Exists(FilePath))
            {
                // Creates an empty file first, so the read below has something to open on first
                // use.
                System.IO.File.Create(FilePath).Close();
            }
            string strStartTag = "<" + CNCID + ">";
            string strEndTag = "<\\" + CNCID + ">";
            string str = myFunctionModel.GetFileContent(FilePath);
            // If this machine's tags exist, the old record is replaced; otherwise the new record
            // is appended to the end.
            if (str.Contains(strStartTag) && str.Contains(strEndTag))
            {
                int index1 = str.IndexOf(strStartTag);
                int index2 = str.IndexOf(strEndTag);
                StringBuilder sb1 = new StringBuilder();
                sb1.AppendLine();
                string newLine = sb1.ToString();
                // The slice runs from the start tag through the end tag plus one
                // Environment.NewLine, so the record's trailing newline is replaced too.
                // string.Replace swaps every identical copy of that text.
                string temp = str.Substring(index1, index2 - index1 + strEndTag.Length + newLine.Length);
                str = str.Replace(temp, sb.ToString());
            }
            else
            {
                str = str + sb.ToString();
            }
            myFunctionModel.SaveFiles(FilePath, str);
        }
        public void GetPartDimData(out decimal X, out decimal Y, out decimal Z,out int Count)
        {
            // All outputs start at zero, so a missing record or key leaves zeros.
            X=0;Y=0;Z=0;Count=0;
            string FilePath = @"C:\SAM\Files\PartDimData.txt";
            string str = myFunctionModel.GetFileContent(FilePath);
            string strStartTag = "<" + CNCID + ">";
            string strEndTag = "<\\" + CNCID + ">";
            if (str.Contains(strStartTag) && str.Contains(strEndTag))
            {
                int index1 = str.IndexOf(strStartTag);
                int index2 = str.IndexOf(strEndTag);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                string newLine = sb.ToString();
                // Only the text between this machine's start and end tags is parsed; e.g.
                // "X=10,Y=5,Z=0.75,Count=4".
                string temp = str.Substring(index1+strStartTag.Length, index2 - index1 -strStartTag.Length );
                // Comma-separated pairs are read in order, empty pieces are dropped, and pieces
                // without "=" are ignored.
                string[] message = temp.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in message)
                {
                    if (s.Contains("="))
                    {
                        // Splits on every "="; only the first two pieces are used, so "X=1=2" sets
                        // X from "1".
                        string[] str2 = s.Split('=');
                        string A, B;
                        if(str2.Length>1)
                        {
                            A = str2[0];
                            B = str2[1];
                        }
                        else
                        {
                            A = str2[0];
                            B = "";
                        }
                        // Keys are matched exactly and case-sensitively; any other key is ignored.
                        switch (A)
                        {
                            case "X":
                                X = myConvertor.ToDecimal(B);
                                break;
                            case "Y":
                                Y = myConvertor.ToDecimal(B);
                                break;
                            case "Z":
                                Z = myConvertor.ToDecimal(B);
                                break;
                            case "Count":
                                // Count is read through a 16-bit conversion before being stored in
                                // the int.
                                Count = myConvertor.ToInt16(B);
                                break;
                        }
                    }
                }
            }
        }
    }
}
