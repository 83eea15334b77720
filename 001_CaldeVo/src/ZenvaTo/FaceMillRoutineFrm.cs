/*
 * Builds the face-mill routine screen for a first tool and up to two follow-on tools, and
 * refreshes it from a saved routine text file when one exists. On load, the form reads the
 * material from the file, fills tool 1's labels from its data, and then parses the file's records
 * in a fixed order: tool 1 cut path, tool 2, tool 3 with its Z value, and part dimensions. Each
 * record is consumed in turn from a shared string passed by reference. Values read from the file
 * are copied into the ori* fields as a baseline. The routine text regenerated right after parsing
 * is kept in oriRoutineContent. Tools built as bin assemblies take a shorter load path that shows
 * only the first tool and a sketch picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        const String MsgMachHPos = "Please setup machine home position first!";

        /// <summary>
        /// Filled in myInitial with every rectangle below, then handed by reference to
        /// Co_ordinateInitial; a new rectangle only takes part if it is also added to that array.
        /// </summary>
        MyRectangle[] myRectArray;
        MyRectangle No2TlRmvRect = new MyRectangle(26, 179, 59, 59);
        MyRectangle No3TlRmvRect = new MyRectangle(26, 260, 59, 59);
        MyRectangle N02TlSelRect = new MyRectangle(243, 169, 84, 79);
        MyRectangle N03TlSelRect = new MyRectangle(243, 250, 84, 79);
        MyRectangle materialRect = new MyRectangle(5, 30, 168, 54);
        MyRectangle ActSel1Rect = new MyRectangle(330, 86, 64, 80);
        MyRectangle ActSel2Rect = new MyRectangle(330, 168, 64, 80);
        MyRectangle OnNo2Rect = new MyRectangle(177, 170, 63, 72);
        MyRectangle OnNo3Rect = new MyRectangle(177, 252, 63, 72);
        MyRectangle SaveRect = new MyRectangle(815, 20, 96, 86);
        MyRectangle NextRect = new MyRectangle(911, 20, 96, 86);

        MyRectangle No1CutPathRect = new MyRectangle(331, 87, 61, 74);
        MyRectangle No2CutPathRect = new MyRectangle(331, 169, 61, 74);
        MyRectangle No1SqRect = new MyRectangle(396, 87, 61, 74);
        MyRectangle No2SqRect = new MyRectangle(396, 169, 61, 74);
        MyRectangle No3SqRect = new MyRectangle(396, 250, 61, 74);
        SmtTlSetBaseFrm smartTlSet = new SmtTlSetBaseFrm();

        /// <summary>
        /// Set to routineContent right after a routine file is parsed, so it holds the text
        /// regenerated from the values as loaded.
        /// </summary>
        String oriRoutineContent = String.Empty;
        String routineContent = String.Empty;
        Int32 startPt = -1;
        Int32 moveDirection = -1;
        System.Collections.Generic.List<WCSOffset> WCSList = new System.Collections.Generic.List<WCSOffset>();
        Tool tool1, tool2, tool3;
        CMTool comTool2, comTool3;
        /// <summary>
        /// Set from the first tool's TlHdAsmby in the single-tool constructor (3 gives a bin
        /// assembly, 2 a CM assembly); they choose which ID names the routine file and which
        /// loading path runs.
        /// </summary>
        Boolean T1IsBinTlAssm, T1IsCMTlAssm, T3IsCMTlAssm;
        Boolean T2IsCMTlNoHd, T3IsCMTlNoHd;

        /// <summary>
        /// Emax1 is filled from tool 1 and shown in EmaxCutLab; Emax2 and Emax3 are filled from the
        /// tools read out of the routine file.
        /// </summary>
        Decimal Emax1, Emax2, Emax3;
        int oldDiaPercent1;
        int newDiaPercent1;
        int oldDiaPercent2;
        int newDiaPercent2;
        /// <summary>
        /// Action flags for tools 2 and 3, read from the second field of their routine records;
        /// they decide whether each tool's action stock label is shown.
        /// </summary>
        Boolean T2ActF, T3ActF;
        PartShape shape;
        Machine machine;

        Boolean IsMachHomePosSetup;
        /// <summary>
        /// Used only for its ToolNum, which is shown in aliasLab when the form is opened through
        /// the alias constructor.
        /// </summary>
        Tool aliasFirstTl;
        Boolean FirstTlIsAlias;

        #region variables from holder's sketch
        Int32 cutNo;
        Decimal cutDia1;
        Decimal cutDia2;
        Decimal cutDia3;
        Decimal lowerCoef;
        /// <summary>
        /// Each ori* field holds the value captured from the routine file at load by
        /// SetOriPartData; its partner holds the current value.
        /// </summary>
        Decimal oriRoughH, RoughH;
        Decimal oriFinishH, FinishH;
        Decimal oriX1, X1;
        Decimal oriY1, Y1;
        Decimal oriX2, X2;
        Decimal oriY2, Y2;
        Decimal oriFirstCut, FirstCut;
        Decimal oriLastCut, LastCut;
        Decimal oriPartDia, PartDia;
        String oriMaterial;
        #endregion

        Boolean XCoordReadyF;
        Boolean YCoordReadyF;
        Boolean MoveUpDnReadyF;

        #region controls
        System.ComponentModel.IContainer components;
        TextBoxEx ThickABoxEx;
        TextBoxEx FinishedThickBoxEx;
        TextBoxEx LastCutBoxEx;
        TextBoxEx FirstCutBoxEx;
        TextBoxEx Y2BoxEx;
        TextBoxEx X2BoxEx;
        TextBoxEx X1BoxEx;
        TextBoxEx Y1BoxEx;
        Label CutNoLab;
        Label RemainCutLab;
        TextBoxEx PercDiaBoxEx1;
        Label DataMissingLab2;
        Label DataMissingLab3;
        Label TlNoLab1;
        PictureBox TlPic1;
        TextBoxEx PercDiaBoxEx2;
        PictureBox TlPic2;
        PictureBox TlPic3;
        Label TlNoLab2;
        Label TlNoLab3;
        Label DataMissingLab1;
        PictureBox NSavepic;
        Label MaterialLabel;
        Label FirstCutLab;
        Label EmaxCutLab;
        Label LastCutLab;
        Label FixtureNoLab;
        Label XLenLab;
        Label YLenLab;
        Label ZLenLab;
        Label DiaLab1;
        Label SqLab1;
        Label SqLab2;
        Label DiaLab2;
        Label SqLab3;
        Label DiaLab3;
        TextBoxEx ZBoxEx3;
        Label CutPathLab1;
        Label CutPathLab2;
        Label ActionLab1;
        Label ActionLab2;
        Label MachNoLab;
        Label SpeedLab1;
        Label FeedLab1;
        Label SpeedLab2;
        Label FeedLab2;
        Label SpeedLab3;
        Label FeedLab3;
        Label ActStkLab2;
        Label ActStkLab3;
        PictureBox BinTlAssmSktPic;
        Label ActionLab3;
        Label CutPathLab3;
        DoubleBufferPanel ShapePanel;
        TextBoxEx DTxtBox;
        Label TglMatrlShLab;
        Label RectSetStPtLab;
        Label RectFixNoLab;
        Label Z1Lab;
        Label Z2Lab;
        Label label2;
        DoubleBufferPanel StartLocPanel;
        Label CloseLab;
        Label aliasLab;
        Label SqStkLab1;
        Label SqStkLab2;
        Label SqStkLab3;
        Label ZsLab;
        Label VminusLabel;
        Label VplusLabel;
        Label HminusLabel;
        Label HplusLabel;
        OnOffButton.OnOffButton XOnOffBttn;
        Label DirectVLab;
        Label DirectHLab;
        OnOffButton.OnOffButton DirectOnOffBttn;
        OnOffButton.OnOffButton YOnOffBttn;
        Label label1;
        #endregion

        /// <summary>
        /// When TlHdAsmby is 3 the tool is marked as a bin assembly, when it is 2 as a CM assembly;
        /// any other value leaves both flags false, so the routine file is then named by ToolID.
        /// </summary>
        public FaceMillRoutineFrm(Tool tool, Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
            tool1 = tool;
            if(tool.TlHdAsmby == 3)
            {
                T1IsBinTlAssm = true;
            }
            else if(tool.TlHdAsmby == 2)
                T1IsCMTlAssm = true;
        }

        /// <summary>
        /// Sets neither assembly flag, so the master tool's ToolID names the routine file and the
        /// full load path runs, with aliasLab shown later.
        /// </summary>
        public FaceMillRoutineFrm(Tool masterTl, Tool aliasTl, Machine machine)
        {
            InitializeComponent();
            tool1 = masterTl;
            aliasFirstTl = aliasTl;
            FirstTlIsAlias = true;
            this.machine = machine;
        }

        void myInitial()
        {
            // Every hit rectangle declared on this form is listed here in one array so the
            // coordinate setup handles them in a single call; this runs first in the Load handler.
            myRectArray = new MyRectangle[] {
                No2TlRmvRect, No3TlRmvRect, N02TlSelRect, N03TlSelRect, materialRect, 
                ActSel1Rect, ActSel2Rect, OnNo2Rect, OnNo3Rect, SaveRect, NextRect,
                No1CutPathRect, No2CutPathRect, No1SqRect, No2SqRect, No3SqRect
            };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// to prevent flickering
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        #region FaceMillRoutineFrm_Load
        /// <summary>
        /// The steps run in order: coordinates, unit coefficient, fonts, default rectangle shape,
        /// material, then tools. The material must be read before any tool is shown, because
        /// ShowFdSpdFn copies myStaticVar.SelMaterialStr into MaterialLabel. Any exception is shown
        /// in MsgLab, and SetBackGround still runs in finally, even after the bin-assembly early
        /// return.
        /// </summary>
        private void FaceMillRoutineFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // 0.2 inch and 5.08 mm are the same length (0.2 × 25.4 = 5.08), so lowerCoef keeps
                // one physical size in either unit system.
                if (myStaticVar.UnitType == "inch")
                    lowerCoef = 0.2M;
                else
                    lowerCoef = 5.08M;

                Font smallFont = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
                XLenLab.Font = smallFont;
                YLenLab.Font = smallFont;
                ZLenLab.Font = smallFont;

                SetRectangleShapeVal();
                ShapePanel.Location = new Point(0, 473);
                ParseMasterialData();

                // Bin assemblies skip cut-path selection, the SQ stock labels for tools 2 and 3,
                // and the shape switch; the return still passes through finally.
                if (T1IsBinTlAssm)
                {
                    BinTlAssmLoadFn();
                    if (CheckRoutineFile())
                        oriRoutineContent = routineContent;
                    SqLab1.Text = SQFrm.getSQgroupID(tool1.TlName, tool1.TlPicID).ToString();
                    UpdateSavePic();
                    return;
                }

                // Tool 1 is the master: it is not a second tool, so no action stock label is
                // passed; it is not a chamfer tool, so its diameter percent box and cut diameter
                // are filled.
                GetTWTl(tool1, TlNoLab1, TlPic1, DiaLab1, SqLab1, out Emax1, out oldDiaPercent1, out newDiaPercent1, out cutDia1,
                    PercDiaBoxEx1, FeedLab1, SpeedLab1, DataMissingLab1, false, true, null, false);
                ShowEmaxLabVal();
                // The rectangle shape is already set above, so only a third-tool action of MsiCxy
                // changes the outline; the file must be parsed first, because ParseRoutineContent
                // fills ActionLab3.
                if (CheckRoutineFile())
                {
                    if (ActionLab3.Text == ChamferMillPathType.MsiCxy)
                        SetCircleShapeVal();
                    else if (ActionLab3.Text == ChamferMillPathType.MsiLxy)
                        SetRectangleShapeVal();
                    oriRoutineContent = routineContent;
                }
                SelCutPathFn3();
                SqLab1.Text = SQFrm.getSQgroupID(tool1.TlName, tool1.TlPicID).ToString();
                SetSQStkVis(SqLab1, SqStkLab1);
                SetSQStkVis(SqLab2, SqStkLab2);
                SetSQStkVis(SqLab3, SqStkLab3);
                ShowMachNoFixtureCount();
                CheckMachHasCoordinatesMoveDir();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackGround();
            }
        }

        #region util functions
        /// <summary>
        /// Bin and CM assemblies name their file by AsgndTlID, other tools by ToolID. For example,
        /// ToolID 12 gives "…\Face MILL\12.txt". When the file is found, parsing fills the part
        /// fields, and the baseline and text boxes are then set from them. Without a file, nothing
        /// changes and false is returned.
        /// </summary>
        private Boolean CheckRoutineFile()
        {
            String fileName;
            if (T1IsCMTlAssm || T1IsBinTlAssm)
                fileName = "C:\\SAM\\Routines\\Face MILL\\" + tool1.AsgndTlID.ToString() + ".txt";
            else
                fileName = "C:\\SAM\\Routines\\Face MILL\\" + tool1.ToolID + ".txt";
            if (System.IO.File.Exists(fileName))
            {
                string content = myFunctionModel.GetFileContent(fileName);
                ParseRoutineContent(content);
                SetOriPartData();
                SetIniPartData();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void SetOriPartData()
        {
            oriRoughH = RoughH;
            oriFinishH = FinishH;
            oriX1 = X1;
            oriY1 = Y1;
            oriX2 = X2;
            oriY2 = Y2;
            oriPartDia = PartDia;
            oriFirstCut = FirstCut;
            oriLastCut = LastCut;
            // The material baseline comes from the shared static selection, which
            // ParseMasterialData has already set from the same file during Load.
            oriMaterial = myStaticVar.SelMaterialStr;
        }

        private void SetIniPartData()
        {
            ThickABoxEx.Text = RoughH.ToString();
            FinishedThickBoxEx.Text = FinishH.ToString();

            X1BoxEx.Text = X1.ToString();
            Y1BoxEx.Text = Y1.ToString();
            X2BoxEx.Text = X2.ToString();
            Y2BoxEx.Text = Y2.ToString();
            DTxtBox.Text = PartDia.ToString();
            FirstCutBoxEx.Text = FirstCut.ToString();
            LastCutBoxEx.Text = LastCut.ToString();

        }

        /// <summary>
        /// Records are consumed in a fixed order, because each ParseFn call cuts the first
        /// ';'-ended record off content. A record such as "N2:TW5,1,path;" gives tn "TW5", OnOff
        /// "1" and the path "path". In tn, "C3" selects comTool[2] through Substring(1), and "TW5"
        /// selects tool[4] through Substring(2). The "C" test runs first, and "TW" contains no C.
        /// </summary>
        private void ParseRoutineContent(String content)
        {
            string tn, cutPathType, OnOff;
            ParseFn(ref content, out tn, out OnOff, out cutPathType);
            if (cutPathType != String.Empty)
            {
                FMCutPathSetFn(cutPathType, ActionLab1, CutPathLab1);
            }
            // The first record only supplies tool 1's cut path; tool 1 itself comes from the
            // constructor, so its tool-name field is ignored.
            SqLab1.Text = SQFrm.getSQgroupID(tool1.TlName, tool1.TlPicID).ToString();

            ParseFn(ref content, out tn, out OnOff, out cutPathType);
            if (tn.ToUpper().Contains("C")) //CM Tool
            {
                comTool2 = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];
                T2IsCMTlNoHd = true;

                T2ActF = myConvertor.ToBool(OnOff);
                GetCMTlNoHd(comTool2, TlNoLab2, TlPic2, DiaLab2, SqLab2, out Emax2, out oldDiaPercent2, out newDiaPercent2, out cutDia2,
                   PercDiaBoxEx2, FeedLab2, SpeedLab2, DataMissingLab2, true, T2ActF, ActStkLab2,false);
            }

            else if (tn.ToUpper().Contains("TW"))
            {
                tool2 = TWformObject.Instance.tool[myConvertor.ToInt16(tn.Substring(2)) - 1];
                T2ActF = myConvertor.ToBool(OnOff);
                GetTWTl(tool2, TlNoLab2, TlPic2, DiaLab2, SqLab2, out Emax2, out oldDiaPercent2, out newDiaPercent2, out cutDia2,
                    PercDiaBoxEx2, FeedLab2, SpeedLab2, DataMissingLab2, true, T2ActF, ActStkLab2,false);
            }

            // Tool 2's sequence label is its group ID plus 0.1, so group 4 shows as 4.1; tool 3
            // below shows the plain group ID.
            if (comTool2 != null || tool2 != null)
            {
                string toolID;
                string picID;
                if (comTool2 != null)
                {
                    toolID = comTool2.TlName;
                    picID = comTool2.TlPicID;
                }
                else
                {
                    toolID = tool2.TlName;
                    picID = tool2.TlPicID;
                }
                Decimal sq = SQFrm.getSQgroupID(toolID, picID)+0.1M;
                SqLab2.Text = sq.ToString();
                ActionLab2.Text = cutPathType;
                FMCutPathSetFn(cutPathType, ActionLab2, CutPathLab2);
            }
            else if (T2IsCMTlNoHd)
            {
                GetCMTlNoHd(comTool2, TlNoLab2, TlPic2, DiaLab2, SqLab2, out Emax2, out oldDiaPercent2, out newDiaPercent2, out cutDia2,
                   PercDiaBoxEx2, FeedLab2, SpeedLab2, DataMissingLab2, true, false, ActStkLab2,false);
            }
            else if (tn != "")
            {
                GetTWTl(tool2, TlNoLab2, TlPic2, DiaLab2, SqLab2, out Emax2, out oldDiaPercent2, out newDiaPercent2, out cutDia2,
                    PercDiaBoxEx2, FeedLab2, SpeedLab2, DataMissingLab2, true, false, ActStkLab2,false);
            }

            string cutZ;
            ParseFn(ref content, out tn, out OnOff, out cutPathType, out cutZ);
            
            // The third record carries an extra Z field; it goes straight into ZBoxEx3 and is
            // empty when the record has neither four nor five values.
            ZBoxEx3.Text = cutZ;
            int oldDiaPercent3, newDiaPercent3;
            if (tn.ToUpper().Contains("C")) //CM Tool
            {
                comTool3 = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];
                T3IsCMTlNoHd = true;

                T3ActF = myConvertor.ToBool(OnOff);
                // Tool 3 is handled as a chamfer tool: no diameter percent box is passed and its
                // percentages are set to 0, so ShowDiaPercent is never reached with the null box.
                GetCMTlNoHd(comTool3, TlNoLab3, TlPic3, DiaLab3, SqLab3, out Emax3, out oldDiaPercent3, out newDiaPercent3, out cutDia3,
                   null, FeedLab3, SpeedLab3, DataMissingLab3, true, T3ActF, ActStkLab3,true);
            }

            else if (tn.ToUpper().Contains("TW"))
            {
                tool3 = TWformObject.Instance.tool[myConvertor.ToInt16(tn.Substring(2)) - 1];
                T3ActF = myConvertor.ToBool(OnOff);
                GetTWTl(tool3, TlNoLab3, TlPic3, DiaLab3, SqLab3, out Emax3, out oldDiaPercent3, out newDiaPercent3, out cutDia3,
                    null, FeedLab3, SpeedLab3, DataMissingLab3, true, T3ActF, ActStkLab3,true);
            }

            if (comTool3 != null || tool3 != null)
            {
                string toolID;
                string picID;
                if (comTool3 != null)
                {
                    toolID = comTool3.TlName;
                    picID = comTool3.TlPicID;
                }
                else
                {
                    toolID = tool3.TlName;
                    picID = tool3.TlPicID;
                }
                SqLab3.Text = SQFrm.getSQgroupID(toolID, picID).ToString();
                ActionLab3.Text = cutPathType;
                FMCutPathSetFn(cutPathType, ActionLab3, CutPathLab3);
            }
            else if (T3IsCMTlNoHd)
            {
                GetCMTlNoHd(comTool3, TlNoLab3, TlPic3, DiaLab3, SqLab3, out Emax3, out oldDiaPercent3, out newDiaPercent3, out cutDia3,
                   null, FeedLab3, SpeedLab3, DataMissingLab3, true, false, ActStkLab3,true);
            }
            else if ( tn != "")
            {
                GetTWTl(tool3, TlNoLab3, TlPic3, DiaLab3, SqLab3, out Emax3, out oldDiaPercent3, out newDiaPercent3, out cutDia3,
                    null, FeedLab3, SpeedLab3, DataMissingLab3, true, false, ActStkLab3,true);
            }


            // After the three tool records have been consumed, content starts at the dimension
            // record.
            ParseDimmensionData(content);

            // The routine text is regenerated from the parsed state, and the Load handler copies
            // it into oriRoutineContent.
            routineContent = GenRoutineFileContent();
        }

        /// <summary>
        /// Reads the text between "N5:" and the next ';' as the material. For example, "N5:Steel;"
        /// gives "Steel", whose PMaterialID is then looked up in PartMaterial. An empty value keeps
        /// the current selection, but oriMaterial is still set from it.
        /// </summary>
        private void ParseMasterialData()
        {
            string fileName;
            if (T1IsCMTlAssm || T1IsBinTlAssm)
                fileName = "C:\\SAM\\Routines\\Face MILL\\" + tool1.AsgndTlID.ToString() + ".txt";
            else
                fileName = "C:\\SAM\\Routines\\Face MILL\\" + tool1.ToolID + ".txt";
            if (System.IO.File.Exists(fileName))
            {
                string content = myFunctionModel.GetFileContent(fileName);
                // Both markers are checked only for presence. The ';' search after "N5:" is done
                // on the cut string, so a file whose only ';' comes before "N5:" would make
                // IndexOf return -1.
                if (content.Contains("N5:") && content.Contains(";"))
                {
                    int pos = content.IndexOf("N5:");
                    string oneLine = content.Substring(pos + 3);
                    pos = oneLine.IndexOf(";");
                    oneLine = oneLine.Substring(0, pos);
                    if (oneLine != "")
                    {
                        myStaticVar.SelMaterialStr = oneLine;
                        myStaticVar.SelMaterialID = myConvertor.ToInt32(
                            SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("PartMaterial", "PMaterialID", "Material", myStaticVar.SelMaterialStr),
                            myStaticVar.ConnStrTWMDB));
                    }
                    oriMaterial = myStaticVar.SelMaterialStr;
                }
            }
        }

        /// <summary>
        /// Expects the first remaining record to hold at least nine comma-separated values after
        /// its ':': rough height, finished height, X1, Y1, X2, Y2, part diameter, first cut, last
        /// cut. Fewer values leave all nine fields unchanged. The "N4" test looks anywhere in the
        /// remaining text, not just in this record.
        /// </summary>
        private void ParseDimmensionData(string content)
        {
            if (content.Contains("N4") && content.Contains(";"))
            {
                int pos = content.IndexOf(";");
                string oneLine = content.Substring(0, pos);
                content = content.Substring(pos + 1);
                if (oneLine.Contains(":"))
                {
                    pos = oneLine.IndexOf(":");
                    oneLine = oneLine.Substring(pos + 1);
                    string[] values = oneLine.Split(',');
                    if (values.Length > 8)
                    {
                        RoughH = myConvertor.ToDecimal(values[0]);
                        FinishH = myConvertor.ToDecimal(values[1]);
                        X1 = myConvertor.ToDecimal(values[2]);
                        Y1 = myConvertor.ToDecimal(values[3]);
                        X2 = myConvertor.ToDecimal(values[4]);
                        Y2 = myConvertor.ToDecimal(values[5]);
                        PartDia = myConvertor.ToDecimal(values[6]);
                        FirstCut = myConvertor.ToDecimal(values[7]);
                        LastCut = myConvertor.ToDecimal(values[8]);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first record up to its ';' through the ref parameter and returns its first
        /// three comma fields after ':'. For example, "N1:TW2,1,Lxy,9" yields "TW2", "1" and "Lxy".
        /// With fewer than three fields, or no ':', the outputs stay empty but the record is still
        /// consumed.
        /// </summary>
        private void ParseFn(ref string content, out string tn, out string OnOff, out string cutPathType)
        {
            tn = String.Empty;
            OnOff = String.Empty;
            cutPathType = String.Empty;
            if (content.Contains(";"))
            {
                int pos = content.IndexOf(";");
                string oneLine = content.Substring(0, pos);
                content = content.Substring(pos + 1);
                if (oneLine.Contains(":"))
                {
                    pos = oneLine.IndexOf(":");
                    oneLine = oneLine.Substring(pos + 1);
                    string[] values = oneLine.Split(',');
                    if (values.Length > 2)
                    {
                        tn = values[0];
                        OnOff = values[1];
                        cutPathType = values[2];
                    }
                }
            }
        }

        /// <summary>
        /// With five fields, Z is taken from the fifth and the fourth is skipped; with four, Z is
        /// the fourth. Any other count leaves every output empty, although the record is still
        /// removed from content.
        /// </summary>
        private void ParseFn(ref string content, out string tn, out string OnOff, out string cutPathType, out string cutZ)
        {
            tn = String.Empty;
            OnOff = String.Empty;
            cutPathType = String.Empty;
            cutZ = String.Empty;
            if (content.Contains(";"))
            {
                int pos = content.IndexOf(";");
                string oneLine = content.Substring(0, pos);
                content = content.Substring(pos + 1);
                if (oneLine.Contains(":"))
                {
                    pos = oneLine.IndexOf(":");
                    oneLine = oneLine.Substring(pos + 1);
                    string[] values = oneLine.Split(',');
                    if (values.Length == 5)
                    {
                        tn = values[0];
                        OnOff = values[1];
                        cutPathType = values[2];
                        cutZ = values[4];
                    }
                    else if (values.Length == 4)
                    {
                        tn=values[0];
                        OnOff = values[1];
                        cutPathType = values[2];
                        cutZ = values[3];
                    }
                }
            }
        }

        /// <summary>
        /// Fills one row of labels for a CM tool that has no holder. Chamfer rows get zero
        /// percentages and a cut diameter of 0; other rows read the percentages and the profile cut
        /// diameter keyed by the CM tool's ToolID. The action stock label is only updated for slave
        /// tools.
        /// </summary>
        private void GetCMTlNoHd(
            CMTool comTl,
            Label tlNoLab,
            PictureBox tlImgPic,
            Label diaLab,
            Label sqLab,
            out Decimal eMax,
            out int oldPerDia, out int newPerDia, out decimal cutDia,
            TextBoxEx perDiaBox,
            Label fdLab, Label spdLab,
            Label dataMissLab, Boolean IsSlaveTl,
            Boolean TlActF, Label ActStkLab,Boolean IsChamferTl)
        {
            cutDia = 0;
            SetTn(comTl, tlNoLab);
            GetToolPic(comTl, tlImgPic);
            if (IsSlaveTl)
            {
                SetActStkVis(comTl, TlActF, ActStkLab);
            }
            GetDia(comTl, diaLab);
            if (IsChamferTl)
            {
                oldPerDia = 0;
                newPerDia = 0;
            }
            else
            {
                ShowDiaPercent(comTl.ToolID, out oldPerDia, out newPerDia, perDiaBox);
                cutDia = FaceMillSetFrm.GetFaceMillCutDiaFromProfile(comTl.ToolID);
            }
            ShowFdSpdFn(fdLab, spdLab, comTl);
            GetEmax(comTl, out eMax);
            GetSq(comTl, sqLab);
            ShowSmtTlOkStk(comTl, dataMissLab);
        }

        /// <summary>
        /// Fills one row of labels for a TW tool; the display helpers skip a null tool. Percentages
        /// and cut diameter are keyed by AsgndTlID for CM (2) and bin (3) assemblies and by ToolID
        /// otherwise. Chamfer rows get zeros and a cut diameter of 0.
        /// </summary>
        private void GetTWTl(Tool tl, Label tlNoLab,
           PictureBox tlImgPic,
           Label diaLab,
           Label sqLab,
           out Decimal eMax, out int oldPerDia, out int newPerDia, out decimal cutDia,
           TextBoxEx perDiaBox, Label fdLab, Label spdLab,
           Label dataMissLab, Boolean IsSecondTl, 
           Boolean TlActF, Label ActStkLab,Boolean IsChamferTl)
        {
            cutDia = 0;
            SetTn(tl, tlNoLab);
            GetToolPic(tl, tlImgPic);
            if (IsSecondTl)
            {
                SetActStkVis(tl, TlActF, ActStkLab);
            }
            GetDia(tl, diaLab);
            ShowFdSpdFn(fdLab, spdLab, tl);
            GetEmax(tl, out eMax);
            GetSq(tl, sqLab);
            ShowSmtTlOkStk(tl, dataMissLab);
            if (IsChamferTl)
            {
                oldPerDia = 0;
                newPerDia = 0;
            }
            else
            {
                if (tl.TlHdAsmby == 2 || tl.TlHdAsmby == 3)
                {
                    ShowDiaPercent(tl.AsgndTlID, out oldPerDia, out newPerDia, perDiaBox);
                    cutDia = FaceMillSetFrm.GetFaceMillCutDiaFromProfile(tl.AsgndTlID);
                }
                else
                {
                    ShowDiaPercent(tl.ToolID, out oldPerDia, out newPerDia, perDiaBox);
                    cutDia = FaceMillSetFrm.GetFaceMillCutDiaFromProfile(tl.ToolID);
                }
            }
        }

        /// <summary>
        /// Shows only tool 1 with the assembly sketch picture, then gives edit focus to tool 1's
        /// diameter percent box and moves the cursor to the end of its text.
        /// </summary>
        private void BinTlAssmLoadFn()
        {
            SetRectangleShapeVal();

            BinTlAssmSktPic.Visible = true;
            BinTlAssmSktPic.Location = new Point(4, 167);

            GetTWTl(tool1, TlNoLab1, TlPic1, DiaLab1, SqLab1, out Emax1, out oldDiaPercent1, out newDiaPercent1, out cutDia1,
                PercDiaBoxEx1, FeedLab1, SpeedLab1, DataMissingLab1, false, true, null,false);
            ShowEmaxLabVal();
            ShowMachNoFixtureCount();
            CheckMachHasCoordinatesMoveDir();
            // Every input box is passed through SetZeroIfEmpty with PercDiaBoxEx1 before the edit
            // focus moves to it.
            SetEditTxtBoxFn(PercDiaBoxEx1);
            myFunctionModel.SetCursorToEnd(myTxtBox);
            SetSQStkVis(SqLab1, SqStkLab1);
            // Bin assemblies have no second or third tool rows, so their SQ stock labels stay
            // hidden.
            SqStkLab2.Visible = false;
            SqStkLab3.Visible = false;
        }

        /// <summary>
        /// Alias forms always load machine and fixture data; otherwise this needs a first tool.
        /// </summary>
        private void ShowMachNoFixtureCount()
        {
            if (FirstTlIsAlias)
            {
                aliasLab.Visible = true;
                aliasLab.Text = "Alias:" + aliasFirstTl.ToolNum;
                SetMachNoFixture();
            }
            else
            {
                if (tool1 != null)
                    SetMachNoFixture();
            }
        }

        /// <summary>
        /// The machine label is the chosen tool-type prefix joined with the machine number; fixture
        /// count and start point are loaded after it.
        /// </summary>
        private void SetMachNoFixture()
        {
            MachNoLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
            GetMachFixtureCmdCount();
            GetStartPtMoveDir();
        }

        private void ShowEmaxLabVal()
        {
            EmaxCutLab.Text = Emax1.ToString();
        }

        /// <summary>
        /// The label is shown only when the tool exists and its action flag is on.
        /// </summary>
        private void SetActStkVis(BasicTool tool, Boolean actF, Label lb)
        {
            if (tool == null || !actF)
            {
                lb.Visible = false;
                return;
            }
            lb.Visible = true;
        }

        /// <summary>
        /// Both assembly types show their assigned ID. Plain tools show "TW" plus the tool number,
        /// so ToolNum 7 gives "TW7", matching the tool names read from routine records.
        /// </summary>
        private void SetTn(Tool tool, Label lb)
        {
            if (tool == null)
            { return; }

            if (tool.TlHdAsmby == 2)
                lb.Text = tool.AsgndTlID;
            else if (tool.TlHdAsmby == 3)
                lb.Text = tool.AsgndTlID;
            else
                lb.Text = "TW" + tool.ToolNum.ToString();
        }

        private void SetTn(CMTool tool, Label lb)
        {
            if (tool == null)
            { return; }
            lb.Text = tool.ToolID;
        }

        /// <summary>
        /// Each input box is passed through SetZeroIfEmpty together with the newly chosen box. The
        /// chosen box then becomes myTxtBox, receives focus, is marked as the text-box edit target,
        /// and goes through ZeroToEmpty.
        /// </summary>
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myFunctionModel.SetZeroIfEmpty(tbx, ZBoxEx3);
            myFunctionModel.SetZeroIfEmpty(tbx, PercDiaBoxEx1);
            myFunctionModel.SetZeroIfEmpty(tbx, PercDiaBoxEx2);

            myFunctionModel.SetZeroIfEmpty(tbx, ThickABoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FinishedThickBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, X1BoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, Y1BoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, X2BoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, Y2BoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FirstCutBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, LastCutBoxEx);

            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
        }

        private void GetDia(BasicTool tool, Label lb)
        {
            if (tool != null)
                lb.Text = tool.Dia.ToString();
        }

        /// <summary>
        /// MaterialLabel is refreshed even when the tool is null. Feed and speed come from
        /// BinTlMachingData for bin assemblies and CMTlMachingData for CM assemblies, both keyed by
        /// AsgndTlID; other tools use MachingData keyed by ToolID.
        /// </summary>
        private void ShowFdSpdFn(Label feedLab, Label speedLab, Tool tool)
        {
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
            if (tool != null)
            {
                Decimal feedVal;
                int speedVal;
                if (tool.TlHdAsmby == 3)
                    SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.AsgndTlID, out feedVal, out speedVal);
                else if (tool.TlHdAsmby == 2)
                    SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.AsgndTlID, out feedVal, out speedVal);
                else
                    SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.ToolID, out feedVal, out speedVal);

                myFunctionModel.SetDecimalFormat(feedLab, feedVal);
                speedLab.Text = speedVal.ToString();
            }
        }

        /// <summary>
        /// CM tools without a holder always read CMTlMachingData keyed by their own ToolID.
        /// </summary>
        private void ShowFdSpdFn(Label feedLab, Label speedLab, CMTool tool)
        {
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
            if (tool != null)
            {
                decimal feedVal; int speedVal;
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.ToolID, out feedVal, out speedVal);
                myFunctionModel.SetDecimalFormat(feedLab, feedVal);
                speedLab.Text = speedVal.ToString();
            }
        }
        #endregion

        #endregion     
    }
}
