/*
 * Turns hand-entered tool removals and installs, given as pocket/tool pairs, into the text of an
 * O007 CNC setup program and a readable tool change report. The constructor stores the lists,
 * sorts every pair by pocket into the hidden grid mydGV, and splits pockets into remove-only,
 * install-only and both; the last group is kept in dgv1. It then reads the offset settings from
 * the database and derives OffsetType. Gen007FileText or UnloadAllTl007File calls
 * File007SpindleTrans, which writes one tool change block per pocket, or File007NotSpindleTrans,
 * which writes only the report and offset lines. Both build offsets through AddOffsetText,
 * GetHString and GenOffsetText, and number Fadal 88 lines with AddLineNumber. Tool number 30000
 * marks a non-system tool looked up by pocket, 0 marks an empty pocket, and any other number
 * indexes TWformObject.Instance.tool at number minus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    /// <summary>
    /// An instance is built for one set of lists, and the sorting and splitting done in the
    /// constructor are never redone. Later edits to the lists do not reach the grids or the split
    /// lists, although header counts read the lists live.
    /// </summary>
    class Gen007File
    {
        /// <summary>
        /// Main program text, set by Gen007FileText. It stays empty until then, and it keeps its
        /// old value when Gen007FileText takes a branch that writes nothing.
        /// </summary>
        public string F007Content = string.Empty;
        /// <summary>
        /// Second program text, written only when offsets are kept outside the machine and
        /// UserOption is ON. It is generated with the nonzero OffsetType, while F007Content in that
        /// case uses OffsetType 0.
        /// </summary>
        public string F007LenDROffset = string.Empty;

        /// <summary>
        /// Supplies the controller name, the tool change position, the OffsetInMachine, TlWait and
        /// TableMove flags, and the head, safety and end code.
        /// </summary>
        Machine machine;
        /// <summary>
        /// Install pairs (HandAdd) and removal pairs (HandRmv). Both are held by reference, so the
        /// counts in the headers reflect the lists at generation time.
        /// </summary>
        List<PocketToolPair> HandAddPcktTlPList;
        List<PocketToolPair> HandRmvPcktTlPList;

        /// <summary>
        /// Non-system tool records for installs (NSTList) and for removals (NSTListRmv), matched to
        /// a row by pocket number Pn; the first match wins.
        /// </summary>
        List<NonSysTool> NSTList;
        List<NonSysTool> NSTListRmv;
        /// <summary>
        /// Single scratch pair, filled field by field before each Add to a list, each Contains
        /// check and each deferred install.
        /// </summary>
        PocketToolPair ptp = new PocketToolPair();
        /// <summary>
        /// Filled by TradSetupSortPocketNo: RmvOnlyPnList takes removals whose pocket has no
        /// install, and InsOnlyPnList takes installs whose pocket has no removal.
        /// </summary>
        List<PocketToolPair> RmvOnlyPnList = new List<PocketToolPair>();
        List<PocketToolPair> InsOnlyPnList = new List<PocketToolPair>();

        /// <summary>
        /// Hidden grid used only as a sortable table. Each row holds the pocket (column 0),
        /// "Removed" or "Installed" (column 1) and the tool number (column 2) for every pair in
        /// both hand lists, sorted by pocket. TlTransInfoFn and File007NotSpindleTrans read it.
        /// </summary>
        DataGridView mydGV;
        DataGridViewTextBoxColumn PocketNo;
        DataGridViewTextBoxColumn RmvIns;
        DataGridViewTextBoxColumn TlNo;

        /// <summary>
        /// Same layout as mydGV, but it holds only pairs whose pocket appears in both the remove
        /// list and the install list. File007SpindleTrans walks it.
        /// </summary>
        DataGridView dgv1;
        DataGridViewTextBoxColumn PocketNo1;
        DataGridViewTextBoxColumn RmvIns1;
        DataGridViewTextBoxColumn TlNo1;

        /// <summary>
        /// Copied once from machine.OffsetConst and fed to LengthOffsetFn for every length offset
        /// this instance writes.
        /// </summary>
        decimal MachOffset;

        /// <summary>
        /// Filled by SQLFunctions.GetOffsetType. UserOption decides in Gen007FileText whether one
        /// program or two are made, while DiaRadUploading and RadOffsetSel feed SendOffsetType.
        /// </summary>
        int UserOption;
        int DiaRadUploading;
        int RadOffsetSel;   //0--Diameter, 1--Radius

        /// <summary>
        /// Derived in SendOffsetType and only ever 0, 1 or 2: 0 when DiaRadUploading is OFF, 2 when
        /// RadOffsetSel is ON, otherwise 1.
        /// </summary>
        int OffsetType;
        /// <summary>
        /// Compared against the integer settings read from the database and against OffsetType.
        /// </summary>
        const int OFF = 0, ON = 1;

        #region Read Setting from Database Function
        /// <summary>
        /// Stores the machine and the four lists, then prepares all the derived state that later
        /// generator calls read. Nothing here writes program text.
        /// </summary>
        public Gen007File(Machine machine,
            List<PocketToolPair> HandAddPcktTlPList,
            List<PocketToolPair> HandRmvPcktTlPList,
            List<NonSysTool> NSTList,
            List<NonSysTool> NSTListRmv)
        {
            this.machine = machine;
            this.HandAddPcktTlPList = HandAddPcktTlPList;
            this.HandRmvPcktTlPList = HandRmvPcktTlPList;
            // Read only once, so later changes to machine.OffsetConst do not reach the offsets
            // written by this instance.
            MachOffset = machine.OffsetConst;
            this.NSTList = NSTList;
            this.NSTListRmv = NSTListRmv;

            // This class never shows the grid or adds it to a form; it serves only to sort pairs
            // by pocket through DataGridView.Sort.
            mydGV = new DataGridView();
            
            PocketNo = new DataGridViewTextBoxColumn();
            RmvIns = new DataGridViewTextBoxColumn();
            TlNo = new DataGridViewTextBoxColumn();

            mydGV.AllowUserToAddRows = false;
            mydGV.AllowUserToDeleteRows = false;
            mydGV.AllowUserToResizeColumns = false;
            mydGV.AllowUserToResizeRows = false;
            mydGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            mydGV.ColumnHeadersVisible = false;
            // The column order fixes the indexes used everywhere below: 0 is the pocket, 1 the
            // action text and 2 the tool number.
            mydGV.Columns.AddRange(new DataGridViewColumn[] { PocketNo, RmvIns, TlNo });
            mydGV.EditMode = DataGridViewEditMode.EditProgrammatically;
            mydGV.Location = new Point(291, 2);
            mydGV.Name = "mydGV";
            mydGV.ReadOnly = true;
            mydGV.RowHeadersVisible = false;
            mydGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            mydGV.ScrollBars = ScrollBars.None;
            mydGV.Size = new Size(344, 150);
            mydGV.TabIndex = 23;
            mydGV.Visible = false;

            // Second sorting table with the same columns. It is kept apart so the full list in
            // mydGV and the both-lists subset in dgv1 are sorted independently.
            dgv1 = new DataGridView();
            PocketNo1 = new DataGridViewTextBoxColumn();
            RmvIns1 = new DataGridViewTextBoxColumn();
            TlNo1 = new DataGridViewTextBoxColumn();

            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = false;
            dgv1.AllowUserToResizeColumns = false;
            dgv1.AllowUserToResizeRows = false;
            dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv1.ColumnHeadersVisible = false;
            dgv1.Columns.AddRange(new DataGridViewColumn[] { PocketNo1, RmvIns1, TlNo1 });
            dgv1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgv1.Location = new Point(291, 2);
            dgv1.Name = "dgv1";
            dgv1.ReadOnly = true;
            dgv1.RowHeadersVisible = false;
            dgv1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv1.ScrollBars = ScrollBars.None;
            dgv1.Size = new Size(344, 150);
            dgv1.TabIndex = 24;
            dgv1.Visible = false;            

            // Both fill methods write into the grids built above, so they must run after them.
            // Their order between each other does not matter, because each clears its own grid
            // first.
            SortPocketNo();
            TradSetupSortPocketNo(); 

            // Fills RadOffsetSel, UserOption and DiaRadUploading through out parameters.
            SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);
            // Must follow the database read, because it derives OffsetType from the three values
            // just filled.
            SendOffsetType();
        }

        /// <summary>
        /// Maps the three settings to OffsetType. Both UserOption branches assign the same values,
        /// so the result rests only on DiaRadUploading and RadOffsetSel. For example,
        /// DiaRadUploading 1 with RadOffsetSel 1 gives 2, with RadOffsetSel 0 it gives 1, and
        /// DiaRadUploading 0 gives 0 whatever the others are.
        /// </summary>
        private void SendOffsetType()
        {
            if (DiaRadUploading == OFF)
            {
                OffsetType = OFF;
            }
            else
            {
                if (UserOption == ON)
                {
                    // Any RadOffsetSel other than ON, not only 0, lands in the else branch and
                    // gives 1.
                    if (RadOffsetSel == ON)
                    {
                        OffsetType = 2;

                    }
                    else
                    {
                        OffsetType = 1;
                    }
                }
                else
                {
                    if (RadOffsetSel == ON)
                    {
                        OffsetType = 2;

                    }
                    else
                    {
                        OffsetType = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tool change report as parenthesised comment lines: a header, a remove section
        /// and an install section. Rows come from mydGV, so entries within each section appear in
        /// pocket order, while the counts come from the lists. Install entries also list the
        /// length, diameter, radius and wear offsets; removal entries list none.
        /// File007NotSpindleTrans embeds this text with no date and no job name.
        /// </summary>
        public string TlTransInfoFn(bool showDate, string jobName)
        {
            string ZeroStr, LenOffsetV, DiaOffsetV, RadOffsetV;
            string TOOL = " TOOL:";
            string TOOLS = " TOOLS:";
            // All four offset strings start as the formatted zero from SetDataZero.
            SetDataZero(out ZeroStr, out LenOffsetV, out DiaOffsetV, out RadOffsetV);
            
            DateTime dt = DateTime.Now;
            int i;

            StringBuilder sb = new StringBuilder();

            // The machine label is MachTlTypeChosen followed directly by MachNo, with no
            // separator.
            sb.Append("(TOOL CHANGE INFORMATION FOR MACHINE ").Append(myStaticVar.MachTlTypeChosen).Append(machine.MachNo.ToString()).AppendLine(": )");

            // Only an empty job name suppresses this line; File007NotSpindleTrans passes
            // string.Empty.
            if (jobName != string.Empty)
            {
                sb.Append("(JOB FILE NAME: ").Append(jobName).AppendLine(")");
            }

            if (showDate)
            {
                // "F" is the full date and long time pattern of the current culture.
                sb.Append("(DATE: ").Append(dt.ToString("F")).AppendLine(")");
            }

            sb.AppendLine();

            
            sb.AppendLine("(------------------------------------------------------------------------------)");
            // The count line uses the singular label only for exactly one tool. A count of 1 gives
            // "(REMOVE 1 TOOL:)", while 0 or 3 give "(REMOVE 0 TOOLS:)" and "(REMOVE 3 TOOLS:)".
            sb.Append("(REMOVE ").Append(HandRmvPcktTlPList.Count.ToString());
            
            if (HandRmvPcktTlPList.Count == 1)
            {
                sb.Append(TOOL).AppendLine(")");
            }
            else
            {
                sb.Append(TOOLS).AppendLine(")");
            }

            sb.AppendLine("(------------------------------------------------------------------------------)");

            
            // The list count only gates the loop. The entries printed are the grid rows marked
            // "Removed", since mydGV mixes both actions.
            if (HandRmvPcktTlPList.Count > 0)
            {
                for (i = 0; i < mydGV.RowCount; i++)
                {
                    int pn = myConvertor.ToInt32(mydGV[0, i].Value);
                    string action = mydGV[1, i].Value.ToString();
                    int tn = myConvertor.ToInt32(mydGV[2, i].Value);

                    #region removed

                    if (action == "Removed")
                    {
                        // 30000 marks a non-system tool, whose name comes from the removal records
                        // matched by pocket.
                        if (tn == 30000)
                        {
                            sb.AppendLine();
                            sb.Append("(REMOVE NON-SYSTEM-TOOL [");

                            // The first record with this pocket supplies the name. With no match
                            // the brackets stay empty, for example "(REMOVE NON-SYSTEM-TOOL []
                            // FROM T5)".
                            for (int j = 0; j < NSTListRmv.Count; j++)
                            {
                                if (NSTListRmv[j].Pn == pn)
                                {
                                    sb.Append(NSTListRmv[j].Name);
                                    break;
                                }
                            }

                            sb.Append("] FROM T").Append(pn.ToString()).AppendLine(")");
                        }
                        else
                        {
                            // Catalogue tools are stored from index 0, so tool number 12 reads
                            // tool[11].
                            Tool tool = TWformObject.Instance.tool[tn - 1];
                            sb.AppendLine();
                            sb.Append("(REMOVE TW");
                            // Tools on a holder, with or without extension, print as
                            // number/assigned ID; for example, tool 12 with AsgndTlID 3 prints
                            // "TW12/3".
                            if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderNoExtension
                                    || tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension)
                            {
                                sb.Append(tn).Append("/").Append(tool.AsgndTlID);
                            }
                            else
                            {
                                sb.Append(tn);
                            }

                            sb.Append(" FROM T").Append(pn.ToString()).AppendLine(")");

                            // Only non-empty descriptions are written. AddToolDescription splits
                            // them into comment lines of at most 76 characters inside the
                            // brackets.
                            if (tool.Description != "")
                            {
                                AddToolDescription(sb, tool.Description);
                            }
                        }
                    }

                    #endregion
                }
            }

            sb.AppendLine();
            sb.AppendLine("(------------------------------------------------------------------------------)");
            // Same singular/plural rule as the remove header, using the install list count.
            sb.Append("(INSTALL ").Append(HandAddPcktTlPList.Count.ToString());

            if (HandAddPcktTlPList.Count == 1)
            {
                sb.Append(TOOL).AppendLine(")");
            }
            else
            {
                sb.Append(TOOLS).AppendLine(")");
            }
            sb.AppendLine("(------------------------------------------------------------------------------)");

            #region installed

            if (HandAddPcktTlPList.Count > 0)
            {
                for (i = 0; i < mydGV.RowCount; i++)
                {
                    int pn = myConvertor.ToInt32(mydGV[0, i].Value);
                    string action = mydGV[1, i].Value.ToString();
                    int tn = myConvertor.ToInt32(mydGV[2, i].Value);

                    if (action == "Installed")
                    {
                        // Offsets for a non-system install come from its NSTList record, and its
                        // wear is always printed as zero.
                        if (tn == 30000)
                        {
                            sb.AppendLine();
                            sb.Append("(INSTALL NON-SYSTEM-TOOL [");

                            for (int j = 0; j < NSTList.Count; j++)
                            {
                                if (NSTList[j].Pn == pn)
                                {
                                    sb.Append(NSTList[j].Name);

                                    // The length offset combines the machine constant with the
                                    // recorded length through LengthOffsetFn, and every value is
                                    // then formatted with MyFormat.
                                    decimal LenOffset = myFunctionModel.LengthOffsetFn(MachOffset, NSTList[j].Len);
                                    
                                    LenOffsetV = LenOffset.ToString(myStaticVar.MyFormat);
                                    decimal Dia = NSTList[j].Dia;
                                    DiaOffsetV = Dia.ToString(myStaticVar.MyFormat);
                                    // The radius is half the diameter, computed as a float; a
                                    // diameter of 0.5 gives 0.25.
                                    float Rad = (float)NSTList[j].Dia / 2;
                                    RadOffsetV = Rad.ToString(myStaticVar.MyFormat);

                                    // Stops at the first record for this pocket.
                                    break;
                                }
                            }

                            sb.Append("] INTO T").Append(pn.ToString()).AppendLine(")");
                            sb.Append("(LENGTH OFFSET: ").Append(LenOffsetV).AppendLine(")");
                            sb.Append("(DIAMETER OFFSET: ").Append(DiaOffsetV).AppendLine(")");
                            sb.Append("(RADIUS OFFSET: ").Append(RadOffsetV).AppendLine(")");
                            sb.Append("(LENGTH WEAR OFFSET: ").Append(ZeroStr).AppendLine(")");
                            sb.Append("(DIA WEAR OFFSET: ").Append(ZeroStr).AppendLine(")");
                        }
                        else
                        {
                            Tool tool = TWformObject.Instance.tool[tn - 1];
                            sb.AppendLine();
                            sb.Append("(INSTALL TW");
                            if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderNoExtension
                                    || tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension)
                            {
                                sb.Append(tn).Append("/").Append(tool.AsgndTlID);
                            }
                            else
                            {
                                sb.Append(tn);
                            }

                            sb.Append(" INTO T").Append(pn.ToString()).AppendLine(")");

                            if (tool.Description != "")
                            {
                                AddToolDescription(sb, tool.Description);
                            }

                            // Catalogue installs use the tool's length, diameter and stored 007
                            // wear values. The label here reads DIAMETER WEAR, where the
                            // non-system entry reads DIA WEAR.
                            decimal LenOffset = myFunctionModel.LengthOffsetFn(MachOffset, tool.Length);
                            LenOffsetV = LenOffset.ToString(myStaticVar.MyFormat);
                            decimal Dia = tool.Dia;
                            DiaOffsetV = Dia.ToString(myStaticVar.MyFormat);
                            RadOffsetV = ((float)tool.Dia / 2).ToString(myStaticVar.MyFormat);
                            sb.Append("(LENGTH OFFSET: ").Append(LenOffsetV).AppendLine(")");
                            sb.Append("(DIAMETER OFFSET: ").Append(DiaOffsetV).AppendLine(")");
                            sb.Append("(RADIUS OFFSET: ").Append(RadOffsetV).AppendLine(")");
                            sb.Append("(LENGTH WEAR OFFSET: ").Append(tool.WearOS007Len.ToString(myStaticVar.MyFormat)).AppendLine(")");
                            sb.Append("(DIAMETER WEAR OFFSET: ").Append(tool.WearOS007Dia.ToString(myStaticVar.MyFormat)).AppendLine(")");
                        }
                    }
                }
            }

            #endregion

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Appends offset values inline after "; " when offsets are kept outside the machine.
        /// Length adds only the length, DiaRad adds the diameter and DiaAndLength adds the radius.
        /// Any other OffsetType, or OffsetInMachine set to true, appends nothing.
        /// </summary>
        private void AddOffsetTTInfo(StringBuilder sb, decimal TlLen, decimal Dia)
        {
            if (!machine.OffsetInMachine)
            {
                string myFormat = myStaticVar.MyFormat;             
                string LenOffsetV = myFunctionModel.LengthOffsetFn(MachOffset, TlLen).ToString(myFormat);
                string DiaOffsetV = Dia.ToString(myFormat);
                string RadOffsetV = ((float)Dia / 2).ToString(myFormat);

                if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.Length)
                    sb.Append("; LENGTH OFFSET: ").Append(LenOffsetV);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaRad)
                    sb.Append("; LENGTH OFFSET: ").Append(LenOffsetV).Append("; DIAMETER: ").Append(DiaOffsetV);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaAndLength)
                    sb.Append("; LENGTH OFFSET: ").Append(LenOffsetV).Append("; RADIUS: ").Append(RadOffsetV);
            }
        }

        /// <summary>
        /// Splits pockets by whether they appear in both hand lists, and every pair outside the two
        /// split lists becomes a row of dgv1. For example, removals {5:T12, 7:T3} and installs
        /// {5:T20, 9:T4} give RmvOnlyPnList pocket 7 and InsOnlyPnList pocket 9. dgv1 then gets
        /// rows 5 Removed 12 and 5 Installed 20.
        /// </summary>
        private void TradSetupSortPocketNo()
        {
            for (int i = 0; i < HandRmvPcktTlPList.Count; i++)
            {
                int pn = HandRmvPcktTlPList[i].pn;
                bool flag = true;

                // Only the pocket number is compared here, not the tool, so a pocket refilled with
                // the same tool still counts as present in both lists.
                for (int j = 0; j < HandAddPcktTlPList.Count; j++)
                {
                    if (pn == HandAddPcktTlPList[j].pn)
                    {
                        flag = false;
                        break;
                    }
                }

                if (flag == true)
                {
                    ptp.pn = pn;
                    ptp.tn = HandRmvPcktTlPList[i].tn;
                    ptp.offsetlocation = HandRmvPcktTlPList[i].offsetlocation;
                    RmvOnlyPnList.Add(ptp);
                }
            }

            for (int i = 0; i < HandAddPcktTlPList.Count; i++)
            {
                int pn = HandAddPcktTlPList[i].pn;
                bool flag = true;

                for (int j = 0; j < HandRmvPcktTlPList.Count; j++)
                {
                    if (pn == HandRmvPcktTlPList[j].pn)
                    {
                        flag = false;
                        break;
                    }
                }

                if (flag == true)
                {
                    ptp.pn = pn;
                    ptp.tn = HandAddPcktTlPList[i].tn;
                    ptp.offsetlocation = HandAddPcktTlPList[i].offsetlocation;
                    InsOnlyPnList.Add(ptp);
                }
            }

            // Clears dgv1 before refilling it.
            dgv1.RowCount = 0;

            for (int i = 0; i < HandRmvPcktTlPList.Count; i++)
            {
                ptp.pn = HandRmvPcktTlPList[i].pn;
                ptp.tn = HandRmvPcktTlPList[i].tn;
                ptp.offsetlocation = HandRmvPcktTlPList[i].offsetlocation;

                // Contains uses PocketToolPair equality against the remove-only entries, so a pair
                // is skipped only when it matches one of them.
                if (!RmvOnlyPnList.Contains(ptp))
                {
                    // Grows the grid by one row and writes into the new last row, at index
                    // RowCount - 1.
                    dgv1.RowCount = dgv1.RowCount + 1;
                    dgv1[0, dgv1.RowCount - 1].Value = (object)ptp.pn;
                    dgv1[1, dgv1.RowCount - 1].Value = (object)"Removed";
                    dgv1[2, dgv1.RowCount - 1].Value = (object)ptp.tn;

                }
            }

            for (int i = 0; i < HandAddPcktTlPList.Count; i++)
            {
                ptp.pn = HandAddPcktTlPList[i].pn;
                ptp.tn = HandAddPcktTlPList[i].tn;
                ptp.offsetlocation = HandAddPcktTlPList[i].offsetlocation;

                if (!InsOnlyPnList.Contains(ptp))
                {
                    dgv1.RowCount = dgv1.RowCount + 1;
                    dgv1[0, dgv1.RowCount - 1].Value = (object)ptp.pn;
                    dgv1[1, dgv1.RowCount - 1].Value = (object)"Installed";
                    dgv1[2, dgv1.RowCount - 1].Value = (object)ptp.tn;
                }
            }

            // The sort keys only on pocket, so the relative order of a pocket's Removed and
            // Installed rows is not fixed. File007SpindleTrans checks column 1 to tell them apart.
            dgv1.Sort(dgv1.Columns[0], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Fills mydGV with all removals first and all installs after them, then sorts by pocket.
        /// With 2 removals and 3 installs, the removals take rows 0 and 1 and the installs take
        /// rows 2 to 4 before sorting.
        /// </summary>
        private void SortPocketNo()
        {
            mydGV.RowCount = 0;

            int i;
            for (i = 0; i < HandRmvPcktTlPList.Count; i++)
            {
                mydGV.RowCount = mydGV.RowCount + 1;
                mydGV[0, i].Value = (object)HandRmvPcktTlPList[i].pn;
                mydGV[1, i].Value = (object)"Removed";
                mydGV[2, i].Value = (object)HandRmvPcktTlPList[i].tn;
            }

            // Offset for the install rows: install j is written to row j plus the removal count.
            int RmvOnlyTl = HandRmvPcktTlPList.Count;

            for (int j = 0; j < HandAddPcktTlPList.Count; j++)
            {
                mydGV.RowCount = mydGV.RowCount + 1;
                mydGV[0, j + RmvOnlyTl].Value = (object)HandAddPcktTlPList[j].pn;
                mydGV[1, j + RmvOnlyTl].Value = (object)"Installed";
                mydGV[2, j + RmvOnlyTl].Value = (object)HandAddPcktTlPList[j].tn;
            }

            // After this sort, a pocket that is both emptied and refilled has two adjacent rows,
            // which both generators read as one replace step.
            mydGV.Sort(mydGV.Columns[0], ListSortDirection.Ascending);
        }   

        #region Gen 007 File Function

        /// <summary>
        /// Puts the zero value formatted with MyFormat into all four outputs. It is the starting
        /// value for offsets and the wear value sent for non-system tools and empty pockets.
        /// </summary>
        public static void SetDataZero(out string ZeroStr, out string LenOffsetV, out string DiaOffsetV, out string RadOffsetV)
        {
            string myFormat = myStaticVar.MyFormat;
            decimal Zero = (decimal)0;
            ZeroStr = Zero.ToString(myFormat);
            LenOffsetV = ZeroStr;
            DiaOffsetV = ZeroStr;
            RadOffsetV = ZeroStr;
        }

        /// <summary>
        /// True only for a non-system tool (30000) whose NSTList record for this pocket has an
        /// OffsetLocation whose text differs from the pocket text, for example pocket "5" with
        /// OffsetLocation 25. Any other tool, or no matching record, gives false. The test compares
        /// strings, so the pocket text must be a plain integer like those pn.ToString() produces.
        /// </summary>
        private bool ChkNSTOffsetLocNotEqPn(string pn, int tn)
        {
            if (tn == 30000)
            {    
                for (int i = 0; i < NSTList.Count; i++)
                {
                    if (NSTList[i].Pn == myConvertor.ToInt32(pn))
                    {
                        int OffsetLoc = NSTList[i].OffsetLocation;
                        if (OffsetLoc.ToString() != pn)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Chooses the H register number written in the comment and in the G10 lines. Removals
        /// always use the pocket. An installed non-system tool uses its NSTList OffsetLocation, or
        /// the pocket when no record matches. A catalogue tool uses its own OffsetLocation only in
        /// a holder with extension, when that location is positive and the action is not a removal.
        /// For example, tool 12 with OffsetLocation 40 gives "40" going into pocket 5 and "5"
        /// coming out.
        /// </summary>
        private string GetHString(string pn, int tn, string Action)
        {
            if (tn == 30000)
            {
                if (Action != "Removed")
                {
                    for (int i = 0; i < NSTList.Count; i++)
                    {
                        if (NSTList[i].Pn == myConvertor.ToInt32(pn))
                        {
                            int OffsetLoc = NSTList[i].OffsetLocation;
                            return OffsetLoc.ToString();
                        }
                    }

                    return pn;
                }
                else
                {
                    return pn;
                }
            }
            else
            {
                // An empty pocket is handled before the tool table is indexed, since 0 would read
                // tool[-1].
                if (tn == 0)
                {
                    return pn;
                }

                Tool tool = TWformObject.Instance.tool[tn - 1];

                // A holder without extension keeps the pocket as its H register, even when
                // OffsetLocation is set.
                if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension
                    && tool.OffsetLocation > 0
                    && Action != "Removed")
                {
                    return tool.OffsetLocation.ToString();
                }
                else
                {
                    return pn;
                }
            }
        }

        /// <summary>
        /// Writes one offset line as prefix, register number, a space, the R word and the value.
        /// For example, "G90 G10 L10 P" with "5", "R0+" and "1.25" gives "G90 G10 L10 P5 R0+1.25".
        /// </summary>
        public static void AddG10Text(StringBuilder sb, string G10Str, string pn, string RorR0, string Offset)
        {
            sb.Append(G10Str).Append(pn).Append(" " + RorR0).AppendLine(Offset);
        }

        /// <summary>
        /// Writes the G10 offset lines for one register. The Fadal 88 branch and the fallback
        /// branch write only for Installed, Sharpen, RmvAndIns, or Removed when setRmvdTlOffsetZero
        /// is true. The CMA and CMB branches write whatever the action. For any OffsetType other
        /// than Length, the CMA and CMB lines carry DiaOffset, which callers fill with either a
        /// diameter or a radius.
        /// </summary>
        public static void GenOffsetText(StringBuilder sb, string action, bool setRmvdTlOffsetZero, string controller, string pn, string LenOffset, string LenWear, string DiaOffset, string DiaWear, int OffsetType)
        {
            if (controller == "Fadal 88")
            {
                // Base offsets use the G90 (absolute) prefix and wear values use the G91
                // (incremental) prefix. L10 lines carry the length values and L12 lines the
                // diameter values.
                string G10L10P = "G90 G10 L10 P";
                string G10L10Pinc = "G91 G10 L10 P";
                string G10L12P = "G90 G10 L12 P";
                string G10L12Pinc = "G91 G10 L12 P";

                // Non-negative values get an explicit plus after R0, while negative values keep
                // their own minus sign: 0.5 becomes "R0+0.5" and -0.5 becomes "R0-0.5".
                string R0POS = "R0+";
                string R0NEG = "R0";

                if (action == "Installed" || action == "Sharpen"
                    || (action == "Removed" && setRmvdTlOffsetZero == true)
                    || action == "RmvAndIns")
                {
                    // Each value is parsed back from its formatted string only to test its sign;
                    // the line itself uses the original text.
                    decimal value = myConvertor.ToDecimal(LenOffset);

                    if (value >= (decimal)0)
                    {
                        AddG10Text(sb, G10L10P, pn, R0POS, LenOffset);
                    }
                    else
                    {
                        AddG10Text(sb, G10L10P, pn, R0NEG, LenOffset);
                    }

                    value = myConvertor.ToDecimal(LenWear);

                    if (value >= (decimal)0)
                    {
                        AddG10Text(sb, G10L10Pinc, pn, R0POS, LenWear);
                    }
                    else
                    {
                        AddG10Text(sb, G10L10Pinc, pn, R0NEG, LenWear);
                    }

                    value = myConvertor.ToDecimal(DiaOffset);

                    if (value >= (decimal)0)
                    {
                        AddG10Text(sb, G10L12P, pn, R0POS, DiaOffset);
                    }
                    else
                    {
                        AddG10Text(sb, G10L12P, pn, R0NEG, DiaOffset);
                    }

                    value = myConvertor.ToDecimal(DiaWear);
                    if (value >= (decimal)0)
                    {
                        AddG10Text(sb, G10L12Pinc, pn, R0POS, DiaWear);
                    }
                    else
                    {
                        AddG10Text(sb, G10L12Pinc, pn, R0NEG, DiaWear);
                    }

                }
            }
            else
            {
                // The memory type and the L1/L11 choice both come from the controller name. An
                // answer of "L01" selects an L1 wear line, and anything else selects L11.
                string ctrlMemory = myFunctionModel.GetCtrlMemoryType(controller);
                string l1type = myFunctionModel.GetL1orL11(controller);
                string G90G10L1P, G90G10L10P, G90G10L11P, G90G10L12P, G90G10L13P;

                G90G10L1P = "G90 G10 L1 P";
                G90G10L10P = "G90 G10 L10 P";
                G90G10L11P = "G90 G10 L11 P";
                G90G10L12P = "G90 G10 L12 P";
                G90G10L13P = "G90 G10 L13 P";

                string scriptType;

                if (l1type == "L01")
                {
                    scriptType = G90G10L1P;
                }
                else
                {
                    scriptType = G90G10L11P;
                }

                string R = "R";
                // CMA writes a single line through the L1/L11 prefix: the length offset for a
                // Length OffsetType, otherwise DiaOffset.
                if (ctrlMemory == "CMA")
                {
                    if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.Length)
                    {    
                        AddG10Text(sb, scriptType, pn, R, LenOffset);
                    }
                    else
                    {   
                        AddG10Text(sb, scriptType, pn, R, DiaOffset);
                    }
                }
                else if (ctrlMemory == "CMB")
                {
                    // CMB writes two lines per register: an L10 base value, then the matching wear
                    // value through the L1/L11 prefix.
                    if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.Length)
                    {    
                        AddG10Text(sb, G90G10L10P, pn, R, LenOffset);
                    }
                    else
                    {   
                        AddG10Text(sb, G90G10L10P, pn, R, DiaOffset);
                    }

                    if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.Length)
                    {   
                        AddG10Text(sb, scriptType, pn, R, LenWear);
                    }
                    else
                    {    
                        AddG10Text(sb, scriptType, pn, R, DiaWear);
                    }
                }
                else
                {

                    // Any other memory type writes four lines with no sign handling: length at
                    // L10, length wear through L1/L11, diameter at L12 and diameter wear at L13.
                    if (action == "Installed" || action == "Sharpen"
                        || (action == "Removed" && setRmvdTlOffsetZero == true)
                        || action == "RmvAndIns")
                    {
                        myConvertor.ToDecimal(LenOffset);
                        AddG10Text(sb, G90G10L10P, pn, R, LenOffset);   
                        myConvertor.ToDecimal(LenWear);
                        AddG10Text(sb, scriptType, pn, R, LenWear);
                        myConvertor.ToDecimal(DiaOffset);
                        AddG10Text(sb, G90G10L12P, pn, R, DiaOffset);
                        myConvertor.ToDecimal(DiaWear);
                        AddG10Text(sb, G90G10L13P, pn, R, DiaWear);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one pocket's operator comment, the tool description and an optional cycle-start
        /// prompt, then its G10 offset lines. Offsets are looked up only when the action is not
        /// Removed, so a removal sends zero base offsets; GenOffsetText decides whether those lines
        /// reach the output. A true spindleOn adds "(PRESS CYCLE START)" after the comment.
        /// </summary>
        private void AddOffsetText(StringBuilder sb, string pn, int tn, string Action, int OffsetType, bool spindleOn)
        {
            string ZeroStr, LenOffset, DiaOffset, RadOffset;
            string tn_Str, tName;
            string myFormat = myStaticVar.MyFormat;
            SetDataZero(out ZeroStr, out LenOffset, out DiaOffset, out RadOffset);

            // For removals the base length, diameter and radius keep the formatted zero from
            // SetDataZero.
            if (Action != "Removed")
            {
                // A non-system tool with no NSTList record for this pocket also keeps zeros.
                if (tn == 30000)
                {
                    for (int i = 0; i < NSTList.Count; i++)
                    {
                        if (NSTList[i].Pn == myConvertor.ToInt32(pn))
                        {
                            decimal lenOffsetV = myFunctionModel.LengthOffsetFn(MachOffset, NSTList[i].Len);
                            LenOffset = lenOffsetV.ToString(myFormat);
                            decimal Dia=NSTList[i].Dia;
                            DiaOffset = (Dia).ToString(myFormat);
                            float Rad=((float)NSTList[i].Dia / 2);
                            RadOffset = Rad.ToString(myFormat);
                            break;
                        }
                    }
                }
                else if (tn != 0)
                {
                    decimal lenOffsetV = myFunctionModel.LengthOffsetFn(MachOffset, TWformObject.Instance.tool[tn - 1].Length);
                    LenOffset = lenOffsetV.ToString(myFormat);
                    decimal Dia=TWformObject.Instance.tool[tn - 1].Dia;
                    DiaOffset = Dia.ToString(myFormat);
                    float Rad=(float)TWformObject.Instance.tool[tn - 1].Dia/2;
                    RadOffset = Rad.ToString(myFormat);
                }
            }

            // An empty pocket prints as "(TWT000 - POCKET EMPTY: ...)", because "T000" follows the
            // TW prefix.
            if (tn.Equals(0))
            {
                tn_Str = "T000";
                tName = "POCKET EMPTY";
            }
            else
            {
                if (tn == 30000)
                {
                    if (Action == "Removed")
                    {
                        // The name starts empty, so an unmatched non-system pocket prints "(NST -
                        // : REMOVED FROM T5; OFFSET H5)".
                        tName = "";

                        for (int i = 0; i < NSTListRmv.Count; i++)
                        {
                            if (NSTListRmv[i].Pn == myConvertor.ToInt32(pn))
                            {
                                tName = NSTListRmv[i].Name;
                                break;
                            }
                        }
                    }
                    else
                    {
                        tName = "";

                        for (int i = 0; i < NSTList.Count; i++)
                        {
                            if (NSTList[i].Pn == myConvertor.ToInt32(pn))
                            {
                                tName = NSTList[i].Name;
                                break;
                            }
                        }

                    }
                }
                else
                {
                    tName = TWformObject.Instance.tool[tn - 1].TlName;
                }

                tn_Str = tn.ToString();
            }

            // Compares the tool text to "30000", which only a non-system tool produces.
            if (tn_Str == 30000.ToString())
            {
                sb.Append("(NST - ").Append(tName);
            }
            else
            {
                sb.Append("(TW");
                if (tn > 0)
                {
                    Tool tool = TWformObject.Instance.tool[tn - 1];
                    if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderNoExtension
                                || tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension)
                        sb.Append(tn_Str).Append("/").Append(tool.AsgndTlID);
                    else
                        sb.Append(tn_Str);
                }
                else
                {
                    sb.Append(tn_Str);
                }
                sb.Append(" - ").Append(tName);
            }

            if (Action == "Removed")
            {
                sb.Append(": REMOVED FROM T");
            }
            else
            {
                sb.Append(": INSERT INTO T");
            }

            // The H number can differ from the pocket; for example, an extension-holder tool with
            // OffsetLocation 40 put into pocket 5 prints "INSERT INTO T5; OFFSET H40".
            sb.Append(pn).Append("; OFFSET H").Append(GetHString(pn, tn, Action)).AppendLine(")");
            
            // Descriptions are added for catalogue tools only; AddToolDescription writes nothing
            // for an empty string.
            if (tn != 30000 && tn != 0)
            {
                Tool tool = TWformObject.Instance.tool[tn - 1];
                AddToolDescription(sb, tool.Description);
            }        
            
            // Only the spindle program passes true; File007NotSpindleTrans passes false, so its
            // entries carry no prompt.
            if (spindleOn)
            {
                sb.AppendLine("(PRESS CYCLE START)");
            }

            // During a replace, a non-system tool whose offset register differs from its pocket
            // first gets the pocket's own register written with zeros. The call below then writes
            // the real values to the register GetHString picks.
            if (ChkNSTOffsetLocNotEqPn(pn, tn) && Action == "RmvAndIns")
            {
                string val = ZeroStr;
                GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, pn, val, val, val, val, OffsetType);
            }

            // Non-system tools and empty pockets always get zero wear. Catalogue tools send their
            // stored wear values, except that a length-only type zeroes diameter.
            if (tn == 30000 || tn == 0)
            {
                // The diameter slot carries zero for Length, the diameter for DiaRad and the
                // radius for DiaAndLength. An OffsetType equal to none of the three writes no
                // offset lines here.
                if(OffsetType==(int) TypeInputToUploadFormControl.TypeInputToUpload.Length)
                GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, ZeroStr, ZeroStr, ZeroStr, OffsetType);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaRad)
                    GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, ZeroStr, DiaOffset, ZeroStr, OffsetType);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaAndLength)
                    GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, ZeroStr, RadOffset, ZeroStr, OffsetType);
            }
            else
            {
                // Reached only for tool numbers other than 0 and 30000, which index the catalogue
                // at tn - 1.
                Tool tool_ = TWformObject.Instance.tool[tn - 1];
                if(OffsetType==(int) TypeInputToUploadFormControl.TypeInputToUpload.Length)
                GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, tool_.WearOS007Len.ToString(myFormat), ZeroStr, ZeroStr, OffsetType);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaRad)
                    GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, tool_.WearOS007Len.ToString(myFormat), DiaOffset, tool_.WearOS007Dia.ToString(myFormat), OffsetType);
                else if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaAndLength)
                    GenOffsetText(sb, Action, machine.RmvdTlOffSetZeroOn, machine.Controller, GetHString(pn, tn, Action), LenOffset, tool_.WearOS007Len.ToString(myFormat), RadOffset, tool_.WearOS007Dia.ToString(myFormat), OffsetType);
            }
        }

        /// <summary>
        /// Writes a description as comment lines. It splits on CRLF or LF, drops empty lines and
        /// wraps each remaining line at 76 characters. For example, "A\r\n\r\nB" yields the two
        /// lines "(A)" and "(B)".
        /// </summary>
        public static void AddToolDescription(StringBuilder sb, string des)
        {
            int max = 76;

            string input = des;
            // handle Unix "\n" in addition to Windows "\r\n"
            string[] sep = new String[] { "\r\n", "\n" };
            // CRLF is listed first, so a Windows line break is consumed as one separator instead
            // of leaving a stray CR.
            string[] lines = input.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                ReplaceBracketAndSeparateLongLine(sb, lines[i], max);
            }
        }

        /// <summary>
        /// Swaps parentheses for square brackets, so the text stays inside its own comment, then
        /// cuts it into 76-character pieces. Each full piece is written as "(piece-)" and the
        /// remainder as "(rest)". A 170-character line gives two 76-character lines ending in "-)"
        /// and one 18-character line.
        /// </summary>
        private static string ReplaceBracketAndSeparateLongLine(StringBuilder sb, string des, int max)
        {
            //The system can not accept "(" and ")" in Description
            if (des.Contains("("))
            {
                des = des.Replace('(', '[');
            }

            if (des.Contains(")"))
            {
                des = des.Replace(')', ']');
            }

            while (des.Length > max)
            {
                string strSub = des.Substring(0, max);
                sb.Append("(").Append(strSub).Append("-)").AppendLine();
                des = des.Substring(max);
            }

            // A line of exactly 76 or 152 characters leaves an empty remainder, so no extra empty
            // comment is written.
            if (des != "")
            {
                sb.Append("(").Append(des).AppendLine(")");
            }

            return des;
        }

        /// <summary>
        /// When tool wait is on, pre-selects a pocket by inserting "T&lt;pn&gt;" (for Fadal 88,
        /// "T-&lt;pn&gt;") before the first "G00" already in the buffer. Callers pass unsafeBuffer
        /// while it still holds the previous pocket's block, so the T word lands between that
        /// block's M6 line and its move. For example, "T5 M6", "G00 G53 ..." with pn 7 becomes "T5
        /// M6", "T7", "G00 G53 ...". An empty buffer, or one with no G00, is left unchanged.
        /// </summary>
        private void AddWaitTl(StringBuilder sb, int pn)
        {
            if (machine.TlWait && sb.ToString().Contains("G00"))
            {
                string strWaitTl;

                if (machine.Controller == "Fadal 88")
                {
                    // The inserted text ends in a bare LF, unlike the AppendLine lines around it;
                    // AddLineNumber splits on both.
                    strWaitTl = "T-" + pn + "\n";
                }
                else
                {
                    strWaitTl = "T" + pn + "\n";
                }
                
                int index = sb.ToString().IndexOf("G00");
                sb.Insert(index, strWaitTl);
            }
        }

        /// <summary>
        /// Operator comment for taking a tool out of the spindle. A non-system tool is not named,
        /// and a catalogue tool prints as its number or as number/assigned ID.
        /// </summary>
        private void RemoveTlText(StringBuilder sb, int tn)
        {
            if (tn == 30000)
            {
                sb.AppendLine("(REMOVE NON-SYSTEM-TOOL FROM SPINDLE)");
            }
            else
            {
                sb.Append("(REMOVE TW");
                Tool tool = TWformObject.Instance.tool[tn - 1];
                if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderNoExtension
                                || tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension)
                {
                    
                    sb.Append(tn).Append("/").Append(tool.AsgndTlID);
                }
                else
                {
                    sb.Append(tn);
                }
                sb.AppendLine(" FROM SPINDLE)");
            }
        }

        /// <summary>
        /// Operator comment for putting a tool into the spindle, using the same naming rule as
        /// RemoveTlText.
        /// </summary>
        private void InstallTlText(StringBuilder sb, int tn)
        {
            if (tn == 30000)
            {
                sb.AppendLine("(INSERT NON-SYSTEM-TOOL INTO THE SPINDLE)");
            }
            else
            {
                sb.Append("(INSERT TW");
                Tool tool = TWformObject.Instance.tool[tn - 1];
                if (tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderNoExtension
                                || tool.TlHdAsmby == (int)HeadAndInsert.HeadAssemblyCheck.WithHolderExtension)
                {
                    
                    sb.Append(tn).Append("/").Append(tool.AsgndTlID);
                }
                else
                {
                    sb.Append(tn);
                }
                sb.AppendLine(" INTO THE SPINDLE)");
            }
        }

        /// <summary>
        /// Closes the spindle procedure by sending the head home. Fadal 88 uses G53 Z0 then E0 H0,
        /// adding X0 Y0 when the table does not move. Other controllers use G28 G91 Z0. and add
        /// separate X0. and Y0. lines in that same case.
        /// </summary>
        private void ResetSpindleToZero(StringBuilder sb)
        {
            if (machine.Controller.Equals("Fadal 88"))
            {
                if (machine.TableMove)
                {
                    sb.AppendLine("G53 Z0");
                    sb.AppendLine("E0 H0");
                }
                else
                {
                    sb.AppendLine("G53 Z0");
                    sb.AppendLine("X0 Y0 E0 H0");
                }
            }
            else
            {
                if (machine.TableMove)
                {
                    sb.AppendLine("G28 G91 Z0.");
                }
                else
                {
                    sb.AppendLine("G28 G91 Z0.");
                    sb.AppendLine("X0.");
                    sb.AppendLine("Y0.");
                }
            }
        }

        /// <summary>
        /// Rapid move in machine coordinates (G53) to the tool change position taken from machine
        /// X, Y and Z. When the table moves instead, only Z is commanded; otherwise each axis after
        /// X goes on its own line.
        /// </summary>
        private void G00G53G90Code(StringBuilder sb)
        {
            string myFormat = myStaticVar.MyFormat;
            if (machine.TableMove)
            {
                sb.Append("G00 G53 G90 Z").AppendLine(machine.Z.ToString(myFormat));
            }
            else
            {
                sb.Append("G00 G53 G90 X").AppendLine(machine.X.ToString(myFormat));
                sb.Append("Y").AppendLine(machine.Y.ToString(myFormat));
                sb.Append("Z").AppendLine(machine.Z.ToString(myFormat));

            }
        }

        /// <summary>
        /// Builds the full tool change program that drives the spindle to each pocket. Each pocket
        /// becomes a block of "T&lt;pn&gt; M6", a move to the change position, M0 and an operator
        /// comment. Offsets follow when they are kept outside the machine. Pockets run in three
        /// phases: removals with no refill, pockets in dgv1 that are both emptied and refilled, and
        /// installs into pockets with no removal. Installs in the second phase whose tool is not
        /// yet free are deferred to the end of that phase.
        /// </summary>
        private string File007SpindleTrans(int OffsetType, string wkOffset)
        {
            // Set by any phase that has rows. With none, the program only says "(NO TOOL CHANGED)"
            // and skips the return to zero.
            bool anyTlChanged = false;
            
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();

            machine.HeadCode(sb);
            
            // The O007 line comes right after the head code; AddLineNumber handles "%" lines
            // differently only once a line starting with O has been seen.
            sb.AppendLine("O007").Append("(DATE: ").Append(dt.ToString("F")).AppendLine(")");
            sb.AppendLine("(THIS IS YOUR TOOL WALL SETUP FILE)");
            sb.AppendLine("(-------------------------------------------------)");
            sb.Append("(CONTROLLER TYPE: ").Append(machine.Controller).AppendLine(")");
            sb.Append("(MACHINE NAME: ").Append(machine.Name).AppendLine(")");
            sb.AppendLine("(-------------------------------------------------)");
            // These counts read the hand lists directly, so they cover pockets from all three
            // phases.
            sb.Append("(TOTAL NUMBER OF TOOLS TO BE REMOVED FROM MACHINE: ").Append(HandRmvPcktTlPList.Count.ToString()).AppendLine(")");
            sb.Append("(TOTAL NUMBER OF TOOLS TO BE INSTALLED INTO MACHINE: ").Append(HandAddPcktTlPList.Count.ToString()).AppendLine(")");
            sb.AppendLine("(-------------------------------------------------)");
            
            if (machine.TableMove)
            {
                sb.AppendLine("(==>WARNING: MOVE TABLE AS REQUIRED TO ENSURE)");
                sb.AppendLine("(FIXTURES INSTALLED ON TABLE WILL NOT INTERFERE)");
                sb.AppendLine("(WITH TOOL CHANGE. FAILURE TO DO SO CAN RESULT)");
                sb.AppendLine("(IN MACHINE DAMAGE AND PERSONAL INJURY.)");
            }
            else
            {
                sb.AppendLine("(==>WARNING: ENSURE VALUES SET IN \"007 OFFSET UPLOAD\")");
                sb.AppendLine("(PAGE WILL NOT CAUSE TOOL CHANGE MOVEMENTS TO INTERFERE)");
                sb.AppendLine("(WITH FIXTURES INSTALLED ON TABLE.FAILURE TO DO SO)");
                sb.AppendLine("(CAN RESULT IN MACHINE DAMAGE AND PERSONAL INJURY.)");             
            }         
            
            sb.AppendLine("(-------------------------------------------------)");

            // Work offset text, when given, is inserted as it stands before the safety and homing
            // code.
            if (wkOffset != string.Empty)
            {
                sb.AppendLine(wkOffset);
            }

            machine.SafetyCodeLine(sb);
            machine.ReturnMachineZero(sb);

            // Tool numbers that are free to be installed now. These are tools taken out earlier
            // that are wanted in another pocket, and tools that appear in no removal. An install
            // waits until its tool is listed, and writing an install's offsets removes one entry.
            List<int> arListTn = new List<int>();
            // Holds the latest pocket block one step behind the output, so AddWaitTl can still
            // insert the next pocket's T word into it. Each new block first flushes the held one
            // into sb.
            StringBuilder unsafeBuffer = new StringBuilder();
            
            #region Remove pocket more than add pocket
            // Phase one: pockets that are only emptied.
            if (RmvOnlyPnList.Count > 0)
            {                
                anyTlChanged = true;
                for (int i = 0; i < RmvOnlyPnList.Count; i++)
                {
                    int tn = RmvOnlyPnList[i].tn;
                    int pn = RmvOnlyPnList[i].pn;
                    StringBuilder sb2 = new StringBuilder();
                    
                    sb2.Append("T");
                    sb2.Append(pn);
                    sb2.AppendLine(" M6");

                    G00G53G90Code(sb2);
                    
                    // M0 stops the program so the operator can act on the comment that follows the
                    // move.
                    sb2.AppendLine("M0");

                    // The held block is still the previous pocket's, so this pocket is
                    // pre-selected inside it before it is flushed below.
                    AddWaitTl(unsafeBuffer, pn);

                    
                    RemoveTlText(sb2, tn);

                    // A removed tool that is wanted in some install pocket becomes free; the
                    // Contains test keeps it from being listed twice in this phase.
                    for (int j = 0; j < HandAddPcktTlPList.Count; j++)
                    {
                        if (HandAddPcktTlPList[j].tn == tn && !arListTn.Contains(tn))
                        {
                            arListTn.Add(tn);
                            break;
                        }
                    }

                    // Both branches buffer the block. Only the first adds removal offsets, with
                    // the cycle-start prompt.
                    if (!machine.OffsetInMachine)
                    {
 
                        AddOffsetText(sb2, pn.ToString(), tn, "Removed", OffsetType, true);

                        if (unsafeBuffer.ToString() != "")
                        {
                            sb.Append(unsafeBuffer.ToString());
                            unsafeBuffer.Remove(0, unsafeBuffer.Length);
                        }

                        unsafeBuffer.Append(sb2);
                    }
                    else
                    {
                        if (unsafeBuffer.ToString() != "")
                        {
                            sb.Append(unsafeBuffer.ToString());
                            unsafeBuffer.Remove(0, unsafeBuffer.Length);
                        }

                        unsafeBuffer.Append(sb2);
                    }

                }
            }

            #endregion

            #region add pocket more than remove pocket

            // Phase two: pockets in dgv1, each both emptied and refilled.
            if (dgv1.RowCount > 0)
            {
                anyTlChanged = true;
                List<PocketToolPair> tlInsertButPktRemove = new List<PocketToolPair>();

                // Tools to install that leave no pocket come from outside the machine, so they are
                // free from the start.
                for (int i = 0; i < HandAddPcktTlPList.Count; i++)
                {
                    int tn = HandAddPcktTlPList[i].tn;
                    bool flag = false;

                    for (int j = 0; j < HandRmvPcktTlPList.Count; j++)
                    {
                        if (HandRmvPcktTlPList[j].tn == tn)
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag && !arListTn.Contains(tn))
                    {
                        arListTn.Add(tn);
                    }

                }

                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    int pn = myConvertor.ToInt32(dgv1[0, i].Value);
                    StringBuilder sb2 = new StringBuilder();
                    sb2.Append("T");
                    sb2.Append(pn);
                    sb2.AppendLine(" M6");
                    string action;

                    // The action comes from the next row. If it has the same pocket, the two rows
                    // form one replace step (RmvAndIns) and the next row is skipped at the end of
                    // the pass; otherwise column 1 decides. The last row can only be a single
                    // action.
                    if (i < dgv1.RowCount - 1)
                    {
                        int j = i + 1;
                        if (pn.ToString() != dgv1[0, j].Value.ToString())
                        {
                            if (dgv1[1, i].Value.ToString() == "Removed")
                            {
                                action = "Removed";
                            }
                            else
                            {
                                action = "Installed";
                            }
                        }
                        else
                        {
                            action = "RmvAndIns";
                        }
                    }
                    else
                    {
                        if (dgv1[1, i].Value.ToString() == "Removed")
                        {
                            action = "Removed";
                        }
                        else
                        {
                            action = "Installed";
                        }
                    }

                    G00G53G90Code(sb2);
                    sb2.AppendLine("M0");

                    if (action == "Removed")
                    {
                        int tn = myConvertor.ToInt32(dgv1[2, i].Value);

                        AddWaitTl(unsafeBuffer, pn);

                        RemoveTlText(sb2, tn);
                        
                        // Once out of its pocket, the tool is free for any later install that
                        // wants it.
                        for (int j = 0; j < HandAddPcktTlPList.Count; j++)
                        {
                            if (HandAddPcktTlPList[j].tn == tn)
                            {
                                arListTn.Add(tn);
                                break;
                            }
                        }
                    }

                    if (action =="Installed")
                    {
                        int tn = myConvertor.ToInt32(dgv1[2, i].Value);

                        // A free tool is installed now. Otherwise the pair goes to
                        // tlInsertButPktRemove and is installed after all dgv1 rows, once every
                        // removal in this phase has happened.
                        if (arListTn.Contains(tn))
                        {
                            AddWaitTl(unsafeBuffer, pn);

                            InstallTlText(sb2, tn);
                        }
                        else
                        {
                            ptp.pn = pn;
                            ptp.tn = tn;
                            // Deferred pairs record an offset location: GetHString's answer for a
                            // non-system tool, and the catalogue OffsetLocation otherwise.
                            ptp.offsetlocation = tn == 30000 ? myConvertor.ToInt32(GetHString(pn.ToString(), tn, "Installed")) : TWformObject.Instance.tool[tn - 1].OffsetLocation;
                            tlInsertButPktRemove.Add(ptp);
                        }
                    }

                    if (action == "RmvAndIns")
                    {
                        int rmvTn, instTn;

                        // Column 1 shows which of the two rows is the removal, since the pocket
                        // sort does not fix their order.
                        if (dgv1[1, i].Value.ToString() == "Removed")
                        {
                            rmvTn = myConvertor.ToInt32(dgv1[2, i].Value);
                            instTn = myConvertor.ToInt32(dgv1[2, i + 1].Value);
                        }
                        else
                        {
                            instTn = myConvertor.ToInt32(dgv1[2, i].Value);
                            rmvTn = myConvertor.ToInt32(dgv1[2, i + 1].Value);
                        }                        

                        AddWaitTl(unsafeBuffer, pn);

                        RemoveTlText(sb2, rmvTn);
                        
                        for (int j = 0; j < HandAddPcktTlPList.Count; j++)
                        {
                            if (HandAddPcktTlPList[j].tn == rmvTn)
                            {
                                arListTn.Add(rmvTn);
                                break;
                            }
                        }

                        // The removed tool was marked free just above, so a pocket whose old and
                        // new tool are the same installs it at once.
                        if (arListTn.Contains(instTn))
                        {
                            InstallTlText(sb2, instTn);
                        }
                        else
                        {
                            ptp.pn = pn;
                            ptp.tn = instTn;
                            ptp.offsetlocation = instTn == 30000 ? myConvertor.ToInt32(GetHString(pn.ToString(), instTn, "Installed")) : TWformObject.Instance.tool[instTn - 1].OffsetLocation;
                            tlInsertButPktRemove.Add(ptp);
                        }
                    }


                    if (!machine.OffsetInMachine)
                    {
                        if (action == "Removed")
                        {
                            int tn = myConvertor.ToInt32(dgv1[2, i].Value);

                            AddOffsetText(sb2, pn.ToString(), tn, action, OffsetType, true);
                           
                           
                            if (unsafeBuffer.ToString() != "")
                            {
                                sb.Append(unsafeBuffer.ToString());
                                unsafeBuffer.Remove(0, unsafeBuffer.Length);
                            }

                            unsafeBuffer.Append(sb2);
                        }
                        else if (action == "Installed")
                        {
                            int tn = myConvertor.ToInt32(dgv1[2, i].Value);

                            // If the tool is not free, this block is not buffered; the deferred
                            // loop writes that install as a new block later.
                            if (arListTn.Contains(tn))
                            {
                               
                                AddOffsetText(sb2, pn.ToString(), tn, action, OffsetType, true);                               
                                
                                // Removes one occurrence, marking the tool as placed.
                                arListTn.Remove(tn);


                                if (unsafeBuffer.ToString() != "")
                                {
                                    sb.Append(unsafeBuffer.ToString());
                                    unsafeBuffer.Remove(0, unsafeBuffer.Length);
                                }

                                unsafeBuffer.Append(sb2);
                            }
                        }
                        else if (action == "RmvAndIns")
                        {
                            int rmvTn, instTn;

                            if (dgv1[1, i].Value.ToString() == "Removed")
                            {
                                rmvTn = myConvertor.ToInt32(dgv1[2, i].Value);
                                instTn = myConvertor.ToInt32(dgv1[2, i + 1].Value);
                            }
                            else
                            {
                                instTn = myConvertor.ToInt32(dgv1[2, i].Value);
                                rmvTn = myConvertor.ToInt32(dgv1[2, i + 1].Value);
                            }

                            // A replace whose new tool is free writes that tool's offsets under
                            // RmvAndIns. Otherwise it writes the removal offsets of the old tool,
                            // and the deferred install sends the new tool's offsets later.
                            if (arListTn.Contains(instTn))
                            {
                                AddOffsetText(sb2, pn.ToString(), instTn, action, OffsetType, true);
                                arListTn.Remove(instTn);
                            }
                            else
                            {
                                AddOffsetText(sb2, pn.ToString(), rmvTn, "Removed", OffsetType, true);
                            }

                            if (unsafeBuffer.ToString() != "")
                            {
                                sb.Append(unsafeBuffer.ToString());
                                unsafeBuffer.Remove(0, unsafeBuffer.Length);
                            }

                            unsafeBuffer.Append(sb2);
                        }
                    }
                    else
                    {
                        if (unsafeBuffer.ToString() != "")
                        {
                            sb.Append(unsafeBuffer.ToString());
                            unsafeBuffer.Remove(0, unsafeBuffer.Length);
                        }

                        unsafeBuffer.Append(sb2);
                    }

                    // Skips the partner row already consumed by this replace step.
                    if (action == "RmvAndIns")
                    {
                        i++;
                    }
                }

                // Deferred installs are written straight to sb after flushing the held block, so
                // AddWaitTl cannot edit them later. With tool wait on, the next deferred pocket is
                // pre-selected right after M6 instead.
                if (tlInsertButPktRemove.Count > 0)
                {
                    for (int i = 0; i < tlInsertButPktRemove.Count; i++)
                    {
                        PocketToolPair temp = tlInsertButPktRemove[i];
                        int tn = temp.tn;
                        int pn = temp.pn;
                        string nextPn = "";

                        AddWaitTl(unsafeBuffer, pn);
                        sb.Append(unsafeBuffer.ToString());
                        unsafeBuffer.Remove(0, unsafeBuffer.Length);

                        if (i < tlInsertButPktRemove.Count - 1)
                        {
                            int j = i + 1;
                            PocketToolPair temp2 = tlInsertButPktRemove[j];
                            nextPn = temp2.pn.ToString();
                        }

                        sb.Append("T").Append(pn).AppendLine(" M6");
                        // Written only when another deferred pocket follows, so the last one has
                        // no pre-selection.
                        if (machine.TlWait && nextPn != "")
                        {
                            sb.Append("T").AppendLine(nextPn);
                        }

                        G00G53G90Code(sb);
                        sb.AppendLine("M0");
                        InstallTlText(sb, tn);
                        // Deferred installs always add their offsets with the Installed action.
                        AddOffsetText(sb, pn.ToString(), tn, "Installed", OffsetType, true);
                        
                    }
                }
            }

            #endregion

            #region Add pocket more than remove pocket but tool remove from spindle

            // Phase three: pockets that are only filled. Each tool is installed without the
            // free-tool check used in phase two.
            if (InsOnlyPnList.Count > 0)
            {                
                anyTlChanged = true;
                for (int i = 0; i < InsOnlyPnList.Count; i++)
                { 
                    int tn = InsOnlyPnList[i].tn;
                    int pn = InsOnlyPnList[i].pn;
                    StringBuilder sb2 = new StringBuilder();
                    

                    sb2.Append("T");
                    sb2.Append(pn);
                    sb2.AppendLine(" M6");

                    G00G53G90Code(sb2);

                    sb2.AppendLine("M0");
                    
                    // Pre-selects this pocket in the held block, as in phase one.
                    AddWaitTl(unsafeBuffer, pn);
                    
                    InstallTlText(sb2, tn);

                    if (!machine.OffsetInMachine)
                    {
                        
                        AddOffsetText(sb2, pn.ToString(), tn, "Installed", OffsetType,true);

                        if (unsafeBuffer.ToString() != "")
                        {
                            sb.Append(unsafeBuffer.ToString());
                            unsafeBuffer.Remove(0, unsafeBuffer.Length);
                        }

                        unsafeBuffer.Append(sb2);
                    }
                    else
                    {
                        if (unsafeBuffer.ToString() != "")
                        {
                            sb.Append(unsafeBuffer.ToString());
                            unsafeBuffer.Remove(0, unsafeBuffer.Length);
                        }

                        unsafeBuffer.Append(sb2);
                    }
                }
            }

            #endregion

            // Flushes the last held block before the return to zero.
            if (anyTlChanged)
            {
                if (unsafeBuffer.ToString() != "")
                {
                    sb.Append(unsafeBuffer.ToString());
                    unsafeBuffer.Remove(0, unsafeBuffer.Length);
                }

                ResetSpindleToZero(sb);
            }
            else
            {
                sb.AppendLine("(NO TOOL CHANGED)");
            }

            sb.AppendLine("(END OF SETUP PROGRAM)");

            machine.EndCode(sb);

            string MessageContent;

            // Only Fadal 88 output gets N line numbers.
            if (machine.Controller.Equals("Fadal 88"))
            {
                MessageContent = AddLineNumber(sb.ToString());
            }
            else
            {
                MessageContent = sb.ToString();
            }
                        
            return MessageContent;
        }

        /// <summary>
        /// Trims every non-empty line and prefixes it with N and its position among the non-empty
        /// lines. After the first line starting with O, lines containing "%" are copied without a
        /// number but still use one up. For example, "%", "O007", "(X)", "%" give "N1 %", "N2
        /// O007", "N3 (X)", "%". Empty lines, such as the blank lines in the report, are dropped.
        /// </summary>
        public static string AddLineNumber(string code)
        {
            StringBuilder sb = new StringBuilder();

            string input = code;
            // handle Unix "\n" in addition to Windows "\r\n"
            string[] sep = new String[] { "\r\n", "\n" };
            string[] lines = input.Split(sep, StringSplitOptions.RemoveEmptyEntries);

            bool beginAddLineNumber = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string tmp = lines[i].Trim();
                if (tmp.StartsWith("O"))
                {
                    beginAddLineNumber = true;
                }

                if (beginAddLineNumber && tmp.Contains("%"))
                {
                    sb.AppendLine(tmp);
                }
                else
                {
                    int lineNumber = i + 1;
                    sb.Append("N").Append(lineNumber).Append(" ");
                    sb.AppendLine(tmp);
                }                
            }

            return sb.ToString();
            
        }

        /// <summary>
        /// Builds the program for when the spindle is not moved: a header, an optional work offset
        /// and the report from TlTransInfoFn. When offsets are kept outside the machine, one
        /// AddOffsetText entry per pocket from mydGV follows, with no cycle-start prompt. This
        /// method writes no M6, move or M0 lines itself.
        /// </summary>
        private string File007NotSpindleTrans(int OffsetType, string wkOffset)
        {
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();

            machine.HeadCode(sb);
            sb.AppendLine("O007(SETUP INFORMATION AND TOOL OFFSET DATA)");
            sb.AppendLine("(YOU MUST RUN THIS FILE TO INSTALL OFFSETS)");
            sb.Append("(DATE: ").Append(dt.ToString("F")).AppendLine(")");

            if (wkOffset != string.Empty)
            {
                sb.AppendLine(wkOffset);
            }

            string content = TlTransInfoFn(false, string.Empty);
            sb.Append(content);

            if (!machine.OffsetInMachine)
            {
                sb.Append("(TOOL POCKET & OFFSET INFORMATION FOR MACHINE ").Append(myStaticVar.MachTlTypeChosen).Append(machine.MachNo).AppendLine(" :)");

                if (mydGV.RowCount > 0)
                {
                    for (int i = 0; i < mydGV.RowCount; i++)
                    {
                        string action;
                        int tn;

						// Same neighbour test as the spindle program: two adjacent rows with the
						// same pocket form one RmvAndIns entry.
						if (i < mydGV.RowCount - 1)
                        {
                            int j = i + 1;
                            if (mydGV[0, i].Value.ToString() != mydGV[0, j].Value.ToString())
                            {
                                if (mydGV[1, i].Value.ToString() == "Removed")
                                {
                                    action = "Removed";
                                }
                                else
                                {
                                    action = "Installed";
                                }
                            }
                            else//same pocket, replace tool
                            {
                                action = "RmvAndIns";
                            }
                        }
                        else
                        {
                            if (mydGV[1, i].Value.ToString() == "Removed")
                            {
                                action = "Removed";
                            }
                            else
                            {
                                action = "Installed";
                            }
                        }
                        // For a replace, the tool passed is the one from the pair's Installed row.
                        // For example, rows 5 Removed 12 and 5 Installed 20 give tool 20.
                        if(action!="RmvAndIns")
                        {
                            tn=myConvertor.ToInt32(mydGV[2, i].Value);
                        }
                        else
                        {
                            if(mydGV[1,i].Value.ToString() == "Removed")
                            {
                                tn = myConvertor.ToInt32(mydGV[2, i+1].Value);
                                
                            }
                            else
                            {
                                tn = myConvertor.ToInt32(mydGV[2, i].Value);
                            }
                        }                    

                        // The pocket is passed as the grid cell's text, which
                        // ChkNSTOffsetLocNotEqPn and GetHString compare and parse.
                        AddOffsetText(sb, mydGV[0, i].Value.ToString(), tn, action, OffsetType, false);

                        if (action == "RmvAndIns")
                        {
                            // Skips the partner row already covered by this replace entry.
                            i++;
                        }
                    }
                }
            }

            machine.EndCode(sb);

            string MessageContent;

            if (machine.Controller.Equals("Fadal 88"))
            {
                MessageContent = AddLineNumber(sb.ToString());
            }
            else
            {
                MessageContent = sb.ToString();
            }

            return MessageContent;
        }

        #endregion

        #region External Call Function (first use Gen007FileText() to create file, then user can use UnloadAllTl007File())
        /// <summary>
        /// Fills F007Content, and in one case F007LenDROffset, picking the spindle or non-spindle
        /// generator from SpindleOn. The machine parameter decides the OffsetInMachine branch,
        /// while the generators read the constructor's machine. Offsets kept in the machine pass
        /// -1, and OffsetType 0 passes 0. With UserOption OFF, only a DiaRad or DiaAndLength
        /// OffsetType produces text; otherwise F007Content is left as it was. With UserOption ON,
        /// F007Content is made with 0 and F007LenDROffset with OffsetType.
        /// </summary>
        public void Gen007FileText(Machine machine, bool SpindleOn, string wkOffset)
        {
            if (!machine.OffsetInMachine)
            {
                if (OffsetType == OFF)
                {
                    if (SpindleOn == true)
                    {
                        F007Content = File007SpindleTrans(OFF, wkOffset);

                    }
                    else
                    {
                        F007Content = File007NotSpindleTrans(OFF, wkOffset);
                    }
                }
                else
                {
                    if (UserOption == OFF)
                    {
                        if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaRad
                            || OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaAndLength)
                        {
                            if (SpindleOn)
                            {
                                F007Content = File007SpindleTrans(OffsetType, wkOffset);

                            }
                            else
                            {
                                F007Content = File007NotSpindleTrans(OffsetType, wkOffset);
                            }
                        }
                    }
                    else
                    {
                        if (SpindleOn)
                        {
                            F007Content = File007SpindleTrans(OFF,wkOffset);

                        }
                        else
                        {
                            F007Content = File007NotSpindleTrans(OFF,wkOffset);
                        }

                        // Reached only with OffsetType 1 or 2, since SendOffsetType sets no other
                        // nonzero value, so this test always passes here.
                        if (OffsetType == ON || OffsetType == 2)
                        {
                            if (SpindleOn)
                            {
                                F007LenDROffset = File007SpindleTrans(OffsetType, wkOffset);

                            }
                            else
                            {
                                F007LenDROffset = File007NotSpindleTrans(OffsetType, wkOffset);
                            }
                        }
                    }
                }
            }//in machine
            else
            {
                if (SpindleOn)
                {
                    F007Content = File007SpindleTrans(-1, wkOffset);
                }
                else
                {
                    F007Content = File007NotSpindleTrans(-1, wkOffset);
                }
            }
        }

        /// <summary>
        /// Makes the same choices as the overload above, with no work offset text.
        /// </summary>
        public void Gen007FileText(Machine machine, bool SpindleOn)
        {
            if (!machine.OffsetInMachine)
            {
                if (OffsetType == OFF)
                {
                    if (SpindleOn == true)
                    {
                        F007Content = File007SpindleTrans(OFF, string.Empty);

                    }
                    else
                    {
                        F007Content = File007NotSpindleTrans(OFF, string.Empty);
                    }
                }
                else
                {
                    if (UserOption == OFF)
                    {
                        if (OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaRad
                            || OffsetType == (int)TypeInputToUploadFormControl.TypeInputToUpload.DiaAndLength)
                        {
                            if (SpindleOn)
                            {
                                F007Content = File007SpindleTrans(OffsetType, string.Empty);

                            }
                            else
                            {
                                F007Content = File007NotSpindleTrans(OffsetType, string.Empty);
                            }
                        }
                    }
                    else
                    {
                        if (SpindleOn)
                        {
                            F007Content = File007SpindleTrans(OFF, string.Empty);

                        }
                        else
                        {
                            F007Content = File007NotSpindleTrans(OFF, string.Empty);
                        }

                        if (OffsetType == ON || OffsetType == 2)
                        {
                            if (SpindleOn)
                            {
                                F007LenDROffset = File007SpindleTrans(OffsetType, string.Empty);

                            }
                            else
                            {
                                F007LenDROffset = File007NotSpindleTrans(OffsetType, string.Empty);
                            }
                        }
                    }
                }
            }//in machine
            else
            {
                if (SpindleOn)
                {
                    F007Content = File007SpindleTrans(-1 ,string.Empty);
                }
                else
                {
                    F007Content = File007NotSpindleTrans(-1, string.Empty);
                }
            }
        }

        /// <summary>
        /// Returns the program instead of storing it. It is generated with OffsetType 1 when
        /// offsets are kept outside the machine and -1 otherwise, from the same lists and grids
        /// Gen007FileText reads.
        /// </summary>
        public string UnloadAllTl007File(Machine machine, bool SpindleOn)
        {
            if (!machine.OffsetInMachine)
            {
                if (SpindleOn)
                {
                    return File007SpindleTrans(1, string.Empty);
                }
                else
                {
                    return File007NotSpindleTrans(1, string.Empty);
                }
            }
            else
            {
                if (SpindleOn)
                {
                    return File007SpindleTrans(-1 ,string.Empty);
                }
                else
                {
                    return File007NotSpindleTrans(-1 ,string.Empty);
                }
            }
        }
        #endregion
    }
}
