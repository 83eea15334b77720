/*
 * Edits the extension profile that continues a holder profile upward. The profile is drawn as a
 * half-section in ProfPicBox, with negative X as the radius and Y as the length above the zero
 * band. On load the holder DXF is read into AllMsdPtListHd and the extension DXF into
 * AllMsdPtListExt, shifted so it starts at the holder's last height; a snapshot of the extension
 * points goes into OriAllMsdPtListExt, and UpdateSavePic compares the two to show NSavepic while
 * nothing has changed. Points come from the length/diameter input panel or from presetter data
 * read on serialPort1, and each new point is inserted in ascending Y order. Every paint rebuilds
 * LineListExt and SplineListListExt, which SaveHdExtProfile writes as the DXF file, while zoom and
 * pan share HdParser.scale and HdParser.Base with ScaleOri, X0ori and Y0ori as their limits.
 */
namespace CaldeVo.ToolStatus

{
    using CaldeVo.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Relies on members it does not declare (RectArray, MsgLab, myTxtBox, editTxtType, ReturnFn,
    /// ExitFn, RunOnUI and the keypad hooks), which come from PadBaseForm.
    /// </summary>
    public class ExtProfEditFrm : PadBaseForm
    {
        /// <summary>
        /// The tool being edited; its TlHdAsmby value chooses the label text, the name source and
        /// the database table used when saving.
        /// </summary>
        private Tool tool;
        /// <summary>
        /// The thirteen local hit rectangles in a fixed order, filled by myInitial: 0 line-point
        /// key, 1 spline-point key, 2 show-point toggle, 3 zoom in, 4 zoom out, 5 to 8 large pan
        /// zones inside ProfPicBox, and 9 to 12 small pan arrows. Every hit test in this class
        /// indexes into this order, so it must not be reordered.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Height in pixels of the black zero-reference band at the bottom of ProfPicBox, and the
        /// offset of the drawing origin above the box's bottom edge.
        /// </summary>
        private int fillThick;
        /// <summary>
        /// Diameter that the drawing width is scaled to fit. It is never below DefaultMaxDia, and
        /// CalScale raises it to the widest holder or extension point.
        /// </summary>
        private float MaxDia;
        private float yCoef1;
        private float xCoef1;
        private float Ymax;
        private float Xmax;
        /// <summary>
        /// Current pixel origin handed to HdParser.Base; zoom and pan shift these values.
        /// </summary>
        private int X0;
        private int Y0;
        /// <summary>
        /// Origin computed on load, used as the home position when zoom drops back to the fitted
        /// scale and as the lower limit for vertical panning.
        /// </summary>
        private int X0ori;
        private int Y0ori;
        /// <summary>
        /// The fitted scale from CalScale. Panning is allowed only while HdParser.scale is above
        /// it, and zoom is limited to between 1/16 and 16 times it.
        /// </summary>
        private float ScaleOri;
        private string HdProfName;
        private string HdExtPfName;
        /// <summary>
        /// One less than the number of holder points read from file. DrawHdProfile trims the holder
        /// list back to this length before appending the joint point to the extension.
        /// </summary>
        private int HdPfMsdPtCount;
        /// <summary>
        /// Length and diameter last parsed from presetter data, passed by reference to
        /// ParseLenDiaData.
        /// </summary>
        private decimal LenFrmPres;
        private decimal DiaFrmPres;
        private IContainer components;
        private PictureBox NSavepic;
        private Label TlWallNum;
        private PictureBox TlHdTypePic;
        private Label HDTypeLab;
        private Label HdNameLab;
        private PictureBox ProfPicBox;
        private DoubleBufferPanel LenDiaInputPanel;
        private TextBoxEx NewValueLen;
        private TextBoxEx NewValueDia;
        private PictureBox SetPtTypePic;
        private SerialPort serialPort1;

        /// <summary>
        /// Rectangles are in form coordinates as declared: the two key rectangles fall inside
        /// SetPtTypePic (at 805,459, size 219 by 309), and the view rectangles split the
        /// 288-pixel-wide ProfPicBox into top, bottom, left and right pan zones.
        /// </summary>
        private MyRectangle LinePtRect = new MyRectangle(887, 494, 113, 114);
        private MyRectangle SplinePtRect = new MyRectangle(887, 612, 113, 114);
        private MyRectangle ShowPointRect = new MyRectangle(409, 354, 86, 86);
        private MyRectangle ZoomInRect = new MyRectangle(805, 461, 71, 82);
        private MyRectangle ZoomOutRect = new MyRectangle(805, 685, 71, 82);
        private MyRectangle ViewUpRect = new MyRectangle(0, 0, 288, 208);
        private MyRectangle ViewDnRect = new MyRectangle(0, 485, 288, 208);
        private MyRectangle ViewLeftRect = new MyRectangle(0, 210, 144, 276);
        private MyRectangle ViewRightRect = new MyRectangle(144, 210, 144, 276);
        private MyRectangle VwUpSmlRect = new MyRectangle(805, 544, 72, 46);
        private MyRectangle VwDnSmlRect = new MyRectangle(805, 636, 72, 46);
        private MyRectangle VwLftSmlRect = new MyRectangle(805, 590, 36, 46);
        private MyRectangle VwRgtSmlRect = new MyRectangle(841, 590, 36, 46);
        /// <summary>
        /// ExtProfParser only reads the extension file. HdParser reads the holder file and also
        /// owns the scale and Base that every drawing and hit test in this form converts through.
        /// </summary>
        private DXFParser ExtProfParser = new DXFParser(Color.Blue);
        private DXFParser HdParser = new DXFParser(Color.Blue);
        /// <summary>
        /// Points of the holder profile; this list is the same list object as
        /// HdParser.AllMsdPointList, and its last entry is rewritten to join the extension or the
        /// axis.
        /// </summary>
        private List<ProfilePoint> AllMsdPtListHd = new List<ProfilePoint>();
        /// <summary>
        /// Working extension points, kept in ascending Y order by AddPoint. The X value is minus
        /// the radius, so a diameter of 10 is stored as X = -5.
        /// </summary>
        private List<ProfilePoint> AllMsdPtListExt = new List<ProfilePoint>();
        /// <summary>
        /// Snapshot of the extension points as loaded; UpdateSavePic compares against it to decide
        /// whether there are unsaved changes.
        /// </summary>
        private List<ProfilePoint> OriAllMsdPtListExt = new List<ProfilePoint>();
        /// <summary>
        /// Geometry rebuilt on each DrawExtProf call: one ArrayList of PointF per spline run, plus
        /// the straight segments, together the content that SaveHdExtProfile writes.
        /// </summary>
        private ArrayList SplineListListExt = new ArrayList();
        private List<ProfileLine> LineListExt = new List<ProfileLine>();
        /// <summary>
        /// Text accumulated from the serial port by ReadData and consumed by ParseData; both access
        /// it under serialDataLock.
        /// </summary>
        private string SerialportData = "";
        private readonly object serialDataLock = new object();
        /// <summary>
        /// Point built from presetter data, drawn in black while SetPtTypePic waits for the user to
        /// pick a point type.
        /// </summary>
        private PointF pointPresetter = new PointF();
        private bool showPoint = true;
        private float DefaultMaxDia = 4f;
        /// <summary>
        /// Model coordinates of the selected point, used as the zoom centre; (0,0) stands for no
        /// selection.
        /// </summary>
        private PointF RedPoint = new PointF();
        /// <summary>
        /// Extra pixels added to a label's measured width when deciding whether the label would run
        /// past the right edge of ProfPicBox.
        /// </summary>
        private int PixelConst = 5;

        /// <summary>
        /// HdProfName names the holder DXF and HdExtPfName the extension DXF; an empty HdExtPfName
        /// means no extension profile exists yet, and a new name is generated on save.
        /// </summary>
        public ExtProfEditFrm(Tool tool, string HdProfName, string HdExtPfName)
        {
            this.InitializeComponent();
            this.tool = tool;
            this.HdProfName = HdProfName;
            this.HdExtPfName = HdExtPfName;
        }

        /// <summary>
        /// Adds one extended window style bit to the styles the base form requests, keeping all of
        /// the base's bits through the OR.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Must run before any hit test, because every click and mouse-move handler indexes
        /// myRectArray. The array is passed by reference so Co_ordinateInitial can replace or
        /// adjust the entries.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[]
            {
                this.LinePtRect, this.SplinePtRect, this.ShowPointRect, this.ZoomInRect, this.ZoomOutRect,
                this.ViewUpRect, this.ViewDnRect, this.ViewLeftRect, this.ViewRightRect,
                this.VwUpSmlRect, this.VwDnSmlRect, this.VwLftSmlRect, this.VwRgtSmlRect
            };
            CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }

        /// <summary>
        /// Closes the presetter port so no further DataReceived events reach a closing form.
        /// </summary>
        private void ExtProfEditFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CaldeVo.Common.myFunctionModel.CloseSerialport(this.serialPort1);
        }

        /// <summary>
        /// The order matters. The holder must be read before the extension, because ReadExtProfData
        /// offsets extension points by the holder's last Y. UpdateSavePic must follow the snapshot
        /// taken in ReadExtProfData, and CalScale needs both lists filled.
        /// </summary>
        private void ExtProfEditFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.myInitial();
                // Points start hidden; the show-point key toggles them, and point selection in
                // ProfPicBox_Click works only while they are shown.
                this.showPoint = false;
                this.MsgLab.BringToFront();
                this.HDTypeLab.Text = CaldeVo.Common.myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(CaldeVo.Common.SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", CaldeVo.Common.myStaticVar.MachTlTypeChosen), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
                CaldeVo.Common.myFunctionModel.IniPresetterPort(this.serialPort1, this.MsgLab);
                // Image and panel setup has its own catch, so a missing picture only shows a
                // message and loading continues.
                try
                {
                    this.LenDiaInputPanel.Visible = false;
                    this.SetPtTypePic.Visible = false;
                    this.SetPtTypePic.BackgroundImage = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFKB2.jpg");
                    CaldeVo.Common.myFunctionModel.GetNSavePic(this.NSavepic);
                }
                catch (Exception exception)
                {
                    this.MsgLab.Text = exception.Message;
                }
                // For TlHdAsmby 2 or 3 the label shows the tool number followed by the assigned ID
                // in brackets, for example 5(7); otherwise just the number.
                if ((this.tool.TlHdAsmby == 2) || (this.tool.TlHdAsmby == 3))
                {
                    this.TlWallNum.Text = this.tool.ToolNum.ToString() + "(" + this.tool.AsgndTlID + ")";
                }
                else
                {
                    this.TlWallNum.Text = this.tool.ToolNum.ToString();
                }
                // With TlHdAsmby 1 the name comes from the tool object; for any other value it is
                // looked up by HdPicID in the ToolPic table.
                if (this.tool.TlHdAsmby == 1)
                {
                    this.HdNameLab.Text = this.tool.HdName;
                }
                else
                {
                    this.HdNameLab.Text = CaldeVo.Common.myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(CaldeVo.Common.SQLFunctions.CmdSelect("ToolPic", "ToolName", "ID", this.tool.HdPicID), CaldeVo.Common.myStaticVar.ConnStrSPDB));
                }
                this.GetHdPic();
                // MaxDia starts at DefaultMaxDia (4) and is passed through DXFParser.InchTOmm when
                // the unit type is "mm", before the first scale is computed.
                this.MaxDia = this.DefaultMaxDia;
                if (CaldeVo.Common.myStaticVar.UnitType == "mm")
                {
                    CaldeVo.Common.DXFParser.InchTOmm(ref this.MaxDia);
                }
                this.yCoef1 = 0.05f;
                this.xCoef1 = 0.17f;
                // With ProfPicBox at its initial 288 by 694: fillThick = (int)(694 * 0.05) = 34,
                // Xmax = 288 * 0.73 = 210.24, X0 = (int)(288 * 0.83) = 239 and Y0 = 694 - 34 =
                // 660. The axis therefore sits near the right edge and the drawing grows leftward
                // from it.
                this.fillThick = (int) (this.ProfPicBox.Size.Height * this.yCoef1);
                this.Ymax = this.ProfPicBox.Size.Height * ((1f - this.yCoef1) - 0.1f);
                this.Xmax = this.ProfPicBox.Size.Width * ((1f - this.xCoef1) - 0.1f);
                this.X0 = (int)(this.ProfPicBox.Size.Width * (1f - this.xCoef1));
                this.Y0 = this.ProfPicBox.Size.Height - this.fillThick;
                this.HdParser.Base = new System.Drawing.Point(this.X0, this.Y0);
                // Scale is pixels per unit of radius: Xmax over half of MaxDia, so with MaxDia 4
                // it is 210.24 / 2 = 105.12.
                this.HdParser.scale = this.Xmax / (this.MaxDia / 2f);
                this.X0ori = this.X0;
                this.Y0ori = this.Y0;
                float xmax = this.Xmax / (this.MaxDia / 2f);
                this.HdParser.scale = xmax;
                // The second argument is passed to RestoreHdPointData as the top Y; the same value
                // is used for the extension file.
                this.ReadRestoreHdProfData(@"C:\SAM\Profile\Holder\" + this.HdProfName, -9E-05f);
                this.ReadExtProfData();
                this.UpdateSavePic();
                this.CalScale();
            }
            catch (Exception exception2)
            {
                this.MsgLab.Text = exception2.Message;
            }
            finally
            {
                // The background images are set in finally so the form is dressed even when
                // loading fails part way.
                this.SetBkgImage();
            }
        }

        /// <summary>
        /// When the extension file is missing, AllMsdPtListExt and the snapshot stay empty, so the
        /// form opens with only the holder drawn.
        /// </summary>
        private void ReadExtProfData()
        {
            string fileName = @"C:\SAM\Profile\Extension\" + this.HdExtPfName;
            if (File.Exists(fileName))
            {
                this.ExtProfParser.AllMsdPointList.Clear();
                this.ExtProfParser.ReadFromFile(fileName);
                this.ExtProfParser.RestoreHdPointData(-9E-05f);
                // Shifts the whole extension so its first point sits at the holder's last height;
                // for example holder top Y 50 and extension first Y 0 give an offset of 50, so an
                // extension point at Y 12 becomes 62.
                float offsetY = this.AllMsdPtListHd[this.AllMsdPtListHd.Count - 1].pt.Y - this.ExtProfParser.AllMsdPointList[0].pt.Y;
                this.AllMsdPtListExt = new List<ProfilePoint>();
                for (int i = 0; i < this.ExtProfParser.AllMsdPointList.Count; i++)
                {
                    ProfilePoint point = new ProfilePoint();
                    point.LinePt = this.ExtProfParser.AllMsdPointList[i].LinePt;
                    point.pt.X = this.ExtProfParser.AllMsdPointList[i].pt.X;
                    point.pt.Y = this.ExtProfParser.AllMsdPointList[i].pt.Y + offsetY;
                    point.Setected = this.ExtProfParser.AllMsdPointList[i].Setected;
                    // Points equal to one already added are skipped, so repeated entries in the
                    // file collapse to one.
                    if (!this.AllMsdPtListExt.Contains(point))
                    {
                        this.AllMsdPtListExt.Add(point);
                    }
                }
                // The last point read is dropped; DrawExtProf always adds its own closing line
                // from the last kept point to X = 0.
                if (this.AllMsdPtListExt.Count > 0)
                {
                    this.AllMsdPtListExt.RemoveAt(this.AllMsdPtListExt.Count - 1);
                }
                this.CopyAllMeasuredPoint();
            }
        }

        /// <summary>
        /// Copies the entries into OriAllMsdPtListExt, its own list, so Clear, Insert and RemoveAt
        /// on the working list leave the snapshot unchanged.
        /// </summary>
        private void CopyAllMeasuredPoint()
        {
            this.OriAllMsdPtListExt.Clear();
            for (int i = 0; i < this.AllMsdPtListExt.Count; i++)
            {
                this.OriAllMsdPtListExt.Add(this.AllMsdPtListExt[i]);
            }
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFexten.jpg");
                this.LenDiaInputPanel.BackgroundImage = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhldKB.jpg");
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Fits the drawing to the widest point. For example, an extension maximum diameter of 5
        /// and a holder maximum of 3 give MaxDia 5 and a scale of 210.24 / 2.5 = 84.1. If both are
        /// below 4, MaxDia returns to DefaultMaxDia.
        /// </summary>
        private void CalScale()
        {
            float extMaxDia = this.GetExtMaxDia();
            float hdMaxDia = this.GetHdMaxDia();
            float maxDia = (extMaxDia > hdMaxDia) ? extMaxDia : hdMaxDia;
            if (this.DefaultMaxDia < maxDia)
            {
                this.MaxDia = maxDia;
            }
            else
            {
                this.MaxDia = this.DefaultMaxDia;
            }
            this.HdParser.scale = this.Xmax / (this.MaxDia / 2f);
            // ScaleOri is reset to this fitted scale, so any zoom level reached earlier is
            // measured again from here and panning is disabled until the next zoom in.
            this.ScaleOri = this.HdParser.scale;
        }

        /// <summary>
        /// AllMsdPtListHd becomes the parser's own list, so later edits to it also change
        /// HdParser.AllMsdPointList.
        /// </summary>
        private void ReadRestoreHdProfData(string fileName, float topY)
        {
            this.HdParser.ReadFromFile(fileName);
            this.HdParser.RestoreHdPointData(topY);
            this.AllMsdPtListHd = this.HdParser.AllMsdPointList;
            this.HdPfMsdPtCount = this.AllMsdPtListHd.Count - 1;
        }

        private void GetHdPic()
        {
            myGetImage.GetTlBackgroundImage(this.TlHdTypePic, CaldeVo.Common.myFunctionModel.GetTlImgPath(this.tool.HdPicture), this.MsgLab);
        }

        /// <summary>
        /// Opens the input panel empty, or prefilled with the first selected point, shown as
        /// diameter = -X * 2 (X = -3.25 shows 6.5) and its Y as length. It then makes the length
        /// box the target of keypad input.
        /// </summary>
        private void AddPointClick()
        {
            this.LenDiaInputPanel.Visible = true;
            this.NewValueDia.Text = "";
            this.NewValueLen.Text = "";
            for (int i = 0; i < this.AllMsdPtListExt.Count; i++)
            {
                if (this.AllMsdPtListExt[i].Setected)
                {
                    this.NewValueDia.Text = (-this.AllMsdPtListExt[i].pt.X * 2f).ToString();
                    this.NewValueLen.Text = this.AllMsdPtListExt[i].pt.Y.ToString();
                    break;
                }
            }
            this.SetTxtBox(this.NewValueLen);
            CaldeVo.Common.myFunctionModel.ZeroToEmpty(this.myTxtBox);
            CaldeVo.Common.myFunctionModel.SetCursorToEnd(this.myTxtBox);
        }

        private void SetTxtBox(TextBoxEx tb)
        {
            this.myTxtBox = tb;
            this.editTxtType = EditTextType.TextBox;
        }

        /// <summary>
        /// Base-class rectangles are tested before local ones and the first match wins, so where
        /// rectangles overlap the earlier branch takes the click. The base rectangles at indices 0,
        /// 2, 3, 4, 11, 12 and 19 map to save-and-return, exit, return, delete profile, add point,
        /// delete all and delete selected.
        /// </summary>
        private void ExtProfEditFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                if (base.RectArray[0].IsInside(num, num2))
                {
                    // Save-and-return does nothing while NSavepic is visible, meaning the points
                    // match the snapshot, or when SaveHdExtProfile returns false.
                    if (!this.NSavepic.Visible && this.SaveHdExtProfile())
                    {
                        base.ReturnFn();
                    }
                }
                else if (base.RectArray[2].IsInside(num, num2))
                {
                    // Leaving with unsaved changes asks Yes/No/Cancel. Yes leaves only if the save
                    // succeeds, No leaves without saving, and Cancel stays.
                    if (this.NSavepic.Visible)
                    {
                        base.ExitFn();
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Do you want to save the changes to the holder extension profile?", "Holder Extension Profile Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        if (result.Equals(DialogResult.Yes))
                        {
                            if (this.SaveHdExtProfile())
                            {
                                base.ExitFn();
                            }
                        }
                        else
                        {
                            if (!result.Equals(DialogResult.No))
                            {
                                return;
                            }
                            base.ExitFn();
                        }
                    }
                }
                else if (base.RectArray[3].IsInside(num, num2))
                {
                    if (this.NSavepic.Visible)
                    {
                        base.ReturnFn();
                    }
                    else
                    {
                        DialogResult result2 = MessageBox.Show("Do you want to save the changes to the holder profile?", "Tool Profile Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        if (result2.Equals(DialogResult.Yes))
                        {
                            if (this.SaveHdExtProfile())
                            {
                                base.ReturnFn();
                            }
                        }
                        else
                        {
                            if (!result2.Equals(DialogResult.No))
                            {
                                return;
                            }
                            base.ReturnFn();
                        }
                    }
                }
                else if (base.RectArray[4].IsInside(num, num2))
                {
                    this.DelHdExtProfile();
                    this.UpdateSavePic();
                }
                else if (base.RectArray[11].IsInside(num, num2))
                {
                    this.AddPointClick();
                }
                else if (base.RectArray[12].IsInside(num, num2))
                {
                    if (YesNoForm.Show() == DialogResult.Yes)
                    {
                        // Clearing all points also rewrites the holder's last point to lie on the
                        // axis, so the holder outline closes without the extension.
                        this.DelAllMsdExtPtAndResetHdProf();
                        this.UpdateSavePic();
                    }
                }
                else if (base.RectArray[0x13].IsInside(num, num2))
                {
                    this.DelPointClick();
                    this.UpdateSavePic();
                }
                else if (this.myRectArray[2].IsInside(num, num2))
                {
                    if (this.showPoint)
                    {
                        this.showPoint = false;
                    }
                    else
                    {
                        this.showPoint = true;
                    }
                    this.ProfPicBox.Refresh();
                }
                else if (this.myRectArray[3].IsInside(num, num2))
                {
                    this.ZoomIn();
                }
                else if (this.myRectArray[4].IsInside(num, num2))
                {
                    this.ZoomOut();
                }
                else if (this.myRectArray[9].IsInside(num, num2))
                {
                    // The small pan arrows act only while zoomed in past the fitted scale.
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.ViewUp();
                    }
                }
                else if (this.myRectArray[10].IsInside(num, num2))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.ViewDown();
                    }
                }
                else if (this.myRectArray[11].IsInside(num, num2))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.ViewLeft();
                    }
                }
                else if (this.myRectArray[12].IsInside(num, num2) && (this.HdParser.scale > this.ScaleOri))
                {
                    this.ViewRight();
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Returns false only when there is neither a name nor any point, which keeps the calling
        /// button on the form. With points removed but a name present, it runs DelHdExtProfile and
        /// returns true whether or not the user confirms the deletion in that dialog.
        /// </summary>
        private bool SaveHdExtProfile()
        {
            if ((this.HdExtPfName == "") && (this.AllMsdPtListExt.Count == 0))
            {
                return false;
            }
            if ((this.AllMsdPtListExt.Count == 0) && (this.HdExtPfName != ""))
            {
                this.DelHdExtProfile();
                return true;
            }
            string profName = this.HdExtPfName;
            string folder = @"C:\SAM\Profile\Extension\";
            if (this.HdExtPfName == "")
            {
                profName = this.HdExtPNameGenFn();
            }
            // Ensures the profile name has a row in ExtProfName before the tool or holder row
            // points to it.
            if (!SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("ExtProfName", "PfName", "PfName", profName)))
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "ExtProfName", "PfName", "Note", profName, "");
            }
            // TlHdAsmby 0 stores the link against ToolID in ToolExtProfile; any other value uses
            // TlHdID in HolderExtProfile.
            string table = (this.tool.TlHdAsmby == 0) ? "ToolExtProfile" : "HolderExtProfile";
            string keyColumn = (this.tool.TlHdAsmby == 0) ? "ToolID" : "TlHdID";
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE [dbo].[");
            sql.Append(table);
            sql.Append("] SET [PfName] ='");
            // Single quotes in the name are doubled so they stay inside the SQL string literal.
            sql.Append(profName.Replace("'", "''"));
            sql.Append("' WHERE [");
            sql.Append(keyColumn);
            sql.Append("] ='");
            sql.Append(this.tool.ToolID);
            sql.Append("'");
            // When the UPDATE does not change exactly one row, a new link row is inserted instead.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql.ToString()) != 1)
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, table, keyColumn, "PfName", this.tool.ToolID, profName);
            }
            string filePath = folder + profName;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (!File.Exists(filePath))
            {
                File.Create(filePath).Close();
            }
            // Writes LineListExt and SplineListListExt, the lists built by the last DrawExtProf
            // call, so the saved file matches what was last painted rather than being rebuilt from
            // AllMsdPtListExt here.
            myFunctionModel.SaveFiles(filePath, ProfileFrm.GenDXFfile(this.LineListExt, this.SplineListListExt));
            return true;
        }

        /// <summary>
        /// Does nothing when no extension profile name exists. Otherwise it lists every tool using
        /// the profile and asks for confirmation, hiding this form while the dialog is open and
        /// showing it again afterward.
        /// </summary>
        private void DelHdExtProfile()
        {
            if (this.HdExtPfName == "")
            {
                return;
            }
            List<int> toolIDs;
            string toolNums = SQLFunctions.GetAllTnHdExt(this.HdExtPfName, out toolIDs);
            WarnForm warnForm = new WarnForm("Do you want to delete this holder extension profile from tool(s) [" + toolNums + "] ?", "", "");
            this.Hide();
            warnForm.ShowDialog(this);
            bool confirmed = warnForm.dialogResult == DialogResult.Yes;
            base.Show();
            warnForm.Dispose();
            // On Yes it removes the name row and the tool's link, then logs the event. It then
            // clears the points and the snapshot, so UpdateSavePic sees both lists empty and shows
            // no pending changes.
            if (confirmed)
            {
                SQLFunctions.Delete("ExtProfName", "PfName", this.HdExtPfName);
                this.tool.DelHdExtensionProf(this.HdExtPfName);
                if (!myFunctionModel.SaveEventLog("Delete holder extension profile for tool(s) [" + toolNums + "]", this.tool.ToolNum.ToString()))
                {
                    this.MsgLab.Text = "Failed to save event log!";
                }
                this.DelAllMsdExtPtAndResetHdProf();
                this.OriAllMsdPtListExt.Clear();
            }
        }

        /// <summary>
        /// Builds a name from the holder profile name without its last four characters, plus "ext"
        /// and a number. It returns the first unused number from 1 up, checked against the full
        /// paths that Directory.GetFiles returns. For example, with ABCext1.DXF and ABCext3.DXF
        /// present and holder name ABC.DXF, it returns ABCext2.DXF. HdProfName must be at least
        /// four characters long.
        /// </summary>
        private string HdExtPNameGenFn()
        {
            string folder = @"C:\SAM\Profile\Extension\";
            string baseName = this.HdProfName.Substring(0, this.HdProfName.Length - 4) + "ext";
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, baseName + "*.DXF") : new string[0];
            List<string> fileList = new List<string>(files);
            for (int i = 0; i < fileList.Count; i++)
            {
                string name = baseName + (i + 1).ToString() + ".DXF";
                if (!fileList.Contains(folder + name))
                {
                    return name;
                }
            }
            // Reached when numbers 1 up to the file count are all taken, so the next number is one
            // past that count.
            return baseName + (fileList.Count + 1).ToString() + ".DXF";
        }

        /// <summary>
        /// Replaces the holder's last point with one at X = 0 and the same Y, closing the holder
        /// outline at the axis. The holder list must not be empty here.
        /// </summary>
        private void DelAllMsdExtPtAndResetHdProf()
        {
            this.AllMsdPtListExt.Clear();
            ProfilePoint point = new ProfilePoint();
            point.LinePt = false;
            point.Setected = false;
            point.pt.X = 0f;
            point.pt.Y = this.AllMsdPtListHd[this.AllMsdPtListHd.Count - 1].pt.Y;
            this.AllMsdPtListHd.RemoveAt(this.AllMsdPtListHd.Count - 1);
            this.AllMsdPtListHd.Add(point);
            this.ProfPicBox.Refresh();
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift the indices still to be visited; each removal
        /// also clears RedPoint, so zoom falls back to centring on (0,0).
        /// </summary>
        private void DelPointClick()
        {
            for (int i = this.AllMsdPtListExt.Count - 1; i >= 0; i--)
            {
                if (this.AllMsdPtListExt[i].Setected)
                {
                    this.AllMsdPtListExt.RemoveAt(i);
                    this.ResetRedPtZero();
                }
            }
            this.ProfPicBox.Invalidate();
        }

        /// <summary>
        /// A double-click anywhere outside every button and view rectangle minimizes the form.
        /// </summary>
        private void ExtProfEditFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                if ((!base.RectArray[0].IsInside(num, num2) && !base.RectArray[2].IsInside(num, num2)) && ((!base.RectArray[3].IsInside(num, num2) && !base.RectArray[4].IsInside(num, num2)) && ((!base.RectArray[11].IsInside(num, num2) && !base.RectArray[12].IsInside(num, num2)) && (!base.RectArray[0x13].IsInside(num, num2) && (!this.myRectArray[2].IsInside(num, num2) && (!this.myRectArray[3].IsInside(num, num2) && (!this.myRectArray[4].IsInside(num, num2) && (!this.myRectArray[9].IsInside(num, num2) && (!this.myRectArray[10].IsInside(num, num2) && (!this.myRectArray[11].IsInside(num, num2) && !this.myRectArray[12].IsInside(num, num2)))))))))))
                {
                    base.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Shows the hand cursor over the action buttons. Over the small pan arrows it shows a
        /// pan-direction cursor only while zoomed in, and the arrow otherwise.
        /// </summary>
        private void ExtProfEditFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                if ((((base.RectArray[0].IsInside(x, y) || base.RectArray[2].IsInside(x, y)) || (base.RectArray[3].IsInside(x, y) || base.RectArray[4].IsInside(x, y))) || ((base.RectArray[11].IsInside(x, y) || base.RectArray[12].IsInside(x, y)) || base.RectArray[0x13].IsInside(x, y))) || (this.myRectArray[2].IsInside(x, y) || this.myRectArray[3].IsInside(x, y)))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else if (this.myRectArray[4].IsInside(x, y))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else if (this.myRectArray[9].IsInside(x, y))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.Cursor = Cursors.PanNorth;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else if (this.myRectArray[10].IsInside(x, y))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.Cursor = Cursors.PanSouth;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else if (this.myRectArray[11].IsInside(x, y))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.Cursor = Cursors.PanWest;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else if (this.myRectArray[12].IsInside(x, y))
                {
                    if (this.HdParser.scale > this.ScaleOri)
                    {
                        this.Cursor = Cursors.PanEast;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Returns twice the largest radius among points with negative X, for example X = -2.5
        /// gives 5. An empty list, or one with no negative X, gives 0.
        /// </summary>
        private float GetExtMaxDia()
        {
            float num = 0f;
            for (int i = 0; i < this.AllMsdPtListExt.Count; i++)
            {
                if (-this.AllMsdPtListExt[i].pt.X > num)
                {
                    num = -this.AllMsdPtListExt[i].pt.X;
                }
            }
            return (2f * num);
        }

        private float GetHdMaxDia()
        {
            float num = 0f;
            for (int i = 0; i < this.AllMsdPtListHd.Count; i++)
            {
                if (-this.AllMsdPtListHd[i].pt.X > num)
                {
                    num = -this.AllMsdPtListHd[i].pt.X;
                }
            }
            return (2f * num);
        }

        /// <summary>
        /// Draw order matters: DrawHdProfile fixes the holder's last point before DrawExtProf reads
        /// it as the joint, and the presetter point is drawn last so it sits on top.
        /// </summary>
        private void ProfPicBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                this.DrawCoordinates(g);
                this.DrawHdProfile(g);
                this.DrawExtProf(g);
                if (this.SetPtTypePic.Visible)
                {
                    string str = "(" + this.pointPresetter.X.ToString(myStaticVar.MyFormat) + " , " + this.pointPresetter.Y.ToString(myStaticVar.MyFormat) + ")";
                    this.DrawCirPoint(g, str, Color.Black, this.HdParser.GetPoint(this.pointPresetter).X, this.HdParser.GetPoint(this.pointPresetter).Y, true);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Rebuilds LineListExt and SplineListListExt from scratch on each call, as the record used
        /// for saving. An empty extension list leaves both lists empty and draws nothing.
        /// </summary>
        private void DrawExtProf(Graphics g)
        {
            int ptSize = this.HdParser.PT_Size;
            Font font = this.Font;
            int margin = 5;
            this.LineListExt.Clear();
            this.SplineListListExt.Clear();
            int count = this.AllMsdPtListExt.Count;
            if (count <= 0)
            {
                return;
            }
            // Replaces the holder's last point with a joint at the extension's first X and the
            // holder's last Y, then draws the connecting segment from it to the first extension
            // point.
            int lastHd = this.AllMsdPtListHd.Count - 1;
            ProfilePoint joint = new ProfilePoint();
            joint.LinePt = true;
            joint.Setected = false;
            joint.pt.X = this.AllMsdPtListExt[0].pt.X;
            joint.pt.Y = this.AllMsdPtListHd[lastHd].pt.Y;
            this.AllMsdPtListHd.RemoveAt(lastHd);
            this.AllMsdPtListHd.Add(joint);
            PointF hdLast = this.AllMsdPtListHd[this.AllMsdPtListHd.Count - 1].pt;
            g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(hdLast), this.HdParser.GetPoint(this.AllMsdPtListExt[0].pt));
            this.LineListExtAdd(hdLast, this.AllMsdPtListExt[0].pt);
            if (this.showPoint)
            {
                string str = "(" + hdLast.X.ToString(myStaticVar.MyFormat) + " , " + hdLast.Y.ToString(myStaticVar.MyFormat) + ")";
                Point hdLastPix = this.HdParser.GetPoint(hdLast);
                int strWidth = (int) g.MeasureString(str, font).Width + margin;
                PointF strPos;
                // A label that would run past the right edge of ProfPicBox is moved to the left of
                // and above the point.
                if (hdLastPix.X + strWidth > this.ProfPicBox.Width)
                {
                    strPos = new PointF(hdLastPix.X - 20 * ptSize, hdLastPix.Y - 4 * ptSize);
                }
                else
                {
                    strPos = new PointF(hdLastPix.X + 2 * ptSize, hdLastPix.Y);
                }
                SolidBrush brush = new SolidBrush(Color.Purple);
                g.DrawString(str, font, brush, strPos);
                g.DrawRectangle(new Pen(brush), hdLastPix.X - ptSize, hdLastPix.Y - ptSize, 2 * ptSize, 2 * ptSize);
            }
            // Walks the points in runs. A line point draws a straight segment to the next point. A
            // spline point starts a run that collects following spline points until it reaches a
            // line point, or a point with the same Y as the previous run point, which is drawn as
            // a straight segment instead. For example, with types L,S,S,L it draws 0→1, a spline
            // through 1 and 2, then 2→3.
            for (int i = 0; i < this.AllMsdPtListExt.Count - 1; i++)
            {
                ArrayList splinePts = new ArrayList();
                if (this.AllMsdPtListExt[i].LinePt)
                {
                    g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt), this.HdParser.GetPoint(this.AllMsdPtListExt[i + 1].pt));
                    this.LineListExtAdd(this.AllMsdPtListExt[i].pt, this.AllMsdPtListExt[i + 1].pt);
                }
                else
                {
                    splinePts.Add(this.AllMsdPtListExt[i].pt);
                    int j = i + 1;
                    if (j < count)
                    {
                        for (; j < count; j++)
                        {
                            if (this.AllMsdPtListExt[j].LinePt)
                            {
                                break;
                            }
                            // At this comparison i holds the previous run point, because i is
                            // advanced inside the loop, so a flat step ends the spline.
                            if (this.AllMsdPtListExt[i].pt.Y == this.AllMsdPtListExt[j].pt.Y)
                            {
                                g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt), this.HdParser.GetPoint(this.AllMsdPtListExt[j].pt));
                                this.LineListExtAdd(this.AllMsdPtListExt[i].pt, this.AllMsdPtListExt[j].pt);
                                break;
                            }
                            splinePts.Add(this.AllMsdPtListExt[j].pt);
                            i = j;
                        }
                        this.SplineListListExt.Add(splinePts);
                        DXFSpline.CubicSplineGraph(this.HdParser, g, splinePts, Color.Blue);
                        i = j;
                        // When the run stops at a line point, that point is joined to the last
                        // spline point and to its successor, and i is left on it, so the outer i++
                        // moves past segments already drawn. Otherwise i-- lets the outer loop
                        // reach the stopping point.
                        if ((i < count) && this.AllMsdPtListExt[i].LinePt)
                        {
                            g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListExt[i - 1].pt), this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt));
                            this.LineListExtAdd(this.AllMsdPtListExt[i - 1].pt, this.AllMsdPtListExt[i].pt);
                            if (i < count - 1)
                            {
                                g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt), this.HdParser.GetPoint(this.AllMsdPtListExt[i + 1].pt));
                                this.LineListExtAdd(this.AllMsdPtListExt[i].pt, this.AllMsdPtListExt[i + 1].pt);
                            }
                        }
                        else
                        {
                            i--;
                        }
                    }
                }
            }
            // Closes the extension with a line from its last point to the axis at the same height;
            // this segment is part of the saved geometry.
            PointF axisPt = new PointF(0f, this.AllMsdPtListExt[count - 1].pt.Y);
            g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListExt[count - 1].pt), this.HdParser.GetPoint(axisPt));
            this.LineListExtAdd(this.AllMsdPtListExt[count - 1].pt, axisPt);
            if (this.showPoint)
            {
                for (int k = 0; k < this.AllMsdPtListExt.Count; k++)
                {
                    PointF pt = this.AllMsdPtListExt[k].pt;
                    string str = "(" + pt.X.ToString(myStaticVar.MyFormat) + " , " + pt.Y.ToString(myStaticVar.MyFormat) + ")";
                    Color color;
                    // Colour codes the markers: red for selected, dark orange for spline points,
                    // green for line points.
                    if (this.AllMsdPtListExt[k].Setected)
                    {
                        color = Color.Red;
                    }
                    else if (!this.AllMsdPtListExt[k].LinePt)
                    {
                        color = Color.DarkOrange;
                    }
                    else
                    {
                        color = Color.Green;
                    }
                    this.DrawCirPoint(g, str, color, this.HdParser.GetPoint(pt).X, this.HdParser.GetPoint(pt).Y, true);
                }
            }
        }

        private void LineListExtAdd(PointF startPoint, PointF endPoint)
        {
            ProfileLine line = new ProfileLine();
            line.StartPoint = startPoint;
            line.EndPoint = endPoint;
            this.LineListExt.Add(line);
        }

        /// <summary>
        /// Draws a circle of radius PT_Size around the pixel point. The label goes to the right of
        /// it, or to the left and up when its width plus PixelConst would pass the right edge of
        /// ProfPicBox.
        /// </summary>
        private void DrawCirPoint(Graphics g, string str, Color color, float x, float y, bool showStr)
        {
            int ptSize = this.HdParser.PT_Size;
            g.DrawEllipse(new Pen(color, 1f), x - ptSize, y - ptSize, (float) (ptSize * 2), (float) (ptSize * 2));
            if (showStr)
            {
                Font font = this.Font;
                PointF strPos;
                int strWidth = (int) g.MeasureString(str, font).Width + this.PixelConst;
                if (((int) x) + strWidth > this.ProfPicBox.Width)
                {
                    strPos = new PointF(x - 20 * ptSize, y - 2 * ptSize);
                }
                else
                {
                    strPos = new PointF(x + 2 * ptSize, y);
                }
                g.DrawString(str, font, new SolidBrush(Color.Purple), strPos);
            }
        }

        /// <summary>
        /// The vertical axis follows HdParser.Base, so it moves with panning. The black band fills
        /// the bottom fillThick pixels with its label at a quarter of the width; with a height of
        /// 694 the axis top is at 694 / 80 = 8.
        /// </summary>
        private void DrawCoordinates(Graphics g)
        {
            Point axisTop = new Point(this.HdParser.Base.X, this.ProfPicBox.Size.Height / 80);
            g.DrawLine(new Pen(Color.Black, 1f), this.HdParser.Base, axisTop);
            g.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, this.ProfPicBox.Size.Height - this.fillThick, this.ProfPicBox.Size.Width, this.fillThick));
            PointF strPos = new PointF(this.ProfPicBox.Size.Width * 0.25f, this.ProfPicBox.Size.Height - this.fillThick * 0.75f);
            g.DrawString("Zero Reference (Spindle Nose)", this.Font, new SolidBrush(Color.White), strPos);
        }

        /// <summary>
        /// Before drawing, it sets the holder list's end point. With extension points, it trims the
        /// list to HdPfMsdPtCount entries and appends a joint at the extension's first X and the
        /// removed point's Y. Without them, it appends an axis point at X = 0 unless one is already
        /// there. Adding a first extension point after an axis point therefore removes both the
        /// axis point and the original end.
        /// </summary>
        private void DrawHdProfile(Graphics g)
        {
            if (this.AllMsdPtListHd.Count <= 0)
            {
                return;
            }
            int last = this.AllMsdPtListHd.Count - 1;
            PointF endPt = new PointF();
            if (this.AllMsdPtListExt.Count > 0)
            {
                endPt.X = this.AllMsdPtListExt[0].pt.X;
                // endPt.Y is taken before the trimming loop removes the original last point, so
                // the joint keeps the holder's top height.
                endPt.Y = this.AllMsdPtListHd[last].pt.Y;
                ProfilePoint joint = new ProfilePoint();
                joint.LinePt = true;
                joint.pt = endPt;
                joint.Setected = false;
                if (this.AllMsdPtListHd.Count > this.HdPfMsdPtCount)
                {
                    do
                    {
                        this.AllMsdPtListHd.RemoveAt(last);
                        last = this.AllMsdPtListHd.Count - 1;
                    }
                    while (this.AllMsdPtListHd.Count > this.HdPfMsdPtCount);
                    this.AllMsdPtListHd.Insert(last + 1, joint);
                }
            }
            else
            {
                endPt.X = 0f;
                endPt.Y = this.AllMsdPtListHd[last].pt.Y;
                ProfilePoint axisPoint = new ProfilePoint();
                axisPoint.LinePt = true;
                axisPoint.pt = endPt;
                axisPoint.Setected = false;
                if (!this.AllMsdPtListHd.Contains(axisPoint))
                {
                    this.AllMsdPtListHd.Insert(last + 1, axisPoint);
                }
            }
            int count = this.AllMsdPtListHd.Count;
            // Uses the same run logic as DrawExtProf, except that i-- always follows a spline run
            // so the outer loop redraws from the stopping point. Nothing is recorded for saving,
            // since the holder profile is not written by this form.
            for (int i = 0; i < this.AllMsdPtListHd.Count - 1; i++)
            {
                ArrayList splinePts = new ArrayList();
                if (this.AllMsdPtListHd[i].LinePt)
                {
                    g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListHd[i].pt), this.HdParser.GetPoint(this.AllMsdPtListHd[i + 1].pt));
                }
                else
                {
                    splinePts.Add(this.AllMsdPtListHd[i].pt);
                    int j = i + 1;
                    if (j < count)
                    {
                        for (; j < count; j++)
                        {
                            if (this.AllMsdPtListHd[j].LinePt)
                            {
                                break;
                            }
                            if (this.AllMsdPtListHd[i].pt.Y == this.AllMsdPtListHd[j].pt.Y)
                            {
                                g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListHd[i].pt), this.HdParser.GetPoint(this.AllMsdPtListHd[j].pt));
                                break;
                            }
                            splinePts.Add(this.AllMsdPtListHd[j].pt);
                            i = j;
                        }
                        DXFSpline.CubicSplineGraph(this.HdParser, g, splinePts, Color.Blue);
                        i = j;
                        if ((i < count) && this.AllMsdPtListHd[i].LinePt)
                        {
                            g.DrawLine(new Pen(Color.Blue, 1f), this.HdParser.GetPoint(this.AllMsdPtListHd[i - 1].pt), this.HdParser.GetPoint(this.AllMsdPtListHd[i].pt));
                        }
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// The panel sits at x 0 and y 449 in the form, so adding its Y turns a panel click into
        /// form coordinates for the base keypad hit test.
        /// </summary>
        private void LenDiaInputPanel_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                base.PadBaseClick(num, num2 + this.LenDiaInputPanel.Location.Y);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void LenDiaInputPanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                base.PadMouseMove(e.X, e.Y + this.LenDiaInputPanel.Location.Y);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Closes the input panel without adding a point and refreshes the unsaved-changes marker.
        /// </summary>
        protected override void No4BttnFn()
        {
            if (this.LenDiaInputPanel.Visible)
            {
                this.LenDiaInputPanel.Visible = false;
            }
            this.UpdateSavePic();
        }

        /// <summary>
        /// Adds the typed values as a line point only while the input panel is open. On success it
        /// refits the scale, since the new point may widen the profile, then hides the panel and
        /// repaints.
        /// </summary>
        protected override void No8BttnFn()
        {
            if (this.LenDiaInputPanel.Visible && this.AddPoint(true))
            {
                this.CalScale();
                this.LenDiaInputPanel.Visible = false;
                this.ProfPicBox.Invalidate();
                this.UpdateSavePic();
            }
        }

        /// <summary>
        /// Same as the line-point key, but the point is added as a spline point.
        /// </summary>
        protected override void No12BttnFn()
        {
            if (this.LenDiaInputPanel.Visible && this.AddPoint(false))
            {
                this.CalScale();
                this.LenDiaInputPanel.Visible = false;
                this.ProfPicBox.Invalidate();
                this.UpdateSavePic();
            }
        }

        protected override void No13BttnFn()
        {
            base.Input(".");
        }

        protected override void No4MouseMove()
        {
            base.No4MouseMove();
            CaldeVo.Common.myFunctionModel.SetHandCursor(this);
        }

        protected override void No8MouseMove()
        {
            base.No8MouseMove();
            if (this.LenDiaInputPanel.Visible)
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
        }

        protected override void No12MouseMove()
        {
            base.No12MouseMove();
            if (this.LenDiaInputPanel.Visible)
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
        }

        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            CaldeVo.Common.myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Rejects a length below the holder's last Y with a message and leaves the length box
        /// ready for new input. Otherwise it clears all other selections and inserts the new point,
        /// already selected, in ascending Y order. Values are rounded to four decimals with
        /// banker's rounding, so 1.00005 gives 1.0000 and 1.00015 gives 1.0002. The entered
        /// diameter is halved and negated: 12.5 becomes X = -6.25.
        /// </summary>
        private bool AddPoint(bool linePt)
        {
            ProfilePoint point = new ProfilePoint();
            if (this.NewValueDia.Text != "")
            {
                point.pt.X = -(float) Math.Round(myConvertor.ToDecimal(this.NewValueDia.Text) / 2m, 4, MidpointRounding.ToEven);
                this.NewValueDia.Text = (-point.pt.X * 2f).ToString();
            }
            if (this.NewValueLen.Text != "")
            {
                point.pt.Y = (float) Math.Round(myConvertor.ToDecimal(this.NewValueLen.Text), 4, MidpointRounding.ToEven);
                this.NewValueLen.Text = point.pt.Y.ToString();
            }
            point.LinePt = linePt;
            point.Setected = true;
            float baseline = this.AllMsdPtListHd[this.AllMsdPtListHd.Count - 1].pt.Y;
            if (point.pt.Y < baseline)
            {
                this.NewValueLen.Text = "";
                this.myTxtBox = this.NewValueLen;
                this.editTxtType = EditTextType.TextBox;
                this.MsgLab.Text = "Invalid value! It should be no less than the holder baseline (flange top) height [" + baseline.ToString() + "] !";
                return false;
            }
            this.SetNonSelPtFalse(-1);
            int count = this.AllMsdPtListExt.Count;
            int index = 0;
            // Advances past every point with Y not above the new one, replacing any point with an
            // identical position in place. For example, with Ys 10, 20, 30 a new Y of 25 stops at
            // index 2 and is inserted there, while a new Y of 40 reaches the end and is appended.
            while ((index <= count - 1) && (this.AllMsdPtListExt[index].pt.Y <= point.pt.Y))
            {
                if (this.AllMsdPtListExt[index].pt == point.pt)
                {
                    this.AllMsdPtListExt.RemoveAt(index);
                    this.AllMsdPtListExt.Insert(index, point);
                }
                index++;
            }
            if (index <= count - 1)
            {
                // Contains keeps an equal point, such as one just swapped in by the loop above,
                // from being inserted a second time.
                if (!this.AllMsdPtListExt.Contains(point))
                {
                    this.AllMsdPtListExt.Insert(index, point);
                }
            }
            else if (!this.AllMsdPtListExt.Contains(point))
            {
                this.AllMsdPtListExt.Add(point);
            }
            this.RedPoint.X = point.pt.X;
            this.RedPoint.Y = point.pt.Y;
            this.NewValueDia.Text = "";
            this.NewValueLen.Text = "";
            return true;
        }

        /// <summary>
        /// Clears the selection flag on every point except index Row; pass -1 to clear them all. A
        /// point is changed by building a new one and putting it back at the same index.
        /// </summary>
        private void SetNonSelPtFalse(int Row)
        {
            int count = this.AllMsdPtListExt.Count;
            for (int i = 0; i < count; i++)
            {
                if ((i != Row) && this.AllMsdPtListExt[i].Setected)
                {
                    ProfilePoint point = new ProfilePoint();
                    point.Setected = false;
                    point.LinePt = this.AllMsdPtListExt[i].LinePt;
                    point.pt = this.AllMsdPtListExt[i].pt;
                    this.AllMsdPtListExt.RemoveAt(i);
                    this.AllMsdPtListExt.Insert(i, point);
                }
            }
        }

        private void NewValueLen_Click(object sender, EventArgs e)
        {
            try
            {
                this.MsgLab.Text = string.Empty;
                this.myTxtBox = this.NewValueLen;
                this.editTxtType = EditTextType.TextBox;
                CaldeVo.Common.myFunctionModel.ZeroToEmpty(this.myTxtBox);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void NewValueDia_Click(object sender, EventArgs e)
        {
            try
            {
                this.MsgLab.Text = string.Empty;
                this.myTxtBox = this.NewValueDia;
                this.editTxtType = EditTextType.TextBox;
                CaldeVo.Common.myFunctionModel.ZeroToEmpty(this.myTxtBox);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// While points are shown, a click on a point toggles its selection; any other click, or
        /// any click while points are hidden, is treated as a pan request if the click falls in a
        /// view zone.
        /// </summary>
        private void ProfPicBox_Click(object sender, EventArgs e)
        {
            try
            {
                MouseEventArgs args = e as MouseEventArgs;
                int x = args.X;
                int y = args.Y;
                if (this.showPoint && this.HighlightPoint(x, y))
                {
                    this.ProfPicBox.Invalidate();
                }
                else
                {
                    this.ChkMouseUpDnLeftRightTlProf(x, y);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void ResetRedPtZero()
        {
            this.RedPoint.X = 0f;
            this.RedPoint.Y = 0f;
        }

        /// <summary>
        /// Checks the extension points in order and toggles only the first one within hit range.
        /// Selecting a point makes it the zoom centre and deselects all the others. Holder points
        /// cannot be selected.
        /// </summary>
        private bool HighlightPoint(int x, int y)
        {
            int count = this.AllMsdPtListExt.Count;
            CreatHdProfFrm hdProfFrm = new CreatHdProfFrm();
            for (int i = 0; i < count; i++)
            {
                if (hdProfFrm.within(x, y, this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt)))
                {
                    ProfilePoint point = new ProfilePoint();
                    if (this.AllMsdPtListExt[i].Setected)
                    {
                        point.Setected = false;
                        this.ResetRedPtZero();
                    }
                    else
                    {
                        point.Setected = true;
                        this.RedPoint.X = this.AllMsdPtListExt[i].pt.X;
                        this.RedPoint.Y = this.AllMsdPtListExt[i].pt.Y;
                    }
                    point.LinePt = this.AllMsdPtListExt[i].LinePt;
                    point.pt = this.AllMsdPtListExt[i].pt;
                    this.AllMsdPtListExt.RemoveAt(i);
                    this.AllMsdPtListExt.Insert(i, point);
                    this.SetNonSelPtFalse(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pans only while zoomed past the fitted scale, choosing the direction from which quarter
        /// of ProfPicBox was clicked.
        /// </summary>
        private void ChkMouseUpDnLeftRightTlProf(int x, int y)
        {
            if (this.HdParser.scale > this.ScaleOri)
            {
                if (this.myRectArray[5].IsInside(x, y))
                {
                    this.ViewUp();
                }
                else if (this.myRectArray[6].IsInside(x, y))
                {
                    this.ViewDown();
                }
                else if (this.myRectArray[7].IsInside(x, y))
                {
                    this.ViewLeft();
                }
                else if (this.myRectArray[8].IsInside(x, y))
                {
                    this.ViewRight();
                }
            }
        }

        private void ProfPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                if (this.showPoint)
                {
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                    if (!this.ChangeCursor(x, y))
                    {
                        this.SetCursorInProfPic(x, y);
                    }
                }
                else
                {
                    this.SetCursorInProfPic(x, y);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void SetCursorInProfPic(int x, int y)
        {
            if (this.HdParser.scale > this.ScaleOri)
            {
                if (this.myRectArray[5].IsInside(x, y))
                {
                    this.Cursor = Cursors.PanNorth;
                }
                else if (this.myRectArray[6].IsInside(x, y))
                {
                    this.Cursor = Cursors.PanSouth;
                }
                else if (this.myRectArray[7].IsInside(x, y))
                {
                    this.Cursor = Cursors.PanWest;
                }
                else if (this.myRectArray[8].IsInside(x, y))
                {
                    this.Cursor = Cursors.PanEast;
                }
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sets the hand cursor when the pointer is within hit range of any extension point, and
        /// reports whether one was found so the caller can fall back to the pan cursors.
        /// </summary>
        private bool ChangeCursor(int x, int y)
        {
            bool found = false;
            int count = this.AllMsdPtListExt.Count;
            CreatHdProfFrm hdProfFrm = new CreatHdProfFrm();
            for (int i = 0; i < count; i++)
            {
                if (hdProfFrm.within(x, y, this.HdParser.GetPoint(this.AllMsdPtListExt[i].pt)))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Doubles the scale up to a limit: from the fitted scale it goes 2, 4, 8, 16 times and
        /// then stops. The pixel position of RedPoint, or of (0,0) with no selection, is taken
        /// before and after the change, and the origin is moved by the difference to keep that
        /// point near where it was.
        /// </summary>
        private void ZoomIn()
        {
            PointF center = ((this.RedPoint.X == 0f) && (this.RedPoint.Y == 0f)) ? new PointF(0f, 0f) : this.RedPoint;
            Point before = this.HdParser.GetPoint(center);
            if (this.HdParser.scale / this.ScaleOri >= 16f)
            {
                return;
            }
            this.HdParser.scale = this.HdParser.scale * 2f;
            if (this.HdParser.scale > this.ScaleOri)
            {
                Point after = this.HdParser.GetPoint(center);
                this.X0 -= after.X - before.X;
                this.Y0 -= after.Y - before.Y;
                this.HdParser.Base = new Point(this.X0, this.Y0);
            }
            this.ProfPicBox.Refresh();
        }

        /// <summary>
        /// Halves the scale: from the fitted scale it goes 1/2, 1/4, 1/8, 1/16 and then stops,
        /// since 1/16 is below 0.1. Above the fitted scale it keeps the centre steady but never
        /// lets the origin rise above Y0ori. At or below it, the origin returns to its home
        /// position.
        /// </summary>
        private void ZoomOut()
        {
            PointF center = ((this.RedPoint.X == 0f) && (this.RedPoint.Y == 0f)) ? new PointF(0f, 0f) : this.RedPoint;
            Point before = this.HdParser.GetPoint(center);
            if (this.HdParser.scale / this.ScaleOri <= 0.1f)
            {
                return;
            }
            this.HdParser.scale = this.HdParser.scale / 2f;
            if (this.HdParser.scale > this.ScaleOri)
            {
                Point after = this.HdParser.GetPoint(center);
                this.X0 -= after.X - before.X;
                this.Y0 -= after.Y - before.Y;
                if (this.Y0 < this.Y0ori)
                {
                    this.Y0 = this.Y0ori;
                }
                this.HdParser.Base = new Point(this.X0, this.Y0);
            }
            else
            {
                this.X0 = this.X0ori;
                this.Y0 = this.Y0ori;
                this.HdParser.Base = new Point(this.X0, this.Y0);
            }
            this.ProfPicBox.Refresh();
        }

        /// <summary>
        /// Moves the drawing down a quarter of the box height (694 / 4 = 173 pixels) to show higher
        /// parts. If the topmost point, from the extension or else the holder, would then fall
        /// below the home baseline row, the move is undone and a message is shown.
        /// </summary>
        private void ViewUp()
        {
            base.CleanUpMsg();
            PointF topPt = new PointF();
            topPt.X = 0f;
            if (this.AllMsdPtListExt.Count > 0)
            {
                topPt.Y = this.AllMsdPtListExt[this.AllMsdPtListExt.Count - 1].pt.Y;
            }
            else
            {
                topPt.Y = this.AllMsdPtListHd[this.AllMsdPtListHd.Count - 1].pt.Y;
            }
            if (this.HdParser.scale > this.ScaleOri)
            {
                this.Y0 += this.ProfPicBox.Height / 4;
                this.HdParser.Base = new Point(this.X0, this.Y0);
                if (this.HdParser.GetPoint(topPt).Y > this.Y0ori)
                {
                    this.Y0 -= this.ProfPicBox.Height / 4;
                    this.HdParser.Base = new Point(this.X0, this.Y0);
                    this.MsgLab.Text = "It's the end of the top view!";
                }
                this.ProfPicBox.Refresh();
            }
        }

        /// <summary>
        /// Moves back toward the home baseline by a quarter of the box height and never past Y0ori.
        /// It does not check the zoom level itself; its callers do.
        /// </summary>
        private void ViewDown()
        {
            base.CleanUpMsg();
            if (this.Y0 > this.Y0ori)
            {
                this.Y0 -= this.ProfPicBox.Height / 4;
                if (this.Y0 < this.Y0ori)
                {
                    this.Y0 = this.Y0ori;
                }
            }
            else
            {
                this.MsgLab.Text = "It's the end of the bottom view!";
            }
            this.HdParser.Base = new Point(this.X0, this.Y0);
            this.ProfPicBox.Refresh();
        }

        /// <summary>
        /// Left and right panning shift the origin by a quarter of the box width (288 / 4 = 72
        /// pixels) and have no bound.
        /// </summary>
        private void ViewLeft()
        {
            base.CleanUpMsg();
            if (this.HdParser.scale > this.ScaleOri)
            {
                this.X0 += this.ProfPicBox.Width / 4;
                this.HdParser.Base = new Point(this.X0, this.Y0);
                this.ProfPicBox.Refresh();
            }
        }

        private void ViewRight()
        {
            base.CleanUpMsg();
            if (this.HdParser.scale > this.ScaleOri)
            {
                this.X0 -= this.ProfPicBox.Width / 4;
                this.HdParser.Base = new Point(this.X0, this.Y0);
                this.ProfPicBox.Refresh();
            }
        }

        /// <summary>
        /// Any positive wheel delta zooms in one step and any other delta zooms out one step,
        /// whatever the delta's size.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    this.ZoomIn();
                }
                else
                {
                    this.ZoomOut();
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Converts the click to form coordinates by adding the picture's location, then adds the
        /// presetter values now in the text boxes as a line or spline point. On success it hides
        /// the chooser and repaints.
        /// </summary>
        private void SetPtTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                num += this.SetPtTypePic.Location.X;
                num2 += this.SetPtTypePic.Location.Y;
                if (this.myRectArray[0].IsInside(num, num2))
                {
                    if (this.AddPoint(true))
                    {
                        this.SetPtTypePic.Visible = false;
                        this.ProfPicBox.Invalidate();
                        this.UpdateSavePic();
                    }
                }
                else if (this.myRectArray[1].IsInside(num, num2) && this.AddPoint(false))
                {
                    this.SetPtTypePic.Visible = false;
                    this.ProfPicBox.Invalidate();
                    this.UpdateSavePic();
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void SetPtTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X + this.SetPtTypePic.Location.X;
                int y = e.Y + this.SetPtTypePic.Location.Y;
                if (this.myRectArray[0].IsInside(x, y) || this.myRectArray[1].IsInside(x, y))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        /// <summary>
        /// Appends lines until ReadLine throws, normally a TimeoutException after the 500 ms
        /// ReadTimeout set in InitializeComponent when no complete line is waiting. The empty catch
        /// turns that exception into the end of the read.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while (true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    this.SerialportData = this.SerialportData + this.serialPort1.ReadLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread. The culture is forced to en-US so
        /// that number text reads the same everywhere. The reader thread runs to completion inside
        /// the lock, so ParseData never sees a half-filled buffer, and parsing is handed to
        /// base.RunOnUI because it updates controls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                myFunctionModel.TraceLineMsg("Receiving data...");
                Thread thread = new Thread(new ThreadStart(this.ReadData));
                thread.CurrentCulture = new CultureInfo("en-US", false);
                thread.CurrentUICulture = new CultureInfo("en-US", false);
                lock (this.serialDataLock)
                {
                    thread.Start();
                    thread.Join();
                }
                myFunctionModel.TraceLineMsg("Parsing data...");
                base.RunOnUI(this.ParseData);
            }
            catch (Exception exception)
            {
                base.RunOnUI(delegate { this.MsgLab.Text = exception.Message; });
            }
        }

        /// <summary>
        /// Requires the presetter format to be set up. It parses and clears the buffer under the
        /// same lock the reader uses, then fills both text boxes. When the input panel is closed, a
        /// reading with positive length and non-zero diameter is shown as a pending point and the
        /// point-type chooser opens.
        /// </summary>
        private void ParseData()
        {
            PresetterHandler handler = new PresetterHandler();
            if (!handler.IsLenDiaFormatSetup())
            {
                this.MsgLab.Text = "Please setup presetter first from the \"Setting\" module!";
                return;
            }
            lock (this.serialDataLock)
            {
                if (this.SerialportData == string.Empty)
                {
                    return;
                }
                handler.ParseLenDiaData(this.SerialportData, ref this.LenFrmPres, ref this.DiaFrmPres);
                this.SerialportData = "";
            }
            myFunctionModel.SetDecimalFormat(this.NewValueDia, this.DiaFrmPres);
            myFunctionModel.SetDecimalFormat(this.NewValueLen, this.LenFrmPres);
            this.MsgLab.Text = "Received data from presetter!";
            if (!this.LenDiaInputPanel.Visible)
            {
                // Uses the same halving, negation and rounding as AddPoint, so the preview sits
                // where the added point will go.
                this.pointPresetter.X = -(float) Math.Round(myConvertor.ToDecimal(this.NewValueDia.Text) / 2m, 4, MidpointRounding.ToEven);
                this.pointPresetter.Y = (float) Math.Round(myConvertor.ToDecimal(this.NewValueLen.Text), 4, MidpointRounding.ToEven);
                if ((this.pointPresetter.Y > 0f) && (this.pointPresetter.X != 0f))
                {
                    this.SetPtTypePic.Visible = true;
                    this.ProfPicBox.Refresh();
                    this.MsgLab.Text = "Received data from presetter. Please click \"Line Straight\" or \"Cubic Spline\" button to set the point type.";
                    this.UpdateSavePic();
                }
            }
        }

        /// <summary>
        /// NSavepic is visible only when the working list has the same length as the snapshot and
        /// every entry is Equal at the same index. The click handlers read its visibility as "no
        /// unsaved changes".
        /// </summary>
        private void UpdateSavePic()
        {
            if (this.OriAllMsdPtListExt.Count == this.AllMsdPtListExt.Count)
            {
                this.NSavepic.Visible = true;
                for (int i = 0; i < this.OriAllMsdPtListExt.Count; i++)
                {
                    if (!this.OriAllMsdPtListExt[i].Equals(this.AllMsdPtListExt[i]))
                    {
                        this.NSavepic.Visible = false;
                        break;
                    }
                }
            }
            else
            {
                this.NSavepic.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the container, which holds serialPort1 because the port was created with this
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. ProfPicBox is 288 by 694 here,
        /// the input panel spans the full width from y 449, and serialPort1 gets 500 ms read and
        /// write timeouts, which end the ReadData loop.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.NSavepic = new PictureBox();
            this.TlWallNum = new Label();
            this.TlHdTypePic = new PictureBox();
            this.HDTypeLab = new Label();
            this.HdNameLab = new Label();
            this.ProfPicBox = new PictureBox();
            this.LenDiaInputPanel = new DoubleBufferPanel();
            this.NewValueLen = new TextBoxEx();
            this.NewValueDia = new TextBoxEx();
            this.SetPtTypePic = new PictureBox();
            this.serialPort1 = new SerialPort(this.components);
            ((ISupportInitialize) this.NSavepic).BeginInit();
            ((ISupportInitialize) this.TlHdTypePic).BeginInit();
            ((ISupportInitialize) this.ProfPicBox).BeginInit();
            this.LenDiaInputPanel.SuspendLayout();
            ((ISupportInitialize) this.SetPtTypePic).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackColor = Color.Transparent;
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabIndex = 221;
            this.NSavepic.TabStop = false;
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = Color.White;
            this.TlWallNum.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.TlWallNum.Location = new Point(214, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new Size(130, 35);
            this.TlWallNum.TabIndex = 220;
            this.TlWallNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TlHdTypePic
            // 
            this.TlHdTypePic.BackColor = Color.Transparent;
            this.TlHdTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.TlHdTypePic.Cursor = Cursors.Arrow;
            this.TlHdTypePic.Location = new Point(165, 137);
            this.TlHdTypePic.Name = "TlHdTypePic";
            this.TlHdTypePic.Size = new Size(220, 200);
            this.TlHdTypePic.TabIndex = 219;
            this.TlHdTypePic.TabStop = false;
            // 
            // HDTypeLab
            // 
            this.HDTypeLab.BackColor = Color.Transparent;
            this.HDTypeLab.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.HDTypeLab.Location = new Point(24, 31);
            this.HDTypeLab.Name = "HDTypeLab";
            this.HDTypeLab.Size = new Size(124, 29);
            this.HDTypeLab.TabIndex = 218;
            this.HDTypeLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // HdNameLab
            // 
            this.HdNameLab.BackColor = Color.Transparent;
            this.HdNameLab.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.HdNameLab.Location = new Point(415, 28);
            this.HdNameLab.Name = "HdNameLab";
            this.HdNameLab.Size = new Size(309, 36);
            this.HdNameLab.TabIndex = 217;
            this.HdNameLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ProfPicBox
            // 
            this.ProfPicBox.BackColor = Color.White;
            this.ProfPicBox.Location = new Point(517, 74);
            this.ProfPicBox.Name = "ProfPicBox";
            this.ProfPicBox.Size = new Size(288, 694);
            this.ProfPicBox.TabIndex = 222;
            this.ProfPicBox.TabStop = false;
            this.ProfPicBox.MouseMove += new MouseEventHandler(this.ProfPicBox_MouseMove);
            this.ProfPicBox.Click += new EventHandler(this.ProfPicBox_Click);
            this.ProfPicBox.Paint += new PaintEventHandler(this.ProfPicBox_Paint);
            // 
            // LenDiaInputPanel
            // 
            this.LenDiaInputPanel.BackgroundImageLayout = ImageLayout.Center;
            this.LenDiaInputPanel.Controls.Add(this.NewValueLen);
            this.LenDiaInputPanel.Controls.Add(this.NewValueDia);
            this.LenDiaInputPanel.Location = new Point(0, 449);
            this.LenDiaInputPanel.Margin = new Padding(0);
            this.LenDiaInputPanel.Name = "LenDiaInputPanel";
            this.LenDiaInputPanel.Size = new Size(1024, 320);
            this.LenDiaInputPanel.TabIndex = 223;
            this.LenDiaInputPanel.MouseMove += new MouseEventHandler(this.LenDiaInputPanel_MouseMove);
            this.LenDiaInputPanel.Click += new EventHandler(this.LenDiaInputPanel_Click);
            // 
            // NewValueLen
            // 
            this.NewValueLen.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.NewValueLen.Location = new Point(541, 39);
            this.NewValueLen.Name = "NewValueLen";
            this.NewValueLen.Size = new Size(159, 35);
            this.NewValueLen.TabIndex = 1;
            this.NewValueLen.TextAlign = HorizontalAlignment.Center;
            this.NewValueLen.Click += new EventHandler(this.NewValueLen_Click);
            // 
            // NewValueDia
            // 
            this.NewValueDia.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.NewValueDia.Location = new Point(541, 80);
            this.NewValueDia.Name = "NewValueDia";
            this.NewValueDia.Size = new Size(159, 35);
            this.NewValueDia.TabIndex = 29;
            this.NewValueDia.TextAlign = HorizontalAlignment.Center;
            this.NewValueDia.Click += new EventHandler(this.NewValueDia_Click);
            // 
            // SetPtTypePic
            // 
            this.SetPtTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.SetPtTypePic.Location = new Point(805, 459);
            this.SetPtTypePic.Name = "SetPtTypePic";
            this.SetPtTypePic.Size = new Size(219, 309);
            this.SetPtTypePic.TabIndex = 224;
            this.SetPtTypePic.TabStop = false;
            this.SetPtTypePic.MouseMove += new MouseEventHandler(this.SetPtTypePic_MouseMove);
            this.SetPtTypePic.Click += new EventHandler(this.SetPtTypePic_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // ExtProfEditFrm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.LenDiaInputPanel);
            this.Controls.Add(this.ProfPicBox);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.TlHdTypePic);
            this.Controls.Add(this.HDTypeLab);
            this.Controls.Add(this.HdNameLab);
            this.Controls.Add(this.SetPtTypePic);
            this.Name = "ExtProfEditFrm";
            this.Text = "ExtProfEditFrm";
            this.Load += new EventHandler(this.ExtProfEditFrm_Load);
            this.DoubleClick += new EventHandler(this.ExtProfEditFrm_DoubleClick);
            this.Click += new EventHandler(this.ExtProfEditFrm_Click);
            this.FormClosing += new FormClosingEventHandler(this.ExtProfEditFrm_FormClosing);
            this.MouseMove += new MouseEventHandler(this.ExtProfEditFrm_MouseMove);
            this.Controls.SetChildIndex(this.SetPtTypePic, 0);
            this.Controls.SetChildIndex(this.HdNameLab, 0);
            this.Controls.SetChildIndex(this.HDTypeLab, 0);
            this.Controls.SetChildIndex(this.TlHdTypePic, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ProfPicBox, 0);
            this.Controls.SetChildIndex(this.LenDiaInputPanel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize) this.NSavepic).EndInit();
            ((ISupportInitialize) this.TlHdTypePic).EndInit();
            ((ISupportInitialize) this.ProfPicBox).EndInit();
            this.LenDiaInputPanel.ResumeLayout(false);
            this.LenDiaInputPanel.PerformLayout();
            ((ISupportInitialize) this.SetPtTypePic).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
