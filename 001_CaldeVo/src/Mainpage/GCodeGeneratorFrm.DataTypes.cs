/*
 * Declares the nested value types and integer constants of the GCodeGeneratorFrm partial class.
 * Hole coordinates are kept as decimal XYZ points in lists. DrillingHoleDiaXYZ groups those points
 * by diameter, and MyComparer can order such groups from the smallest diameter to the largest.
 * CBData nests a second level, diameter first and then CBDPxyz buckets by DP, each with its own
 * point list. ModeData is a flat record of one named entry, and CBTn ties a Tn string to a list of
 * diameters. SubLineNum is a table of int constants in which each family takes its own numeric
 * band, with members rising by 10.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldeVo.Common;
using SQLServerFinder;


namespace CaldeVo.Mainpage {
    public partial class GCodeGeneratorFrm : MyBaseForm {
        /// <summary>
        /// The m suffix makes this a decimal, the same type as the size and depth fields below, so
        /// it mixes with them without a cast. A double literal here would need an explicit
        /// conversion before it could be added to or compared with those fields.
        /// </summary>
        private const decimal CBDP_Dflt_Deci = 0.03m;

        /// <summary>
        /// Wraps a single decimal. As a struct its default value has HoleDia equal to 0, so an
        /// entry that was never set reads as zero, not null.
        /// </summary>
        private struct TableHoleDia {
            public decimal HoleDia;
        }

        /// <summary>
        /// Orders DrillingHoleDiaXYZ values by Dia alone, ascending. For example, comparing a group
        /// with Dia 6.5 against one with Dia 3.2 gives a positive result, so a sort puts the 3.2
        /// group first. The coordinate lists play no part, so two groups with equal Dia compare as
        /// 0. List&lt;T&gt;.Sort is not stable, so such groups may end up in either order.
        /// </summary>
        private class MyComparer : IComparer<DrillingHoleDiaXYZ> {
            /// <summary>
            /// Both arguments are structs and can never be null, so no null check is needed.
            /// Decimal comparison is by value, not by scale, so 3.10 and 3.1 compare as equal.
            /// </summary>
            public int Compare(DrillingHoleDiaXYZ x, DrillingHoleDiaXYZ y) {
                return x.Dia.CompareTo(y.Dia);
            }
        }

        /// <summary>
        /// Collects every point that shares one drill diameter. Copying this struct copies Dia but
        /// not the list: both copies refer to the same List&lt;XYZ&gt;. A point added through one
        /// copy is seen through the other, while a change to Dia in a copy stays local to it.
        /// </summary>
        private struct DrillingHoleDiaXYZ {
            /// <summary>
            /// The only field MyComparer reads, so it is the sort key for these groups.
            /// </summary>
            public decimal Dia;
            /// <summary>
            /// Null in a default value. It must be given a new List&lt;XYZ&gt; before Add is
            /// called, or that call throws NullReferenceException.
            /// </summary>
            public List<XYZ> xyzList;
        }

        /// <summary>
        /// A point stored as three decimals, so coordinates keep their exact decimal digits. For
        /// example, 12.345 stays 12.345 with no binary rounding when it is formatted back into
        /// text.
        /// </summary>
        private struct XYZ {
            public decimal X;
            public decimal Y;
            public decimal Z;
        }

        /// <summary>
        /// Flat record holding every field of one named entry. Because it is a struct, an element
        /// read from a List&lt;ModeData&gt; through the indexer is a copy. Code such as list[i].X =
        /// 1 does not compile; the element has to be copied to a local, changed, and stored back
        /// with list[i] = local.
        /// </summary>
        private struct ModeData {
            /// <summary>
            /// The only reference-type field, so it is null in a default value, while every decimal
            /// field is 0 and Chamfer is false.
            /// </summary>
            public string Name;
            public decimal X;
            public decimal Y;
            public decimal Z;
            /// <summary>
            /// Dia, CB_Dia, CB_DP and LSorTapDp are decimal like X, Y and Z, so all of them compare
            /// and add without conversion. CB_Dia and CB_DP have the same type as the Dia and DP
            /// fields of CBData and CBDPxyz below.
            /// </summary>
            public decimal Dia;
            public decimal CB_Dia;
            public decimal CB_DP;
            public decimal LSorTapDp;
            /// <summary>
            /// One flag per entry. CBData also has a Chamfer field, but that one is a single flag
            /// for a whole diameter group.
            /// </summary>
            public bool Chamfer;
        }

        /// <summary>
        /// One depth bucket inside a CBData group: DP is the depth value, xyzList holds the points
        /// that share it, and holeNo is an int kept alongside them. The list is shared between
        /// copies of the struct in the same way as in DrillingHoleDiaXYZ.
        /// </summary>
        private struct CBDPxyz {            
            /// <summary>
            /// Defaults to 0 when never set, so a stored 0 cannot be told apart from an unassigned
            /// value.
            /// </summary>
            public int holeNo;
            public decimal DP;
            /// <summary>
            /// Null until a list is assigned, like every other list field in these types.
            /// </summary>
            public List<XYZ> xyzList;
        }

        /// <summary>
        /// Two-level grouping: one Dia, then a list of CBDPxyz buckets, each holding a depth and
        /// its points. For example, points at DP 2.0 and DP 3.5 for diameter 10 give one CBData
        /// with Dia 10 and two cbdpList entries.
        /// </summary>
        private struct CBData {
            public decimal Dia;
            /// <summary>
            /// The elements are structs, so changing an element's DP means reading it out, editing
            /// the copy, and writing it back by index. Adding points through an element's xyzList
            /// does reach the shared list without a write-back.
            /// </summary>
            public List<CBDPxyz> cbdpList;
            /// <summary>
            /// One flag for the whole diameter group, so it cannot differ between the depth buckets
            /// in cbdpList.
            /// </summary>
            public bool Chamfer;
        }

        /// <summary>
        /// Pairs the string Tn with a numeric tlDia and a list of diameters, so one Tn can stand
        /// for several Dia values. Tn is null and tlDia is 0 in a default value.
        /// </summary>
        private struct CBTn {
            public string Tn;
            public decimal tlDia;
            /// <summary>
            /// Holds decimals, so List.Contains compares by value: a stored 8.0 matches a lookup of
            /// 8. The same diameter can be added twice, since List&lt;T&gt; does not reject
            /// duplicates.
            /// </summary>
            public List<decimal> DiaList;
        }

        #region SubProgram Line Number Declare
        /// <summary>
        /// Holds only int constants. Const members are static, so they are read as SubLineNum.Name
        /// without creating a value of the struct. Apart from the two base values, each family
        /// starts on its own number and its members rise by 10. That leaves nine unused numbers
        /// between neighbours, and separate gaps between families.
        /// </summary>
        private struct SubLineNum {            
            /// <summary>
            /// baseNumF is exactly 1000 above baseNumR. Expressions built only from these
            /// constants, such as baseNumR + 10 = 6010, are worked out at compile time.
            /// </summary>
            public const int baseNumR = 6000;// 粗加工G code行號基底值
            public const int baseNumF = 7000;// 精加工G code行號基底值
            //--------cb 刀.來令刀-----------
            public const int C_4_2_CBRoughSN = 1000;//"4_2_cb_rough.nc";
            public const int C_4_2_CBFinishSN = 1010;// 4_2_cb_finish.nc
            public const int C_4_2_ChamferSN = 1020;// 4_2_chamfer.nc
            public const int C_4_2_FormFinishSN = 1030;// 4_2_form_finish.nc
            //-----------------
            public const int C_8_2_CBRoughSN = 1040;// 8_2_cb_rough.nc
            public const int C_8_2_CBFinishSN = 1050;// 8_2_cb_finish.nc
            public const int C_8_2_ChamferSN = 1060;// 8_2_chamfer.nc
            public const int C_8_2_FormFinishSN = 1070;// 8_2_form_finish.nc
            public const int C_8_3_CBRoughSN = 1080;// 8_3_cb_rough.nc
            public const int C_8_3_CBFinishSN = 1090;// 8_3_cb_finish.nc
            public const int C_8_3_ChamferSN = 1100;// 8_3_chamfer.nc
            public const int C_8_3_FormFinishSN = 1110;// 8_3_form_finish.nc
            public const int C_8_4_CBRoughSN = 1120;// 8_4_cb_rough.nc
            public const int C_8_4_CBFinishSN = 1130;// 8_4_cb_finish.nc
            public const int C_8_4_ChamferSN = 1140;// 8_4_chamfer.nc
            public const int C_8_4_FormFinishSN = 1150;// 8_4_form_finish.nc
            /// <summary>
            /// C2_8_2 gets its own band, 1160 to 1190, straight after C_8_4 ends at 1150. Its
            /// numbers therefore differ from those of C_8_2.
            /// </summary>
            public const int C2_8_2_CBRoughSN = 1160;// 8_2_cb_rough.nc
            public const int C2_8_2_CBFinishSN = 1170;// 8_2_cb_finish.nc
            public const int C2_8_2_ChamferSN = 1180;// 8_2_chamfer.nc
            public const int C2_8_2_FormFinishSN = 1190;// 8_2_form_finish.nc
            //-----------------
            public const int C_10_2_CBRoughSN = 1200;//10_2_cb_rough.nc
            public const int C_10_2_CBFinishSN = 1210;// 10_2_cb_finish.nc
            public const int C_10_2_ChamferSN = 1220;// 10_2_chamfer.nc
            public const int C_10_2_FormFinishSN = 1230;// 10_2_form_finish.nc
            public const int C_10_3_CBRoughSN = 1240;// 10_3_cb_rough.nc
            public const int C_10_3_CBFinishSN = 1250;// 10_3_cb_finish.nc
            public const int C_10_3_ChamferSN = 1260;// 10_3_chamfer.nc
            public const int C_10_3_FormFinishSN = 1270;// 10_3_form_finish.nc
            //--------來令刀,先做孔再來做來令刀-----
            public const int C_10_3S_CBRoughSN = 1280;// 10_3S_cb_rough.nc
            public const int C_10_3S_CBFinishSN = 1290;// 10_3S_cb_finish.nc
            public const int C_10_3S_ChamferSN = 1300;// 10_3S_chamfer.nc
            public const int C_10_3S_FormFinishSN = 1310;// 10_3S_form_finish.nc
            //-----------------
            public const int C_10_4_CBRoughSN = 1320;// 10_4_cb_rough.nc
            public const int C_10_4_CBFinishSN = 1330;// 10_4_cb_finish.nc
            public const int C_10_4_ChamferSN = 1340;// 10_4_chamfer.nc
            public const int C_10_4_FormFinishSN = 1350;// 10_4_form_finish.nc
            //-----------------
            public const int C_12_2_CBRoughSN = 1360;// 12_2_cb_rough.nc
            public const int C_12_2_CBFinishSN = 1370;// 12_2_cb_finish.nc
            public const int C_12_2_ChamferSN = 1380;// 12_2_chamfer.nc
            public const int C_12_2_FormFinishSN = 1390;// 12_2_form_finish.nc
            public const int C_12_3_CBRoughSN = 1400;// 12_3_cb_rough.nc
            public const int C_12_3_CBFinishSN = 1410;// 12_3_cb_finish.nc
            public const int C_12_3_ChamferSN = 1420;// 12_3_chamfer.nc
            /// <summary>
            /// C_12_3 has a fifth entry, OP_SN, between chamfer and form finish. The group
            /// therefore spans 1400 to 1440, and C_12_3S starts at 1450 rather than at 1440.
            /// </summary>
            public const int C_12_3_OP_SN = 1430;// 12_3_op.nc
            public const int C_12_3_FormFinishSN = 1440;// 12_3_form_finish.nc
            //---------來令刀,先做孔再來做來令刀--
            public const int C_12_3S_CBRoughSN = 1450;// 12_3S_cb_rough.nc
            public const int C_12_3S_CBFinishSN = 1460;// 12_3S_cb_finish.nc
            public const int C_12_3S_ChamferSN = 1470;// 12_3S_chamfer.nc
            public const int C_12_3S_FormFinishSN = 1480;// 12_3S_form_finish.nc
            //-----------------
            public const int C_16_2_CBRoughSN = 1490;// 16_2_cb_rough.nc
            public const int C_16_2_CBFinishSN = 1500;// 16_2_cb_finish.nc
            public const int C_16_2_ChamferSN = 1510;// 16_2_chamfer.nc
            /// <summary>
            /// C_16_2 adds FormRoughSN before FormFinishSN, which makes five entries from 1490 to
            /// 1530.
            /// </summary>
            public const int C_16_2_FormRoughSN = 1520;// 16_2_form_rough.nc
            public const int C_16_2_FormFinishSN = 1530;// 16_2_form_finish.nc
            public const int C_16_3_CBRoughSN = 1540;// 16_3_cb_rough.nc
            public const int C_16_3_CBFinishSN = 1550;// 16_3_cb_finish.nc
            public const int C_16_3_ChamferSN = 1560;// 16_3_chamfer.nc		
            /// <summary>
            /// The four OP numbers take 1570 to 1600, so C_16_3 has eight entries, 1540 to 1610.
            /// The 3S copy below repeats the same layout 80 higher, from 1620 to 1690.
            /// </summary>
            public const int C_16_3_OP1_SN = 1570;// 16_3_op1.nc    
            public const int C_16_3_OP2_SN = 1580;// 16_3_op2.nc    
            public const int C_16_3_OP3_SN = 1590;// 16_3_op3.nc    
            public const int C_16_3_OP4_SN = 1600;// 16_3_op4.nc        
            public const int C_16_3_FormFinishSN = 1610;// 16_3_form_finish.nc
            //-----------來令刀,先做孔再來做來令刀-
            public const int C_16_3S_CBRoughSN = 1620;// 16_3S_cb_rough.nc
            public const int C_16_3S_CBFinishSN = 1630;// 16_3S_cb_finish.nc
            public const int C_16_3S_ChamferSN = 1640;// 16_3S_chamfer.nc		
            public const int C_16_3S_OP1_SN = 1650;// 16_3S_op1.nc    
            public const int C_16_3S_OP2_SN = 1660;// 16_3S_op2.nc    
            public const int C_16_3S_OP3_SN = 1670;// 16_3S_op3.nc    
            public const int C_16_3S_OP4_SN = 1680;// 16_3S_op4.nc        
            public const int C_16_3S_FormFinishSN = 1690;// 16_3S_form_finish.nc
            //-----------------
            public const int C_20_2_CBRoughSN = 1700;// 20_2_cb_rough.nc
            public const int C_20_2_CBFinishSN = 1710;// 20_2_cb_finish.nc
            public const int C_20_2_ChamferSN = 1720;// 20_2_chamfer.nc	
            public const int C_20_2_OP1_SN = 1730;// 20_2_op1.nc    
            public const int C_20_2_OP2_SN = 1740;// 20_2_op2.nc    
            public const int C_20_2_OP3_SN = 1750;// 20_2_op3.nc    
            public const int C_20_2_OP4_SN = 1760;// 20_2_op4.nc     
            public const int C_20_2_FormFinishSN = 1770;// 20_2_form_finish.nc
            public const int C_20_3_CBRoughSN = 1780;// 20_3_cb_rough.nc
            public const int C_20_3_CBFinishSN = 1790;// 20_3_cb_finish.nc
            public const int C_20_3_ChamferSN = 1800;// 20_3_chamfer.nc		
            public const int C_20_3_OP1_SN = 1810;// 20_3_op1.nc    
            public const int C_20_3_OP2_SN = 1820;// 20_3_op2.nc    
            public const int C_20_3_OP3_SN = 1830;// 20_3_op3.nc    
            public const int C_20_3_OP4_SN = 1840;// 20_3_op4.nc        
            public const int C_20_3_FormFinishSN = 1850;// 20_3_form_finish.nc
            //--------SAE ORB_2--------
            public const int SAE_2_ORB_CBRoughSN = 2000;// SAE_2_ORB_cb_rough.nc
            public const int SAE_2_ORB_CBFinishSN = 2010;// SAE_2_ORB_cb_finish.nc
            public const int SAE_2_ORB_ChamferSN = 2020;// SAE_2_ORB_chamfer.nc
            public const int SAE_2_ORB_FormSN = 2030;// SAE_2_ORB_form.nc
            //--------SAE ORB_3--------
            public const int SAE_3_ORB_CBRoughSN = 2040;// SAE_3_ORB_cb_rough.nc
            public const int SAE_3_ORB_CBFinishSN = 2050;// SAE_3_ORB_cb_finish.nc
            public const int SAE_3_ORB_ChamferSN = 2060;// SAE_3_ORB_chamfer.nc
            public const int SAE_3_ORB_FormSN = 2070;// SAE_3_ORB_form.nc
            //--------SAE ORB_4--------
            public const int SAE_4_ORB_CBRoughSN = 2080;// SAE_4_ORB_cb_rough.nc
            public const int SAE_4_ORB_CBFinishSN = 2090;// SAE_4_ORB_cb_finish.nc
            public const int SAE_4_ORB_ChamferSN = 2100;// SAE_4_ORB_chamfer.nc
            public const int SAE_4_ORB_FormSN = 2110;// SAE_4_ORB_form.nc
            //--------SAE ORB_5--------
            public const int SAE_5_ORB_CBRoughSN = 2120;// SAE_5_ORB_cb_rough.nc
            public const int SAE_5_ORB_CBFinishSN = 2130;// SAE_5_ORB_cb_finish.nc
            public const int SAE_5_ORB_ChamferSN = 2140;// SAE_5_ORB_chamfer.nc
            public const int SAE_5_ORB_FormSN = 2150;// SAE_5_ORB_form.nc
            //--------SAE ORB_6--------
            public const int SAE_6_ORB_CBRoughSN = 2160;// SAE_6_ORB_cb_rough.nc
            public const int SAE_6_ORB_CBFinishSN = 2170;// SAE_6_ORB_cb_finish.nc
            public const int SAE_6_ORB_ChamferSN = 2180;// SAE_6_ORB_chamfer.nc
            public const int SAE_6_ORB_FormSN = 2190;// SAE_6_ORB_form.nc
            //--------SAE ORB_8--------
            public const int SAE_8_ORB_CBRoughSN = 2200;// SAE_8_ORB_cb_rough.nc
            public const int SAE_8_ORB_CBFinishSN = 2210;// SAE_8_ORB_cb_finish.nc
            public const int SAE_8_ORB_ChamferSN = 2220;// SAE_8_ORB_chamfer.nc
            public const int SAE_8_ORB_FormSN = 2230;// SAE_8_ORB_form.nc
            //--------SAE ORB_10--------
            public const int SAE_10_ORB_CBRoughSN = 2240;// SAE_10_ORB_cb_rough.nc
            public const int SAE_10_ORB_CBFinishSN = 2250;// SAE_10_ORB_cb_finish.nc
            public const int SAE_10_ORB_ChamferSN = 2260;// SAE_10_ORB_chamfer.nc
            public const int SAE_10_ORB_FormSN = 2270;// SAE_10_ORB_form.nc
            //--------SAE ORB_12--------
            public const int SAE_12_ORB_CBRoughSN = 2280;// SAE_12_ORB_cb_rough.nc
            public const int SAE_12_ORB_CBFinishSN = 2290;// SAE_12_ORB_cb_finish.nc
            public const int SAE_12_ORB_Chamf15SN = 2300;// SAE_12_ORB_15.nc
            public const int SAE_12_ORB_Chamf45SN = 2310;// SAE_12_ORB_45.nc
            public const int SAE_12_ORB_OP1_SN = 2320;// SAE_12_ORB_op1.nc
            public const int SAE_12_ORB_OP2_SN = 2330;// SAE_12_ORB_op2.nc
            public const int SAE_12_ORB_OP3_SN = 2340;// SAE_12_ORB_op3.nc
            public const int SAE_12_ORB_OP4_SN = 2350;// SAE_12_ORB_op4.nc
            public const int SAE_12_ORB_CBChamferSN = 2360;// SAE_12_ORB_cb_chamfer.nc
            public const int SAE_12_ORB_ThreadSN = 2370;// SAE_12_ORB_Thread.nc
            public const int SAE_12_ORB_FormSN = 2380;// SAE_12_ORB_form.nc
            //--------SAE ORB_14--------
            public const int SAE_14_ORB_CBRoughSN = 2390;// SAE_14_ORB_cb_rough.nc
            public const int SAE_14_ORB_CBFinishSN = 2400;// SAE_14_ORB_cb_finish.nc
            public const int SAE_14_ORB_Chamf15SN = 2410;// SAE_14_ORB_15.nc
            public const int SAE_14_ORB_Chamf45SN = 2420;// SAE_14_ORB_45.nc
            public const int SAE_14_ORB_OP1_SN = 2430;// SAE_14_ORB_op1.nc
            public const int SAE_14_ORB_OP2_SN = 2440;// SAE_14_ORB_op2.nc
            public const int SAE_14_ORB_OP3_SN = 2450;// SAE_14_ORB_op3.nc
            public const int SAE_14_ORB_OP4_SN = 2460;// SAE_14_ORB_op4.nc
            public const int SAE_14_ORB_CBChamferSN = 2470;// SAE_14_ORB_cb_chamfer.nc
            public const int SAE_14_ORB_ThreadSN = 2480;// SAE_14_ORB_Thread.nc
            public const int SAE_14_ORB_FormSN = 2490;// SAE_14_ORB_form.nc
            //--------SAE ORB_16--------
            public const int SAE_16_ORB_CBRoughSN = 2500;// SAE_16_ORB_cb_rough.nc
            public const int SAE_16_ORB_CBFinishSN = 2510;// SAE_16_ORB_cb_finish.nc
            public const int SAE_16_ORB_Chamf15SN = 2520;// SAE_16_ORB_15.nc
            public const int SAE_16_ORB_Chamf45SN = 2530;// SAE_16_ORB_45.nc
            public const int SAE_16_ORB_OP1_SN = 2540;// SAE_16_ORB_op1.nc
            public const int SAE_16_ORB_OP2_SN = 2550;// SAE_16_ORB_op2.nc
            public const int SAE_16_ORB_OP3_SN = 2560;// SAE_16_ORB_op3.nc
            public const int SAE_16_ORB_OP4_SN = 2570;// SAE_16_ORB_op4.nc
            public const int SAE_16_ORB_CBChamferSN = 2580;// SAE_16_ORB_cb_chamfer.nc
            public const int SAE_16_ORB_ThreadSN = 2590;// SAE_16_ORB_Thread.nc
            public const int SAE_16_ORB_FormSN = 2600;// SAE_16_ORB_form.nc
            //--------SAE ORB_20--------
            public const int SAE_20_ORB_CBRoughSN = 2610;// SAE_20_ORB_cb_rough.nc
            public const int SAE_20_ORB_CBFinishSN = 2620;// SAE_20_ORB_cb_finish.nc
            public const int SAE_20_ORB_Chamf15SN = 2630;// SAE_20_ORB_15.nc
            public const int SAE_20_ORB_Chamf45SN = 2640;// SAE_20_ORB_45.nc
            public const int SAE_20_ORB_OP1_SN = 2650;// SAE_20_ORB_op1.nc
            public const int SAE_20_ORB_OP2_SN = 2660;// SAE_20_ORB_op2.nc
            public const int SAE_20_ORB_OP3_SN = 2670;// SAE_20_ORB_op3.nc
            public const int SAE_20_ORB_OP4_SN = 2680;// SAE_20_ORB_op4.nc
            public const int SAE_20_ORB_CBChamferSN = 2690;// SAE_20_ORB_cb_chamfer.nc
            public const int SAE_20_ORB_ThreadSN = 2700;// SAE_20_ORB_Thread.nc
            public const int SAE_20_ORB_FormSN = 2710;// SAE_20_ORB_form.nc
            //--------SAE ORB_24--------
            public const int SAE_24_ORB_CBRoughSN = 2720;// SAE_24_ORB_cb_rough.nc
            public const int SAE_24_ORB_CBFinishSN = 2730;// SAE_24_ORB_cb_finish.nc
            public const int SAE_24_ORB_Chamf15SN = 2740;// SAE_24_ORB_15.nc
            public const int SAE_24_ORB_Chamf45SN = 2750;// SAE_24_ORB_45.nc
            public const int SAE_24_ORB_OP1_SN = 2760;// SAE_24_ORB_op1.nc
            public const int SAE_24_ORB_OP2_SN = 2770;// SAE_24_ORB_op2.nc
            public const int SAE_24_ORB_OP3_SN = 2780;// SAE_24_ORB_op3.nc
            public const int SAE_24_ORB_OP4_SN = 2790;// SAE_24_ORB_op4.nc
            public const int SAE_24_ORB_CBChamferSN = 2800;// SAE_24_ORB_cb_chamfer.nc
            public const int SAE_24_ORB_ThreadSN = 2810;// SAE_24_ORB_Thread.nc
            public const int SAE_24_ORB_FormSN = 2820;// SAE_24_ORB_form.nc
            //--------SAE ORB_32--------
            public const int SAE_32_ORB_CBRoughSN = 2830;// SAE_32_ORB_cb_rough.nc
            public const int SAE_32_ORB_CBFinishSN = 2840;// SAE_32_ORB_cb_finish.nc
            public const int SAE_32_ORB_Chamf15SN = 2850;// SAE_32_ORB_15.nc
            public const int SAE_32_ORB_Chamf45SN = 2860;// SAE_32_ORB_45.nc
            public const int SAE_32_ORB_OP1_SN = 2870;// SAE_32_ORB_op1.nc
            public const int SAE_32_ORB_OP2_SN = 2880;// SAE_32_ORB_op2.nc
            public const int SAE_32_ORB_OP3_SN = 2890;// SAE_32_ORB_op3.nc
            public const int SAE_32_ORB_OP4_SN = 2900;// SAE_32_ORB_op4.nc
            public const int SAE_32_ORB_CBChamferSN = 2910;// SAE_32_ORB_cb_chamfer.nc
            public const int SAE_32_ORB_ThreadSN = 2920;// SAE_32_ORB_Thread.nc
            public const int SAE_32_ORB_FormSN = 2930;// SAE_32_ORB_form.nc
            //--------SUN T2A--------
            public const int SUN_T2A_ChamferSN = 3000;
            public const int SUN_T2A_NoseSupportSN = 3010;// SUN_T2A_form_finish.nc
            public const int SUN_T2A_CBRoughSN = 3020;// SUN_T2A_cb_rough.nc
            public const int SUN_T2A_CBFinishSN = 3030;// SUN_T2A_cb_finish.nc
            /// <summary>
            /// FormSN closes each SUN group at its start plus 40, and the next group's ChamferSN
            /// follows at the start plus 50.
            /// </summary>
            public const int SUN_T2A_FormSN = 3040;      
            //--------SUN T3A--------      
            public const int SUN_T3A_ChamferSN = 3050;
            public const int SUN_T3A_NoseSupportSN = 3060;// SUN_T3A_form_finish.nc
            public const int SUN_T3A_CBRoughSN = 3070;// SUN_T3A_cb_rough.nc
            public const int SUN_T3A_CBFinishSN = 3080;// SUN_T3A_cb_finish.nc
            public const int SUN_T3A_FormSN = 3090;      
            //--------SUN T5A--------      
            public const int SUN_T5A_ChamferSN = 3100;
            public const int SUN_T5A_NoseSupportSN = 3110;// SUN_T5A_form_finish.nc
            public const int SUN_T5A_CBRoughSN = 3120;// SUN_T5A_cb_rough.nc
            public const int SUN_T5A_CBFinishSN = 3130;// SUN_T5A_cb_finish.nc
            public const int SUN_T5A_FormSN = 3140;      
            //--------SUN T8A--------      
            public const int SUN_T8A_ChamferSN = 3150;
            public const int SUN_T8A_NoseSupportSN = 3160;// SUN_T8A_form_finish.nc
            public const int SUN_T8A_CBRoughSN = 3170;// SUN_T8A_cb_rough.nc
            public const int SUN_T8A_CBFinishSN = 3180;// SUN_T8A_cb_finish.nc
            public const int SUN_T8A_FormSN = 3190;      
            //--------SUN T9A--------      
            public const int SUN_T9A_ChamferSN = 3200;
            public const int SUN_T9A_NoseSupportSN = 3210;// SUN_T9A_form_finish.nc
            public const int SUN_T9A_CBRoughSN = 3220;// SUN_T9A_cb_rough.nc
            public const int SUN_T9A_CBFinishSN = 3230;// SUN_T9A_cb_finish.nc
            public const int SUN_T9A_FormSN = 3240;  
            //--------SUN T10A--------      
            public const int SUN_T10A_ChamferSN = 3250;
            public const int SUN_T10A_NoseSupportSN = 3260;// SUN_T10A_form_finish.nc
            public const int SUN_T10A_CBRoughSN = 3270;// SUN_T10A_cb_rough.nc
            public const int SUN_T10A_CBFinishSN = 3280;// SUN_T10A_cb_finish.nc
            public const int SUN_T10A_FormSN = 3290;      
            //--------SUN T11A--------      
            public const int SUN_T11A_ChamferSN = 3300;
            public const int SUN_T11A_NoseSupportSN = 3310;// SUN_T11A_form_finish.nc
            public const int SUN_T11A_CBRoughSN = 3320;// SUN_T11A_cb_rough.nc
            public const int SUN_T11A_CBFinishSN = 3330;// SUN_T11A_cb_finish.nc
            public const int SUN_T11A_FormSN = 3340;      
            //--------SUN T13A--------      
            public const int SUN_T13A_ChamferSN = 3350;
            public const int SUN_T13A_NoseSupportSN = 3360;// SUN_T13A_form_finish.nc
            public const int SUN_T13A_CBRoughSN = 3370;// SUN_T13A_cb_rough.nc
            public const int SUN_T13A_CBFinishSN = 3380;// SUN_T13A_cb_finish.nc
            public const int SUN_T13A_FormSN = 3390;     
            //--------SUN T16A--------      
            public const int SUN_T16A_ChamferSN = 3400;
            public const int SUN_T16A_NoseSupportSN = 3410;// SUN_T16A_form_finish.nc
            public const int SUN_T16A_CBRoughSN = 3420;// SUN_T16A_cb_rough.nc
            public const int SUN_T16A_CBFinishSN = 3430;// SUN_T16A_cb_finish.nc
            public const int SUN_T16A_FormSN = 3440;      
            //--------SUN T17A--------      
            public const int SUN_T17A_ChamferSN = 3450;
            public const int SUN_T17A_NoseSupportSN = 3460;// SUN_T17A_form_finish.nc
            public const int SUN_T17A_CBRoughSN = 3470;// SUN_T17A_cb_rough.nc
            public const int SUN_T17A_CBFinishSN = 3480;// SUN_T17A_cb_finish.nc
            public const int SUN_T17A_FormSN = 3490;      
            //--------SUN T18A--------      
            public const int SUN_T18A_ChamferSN = 3500;
            public const int SUN_T18A_NoseSupportSN = 3510;// SUN_T18A_form_finish.nc
            public const int SUN_T18A_CBRoughSN = 3520;// SUN_T18A_cb_rough.nc
            public const int SUN_T18A_CBFinishSN = 3530;// SUN_T18A_cb_finish.nc
            public const int SUN_T18A_FormSN = 3540;      
            //--------SUN T19A--------      
            public const int SUN_T19A_ChamferSN = 3550;
            public const int SUN_T19A_NoseSupportSN = 3560;// SUN_T19A_form_finish.nc
            public const int SUN_T19A_CBRoughSN = 3570;// SUN_T19A_cb_rough.nc
            public const int SUN_T19A_CBFinishSN = 3580;// SUN_T19A_cb_finish.nc
            public const int SUN_T19A_FormSN = 3590;      
            //--------SUN T21A--------      
            public const int SUN_T21A_ChamferSN = 3600;
            public const int SUN_T21A_NoseSupportSN = 3610;// SUN_T21A_form_finish.nc
            public const int SUN_T21A_CBRoughSN = 3620;// SUN_T21A_cb_rough.nc
            public const int SUN_T21A_CBFinishSN = 3630;// SUN_T21A_cb_finish.nc
            public const int SUN_T21A_FormSN = 3640;      
            //--------SUN T22A--------      
            public const int SUN_T22A_ChamferSN = 3650;
            public const int SUN_T22A_NoseSupportSN = 3660;// SUN_T22A_form_finish.nc
            public const int SUN_T22A_CBRoughSN = 3670;// SUN_T22A_cb_rough.nc
            public const int SUN_T22A_CBFinishSN = 3680;// SUN_T22A_cb_finish.nc
            public const int SUN_T22A_FormSN = 3690;      
            //--------SUN T23A--------      
            public const int SUN_T23A_ChamferSN = 3700;
            public const int SUN_T23A_NoseSupportSN = 3710;// SUN_T23A_form_finish.nc
            public const int SUN_T23A_CBRoughSN = 3720;// SUN_T23A_cb_rough.nc
            public const int SUN_T23A_CBFinishSN = 3730;// SUN_T23A_cb_finish.nc
            public const int SUN_T23A_FormSN = 3740;      
            //--------SUN T24A--------      
            public const int SUN_T24A_ChamferSN = 3750;
            public const int SUN_T24A_NoseSupportSN = 3760;// SUN_T24A_form_finish.nc
            public const int SUN_T24A_CBRoughSN = 3770;// SUN_T24A_cb_rough.nc
            public const int SUN_T24A_CBFinishSN = 3780;// SUN_T24A_cb_finish.nc
            public const int SUN_T24A_FormSN = 3790;
            //--------SUN T32A--------      
            public const int SUN_T32A_ChamferSN = 3800;
            public const int SUN_T32A_NoseSupportSN = 3810;// SUN_T32A_form_finish.nc
            public const int SUN_T32A_CBRoughSN = 3820;// SUN_T32A_cb_rough.nc
            public const int SUN_T32A_CBFinishSN = 3830;// SUN_T32A_cb_finish.nc
            public const int SUN_T32A_FormSN = 3840;      
            //--------SUN T33A--------      
            public const int SUN_T33A_ChamferSN = 3850;
            public const int SUN_T33A_NoseSupportSN = 3860;// SUN_T33A_form_finish.nc
            public const int SUN_T33A_CBRoughSN = 3870;// SUN_T33A_cb_rough.nc
            public const int SUN_T33A_CBFinishSN = 3880;// SUN_T33A_cb_finish.nc
            public const int SUN_T33A_FormSN = 3890;      
            //--------SUN T34A--------      
            public const int SUN_T34A_ChamferSN = 3900;
            public const int SUN_T34A_NoseSupportSN = 3910;// SUN_T34A_form_finish.nc
            public const int SUN_T34A_CBRoughSN = 3920;// SUN_T34A_cb_rough.nc
            public const int SUN_T34A_CBFinishSN = 3930;// SUN_T34A_cb_finish.nc
            public const int SUN_T34A_FormSN = 3940;
            //--------SUN T52A--------      
            public const int SUN_T52A_ChamferSN = 3950;
            public const int SUN_T52A_NoseSupportSN = 3960;// SUN_T52A_form_finish.nc
            public const int SUN_T52A_CBRoughSN = 3970;// SUN_T52A_cb_rough.nc
            public const int SUN_T52A_CBFinishSN = 3980;// SUN_T52A_cb_finish.nc
            public const int SUN_T52A_FormSN = 3990;      
            //--------SUN T53A--------      
            public const int SUN_T53A_ChamferSN = 4000;
            public const int SUN_T53A_NoseSupportSN = 4010;// SUN_T53A_form_finish.nc
            public const int SUN_T53A_CBRoughSN = 4020;// SUN_T53A_cb_rough.nc
            public const int SUN_T53A_CBFinishSN = 4030;// SUN_T53A_cb_finish.nc
            public const int SUN_T53A_FormSN = 4040;      
            //--------SUN T54A--------      
            public const int SUN_T54A_ChamferSN = 4050;
            public const int SUN_T54A_NoseSupportSN = 4060;// SUN_T54A_form_finish.nc
            public const int SUN_T54A_CBRoughSN = 4070;// SUN_T54A_cb_rough.nc
            public const int SUN_T54A_CBFinishSN = 4080;// SUN_T54A_cb_finish.nc
            public const int SUN_T54A_FormSN = 4090;        
            //--------SUN T62A--------      
            public const int SUN_T62A_ChamferSN = 4100;
            public const int SUN_T62A_NoseSupportSN = 4110;// SUN_T62A_form_finish.nc
            public const int SUN_T62A_CBRoughSN = 4120;// SUN_T62A_cb_rough.nc
            public const int SUN_T62A_CBFinishSN = 4130;// SUN_T62A_cb_finish.nc
            public const int SUN_T62A_FormSN = 4140;      
            //--------SUN T63A--------      
            public const int SUN_T63A_ChamferSN = 4150;
            public const int SUN_T63A_NoseSupportSN = 4160;// SUN_T63A_form_finish.nc
            public const int SUN_T63A_CBRoughSN = 4170;// SUN_T63A_cb_rough.nc
            public const int SUN_T63A_CBFinishSN = 4180;// SUN_T63A_cb_finish.nc
            public const int SUN_T63A_FormSN = 4190;      
            //--------SUN T64A--------      
            public const int SUN_T64A_ChamferSN = 4200;
            public const int SUN_T64A_NoseSupportSN = 4210;// SUN_T64A_form_finish.nc
            public const int SUN_T64A_CBRoughSN = 4220;// SUN_T64A_cb_rough.nc
            public const int SUN_T64A_CBFinishSN = 4230;// SUN_T64A_cb_finish.nc
            public const int SUN_T64A_FormSN = 4240;     
            //--------SUN T162A--------      
            public const int SUN_T162A_ChamferSN = 4250;
            public const int SUN_T162A_NoseSupportSN = 4260;// SUN_T162A_form_finish.nc
            public const int SUN_T162A_CBRoughSN = 4270;// SUN_T162A_cb_rough.nc
            public const int SUN_T162A_CBFinishSN = 4280;// SUN_T162A_cb_finish.nc
            public const int SUN_T162A_FormSN = 4290;      
            //--------SUN T163A--------      
            public const int SUN_T163A_ChamferSN = 4300;
            public const int SUN_T163A_NoseSupportSN = 4310;// SUN_T163A_form_finish.nc
            public const int SUN_T163A_CBRoughSN = 4320;// SUN_T163A_cb_rough.nc
            public const int SUN_T163A_CBFinishSN = 4330;// SUN_T163A_cb_finish.nc
            public const int SUN_T163A_FormSN = 4340;        
            
            //--------TAP 1/16-27NPT--------
            public const int TAP_1_16_27NPT_CBRoughSN = 5000;// TAP_1_16_27NPT_cb_rough.nc
            public const int TAP_1_16_27NPT_CBFinishSN = 5010;// TAP_1_16_27NPT_cb_finish.nc
            public const int TAP_1_16_27NPT_ChamferSN = 5020;// TAP_1_16_27NPT_chamfer.nc
            public const int TAP_1_16_27NPT_SN = 5030;// TAP_1_16_27NPT.nc
            //--------TAP 1/8-27NPT--------
            public const int TAP_1_8_27NPT_CBRoughSN = 5040;// TAP_1_8_27NPT_cb_rough.nc
            public const int TAP_1_8_27NPT_CBFinishSN = 5050;// TAP_1_8_27NPT_cb_finish.nc
            public const int TAP_1_8_27NPT_ChamferSN = 5060;// TAP_1_8_27NPT_chamfer.nc
            public const int TAP_1_8_27NPT_SN = 5070;// TAP_1_8_27NPT.nc
            //--------TAP 1/4-18NPT--------
            public const int TAP_1_4_18NPT_CBRoughSN = 5080;// TAP_1_4_18NPT_cb_rough.nc
            public const int TAP_1_4_18NPT_CBFinishSN = 5090;// TAP_1_4_18NPT_cb_finish.nc
            public const int TAP_1_4_18NPT_ChamferSN = 5100;// TAP_1_4_18NPT_chamfer.nc
            public const int TAP_1_4_18NPT_SN = 5110;// TAP_1_4_18NPT.nc
            //--------TAP 1/4-20NC--------
            public const int TAP_1_4_20NC_CBRoughSN = 5120;// TAP_1_4_20NC_cb_rough.nc
            public const int TAP_1_4_20NC_CBFinishSN = 5130;// TAP_1_4_20NC_cb_finish.nc
            public const int TAP_1_4_20NC_ChamferSN = 5140;// TAP_1_4_20NC_chamfer.nc
            public const int TAP_1_4_20NC_SN = 5150;// TAP_1_4_20NC.nc
            //--------TAP 1/4-BSPP--------
            public const int TAP_1_4_BSPP_CBRoughSN = 5160;// TAP_1_4_BSPP_cb_rough.nc
            public const int TAP_1_4_BSPP_CBFinishSN = 5170;// TAP_1_4_BSPP_cb_finish.nc
            public const int TAP_1_4_BSPP_ChamferSN = 5180;// TAP_1_4_BSPP_chamfer.nc
            public const int TAP_1_4_BSPP_SN = 5190;// TAP_1_4_BSPP.nc
            //--------TAP 5/16-18NC--------
            public const int TAP_5_16_18NC_CBRoughSN = 5200;// TAP_5_16_18NC_cb_rough.nc
            public const int TAP_5_16_18NC_CBFinishSN = 5210;// TAP_5_16_18NC_cb_finish.nc
            public const int TAP_5_16_18NC_ChamferSN = 5220;// TAP_5_16_18NC_chamfer.nc
            public const int TAP_5_16_18NC_SN = 5230;// TAP_5_16_18NC.nc
            //--------TAP 5/16-24NF--------
            public const int TAP_5_16_24NF_CBRoughSN = 5240;// TAP_5_16_24NF_cb_rough.nc
            public const int TAP_5_16_24NF_CBFinishSN = 5250;// TAP_5_16_24NF_cb_finish.nc
            public const int TAP_5_16_24NF_ChamferSN = 5260;// TAP_5_16_24NF_chamfer.nc
            public const int TAP_5_16_24NF_SN = 5270;// TAP_5_16_24NF.nc
            //--------TAP 3/8-16NC--------
            public const int TAP_3_8_16NC_CBRoughSN = 5280;// TAP_3_8_16NC_cb_rough.nc
            public const int TAP_3_8_16NC_CBFinishSN = 5290;// TAP_3_8_16NC_cb_finish.nc
            public const int TAP_3_8_16NC_ChamferSN = 5300;// TAP_3_8_16NC_chamfer.nc
            public const int TAP_3_8_16NC_SN = 5310;// TAP_3_8_16NC.nc
            //--------TAP 3/8-18NPT--------
            public const int TAP_3_8_18NPT_CBRoughSN = 5320;// TAP_3_8_18NPT_cb_rough.nc
            public const int TAP_3_8_18NPT_CBFinishSN = 5330;// TAP_3_8_18NPT_cb_finish.nc
            public const int TAP_3_8_18NPT_ChamferSN = 5340;// TAP_3_8_18NPT_chamfer.nc
            public const int TAP_3_8_18NPT_SN = 5350;// TAP_3_8_18NPT.nc
            //--------TAP 3/8-24NF--------
            public const int TAP_3_8_24NF_CBRoughSN = 5360;// TAP_3_8_24NF_cb_rough.nc
            public const int TAP_3_8_24NF_CBFinishSN = 5370;// TAP_3_8_24NF_cb_finish.nc
            public const int TAP_3_8_24NF_ChamferSN = 5380;// TAP_3_8_24NF_chamfer.nc
            public const int TAP_3_8_24NF_SN = 5390;// TAP_3_8_24NF.nc
            //--------TAP 3/8-BSPP-------
            public const int TAP_3_8_BSPP_CBRoughSN = 5400;// TAP_3_8_BSPP_cb_rough.nc
            public const int TAP_3_8_BSPP_CBFinishSN = 5410;// TAP_3_8_BSPP_cb_finish.nc
            public const int TAP_3_8_BSPP_ChamferSN = 5420;// TAP_3_8_BSPP_chamfer.nc
            public const int TAP_3_8_BSPP_SN = 5430;// TAP_3_8_BSPP.nc
            //--------TAP 7/16-14NC--------
            public const int TAP_7_16_14NC_CBRoughSN = 5440;// TAP_7_16_14NC_cb_rough.nc
            public const int TAP_7_16_14NC_CBFinishSN = 5450;// TAP_7_16_14NC_cb_finish.nc
            public const int TAP_7_16_14NC_ChamferSN = 5460;// TAP_7_16_14NC_chamfer.nc
            public const int TAP_7_16_14NC_SN = 5470;// TAP_7_16_14NC.nc
            //--------TAP 7/16-20NF--------
            public const int TAP_7_16_20NF_CBRoughSN = 5480;// TAP_7_16_20NF_cb_rough.nc
            public const int TAP_7_16_20NF_CBFinishSN = 5490;// TAP_7_16_20NF_cb_finish.nc
            public const int TAP_7_16_20NF_ChamferSN = 5500;// TAP_7_16_20NF_chamfer.nc
            public const int TAP_7_16_20NF_SN = 5510;// TAP_7_16_20NF.nc
            //-------TAP 1/2-13NC--------
            public const int TAP_1_2_13NC_CBRoughSN = 5520;// TAP_1_2_13NC_cb_rough.nc
            public const int TAP_1_2_13NC_CBFinishSN = 5530;// TAP_1_2_13NC_cb_finish.nc
            public const int TAP_1_2_13NC_ChamferSN = 5540;// TAP_1_2_13NC_chamfer.nc
            public const int TAP_1_2_13NC_SN = 5550;// TAP_1_2_13NC.nc
            //--------TAP 1/2-14NPT--------
            public const int TAP_1_2_14NPT_CBRoughSN = 5560;// TAP_1_2_14NPT_cb_rough.nc
            public const int TAP_1_2_14NPT_CBFinishSN = 5570;// TAP_1_2_14NPT_cb_finish.nc
            public const int TAP_1_2_14NPT_ChamferSN = 5580;// TAP_1_2_14NPT_chamfer.nc
            public const int TAP_1_2_14NPT_SN = 5590;// TAP_1_2_14NPT.nc
            //--------TAP 1/2-20NF--------
            public const int TAP_1_2_20NF_CBRoughSN = 5600;// TAP_1_2_20NF_cb_rough.nc
            public const int TAP_1_2_20NF_CBFinishSN = 5610;// TAP_1_2_20NF_cb_finish.nc
            public const int TAP_1_2_20NF_ChamferSN = 5620;// TAP_1_2_20NF_chamfer.nc
            public const int TAP_1_2_20NF_SN = 5630;// TAP_1_2_20NF.nc
            //--------TAP 1/2-BSPP--------
            public const int TAP_1_2_BSPP_CBRoughSN = 5640;// TAP_1_2_BSPP_cb_rough.nc
            public const int TAP_1_2_BSPP_CBFinishSN = 5650;// TAP_1_2_BSPP_cb_finish.nc
            public const int TAP_1_2_BSPP_ChamferSN = 5660;// TAP_1_2_BSPP_chamfer.nc
            public const int TAP_1_2_BSPP_SN = 5670;// TAP_1_2_BSPP.nc
            //--------TAP 9/16-18NF--------
            public const int TAP_9_16_18NF_CBRoughSN = 5680;// TAP_9_16_18NF_cb_rough.nc
            public const int TAP_9_16_18NF_CBFinishSN = 5690;// TAP_9_16_18NF_cb_finish.nc
            public const int TAP_9_16_18NF_ChamferSN = 5700;// TAP_9_16_18NF_chamfer.nc
            public const int TAP_9_16_18NF_SN = 5710;// TAP_9_16_18NF.nc
            //--------TAP 3/4-10NC--------
            public const int TAP_3_4_10NC_CBRoughSN = 5720;// TAP_3_4_10NC_cb_rough.nc
            public const int TAP_3_4_10NC_CBFinishSN = 5730;// TAP_3_4_10NC_cb_finish.nc
            public const int TAP_3_4_10NC_ChamferSN = 5740;// TAP_3_4_10NC_chamfer.nc
            public const int TAP_3_4_10NC_SN = 5750;// TAP_3_4_10NC.nc
            //--------TAP 3/4-16NF--------
            public const int TAP_3_4_16NF_CBRoughSN = 5760;// TAP_3_4_16NF_cb_rough.nc
            public const int TAP_3_4_16NF_CBFinishSN = 5770;// TAP_3_4_16NF_cb_finish.nc
            public const int TAP_3_4_16NF_ChamferSN = 5780;// TAP_3_4_16NF_chamfer.nc
            public const int TAP_3_4_16NF_SN = 5790;// TAP_3_4_16NF.nc
            //--------TAP 5/8-11NC--------
            public const int TAP_5_8_11NC_CBRoughSN = 5800;// TAP_5_8_11NC_cb_rough.nc
            public const int TAP_5_8_11NC_CBFinishSN = 5810;// TAP_5_8_11NC_cb_finish.nc
            public const int TAP_5_8_11NC_ChamferSN = 5820;// TAP_5_8_11NC_chamfer.nc
            public const int TAP_5_8_11NC_SN = 5830;// TAP_5_8_11NC.nc
            //--------TAP 7/8-14NF--------
            public const int TAP_7_8_14NF_CBRoughSN = 5840;// TAP_7_8_14NF_cb_rough.nc
            public const int TAP_7_8_14NF_CBFinishSN = 5850;// TAP_7_8_14NF_cb_finish.nc
            public const int TAP_7_8_14NF_ChamferSN = 5860;// TAP_7_8_14NF_chamfer.nc
            public const int TAP_7_8_14NF_SN = 5870;// TAP_7_8_14NF.nc
            //--------TAP 7/8-14NF Special--------
            public const int TAP_7_8_14NFSpecial_CBRoughSN = 5880;// TAP_7_8_14NFSpecial_cb_rough.nc
            public const int TAP_7_8_14NFSpecial_CBFinishSN = 5890;// TAP_7_8_14NFSpecial_cb_finish.nc
            public const int TAP_7_8_14NFSpecial_ChamferSN = 5900;// TAP_7_8_14NFSpecial_chamfer.nc
            public const int TAP_7_8_14NFSpecial_SN = 5910;// TAP_7_8_14NFSpecial.nc
            //--------TAP 1-14NF--------
            public const int TAP_1_14NF_CBRoughSN = 5920;// TAP_1_14NF_cb_rough.nc
            public const int TAP_1_14NF_CBFinishSN = 5930;// TAP_1_14NF_cb_finish.nc
            public const int TAP_1_14NF_ChamferSN = 5940;// TAP_1_14NF_chamfer.nc
            public const int TAP_1_14NF_SN = 5950;// TAP_1_14NF.nc
            //--------TAP 10-24NC--------
            public const int TAP_10_24NC_CBRoughSN = 5960;// TAP_10_24NC_cb_rough.nc
            public const int TAP_10_24NC_CBFinishSN = 5970;// TAP_10_24NC_cb_finish.nc
            public const int TAP_10_24NC_ChamferSN = 5980;// TAP_10_24NC_chamfer.nc
            public const int TAP_10_24NC_SN = 5990;// TAP_10_24NC.nc
            //--------TAP M5-0.8--------
            public const int TAP_M5_0d8_CBRoughSN = 6000;// TAP_M5_0d8_cb_rough.nc
            public const int TAP_M5_0d8_CBFinishSN = 6010;// TAP_M5_0d8_cb_finish.nc
            public const int TAP_M5_0d8_ChamferSN = 6020;// TAP_M5_0d8_chamfer.nc
            public const int TAP_M5_0d8_SN = 6030;// TAP_M5_0d8.nc
            //--------TAP M6-1.0-----------
            public const int TAP_M6_1d0_CBRoughSN = 6040;// TAP_M6_1d0_cb_rough.nc
            public const int TAP_M6_1d0_CBFinishSN = 6050;// TAP_M6_1d0_cb_finish.nc
            public const int TAP_M6_1d0_ChamferSN = 6060;// TAP_M6_1d0_chamfer.nc
            public const int TAP_M6_1d0_SN = 6070;// TAP_M6_1d0.nc
            //--------TAP M8-1.25--------
            public const int TAP_M8_1d25_CBRoughSN = 6080;// TAP_M8_1d25_cb_rough.nc
            public const int TAP_M8_1d25_CBFinishSN = 6090;// TAP_M8_1d25_cb_finish.nc
            public const int TAP_M8_1d25_ChamferSN = 6100;// TAP_M8_1d25_chamfer.nc
            public const int TAP_M8_1d25_SN = 6110;// TAP_M8_1d25.nc
            //--------TAP M10-1.5--------
            public const int TAP_M10_1d5_CBRoughSN = 6120;// TAP_M10_1d5_cb_rough.nc
            public const int TAP_M10_1d5_CBFinishSN = 6130;// TAP_M10_1d5_cb_finish.nc
            public const int TAP_M10_1d5_ChamferSN = 6140;// TAP_M10_1d5_chamfer.nc
            public const int TAP_M10_1d5_SN = 6150;// TAP_M10_1d5.nc
            //--------TAP M12-1.75--------
            public const int TAP_M12_1d75_CBRoughSN = 6160;// TAP_M12_1d75_cb_rough.nc
            public const int TAP_M12_1d75_CBFinishSN = 6170;// TAP_M12_1d75_cb_finish.nc
            public const int TAP_M12_1d75_ChamferSN = 6180;// TAP_M12_1d75_chamfer.nc
            public const int TAP_M12_1d75_SN = 6190;// TAP_M12_1d75.nc
            //--------TAP M16-2.0--------
            public const int TAP_M16_2d0_CBRoughSN = 6200;// TAP_M16_2d0_cb_rough.nc
            public const int TAP_M16_2d0_CBFinishSN = 6210;// TAP_M16_2d0_cb_finish.nc
            public const int TAP_M16_2d0_ChamferSN = 6220;// TAP_M16_2d0_chamfer.nc
            public const int TAP_M16_2d0_SN = 6230;// TAP_M16_2d0.nc
            //--------TAP M20-1.5--------
            public const int TAP_M20_1d5_CBRoughSN = 6240;// TAP_M20_1d5_cb_rough.nc
            public const int TAP_M20_1d5_CBFinishSN = 6250;// TAP_M20_1d5_cb_finish.nc
            public const int TAP_M20_1d5_ChamferSN = 6260;// TAP_M20_1d5_chamfer.nc
            public const int TAP_M20_1d5_SN = 6270;// TAP_M20_1d5.nc
            //-------孔位
            public const int HoleWithCB_ChamferSN = 6300;// HoleWithCBChamfer_Edm_op1_C3_Rough

        }
        #endregion
    }
}
