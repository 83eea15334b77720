/*
 * Turns the rows of the hole grid dgv1 into machine G-code text appended to the shared gcode
 * builder. It also clamps spot-face opening diameters into per-tool ranges that depend on the
 * selected material. GenHeadCodeHaas writes the program header and a center-drill pass over every
 * row. GenCBGcodes collects counterbore rows, groups them by diameter and then by depth, and hands
 * the groups to SetCBToolsAndGenCBcodes. That method picks tools: exact-size diameters are cut at
 * once with a single drill cycle, and the rest go into per-tool lists. GenGcodeCounterBore then
 * writes those lists as a roughing pass followed by a finishing pass, each hole calling an M97
 * subroutine.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        #region Get Spot Face OD based on Hole Dia
        /// <summary>
        /// Returns dia when it lies in the closed range 1.250 to 1.500, and 1.500 otherwise; the
        /// incoming diaOpen is overwritten on both paths and never read. A value below the range is
        /// also replaced by the cap: 1.3 gives 1.3, while 1.6 and 1.0 both give 1.500.
        /// </summary>
        private decimal SetOpenDia_1500(decimal dia, decimal diaOpen)
        {
            if (dia >= 1.250M && dia <= 1.500M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 1.500M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Same clamp with the range 1.00 to 1.312: 1.1 stays 1.1, while 0.9 or 1.4 becomes 1.312;
        /// the diaOpen argument is ignored.
        /// </summary>
        private decimal SetOpenDia_1312(decimal dia, decimal diaOpen)
        {
            if (dia >= 1.00M && dia <= 1.312M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 1.312M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Same clamp with the range 1.00 to 1.250; any dia outside it, above or below, returns the
        /// 1.250 cap.
        /// </summary>
        private decimal SetOpenDia_1250(decimal dia, decimal diaOpen)
        {
            if (dia >= 1.00M && dia <= 1.250M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 1.250M;
            }
            return diaOpen;
        }

        /// <summary>
        /// The lower bound depends on whether the second material entry is selected; that entry
        /// must exist, or Items[1] throws. With it selected, 0.77 falls below 0.781 and returns
        /// 1.00; with any other material, 0.77 is inside 0.75 to 1.00 and is returned unchanged.
        /// </summary>
        private decimal SetOpenDia_1000(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.781 - 1.000)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.781M && dia <= 1.00M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 1.00M;
                }
            }
            //for the B01
            else if (dia >= 0.75M && dia <= 1.00M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 1.00M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.875. With the second material entry, the lower bound is
        /// 0.718; otherwise it is 0.688. For example, 0.70 is kept for the other materials but
        /// becomes 0.875 for the second entry.
        /// </summary>
        private decimal SetOpenDia_875(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.718 - 0.875),
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.718M && dia <= 0.875M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.875M;
                }
            }
            //for the B01: (0.688 - 0.875),
            else if (dia >= 0.688M && dia <= 0.875M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.875M;
            }
            return diaOpen;

        }
        /// <summary>
        /// Material-dependent clamp to 0.844, with lower bound 0.688 for the second material entry
        /// and 0.625 otherwise; dia above 0.844 always returns 0.844.
        /// </summary>
        private decimal SetOpenDia_844(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.688 - 0.844),
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.688M && dia <= 0.844M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.844M;
                }
            }
            //for the B01: (0.625 - 0.844),
            else if (dia >= 0.625M && dia <= 0.844M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.844M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.750, with lower bound 0.531 for the second material entry
        /// and 0.50 otherwise; 0.52 is kept only when another material is selected.
        /// </summary>
        private decimal SetOpenDia_750(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.531 - 0.750)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.531M && dia <= 0.750M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.750M;
                }
            }
            //for the B01: (0.50 - 0.750)
            else if (dia >= 0.50M && dia <= 0.750M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.750M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.688, with lower bound 0.500 for the second material entry
        /// and 0.437 otherwise; a dia below the lower bound returns the 0.688 cap, not the bound.
        /// </summary>
        private decimal SetOpenDia_688(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.500 - 0.688)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.50M && dia <= 0.688M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.688M;
                }
            }
            //for the B01: (0.437 - 0.688)
            else if (dia >= 0.437M && dia <= 0.688M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.688M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.625, with lower bound 0.500 for the second material entry
        /// and 0.437 otherwise.
        /// </summary>
        private decimal SetOpenDia_625(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.500 - 0.625)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.50M && dia <= 0.625M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.625M;
                }
            }
            //for the B01: (0.437 - 0.625)
            else if (dia >= 0.437M && dia <= 0.625M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.625M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.594, with lower bound 0.437 for the second material entry
        /// and 0.375 otherwise.
        /// </summary>
        private decimal SetOpenDia_594(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.437 - 0.594)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.437M && dia <= 0.594M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.594M;
                }
            }
            //for the B01: (0.375 - 0.594)
            else if (dia >= 0.375M && dia <= 0.594M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.594M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Material-dependent clamp to 0.562, with lower bound 0.437 for the second material entry
        /// and 0.375 otherwise; 0.40 is kept for other materials and becomes 0.562 for the second
        /// entry.
        /// </summary>
        private decimal SetOpenDia_562(decimal dia, decimal diaOpen)
        {
            //for the AXIS: (0.437 - 0.562)
            if (materialCombox.Text == materialCombox.Items[1].ToString())
            {
                if (dia >= 0.437M && dia <= 0.562M)
                {
                    diaOpen = dia;
                }
                else
                {
                    diaOpen = 0.562M;
                }
            }
            //for the B01: (0.375 - 0.562)
            else if (dia >= 0.375M && dia <= 0.562M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.562M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Clamp with no material check: dia from 0.25 to 0.469 is returned, and anything else
        /// returns 0.469.
        /// </summary>
        private decimal SetOpenDia_469(decimal dia, decimal diaOpen)
        {
            if (dia >= 0.25M && dia <= 0.469M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.469M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Clamp with no material check: dia from 0.25 to 0.437 is returned, and anything else
        /// returns 0.437.
        /// </summary>
        private decimal SetOpenDia_437(decimal dia, decimal diaOpen)
        {
            if (dia >= 0.25M && dia <= 0.437M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.437M;
            }
            return diaOpen;

        }
        /// <summary>
        /// Clamp with no material check: dia from 0.25 to 0.406 is returned, and anything else
        /// returns 0.406.
        /// </summary>
        private decimal SetOpenDia_406(decimal dia, decimal diaOpen)
        {
            if (dia >= 0.25M && dia <= 0.406M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.406M;
            }
            return diaOpen;
        }
        /// <summary>
        /// Clamp with no material check: dia from 0.25 to 0.375 is returned, and anything else
        /// returns 0.375; for example 0.2 gives 0.375.
        /// </summary>
        private decimal SetOpenDia_375(decimal dia, decimal diaOpen)
        {
            if (dia >= 0.25M && dia <= 0.375M)
            {
                diaOpen = dia;
            }
            else
            {
                diaOpen = 0.375M;
            }
            return diaOpen;
        }

        /// <summary>
        /// Reads column 8 of grid row i and raises it to at least minLS; larger values pass
        /// through. For example, a cell of 0.2 with minLS 0.5 returns 0.5, and 0.8 returns 0.8. The
        /// row index must be valid for dgv1.
        /// </summary>
        private decimal GetLS(int i, decimal minLS)
        {
            decimal ls = myConvertor.ToDecimal(dgv1[8, i].Value);

            if (ls < minLS)
            {
                ls = minLS;
            }

            return ls;
        }

        #endregion


        #region Drilling Holes Common SubRoutines

        /// <summary>
        /// Adds one point to drillHoleList, keeping one entry per diameter. If an entry with this
        /// diameter exists, the point is appended to its point list; otherwise a new entry holding
        /// only this point is added. The loop does not stop at the first match, so a diameter that
        /// was somehow listed twice would receive the point in each entry.
        /// </summary>
        private static void InsertDrillTl(List<DrillingHoleDiaXYZ> drillHoleList, decimal dia, decimal X, decimal Y, decimal Z)
        {
            DrillingHoleDiaXYZ dt;
            dt.Dia = dia;  //Insert diameter

            XYZ xyz;  //Insert Z
            xyz.X = X;
            xyz.Y = Y;
            xyz.Z = Z;

            dt.xyzList = new List<XYZ>();
            bool addNewDia = false;

            for (int j = 0; j < drillHoleList.Count; j++)
            {
                if (drillHoleList[j].Dia == dia)
                {
                    addNewDia = true;
                    // The indexer returns a copy of the struct, but xyzList is a List reference,
                    // so Add changes the list stored in drillHoleList.
                    drillHoleList[j].xyzList.Add(xyz);
                }
            }
            // The flag is true only when an existing entry took the point, so a new diameter entry
            // is created only on a miss.
            if (!addNewDia)
            {
                dt.xyzList.Add(xyz);
                drillHoleList.Add(dt);
            }
        }

        #endregion

        #region CounterBore



        /// <summary>
        /// Scans every grid row except the last and keeps only rows that ask for a counterbore. It
        /// builds a two-level grouping (diameter, then depth, then points) and passes it to
        /// SetCBToolsAndGenCBcodes, which writes all counterbore G-code. It returns true on
        /// success, and any exception is rethrown with its original stack.
        /// </summary>
        private bool GenCBGcodes()
        {
            try
            {
                List<CBData> myCBDiaList = new List<CBData>();
                CBData cb;
                CBDPxyz cbdp;
                XYZ xyz;

                // RowCount - 1 skips the final row, which is the blank new-row when the grid
                // allows adding rows.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    decimal myX = myConvertor.ToDecimal(dgv1[2, i].Value);
                    decimal myY = myConvertor.ToDecimal(dgv1[3, i].Value);
                    decimal myZ = myConvertor.ToDecimal(dgv1[4, i].Value);
                    int myHoleNo = myConvertor.ToInt16(dgv1[0, i].Value);
                    // Column 5 must hold a value: calling ToString on a null cell throws
                    // NullReferenceException, which the catch rethrows.
                    string cbMachName = dgv1[5, i].Value.ToString();
                    decimal myCBdia = 0; //cb
                    // 0.03 is the default depth and also serves as the "not requested" marker;
                    // only depths above it, or a nonzero diameter, make the row a counterbore.
                    decimal myCBDepth = 0.03M; //cbdp
                    bool Chamfer = false;

                    if (dgv1[9, i].Value != null)
                    {
                        // TryParse leaves Chamfer false when the cell text is not "True" or
                        // "False" (case-insensitive).
                        bool.TryParse(dgv1[9, i].Value.ToString(), out Chamfer);
                    }


                    if ((dgv1[6, i].Value != null) && (dgv1[6, i].Value.ToString() != ""))
                    {
                        myCBdia = myConvertor.ToDecimal(dgv1[6, i].Value);
                    }

                    if ((dgv1[7, i].Value != null) && (dgv1[7, i].Value.ToString() != ""))
                    {
                        myCBDepth = myConvertor.ToDecimal(dgv1[7, i].Value);
                    }

                    //If one of them differs from its default (dia=0; dp=0.03) perform CB process
                    if ((myCBdia > 0) || (myCBDepth > 0.03M))
                    {

                        // A depth without a diameter takes a diameter from the connection-name
                        // table. For example, "SAE-8 ORB" with depth 0.1 becomes diameter 1.260. A
                        // name missing from the table yields 0, so that row is grouped under
                        // diameter 0.
                        if ((myCBDepth > 0.03M) && (myCBdia == 0))
                        {
                            myCBdia = SetDefaultCBdia(cbMachName);

                        }


                        ///////////////CB: has Dia and DP///////
                        cb = new CBData();
                        // Chamfer is taken from the row that first creates this diameter group;
                        // later rows with the same diameter do not change it.
                        cb.Dia = myCBdia;
                        cb.cbdpList = new List<CBDPxyz>();
                        cb.Chamfer = Chamfer;

                        cbdp = new CBDPxyz();
                        cbdp.holeNo = myHoleNo;
                        cbdp.xyzList = new List<XYZ>();

                        xyz = new XYZ();
                        xyz.X = myX;
                        xyz.Y = myY;
                        xyz.Z = myZ;

                        // Grouping example: hole 1 (dia 0.5, depth 0.2), hole 2 (dia 0.5, depth
                        // 0.2) and hole 3 (dia 0.5, depth 0.3) give one diameter group with two
                        // depth groups. The depth 0.2 group keeps holeNo 1 and two points; the
                        // depth 0.3 group keeps holeNo 3 and one point. A later hole joining an
                        // existing depth group does not change its holeNo.
                        bool addCB = false;
                        for (int j = 0; j < myCBDiaList.Count; j++)
                        {
                            if (myCBDiaList[j].Dia == myCBdia)
                            {
                                addCB = true;
                                bool addCBDP = false;
                                for (int a = 0; a < myCBDiaList[j].cbdpList.Count; a++)
                                {
                                    if (myCBDiaList[j].cbdpList[a].DP == myCBDepth)
                                    {
                                        addCBDP = true;
                                        myCBDiaList[j].cbdpList[a].xyzList.Add(xyz);
                                        break;
                                    }
                                }
                                // Either way the diameter loop ends here, because diameters in
                                // myCBDiaList are unique and no other entry can match.
                                if (addCBDP)  //if cbdp not in the list is false. Not add new CBDP!
                                {
                                    break;
                                }
                                else        // CBdia is in the list, but no CBdp, then add new CBDP
                                {
                                    cbdp.DP = myCBDepth;//CBdp
                                    cbdp.xyzList.Add(xyz);
                                    myCBDiaList[j].cbdpList.Add(cbdp);
                                    break;
                                }
                            }
                        }
                        // The new group gets this row's depth, point and holeNo as its only depth
                        // group.
                        if (!addCB)     //if CBdia not in the list, then Add New CB
                        {
                            cbdp.DP = myCBDepth;//CBdp
                            cbdp.xyzList.Add(xyz);
                            cb.cbdpList.Add(cbdp);
                            myCBDiaList.Add(cb);
                        }
                    }
                }

                //Generate 3&2 axis or 4 axis, or 5axis Gcodees
                SetCBToolsAndGenCBcodes(myCBDiaList);
                // Output comes only from SetCBToolsAndGenCBcodes; reaching here means all
                // counterbore text has been appended to gcode.
                return true;
            }
            catch
            {
                // Rethrowing keeps the original exception; any text already appended to gcode
                // before the failure stays there.
                throw;
            }
        }

        /// <summary>
        /// Maps a connection name from column 5 to a default counterbore diameter. The comparison
        /// is exact and case-sensitive, so the text in parentheses must match too. For example,
        /// "C-10-3S" gives 1.3850, and any name not listed leaves cbdia at 0.
        /// </summary>
        private decimal SetDefaultCBdia(string name)
        {
            decimal cbdia = 0;

            switch (name)
            {
                case "C-4-2":
                    cbdia = 0.86M;
                    break;
                case "C-8-2":
                case "C2-8-2 (Parker C09-2)":
                case "C-8-3":
                case "C-8-4":
                    cbdia = 1.200M;
                    break;
                case "C-10-2":
                case "C-10-3":
                case "C-10-3S":
                    cbdia = 1.3850M;
                    break;
                case "C-12-2 (COM)":
                case "C-12-2 (Nose:0.875 Dia)":
                case "C-12-2 (Nose:0.937 Dia)":
                case "C-12-3":
                case "C-12-3S":
                    cbdia = 1.650M;
                    break;
                case "C-16-2":
                case "C-16-3":
                case "C-16-3S":
                    cbdia = 2.0M;
                    break;
                case "C-20-2":
                    cbdia = 2.3250M;
                    break;
                case "SAE-2 ORB":
                    cbdia = 0.7M;
                    break;
                case "SAE-3 ORB":
                    cbdia = 0.75M;
                    break;

                case "SAE-4 ORB":
                    cbdia = 0.86M;
                    break;
                case "SAE-5 ORB":
                    cbdia = 0.92M;
                    break;
                case "SAE-6 ORB":
                    cbdia = 1.0M;
                    break;
                case "SAE-8 ORB":
                    cbdia = 1.260M;
                    break;
                case "SAE-10 ORB":
                    cbdia = 1.3850M;
                    break;
                case "SAE-12 ORB":
                    cbdia = 1.650M;
                    break;
                case "SAE-14 ORB":
                    cbdia = 1.8M;
                    break;
                case "SAE-16 ORB":
                    cbdia = 2.0M;
                    break;
                case "SAE-20 ORB":
                    cbdia = 2.3250M;
                    break;
                case "SAE-24 ORB":
                    cbdia = 2.56M;
                    break;
                case "SAE-32 ORB":
                    cbdia = 3.5M;
                    break;
                
            }

            return cbdia;
        }

        /// <summary>
        /// Chooses how each counterbore diameter is cut. Diameters of exactly 0.407, 0.437 or 0.5
        /// are written immediately with a fixed tool and a drill cycle, so their code comes before
        /// all milled counterbores. Other diameters are assigned milling tools and collected in two
        /// lists, which are written at the end.
        /// </summary>
        private void SetCBToolsAndGenCBcodes(List<CBData> myCBDiaList)
        {
            // CBTnFirstList feeds the finishing pass (Roughing false); CBTnList feeds the roughing
            // pass and is filled only on the non-first-material branch.
            List<CBTn> CBTnFirstList = new List<CBTn>();
            List<CBTn> CBTnList = new List<CBTn>();
            try
            {
                StringBuilder cbtn = new StringBuilder();

                for (int i = 0; i < myCBDiaList.Count; i++)
                {
                    decimal cbDia = myCBDiaList[i].Dia;

                    // Decimal equality is exact, so 0.4071 does not match here and instead falls
                    // into the below-0.5 tool ranges.
                    if (cbDia == 0.4070M)
                    {
                        GenGcodeUsingCounterBoreTool("315", myCBDiaList[i], false);
                    }
                    else if (cbDia == 0.437M)
                    {
                        GenGcodeUsingCounterBoreTool("317", myCBDiaList[i], false);
                    }
                    else if (cbDia == 0.5M)
                    {
                        GenGcodeUsingCounterBoreTool("319", myCBDiaList[i], false);
                    }
                    else if (cbDia < 0.5M)
                    {
                        decimal minSLDia = 0;
                        string tn = "00";
                        if ((cbDia > 0.1250M) && (cbDia <= 0.188M))
                        {
                            minSLDia = 0.1250M;
                            tn = "307";
                        }
                        else if ((cbDia > 0.188M) && (cbDia <= 0.250M))
                        {
                            minSLDia = 0.188M;
                            tn = "94";
                        }
                        else if ((cbDia > 0.250M) && (cbDia <= 0.312M))
                        {
                            minSLDia = 0.250M;
                            tn = "96";
                        }
                        else if ((cbDia > 0.312M) && (cbDia <= 0.3750M))
                        {
                            minSLDia = 0.312M;
                            tn = "309";
                        }
                        else if ((cbDia > 0.3750M) && (cbDia <= 0.5M))
                        {
                            minSLDia = 0.3750M;
                            tn = "98";
                        }
                        AddCBTn(CBTnFirstList, cbDia, tn, minSLDia);
                    }
                    else
                    {
                        //For Axis and B01 class of tools, Different Tool NO for First CB operations
                        //AXIS: default second step is alway endmill = 1/2
                        if (materialCombox.Text == materialCombox.Items[0].ToString())
                        {
                            decimal minSLDia = 0;
                            string tn = "00";

                            if ((cbDia > 0.5M) && (cbDia <= 0.625M))
                            {
                                minSLDia = 0.5M;
                                tn = "100";
                            }
                            else
                            {
                                minSLDia = 0.625M;
                                tn = "311";
                            }
                            AddCBTn(CBTnFirstList, cbDia, tn, minSLDia);
                        }
                        //B01
                        else
                        {
                            decimal minSLDia = 0;
                            string tn = "00";
                            //FirstCBTnF
                            if ((cbDia > 0.5M) && (cbDia <= 0.75M))
                            {
                                minSLDia = 0.5M;
                                tn = "52";
                            }
                            else if ((cbDia > 0.75M) && (cbDia <= 1))
                            {
                                minSLDia = 0.75M;
                                tn = "56";
                            }
                            else
                            {
                                minSLDia = 1;
                                tn = "58";
                            }

                            AddCBTn(CBTnList, cbDia, tn, minSLDia);

                            //SecondCBTnF

                            minSLDia = 0;
                            tn = "00";
                            if ((cbDia > 0.5M) && (cbDia <= 0.625M))
                            {
                                minSLDia = 0.5M;
                                tn = "100";  //3/8-S-0.5" WITH LEAD
                            }
                            else
                            {
                                minSLDia = 0.625M;
                                tn = "311";    //5/8" R/S EM60V.6C W/ A60V .25 LEAD
                            }


                            AddCBTn(CBTnFirstList, cbDia, tn, minSLDia);
                        }
                    }
                }

                // Roughing runs before finishing so the finishing tool takes the last cut. With
                // the first material, CBTnList is empty and this call writes nothing.
                GenGcodeCounterBore(myCBDiaList, CBTnList, true);
                GenGcodeCounterBore(myCBDiaList, CBTnFirstList, false);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Files a counterbore diameter under its tool number in CBTnFList. If the tool is already
        /// present, the diameter is appended to its DiaList; otherwise a new entry is added with
        /// that tool diameter. In the callers shown, each tool number always comes with the same
        /// tool diameter, so the first entry's tlDia holds for all later ones. Since myCBDiaList
        /// has unique diameters, each diameter is filed once per list.
        /// </summary>
        private void AddCBTn(List<CBTn> CBTnFList, decimal CBdia, string tnF, decimal tlDia)
        {
            CBTn cbTnF;
            cbTnF.DiaList = new List<decimal>();
            CBTn cbTn;
            cbTn.DiaList = new List<decimal>();
            bool newTn = false;

            for (int j = 0; j < CBTnFList.Count; j++)
            {
                // newTn becomes true when the tool already exists, and in that case no new entry
                // is created.
                if (CBTnFList[j].Tn == tnF)
                {
                    newTn = true;
                    CBTnFList[j].DiaList.Add(CBdia);
                }
            }
            if (!newTn)
            {
                cbTn.Tn = tnF;
                cbTn.tlDia = tlDia;
                cbTn.DiaList.Add(CBdia);
                CBTnFList.Add(cbTn);
            }
        }

        /// <summary>
        /// Writes one block per tool in CBTnList. The first diameter of each tool writes a comment
        /// naming every diameter the tool cuts, performs the tool change, and positions with
        /// spindle start at the first point. After that, every point of every matching depth group
        /// gets a move plus an M97 call. Each depth group is followed by its subroutine body from
        /// RoughMillCBSub or FinishMillCBSub. The tool is retracted once, after all its diameters.
        /// </summary>
        private void GenGcodeCounterBore(List<CBData> myCBDiaList, List<CBTn> CBTnList, bool Roughing)
        {
            StringBuilder cbtn = new StringBuilder();

            try
            {
                for (int i = 0; i < CBTnList.Count; i++)
                {
                    string myTn = CBTnList[i].Tn;
                    decimal tlDia = CBTnList[i].tlDia;
                    bool firstPt = true;

                    for (int j = 0; j < CBTnList[i].DiaList.Count; j++)
                    {
                        decimal cbDia = CBTnList[i].DiaList[j];
                        StringBuilder cbdiaS = new StringBuilder();
                        bool firstCB = true;
                        // Builds the comma-separated list of all diameters for this tool, for
                        // example "0.8, 0.9". It is the same for every j but is used only in the
                        // header written for the first diameter.
                        for (int a = 0; a < CBTnList[i].DiaList.Count; a++)
                        {
                            if (firstCB)
                            {
                                firstCB = false;
                                cbdiaS.Append(CBTnList[i].DiaList[a]);
                            }
                            else
                            {
                                cbdiaS.Append(", ");
                                cbdiaS.Append(CBTnList[i].DiaList[a]);
                            }
                        }

                        // firstPt is reset per tool and cleared at the first point written, so the
                        // header, tool change, spindle start and tool length offset are written
                        // once per tool.
                        if (firstPt)
                        {
                            decimal uF, SS;
                            GetFeedSpeed(myTn, out uF, out SS);
                            // A zero speed from GetFeedSpeed is replaced: 7500 for the first
                            // material entry and 4500 otherwise.
                            if (SS == 0)
                            {
                                if (materialCombox.Text == materialCombox.Items[0].ToString())
                                {
                                    SS = 7500;
                                }
                                else
                                {
                                    SS = 4500;
                                }
                            }
                            cbtn.Remove(0, cbtn.Length);//cbtn clear
                            if (Roughing)
                            {
                                cbtn.Append("(").Append(tlDia.ToString()).Append(" ROUGHING MILLING ").Append(cbdiaS.ToString()).Append(" DIA. COUNTERBORE)");
                            }
                            else
                            {
                                cbtn.Append("(").Append(tlDia.ToString()).Append(" FINISHING MILLING ").Append(cbdiaS.ToString()).Append(" DIA. COUNTERBORE)");
                            }
                            gcode.AppendLine(cbtn.ToString());
                            TWnM06M01(myTn);
                            //Gcodes WCS, Spindle on
                            for (int k = 0; k < myCBDiaList.Count; k++)
                            {
                                if (myCBDiaList[k].Dia == cbDia)
                                {
                                    for (int m = 0; m < myCBDiaList[k].cbdpList.Count; m++)
                                    {
                                        decimal myDP = myCBDiaList[k].cbdpList[m].DP;
                                        int myHoleNo = myCBDiaList[k].cbdpList[m].holeNo;
                                        int mySubNo;
                                        // Subroutine numbers are offset by hole number per pass:
                                        // hole 12 uses P6012 when roughing and P7012 when
                                        // finishing. Every point of a depth group calls the same
                                        // number, taken from the hole that created the group.
                                        if (Roughing)
                                        {
                                            mySubNo = 6000 + myHoleNo;
                                        }
                                        else
                                        {
                                            mySubNo = 7000 + myHoleNo;
                                        }
                                        for (int n = 0; n < myCBDiaList[k].cbdpList[m].xyzList.Count; n++)
                                        {
                                            decimal X = myCBDiaList[k].cbdpList[m].xyzList[n].X;
                                            decimal Y = myCBDiaList[k].cbdpList[m].xyzList[n].Y;
                                            if (firstPt)
                                            {
                                                firstPt = false;
                                                // The first point carries the work coordinate
                                                // system, the rapid move and the spindle start,
                                                // followed by tool length compensation with coolant.
                                                // Later points only move and call.
                                                WCSG00G90XYSM03(X, Y, SS);
                                                G43HnZ1M08(myTn, true);
                                                M97P(mySubNo);
                                            }
                                            else
                                            {
                                                G90XY(X, Y);
                                                M97P(mySubNo);
                                            }
                                            // Every M97 call is also passed to the multi-piece
                                            // generator, so each piece repeats the call.
                                            GenCodeMoreThanOnePiecesM97Call("M97 P" + mySubNo.ToString());
                                        }

                                        //Gcodes CB
                                        cbtn.Remove(0, cbtn.Length);
                                        if (Roughing)
                                        {
                                            cbtn.Append("(SUB FOR ").Append(tlDia).Append(" ROUGHING MILLING ");
                                            RoughMillCBSub(tlDia, myDP, cbDia, cbtn.ToString(), mySubNo);
                                        }
                                        else
                                        {
                                            cbtn.Append("(SUB FOR ").Append(tlDia).Append(" FINISHING MILLING ");
                                            FinishMillCBSub(tlDia, myDP, cbDia, cbtn.ToString(), mySubNo);
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            //Gcodes WCS, Spindle on
                            for (int k = 0; k < myCBDiaList.Count; k++)
                            {
                                // Later diameters of the same tool reuse the tool already loaded
                                // and running, so only the moves, calls and subroutine bodies are
                                // written.
                                if (myCBDiaList[k].Dia == cbDia)
                                {
                                    for (int m = 0; m < myCBDiaList[k].cbdpList.Count; m++)
                                    {
                                        decimal myDP = myCBDiaList[k].cbdpList[m].DP;
                                        int myHoleNo = myCBDiaList[k].cbdpList[m].holeNo;
                                        int mySubNo;
                                        if (Roughing)
                                        {
                                            mySubNo = 6000 + myHoleNo;
                                        }
                                        else
                                        {
                                            mySubNo = 7000 + myHoleNo;
                                        }
                                        for (int n = 0; n < myCBDiaList[k].cbdpList[m].xyzList.Count; n++)
                                        {
                                            decimal X = myCBDiaList[k].cbdpList[m].xyzList[n].X;
                                            decimal Y = myCBDiaList[k].cbdpList[m].xyzList[n].Y;
                                            G90XY(X, Y);
                                            M97P(mySubNo);
                                            GenCodeMoreThanOnePiecesM97Call("M97 P" + mySubNo.ToString());
                                        }
                                        //Gcodes CB
                                        cbtn.Remove(0, cbtn.Length);
                                        if (Roughing)
                                        {
                                            cbtn.Append("(SUB FOR ").Append(tlDia).Append(" ROUGHING MILLING ");
                                            RoughMillCBSub(tlDia, myDP, cbDia, cbtn.ToString(), mySubNo);
                                        }
                                        else
                                        {
                                            cbtn.Append("(SUB FOR ").Append(tlDia).Append(" FINISHING MILLING ");
                                            FinishMillCBSub(tlDia, myDP, cbDia, cbtn.ToString(), mySubNo);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Retracts after the last diameter of each tool, before the next tool's header
                    // and tool change.
                    RetractHomeZ0(false);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Records subNum in subNoList the first time it is seen and returns true; any later call
        /// with the same number returns false and leaves the list unchanged.
        /// </summary>
        private bool CheckToAddSubroutine(int subNum)
        {
            try
            {
                if (!subNoList.Contains(subNum))
                {
                    subNoList.Add(subNum);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Cuts one counterbore diameter with a dedicated tool using the G73 peck canned cycle. The
        /// first point of all writes the work coordinate move with spindle start, tool length
        /// offset with coolant, and the cycle with depth and feed. The first point of each later
        /// depth group restates Z so the modal cycle drills to the new depth. Other points give
        /// only X and Y, and the active cycle repeats at each.
        /// </summary>
        private void GenGcodeUsingCounterBoreTool(string tn, CBData myCBdata, bool Roughing)
        {
            try
            {
                decimal myUf, mySpeed;
                GetFeedSpeed(tn, out myUf, out mySpeed);
                gcode.Append("(").Append(myCBdata.Dia).AppendLine(" DIA. COUNTERBORE DRILL ) ");
                gcode.Append("TW").Append(tn).AppendLine(" M06");
                gcode.AppendLine("M01");
                bool FirstPt = true;
                for (int i = 0; i < myCBdata.cbdpList.Count; i++)
                {
                    decimal myDP = myCBdata.cbdpList[i].DP;
                    if (Roughing)
                    {
                        // Roughing leaves 0.002 of stock: depth 0.25 becomes Z-0.248. The callers
                        // shown pass false, so the full depth is used.
                        myDP = myDP - 0.0020M;
                    }
                    bool firstInLevel = true;
                    for (int j = 0; j < myCBdata.cbdpList[i].xyzList.Count; j++)
                    {
                        decimal myX = myCBdata.cbdpList[i].xyzList[j].X;
                        decimal myY = myCBdata.cbdpList[i].xyzList[j].Y;

                        if (FirstPt)
                        {
                            FirstPt = false;
                            firstInLevel = false;
                            // Y is written with a literal minus sign in front, so a grid Y of 1.5
                            // is output as Y-1.5.
                            gcode.Append(WCScombox.Text).Append(" G00 G90 X")
                                .Append(myX.ToString(myStaticVar.MyFormat))
                                .Append(" Y-").Append(myY.ToString(myStaticVar.MyFormat))
                                .Append(" S").Append(mySpeed).AppendLine(" M03");
                            gcode.Append("G43 H").Append(tn).AppendLine(" Z1. M08");
                            // G99 returns to the R plane at 0.1 between holes, so the rapid moves
                            // to later points in the same cycle stay at that height.
                            gcode.Append("G73 G90 G99 Z-")
                                .Append(myDP.ToString(myStaticVar.MyFormat))
                                .Append(" R0.1 Q0.05 K0.25")
                                .Append(" F").Append(myUf.ToString(myStaticVar.MyFormat))
                                .AppendLine();
                        }
                        else if (firstInLevel)
                        {
                            firstInLevel = false;

                            gcode.Append("G90 X").Append(myX.ToString(myStaticVar.MyFormat))
                                .Append(" Y-").Append(myY.ToString(myStaticVar.MyFormat))
                                .Append(" Z-").Append(myDP.ToString(myStaticVar.MyFormat))
                                .AppendLine();
                        }
                        else
                        {
                            gcode.Append("G90 X").Append(myX.ToString(myStaticVar.MyFormat))
                                .Append(" Y-").AppendLine(myY.ToString(myStaticVar.MyFormat));
                        }
                        GenCodeMoreThanOnePieces();
                    }
                }
                // One retract after all depth groups ends this tool's block.
                RetractHomeZ0(false);
            }
            catch
            {
                throw;
            }


        }

        /// <summary>
        /// Writes the program start: the "%" marker, a program name built from NameTBEx and the
        /// plane, and comments for date, controller, material and, when pieces exceeds 1, grouping.
        /// It then sets the coordinate system, inch units (G20), cancelled compensation and cycles
        /// with absolute mode, and a Z return home. Finally it center-drills every grid row with
        /// tool 63 using a G81 cycle to Z-0.2.
        /// </summary>
        private void GenHeadCodeHaas()
        {
            try
            {
                gcode.AppendLine("%");
                gcode.Append("O").Append(NameTBEx.Text).Append("_").AppendLine(planeCombox.Text);
                // The "F" format is the full date and time pattern of the current culture, so the
                // comment text changes with the machine's regional settings.
                gcode.Append("(DATE: ").Append(DateTime.Now.ToString("F")).AppendLine(") ");
                gcode.Append("(MACHINE CONTROLLER: ").Append(machCombox.Text).AppendLine(") ");
                gcode.Append("(MATERIAL: ").Append(materialCombox.Text).AppendLine(") ");

                if (pieces > 1)
                {
                    gcode.Append("(").Append(piecesComboBox.Text).Append(" PIECES TOGETHER, ").Append(groupDir).AppendLine(" DIRECTION  )");
                }
                gcode.AppendLine();
                gcode.Append("( WCS: ").Append(WCScombox.Text).AppendLine(") ");
                gcode.AppendLine(WCScombox.Text);
                gcode.AppendLine("G20");
                gcode.AppendLine("G40 G80 G90");
                gcode.AppendLine("G00 G28 G91 Z0 ");
                gcode.AppendLine("M31");
                gcode.AppendLine();
                gcode.AppendLine("(CENTER DRILL) ");
                gcode.AppendLine("TW63 M06");
                gcode.AppendLine("M01");
                decimal myUf, mySpeed;
                GetFeedSpeed("63", out myUf, out mySpeed);

                // This line is left open after "X" so the first row can finish it. With no data
                // rows, it stays unfinished and the retract output follows on the same line.
                gcode.Append(WCScombox.Text).Append(" G00 G90 X");

                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    decimal myX = myConvertor.ToDecimal(dgv1[2, i].Value);
                    decimal myY = myConvertor.ToDecimal(dgv1[3, i].Value);

                    // Only the first row writes the spindle speed, tool length offset and G81
                    // cycle; later rows give just X and Y, and the active drilling cycle repeats
                    // at each.
                    if (i == 0)
                    {
                        gcode.Append(myX.ToString(myStaticVar.MyFormat))
                            .Append(" Y-").Append(myY.ToString(myStaticVar.MyFormat))
                            .Append(" S").Append(mySpeed).AppendLine(" M03");
                        gcode.AppendLine("G43 H63 Z1. M08");
                        gcode.Append("G81 G90 G99 Z-0.2 R0.1 F")
                            .Append(myUf.ToString(myStaticVar.MyFormat)).AppendLine();
                    }
                    else
                    {
                        gcode.Append("G90 X").Append(myX.ToString(myStaticVar.MyFormat))
                            .Append(" Y-").AppendLine(myY.ToString(myStaticVar.MyFormat));
                    }
                    // Called after each point, as in the other passes, so every piece repeats the
                    // drill at that position.
                    GenCodeMoreThanOnePieces();
                }

                // Retracts once after all rows have been center-drilled.
                RetractHomeZ0(false);
            }
            catch
            {
                throw;
            }
        }
        #endregion

    }
}
