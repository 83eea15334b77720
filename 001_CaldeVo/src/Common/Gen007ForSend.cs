/*
 * Builds the text of a tool offset program, titled O007, for one tool on one machine, and a plain
 * summary of that tool's offsets. The constructor reads three settings through
 * SQLFunctions.GetOffsetType and fixes OffsetType from them; Gen007FileText then calls
 * Gen007Content once or twice. Each Gen007Content call reads the job, program and offset constant
 * from the Machine table, writes the header, and hands over to AddOffsetText, which adds the tool
 * comment, the offset block and the machine's end code. Results are left in F007Content and
 * F007LenDROffset, both empty until Gen007FileText runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /*
     * OffsetType==0, Length Offset Value
     * OffsetType==1, Length and Dia Offset Value
     * OffsetType==2, Length and Rad Offset Value
     */

    class Gen007ForSend
    {
        private const int LenOnlyOffset = 0;
        private const int LenDiaOffset = 1;
        private const int LenRadOffset = 2;
        private const int OFF = 0;
        private const int ON = 1;

        /// <summary>
        /// Always set by Gen007FileText: the length-only program when UserOption is ON, otherwise
        /// the single program for OffsetType.
        /// </summary>
        public string F007Content = string.Empty;
        /// <summary>
        /// Set only when UserOption is ON and OffsetType is LenDiaOffset or LenRadOffset, holding
        /// the program with diameter or radius data; otherwise empty.
        /// </summary>
        public string F007LenDROffset = string.Empty;
        private int MachNo;   // this is needed to get machine type
        private int UserOption;
        private int DiaRadUploading;
        private int RadOffsetSel;
        private int OffsetType;
        private Tool tool;
        /// <summary>
        /// 0 is written as an empty pocket, 30000 as a non-system tool, and other values index
        /// TWformObject.Instance.tool at TlNum - 1.
        /// </summary>
        private int TlNum;
        private Label MsgLab;
        private Machine machine;

        public Gen007ForSend(int MachNo, Tool tool, int tn, Label MsgLab)
        {
            this.MachNo = MachNo;
            machine = TWformObject.Instance.machine[MachNo - 1];
            this.tool = tool;
            this.TlNum = tn;
            this.MsgLab = MsgLab;
            // Values are compared only with OFF and ON, so a DiaRadUploading other than 0 counts
            // as on and a RadOffsetSel other than 1 counts as off.
            SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);
            SendOffsetType();
        }

        /// <summary>
        /// UserOption does not change the result here; it matters in Gen007FileText, where it
        /// decides whether one program or two are built.
        /// </summary>
        private void SendOffsetType()
        {
            if (DiaRadUploading == OFF)
            {
                OffsetType = LenOnlyOffset;
                return;
            }

            if (UserOption == ON)
            {
                if (RadOffsetSel == ON)
                {
                    OffsetType = LenRadOffset;
                    return;
                }
                else
                {
                    OffsetType = LenDiaOffset;
                    return;
                }
            }
            else  // if (UserOption == OFF)
            {
                if (RadOffsetSel == ON)
                {
                    OffsetType = LenRadOffset;
                    return;
                }
                else
                {
                    OffsetType = LenDiaOffset;
                    return;
                }
            }
        }

        /// <summary>
        /// With a T in either case, the characters from index 3 on become the number, so "ABT7"
        /// gives 7; without a T the result is 0. A status with a T but fewer than three characters
        /// makes Substring throw.
        /// </summary>
        private int ParsePocketNum(string status)
        {
            if (status.ToUpper().Contains("T"))
            {
                return status.Substring(3, status.Length - 3).ToInt32();
            }
            return 0;
        }

        /// <summary>
        /// Hn serves as both pocket and H number. TlNum 12 named DRILL with Hn 5 and an assembly
        /// value other than 2 or 3 gives (TW12 - DRILL: Pocket T5, H5); TlNum 0 gives (TWT000 -
        /// POCKET EMPTY: Pocket T5, H5).
        /// </summary>
        private void WriteComments(StringBuilder sb, int Hn)
        {
            string TlNumstr, TlName;
            if (TlNum.Equals(0))
            {
                TlNumstr = "T000";
                TlName = "POCKET EMPTY";
            }
            else        // (TlNum !=0)
            {
                TlName = tool.TlName;
                TlNumstr = TlNum.ToString();
            }

            // True only for TlNum 30000, since 0 became T000; that tool shows just its name here
            // and its description in place of the pocket number below.
            if (TlNumstr == 30000.ToString())
            {
                sb.Append("(").Append(TlName);
            }
            else if (TlNum.Equals(0))
            {
                sb.Append("(TW").Append(TlNumstr).Append(" - ").Append(TlName);
            }
            else
            {
                // Assembly data come from the shared tool list, not from the constructor's tool;
                // assembly 2 or 3 adds /AsgndTlID after the number.
                Tool tlasgndid = TWformObject.Instance.tool[TlNum - 1];
                if (tlasgndid.TlHdAsmby == 2 || tlasgndid.TlHdAsmby == 3)
                {
                    sb.Append("(TW").Append(TlNumstr).Append("/").Append(tlasgndid.AsgndTlID).Append(" - ").Append(TlName);
                }
                else
                {
                    sb.Append("(TW").Append(TlNumstr).Append(" - ").Append(TlName);
                }
            }

            if (TlNumstr == 30000.ToString())
            {
                sb.Append(": Pocket T").Append(tool.Description);
            }
            else
            {
                sb.Append(": Pocket T").Append(Hn);
            }
            sb.Append(", H").Append(Hn).AppendLine(")");
        }

        // sb is the return StringBuilder
        private void AddOffsetText(StringBuilder sb, decimal MachOffset, int OffsetType)
        {
            // pocketNo is from status 
            int pocketNo = ParsePocketNum(tool.UseStatus);

            // The OffsetType parameter hides the field, letting Gen007FileText ask for a
            // length-only block whatever the field holds; a value outside the three constants
            // writes no offset line.
            string ToolNum;

            string wearLen = myStaticVar.MyFormat;
            string ZeroStr, CalcWearOfstDiaStr, CalcWearOfstRadStr;

            // SetDataZero sets the starting text; ToolNum then takes the length offset from the
            // database offset constant and the tool length, while ZeroStr stays as set.
            Gen007File.SetDataZero(out ZeroStr, out ToolNum, out CalcWearOfstDiaStr, out CalcWearOfstRadStr);

            decimal CalcWearOfstLen = myFunctionModel.LengthOffsetFn(MachOffset, tool.Length);
            ToolNum = CalcWearOfstLen.ToString(wearLen);

            decimal Diameter = tool.Dia;
            CalcWearOfstDiaStr = Diameter.ToString(wearLen);
            // Radius is half the diameter, computed via float: a diameter of 0.5 gives 0.25.
            CalcWearOfstRadStr = ( (float)tool.Dia/2).ToString(wearLen);

            WriteComments(sb, pocketNo);

            // Tool 30000 sends ZeroStr for both wear values; other tools send WearOS007Len, plus
            // WearOS007Dia with either the diameter or the radius type. OffsetType picks the
            // geometry slot: ZeroStr for length-only, otherwise the diameter or radius string.
            if (TlNum == 30000)
            {
                if (OffsetType == LenOnlyOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, ZeroStr, ZeroStr, ZeroStr, OffsetType);
                }
                else if (OffsetType == LenDiaOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, ZeroStr, CalcWearOfstDiaStr, ZeroStr, OffsetType);
                }
                else if (OffsetType == LenRadOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, ZeroStr, CalcWearOfstRadStr, ZeroStr, OffsetType);
                }
            }
            else
            {
                if (OffsetType == LenOnlyOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, tool.WearOS007Len.ToString(wearLen), ZeroStr, ZeroStr, OffsetType);
                }
                else if (OffsetType == LenDiaOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, tool.WearOS007Len.ToString(wearLen), CalcWearOfstDiaStr, tool.WearOS007Dia.ToString(wearLen), OffsetType);
                }
                else if (OffsetType == LenRadOffset)
                {
                    Gen007File.GenOffsetText(sb, "Sharpen", machine.RmvdTlOffSetZeroOn, machine.Controller, pocketNo.ToString(), ToolNum, tool.WearOS007Len.ToString(wearLen), CalcWearOfstRadStr, tool.WearOS007Dia.ToString(wearLen), OffsetType);
                }
            }
            // The end code is added first so that, for a Fadal 88 controller, the whole text,
            // header and end code included, passes through AddLineNumber and replaces the buffer's
            // contents.
            machine.EndCode(sb);
            if (machine.Controller.Equals("Fadal 88"))
            {
                String FinalFile = Gen007File.AddLineNumber(sb.ToString());
                sb.Remove(0,sb.Length);
                sb.Append(FinalFile);
            }
        }

        /// <summary>
        /// Needs no database: the length offset uses machine.OffsetConst, whereas the O007 program
        /// uses the Offsetconst read from the Machine table, so the two can differ.
        /// </summary>
        public string TlTransInfoFn()
        {
            string ToolNum, TGWLenStr, TGWDiaStr, TGWRadStr;

            Gen007File.SetDataZero(out ToolNum, out TGWLenStr, out TGWDiaStr, out TGWRadStr);

            decimal CalcWearOfstLen = myFunctionModel.LengthOffsetFn(machine.OffsetConst, tool.Length);
            TGWLenStr = CalcWearOfstLen.ToString(myStaticVar.MyFormat);

            decimal _TGWDia = tool.Dia;
            TGWDiaStr = _TGWDia.ToString(myStaticVar.MyFormat);

            float _TGWRad = (float)tool.Dia/2;
            TGWRadStr = _TGWRad.ToString(myStaticVar.MyFormat);

            int pocket = ParsePocketNum(tool.UseStatus);

            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();

            sb.Append("(DATE: ").Append(dt.ToString("F")).AppendLine(")");
            sb.Append("(MACHINE: ").Append(myStaticVar.MachTlTypeChosen).Append(MachNo.ToString()).AppendLine(")");
            sb.AppendLine();

            // Tool 30000 always gets its description block and no pocket number; other tools get
            // the description only when it is not empty.
            if (TlNum == 30000)
            {
                sb.AppendLine("(INSTALL NON-SYSTEM-TOOL INTO POCKET )");
                sb.Append("(NAME: ").Append(tool.TlName).AppendLine(")");

                Gen007File.AddToolDescription(sb, tool.Description);
            }
            else
            {
                sb.Append("(INSTALL TW").Append(TlNum).Append(" INTO POCKET ").Append(pocket).AppendLine(")");
                sb.Append("(NAME: ").Append(tool.TlName).AppendLine(")");
                if (tool.Description != "")
                {
                    Gen007File.AddToolDescription(sb, tool.Description);
                }
            }

            sb.Append("(LENGTH OFFSET: ").Append(TGWLenStr).AppendLine(")");
            sb.Append("(DIAMETER OFFSET: ").Append(TGWDiaStr).AppendLine(")");
            sb.Append("(RADIUS OFFSET: ").Append(TGWRadStr).AppendLine(")");

            sb.Append("(LENGTH WEAR OFFSET: ").Append(tool.WearOS007Len.ToString(myStaticVar.MyFormat)).AppendLine(")");
            sb.Append("(DIAMETER WEAR OFFSET: ").Append(tool.WearOS007Dia.ToString(myStaticVar.MyFormat)).AppendLine(")");

            return sb.ToString();
        }

        /// <summary>
        /// The defaults stay when no row matches CNCID; with several rows, the last one read wins.
        /// </summary>
        private void GetJobNameDB(int MachNo, out string job, out string progName, out decimal MachOffset)
        {
            job = "";
            progName = "";
            MachOffset = 0;

            using (SqlConnection SQLTITconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmnd = SQLTITconn.CreateCommand();

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [ActiveFolder],[JobProgram],[Offsetconst] FROM [dbo].[")
                    .Append("Machine").Append("] WHERE [CNCID]= @CNCID");

                cmnd.CommandText = sb.ToString();
                cmnd.Parameters.AddWithValue("@CNCID", Convert.ToString((object)machine.CNCID));

                SQLTITconn.Open();
                using (SqlDataReader reader = cmnd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        job = reader[0].ToString();
                        progName = reader[1].ToString();
                        MachOffset = reader[2].ToDecimal();
                    }
                    reader.Close();
                }
                SQLTITconn.Close();
            }
        }

        /// <summary>
        /// Call after construction and before reading the output strings. With UserOption ON and a
        /// diameter or radius type, both strings are built, and each Gen007Content call queries the
        /// database again and takes its own timestamp.
        /// </summary>
        public void Gen007FileText()
        {
            if (OffsetType == LenOnlyOffset)
            {
                F007Content = Gen007Content(OffsetType);
                return;
            }
            else
            {
                if (UserOption == OFF)
                {
                    if (OffsetType == LenDiaOffset || OffsetType == LenRadOffset)
                    {
                        F007Content = Gen007Content(OffsetType);
                        return;
                    }
                }
                else // if (useroption == ON)
                {
                    F007Content = Gen007Content(LenOnlyOffset);
                    if (OffsetType == LenDiaOffset || OffsetType == LenRadOffset)
                    {
                        F007LenDROffset = Gen007Content(OffsetType);
                    }
                }
            }

        }

        /// <summary>
        /// Job and program join the title only when the database returned non-empty text.
        /// </summary>
        private string Gen007Content(int OffsetType)
        {
            StringBuilder sb = new StringBuilder();
            DateTime dt = DateTime.Now;

            string job, progName;
            decimal MachOffset;

            GetJobNameDB(MachNo, out job, out progName, out MachOffset);

            machine.HeadCode(sb);
            sb.Append("O007(TOOL OFFSET DATA FOR MACHINE: ").Append(myStaticVar.MachTlTypeChosen).Append(MachNo);
            if (job != "")
            {
                sb.Append(" , JOB: ").Append(job);
            }
            if (progName != "")
            {
                sb.Append(", PROGRAM: ").Append(progName);
            }
            sb.AppendLine(")");
            sb.AppendLine("(YOU MUST RUN THIS FILE TO UPDATE OFFSETS)");
            sb.Append("(DATE: ").Append(dt.ToString("F")).AppendLine(")");

            sb.AppendLine();
            sb.AppendLine();
            sb.Append("(TOOL POCKET & OFFSET INFORMATION FOR MACHINE ").Append(myStaticVar.MachTlTypeChosen).Append(MachNo).AppendLine(" :)");

            AddOffsetText(sb, MachOffset, OffsetType);

            return sb.ToString();
        }
    }
}
