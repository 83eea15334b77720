/*
 * Turns clicks on a full-screen background picture into a tool size. Sixty-four fixed screen areas
 * stand for sixty-fourths of an inch, from 1/64 to 1, and one more area closes the form. A
 * constructor fills in the tool name, number and picture. Load then builds RectArray from the
 * bound rectangles and loads the background. Click tests the cursor against RectArray in order and
 * either closes the form or records the size through GetDescription, which sets what Dia and
 * Description return. MouseMove and DoubleClick use IsActiveRect over the same array to switch the
 * cursor, or to minimize only when the cursor is off every area.
 */
namespace CaldeVo.ToolStatus
{
  public class TlSizeFrm : CaldeVo.Common.MyBaseForm
  {
    /// <summary>
    /// Hit-test table built in myInitial: index 0 is the close area and index n (1 to 64) is the
    /// area for n/64 inch, and both Click and IsActiveRect depend on that order. It stays null
    /// until Load has run myInitial.
    /// </summary>
    private MyRectangle[] RectArray;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label ToolName;
    /// <summary>
    /// Tool name shown in ToolName and appended to myDesc on every size click.
    /// </summary>
    private string tlName;
    private System.Windows.Forms.Label ToolWallNum;
    private System.Windows.Forms.Label DesLabel;
    private System.Windows.Forms.PictureBox ToolTypePic;
    /// <summary>
    /// Last chosen diameter in inches; it is 0 until a size area is clicked, and each later size
    /// click overwrites it.
    /// </summary>
    private decimal myDia;
    public decimal Dia
    {
      get { return myDia; }
    }

    /// <summary>
    /// Returns the text built by the last size click, including the tool name and a trailing line
    /// break; it is empty until a size has been picked.
    /// </summary>
    public string Description
    {
      get { return myDesc; }
    }

    /// <summary>
    /// Puts the close area and the 64 size areas into RectArray, in the index order Click relies
    /// on, then hands the array to the shared coordinate helper. Load calls it once, before any hit
    /// test can use the array.
    /// </summary>
    private void myInitial()
    {
      // Entry n is the area for n/64 inch, so reordering or dropping an entry shifts every later
      // size by one step in Click.
      RectArray = new MyRectangle[]{ 
      //        Return Button
      ReturnRect,
      //            1/64
      pos1,
      //            1/32
      pos2,
      //            3/64
      pos3,
      //            1/16
      pos4,
      //            5/64
      pos5,
      //            3/32
      pos6,
      //            7/64
      pos7,
      //            1/8
      pos8,
      //            9/64
      pos9,
      //            5/32
      pos10,
      //            11/64
      pos11,
      //            3/16
      pos12,
      //            13/64
      pos13,
      //            7/32
      pos14,
      //            15/64
      pos15,
      //            1/4
      pos16,
      //            17/64
      pos17,
      //            9/32
      pos18,
      //            19/64
      pos19,
      //            5/16
      pos20,
      //            21/64
      pos21,
      //            11/32
      pos22,
      //            23/64
      pos23,
      //            3/8
      pos24,
      //            25/64
      pos25,
      //            13/32
      pos26,
      //            27/64
      pos27,
      //            7/16
      pos28,
      //            29/64
      pos29,
      //            15/32
      pos30,
      //            31/64
      pos31,
      //            1/2
      pos32,
      //            33/64
      pos33,
      //            17/32
      pos34,
      //            35/64
      pos35,
      //            9/16
      pos36,
      //            37/64
      pos37,
      //            19/32
      pos38,
      //            39/64
      pos39,
      //            5/8
      pos40,
      //            41/64
      pos41,
      //            21/32
      pos42,
      //            43/64
      pos43,
      //            11/16
      pos44,
      //            45/64
      pos45,
      //            23/32
      pos46,
      //            47/64
      pos47,
      //            3/4
      pos48,
      //            49/64
      pos49,
      //            25/32
      pos50,
      //            51/64
      pos51,
      //            13/16
      pos52,
      //            53/64
      pos53,
      //            27/32
      pos54,
      //            55/64
      pos55,
      //            7/8
      pos56,
      //            57/64
      pos57,
      //            29/32
      pos58,
      //            59/64
      pos59,
      //            15/16
      pos60,
      //            61/64
      pos61,
      //            31/32
      pos62,
      //            63/64
      pos63,
      //            1
      pos64};
      // The array is passed by ref, so the helper may replace the array or its entries. All hit
      // tests read RectArray after this call and never the pos fields directly, so whatever the
      // helper leaves there is what clicks are tested against.
      CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref RectArray);
    }

    #region BoundRectangle
    /// <summary>
    /// Each bound rectangle is built from four fixed pixel numbers. ReturnRect, the upper-right
    /// area, becomes index 0, the close action.
    /// </summary>
    readonly MyRectangle ReturnRect = new MyRectangle(873, 12, 139, 129);
    /// <summary>
    /// The left half holds 1/64 to 32/64 in three columns keyed by the fraction: odd sixty-fourths
    /// at 212, odd thirty-seconds (n = 2, 6, 10 and so on) at 134, and multiples of 1/16 (n = 4, 8,
    /// 12 and so on) at 48, each step lower on the screen. For example, pos5 (5/64) is at 212, pos6
    /// (3/32) at 134 and pos8 (1/8) at 48.
    /// </summary>
    readonly MyRectangle pos1 = new MyRectangle(212, 9, 56, 42);
    readonly MyRectangle pos2 = new MyRectangle(134, 25, 44, 60);
    readonly MyRectangle pos3 = new MyRectangle(212, 54, 56, 42);
    readonly MyRectangle pos4 = new MyRectangle(48, 79, 42, 42);
    readonly MyRectangle pos5 = new MyRectangle(212, 100, 56, 42);
    readonly MyRectangle pos6 = new MyRectangle(134, 116, 44, 60);
    readonly MyRectangle pos7 = new MyRectangle(212, 145, 56, 42);
    readonly MyRectangle pos8 = new MyRectangle(48, 164, 42, 54);
    readonly MyRectangle pos9 = new MyRectangle(212, 191, 56, 42);
    readonly MyRectangle pos10 = new MyRectangle(134, 207, 44, 60);
    readonly MyRectangle pos11 = new MyRectangle(212, 237, 56, 42);
    readonly MyRectangle pos12 = new MyRectangle(48, 261, 42, 42);
    readonly MyRectangle pos13 = new MyRectangle(212, 282, 56, 42);
    readonly MyRectangle pos14 = new MyRectangle(134, 298, 44, 60);
    readonly MyRectangle pos15 = new MyRectangle(212, 327, 56, 42);
    readonly MyRectangle pos16 = new MyRectangle(48, 343, 42, 60);
    readonly MyRectangle pos17 = new MyRectangle(212, 373, 56, 42);
    readonly MyRectangle pos18 = new MyRectangle(134, 389, 44, 60);
    readonly MyRectangle pos19 = new MyRectangle(212, 418, 56, 42);
    readonly MyRectangle pos20 = new MyRectangle(48, 443, 42, 42);
    readonly MyRectangle pos21 = new MyRectangle(212, 464, 56, 42);
    readonly MyRectangle pos22 = new MyRectangle(134, 480, 44, 60);
    readonly MyRectangle pos23 = new MyRectangle(212, 510, 56, 42);
    readonly MyRectangle pos24 = new MyRectangle(48, 528, 42, 54);
    readonly MyRectangle pos25 = new MyRectangle(212, 556, 56, 42);
    readonly MyRectangle pos26 = new MyRectangle(134, 572, 44, 60);
    readonly MyRectangle pos27 = new MyRectangle(212, 602, 56, 42);
    readonly MyRectangle pos28 = new MyRectangle(48, 625, 42, 42);
    readonly MyRectangle pos29 = new MyRectangle(212, 646, 56, 42);
    readonly MyRectangle pos30 = new MyRectangle(134, 662, 44, 60);
    readonly MyRectangle pos31 = new MyRectangle(212, 693, 56, 42);
    readonly MyRectangle pos32 = new MyRectangle(48, 688, 42, 70);
    /// <summary>
    /// The right half repeats the same column pattern for 33/64 to 1, with columns at 608, 531 and
    /// 445. It uses the same last three numbers as pos1 to pos32, so posN and posN+32 sit at
    /// matching heights, for example pos32 and pos64 at 688.
    /// </summary>
    readonly MyRectangle pos33 = new MyRectangle(608, 9, 56, 42);
    readonly MyRectangle pos34 = new MyRectangle(531, 25, 44, 60);
    readonly MyRectangle pos35 = new MyRectangle(608, 54, 56, 42);
    readonly MyRectangle pos36 = new MyRectangle(445, 79, 42, 42);
    readonly MyRectangle pos37 = new MyRectangle(608, 100, 56, 42);
    readonly MyRectangle pos38 = new MyRectangle(531, 116, 44, 60);
    readonly MyRectangle pos39 = new MyRectangle(608, 145, 56, 42);
    readonly MyRectangle pos40 = new MyRectangle(445, 164, 42, 54);
    readonly MyRectangle pos41 = new MyRectangle(608, 191, 56, 42);
    readonly MyRectangle pos42 = new MyRectangle(531, 207, 44, 60);
    readonly MyRectangle pos43 = new MyRectangle(608, 237, 56, 42);
    readonly MyRectangle pos44 = new MyRectangle(445, 261, 42, 42);
    readonly MyRectangle pos45 = new MyRectangle(608, 282, 56, 42);
    readonly MyRectangle pos46 = new MyRectangle(531, 298, 44, 60);
    readonly MyRectangle pos47 = new MyRectangle(608, 327, 56, 42);
    readonly MyRectangle pos48 = new MyRectangle(445, 343, 42, 60);
    readonly MyRectangle pos49 = new MyRectangle(608, 373, 56, 42);
    readonly MyRectangle pos50 = new MyRectangle(531, 389, 44, 60);
    readonly MyRectangle pos51 = new MyRectangle(608, 418, 56, 42);
    readonly MyRectangle pos52 = new MyRectangle(445, 443, 42, 42);
    readonly MyRectangle pos53 = new MyRectangle(608, 464, 56, 42);
    readonly MyRectangle pos54 = new MyRectangle(531, 480, 44, 60);
    readonly MyRectangle pos55 = new MyRectangle(608, 510, 56, 42);
    readonly MyRectangle pos56 = new MyRectangle(445, 528, 42, 54);
    readonly MyRectangle pos57 = new MyRectangle(608, 556, 56, 42);
    readonly MyRectangle pos58 = new MyRectangle(531, 572, 44, 60);
    readonly MyRectangle pos59 = new MyRectangle(608, 602, 56, 42);
    readonly MyRectangle pos60 = new MyRectangle(445, 625, 42, 42);
    readonly MyRectangle pos61 = new MyRectangle(608, 646, 56, 42);
    readonly MyRectangle pos62 = new MyRectangle(531, 662, 44, 60);
    readonly MyRectangle pos63 = new MyRectangle(608, 693, 56, 42);
    readonly MyRectangle pos64 = new MyRectangle(445, 688, 42, 70);
    #endregion
    /// <summary>
    /// Starts as an empty string, which is what the name-and-image constructor leaves in place and
    /// shows in ToolWallNum.
    /// </summary>
    private string tlIdNum = "";

    //Constructor
    public TlSizeFrm(NonSysTool nst, System.Drawing.Image tlImg)
    {
      // InitializeComponent has to run before the lines below, because it creates the picture box
      // and labels they write to.
      InitializeComponent();
      // The tool object is kept in nst and only its Name is displayed. The number shown, and kept
      // in tlIdNum, is the fixed text NST.
      this.nst = nst;
      ToolTypePic.BackgroundImage = tlImg;
      tlName = nst.Name;
      tlIdNum = "NST";
      ToolName.Text = tlName;
      ToolWallNum.Text = "NST";
    }

    /// <summary>
    /// Takes the name and number from the caller and shows both exactly as given.
    /// </summary>
    public TlSizeFrm(string tlName, string tlIdNum, 
      System.Drawing.Image tlImg)
    {
      InitializeComponent();
      this.tlName = tlName;
      this.tlIdNum = tlIdNum;
      ToolTypePic.BackgroundImage = tlImg;
      ToolName.Text = tlName;
      ToolWallNum.Text = tlIdNum;
    }

    public TlSizeFrm(string tlName, System.Drawing.Image tlImg)
    {
      // tlIdNum is not set here, so it keeps its empty initial value and ToolWallNum shows
      // nothing.
      InitializeComponent();
      this.tlName = tlName;
      ToolTypePic.BackgroundImage = tlImg;
      ToolName.Text = tlName;
      ToolWallNum.Text = tlIdNum.ToString();
    }

    /// <summary>
    /// Builds the controls only, and tlName stays null. A Description built after a size click then
    /// has no tool name, because C# string concatenation treats null as empty.
    /// </summary>
    public TlSizeFrm()
    {
      InitializeComponent();
    }

    private string myDesc = "";
    private NonSysTool nst;
    /// <summary>
    /// Records one selection: val is stored for Dia, and desc together with val, formatted by
    /// MyFormat, builds two texts. For desc 1/4, val 0.25 and tool name T, myDesc becomes 1/4"
    /// followed by the formatted 0.25 in parentheses, then T and a line break.
    /// </summary>
    private void GetDescription(string desc, decimal val)
    {
      myDia = val;
      myDesc = desc + "\" (" + val.ToString(CaldeVo.Common.myStaticVar.MyFormat) + ") " +
        tlName + System.Environment.NewLine;

      // The on-screen label shows the same fraction and value, but without the tool name and line
      // break, so only the description kept for Description carries the name.
      DesLabel.Text = desc + "\" (" + val.ToString(CaldeVo.Common.myStaticVar.MyFormat)
        + ") ";
    }

    //Functions
    void TlSizeFrm_Load(object sender, System.EventArgs e)
    {
      try
      {
        // myInitial runs before the image load inside the same try. If only the picture fails,
        // RectArray is already built, the areas still respond, and the error text appears in
        // MsgLab.
        myInitial();
        BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(
          ".\\TW-Pictures\\ToolStatus\\TSize-Imp.jpg");
      }
      catch (System.Exception err)
      { MsgLab.Text = err.Message; }
    }

    void TlSizeFrm_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Clearing first means an error message stays visible only until the next click.
        MsgLab.Text = string.Empty;
        // Click supplies plain EventArgs, so it is cast to MouseEventArgs to read X and Y. If the
        // event did not come from the mouse, me is null and the resulting exception lands in the
        // catch below.
        System.Windows.Forms.MouseEventArgs me =
          e as System.Windows.Forms.MouseEventArgs;
        int cursorX = me.X;
        int cursorY = me.Y;
        // Tests run from index 0 upward and the first containing area wins, so the close area
        // takes precedence over any size area it might overlap. A click outside every area changes
        // nothing. Each size passes its fraction text and its value rounded to four decimals, so
        // Dia holds the rounded figure: 3/64 = 0.046875 gives 0.0469, and 5/32 = 0.15625 gives
        // 0.1563.
        if (RectArray[0].IsInside(cursorX, cursorY))
        { Close(); }
        else if (RectArray[1].IsInside(cursorX, cursorY))
        { GetDescription("1/64", 0.0156m); }
        else if (RectArray[2].IsInside(cursorX, cursorY))
        { GetDescription("1/32", 0.0313m); }
        else if (RectArray[3].IsInside(cursorX, cursorY))
        { GetDescription("3/64", 0.0469m); }
        else if (RectArray[4].IsInside(cursorX, cursorY))
        { GetDescription("1/16", 0.0625m); }
        else if (RectArray[5].IsInside(cursorX, cursorY))
        { GetDescription("5/64", 0.0781m); }
        else if (RectArray[6].IsInside(cursorX, cursorY))
        { GetDescription("3/32", 0.0938m); }
        else if (RectArray[7].IsInside(cursorX, cursorY))
        { GetDescription("7/64", 0.1094m); }
        else if (RectArray[8].IsInside(cursorX, cursorY))
        { GetDescription("1/8", 0.1250m); }
        else if (RectArray[9].IsInside(cursorX, cursorY))
        { GetDescription("9/64", 0.1406m); }
        else if (RectArray[10].IsInside(cursorX, cursorY))
        { GetDescription("5/32", 0.1563m); }
        else if (RectArray[11].IsInside(cursorX, cursorY))
        { GetDescription("11/64", 0.1719m); }
        else if (RectArray[12].IsInside(cursorX, cursorY))
        { GetDescription("3/16", 0.1875m); }
        else if (RectArray[13].IsInside(cursorX, cursorY))
        { GetDescription("13/64", 0.2031m); }
        else if (RectArray[14].IsInside(cursorX, cursorY))
        { GetDescription("7/32", 0.2188m); }
        else if (RectArray[15].IsInside(cursorX, cursorY))
        { GetDescription("15/64", 0.2344m); }
        else if (RectArray[16].IsInside(cursorX, cursorY))
        { GetDescription("1/4", 0.25m); }
        else if (RectArray[17].IsInside(cursorX, cursorY))
        { GetDescription("17/64", 0.2656m); }
        else if (RectArray[18].IsInside(cursorX, cursorY))
        { GetDescription("9/32", 0.2813m); }
        else if (RectArray[19].IsInside(cursorX, cursorY))
        { GetDescription("19/64", 0.2969m); }
        else if (RectArray[20].IsInside(cursorX, cursorY))
        { GetDescription("5/16", 0.3125m); }
        else if (RectArray[21].IsInside(cursorX, cursorY))
        { GetDescription("21/64", 0.3281m); }
        else if (RectArray[22].IsInside(cursorX, cursorY))
        { GetDescription("11/32", 0.3438m); }
        else if (RectArray[23].IsInside(cursorX, cursorY))
        { GetDescription("23/64", 0.3594m); }
        else if (RectArray[24].IsInside(cursorX, cursorY))
        { GetDescription("3/8", 0.375m); }
        else if (RectArray[25].IsInside(cursorX, cursorY))
        { GetDescription("25/64", 0.3906m); }
        else if (RectArray[26].IsInside(cursorX, cursorY))
        { GetDescription("13/32", 0.4063m); }
        else if (RectArray[27].IsInside(cursorX, cursorY))
        { GetDescription("27/64", 0.4219m); }
        else if (RectArray[28].IsInside(cursorX, cursorY))
        { GetDescription("7/16", 0.4375m); }
        else if (RectArray[29].IsInside(cursorX, cursorY))
        { GetDescription("29/64", 0.4531m); }
        else if (RectArray[30].IsInside(cursorX, cursorY))
        { GetDescription("15/32", 0.4688m); }
        else if (RectArray[31].IsInside(cursorX, cursorY))
        { GetDescription("31/64", 0.4844m); }
        else if (RectArray[32].IsInside(cursorX, cursorY))
        { GetDescription("1/2", 0.5m); }
        else if (RectArray[33].IsInside(cursorX, cursorY))
        { GetDescription("33/64", 0.5156m); }
        else if (RectArray[34].IsInside(cursorX, cursorY))
        { GetDescription("17/32", 0.5313m); }
        else if (RectArray[35].IsInside(cursorX, cursorY))
        { GetDescription("35/64", 0.5469m); }
        else if (RectArray[36].IsInside(cursorX, cursorY))
        { GetDescription("9/16", 0.5625m); }
        else if (RectArray[37].IsInside(cursorX, cursorY))
        { GetDescription("37/64", 0.5781m); }
        else if (RectArray[38].IsInside(cursorX, cursorY))
        { GetDescription("19/32", 0.5938m); }
        else if (RectArray[39].IsInside(cursorX, cursorY))
        { GetDescription("39/64", 0.6094m); }
        else if (RectArray[40].IsInside(cursorX, cursorY))
        { GetDescription("5/8", 0.625m); }
        else if (RectArray[41].IsInside(cursorX, cursorY))
        { GetDescription("41/64", 0.6406m); }
        else if (RectArray[42].IsInside(cursorX, cursorY))
        { GetDescription("21/32", 0.6563m); }
        else if (RectArray[43].IsInside(cursorX, cursorY))
        { GetDescription("43/64", 0.6719m); }
        else if (RectArray[44].IsInside(cursorX, cursorY))
        { GetDescription("11/16", 0.6875m); }
        else if (RectArray[45].IsInside(cursorX, cursorY))
        { GetDescription("45/64", 0.7031m); }
        else if (RectArray[46].IsInside(cursorX, cursorY))
        { GetDescription("23/32", 0.7188m); }
        else if (RectArray[47].IsInside(cursorX, cursorY))
        { GetDescription("47/64", 0.7344m); }
        else if (RectArray[48].IsInside(cursorX, cursorY))
        { GetDescription("3/4", 0.75m); }
        else if (RectArray[49].IsInside(cursorX, cursorY))
        { GetDescription("49/64", 0.7656m); }
        else if (RectArray[50].IsInside(cursorX, cursorY))
        { GetDescription("25/32", 0.7813m); }
        else if (RectArray[51].IsInside(cursorX, cursorY))
        { GetDescription("51/64", 0.7969m); }
        else if (RectArray[52].IsInside(cursorX, cursorY))
        { GetDescription("13/16", 0.8125m); }
        else if (RectArray[53].IsInside(cursorX, cursorY))
        { GetDescription("53/64", 0.8281m); }
        else if (RectArray[54].IsInside(cursorX, cursorY))
        { GetDescription("27/32", 0.8438m); }
        else if (RectArray[55].IsInside(cursorX, cursorY))
        { GetDescription("55/64", 0.8594m); }
        else if (RectArray[56].IsInside(cursorX, cursorY))
        { GetDescription("7/8", 0.875m); }
        else if (RectArray[57].IsInside(cursorX, cursorY))
        { GetDescription("57/64", 0.8906m); }
        else if (RectArray[58].IsInside(cursorX, cursorY))
        { GetDescription("29/32", 0.9063m); }
        else if (RectArray[59].IsInside(cursorX, cursorY))
        { GetDescription("59/64", 0.9219m); }
        else if (RectArray[60].IsInside(cursorX, cursorY))
        { GetDescription("15/16", 0.9375m); }
        else if (RectArray[61].IsInside(cursorX, cursorY))
        { GetDescription("61/64", 0.9531m); }
        else if (RectArray[62].IsInside(cursorX, cursorY))
        { GetDescription("31/32", 0.9688m); }
        else if (RectArray[63].IsInside(cursorX, cursorY))
        { GetDescription("63/64", 0.9844m); }
        else if (RectArray[64].IsInside(cursorX, cursorY))
        { GetDescription("1", 1m); }
      }
      catch (System.Exception err)
      { MsgLab.Text = err.Message; }
    }

    /// <summary>
    /// Shows the hand cursor over any active area and the arrow elsewhere, so the cursor marks
    /// exactly the areas Click reacts to. Errors go to MsgLab, as in the other handlers.
    /// </summary>
    void TlSizeFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        int cursorX = e.X;
        int cursorY = e.Y;
        if (IsActiveRect(cursorX, cursorY))
        { CaldeVo.Common.myFunctionModel.SetHandCursor(this); }
        else
        { CaldeVo.Common.myFunctionModel.SetArrowCursor(this); }
      }
      catch (System.Exception err)
      { MsgLab.Text = err.Message; }
    }

    /// <summary>
    /// Returns true when the point lies in any of the 65 entries, index 0 through 64, which are the
    /// indexes Click tests; the chain of || stops at the first hit. If an area is added to or
    /// removed from Click, this list has to change with it, or the cursor and double click would
    /// disagree with what a click does.
    /// </summary>
    bool IsActiveRect(int cursorX, int cursorY)
    {
      if (RectArray[0].IsInside(cursorX, cursorY) ||
      RectArray[1].IsInside(cursorX, cursorY) ||
      RectArray[2].IsInside(cursorX, cursorY) ||
      RectArray[3].IsInside(cursorX, cursorY) ||
      RectArray[4].IsInside(cursorX, cursorY) ||
      RectArray[5].IsInside(cursorX, cursorY) ||
      RectArray[6].IsInside(cursorX, cursorY) ||
      RectArray[7].IsInside(cursorX, cursorY) ||
      RectArray[8].IsInside(cursorX, cursorY) ||
      RectArray[9].IsInside(cursorX, cursorY) ||
      RectArray[10].IsInside(cursorX, cursorY) ||
      RectArray[11].IsInside(cursorX, cursorY) ||
      RectArray[12].IsInside(cursorX, cursorY) ||
      RectArray[13].IsInside(cursorX, cursorY) ||
      RectArray[14].IsInside(cursorX, cursorY) ||
      RectArray[15].IsInside(cursorX, cursorY) ||
      RectArray[16].IsInside(cursorX, cursorY) ||
      RectArray[17].IsInside(cursorX, cursorY) ||
      RectArray[18].IsInside(cursorX, cursorY) ||
      RectArray[19].IsInside(cursorX, cursorY) ||
      RectArray[20].IsInside(cursorX, cursorY) ||
      RectArray[21].IsInside(cursorX, cursorY) ||
      RectArray[22].IsInside(cursorX, cursorY) ||
      RectArray[23].IsInside(cursorX, cursorY) ||
      RectArray[24].IsInside(cursorX, cursorY) ||
      RectArray[25].IsInside(cursorX, cursorY) ||
      RectArray[26].IsInside(cursorX, cursorY) ||
      RectArray[27].IsInside(cursorX, cursorY) ||
      RectArray[28].IsInside(cursorX, cursorY) ||
      RectArray[29].IsInside(cursorX, cursorY) ||
      RectArray[30].IsInside(cursorX, cursorY) ||
      RectArray[31].IsInside(cursorX, cursorY) ||
      RectArray[32].IsInside(cursorX, cursorY) ||
      RectArray[33].IsInside(cursorX, cursorY) ||
      RectArray[34].IsInside(cursorX, cursorY) ||
      RectArray[35].IsInside(cursorX, cursorY) ||
      RectArray[36].IsInside(cursorX, cursorY) ||
      RectArray[37].IsInside(cursorX, cursorY) ||
      RectArray[38].IsInside(cursorX, cursorY) ||
      RectArray[39].IsInside(cursorX, cursorY) ||
      RectArray[40].IsInside(cursorX, cursorY) ||
      RectArray[41].IsInside(cursorX, cursorY) ||
      RectArray[42].IsInside(cursorX, cursorY) ||
      RectArray[43].IsInside(cursorX, cursorY) ||
      RectArray[44].IsInside(cursorX, cursorY) ||
      RectArray[45].IsInside(cursorX, cursorY) ||
      RectArray[46].IsInside(cursorX, cursorY) ||
      RectArray[47].IsInside(cursorX, cursorY) ||
      RectArray[48].IsInside(cursorX, cursorY) ||
      RectArray[49].IsInside(cursorX, cursorY) ||
      RectArray[50].IsInside(cursorX, cursorY) ||
      RectArray[51].IsInside(cursorX, cursorY) ||
      RectArray[52].IsInside(cursorX, cursorY) ||
      RectArray[53].IsInside(cursorX, cursorY) ||
      RectArray[54].IsInside(cursorX, cursorY) ||
      RectArray[55].IsInside(cursorX, cursorY) ||
      RectArray[56].IsInside(cursorX, cursorY) ||
      RectArray[57].IsInside(cursorX, cursorY) ||
      RectArray[58].IsInside(cursorX, cursorY) ||
      RectArray[59].IsInside(cursorX, cursorY) ||
      RectArray[60].IsInside(cursorX, cursorY) ||
      RectArray[61].IsInside(cursorX, cursorY) ||
      RectArray[62].IsInside(cursorX, cursorY) ||
      RectArray[63].IsInside(cursorX, cursorY) ||
      RectArray[64].IsInside(cursorX, cursorY))
      { return true; }
      return false;
    }

    /// <summary>
    /// Minimizes the form on a double click over empty background. A double click on an area
    /// returns early because WinForms raises Click before DoubleClick, so the first click has
    /// already closed the form or picked the size, and minimizing would hide that result.
    /// </summary>
    void TlSizeFrm_DoubleClick(object sender, System.EventArgs e)
    {
      try
      {
        System.Windows.Forms.MouseEventArgs me =
          e as System.Windows.Forms.MouseEventArgs;
        int cursorX = me.X;
        int cursorY = me.Y;
        // The same cast as in Click supplies the position. The early return is the only thing that
        // keeps an area double click from minimizing.
        if (IsActiveRect(cursorX, cursorY)) { return; }
        WindowState = System.Windows.Forms.FormWindowState.Minimized;
      }
      catch (System.Exception err)
      { MsgLab.Text = err.Message; }
    }

    /// <summary>
    /// Releases the components container when disposing is true, then lets the base form release
    /// its own resources. The null check covers the case where no container was ever created.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      { components.Dispose(); }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the three labels and the picture box and places them at fixed spots on the right of
    /// a 1024 by 768 client area. It then wires Load, DoubleClick, Click and MouseMove to the
    /// handlers above. Each SetChildIndex(..., 0) moves a control to the front, so the last call
    /// leaves MsgLab in front of all the others. ToolTypePic has its own hand cursor, and clicks on
    /// it reach the picture box rather than the form's Click handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.ToolName = new System.Windows.Forms.Label();
      this.ToolWallNum = new System.Windows.Forms.Label();
      this.DesLabel = new System.Windows.Forms.Label();
      this.ToolTypePic = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
      this.SuspendLayout();
      // 
      // MsgLab
      // 
      this.MsgLab.TabIndex = 24;
      // 
      // ToolName
      // 
      this.ToolName.BackColor = System.Drawing.Color.Transparent;
      this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                                    System.Drawing.FontStyle.Regular,
                                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ToolName.Location = new System.Drawing.Point(805, 320);
      this.ToolName.Name = "ToolName";
      this.ToolName.Size = new System.Drawing.Size(172, 24);
      this.ToolName.TabIndex = 26;
      this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // ToolWallNum
      // 
      this.ToolWallNum.BackColor = System.Drawing.Color.Transparent;
      this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                                    System.Drawing.FontStyle.Bold,
                                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ToolWallNum.Location = new System.Drawing.Point(846, 590);
      this.ToolWallNum.Name = "ToolWallNum";
      this.ToolWallNum.Size = new System.Drawing.Size(96, 34);
      this.ToolWallNum.TabIndex = 25;
      this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // DesLabel
      // 
      this.DesLabel.BackColor = System.Drawing.Color.Transparent;
      this.DesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                                    System.Drawing.FontStyle.Regular,
                                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DesLabel.Location = new System.Drawing.Point(780, 676);
      this.DesLabel.Name = "DesLabel";
      this.DesLabel.Size = new System.Drawing.Size(230, 32);
      this.DesLabel.TabIndex = 27;
      this.DesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // ToolTypePic
      // 
      this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
      this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ToolTypePic.Location = new System.Drawing.Point(785, 388);
      this.ToolTypePic.Name = "ToolTypePic";
      this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
      this.ToolTypePic.TabIndex = 28;
      this.ToolTypePic.TabStop = false;
      // 
      // TlSizeFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1024, 768);
      this.Controls.Add(this.ToolTypePic);
      this.Controls.Add(this.DesLabel);
      this.Controls.Add(this.ToolName);
      this.Controls.Add(this.ToolWallNum);
      this.Name = "TlSizeFrm";
      this.Text = "TlSizeFrm";
      this.Load += new System.EventHandler(this.TlSizeFrm_Load);
      this.DoubleClick += new System.EventHandler(this.TlSizeFrm_DoubleClick);
      this.Click += new System.EventHandler(this.TlSizeFrm_Click);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlSizeFrm_MouseMove);
      this.Controls.SetChildIndex(this.ToolWallNum, 0);
      this.Controls.SetChildIndex(this.ToolName, 0);
      this.Controls.SetChildIndex(this.DesLabel, 0);
      this.Controls.SetChildIndex(this.ToolTypePic, 0);
      this.Controls.SetChildIndex(this.MsgLab, 0);
      ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
