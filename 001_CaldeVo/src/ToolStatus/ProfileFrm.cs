/*
 * Shows one tool's side profile over its holder and extension profiles, and lets the user add,
 * select, delete and save the tool's profile points, including length and diameter readings that a
 * presetter sends over the serial port. On load the form reads the holder profile, shifts the
 * extension profile up to the holder's top, then reads or generates the tool points so the last
 * one sits at the tool length, and finally fits a drawing scale. Points are kept in profile units,
 * with X as minus the radius and Y as the height above the spindle nose. They are turned into
 * pixels through HdParser.GetPoint, whose scale and Base the zoom and pan code change. Each paint
 * of ProfPicBox redraws every outline and also rebuilds LineListTl and SplineListListTl, which
 * Save then writes out as a DXF file. A snapshot of the loaded points decides whether NSavepic
 * shows, and Save, Close and Return prompt only while it is hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Threading;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class ProfileFrm : PadBaseForm
    {
        #region "Variable & Rectangle Declaration"
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style, so Windows paints the form and all
        /// its child controls bottom to top with double buffering. This limits flicker when
        /// overlapping controls such as HlpPic and ProfPicBox, which share one location, are
        /// refreshed.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   //Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region "Rectangles"
        // CreateHDProfFrm Rectangles
        private MyRectangle CloseGuideRect = new MyRectangle(811, 124, 86, 86);
        /// <summary>
        /// Covers the same area as HdImgPicBttn, with a one pixel wider width. A click on the
        /// button itself goes to HdImgPicBttn_Click; this rectangle serves the form's own click
        /// handler.
        /// </summary>
        private MyRectangle HdImgRect = new MyRectangle(213, 470, 131, 118);
        private MyRectangle LinePtRect = new MyRectangle(887, 494, 113, 114);
        private MyRectangle SplinePtRect = new MyRectangle(887, 612, 113, 114);
        private MyRectangle ImportTlPfRect = new MyRectangle(399, 495, 112, 232);
        private MyRectangle ShowPointRect = new MyRectangle(409, 354, 86, 86);
        private MyRectangle ZoomInRect = new MyRectangle(805, 461, 71, 82);
        private MyRectangle ZoomOutRect = new MyRectangle(805, 685, 71, 82);
        /// <summary>
        /// These four rectangles split a 288 by 694 area, the designer size of ProfPicBox, into a
        /// top band, a bottom band and left and right halves of the middle. They are tested against
        /// ProfPicBox's own mouse coordinates to pan by clicking on the drawing.
        /// </summary>
        private MyRectangle ViewUpRect = new MyRectangle(0, 0, 288, 208);
        private MyRectangle ViewDnRect = new MyRectangle(0, 485, 288, 208);
        private MyRectangle ViewLeftRect = new MyRectangle(0, 210, 144, 276);
        private MyRectangle ViewRightRect = new MyRectangle(144, 210, 144, 276);
        /// <summary>
        /// The small arrow rectangles sit in the column between the zoom in and zoom out areas (x
        /// 805 to 877). The form's click handler tests them against form coordinates.
        /// </summary>
        private MyRectangle VwUpSmlRect = new MyRectangle(805, 544, 72, 46);
        private MyRectangle VwDnSmlRect = new MyRectangle(805, 636, 72, 46);
        private MyRectangle VwLftSmlRect = new MyRectangle(805, 590, 36, 46);
        private MyRectangle VwRgtSmlRect = new MyRectangle(841, 590, 36, 46);

        /// <summary>
        /// The index of each rectangle in this array is the position it has in the initializer in
        /// myInitial, and the click, move and double-click handlers use those indexes. For example,
        /// 0 closes the help picture, 1 is the holder image, 4 imports a holder profile, 5 toggles
        /// point labels, 6 and 7 zoom, 8 to 11 pan inside the drawing, and 12 to 15 are the small
        /// pan arrows. Reordering the initializer therefore changes what every handler does.
        /// </summary>
        private MyRectangle[] myRectArray;
        private void myInitial()
        {
            myRectArray = new MyRectangle[]
            { CloseGuideRect, HdImgRect, LinePtRect, SplinePtRect, ImportTlPfRect, ShowPointRect, 
            ZoomInRect, ZoomOutRect, ViewUpRect, ViewDnRect, ViewLeftRect, ViewRightRect, 
            VwUpSmlRect, VwDnSmlRect, VwLftSmlRect, VwRgtSmlRect};
            // The array is passed by ref to Co_ordinateInitial before any hit test runs. The
            // handlers read myRectArray only after this call, so ProfileFrm_Load must call
            // myInitial before anything else.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #endregion "Rectangles"
        /// <summary>
        /// Reads the extension profile file. ReadExtProfData then copies its points, shifted, into
        /// AllMsdPtListExt.
        /// </summary>
        private DXFParser ExtProfParser = new DXFParser(Color.Blue);
        /// <summary>
        /// Used for both reading the holder file and for every screen conversion in this form. Its
        /// scale and Base are set by SetScaleVal and CalScale and changed by zoom and pan, and all
        /// outlines, including the tool's, are drawn through its GetPoint.
        /// </summary>
        private DXFParser HdParser = new DXFParser(Color.Blue);
        /// <summary>
        /// Reads tool profile files only; the three tool readers clear its point list before each
        /// read. The holder reader sets its taper field.
        /// </summary>
        private DXFParser TlProfParser = new DXFParser(TlColor);
        private ArrayList HdPt = new ArrayList();

        /// <summary>
        /// Holder and extension points in profile units. The draw methods replace the last point of
        /// each list with a joining point every time they paint.
        /// </summary>
        private List<ProfilePoint> AllMsdPtListExt = new List<ProfilePoint>();
        private List<ProfilePoint> AllMsdPtListHd = new List<ProfilePoint>();

        /// <summary>
        /// The tool's measured points, kept in ascending Y order by AddPointToListTl. Its first
        /// point joins the holder or extension top, and its last point leads to the tip on the
        /// axis.
        /// </summary>
        private List<ProfilePoint> AllMsdPtListTl = new List<ProfilePoint>();
        /// <summary>
        /// Snapshot of the tool points as loaded; UpdateSavePic compares it with AllMsdPtListTl to
        /// tell whether anything changed.
        /// </summary>
        private List<ProfilePoint> OriAllMsdPtListTl = new List<ProfilePoint>();
        /// <summary>
        /// Each entry is an ArrayList of PointF forming one spline run. This list and LineListTl
        /// are cleared and rebuilt by every tool draw method, and Save writes them unchanged. The
        /// saved DXF therefore always matches the last painted outline.
        /// </summary>
        private ArrayList SplineListListTl = new ArrayList();
        private List<ProfileLine> LineListTl = new List<ProfileLine>();
        /// <summary>
        /// Text received from the presetter. ReadData appends to it on a worker thread, and
        /// ParseData consumes it and clears it.
        /// </summary>
        private string SerialportData = "";
        /// <summary>
        /// A presetter reading waiting for the user to pick line or spline on SetPtTypePic. While
        /// that picture shows, the paint handler marks the point in black.
        /// </summary>
        private PointF pointPresetter = new PointF();
        private Tool tool = new Tool();
        private static Color TlColor = Color.Olive;
        /// <summary>
        /// Point angle in degrees, used for drill tools only. Loading, deleting all points and
        /// deleting the profile reset it to 118 degrees when the database holds no positive value.
        /// </summary>
        private float DrillAngle = 118.00000f;
        /// <summary>
        /// Controls point markers and coordinate labels, and also whether clicks on ProfPicBox
        /// hit-test points before panning.
        /// </summary>
        private bool showPoint = true;
        /// <summary>
        /// Height in pixels of the black zero-reference band at the bottom of ProfPicBox;
        /// SetScaleVal sets it to 5 percent of the box height.
        /// </summary>
        private int fillThick;
        /// <summary>
        /// Smallest diameter the scale fitting will allow, so thin tools are not stretched across
        /// the whole picture.
        /// </summary>
        private float DefaultMaxDia = 4.00000f;
        private float MaxDia, Len, Dia;
        /// <summary>
        /// Zoom anchor in profile units. Zooming keeps this point still on screen; when it is (0,
        /// 0) the origin is used instead. Selecting a point or adding one sets it, and deselecting
        /// or deleting resets it.
        /// </summary>
        private PointF RedPoint = new PointF();
        /// <summary>
        /// Extra pixels added to a measured label width before checking whether the label would run
        /// past the right edge of ProfPicBox.
        /// </summary>
        private int PixelConst = 5;
        private string taper;
        private int TlNo;
        private bool IsAssmbly = false;
        /// <summary>
        /// Fractions of the picture height and width reserved for the bottom band and the right
        /// margin. SetScaleVal uses them to work out the drawable size and the base point.
        /// </summary>
        private float yCoef1;
        private float xCoef1;
        private float Ymax, Xmax;
        /// <summary>
        /// Current screen position of HdParser.Base; zoom and pan move it.
        /// </summary>
        private int X0, Y0;
        /// <summary>
        /// Base position at full view. ZoomOut restores it, and ViewUp, ViewDown and ZoomOut use
        /// Y0ori as the lowest allowed base line.
        /// </summary>
        private int X0ori, Y0ori;
        /// <summary>
        /// Scale at full view, recorded by CalScale. Panning works only while HdParser.scale is
        /// above it, and the zoom limits are ratios to it.
        /// </summary>
        private float ScaleOri;
        /// <summary>
        /// Distance by which a bare tool's points are shifted down: tool length minus the length
        /// without holder. It stays 0 until SetBareTlProfDataFn finds a positive stored length.
        /// </summary>
        private float Delta;
        /// <summary>
        /// True when the tool has no holder profile. In that case only the bare tool outline from
        /// AllMsdPtListBareTl is painted.
        /// </summary>
        private bool BareTlF = false;
        private List<ProfilePoint> AllMsdPtListBareTl = new List<ProfilePoint>();
        /// <summary>
        /// Set once ChkTlMorseTaper finds a Morse shank; nothing in this form sets it back to
        /// false.
        /// </summary>
        private bool MorseTaperF = false;
        /// <summary>
        /// Fixed Morse shank outline starting at the origin, drawn only for bare tools.
        /// </summary>
        private List<ProfilePoint> MorseBareTlStdPtList = new List<ProfilePoint>();
        /// <summary>
        /// Two points of the Morse shank placed on top of the holder or extension. The draw methods
        /// take the tool's joining X from its first point.
        /// </summary>
        private List<ProfilePoint> MorseInHdPtList = new List<ProfilePoint>();
        /// <summary>
        /// Counts that the holder and extension lists are trimmed back to before a new joining
        /// point is appended: the loaded count minus one.
        /// </summary>
        private int HdPfMsdPtCount;
        private int ExtPfMsdPtCount;
        private bool IsDrill = false;
        /// <summary>
        /// Length and diameter last parsed from presetter data, passed by ref to ParseLenDiaData.
        /// </summary>
        private decimal LenFrmPres, DiaFrmPres;

        /// <summary>
        /// Holds one set of Morse taper dimensions picked by MTDimension and turned into points by
        /// CalMTProf. When the unit type is inch, every length is converted but k, being a slope,
        /// is not.
        /// </summary>
        struct MTData
        {
            public float DTop;        //Dia at the top of Morse taper 
            public float A;           //Dia at the position of the bottom line of tool holder top
            public float C;           //Length of Morse taper
            public float D;           //Flank center to face of flange 
            public float E;           //Dia of Morse taper base
            public float k;           //slope of B as shown in drawing
            public float H;           //Height of some circle at the bottom of Morse taper
        }

        private MTData myMTDATA = new MTData();

        #endregion "Variable & Rectangle Declaration"
        #region "Initialize"
        /// <summary>
        /// Stores the tool, its wall number and the assembly and drill flags. The form is built
        /// here, but nothing is read or drawn until ProfileFrm_Load.
        /// </summary>
        public ProfileFrm(Tool tool)
        {
            try
            {
                InitializeComponent();
                this.tool = tool;
                TlNo = tool.ToolNum;
                if (tool.TlHdAsmby == 3 || tool.TlHdAsmby == 2) //binded or combined assembly
                {
                    IsAssmbly = true;
                }
                else
                {
                    IsAssmbly = false;
                }
                // The comparison is exact and case-sensitive, so only a tool name of exactly
                // "Drill" switches on the drill-angle behaviour.
                if (tool.TlName.Equals("Drill"))
                {
                    IsDrill = true;
                }
            }
            catch (Exception err)
            {
                // Errors are not rethrown; they appear in MsgLab, which comes from PadBaseForm.
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Sets the form and keypad backgrounds. Drills get a different keypad image and the
        /// visible SaveDrillAglLab, through which a typed angle is applied.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROF.jpg");
                if (IsDrill)
                {
                    doubleBufferPanel1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROFDKB.jpg");
                    SaveDrillAglLab.Visible = true;
                }
                else
                {
                    doubleBufferPanel1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROFKB.jpg");
                    SaveDrillAglLab.Visible = false;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// The order of the steps matters. The rectangles must exist before any handler runs, the
        /// holder must be read before the extension is aligned to it, both must exist before the
        /// tool and Morse points are placed on top of them, and the points must exist before the
        /// scale is fitted and the save state is checked. The inner catch shows any failure in
        /// MsgLab, and the outer finally still sets the backgrounds.
        /// </summary>
        private void ProfileFrm_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Must come first so that myRectArray exists before any mouse event is
                    // handled.
                    myInitial();
                    MsgLab.BringToFront();
                    // Point labels start hidden; the show-point rectangle toggles them later.
                    showPoint = false;
                    // Prepares serialPort1 for presetter data. Its DataReceived event is wired to
                    // serialPort1_DataReceived, and reads time out after 500 ms.
                    myFunctionModel.IniPresetterPort(serialPort1, MsgLab);

                    #region "Background Picture"
                    try
                    {
                        // The help picture overlays ProfPicBox at the same position and size, so
                        // it starts hidden and the help rectangle shows it.
                        HlpPic.Visible = false;
                        HlpPic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROF-Hlp.jpg");
                        // The keypad panel and the line/spline chooser appear only when Add Points
                        // is used or a presetter reading arrives.
                        doubleBufferPanel1.Visible = false;
                        SetPtTypePic.Visible = false;
                        SetPtTypePic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROFKB2.jpg");
                        myFunctionModel.GetNSavePic(NSavepic);
                    }
                    catch (Exception err)
                    {
                        MsgLab.Text = err.Message;
                    }
                    #endregion
                    // Shows the stored length and diameter in the current decimal format.
                    myFunctionModel.SetDecimalFormat(LenLab, tool.Length);
                    myFunctionModel.SetDecimalFormat(DiaLab, tool.Dia);
                    TlName.Text = tool.TlName;
                    ToolUserLabel.Text = tool.Username;
                    // Assemblies show the assigned tool ID next to the wall number and take the
                    // holder image from the TlHolder table. Other tools use the tool's own holder
                    // picture through GetHdPic.
                    if (IsAssmbly)
                    {
                        TlWallNum.Text = TlNo.ToString() + "(" + tool.AsgndTlID + ")";
                        // The TlHolder row is selected by TlHdID equal to the tool's ToolID.
                        String tlHdImg = myConvertor.ToString(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("TlHolder", "Picture", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                        myGetImage.GetTlBackgroundImage(HdImgPicBttn, myFunctionModel.GetTlImgPath(tlHdImg), MsgLab);
                        TWPanelFn.UpdateAsmblyTlStatusPic(tool.UseStatus, TlStatusLabel, tool.AsgndTlID, tool);
                    }
                    else
                    {
                        TlWallNum.Text = TlNo.ToString();
                        TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, TlNo);
                        GetHdPic();
                    }
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                    // Looks up the holder type for the chosen machine tool type. The label shows
                    // it, and ReadHdProfData passes it to TlProfParser.
                    taper = myConvertor.ToString(SQLFunctions.SelectOneField(
                        SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                    HDTypeLab.Text = taper;

                    // Fits an initial scale from the default diameter and the tool length.
                    // CalScale refines it once the points are known.
                    SetScaleVal();
                    // Every profile read in this form passes the same topY value to
                    // RestoreHdPointData.
                    ReadHdProfData(-0.00009f);
                    // Must follow the holder read, because the extension is shifted so that its
                    // first point meets the holder's last point.
                    ReadExtProfData();
                    // Reads or generates the tool points and then checks for a Morse shank.
                    // CalMTProf needs the holder and extension tops, so this step must follow both
                    // reads.
                    ToDrawTlProf();
                    // Runs after the readers have taken their snapshot, so that an unchanged
                    // profile shows NSavepic.
                    UpdateSavePic();
                    // Refits the scale with the real maximum diameter and records ScaleOri, which
                    // zoom and pan measure against.
                    CalScale();
                    // The flag must be set before SetBareTlProfDataFn, which does nothing unless
                    // it is true.
                    SetBareTlFlag();
                    SetBareTlProfDataFn();
                }
                catch (Exception err)
                {
                    MsgLab.Text = err.Message;
                }
            }
            finally
            {
                // Runs even when a step above threw, so the form and keypad always get their
                // backgrounds.
                SetBkgImage();
            }
        }

        #endregion "Initialize"

        /// <summary>
        /// Fits the picture to the default diameter and the tool length. With the designer size of
        /// 288 by 694 pixels: fillThick = 34, Ymax = 694 × 0.85 = 589.9, Xmax = 288 × 0.73 ≈ 210.2,
        /// and the base is at (239, 660). For a 4 inch maximum diameter and a 6 inch tool, scale1 =
        /// 210.2 / 2 ≈ 105.1 and scale2 = 589.9 / 6 ≈ 98.3. The smaller value, 98.3, is used so
        /// that both the width and the height fit.
        /// </summary>
        void SetScaleVal()
        {
            MaxDia = DefaultMaxDia;
            Len = (float)tool.Length;
            Dia = (float)tool.Dia;
            // Tool sizes and the default diameter are stored in inches here, so they are converted
            // when the display unit is mm.
            if (myStaticVar.UnitType == "mm")
            {
                DXFParser.InchTOmm(ref MaxDia);
                DXFParser.InchTOmm(ref Len);
                DXFParser.InchTOmm(ref Dia);
            }

            yCoef1 = 0.05f;
            xCoef1 = 0.17f;//124/(1020-300)
            // The bottom band is 5 percent of the height. The base line sits right on top of it,
            // so Y = 0, the spindle nose, lines up with the band that DrawCoordinates draws.
            fillThick = (int)(ProfPicBox.Size.Height * yCoef1);
            Ymax = ProfPicBox.Size.Height * (1 - yCoef1 - 0.10f);
            Xmax = ProfPicBox.Size.Width * (1 - xCoef1 - 0.10f);
            // The axis is placed 83 percent of the way across the box. Because profile X values
            // are negative radii, the outline extends to the left of the axis.
            X0 = (int)(ProfPicBox.Size.Width * (1 - xCoef1));
            Y0 = ProfPicBox.Size.Height - fillThick;
            HdParser.Base = new Point(X0, Y0);
            // Pixels per unit across half the maximum diameter. It is overwritten a few lines
            // below by the smaller of the two fits.
            HdParser.scale = Xmax / (MaxDia / 2);

            // Records the full-view base, which ZoomOut and the pan limits return to.
            X0ori = X0;
            Y0ori = Y0;

            // Takes the smaller scale so that neither the radius nor the length overflows the
            // drawable area.
            float scale1 = Xmax / (MaxDia / 2);
            float scale2 = Ymax / Len;
            if (scale1 < scale2)
            {
                HdParser.scale = scale1;
            }
            else
            {
                HdParser.scale = scale2;
            }
        }

        /// <summary>
        /// Loads the extension profile and shifts it up so that it stacks on the holder. An empty
        /// profile name clears the list; a missing file leaves the list as it was.
        /// </summary>
        void ReadExtProfData()
        {
            #region "Read Extension Profile Data"
            string holderExtPfName = tool.HdExtProfileName();
            if (holderExtPfName == "")
            {
                AllMsdPtListExt.Clear();
                return;
            }
            // The profile name is appended to a fixed folder. File.Exists then decides whether
            // anything is read.
            string ExtFileName = @"C:\SAM\Profile\Extension\" + holderExtPfName;
            if (File.Exists(ExtFileName))
            {
                ExtProfParser.AllMsdPointList.Clear();
                ExtProfParser.ReadFromFile(ExtFileName);
                ExtProfParser.RestoreHdPointData(-0.00009f);
                float Offset;
                // The offset lifts the extension so that its first point has the Y of the holder's
                // last point. For example, a holder top at 2.5 and an extension starting at 0
                // gives an offset of 2.5. This indexing expects the holder list to have at least
                // one point.
                PointF p = AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt;
                Offset = p.Y - ExtProfParser.AllMsdPointList[0].pt.Y;
                AllMsdPtListExt = new List<ProfilePoint>();
                for (int i = 0; i < ExtProfParser.AllMsdPointList.Count; i++)
                {
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = ExtProfParser.AllMsdPointList[i].LinePt;
                    pt.pt.X = ExtProfParser.AllMsdPointList[i].pt.X;
                    float Y;
                    Y = ExtProfParser.AllMsdPointList[i].pt.Y + Offset;
                    pt.pt.Y = Y;
                    pt.Setected = ExtProfParser.AllMsdPointList[i].Setected;
                    // Points equal to one already added are skipped, so a file that repeats a
                    // point yields it only once.
                    if (!AllMsdPtListExt.Contains(pt))
                    {
                        AllMsdPtListExt.Add(pt);
                    }
                }
                // DrawExtProf trims the list back to this count before appending its joining
                // point, so the last point read is replaced on the first paint.
                ExtPfMsdPtCount = AllMsdPtListExt.Count - 1;
            }
            #endregion "Read Extension Profile Data"
        }

        /// <summary>
        /// For a tool without a holder profile, makes a copy of the tool points shifted down by
        /// Delta. This lets the bare tool be drawn from the spindle nose rather than from its
        /// position in a holder.
        /// </summary>
        void SetBareTlProfDataFn()
        {
            if (BareTlF)
            {
                AllMsdPtListBareTl.Clear();
                int AcTlPtSiz = AllMsdPtListTl.Count;
                if (AcTlPtSiz > 0)
                {
                    decimal LenNoHd;
                    LenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("Tool", "LenNoHd", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                    // Assemblies (types 3 and 2) take their length-without-holder from TlAssembly
                    // by TlHdID, and other tools take it from Tool by ToolID.
                    if (tool.TlHdAsmby == 3 || tool.TlHdAsmby == 2)//binded or combined assembly
                    {
                        LenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("TlAssembly", "LenNoHd", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                    }
                    else
                    {
                        LenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("Tool", "LenNoHd", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                    }
                    // With a positive stored length, Delta = length - LenNoHd. For example, a tool
                    // of length 5.0 and LenNoHd 3.2 gives Delta 1.8, so a point at Y 4.0 becomes
                    // 2.2.
                    if (LenNoHd > 0)
                    {
                        Delta = (float)(tool.Length - LenNoHd);
                        for (int i = 0; i < AllMsdPtListTl.Count; i++)
                        {
                            ProfilePoint pt = new ProfilePoint();
                            pt.LinePt = AllMsdPtListTl[i].LinePt;
                            pt.pt.X = AllMsdPtListTl[i].pt.X;
                            pt.pt.Y = AllMsdPtListTl[i].pt.Y - Delta;
                            pt.Setected = AllMsdPtListTl[i].Setected;
                            AllMsdPtListBareTl.Add(pt);
                        }
                    }
                    else
                    {
                        // Without a positive stored length, Delta keeps its current value, which
                        // is 0 unless an earlier call set it.
                        for (int i = 0; i < AllMsdPtListTl.Count; i++)
                        {
                            ProfilePoint pt = new ProfilePoint();
                            pt.LinePt = AllMsdPtListTl[i].LinePt;
                            pt.pt.X = AllMsdPtListTl[i].pt.X;
                            pt.pt.Y = AllMsdPtListTl[i].pt.Y - Delta;
                            pt.Setected = AllMsdPtListTl[i].Setected;
                            AllMsdPtListBareTl.Add(pt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty holder profile name means the bare tool view is used for painting, clicking and
        /// cursor tests.
        /// </summary>
        void SetBareTlFlag()
        {
            if (tool.HdProfile == "")
            {
                BareTlF = true;
            }
            else
            {
                BareTlF = false;
            }
        }

        /// <summary>
        /// Refits the scale to the widest point of the tool, holder or extension, but never to less
        /// than DefaultMaxDia. Then it takes the smaller of the width and length fits, as
        /// SetScaleVal does. The result becomes ScaleOri, so calling this method also redefines
        /// what counts as zoomed in.
        /// </summary>
        void CalScale()
        {
            float TlMaxDia = GetTlMaxDia();
            float HdMaxDia = GetHdMaxDia();
            if (TlMaxDia > HdMaxDia)
            {
                MaxDia = TlMaxDia;
            }
            else
            {
                MaxDia = HdMaxDia;
            }
            if (DefaultMaxDia < MaxDia)
            {
                MaxDia = MaxDia;
            }
            else
            {
                MaxDia = DefaultMaxDia;
            }
            // For example, a maximum diameter of 6 with Xmax 210.2 gives scale1 ≈ 70.1. This is
            // used if it is below Ymax divided by Len.
            float scale1 = Xmax / (MaxDia / 2);
            float scale2 = Ymax / Len;
            if (scale1 < scale2)
            {
                HdParser.scale = scale1;
            }
            else
            {
                HdParser.scale = scale2;
            }
            // Zoom and pan compare against this value, so it must be refreshed after every change
            // that alters the maximum diameter.
            ScaleOri = HdParser.scale;
        }

        /// <summary>
        /// Chooses the tool profile source. Slave tools in an assembly, and master tools, read
        /// their own file, or the master-number file when there is no holder. Other aliases with a
        /// holder copy the master tool's profile. Every path ends with the Morse shank check.
        /// </summary>
        void ToDrawTlProf()
        {
            string hdProfile = tool.HdProfile;
            if (IsAssmbly && tool.Alias == "Slave")
            {
                if (hdProfile != "")
                {
                    ReadTlProfileData();
                }
                else
                {
                    ReadTlProfileNoHdData();
                }
                ChkTlMorseTaper();
            }
            else
            {
                if (tool.Alias == "Master")
                {
                    if (hdProfile != "")
                    {
                        ReadTlProfileData();
                    }
                    else
                    {
                        ReadTlProfileNoHdData();
                    }
                }
                else
                {
                    if (hdProfile != "")
                    {
                        ReadAliasTlProfileData();
                    }
                    else
                    {
                        ReadTlProfileNoHdData();
                    }
                }
                ChkTlMorseTaper();
            }
        }

        /// <summary>
        /// Profile X values are negative radii, so the widest point is the most negative X. For
        /// example, points at X -0.25 and -0.4 give a diameter of 0.8. Points with X of 0 or above
        /// are ignored, and an empty list gives 0.
        /// </summary>
        float GetTlMaxDia()
        {
            float maxRadius = 0.00f;
            for (int i = 0; i < AllMsdPtListTl.Count; i++)
            {
                if (-(AllMsdPtListTl[i].pt.X) > maxRadius)
                {
                    maxRadius = -(AllMsdPtListTl[i].pt.X);
                }
            }
            return 2 * maxRadius;
        }

        /// <summary>
        /// Same rule as GetTlMaxDia, applied to the holder and extension points together, because
        /// both bound the drawing width.
        /// </summary>
        float GetHdMaxDia()
        {
            float maxRadius = 0.00f;
            for (int i = 0; i < AllMsdPtListHd.Count; i++)
            {
                if (-(AllMsdPtListHd[i].pt.X) > maxRadius)
                {
                    maxRadius = -(AllMsdPtListHd[i].pt.X);
                }
            }
            for (int i = 0; i < AllMsdPtListExt.Count; i++)
            {
                if (-(AllMsdPtListExt[i].pt.X) > maxRadius)
                {
                    maxRadius = -(AllMsdPtListExt[i].pt.X);
                }
            }
            return 2 * maxRadius;
        }

        /// <summary>
        /// Reads the holder profile named by the tool. Non-slave tools with no holder name get an
        /// empty holder list; for assembly slaves with no name, the list is left as it is.
        /// </summary>
        void ReadHdProfData(float topY)
        {
            string hdProfile = tool.HdProfile;
            if (IsAssmbly && tool.Alias == "Slave")
            {
                if (hdProfile != "")
                {
                    // Hands the holder type to the tool parser before the holder file is read
                    // through HdParser.
                    TlProfParser.taper = taper;
                    string fileName = @"C:\SAM\Profile\Holder\" + hdProfile;
                    ReadRestoreHdProfData(fileName, topY);
                }
            }
            else
            {
                if (hdProfile != "")
                {
                    TlProfParser.taper = taper;
                    string fileName = @"C:\SAM\Profile\Holder\" + tool.HdProfile;
                    ReadRestoreHdProfData(fileName, topY);
                }
                else
                {
                    AllMsdPtListHd.Clear();
                }
            }
        }

        /// <summary>
        /// After the read, the holder list and its trimming count come from HdParser's point list.
        /// The count is one less than the number of points read, so DrawHdProfile can replace the
        /// last point with its joining point.
        /// </summary>
        void ReadRestoreHdProfData(string fileName, float topY)
        {
            HdParser.ReadFromFile(fileName);
            HdParser.RestoreHdPointData(topY);
            AllMsdPtListHd = HdParser.AllMsdPointList;
            HdPfMsdPtCount = AllMsdPtListHd.Count - 1;
        }

        /// <summary>
        /// Builds an alias tool's outline from the master tool's profile file, or generates a
        /// default outline when that file is missing. The points are shifted so that the master's
        /// last point sits at this tool's own length.
        /// </summary>
        void ReadAliasTlProfileData()
        {
            List<ProfilePoint> MasterProfPtList = new List<ProfilePoint>();
            // MasterTn is one-based, and the tool array is indexed from zero.
            Tool toolM = TWformObject.Instance.tool[tool.MasterTn - 1];
            string fileName = @"C:\SAM\Profile\Tool\" + myStaticVar.MachTlTypeChosen + toolM.ToolNum + ".DXF";
            if (File.Exists(fileName))
            {
                TlProfParser.AllMsdPointList.Clear();
                TlProfParser.ReadFromFile(fileName);
                TlProfParser.RestoreHdPointData(-0.00009f);
                MasterProfPtList = TlProfParser.AllMsdPointList;

                AllMsdPtListTl = new List<ProfilePoint>();
                float Offset;
                // Moves every point so that the last one lands at the tool length. For example, a
                // file ending at Y 3.0 for a tool of length 4.5 gives an offset of 1.5. Unlike the
                // other two readers, this copy keeps repeated points.
                Offset = (float)tool.Length - MasterProfPtList[MasterProfPtList.Count - 1].pt.Y;
                for (int i = 0; i < MasterProfPtList.Count; i++)
                {
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = MasterProfPtList[i].LinePt;
                    pt.pt.X = MasterProfPtList[i].pt.X;
                    float Y;
                    Y = MasterProfPtList[i].pt.Y + Offset;
                    pt.pt.Y = Y;
                    pt.Setected = MasterProfPtList[i].Setected;
                    AllMsdPtListTl.Add(pt);
                }
                // Drops the first and last points read. The draw methods add their own joining
                // line from the holder top and their own closing line to the tip. The count check
                // keeps a file that yields a single point from failing on the second removal.
                AllMsdPtListTl.RemoveAt(0);
                if (AllMsdPtListTl.Count > 0) //If there is no point of profile, only 1 point is read. This can avoid clear AllMsdPtListTl.
                {
                    AllMsdPtListTl.RemoveAt(AllMsdPtListTl.Count - 1);
                }

                // Snapshots the loaded points so that UpdateSavePic treats them as unchanged.
                CopyAllMeasuredPoint();
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(toolM);
                }
            }
            else
            {
                // Without a file, drills get a single point from the stored angle, end mills a
                // full-diameter point at the tip height, and reamers a two-point chamfer. Any
                // other tool type gets no points.
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(toolM);
                    GenDrillProfileData();
                }
                else if (toolM.TlName == "End Mill Finishing" || toolM.TlName == "End Mill Roughing")
                {
                    GenEndMillFnshRghProfData();
                }
                else if (tool.TlName == "Reamer")
                {
                    GenReamerProfData();
                }
            }
        }

        /// <summary>
        /// Reads this tool's own profile file. Assemblies use a file named by the assigned tool ID,
        /// and other tools use the machine tool type plus the tool number. The loaded points are
        /// aligned, deduplicated and trimmed the same way as in ReadAliasTlProfileData.
        /// </summary>
        void ReadTlProfileData()
        {
            List<ProfilePoint> MasterProfPtList = new List<ProfilePoint>();
            string fileName = @"C:\SAM\Profile\Tool\" + myStaticVar.MachTlTypeChosen + tool.ToolNum + ".DXF";
            if (IsAssmbly)
            {
                fileName = @"C:\SAM\Profile\Tool\" + tool.AsgndTlID + ".DXF";
            }
            if (File.Exists(fileName))
            {
                TlProfParser.AllMsdPointList.Clear();
                TlProfParser.ReadFromFile(fileName);
                TlProfParser.RestoreHdPointData(-0.00009f);
                MasterProfPtList = TlProfParser.AllMsdPointList;

                AllMsdPtListTl = new List<ProfilePoint>();
                float Offset;
                Offset = (float)tool.Length - MasterProfPtList[MasterProfPtList.Count - 1].pt.Y;
                for (int i = 0; i < MasterProfPtList.Count; i++)
                {
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = MasterProfPtList[i].LinePt;
                    pt.pt.X = MasterProfPtList[i].pt.X;
                    float Y;
                    Y = MasterProfPtList[i].pt.Y + Offset;
                    pt.pt.Y = Y;
                    pt.Setected = MasterProfPtList[i].Setected;
                    if (!AllMsdPtListTl.Contains(pt))
                    {
                        AllMsdPtListTl.Add(pt);
                    }
                }
                AllMsdPtListTl.RemoveAt(0);
                if (AllMsdPtListTl.Count > 0) //If there is no point of profile, only 1 point is read. This can avoid clear AllMsdPtListTl.
                {
                    AllMsdPtListTl.RemoveAt(AllMsdPtListTl.Count - 1);
                }

                CopyAllMeasuredPoint();
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(tool);
                }
            }
            else
            {
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(tool);
                    GenDrillProfileData();
                }
                else if (tool.TlName == "End Mill Finishing" || tool.TlName == "End Mill Roughing")
                {
                    GenEndMillFnshRghProfData();
                }
                else if (tool.TlName == "Reamer")
                {
                    GenReamerProfData();
                }
            }
        }

        /// <summary>
        /// Used when there is no holder profile. It reads the file named by the master tool number,
        /// hides point labels, and runs the Morse check before any fallback generator.
        /// </summary>
        void ReadTlProfileNoHdData()
        {
            showPoint = false;
            List<ProfilePoint> MasterProfPtList = new List<ProfilePoint>();
            string fileName = @"C:\SAM\Profile\Tool\" + myStaticVar.MachTlTypeChosen + tool.MasterTn + ".DXF";
            if (File.Exists(fileName))
            {
                TlProfParser.AllMsdPointList.Clear();
                TlProfParser.ReadFromFile(fileName);
                TlProfParser.RestoreHdPointData(-0.00009f);
                MasterProfPtList = TlProfParser.AllMsdPointList;

                AllMsdPtListTl = new List<ProfilePoint>();
                float Offset;
                Offset = (float)tool.Length - MasterProfPtList[MasterProfPtList.Count - 1].pt.Y;
                for (int i = 0; i < MasterProfPtList.Count; i++)
                {
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = MasterProfPtList[i].LinePt;
                    pt.pt.X = MasterProfPtList[i].pt.X;
                    float Y;
                    Y = MasterProfPtList[i].pt.Y + Offset;
                    pt.pt.Y = Y;
                    pt.Setected = MasterProfPtList[i].Setected;
                    if (!AllMsdPtListTl.Contains(pt))
                    {
                        AllMsdPtListTl.Add(pt);
                    }
                }
                AllMsdPtListTl.RemoveAt(0);
                if (AllMsdPtListTl.Count > 0) //If there is no point of profile, only 1 point is read. This can avoid clear AllMsdPtListTl.
                {
                    AllMsdPtListTl.RemoveAt(AllMsdPtListTl.Count - 1);
                }

                CopyAllMeasuredPoint();
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(tool);
                }
            }
            else
            {
                ChkTlMorseTaper();
                if (IsDrill)
                {
                    DrillAngle = GetDrillAngle(tool);
                    GenDrillProfileData();
                }
                else if (tool.TlName == "End Mill Finishing" || tool.TlName == "End Mill Roughing")
                {
                    GenEndMillFnshRghProfData();
                }
                else if (tool.TlName == "Reamer")
                {
                    GenReamerProfData();
                }
            }
        }

        /// <summary>
        /// Only shank type 2 is handled as a Morse taper. Its taper index then selects the
        /// dimensions MTDimension uses to build the shank points, which stack on top of the current
        /// holder or extension.
        /// </summary>
        private void ChkTlMorseTaper()
        {
            int Taper = -1;
            int TlType = tool.TlShankType();
            if (TlType == 2)
            {
                MorseTaperF = true;
                Taper = tool.TlMorseTaper();
            }
            if (MorseTaperF)
            {
                MTDimension(Taper);
            }
        }

        /// <summary>
        /// Draws the zero reference, then either the bare tool alone or the holder, extension and
        /// tool outlines. A drawing error is reported in MsgLab instead of escaping the paint
        /// event.
        /// </summary>
        private void ProfPicBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                DrawCoordinates(g);
                if (BareTlF)
                {
                    DrawBareTlProfile(g);
                }
                else
                {
                    DrawHdProfile(g);
                    DrawExtProf(g);
                    // A Morse shank tool is drawn from the shank's in-holder points instead of
                    // being joined straight to the holder top.
                    if (MorseTaperF)
                    {
                        DrawMorseTlProfile(g);
                    }
                    else
                    {
                        DrawTlProfile(g);
                    }
                    // A pending presetter reading is marked in black with its coordinates until
                    // the user picks a point type.
                    if (SetPtTypePic.Visible)
                    {
                        string str = "(" + pointPresetter.X.ToString(myStaticVar.MyFormat) + " , " + pointPresetter.Y.ToString(myStaticVar.MyFormat) + ")";
                        DrawCirPoint(g, str, Color.Black, HdParser.GetPoint(pointPresetter).X, HdParser.GetPoint(pointPresetter).Y, true);
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Draws the extension outline in blue. Before drawing, its last point is replaced by a
        /// joining point that keeps the last Y but takes the X where the tool starts (or the Morse
        /// shank starts), so the extension's top edge runs across to the tool.
        /// </summary>
        void DrawExtProf(Graphics g)
        {
            int HdPtSize;
            HdPtSize = HdParser.PT_Size;

            int ExPtCnt = AllMsdPtListExt.Count;
            if (ExPtCnt > 0)
            {
                PointF p1 = new PointF();
                if (AllMsdPtListTl.Count > 0)
                {
                    int last = AllMsdPtListExt.Count - 1;
                    if (MorseTaperF)
                    {
                        p1.X = MorseInHdPtList[0].pt.X;
                    }
                    else
                    {
                        p1.X = AllMsdPtListTl[0].pt.X;
                    }
                    p1.Y = AllMsdPtListExt[last].pt.Y;
                    ProfilePoint p = new ProfilePoint();
                    p.LinePt = true;
                    p.pt = p1;
                    p.Setected = false;
                    // Trims down to ExtPfMsdPtCount and then appends the joining point. After the
                    // first paint this removes the previous joining point, so repeated paints do
                    // not grow the list.
                    if (AllMsdPtListExt.Count > ExtPfMsdPtCount)
                    {
                        do
                        {
                            AllMsdPtListExt.RemoveAt(last);
                            last = AllMsdPtListExt.Count - 1;
                        }
                        while (AllMsdPtListExt.Count > ExtPfMsdPtCount);
                        AllMsdPtListExt.Insert(last + 1, p);
                        ExPtCnt = AllMsdPtListExt.Count;
                    }
                }
                else
                {
                    // With no tool points, a point on the axis at the last Y closes the outline.
                    // Contains stops it being appended again on later paints.
                    int last = AllMsdPtListExt.Count - 1;
                    p1.X = 0.00f;
                    p1.Y = AllMsdPtListExt[last].pt.Y;
                    ProfilePoint p = new ProfilePoint();
                    p.LinePt = true;
                    p.pt = p1;
                    p.Setected = false;
                    if (!AllMsdPtListExt.Contains(p))
                    {
                        AllMsdPtListExt.Insert(last + 1, p);
                        ExPtCnt = AllMsdPtListExt.Count;
                    }
                }

                // Walks the points in order. A line point draws a straight segment to the next
                // point. A run of spline points is collected into one list and drawn as a cubic
                // spline, unless a later point in the run has the same Y, in which case a straight
                // line is drawn to it instead. After a run, i is left so that the point ending the
                // run is drawn again or skipped correctly by the loop's increment.
                for (int i = 0; i < AllMsdPtListExt.Count - 1; i++)
                {
                    ArrayList PtList = new ArrayList();
                    if (AllMsdPtListExt[i].LinePt)
                    {
                        g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListExt[i].pt), HdParser.GetPoint(AllMsdPtListExt[i + 1].pt));
                    }
                    else
                    {
                        PtList.Add(AllMsdPtListExt[i].pt);
                        int m = i + 1;
                        if (m < ExPtCnt)
                        {
                            for (; m < ExPtCnt; m++)
                            {
                                if (AllMsdPtListExt[m].LinePt)
                                {
                                    break;
                                }
                                // Points at equal height cannot be passed through a spline that
                                // runs along Y, so such a pair is joined with a straight line.
                                if (AllMsdPtListExt[i].pt.Y == AllMsdPtListExt[m].pt.Y)
                                {
                                    g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListExt[i].pt), HdParser.GetPoint(AllMsdPtListExt[m].pt));
                                    break;
                                }
                                PtList.Add(AllMsdPtListExt[m].pt);
                                i = m;
                            }
                            DXFSpline.CubicSplineGraph(HdParser, g, PtList,Color.Blue);
                            i = m;
                            if (i < ExPtCnt)
                            {
                                if (AllMsdPtListExt[i].LinePt)
                                {
                                    g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListExt[i - 1].pt), HdParser.GetPoint(AllMsdPtListExt[i].pt));
                                    if (i < ExPtCnt - 1)
                                    {
                                        g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListExt[i].pt), HdParser.GetPoint(AllMsdPtListExt[i + 1].pt));
                                    }
                                }
                                else
                                {
                                    // Steps back one so that the loop's increment resumes at the
                                    // point that ended the run.
                                    i = i - 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the axis from the base up to near the top of the picture, and the black band with
        /// its label at the bottom, where Y = 0 sits.
        /// </summary>
        void DrawCoordinates(Graphics g)
        {
            Point Zero = new Point(HdParser.Base.X, ProfPicBox.Size.Height / 80);
            g.DrawLine(new Pen(Color.Black, 1), HdParser.Base, Zero);
            g.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, ProfPicBox.Size.Height - fillThick, ProfPicBox.Size.Width, fillThick));
            String Ref = "Zero Reference (Spindle Nose)";
            PointF ptRf = new PointF(ProfPicBox.Size.Width * 0.25f, ProfPicBox.Size.Height - fillThick * 0.75f);
            Font f = this.Font;
            SolidBrush s = new SolidBrush(Color.White);
            g.DrawString(Ref, f, s, ptRf);
        }

        /// <summary>
        /// Builds a DXF text holding only an ENTITIES section, with one LINE per recorded segment
        /// and one SPLINE per recorded run. Each value is written with ToString() on its own line
        /// after its group code line. Spline controls come from Bezier control points fitted
        /// through the run's points.
        /// </summary>
        public static string GenDXFfile(List<ProfileLine> LineListTl, ArrayList SplineListListTl)
        {
            //For group code information, pls refer to following link:
            //http://www.iditect.com/reference/autocad/index.html
            //http://www.iditect.com/guide/autocad/autocad_oproject.html
            StringBuilder TlDXFfile = new StringBuilder();
            TlDXFfile.AppendLine(" 0");
            TlDXFfile.AppendLine("SECTION");
            TlDXFfile.AppendLine(" 2");
            TlDXFfile.AppendLine("ENTITIES");
            #region "Write Line Data"
            // For each line: group 62 sets colour 4, group 8 sets layer "0", codes 10 and 20 give
            // the start point and codes 11 and 21 give the end point.
            for (int i = 0; i < LineListTl.Count; i++)
            {
                TlDXFfile.AppendLine(" 0");
                TlDXFfile.AppendLine("LINE");
                TlDXFfile.AppendLine(" 62");
                TlDXFfile.AppendLine("4");
                TlDXFfile.AppendLine(" 8");
                TlDXFfile.AppendLine("0");
                TlDXFfile.AppendLine(" 10");
                TlDXFfile.AppendLine(LineListTl[i].StartPoint.X.ToString());
                TlDXFfile.AppendLine(" 20");
                TlDXFfile.AppendLine(LineListTl[i].StartPoint.Y.ToString());
                TlDXFfile.AppendLine(" 11");
                TlDXFfile.AppendLine(LineListTl[i].EndPoint.X.ToString());
                TlDXFfile.AppendLine(" 21");
                TlDXFfile.AppendLine(LineListTl[i].EndPoint.Y.ToString());
            }
            #endregion
            #region "Write Spline Data"
            if (SplineListListTl.Count > 0)
            {
                // Handles start at 1201 and go up by one per spline.
                int sn = 1200;
                for (int i = 0; i < SplineListListTl.Count; i++)
                {
                    sn++;
                    int n = ((ArrayList)SplineListListTl[i]).Count;
                    // For n fit points the spline has 2n - 1 control points and 2n + 3 knots,
                    // which is the control count plus degree 3 plus 1. For example, a 3-point run
                    // writes 9 knots and 5 control points. Code 72 takes the knot count, 73 the
                    // control count, 74 the fit count, and 71 the degree 3.
                    int Num = 2 * n + 3;
                    int nKnots = (2 * n - 1);
                    TlDXFfile.AppendLine(" 0");
                    TlDXFfile.AppendLine("SPLINE");
                    TlDXFfile.AppendLine(" 5");
                    TlDXFfile.AppendLine(sn.ToString());
                    TlDXFfile.AppendLine("330");
                    TlDXFfile.AppendLine("1000F");
                    TlDXFfile.AppendLine("100");
                    TlDXFfile.AppendLine("AcDbEntity");
                    TlDXFfile.AppendLine(" 8");
                    TlDXFfile.AppendLine("0");
                    TlDXFfile.AppendLine("100");
                    TlDXFfile.AppendLine("AcDbSpline");
                    TlDXFfile.AppendLine(" 62");
                    TlDXFfile.AppendLine("4");
                    TlDXFfile.AppendLine(" 70");
                    TlDXFfile.AppendLine("8");
                    TlDXFfile.AppendLine(" 71");
                    TlDXFfile.AppendLine("3");
                    TlDXFfile.AppendLine(" 72");
                    TlDXFfile.AppendLine(Num.ToString());
                    TlDXFfile.AppendLine(" 73");
                    TlDXFfile.AppendLine(nKnots.ToString());
                    TlDXFfile.AppendLine(" 74");
                    TlDXFfile.AppendLine(n.ToString());
                    // Codes 42, 43 and 44 carry the knot, control and fit tolerances.
                    TlDXFfile.AppendLine(" 42");
                    TlDXFfile.AppendLine("0.0000000001");
                    TlDXFfile.AppendLine(" 43");
                    TlDXFfile.AppendLine("0.0000000001");
                    TlDXFfile.AppendLine(" 44");
                    TlDXFfile.AppendLine("0.0000000001");
                    // Writes Num knot values; CreatHdProfFrm.KnotValue is also given the Y of the
                    // run's last point.
                    CreatHdProfFrm.KnotValue(TlDXFfile, Num, ((PointF)((ArrayList)SplineListListTl[i])[n - 1]).Y);
                    PointF[] x = new PointF[n];
                    for (int j = 0; j < n; j++)
                    {
                        // The run's points are passed with X and Y exchanged, and the control
                        // points that come back are exchanged again below.
                        x[j].X = (((PointF)((ArrayList)SplineListListTl[i])[j]).Y);
                        x[j].Y = (((PointF)((ArrayList)SplineListListTl[i])[j]).X);
                    }
                    PointF[] firstControlPoints;
                    PointF[] secondControlPoints;
                    BezierSpline.GetCurveControlPoints(x, out firstControlPoints, out secondControlPoints);
                    for (int m = 0; m < firstControlPoints.Length; m++)
                    {
                        float Tmp = firstControlPoints[m].X;
                        firstControlPoints[m].X = firstControlPoints[m].Y;
                        firstControlPoints[m].Y = Tmp;
                        Tmp = secondControlPoints[m].X;
                        secondControlPoints[m].X = secondControlPoints[m].Y;
                        secondControlPoints[m].Y = Tmp;
                    }
                    // The control list is the first fit point, then alternating first and second
                    // Bezier controls with the last second control left out, then the last fit
                    // point. This gives 1 + (n - 1) + (n - 2) + 1 = 2n - 1 entries, matching code
                    // 73.
                    TlDXFfile.AppendLine(" 10");
                    TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[0]).X.ToString());
                    TlDXFfile.AppendLine(" 20");
                    TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[0]).Y.ToString());
                    TlDXFfile.AppendLine(" 30");
                    TlDXFfile.AppendLine("0.0");

                    for (int j = 0; j < firstControlPoints.Length; j++)
                    {
                        TlDXFfile.AppendLine(" 10");
                        TlDXFfile.AppendLine(firstControlPoints[j].X.ToString());
                        TlDXFfile.AppendLine(" 20");
                        TlDXFfile.AppendLine(firstControlPoints[j].Y.ToString());
                        TlDXFfile.AppendLine(" 30");
                        TlDXFfile.AppendLine("0.0");

                        if (j < firstControlPoints.Length - 1)
                        {
                            TlDXFfile.AppendLine(" 10");
                            TlDXFfile.AppendLine(secondControlPoints[j].X.ToString());
                            TlDXFfile.AppendLine(" 20");
                            TlDXFfile.AppendLine(secondControlPoints[j].Y.ToString());
                            TlDXFfile.AppendLine(" 30");
                            TlDXFfile.AppendLine("0.0");
                        }
                    }

                    TlDXFfile.AppendLine(" 10");
                    TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[n - 1]).X.ToString());
                    TlDXFfile.AppendLine(" 20");
                    TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[n - 1]).Y.ToString());
                    TlDXFfile.AppendLine(" 30");
                    TlDXFfile.AppendLine("0.0");

                    // Codes 11, 21 and 31 list the original fit points.
                    for (int j = 0; j < n; j++)
                    {
                        TlDXFfile.AppendLine(" 11");
                        TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[j]).X.ToString());
                        TlDXFfile.AppendLine(" 21");
                        TlDXFfile.AppendLine(((PointF)((ArrayList)SplineListListTl[i])[j]).Y.ToString());
                        TlDXFfile.AppendLine(" 31");
                        TlDXFfile.AppendLine("0.0");
                    }
                }
            }
            #endregion
            TlDXFfile.AppendLine(" 0");
            TlDXFfile.AppendLine("ENDSEC");
            TlDXFfile.AppendLine(" 0");
            TlDXFfile.AppendLine("EOF");
            return TlDXFfile.ToString();
        }

        /// <summary>
        /// Writes the last painted tool outline to the tool profile folder. It returns false only
        /// when there is neither a file nor any point. When a file exists and no points remain, it
        /// hands over to DelTlProfile, which asks for confirmation, and returns true whatever the
        /// answer.
        /// </summary>
        private bool Save()
        {
            string tlProfDir = @"C:\SAM\Profile\Tool\";
            string fname;
            // Assemblies are saved under the assigned tool ID, and other tools under the master
            // tool ID.
            if (IsAssmbly)
            {
                fname = tool.AsgndTlID + ".DXF";
            }
            else
            {
                fname = tool.MasterTlID + ".DXF";
            }
            string fileName = tlProfDir + fname;

            if (!File.Exists(fileName) && AllMsdPtListTl.Count == 0) //return without do anything when neither file modified nor file exists
            {
                return false;
            }

            if (File.Exists(fileName) && AllMsdPtListTl.Count == 0) // Delete tool profile file when no point
            {
                DelTlProfile();
                return true;
            }

            // A drill's angle goes to the database together with the file.
            if (IsDrill)
            {
                SaveDrillAngle();
            }
            if (!Directory.Exists(tlProfDir))
            {
                Directory.CreateDirectory(tlProfDir);
            }
            // Creates an empty file first, then SaveFiles writes the DXF text built from
            // LineListTl and SplineListListTl as they were left by the most recent paint.
            if (!File.Exists(fileName))
            {
                File.Create(fileName).Close();
            }
            myFunctionModel.SaveFiles(fileName, GenDXFfile(LineListTl, SplineListListTl));
            return true;
        }

        /// <summary>
        /// Dispatches form clicks by hit area. Base rectangles come first, then this form's own;
        /// the first rectangle that contains the point wins. Any exception is shown in MsgLab.
        /// </summary>
        private void ProfileFrm_Click(object sender, EventArgs e)
        {
            try
            {

                #region "mylib.GetCursoXY"
                int ptX, ptY;
                // Converts the click into form coordinates for the rectangle tests.
                myFunctionModel.GetCursoXY(out ptX, out ptY, e, MsgLab);
                #endregion


                if (RectArray[0].IsInside(ptX, ptY))      //Save
                {
                    // Saving only happens while NSavepic is hidden, that is, when the points
                    // differ from the loaded snapshot. The form returns only when Save reports
                    // that it did something.
                    if (!NSavepic.Visible)
                    {
                        if (Save())
                        {
                            ReturnFn();
                        }
                    }
                }
                else if (RectArray[1].IsInside(ptX, ptY)) // Help
                {
                    HlpPic.Visible = true;
                }
                else if (RectArray[2].IsInside(ptX, ptY)) // Close
                {
                    if (!NSavepic.Visible)
                    {
                        DialogResult dlgRslt;
                        // Yes saves and exits, No exits without saving, and Cancel leaves the form
                        // open. When nothing changed, the form exits without asking.
                        dlgRslt = MessageBox.Show("Do you want to save the changes you made to the tool profile?", "Tool Profile Message", MessageBoxButtons.YesNoCancel,
                           MessageBoxIcon.Warning);
                        if (dlgRslt.Equals(DialogResult.Yes))
                        {
                            Save();
                            ExitFn();
                        }
                        else if (dlgRslt.Equals(DialogResult.No))
                        {
                            ExitFn();
                        }
                    }
                    else
                    {
                        ExitFn();
                    }
                }
                else if (RectArray[3].IsInside(ptX, ptY)) // Return
                {
                    if (!NSavepic.Visible)
                    {
                        DialogResult dlgRslt;
                        dlgRslt = MessageBox.Show("Do you want to save the changes you made to the tool profile?", "Tool Profile Message", MessageBoxButtons.YesNoCancel,
                           MessageBoxIcon.Warning);
                        if (dlgRslt.Equals(DialogResult.Yes))
                        {
                            Save();
                            ReturnFn();
                        }
                        else if (dlgRslt.Equals(DialogResult.No))
                        {
                            ReturnFn();
                        }
                    }
                    else
                    {
                        ReturnFn();
                    }
                }
                else if (RectArray[4].IsInside(ptX, ptY)) // Delete current tool profile
                {
                    // Asks for confirmation and then deletes the file and every tool point.
                    DelTlProfile();
                }
                else if (RectArray[11].IsInside(ptX, ptY))
                {
                    // Adding points needs a holder profile, because AddPoint checks new heights
                    // against the holder or extension top.
                    if (tool.HdProfile == "")
                    {
                        MsgLab.Text = "Create tool holder profile first!";
                        return;
                    }
                    doubleBufferPanel1.Visible = true;
                    // In drill mode the diameter box is hidden, and the length box holds the drill
                    // angle, which SaveDrillAglLab applies.
                    if (IsDrill)
                    {
                        NewValueDia.Visible = false;
                        NewValueLen.Text = DrillAngle.ToString();
                        myTxtBox = NewValueLen;
                        myTxtBox.Focus();
                        editTxtType = EditTextType.TextBox;
                        myFunctionModel.ZeroToEmpty(myTxtBox);
                        myFunctionModel.SetCursorToEnd(myTxtBox);
                    }
                    else
                    {
                        NewValueDia.Visible = true;
                        NewValueDia.Text = "";
                        NewValueLen.Text = "";
                        // Pre-fills the boxes from the first selected point, diameter as minus
                        // twice X and length as Y, so it can be retyped.
                        for (int i = 0; i < AllMsdPtListTl.Count; i++)
                        {
                            if (AllMsdPtListTl[i].Setected)
                            {
                                NewValueDia.Text = (-AllMsdPtListTl[i].pt.X * 2).ToString();
                                NewValueLen.Text = AllMsdPtListTl[i].pt.Y.ToString();
                                break;
                            }
                        }
                        myTxtBox = NewValueLen;
                        myTxtBox.Focus();
                        editTxtType = EditTextType.TextBox;
                        myFunctionModel.ZeroToEmpty(myTxtBox);
                        myFunctionModel.SetCursorToEnd(myTxtBox);
                    }
                }                   //Add Points
                else if (RectArray[12].IsInside(ptX, ptY))
                {
                    // Clears only the in-memory points after a yes/no prompt; the file stays until
                    // the next save.
                    if (YesNoForm.Show() == DialogResult.Yes)
                    {
                        DelAllMeasuredPoint();
                    }
                }
                else if (RectArray[19].IsInside(ptX, ptY))
                {
                    // Removes the selected points and refreshes the save indicator.
                    if (tool.HdProfile == "")
                    {
                        MsgLab.Text = "Create tool holder profile first!";
                        return;
                    }
                    DelPointClick();
                    UpdateSavePic();
                }                   //Delete points
                else if (myRectArray[0].IsInside(ptX, ptY)) // Be Shown After Click Help
                {
                    HlpPic.Visible = false;
                }
                else if (myRectArray[1].IsInside(ptX, ptY)) // Assign Holder Image
                {
                    AssgnHdImg();
                }
                else if (myRectArray[4].IsInside(ptX, ptY)) // Import tool holder profile
                {
                    // Opens the holder profile chooser. The serial port stays closed while the
                    // modal dialog is open, and afterwards everything that depends on the holder
                    // is rebuilt.
                    if (tool.HdPicture == "")
                    {
                        MsgLab.Text = "Please assign a tool holder image first!";
                        return;
                    }
                    myFunctionModel.CloseSerialport(serialPort1);
                    // Scale and base are kept before the dialog and put back afterwards, so the
                    // current zoom and pan survive the reread.
                    float scale = HdParser.scale;
                    Point Base = HdParser.Base;
                    HdProfSelFrm hdPro = new HdProfSelFrm(tool);
                    ShowDialogForm(hdPro);
                    if (!Exit)
                    {
                        // The port is reopened only when the presetter is switched on.
                        if (TWformObject.Instance.presetter.SetOn)
                        {
                            myFunctionModel.OpenSerialPort(serialPort1);
                        }
                        HdParser.scale = scale;
                        HdParser.Base = Base;
                        // Repeats the load order: holder, then extension aligned to it, then tool
                        // points and the Morse check, then the bare-tool data.
                        ReadHdProfData(-0.00009f);
                        ReadExtProfData();
                        if (tool.HdProfile != "")
                        {
                            ToDrawTlProf();
                            UpdateSavePic();
                        }
                        else
                        {
                            ToDrawTlProf();
                        }
                        SetBareTlFlag();
                        SetBareTlProfDataFn();
                        ShowHdExtAdptOfTlAssembly();
                        Refresh();
                    }
                }
                else if (myRectArray[5].IsInside(ptX, ptY)) // Show Point With Co-ordinate
                {
                    // Toggles point markers and labels, which also switches point picking on or
                    // off for clicks on the drawing.
                    if (showPoint)
                    {
                        showPoint = false;
                    }
                    else
                    {
                        showPoint = true;
                    }
                    ProfPicBox.Refresh();
                }
                else if (myRectArray[6].IsInside(ptX, ptY)) // Zoom + 
                {
                    ZoomIn();
                }
                else if (myRectArray[7].IsInside(ptX, ptY))// Zoom -
                {
                    ZoomOut();
                }
                else if (myRectArray[12].IsInside(ptX, ptY)) // Move up
                {
                    // The small arrows pan only while zoomed in past the full-view scale.
                    if (HdParser.scale > ScaleOri)
                    {
                        ViewUp();
                    }
                }
                else if (myRectArray[13].IsInside(ptX, ptY))// Move down
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        ViewDown();
                    }
                }
                else if (myRectArray[14].IsInside(ptX, ptY))// Move left
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        ViewLeft();
                    }
                }
                else if (myRectArray[15].IsInside(ptX, ptY))    // Move right
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        ViewRight();
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Empties the tool points and resets the drill angle. NSavepic is recalculated, so the
        /// change shows as unsaved whenever points had been loaded.
        /// </summary>
        void DelAllMeasuredPoint()
        {
            AllMsdPtListTl.Clear();
            DrillAngle = 118.00000f;
            UpdateSavePic();
            ProfPicBox.Refresh();
            Refresh();
        }

        /// <summary>
        /// Deletes the tool's profile file after the user confirms in a WarnForm. The form hides
        /// while the warning is shown and comes back after either answer.
        /// </summary>
        void DelTlProfile()
        {
            string tlProfDir = @"C:\SAM\Profile\Tool\";
            string fname;
            if (IsAssmbly)
            {
                fname = tool.AsgndTlID + ".DXF";
            }
            else
            {
                fname = tool.MasterTlID + ".DXF";
            }
            string fileName = tlProfDir + fname;

            if (File.Exists(fileName))
            {
                String usage;
                // The warning text key depends on assembly type: 3 and 2 have their own keys, and
                // every other type uses the plain tool key.
                if (tool.TlHdAsmby == 3)
                {
                    usage = "DelBinAsmblTlProf";
                }
                else if (tool.TlHdAsmby == 2)
                {
                    usage = "DelComAsmblTlProf";
                }
                else
                {
                    usage = "DelTlProfile";
                }
                WarnForm w = new WarnForm(usage);
                this.Hide();
                w.ShowDialog(this);
                if (w.dialogResult == DialogResult.Yes)
                {
                    this.Show();

                    w.Dispose();
                    // After the file is deleted, the tool points, the snapshot and the parser's
                    // points are all cleared, so the profile reads as empty and unchanged.
                    File.Delete(fileName);
                    AllMsdPtListTl.Clear();
                    OriAllMsdPtListTl.Clear();
                    TlProfParser.AllMsdPointList.Clear();
                    // Drops the last point of the extension, or of the holder when there is no
                    // extension; DelPointClick does the same when the last tool point goes.
                    if (AllMsdPtListExt.Count > 0)
                    {
                        AllMsdPtListExt.RemoveAt(AllMsdPtListExt.Count - 1);
                    }
                    else if (AllMsdPtListHd.Count > 0)
                    {
                        AllMsdPtListHd.RemoveAt(AllMsdPtListHd.Count - 1);
                    }
                    DrillAngle = 118.00000f;
                    UpdateSavePic();
                    ProfPicBox.Refresh();
                }
                else
                {
                    this.Show();
                    w.Dispose();
                }
            }
            else
            {
                MsgLab.Text = "This tool has no profile yet!";
            }
        }

        /// <summary>
        /// A RedPoint of (0, 0) makes zooming anchor on the profile origin.
        /// </summary>
        void ResetRedPtZero()
        {
            RedPoint.X = 0.0f;
            RedPoint.Y = 0.0f;
        }

        /// <summary>
        /// Removes every selected tool point, then recalculates the drill angle from the new last
        /// point and refits the scale.
        /// </summary>
        void DelPointClick()
        {
            bool ChkFg = false;
            int cnt = AllMsdPtListTl.Count;
            // Goes backwards so that RemoveAt does not shift points that have not been checked
            // yet.
            for (int i = cnt - 1; i >= 0; i--)
            {
                if (AllMsdPtListTl[i].Setected)
                {
                    AllMsdPtListTl.RemoveAt(i);
                    ResetRedPtZero();
                    // When the tool list becomes empty, the last holder or extension point is
                    // dropped as in DelTlProfile.
                    if (AllMsdPtListTl.Count == 0)
                    {
                        if (AllMsdPtListExt.Count > 0)
                        {
                            AllMsdPtListExt.RemoveAt(AllMsdPtListExt.Count - 1);
                        }
                        else if (AllMsdPtListHd.Count > 0)
                        {
                            AllMsdPtListHd.RemoveAt(AllMsdPtListHd.Count - 1);
                        }
                    }
                    ChkFg = true;
                }
            }
            if (ChkFg)
            {
                cnt = AllMsdPtListTl.Count;
                // For a drill, the remaining last point defines a new angle through
                // CalcuDrillAngle.
                if (IsDrill)
                {
                    if (cnt > 0)
                    {
                        CalcuDrillAngle(-AllMsdPtListTl[cnt - 1].pt.X * 2, AllMsdPtListTl[cnt - 1].pt.Y);
                    }
                }
                CalScale();
                ProfPicBox.Invalidate();
            }
        }

        /// <summary>
        /// Places the single drill point where the point cone meets the full diameter: Y = length
        /// minus radius / tan(angle / 2). For example, diameter 0.5, angle 118 and length 4: tan
        /// 59° ≈ 1.6643, so Y = 4 - 0.25 / 1.6643 ≈ 3.8498, at X -0.25. Both values are rounded to
        /// 4 places.
        /// </summary>
        void GenDrillProfileData()
        {
            ProfilePoint TlPf = new ProfilePoint();
            TlPf.LinePt = true;
            TlPf.pt.X = -(float)tool.Dia / 2;
            TlPf.pt.Y = (float)tool.Length - (float)tool.Dia / 2 / (float)Math.Tan((double)(DrillAngle / 2 / 180 * (float)Math.PI));
            TlPf.pt.X = (float)Math.Round(TlPf.pt.X, 4, MidpointRounding.ToEven);
            TlPf.pt.Y = (float)Math.Round(TlPf.pt.Y, 4, MidpointRounding.ToEven);
            AddPointToListTl(TlPf);
        }

        /// <summary>
        /// A single point at full radius and full length. The draw methods then close it to the
        /// axis at the same height, giving a flat end.
        /// </summary>
        void GenEndMillFnshRghProfData()
        {
            AllMsdPtListTl.Clear();
            ProfilePoint TlPf = new ProfilePoint();
            TlPf.LinePt = true;
            TlPf.pt.X = -(float)Math.Round(tool.Dia / 2, 4, MidpointRounding.ToEven);
            TlPf.pt.Y = (float)Math.Round(tool.Length, 4, MidpointRounding.ToEven);
            AddPointToListTl(TlPf);
        }

        /// <summary>
        /// Two points form a chamfer. For example, diameter 0.5 and length 4 give (-0.25, 3.95),
        /// which is 10 percent of the diameter below the tip, and (-0.175, 4.0), which is 70
        /// percent of the radius at the tip.
        /// </summary>
        void GenReamerProfData()
        {
            AllMsdPtListTl.Clear();
            ProfilePoint TlPf = new ProfilePoint();
            TlPf.LinePt = true;
            TlPf.pt.X = -(float)Math.Round(tool.Dia / 2, 4, MidpointRounding.ToEven);
            TlPf.pt.Y = (float)Math.Round((float)tool.Length - 0.1f * (float)tool.Dia, 4, MidpointRounding.ToEven);
            AddPointToListTl(TlPf);
            TlPf.LinePt = true;
            TlPf.pt.X = -(float)Math.Round(0.7f * (float)tool.Dia / 2, 4, MidpointRounding.ToEven);
            TlPf.pt.Y = (float)Math.Round(tool.Length, 4, MidpointRounding.ToEven);
            AddPointToListTl(TlPf);
        }

        /// <summary>
        /// Reads the stored angle by assigned ID for assemblies and by master ID otherwise. A
        /// result of 0 or less falls back to 118 degrees.
        /// </summary>
        float GetDrillAngle(Tool tool)
        {
            string ID;
            if (IsAssmbly)
            {
                ID = tool.AsgndTlID;
            }
            else
            {
                ID = tool.MasterTlID;
            }
            float Ang = myConvertor.ToSingle(SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect("DrillAngle", "Angle", "ID", ID), myStaticVar.ConnStrTWMDB));
            if (Ang <= 0)
            {
                Ang = 118.00000f;
            }
            return Ang;
        }

        /// <summary>
        /// Draws the holder outline in blue. Its last point is first replaced by a joining point at
        /// the same Y whose X is the extension's first X, the tool's (or Morse shank's) first X, or
        /// the axis. Point runs are then drawn as in DrawExtProf.
        /// </summary>
        void DrawHdProfile(Graphics g)
        {
            int HdPtSize;
            HdPtSize = HdParser.PT_Size;
            if (AllMsdPtListHd.Count > 0)
            {
                int HdMsdPtCnt;
                PointF p1 = new PointF();
                if (AllMsdPtListExt.Count > 0)
                {
                    // The holder's top edge runs across to the start of the extension; the trim
                    // and re-append keep the list at its loaded length.
                    HdMsdPtCnt = AllMsdPtListHd.Count - 1;
                    p1.X = AllMsdPtListExt[0].pt.X;
                    p1.Y = AllMsdPtListHd[HdMsdPtCnt].pt.Y;
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = true;
                    pt.pt = p1;
                    pt.Setected = false;
                    if (AllMsdPtListHd.Count > HdPfMsdPtCount)
                    {
                        do
                        {
                            AllMsdPtListHd.RemoveAt(HdMsdPtCnt);
                            HdMsdPtCnt = AllMsdPtListHd.Count - 1;
                        }
                        while (AllMsdPtListHd.Count > HdPfMsdPtCount);
                        AllMsdPtListHd.Insert(HdMsdPtCnt + 1, pt);
                    }
                }
                else if (AllMsdPtListTl.Count > 0)
                {
                    // Without an extension, the holder's top edge runs across to the tool's start,
                    // or to the Morse shank's start for Morse tools.
                    HdMsdPtCnt = AllMsdPtListHd.Count - 1;
                    if (MorseTaperF)
                    {
                        p1.X = MorseInHdPtList[0].pt.X;
                    }
                    else
                    {
                        p1.X = AllMsdPtListTl[0].pt.X;
                    }
                    p1.Y = AllMsdPtListHd[HdMsdPtCnt].pt.Y;
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = true;
                    pt.pt = p1;
                    pt.Setected = false;
                    if (AllMsdPtListHd.Count > HdPfMsdPtCount)
                    {
                        do
                        {
                            AllMsdPtListHd.RemoveAt(HdMsdPtCnt);
                            HdMsdPtCnt = AllMsdPtListHd.Count - 1;
                        }
                        while (AllMsdPtListHd.Count > HdPfMsdPtCount);
                        AllMsdPtListHd.Insert(HdMsdPtCnt + 1, pt);
                    }
                }
                else
                {
                    // With neither extension nor tool, the outline closes on the axis, and
                    // Contains keeps this point from being added twice.
                    HdMsdPtCnt = AllMsdPtListHd.Count - 1;
                    p1.X = 0.00f;
                    p1.Y = AllMsdPtListHd[HdMsdPtCnt].pt.Y;
                    ProfilePoint pt = new ProfilePoint();
                    pt.LinePt = true;
                    pt.pt = p1;
                    pt.Setected = false;
                    if (!AllMsdPtListHd.Contains(pt))
                    {
                        AllMsdPtListHd.Insert(HdMsdPtCnt + 1, pt);
                    }
                }
                int HdPtCnt = AllMsdPtListHd.Count;
                for (int i = 0; i < AllMsdPtListHd.Count - 1; i++)
                {
                    ArrayList PtList = new ArrayList();
                    if (AllMsdPtListHd[i].LinePt)
                    {
                        g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListHd[i].pt), HdParser.GetPoint(AllMsdPtListHd[i + 1].pt));
                    }
                    else
                    {
                        PtList.Add(AllMsdPtListHd[i].pt);
                        int m = i + 1;
                        if (m < HdPtCnt)
                        {
                            for (; m < HdPtCnt; m++)
                            {
                                if (AllMsdPtListHd[m].LinePt)
                                {
                                    break;
                                }
                                if (AllMsdPtListHd[i].pt.Y == AllMsdPtListHd[m].pt.Y)
                                {
                                    g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListHd[i].pt), HdParser.GetPoint(AllMsdPtListHd[m].pt));
                                    break;
                                }
                                PtList.Add(AllMsdPtListHd[m].pt);
                                i = m;
                            }
                            DXFSpline.CubicSplineGraph(HdParser, g, PtList, Color.Blue);
                            i = m;
                            if (i < HdPtCnt)
                            {
                                if (AllMsdPtListHd[i].LinePt)
                                {
                                    g.DrawLine(new Pen(Color.Blue, 1), HdParser.GetPoint(AllMsdPtListHd[i - 1].pt), HdParser.GetPoint(AllMsdPtListHd[i].pt));
                                }
                            }
                            // Unlike the other walkers, this step back runs whatever ended the
                            // run, so a line point that ended a spline run draws its own segment
                            // on the next pass.
                            i = i - 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a Morse shank tool in olive: a step from the shank's top to the first tool point,
        /// the shank's in-holder lines, then the measured points walked as in DrawExtProf, and
        /// finally a closing line to the tip. Only the step, the measured segments and the tip line
        /// go into LineListTl and SplineListListTl, so only they are saved.
        /// </summary>
        void DrawMorseTlProfile(Graphics g)
        {
            // Clearing here keeps the lists matched to this paint; Save relies on that.
            LineListTl.Clear();
            SplineListListTl.Clear();
            int HdPtSize;
            String str;
            PointF aspoint;
            Font fnt = this.Font;
            SolidBrush sb;
            HdPtSize = HdParser.PT_Size;

            int TlPtCnt = AllMsdPtListTl.Count;
            if (TlPtCnt > 0)
            {
                PointF tmpPoint = new PointF();
                // The step starts at the tool's first X at the height of the shank's last
                // in-holder point.
                tmpPoint.X = AllMsdPtListTl[0].pt.X;
                tmpPoint.Y = MorseInHdPtList[MorseInHdPtList.Count - 1].pt.Y;
                g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(tmpPoint), HdParser.GetPoint(AllMsdPtListTl[0].pt));
                LineListTlAdd(tmpPoint, AllMsdPtListTl[0].pt);
                if (showPoint)
                {
                    str = "(" + tmpPoint.X.ToString(myStaticVar.MyFormat) + " , " + tmpPoint.Y.ToString(myStaticVar.MyFormat) + ")";
                    int x0 = HdParser.GetPoint(tmpPoint).X;
                    int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                    // A label that would run past the right edge of the picture is moved to the
                    // left of the point and raised, instead of being placed to its right.
                    if (x0 + w > ProfPicBox.Width)
                    {
                        aspoint = new PointF(HdParser.GetPoint(tmpPoint).X - 20 * HdPtSize, HdParser.GetPoint(tmpPoint).Y - 4 * HdPtSize);
                    }
                    else
                    {
                        aspoint = new PointF(HdParser.GetPoint(tmpPoint).X + 2 * HdPtSize, HdParser.GetPoint(tmpPoint).Y);
                    }
                    sb = new SolidBrush(Color.Purple);
                    g.DrawString(str, fnt, sb, aspoint);
                    g.DrawRectangle(new Pen(sb), HdParser.GetPoint(tmpPoint).X - HdPtSize, HdParser.GetPoint(tmpPoint).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);
                }

                g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(tmpPoint), HdParser.GetPoint(MorseInHdPtList[MorseInHdPtList.Count - 1].pt));

                // The shank's own lines are drawn but not recorded, so they do not reach the saved
                // DXF.
                for (int i = 0; i < MorseInHdPtList.Count - 1; i++)
                {
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(MorseInHdPtList[i].pt), HdParser.GetPoint(MorseInHdPtList[i + 1].pt));
                }

                for (int i = 0; i < AllMsdPtListTl.Count - 1; i++)
                {
                    ArrayList PtList = new ArrayList();
                    if (AllMsdPtListTl[i].LinePt)
                    {
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[i + 1].pt));
                        LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[i + 1].pt);
                    }
                    else
                    {
                        PtList.Add(AllMsdPtListTl[i].pt);
                        int m = i + 1;
                        if (m < TlPtCnt)
                        {
                            for (; m < TlPtCnt; m++)
                            {
                                if (AllMsdPtListTl[m].LinePt)
                                {
                                    break;
                                }
                                if (AllMsdPtListTl[i].pt.Y == AllMsdPtListTl[m].pt.Y)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[m].pt));
                                    LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[m].pt);
                                    break;
                                }
                                PtList.Add(AllMsdPtListTl[m].pt);
                                i = m;
                            }
                            SplineListListTl.Add(PtList);
                            DXFSpline.CubicSplineGraph(HdParser, g, PtList, TlColor);
                            i = m;
                            if (i < TlPtCnt)
                            {
                                if (AllMsdPtListTl[i].LinePt)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i - 1].pt), HdParser.GetPoint(AllMsdPtListTl[i].pt));
                                    LineListTlAdd(AllMsdPtListTl[i - 1].pt, AllMsdPtListTl[i].pt);
                                    if (i < TlPtCnt - 1)
                                    {
                                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[i + 1].pt));
                                        LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[i + 1].pt);
                                    }
                                }
                                else
                                {
                                    i = i - 1;
                                }
                            }
                        }
                    }
                }
                // A last point off the axis is closed to (0, tool length), the tip. A last point
                // already on the axis needs no closing line.
                if (AllMsdPtListTl[TlPtCnt - 1].pt.X != 0)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length;
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[TlPtCnt - 1].pt), HdParser.GetPoint(TrialPoint));
                    LineListTlAdd(AllMsdPtListTl[TlPtCnt - 1].pt, TrialPoint);
                    if (showPoint)
                    {
                        str = "(" + TrialPoint.X.ToString(myStaticVar.MyFormat) + " , " + TrialPoint.Y.ToString(myStaticVar.MyFormat) + ")";
                        g.DrawEllipse(new Pen(Color.Purple, 1), HdParser.GetPoint(TrialPoint).X - HdPtSize, HdParser.GetPoint(TrialPoint).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);
                        int x0 = HdParser.GetPoint(TrialPoint).X;
                        int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                        if (x0 + w > ProfPicBox.Width)
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 20 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        else
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X + 2 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        sb = new SolidBrush(Color.Purple);
                        g.DrawString(str, fnt, sb, aspoint);
                    }
                }
                // For drills, the current angle is written near the tip.
                if (IsDrill)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length;
                    str = "Drill angle = " + (DrillAngle).ToString(myStaticVar.MyFormat) + " deg.";
                    aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 30 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 6 * HdPtSize);
                    sb = new SolidBrush(Color.Purple);
                    g.DrawString(str, fnt, sb, aspoint);
                }
                // With markers on, selected points are red, spline points dark orange and line
                // points green, each labelled with its coordinates.
                if (showPoint)
                {
                    for (int i = 0; i < AllMsdPtListTl.Count; i++)
                    {
                        if (AllMsdPtListTl[i].Setected)
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            DrawCirPoint(g, str, Color.Red, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, true);
                        }
                        else if (!AllMsdPtListTl[i].LinePt)
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.DarkOrange, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, showStr);
                        }
                        else
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.Green, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, showStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws an ordinary tool in olive. A joining line runs from the extension's last point, or
        /// the holder's last point when there is no extension, to the first tool point. The points
        /// are then walked as in DrawExtProf, with every segment and spline run recorded for Save,
        /// and the outline is closed to the tip on the axis.
        /// </summary>
        void DrawTlProfile(Graphics g)
        {
            LineListTl.Clear();
            SplineListListTl.Clear();
            int HdPtSize;
            String str;
            PointF aspoint;
            Font fnt = this.Font;
            SolidBrush sb;
            HdPtSize = HdParser.PT_Size;

            int TlPtCnt = AllMsdPtListTl.Count;
            if (TlPtCnt > 0)
            {
                // The joining line starts at the extension top and is recorded, so the saved file
                // begins at the holder or extension top.
                if (AllMsdPtListExt.Count > 0)
                {
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt), HdParser.GetPoint(AllMsdPtListTl[0].pt));
                    LineListTlAdd(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt, AllMsdPtListTl[0].pt);
                    if (showPoint)
                    {
                        str = "(" + AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                        int x0 = HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).X;
                        int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                        if (x0 + w > ProfPicBox.Width)
                        {
                            aspoint = new PointF(HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).X - 20 * HdPtSize, HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).Y - 4 * HdPtSize);
                        }
                        else
                        {
                            aspoint = new PointF(HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).X + 2 * HdPtSize, HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).Y);
                        }
                        sb = new SolidBrush(Color.Purple);
                        g.DrawString(str, fnt, sb, aspoint);
                        g.DrawRectangle(new Pen(sb), HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).X - HdPtSize, HdParser.GetPoint(AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);

                    }
                }
                else
                {
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt), HdParser.GetPoint(AllMsdPtListTl[0].pt));
                    LineListTlAdd(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt, AllMsdPtListTl[0].pt);
                    if (showPoint)
                    {
                        str = "(" + AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                        int x0 = HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).X;
                        int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                        if (x0 + w > ProfPicBox.Width)
                        {
                            aspoint = new PointF(HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).X - 20 * HdPtSize, HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).Y - 4 * HdPtSize);
                        }
                        else
                        {
                            aspoint = new PointF(HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).X + 2 * HdPtSize, HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).Y);
                        }
                        sb = new SolidBrush(Color.Purple);
                        g.DrawString(str, fnt, sb, aspoint);
                        g.DrawRectangle(new Pen(sb), HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).X - HdPtSize, HdParser.GetPoint(AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);

                    }
                }
                for (int i = 0; i < AllMsdPtListTl.Count - 1; i++)
                {
                    ArrayList PtList = new ArrayList();
                    if (AllMsdPtListTl[i].LinePt)
                    {
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[i + 1].pt));
                        LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[i + 1].pt);
                    }
                    else
                    {
                        PtList.Add(AllMsdPtListTl[i].pt);
                        int m = i + 1;
                        if (m < TlPtCnt)
                        {
                            for (; m < TlPtCnt; m++)
                            {
                                if (AllMsdPtListTl[m].LinePt)
                                {
                                    break;
                                }
                                if (AllMsdPtListTl[i].pt.Y == AllMsdPtListTl[m].pt.Y)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[m].pt));
                                    LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[m].pt);
                                    break;
                                }
                                PtList.Add(AllMsdPtListTl[m].pt);
                                i = m;
                            }
                            SplineListListTl.Add(PtList);
                            DXFSpline.CubicSplineGraph(HdParser, g, PtList, TlColor);
                            i = m;
                            if (i < TlPtCnt)
                            {
                                if (AllMsdPtListTl[i].LinePt)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i - 1].pt), HdParser.GetPoint(AllMsdPtListTl[i].pt));
                                    LineListTlAdd(AllMsdPtListTl[i - 1].pt, AllMsdPtListTl[i].pt);
                                    if (i < TlPtCnt - 1)
                                    {
                                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[i].pt), HdParser.GetPoint(AllMsdPtListTl[i + 1].pt));
                                        LineListTlAdd(AllMsdPtListTl[i].pt, AllMsdPtListTl[i + 1].pt);
                                    }
                                }
                                else
                                {
                                    i = i - 1;
                                }
                            }
                        }
                    }
                }
                if (AllMsdPtListTl[TlPtCnt - 1].pt.X != 0)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length;
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListTl[TlPtCnt - 1].pt), HdParser.GetPoint(TrialPoint));
                    LineListTlAdd(AllMsdPtListTl[TlPtCnt - 1].pt, TrialPoint);
                    if (showPoint)
                    {
                        str = "(" + TrialPoint.X.ToString(myStaticVar.MyFormat) + " , " + TrialPoint.Y.ToString(myStaticVar.MyFormat) + ")";
                        g.DrawEllipse(new Pen(Color.Purple, 1), HdParser.GetPoint(TrialPoint).X - HdPtSize, HdParser.GetPoint(TrialPoint).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);
                        int x0 = HdParser.GetPoint(TrialPoint).X;
                        int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                        if (x0 + w > ProfPicBox.Width)
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 20 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        else
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X + 2 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        sb = new SolidBrush(Color.Purple);
                        g.DrawString(str, fnt, sb, aspoint);
                    }
                }
                if (IsDrill)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length;
                    str = "Drill angle = " + (DrillAngle).ToString(myStaticVar.MyFormat) + " deg.";
                    aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 30 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 6 * HdPtSize);
                    sb = new SolidBrush(Color.Purple);
                    g.DrawString(str, fnt, sb, aspoint);
                }
                if (showPoint)
                {
                    for (int i = 0; i < AllMsdPtListTl.Count; i++)
                    {
                        if (AllMsdPtListTl[i].Setected)
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            DrawCirPoint(g, str, Color.Red, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, true);
                        }
                        else if (!AllMsdPtListTl[i].LinePt)
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.DarkOrange, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, showStr);
                        }
                        else
                        {
                            str = "(" + AllMsdPtListTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.Green, HdParser.GetPoint(AllMsdPtListTl[i].pt).X, HdParser.GetPoint(AllMsdPtListTl[i].pt).Y, showStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a tool without a holder, using the points shifted by Delta, so the outline starts
        /// at the spindle nose. A Morse tool starts from its standard shank outline; any other tool
        /// starts with a line up from (first X, 0).
        /// </summary>
        void DrawBareTlProfile(Graphics g)
        {
            LineListTl.Clear();
            SplineListListTl.Clear();
            int HdPtSize;
            String str;
            PointF aspoint;
            Font fnt = this.Font;
            SolidBrush sb;
            HdPtSize = HdParser.PT_Size;
            int TlPtCnt = AllMsdPtListBareTl.Count;
            if (TlPtCnt > 0)
            {
                // The shank outline is drawn unrecorded. A horizontal step then runs from its top
                // to the first tool X, followed by a recorded line up to the first point.
                if (MorseTaperF)  //Morse taper tool
                {
                    for (int i = 0; i < MorseBareTlStdPtList.Count - 1; i++)
                    {
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(MorseBareTlStdPtList[i].pt), HdParser.GetPoint(MorseBareTlStdPtList[i + 1].pt));
                    }
                    PointF tmpPoint = new PointF();
                    tmpPoint.X = AllMsdPtListBareTl[0].pt.X;
                    tmpPoint.Y = MorseBareTlStdPtList[MorseBareTlStdPtList.Count - 1].pt.Y;
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(MorseBareTlStdPtList[MorseBareTlStdPtList.Count - 1].pt), HdParser.GetPoint(tmpPoint));
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(tmpPoint), HdParser.GetPoint(AllMsdPtListBareTl[0].pt));
                    LineListTlAdd(tmpPoint, AllMsdPtListBareTl[0].pt);
                }
                else
                {
                    if (Delta != 0)
                    {
                        PointF tmpPoint = new PointF();
                        tmpPoint.X = AllMsdPtListBareTl[0].pt.X;
                        tmpPoint.Y = 0;
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(tmpPoint), HdParser.GetPoint(AllMsdPtListBareTl[0].pt));
                        LineListTlAdd(tmpPoint, AllMsdPtListBareTl[0].pt);
                    }
                    else
                    {
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(new PointF(AllMsdPtListBareTl[0].pt.X, 0)), HdParser.GetPoint(AllMsdPtListBareTl[0].pt));
                        LineListTlAdd(new PointF(AllMsdPtListBareTl[0].pt.X, 0), AllMsdPtListBareTl[0].pt);
                    }
                }

                for (int i = 0; i < AllMsdPtListBareTl.Count - 1; i++)
                {
                    ArrayList PtList = new ArrayList();
                    if (AllMsdPtListBareTl[i].LinePt)
                    {
                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListBareTl[i].pt), HdParser.GetPoint(AllMsdPtListBareTl[i + 1].pt));
                        LineListTlAdd(AllMsdPtListBareTl[i].pt, AllMsdPtListBareTl[i + 1].pt);
                    }
                    else
                    {
                        PtList.Add(AllMsdPtListBareTl[i].pt);
                        int m = i + 1;
                        if (m < TlPtCnt)
                        {
                            for (; m < TlPtCnt; m++)
                            {
                                if (AllMsdPtListBareTl[m].LinePt)
                                {
                                    break;
                                }
                                if (AllMsdPtListBareTl[i].pt.Y == AllMsdPtListBareTl[m].pt.Y)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListBareTl[i].pt), HdParser.GetPoint(AllMsdPtListBareTl[m].pt));
                                    LineListTlAdd(AllMsdPtListBareTl[i].pt, AllMsdPtListBareTl[m].pt);
                                    break;
                                }
                                PtList.Add(AllMsdPtListBareTl[m].pt);
                                i = m;
                            }
                            SplineListListTl.Add(PtList);
                            DXFSpline.CubicSplineGraph(HdParser, g, PtList, TlColor);
                            i = m;
                            if (i < TlPtCnt)
                            {
                                if (AllMsdPtListBareTl[i].LinePt)
                                {
                                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListBareTl[i - 1].pt), HdParser.GetPoint(AllMsdPtListBareTl[i].pt));
                                    LineListTlAdd(AllMsdPtListBareTl[i - 1].pt, AllMsdPtListBareTl[i].pt);
                                    if (i < TlPtCnt - 1)
                                    {
                                        g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListBareTl[i].pt), HdParser.GetPoint(AllMsdPtListBareTl[i + 1].pt));
                                        LineListTlAdd(AllMsdPtListBareTl[i].pt, AllMsdPtListBareTl[i + 1].pt);
                                    }
                                }
                                else
                                {
                                    i = i - 1;
                                }
                            }
                        }
                    }
                }
                // The tip here is at tool length minus Delta, matching the shifted points.
                if (AllMsdPtListBareTl[TlPtCnt - 1].pt.X != 0)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length - Delta;
                    g.DrawLine(new Pen(TlColor, 1), HdParser.GetPoint(AllMsdPtListBareTl[TlPtCnt - 1].pt), HdParser.GetPoint(TrialPoint));
                    LineListTlAdd(AllMsdPtListBareTl[TlPtCnt - 1].pt, TrialPoint);
                    if (showPoint)
                    {
                        str = "(" + TrialPoint.X.ToString(myStaticVar.MyFormat) + " , " + TrialPoint.Y.ToString(myStaticVar.MyFormat) + ")";
                        g.DrawEllipse(new Pen(Color.Purple, 1), HdParser.GetPoint(TrialPoint).X - HdPtSize, HdParser.GetPoint(TrialPoint).Y - HdPtSize, HdPtSize * 2, HdPtSize * 2);
                        int x0 = HdParser.GetPoint(TrialPoint).X;
                        int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                        if (x0 + w > ProfPicBox.Width)
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 20 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        else
                        {
                            aspoint = new PointF(HdParser.GetPoint(TrialPoint).X + 2 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 3 * HdPtSize);
                        }
                        sb = new SolidBrush(Color.Purple);
                        g.DrawString(str, fnt, sb, aspoint);
                    }
                }
                if (IsDrill)
                {
                    PointF TrialPoint = new PointF();
                    TrialPoint.X = 0;
                    TrialPoint.Y = (float)tool.Length - Delta;
                    str = "Drill angle = " + (DrillAngle).ToString(myStaticVar.MyFormat) + " deg.";
                    aspoint = new PointF(HdParser.GetPoint(TrialPoint).X - 30 * HdPtSize, HdParser.GetPoint(TrialPoint).Y - 6 * HdPtSize);
                    sb = new SolidBrush(Color.Purple);
                    g.DrawString(str, fnt, sb, aspoint);
                }
                if (showPoint)
                {
                    for (int i = 0; i < AllMsdPtListBareTl.Count; i++)
                    {
                        if (AllMsdPtListBareTl[i].Setected)
                        {
                            str = "(" + AllMsdPtListBareTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListBareTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            DrawCirPoint(g, str, Color.Red, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).X, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).Y, true);
                        }
                        else if (!AllMsdPtListBareTl[i].LinePt)
                        {
                            str = "(" + AllMsdPtListBareTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListBareTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.DarkOrange, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).X, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).Y, showStr);
                        }
                        else
                        {
                            str = "(" + AllMsdPtListBareTl[i].pt.X.ToString(myStaticVar.MyFormat) + " , " + AllMsdPtListBareTl[i].pt.Y.ToString(myStaticVar.MyFormat) + ")";
                            bool showStr;
                            showStr = true;
                            DrawCirPoint(g, str, Color.Green, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).X, HdParser.GetPoint(AllMsdPtListBareTl[i].pt).Y, showStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a circle of radius PT_Size around a screen point. When asked, it also draws the
        /// label 2 point sizes to the right, or 20 point sizes to the left and 2 up when the
        /// measured width plus PixelConst would pass the right edge of ProfPicBox.
        /// </summary>
        private void DrawCirPoint(Graphics g, string str, Color color, float x, float y, bool showStr)
        {
            int PtSize = HdParser.PT_Size;
            g.DrawEllipse(new Pen(color, 1), x - PtSize, y - PtSize, (float)PtSize * 2, (float)PtSize * 2);
            if (showStr)
            {
                Font fnt = this.Font;
                PointF aspoint;
                int x0 = (int)(x);
                int w = (int)g.MeasureString(str, fnt).Width + PixelConst;
                if (x0 + w > ProfPicBox.Width)
                {
                    aspoint = new PointF(x - (20 * PtSize), y - 2 * PtSize);
                }
                else
                {
                    aspoint = new PointF(x + (2 * PtSize), y);
                }
                SolidBrush sb = new SolidBrush(Color.Purple);
                g.DrawString(str, fnt, sb, aspoint);
            }
        }

        /// <summary>
        /// Records one straight segment for the DXF output; the draw methods call it for each
        /// segment they draw.
        /// </summary>
        private void LineListTlAdd(PointF startPoint, PointF endPoint)
        {
            ProfileLine LineTl;
            LineTl = new ProfileLine();
            LineTl.StartPoint = startPoint;
            LineTl.EndPoint = endPoint;
            LineListTl.Add(LineTl);
        }

        /// <summary>
        /// Opens the tool type chooser in its holder image mode and refreshes the holder picture
        /// afterwards. It is refused for assemblies. An Exit result leaves the form, and a tool
        /// status other than "OK" afterwards returns to the caller.
        /// </summary>
        private void AssgnHdImg()
        {
            if (IsAssmbly)
            {
                MsgLab.Text = "Not allowed to change holder image for tool assembly!";
                return;
            }
            // Tells TlTypeSel which action it is serving; the value is cleared only on the path
            // that comes back to this form.
            myStaticVar.SelTlTypeAct = "AssignHdImg";
            TlTypeSel TlType1 = new TlTypeSel(tool.ToolNum.ToString(), TlNo);
            this.Hide();
            TlType1.ShowDialog(this);
            if (TlType1.Exit)
            {
                TlType1.Dispose();
                ExitFn();
                return;
            }
            else
            {
                if (tool.UseStatus != "OK")
                {
                    TlType1.Dispose();
                    ReturnFn();  //tool arg status is change to "Select Tool Type" by user
                    return;
                }
            }
            this.Show();
            TlType1.Dispose();
            myStaticVar.SelTlTypeAct = "";
            GetHdPic();
            // A tool left without a holder profile also loses its holder and extension points.
            if (tool.HdProfile == "")
            {
                AllMsdPtListExt.Clear();
                AllMsdPtListHd.Clear();
            }
        }

        /// <summary>
        /// Shows the holder image button only when the tool has a holder picture, then updates the
        /// extension note on it.
        /// </summary>
        void GetHdPic()
        {
            string hdImg = tool.HdPicture;
            if (hdImg != "")
            {
                myGetImage.GetTlBackgroundImage(HdImgPicBttn, myFunctionModel.GetTlImgPath(hdImg), MsgLab);
                HdImgPicBttn.Visible = true;
            }
            else
            {
                HdImgPicBttn.Visible = false;
            }
            ShowHdExtAdptOfTlAssembly();
        }

        /// <summary>
        /// Puts a note on the holder image button when an extension profile is stored for this
        /// tool. Assemblies look it up in HolderExtProfile by TlHdID, and other tools in
        /// ToolExtProfile by ToolID. With no holder profile the text is left unchanged.
        /// </summary>
        void ShowHdExtAdptOfTlAssembly()
        {
            string str = tool.HdProfile;
            if (str != "")
            {
                string field = "ToolID";
                string table = "ToolExtProfile";
                if (IsAssmbly)
                {
                    field = "TlHdID";
                    table = "HolderExtProfile";
                }
                string ExtPfName = myConvertor.ToString(SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect(table, "PfName", field, tool.ToolID), myStaticVar.ConnStrTWMDB));
                if (ExtPfName != "")
                {
                    HdImgPicBttn.Text = "Extension or Adaptor Installed";
                }
                else
                {
                    HdImgPicBttn.Text = "";
                }
            }
        }

        /// <summary>
        /// Shows a hand over clickable areas. The small pan arrows show pan cursors only while
        /// zoomed in and an arrow otherwise.
        /// </summary>
        private void ProfileFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                if (RectArray[0].IsInside(x, y) || //Save
                    RectArray[1].IsInside(x, y) || //Help
                    RectArray[2].IsInside(x, y) || //Close
                    RectArray[3].IsInside(x, y) || //Return
                    RectArray[4].IsInside(x, y) || //Delete current tool profile
                    RectArray[11].IsInside(x, y) || //Add Points
                    RectArray[12].IsInside(x, y) || //Delete all points
                    RectArray[19].IsInside(x, y) || //Delete points
                    myRectArray[0].IsInside(x, y) || // Be Shown After Click Help
                    myRectArray[1].IsInside(x, y) || // Assign Holder Image
                    myRectArray[4].IsInside(x, y) || // Import tool holder profile
                    myRectArray[5].IsInside(x, y) || // Show Point With Co-ordinate
                    myRectArray[6].IsInside(x, y) ||// Zoom + 
                    myRectArray[7].IsInside(x, y) // Zoom -
                    )
                {
                    myFunctionModel.SetHandCursor(this); return;
                }
                if (myRectArray[12].IsInside(x, y))  //Move up 
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        Cursor = Cursors.PanNorth;
                    }
                    else
                    {
                        Cursor = Cursors.Arrow;
                    }
                    return;
                }
                else if (myRectArray[13].IsInside(x, y))  //Move down
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        Cursor = Cursors.PanSouth;
                    }
                    else
                    {
                        Cursor = Cursors.Arrow;
                    }
                    return;
                }
                else if (myRectArray[14].IsInside(x, y))  //Move left
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        Cursor = Cursors.PanWest;
                    }
                    else
                    {
                        Cursor = Cursors.Arrow;
                    }
                    return;
                }
                else if (myRectArray[15].IsInside(x, y)) //Move right
                {
                    if (HdParser.scale > ScaleOri)
                    {
                        Cursor = Cursors.PanEast;
                    }
                    else
                    {
                        Cursor = Cursors.Arrow;
                    }
                    return;
                }
                myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }

        }

        /// <summary>
        /// Double-clicking outside every active area minimizes the form; double-clicks on an active
        /// area are ignored here.
        /// </summary>
        private void ProfileFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int ptX, ptY;
                myFunctionModel.GetCursoXY(out ptX, out ptY, e, MsgLab);
                if (RectArray[0].IsInside(ptX, ptY) || //Save
                    RectArray[1].IsInside(ptX, ptY) || //Help
                    RectArray[2].IsInside(ptX, ptY) || //Close
                    RectArray[3].IsInside(ptX, ptY) || //Return
                    RectArray[4].IsInside(ptX, ptY) || //Delete current tool profile
                    RectArray[11].IsInside(ptX, ptY) || //Add Points
                    RectArray[12].IsInside(ptX, ptY) || //Delete all points
                    RectArray[19].IsInside(ptX, ptY) || //Delete points
                    myRectArray[0].IsInside(ptX, ptY) || // Be Shown After Click Help
                    myRectArray[1].IsInside(ptX, ptY) || // Assign Holder Image
                    myRectArray[4].IsInside(ptX, ptY) || // Import tool holder profile
                    myRectArray[5].IsInside(ptX, ptY) || // Show Point With Co-ordinate
                    myRectArray[6].IsInside(ptX, ptY) || // Zoom + 
                    myRectArray[7].IsInside(ptX, ptY) || //Zoom -
                    myRectArray[12].IsInside(ptX, ptY) ||// Move up 
                    myRectArray[13].IsInside(ptX, ptY) ||// Move down 
                    myRectArray[14].IsInside(ptX, ptY) ||// Move left 
                    myRectArray[15].IsInside(ptX, ptY))    // Move right 
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Appends lines from the port until ReadLine throws, normally when no line arrives within
        /// the 500 ms read timeout, and the empty catch then ends the read. ReadLine drops the line
        /// ends, so consecutive lines are joined without separators.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while (true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    SerialportData = SerialportData + serialPort1.ReadLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles presetter data on the port's event thread. It forces en-US culture, refuses data
        /// for alias drills, collects all waiting lines, and passes them to ParseData.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Switches this thread to en-US so that number text uses '.' as the decimal
                // separator.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                // An alias drill's profile comes from its master, so incoming readings are
                // rejected.
                if (IsDrill && tool.Alias == "Slave")
                {
                    RunOnUI(() => MsgLab.Text = "Not allowed to change profile data of alias drill as it's automatically generated!");
                    return;
                }

                myFunctionModel.TraceLineMsg("Receiving data...");

                Thread readThread;
                readThread = new Thread(ReadData);
                readThread.CurrentCulture = new CultureInfo("en-US", false);
                readThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                // The read runs on a separate thread with en-US culture, and Join blocks the
                // DataReceived handler until all lines are read. ParseData then runs on the UI
                // thread.
                readThread.Start();
                readThread.Join();
                myFunctionModel.TraceLineMsg("Parsing data...");
                RunOnUI(ParseData);
            }
            catch (Exception err)
            {
                RunOnUI(() => MsgLab.Text = err.Message);
            }
        }

        /// <summary>
        /// Inverse of GenDrillProfileData: angle = 2 × atan((diameter / 2) / (tool length - point
        /// height)), in degrees, rounded to 4 places. For example, diameter 0.5, height 3.8498 and
        /// length 4 give atan(0.25 / 0.1502) ≈ 59°, so 118°. A point at the tool length divides by
        /// zero, and a positive diameter then gives 180°.
        /// </summary>
        void CalcuDrillAngle(double Dia, double Len)
        {
            DrillAngle = (float)Math.Round(Math.Atan(Dia / 2 / ((double)tool.Length - Len)) / Math.PI * 180 * 2, 4, MidpointRounding.ToEven);
        }


        /// <summary>
        /// Turns buffered presetter text into length and diameter. If the keypad panel is open, the
        /// values just fill its boxes. Otherwise they become a pending point with X = -diameter / 2
        /// and Y = length, and when the length is positive the line/spline chooser is shown for it.
        /// </summary>
        void ParseData()
        {
            PresetterHandler presetHdlr = new PresetterHandler();
            if (!presetHdlr.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first from the \"Setting\" module!";
                return;
            }
            // Nothing to parse when the buffer is empty; a reading with no data changes nothing.
            if (SerialportData == string.Empty)
            {
                return;
            }
            // The buffer is cleared right after parsing so that the next reading starts fresh.
            presetHdlr.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
            SerialportData = "";
            myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
            myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
            MsgLab.Text = "Received data from presetter!";
            if (!doubleBufferPanel1.Visible)
            {
                pointPresetter.X = -(float)Math.Round(myConvertor.ToDecimal(NewValueDia.Text) / 2, 4, MidpointRounding.ToEven);
                pointPresetter.Y = (float)Math.Round(myConvertor.ToDecimal(NewValueLen.Text), 4, MidpointRounding.ToEven);
                // A length of 0 or less is not offered as a point.
                if (pointPresetter.Y > 0)
                {
                    SetPtTypePic.Visible = true;
                    ProfPicBox.Refresh();
                    MsgLab.Text = "Received data from presetter. Please click \"Line Straight\" or \"Cubic Spline\" button to set the point type.";
                    UpdateSavePic();
                }
            }
        }

        /// <summary>
        /// Copies each point into the snapshot; UpdateSavePic compares against it with Equals.
        /// </summary>
        void CopyAllMeasuredPoint()
        {
            OriAllMsdPtListTl.Clear();
            for (int i = 0; i < AllMsdPtListTl.Count; i++)
            {
                OriAllMsdPtListTl.Add(AllMsdPtListTl[i]);
            }
        }

        /// <summary>
        /// Shows NSavepic only when the current points equal the snapshot, point by point and in
        /// the same order. Any difference in count or in a single point hides it, and hiding it is
        /// what lets Save and the save prompts run.
        /// </summary>
        void UpdateSavePic()
        {
            if (OriAllMsdPtListTl.Count == AllMsdPtListTl.Count)
            {
                NSavepic.Visible = true;
                for (int i = 0; i < OriAllMsdPtListTl.Count; i++)
                {
                    if (!OriAllMsdPtListTl[i].Equals(AllMsdPtListTl[i]))
                    {
                        NSavepic.Visible = false;
                        return;
                    }
                }
            }
            else
            {
                NSavepic.Visible = false;
            }
        }

        /// <summary>
        /// Panel clicks come in panel coordinates, so the panel's Y offset (449 in the designer) is
        /// added before the keypad hit test. For example, a click at panel Y 100 is tested at form
        /// Y 549.
        /// </summary>
        private void doubleBufferPanel1_Click(object sender, EventArgs e)
        {
            try
            {
                int ptX, ptY;
                myFunctionModel.GetCursoXY(out ptX, out ptY, e, MsgLab);
                PadBaseClick(ptX, ptY + doubleBufferPanel1.Location.Y);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void doubleBufferPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int ptX = e.X;
                int ptY = e.Y;
                PadMouseMove(ptX, ptY + doubleBufferPanel1.Location.Y);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Hides the keypad and redraws without adding a point.
        /// </summary>
        protected override void No4BttnFn()
        {
            doubleBufferPanel1.Visible = false;
            ProfPicBox.Invalidate();
            ProfPicBox.Refresh();
            UpdateSavePic();
        }

        /// <summary>
        /// Adds the typed values as a line point. The keypad closes only when AddPoint accepts
        /// them, and the scale is refitted afterwards.
        /// </summary>
        protected override void No8BttnFn()
        {
            if (AddPoint(true))
            {
                doubleBufferPanel1.Visible = false;
                ProfPicBox.Invalidate();
                UpdateSavePic();
                CalScale();
            }
        }

        /// <summary>
        /// Same as No8BttnFn but adds a spline point.
        /// </summary>
        protected override void No12BttnFn()
        {
            if (AddPoint(false))
            {
                doubleBufferPanel1.Visible = false;
                ProfPicBox.Invalidate();
                UpdateSavePic();
                CalScale();
            }
        }

        /// <summary>
        /// Types a decimal point into the focused box.
        /// </summary>
        protected override void No13BttnFn()
        {
            Input(".");
        }

        protected override void No4MouseMove()
        {
            base.No4MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        protected override void No8MouseMove()
        {
            base.No8MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        protected override void No12MouseMove()
        {
            base.No12MouseMove();
            myFunctionModel.SetArrowCursor(this);
        }

        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Updates the stored angle for this tool's ID and inserts a new row when the update does
        /// not affect exactly one row.
        /// </summary>
        void SaveDrillAngle()
        {
            string ID;
            if (IsAssmbly)
            {
                ID = tool.AsgndTlID;
            }
            else
            {
                ID = tool.MasterTlID;
            }
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("DrillAngle", "Angle", DrillAngle.ToString(), "ID", ID)) != 1)
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "DrillAngle", "ID", "Angle", ID, DrillAngle.ToString());
            }
        }

        /// <summary>
        /// Takes the angle from the length box, which holds the angle in drill mode. A positive
        /// value replaces the drill point and is saved to the database at once; zero or negative is
        /// refused with a message.
        /// </summary>
        bool ChangeDrillAngle()
        {
            float Ang = (float)Math.Round(myConvertor.ToDecimal(NewValueLen.Text), 4, MidpointRounding.ToEven);
            if (Ang > 0)
            {
                DrillAngle = Ang;
                GenDrillProfileData();
                SaveDrillAngle();
            }
            else
            {
                MsgLab.Text = "The angle value must be larger than zero!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a point from the boxes and adds it in height order as the only selected point. An
        /// empty box leaves that coordinate at 0. The length must lie between the extension top (or
        /// holder top) and the tool length, otherwise the length box is cleared and refocused. On
        /// success RedPoint moves to the new point, so zooming centres on it.
        /// </summary>
        bool AddPoint(bool linePt)
        {
            ProfilePoint newProfPt = new ProfilePoint();
            if (NewValueDia.Text != "")
            {
                newProfPt.pt.X = -(float)Math.Round(myConvertor.ToDecimal(NewValueDia.Text) / 2, 4, MidpointRounding.ToEven);
            }
            if (NewValueLen.Text != "")
            {
                newProfPt.pt.Y = (float)Math.Round(myConvertor.ToDecimal(NewValueLen.Text), 4, MidpointRounding.ToEven);
            }
            newProfPt.LinePt = linePt;
            newProfPt.Setected = true;
            float LastY;
            // The lower limit is the extension's last Y when there is an extension, otherwise the
            // holder's last Y, so the holder list must have points here.
            if (AllMsdPtListExt.Count > 0)
            {
                LastY = AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt.Y;
            }
            else
            {
                LastY = AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt.Y;
            }
            // For example, with a holder top at 2.5 and a tool length of 6, a length of 2.4 or 6.1
            // is refused, while 2.5 and 6 are accepted.
            if (newProfPt.pt.Y < LastY)
            {
                NewValueLen.Text = "";
                myTxtBox = NewValueLen;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                MsgLab.Text = "Invalid value! It should not be less than the holder top line height [" + LastY.ToString() + "] !";
                return false;
            }
            if (newProfPt.pt.Y > (float)tool.Length)
            {
                NewValueLen.Text = "";
                myTxtBox = NewValueLen;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                MsgLab.Text = "Invalid value! It should be less than the tool length [" + tool.Length.ToString() + "] !";
                return false;
            }
            // Deselects every existing point so that only the new one is selected.
            SetNonSelPtFalse(-1, AllMsdPtListTl);
            AddPointToListTl(newProfPt);
            RedPoint.X = newProfPt.pt.X;
            RedPoint.Y = newProfPt.pt.Y;
            NewValueDia.Text = "";
            NewValueLen.Text = "";
            return true;
        }

        /// <summary>
        /// Inserts a point so that the list stays in ascending Y. An existing point with the same
        /// coordinates is replaced where it stands, and a drill keeps only the new point. For
        /// example, heights [1, 2, 3] with a new point at 2.5 give [1, 2, 2.5, 3].
        /// </summary>
        void AddPointToListTl(ProfilePoint pft)
        {
            if (IsDrill)
            {
                AllMsdPtListTl.Clear();
            }
            int cnt = AllMsdPtListTl.Count;
            if (cnt > 0)
            {
                int i = 0;
                // Stops at the first point higher than the new one, swapping in the new point
                // wherever the coordinates match, for example to change its type or selection.
                while (i < cnt && AllMsdPtListTl[i].pt.Y <= pft.pt.Y)
                {
                    if (AllMsdPtListTl[i].pt == pft.pt)
                    {
                        AllMsdPtListTl.RemoveAt(i);
                        AllMsdPtListTl.Insert(i, pft);
                    }
                    ++i;
                }
                // Inserts before the first higher point, or appends when none is higher, unless
                // the replacement above already placed an equal point.
                if (i <= cnt - 1)
                {
                    if (!AllMsdPtListTl.Contains(pft))
                    {
                        AllMsdPtListTl.Insert(i, pft);
                    }
                }
                else
                {
                    if (!AllMsdPtListTl.Contains(pft))
                    {
                        AllMsdPtListTl.Add(pft);
                    }
                }
            }
            else
            {
                if (!AllMsdPtListTl.Contains(pft))
                {
                    AllMsdPtListTl.Add(pft);
                }
            }
        }

        /// <summary>
        /// Clicking a box clears the message and makes that box the keypad's target; ZeroToEmpty is
        /// then applied to it.
        /// </summary>
        private void NewValueLen_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = NewValueLen;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void NewValueDia_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = NewValueDia;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Toggles selection on the first point whose screen position is hit. Selecting sets
        /// RedPoint to that point and deselecting resets it. The entry is rebuilt and written back,
        /// and every other point is deselected. Returns true when a point was hit.
        /// </summary>
        bool HighlightPoint(int x, int y, List<ProfilePoint> myAllMsdPtListTl)
        {
            bool ChkFg = false;
            int cnt = myAllMsdPtListTl.Count;
            CreatHdProfFrm CHPF = new CreatHdProfFrm();
            for (int i = 0; i < cnt; i++)
            {
                if (CHPF.within(x, y, HdParser.GetPoint(myAllMsdPtListTl[i].pt)))
                {
                    ProfilePoint pt;
                    pt = new ProfilePoint();
                    // A point that was selected becomes unselected and vice versa, so a second
                    // click on the same point clears it.
                    if (myAllMsdPtListTl[i].Setected)
                    {
                        pt.Setected = false;
                        ResetRedPtZero();
                        ChkFg = true;
                    }
                    else
                    {
                        pt.Setected = true;
                        RedPoint.X = myAllMsdPtListTl[i].pt.X;
                        RedPoint.Y = myAllMsdPtListTl[i].pt.Y;
                        ChkFg = true;
                    }
                    pt.LinePt = myAllMsdPtListTl[i].LinePt;
                    pt.pt.X = myAllMsdPtListTl[i].pt.X;
                    pt.pt.Y = myAllMsdPtListTl[i].pt.Y;
                    myAllMsdPtListTl.RemoveAt(i);
                    myAllMsdPtListTl.Insert(i, pt);
                    SetNonSelPtFalse(i, myAllMsdPtListTl);
                    return ChkFg;
                }
            }
            return ChkFg;
        }

        /// <summary>
        /// Writes back every selected point except index Row as unselected; passing -1 deselects
        /// all of them.
        /// </summary>
        void SetNonSelPtFalse(int Row, List<ProfilePoint> myAllMsdPtListTl)
        {
            int PtCnt = myAllMsdPtListTl.Count;
            for (int i = 0; i < PtCnt; i++)
            {
                if (i != Row)
                {
                    ProfilePoint pt;
                    pt = new ProfilePoint();
                    if (myAllMsdPtListTl[i].Setected)
                    {
                        pt.Setected = false;
                        pt.LinePt = myAllMsdPtListTl[i].LinePt;
                        pt.pt = myAllMsdPtListTl[i].pt;
                        myAllMsdPtListTl.RemoveAt(i);
                        myAllMsdPtListTl.Insert(i, pt);
                    }
                }
            }
        }

        /// <summary>
        /// With points shown, a click first tries to pick a point in the list being drawn (bare or
        /// normal). A click that misses, or any click while points are hidden, pans instead.
        /// </summary>
        private void ProfPicBox_Click(object sender, EventArgs e)
        {
            try
            {
                // WinForms raises Click on a PictureBox with MouseEventArgs, which supply
                // coordinates relative to ProfPicBox.
                MouseEventArgs me = (MouseEventArgs)e;
                int ptX = me.X;
                int ptY = me.Y;
                if (showPoint)
                {
                    if (BareTlF)
                    {
                        if (HighlightPoint(ptX, ptY, AllMsdPtListBareTl))
                        {
                            ProfPicBox.Invalidate();
                        }
                        else
                        {
                            ChkMouseUpDnLeftRightTlProf(ptX, ptY);
                        }
                    }
                    else
                    {
                        if (HighlightPoint(ptX, ptY, AllMsdPtListTl))
                        {
                            ProfPicBox.Invalidate();
                        }
                        else
                        {
                            ChkMouseUpDnLeftRightTlProf(ptX, ptY);
                        }
                    }
                }
                else
                {
                    ChkMouseUpDnLeftRightTlProf(ptX, ptY);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Pans by clicking a band of the drawing: top, bottom, left or right. This works only
        /// while zoomed in.
        /// </summary>
        void ChkMouseUpDnLeftRightTlProf(int x, int y)
        {
            if (HdParser.scale > ScaleOri)
            {
                if (myRectArray[8].IsInside(x, y))  //Move up with mouse
                {
                    ViewUp();
                    return;
                }
                else if (myRectArray[9].IsInside(x, y))  //Move down with mouse
                {
                    ViewDown();
                    return;
                }
                else if (myRectArray[10].IsInside(x, y))  //Move left with mouse
                {
                    ViewLeft();
                    return;
                }
                else if (myRectArray[11].IsInside(x, y)) //Move right with mouse
                {
                    ViewRight();
                    return;
                }
            }
        }

        /// <summary>
        /// Shows a hand over pickable points while points are shown, and otherwise the pan cursor
        /// for the band under the mouse.
        /// </summary>
        private void ProfPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                MouseEventArgs me = e;
                int ptX = me.X;
                int ptY = me.Y;
                if (showPoint)
                {
                    myFunctionModel.SetArrowCursor(this);
                    if (BareTlF)
                    {
                        if (!ChangeCursor(ptX, ptY, AllMsdPtListBareTl))
                        {
                            SetCursorInProfPic(ptX, ptY);
                        }
                    }
                    else
                    {
                        if (!ChangeCursor(ptX, ptY, AllMsdPtListTl))
                        {
                            SetCursorInProfPic(ptX, ptY);
                        }
                    }
                }
                else
                {
                    SetCursorInProfPic(ptX, ptY);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Sets a pan cursor while zoomed in over one of the four bands. At full view it resets to
        /// an arrow, but while zoomed in over no band it leaves the cursor as it is.
        /// </summary>
        void SetCursorInProfPic(int x, int y)
        {
            if (HdParser.scale > ScaleOri)
            {
                if (myRectArray[8].IsInside(x, y))  //Move up with mouse
                {
                    Cursor = Cursors.PanNorth;
                    return;
                }
                else if (myRectArray[9].IsInside(x, y))  //Move down with mouse
                {
                    Cursor = Cursors.PanSouth;
                    return;
                }
                else if (myRectArray[10].IsInside(x, y))  //Move left with mouse
                {
                    Cursor = Cursors.PanWest;
                    return;
                }
                else if (myRectArray[11].IsInside(x, y)) //Move right with mouse
                {
                    Cursor = Cursors.PanEast;
                    return;
                }
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sets a hand cursor when any point's screen position is hit; unlike HighlightPoint it
        /// checks every point.
        /// </summary>
        bool ChangeCursor(int x, int y, List<ProfilePoint> myAllMsdPtListTl)
        {
            bool ChkFg = false;
            int cnt = myAllMsdPtListTl.Count;
            CreatHdProfFrm CHPF = new CreatHdProfFrm();
            for (int i = 0; i < cnt; i++)
            {
                if (CHPF.within(x, y, HdParser.GetPoint(myAllMsdPtListTl[i].pt)))
                {
                    myFunctionModel.SetHandCursor(this);
                    ChkFg = true;
                }
            }
            return ChkFg;
        }

        /// <summary>
        /// Adds the pending presetter reading as a line or spline point, depending on which chooser
        /// area was clicked, then hides the chooser.
        /// </summary>
        private void SetPtTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                int ptX, ptY;
                myFunctionModel.GetCursoXY(out ptX, out ptY, e, MsgLab);
                // The chooser's own coordinates are offset by its location so that they can be
                // tested against the form-based rectangles 2 and 3.
                ptX = ptX + SetPtTypePic.Location.X;
                ptY = ptY + SetPtTypePic.Location.Y;
                if (myRectArray[2].IsInside(ptX, ptY))
                {
                    if (AddPoint(true))
                    {
                        int AllMsdPtListTlCnt;
                        AllMsdPtListTlCnt = AllMsdPtListTl.Count;
                        if (IsDrill)
                        {
                            // For a drill, the newly added point, which is its only point, sets
                            // the angle.
                            CalcuDrillAngle(-AllMsdPtListTl[AllMsdPtListTlCnt - 1].pt.X * 2, AllMsdPtListTl[AllMsdPtListTlCnt - 1].pt.Y);
                        }
                        SetPtTypePic.Visible = false;
                        ProfPicBox.Refresh();
                        UpdateSavePic();
                    }
                }
                else if (myRectArray[3].IsInside(ptX, ptY))
                {
                    if (AddPoint(false))
                    {
                        int AllMsdPtListTlCnt;
                        AllMsdPtListTlCnt = AllMsdPtListTl.Count;
                        if (IsDrill)
                        {
                            CalcuDrillAngle(-AllMsdPtListTl[AllMsdPtListTlCnt - 1].pt.X * 2, AllMsdPtListTl[AllMsdPtListTlCnt - 1].pt.Y);
                        }
                        SetPtTypePic.Visible = false;
                        ProfPicBox.Refresh();
                        UpdateSavePic();
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void SetPtTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int ptX = e.X + SetPtTypePic.Location.X;
                int ptY = e.Y + SetPtTypePic.Location.Y;
                if (myRectArray[2].IsInside(ptX, ptY) || myRectArray[3].IsInside(ptX, ptY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Releases the presetter port when the form closes.
        /// </summary>
        private void ProfileFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Doubles the scale up to 16 times the full-view scale, keeping the anchor (RedPoint, or
        /// the origin) at the same screen position. For example, if the anchor was at screen X 150
        /// and lands at X 110 after doubling, dX is -40, so the base moves 40 pixels right to bring
        /// it back.
        /// </summary>
        void ZoomIn()
        {
            int XOld, YOld;
            PointF pt0;
            pt0 = new PointF();
            pt0.X = 0.00f;
            pt0.Y = 0.00f;
            if ((RedPoint.X == 0.0f) && (RedPoint.Y == 0.0f))
            {
                XOld = HdParser.GetPoint(pt0).X;
                YOld = HdParser.GetPoint(pt0).Y;
            }
            else
            {
                XOld = HdParser.GetPoint(RedPoint).X;
                YOld = HdParser.GetPoint(RedPoint).Y;
            }

            // Zooming stops at 16 times the full-view scale, so the steps are 1, 2, 4, 8 and 16.
            if ((HdParser.scale / ScaleOri) >= 16)
            {
                return;
            }
            HdParser.scale = HdParser.scale * 2;
            if (HdParser.scale > ScaleOri)
            {
                int X0New, Y0New, dX, dY;
                if ((RedPoint.X == 0.0f) && (RedPoint.Y == 0.0f))
                {
                    X0New = HdParser.GetPoint(pt0).X;
                    Y0New = HdParser.GetPoint(pt0).Y;
                }
                else
                {
                    X0New = HdParser.GetPoint(RedPoint).X;
                    Y0New = HdParser.GetPoint(RedPoint).Y;
                }
                dX = X0New - XOld;
                dY = Y0New - YOld;
                // Moving the base against the anchor's drift keeps the anchor still on screen.
                X0 = X0 - dX;
                Y0 = Y0 - dY;
                HdParser.Base = new Point(X0, Y0);
            }
            ProfPicBox.Refresh();
        }

        /// <summary>
        /// Halves the scale. While still above full view it keeps the anchor still, but never lets
        /// the base line rise above its full-view position. At or below full view the base goes
        /// back to its original position.
        /// </summary>
        void ZoomOut()
        {
            int XOld, YOld;
            PointF pt0;
            pt0 = new PointF();
            pt0.X = 0.00f;
            pt0.Y = 0.00f;
            if ((RedPoint.X == 0.0f) && (RedPoint.Y == 0.0f))
            {
                XOld = HdParser.GetPoint(pt0).X;
                YOld = HdParser.GetPoint(pt0).Y;
            }
            else
            {
                XOld = HdParser.GetPoint(RedPoint).X;
                YOld = HdParser.GetPoint(RedPoint).Y;
            }
            // Zooming out stops once the scale is at or below one tenth of full view, so the
            // smallest step reached is 1/16.
            if ((HdParser.scale / ScaleOri) <= 0.1f)
            {
                return;
            }
            HdParser.scale = HdParser.scale / 2;
            if (HdParser.scale > ScaleOri)
            {
                int X0New, Y0New, dX, dY;
                if ((RedPoint.X == 0.0f) && (RedPoint.Y == 0.0f))
                {
                    X0New = HdParser.GetPoint(pt0).X;
                    Y0New = HdParser.GetPoint(pt0).Y;
                }
                else
                {
                    X0New = HdParser.GetPoint(RedPoint).X;
                    Y0New = HdParser.GetPoint(RedPoint).Y;
                }
                dX = X0New - XOld;
                dY = Y0New - YOld;
                X0 = X0 - dX;
                Y0 = Y0 - dY;
                // The base line is kept from moving above its original position, so the spindle
                // nose never rises into the picture.
                if (Y0 < Y0ori)
                {
                    Y0 = Y0ori;
                }
                HdParser.Base = new Point(X0, Y0);
            }
            else
            {
                X0 = X0ori;
                Y0 = Y0ori;
                HdParser.Base = new Point(X0, Y0);
            }
            ProfPicBox.Refresh();
        }

        /// <summary>
        /// Moves the view a quarter of the picture height (173 pixels at 694) towards the tip. If
        /// that would put the tip's screen Y below the original base line, the move is undone and a
        /// message is shown.
        /// </summary>
        void ViewUp()
        {
            CleanUpMsg();
            PointF pt0 = new PointF();
            pt0.X = 0.00f;
            if (BareTlF)
            {
                pt0.Y = (float)tool.Length - Delta;
            }
            else
            {
                pt0.Y = (float)tool.Length;
            }
            if (HdParser.scale > ScaleOri)
            {
                Y0 = Y0 + ProfPicBox.Height / 4;
                HdParser.Base = new Point(X0, Y0);
                int YN = HdParser.GetPoint(pt0).Y;
                if (YN > Y0ori)
                {
                    Y0 = Y0 - ProfPicBox.Height / 4;
                    HdParser.Base = new Point(X0, Y0);
                    MsgLab.Text = "It's the end of the top view!";
                }
                ProfPicBox.Refresh();
            }
        }

        /// <summary>
        /// Moves the view a quarter of the picture height back towards the spindle nose, stopping
        /// at the original base line. Callers check the zoom; this method does not.
        /// </summary>
        void ViewDown()
        {
            CleanUpMsg();
            if (Y0 > Y0ori)
            {
                Y0 = Y0 - ProfPicBox.Height / 4;
                if (Y0 < Y0ori)
                {
                    Y0 = Y0ori;
                }
            }
            else
            {
                MsgLab.Text = "It's the end of the bottom view!";
            }
            HdParser.Base = new Point(X0, Y0);
            ProfPicBox.Refresh();
        }

        /// <summary>
        /// Shifts the view a quarter of the picture width with no limit; only while zoomed in.
        /// </summary>
        void ViewLeft()
        {
            CleanUpMsg();
            if (HdParser.scale > ScaleOri)
            {
                X0 = X0 + ProfPicBox.Width / 4;
                HdParser.Base = new Point(X0, Y0);
                ProfPicBox.Refresh();
            }
        }

        void ViewRight()
        {
            CleanUpMsg();
            if (HdParser.scale > ScaleOri)
            {
                X0 = X0 - ProfPicBox.Width / 4;
                HdParser.Base = new Point(X0, Y0);
                ProfPicBox.Refresh();
            }
        }

        /// <summary>
        /// Wheel up zooms in; wheel down, or a zero delta, zooms out.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                if (e.Delta > 0) //UP
                {
                    ZoomIn();
                }
                else //Down
                {
                    ZoomOut();
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void setMTData(float DTop, float A, float C, float D, float E, float k, float H)
        {
            myMTDATA.DTop = DTop;
            myMTDATA.A = A;
            myMTDATA.C = C;
            myMTDATA.D = D;
            myMTDATA.E = E;
            myMTDATA.k = k;
            myMTDATA.H = H;
        }

        /// <summary>
        /// Index 0 to 7 selects a fixed set of the seven shank dimensions, and any other index
        /// zeroes them all. The values are given in mm and converted when the unit type is inch. A
        /// DTop of 0 means no shank points are built.
        /// </summary>
        private void MTDimension(int mtType)
        {
            if (mtType == 0)
            {
                setMTData(9.2012f, 9.0450f, 59.5000f, 10.5000f, 3.9000f, 0.02603f, 3.0000f);
            }
            else if (mtType == 1)
            {
                setMTData(12.2396f, 12.0650f, 65.5000f, 13.5000f, 5.2000f, 0.02494f, 3.5000f);
            }
            else if (mtType == 2)
            {
                setMTData(18.0297f, 17.7800f, 80.0000f, 16.0000f, 6.3000f, 0.02497f, 5.0000f);
            }
            else if (mtType == 3)
            {
                setMTData(24.0760f, 23.8250f, 99.0000f, 20.0000f, 7.9000f, 0.02510f, 5.0000f);
            }
            else if (mtType == 4)
            {
                setMTData(31.6046f, 31.2670f, 124.0000f, 24.0000f, 11.9000f, 0.02597f, 6.5000f);
            }
            else if (mtType == 5)
            {
                setMTData(44.7411f, 44.3990f, 156.0000f, 29.0000f, 15.9000f, 0.02631f, 6.5000f);
            }
            else if (mtType == 6)
            {
                setMTData(63.7651f, 63.3480f, 218.0000f, 40.0000f, 19.0000f, 0.02607f, 8.0000f);
            }
            else if (mtType == 7)
            {
                setMTData(83.5533f, 83.0580f, 294.1000f, 34.9000f, 19.0000f, 0.02600f, 9.5250f);
            }
            else
            {
                setMTData(0f, 0f, 0f, 0f, 0f, 0f, 0f);
            }

            // The zeroed set is skipped here, so an unknown taper leaves the Morse point lists as
            // they were.
            if (myMTDATA.DTop > 0)
            {
                if (myStaticVar.UnitType == "inch")
                {
                    DXFParser.mmToInch(ref myMTDATA.DTop);
                    DXFParser.mmToInch(ref myMTDATA.A);
                    DXFParser.mmToInch(ref myMTDATA.C);
                    DXFParser.mmToInch(ref myMTDATA.D);
                    DXFParser.mmToInch(ref myMTDATA.E);
                    DXFParser.mmToInch(ref myMTDATA.H);
                }
                CalMTProf(myMTDATA.DTop, myMTDATA.A, myMTDATA.C, myMTDATA.D,
                    myMTDATA.E, myMTDATA.k, myMTDATA.H);

            }
        }

        /// <summary>
        /// Builds the bare shank outline (0,0), (-E/2,0), (-E/2,D), (k(C-D) - DTop/2, D), (-DTop/2,
        /// C), and the two in-holder points. For index 0 in mm: E gives X -1.95, D = 10.5, k(C-D) =
        /// 0.02603 × 49 ≈ 1.2755, so the radius widens from about 3.3251 at height 10.5 to 4.6006
        /// at 59.5.
        /// </summary>
        private void CalMTProf(float DTop, float A, float C, float D, float E, float k, float H)
        {
            MorseBareTlStdPtList.Clear();
            ProfilePoint mtPt = new ProfilePoint();
            mtPt.LinePt = true;
            mtPt.pt.X = 0;
            mtPt.pt.Y = 0;
            MorseBareTlStdPtList.Add(mtPt);
            mtPt.pt.X = -E / 2;
            mtPt.pt.Y = 0;
            MorseBareTlStdPtList.Add(mtPt);
            // The same point value is changed and added again for each corner, so each Add records
            // the next corner.
            mtPt.pt.Y = D;
            MorseBareTlStdPtList.Add(mtPt);
            mtPt.pt.X = (k * (C - D)) - (DTop / 2);
            MorseBareTlStdPtList.Add(mtPt);
            mtPt.pt.X = -DTop / 2;
            mtPt.pt.Y = C;
            MorseBareTlStdPtList.Add(mtPt);


            // The in-holder points start at -A/2 on the extension top, or the holder top, and rise
            // by H to the shank's top radius. With neither list filled, this list stays empty.
            MorseInHdPtList.Clear();
            float LastHdY;
            if (AllMsdPtListExt.Count > 0)
            {
                LastHdY = AllMsdPtListExt[AllMsdPtListExt.Count - 1].pt.Y;
                mtPt.LinePt = true;
                mtPt.pt.X = -A / 2;
                mtPt.pt.Y = LastHdY;
                MorseInHdPtList.Add(mtPt);
                mtPt.pt.Y = LastHdY + H;
                mtPt.pt.X = MorseBareTlStdPtList[MorseBareTlStdPtList.Count - 1].pt.X;
                MorseInHdPtList.Add(mtPt);
            }
            else if (AllMsdPtListHd.Count > 0)
            {
                LastHdY = AllMsdPtListHd[AllMsdPtListHd.Count - 1].pt.Y;
                mtPt.LinePt = true;
                mtPt.pt.X = -A / 2;
                mtPt.pt.Y = LastHdY;
                MorseInHdPtList.Add(mtPt);
                mtPt.pt.Y = LastHdY + H;
                mtPt.pt.X = MorseBareTlStdPtList[MorseBareTlStdPtList.Count - 1].pt.X;
                MorseInHdPtList.Add(mtPt);
            }
        }

        /// <summary>
        /// Clicking the holder image button opens the same holder image assignment as its hit
        /// rectangle.
        /// </summary>
        private void HdImgPicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                AssgnHdImg();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Applies the typed drill angle. On success it closes the keypad, redraws, updates the
        /// save indicator and refits the scale.
        /// </summary>
        private void SaveDrillAglLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChangeDrillAngle())
                {
                    doubleBufferPanel1.Visible = false;
                    ProfPicBox.Invalidate();
                    UpdateSavePic();
                    CalScale();
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

    }
}
