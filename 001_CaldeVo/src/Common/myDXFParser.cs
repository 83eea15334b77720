/*
 * Reads the LINE, SPLINE, CIRCLE, ARC and ELLIPSE entities of an ASCII DXF file as pairs of
 * group-code and value lines, stores each as a DXFEntity subclass, and draws them with GDI+.
 * ReadFromFile fills drawingList with the entity objects and objectIdentifier with matching
 * kind/index pairs in file order. Draw and RestoreHdPointData walk objectIdentifier and cast each
 * drawingList entry by its recorded kind. Every entity keeps a reference to its parser, so
 * changing scale or Base before Draw moves all of them at once. Separately, CATBTDimension fills
 * HdPt with a half-profile polyline for the holder named by taper, and RestoreHdPointData merges
 * line and spline points above a Y limit into AllMsdPointList in ascending Y order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Collections;

namespace CaldeVo.Common
{
    /// <summary>
    /// Holds the parse cursor, the parsed entities and the screen mapping shared by every entity it
    /// creates.
    /// </summary>
    public class DXFParser
    {
        /// <summary>
        /// Group code of the pair most recently read by Next; each entity reader's loop tests it to
        /// decide when to stop.
        /// </summary>
        public int Code;
        /// <summary>
        /// Trimmed value line of the current pair; the main loop ends when it reads "EOF".
        /// </summary>
        public string Value = "";
        /// <summary>
        /// Forces "." as the decimal separator so coordinates parse the same under any system
        /// culture.
        /// </summary>
        public NumberFormatInfo N = new NumberFormatInfo();
        /// <summary>
        /// Entity objects in the order they were parsed; positions here are what EntityObject.index
        /// refers to.
        /// </summary>
        public ArrayList drawingList;
        /// <summary>
        /// EntityObject records, one per drawingList entry, giving the kind needed to cast that
        /// entry back.
        /// </summary>
        public ArrayList objectIdentifier;
        protected StreamReader strReader;
        public enum EntityName { LINE, SPLINE, CIRCLE, ARC, ELLIPSE };
        /// <summary>
        /// Multiplier from drawing units to pixels, applied by GetPoint and to radii in the draw
        /// methods.
        /// </summary>
        public float scale = 1.0f;
        /// <summary>
        /// Screen pixel where drawing coordinate (0,0) lands.
        /// </summary>
        public System.Drawing.Point Base;
        Color profColor;
        /// <summary>
        /// Filled by CATBTDimension: index 0 is the origin, and the remaining points run along the
        /// negative X side.
        /// </summary>
        public ArrayList HdPt = new ArrayList();//For Holder
        /// <summary>
        /// Kept sorted by ascending Y as RestoreHdPointData inserts points into it; cleared by each
        /// ReadFromFile.
        /// </summary>
        public List<ProfilePoint> AllMsdPointList = new List<ProfilePoint>();
        /// <summary>
        /// Selects which holder profile CATBTDimension builds; strings outside its cases build
        /// nothing.
        /// </summary>
        public string taper = "";
        public int PT_Size = 5;

        /// <summary>
        /// Converts a drawing point to a screen pixel: X is scaled and shifted right from Base, Y
        /// is scaled and subtracted because screen Y grows downward. Example: Base (100,200), scale
        /// 2, point (3,4) gives (106,192).
        /// </summary>
        public Point GetPoint(PointF Point)
        {
            Point P = new Point(); 
            // The int cast truncates toward zero after scaling, so 2.7 scaled pixels become 2.
            P.X = Base.X + (int)(scale * Point.X);
            P.Y = Base.Y - (int)(scale * Point.Y);
            return (P);
        }

        /// <summary>
        /// Leaves profColor at its default Color value, which Draw later passes to every entity.
        /// </summary>
        public DXFParser()
        {
            N.NumberDecimalSeparator = ".";
            drawingList = new ArrayList();
            objectIdentifier = new ArrayList();
        }

        public DXFParser(Color color)
        {
            profColor = color;
            N.NumberDecimalSeparator = ".";
            drawingList = new ArrayList();
            objectIdentifier = new ArrayList();
        }

        /// <summary>
        /// Reads one DXF group: a line holding the integer code, then a line holding its value.
        /// Each call consumes exactly two lines, so the reader must stay aligned on pair
        /// boundaries.
        /// </summary>
        public void Next()
        {

            Code = Convert.ToInt32(strReader.ReadLine());
            Value = strReader.ReadLine().Trim();
        }
        /// <summary>
        /// transfer angle to radian value.
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double Radian(double Angle)
        {
            // Example: 30 degrees gives about 0.5236 radians.
            return (Angle * Math.PI / 180.00);
        }

        /// <summary>
        /// Parses the whole file in a single pass. The three result lists are cleared first, so
        /// entities never accumulate across calls.
        /// </summary>
        public void ReadFromFile(string FileName)
        {
            try
            {
                drawingList.Clear();
                objectIdentifier.Clear();
                AllMsdPointList.Clear();
                try
                {
                    // FileShare.ReadWrite lets the file be opened while another program still
                    // holds it open for writing.
                    strReader = new StreamReader(new FileStream(FileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                }
                catch (FileNotFoundException ex)
                {
                    // A missing file only shows a message box and returns, leaving the lists empty
                    // rather than throwing.
                    MessageBox.Show("The file [" + ex.FileName.ToString() + "] cannot be found!");
                    return;
                }
                catch (Exception ex)
                {
                    // Any other open failure is rethrown as a plain Exception that carries only
                    // the message text.
                    throw (new Exception(ex.Message));
                }
                // An empty file is rejected before the first Next, which would otherwise have no
                // lines to read.
                if (strReader.EndOfStream)
                    throw (new Exception("The file (" + FileName + ") is an empty file!"));
                // Primes Code and Value so the first dispatch test sees the first pair of the
                // file.
                Next();
                do
                {
                    // A group with code 0 starts an entity; its value names the type, and each
                    // reader consumes that entity's groups.
                    if ((Code == 0) & (Value == EntityName.LINE.ToString()))
                    {
                        LineFn();
                    }
                    else if ((Code == 0) && (Value == EntityName.SPLINE.ToString()))
                    {
                        SplineFn();
                    }
                    else  if ((Code == 0) && (Value == EntityName.CIRCLE.ToString()))
                    {
                        CircleFn();
                    }
                    else  if ((Code == 0) && (Value == EntityName.ARC.ToString()))
                    {
                        ArcFn();
                    }
                    else if ((Code == 0) && (Value == EntityName.ELLIPSE.ToString()))
                    {
                        EllipseFn();
                    }

                    // Advances only when the current pair is not an entity header. The spline and
                    // ellipse readers stop on the next code 0, which may already be a header;
                    // advancing here would skip that entity. The line reader stops on group 21
                    // instead, so here Code is 21 and Next moves on.
                    if (!((Code == 0) && ((Value == EntityName.LINE.ToString()) || (Value == EntityName.ARC.ToString())
                        || (Value == EntityName.SPLINE.ToString()) || (Value == EntityName.ELLIPSE.ToString()) || (Value == EntityName.CIRCLE.ToString()))))
                        Next();
                }
                while (Value != "EOF");
            }
            finally
            {
                // Closes the reader even when parsing throws, so the file handle is released.
                if (strReader != null)
                    strReader.Close();
            }
        }

        /// <summary>
        /// Draws entities in file order, using the type recorded in objectIdentifier to cast each
        /// drawingList entry.
        /// </summary>
        public void Draw(Graphics g)
        {
            foreach (EntityObject o in objectIdentifier)
            {
                switch (o.name)
                {
                    case EntityName.LINE:
                        DXFLine line;
                        line = (DXFLine)drawingList[o.index];
                        line.Draw(g, profColor);
                        break;

                    case EntityName.SPLINE:
                        DXFSpline spl;
                        spl = (DXFSpline)(drawingList[o.index]);
                        spl.Draw(g, profColor);
                        break;

                    case EntityName.CIRCLE:
                        DXFCircle cir;
                        cir = (DXFCircle)(drawingList[o.index]);
                        cir.Draw(g, profColor);
                        break;

                    case EntityName.ARC:
                        DXFArc arc;
                        arc = (DXFArc)(drawingList[o.index]);
                        arc.Draw(g, profColor);
                        break;

                    case EntityName.ELLIPSE:
                        DXFEllipse elli;
                        elli = (DXFEllipse)(drawingList[o.index]);
                        elli.Draw(g, profColor);
                        break;
                }
            }
        }
        #region Fuction Area
        /// <summary>
        /// Reads start point groups 10/20 and end point groups 11/21. Reading stops as soon as
        /// group 21 is read, so 21 must come after the other three, and any groups after it are
        /// skipped by the main loop.
        /// </summary>
        private void LineFn()
        {
            PointF P1 = new PointF();
            PointF P2 = new PointF();
            do
            {
                Next();
                if (Code == 10)
                    P1.X = Convert.ToSingle(Value, N);
                if (Code == 20)
                    P1.Y = Convert.ToSingle(Value, N);
                if (Code == 11)
                    P2.X = Convert.ToSingle(Value, N);
                if (Code == 21)
                    P2.Y = Convert.ToSingle(Value, N);
            }
            while (Code != 21);
            // ArrayList.Add returns the new position, which the EntityObject stores as its lookup
            // key.
            int index = drawingList.Add(new DXFLine(this, P1, P2));
            objectIdentifier.Add(new EntityObject(EntityName.LINE, index));
        }

        /// <summary>
        /// Reads centre 10/20 and radius 40, stopping at group 40, so the centre must be read
        /// before the radius.
        /// </summary>
        private void CircleFn()
        {
            PointF Cent = new PointF();
            Single Rad = 0;
            do
            {
                Next();
                if (Code == 10)
                    Cent.X = Convert.ToSingle(Value, N);
                if (Code == 20)
                    Cent.Y = Convert.ToSingle(Value, N);
                if (Code == 40)
                {
                    Rad = Convert.ToSingle(Value, N);
                }
            }
            while (Code != 40);
            int index = drawingList.Add(new DXFCircle(this, Cent, Rad));
            objectIdentifier.Add(new EntityObject(EntityName.CIRCLE, index));
        }
        /// <summary>
        /// Reads centre, radius and start and end angles in degrees, stopping at group 51.
        /// </summary>
        private void ArcFn()
        {
            PointF Cent = new PointF();
            Single Rad = 0, S_Ang = 0, E_Ang = 0;
            do
            {
                Next();
                if (Code == 10)
                    Cent.X = Convert.ToSingle(Value, N);
                if (Code == 20)
                    Cent.Y = Convert.ToSingle(Value, N);
                if (Code == 40)
                    Rad = Convert.ToSingle(Value, N);
                if (Code == 50)
                    S_Ang = Convert.ToSingle(Value, N);
                if (Code == 51)
                    E_Ang = Convert.ToSingle(Value, N);
            }
            while (Code != 51);
            // Subtracting the nearest multiple of 360 brings each angle into -180 to 180. Example:
            // start 350 becomes -10.
            Single StrA = S_Ang - (float)(Math.Round((double)(S_Ang / 360f)) * 360);
            Single EndA = E_Ang - (float)(Math.Round((double)(E_Ang / 360f)) * 360);
            // Makes the end angle exceed the start, so the sweep is always positive. Example:
            // start -10 and end 10 stay as they are, a 20 degree arc; equal angles such as 90 and
            // 90 give 90 and 450, a full circle.
            if (EndA <= StrA)
                EndA = EndA + 360.0f;
            int index = drawingList.Add(new DXFArc(this, Cent, Rad, StrA, EndA));
            objectIdentifier.Add(new EntityObject(EntityName.ARC, index));
        }

        /// <summary>
        /// Reads centre 10/20, the major-axis end point 11/21 relative to the centre, the axis
        /// ratio 40 and start/end parameters 41/42 in radians. The loop ends on the next code 0,
        /// leaving that header in Code and Value for the main loop. Groups 11/21 must precede
        /// 41/42, because the angle offsets depend on EndPoint.
        /// </summary>
        private void EllipseFn()
        {
            PointF Cent = new PointF();
            PointF EndPoint = new PointF();
            float S_Ang = 0, E_Ang = 0, ratio = 0;
            do
            {
                Next();
                if (Code == 10)
                    Cent.X = Convert.ToSingle(Value, N);
                if (Code == 20)
                    Cent.Y = Convert.ToSingle(Value, N);
                if (Code == 11)
                    EndPoint.X = Convert.ToSingle(Value, N);
                if (Code == 21)
                    EndPoint.Y = Convert.ToSingle(Value, N);
                if (Code == 40)
                    ratio = Convert.ToSingle(Value, N);
                if (Code == 41)
                {
                    // When the major-axis end point has X below zero, 180 is added to the
                    // parameter angle, and when X is zero, 90 or -90 by the sign of Y, so the
                    // angles are measured from the positive X direction of the screen rather than
                    // along the axis vector.
                    if (EndPoint.X > 0)
                        S_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI);
                    else if (EndPoint.X == 0)
                        S_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI) + (EndPoint.Y > 0 ? 90 : -90);
                    else
                        S_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI) + 180;
                }
                if (Code == 42)
                {
                    if (EndPoint.X > 0)
                        E_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI);
                    else if (EndPoint.X == 0)
                        E_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI) + (EndPoint.Y > 0 ? 90 : -90);
                    else
                        E_Ang = (float)(Convert.ToSingle(Value, N) * 180 / Math.PI) + 180;
                }

            }
            while (Code != 0);
            // Same normalisation as in ArcFn: both angles go into -180 to 180, then the end is
            // raised by 360 if it is not above the start.
            Single StrA = S_Ang - (float)(Math.Round((double)(S_Ang / 360f)) * 360);
            Single EndA = E_Ang - (float)(Math.Round((double)(E_Ang / 360f)) * 360);
            if (EndA <= StrA)
                EndA = EndA + 360.0f;
            int index = drawingList.Add(new DXFEllipse(this, Cent, EndPoint, ratio, StrA, EndA));
            objectIdentifier.Add(new EntityObject(EntityName.ELLIPSE, index));
        }

        /// <summary>
        /// Collects fit points from groups 11/21 and stops at the next code 0. Control-point groups
        /// such as 10/20 are ignored.
        /// </summary>
        private void SplineFn()
        {
            ArrayList PointList = new ArrayList();
            PointF P = new PointF();
            do
            {
                Next();
                if (Code == 11)
                    P.X = Convert.ToSingle(Value, N);
                if (Code == 21)
                {
                    P.Y = Convert.ToSingle(Value, N);
                    // A point is appended only when its Y arrives, using the most recent X. PointF
                    // is a value type, so each Add stores a separate copy.
                    PointList.Add(P);
                }
            }
            while (Code != 0);
            // A spline with no fit points is still stored; drawing it draws nothing.
            int index = drawingList.Add(new DXFSpline(this, PointList));
            objectIdentifier.Add(new EntityObject(EntityName.SPLINE, index));
        }
        #endregion
        #region Measure Dimensions
        /// <summary>
        /// Rebuilds HdPt from taper; for any taper string not listed here HdPt is left empty.
        /// </summary>
        public void CATBTDimension()
        {
            HdPt.Clear();
            switch (taper)
            {
                case "CAT30":
                case "CAT40":
                case "CAT50":
                    CATHolderDim();
                    break;
                case "BT30":
                case "BT40":
                case "BT50":
                    BTHolderDim();
                    break;
                // All twelve HSK variants share one profile per size, since HskHolderDim looks
                // only at 63 versus 100.
                case"HSKA63":
                case"HSKC63":
                case"HSKE63":
                case"HSKB63":
                case"HSKD63":
                case"HSKF63":
                case"HSKA100":
                case"HSKC100":
                case"HSKE100":
                case"HSKB100":
                case"HSKD100":
                case"HSKF100":
                    HskHolderDim();
                    break;
            }
        }

        //For CAT Standard Holder's Dimension
        private void CATHolderDim()
        {
            HdPt.Clear();
            // These dimensions are in inches; TopH1 starts equal to TopH, so after the call below
            // TopH - f3 is zero in CalHoderDim.
            float d0 = 0.125f, d6 = 0.2756f, d8 = 0.4375f, TopH = 0.75f, TopH1 = TopH;

            float d, d1, d5;
            switch (taper)
            {
                case "CAT30":
                    d = 1.25f;
                    d1 = 1.812f;
                    d5 = 2.176f;
                    break;
                case "CAT50":
                    d = 2.75f;
                    d1 = 3.875f;
                    d5 = 4.238f;
                    break;
                // Also covers CAT40, which CATBTDimension routes here without a matching case.
                default:
                    d = 1.75f;
                    d1 = 2.5f;
                    d5 = 2.863f;
                    break;
            }
            // Converts only when the unit is "mm"; for any other UnitType the values stay in
            // inches.
            if (myStaticVar.UnitType == "mm")
            {
                InchTOmm(ref d6);
                InchTOmm(ref d);
                InchTOmm(ref d1);
                InchTOmm(ref d5);
                InchTOmm(ref d8);
                InchTOmm(ref TopH);
                InchTOmm(ref d0);
                InchTOmm(ref TopH1);
            }
            // Arguments map by position onto CalHoderDim's parameters: d6 becomes its d, d its d1,
            // d1 its d5, d5 its d6, d8 its f1, TopH its f3, d0 its a and TopH1 its TopH.
            CalHoderDim(d6, d, d1, d5, d8, TopH, d0, TopH1);
        }

        /// <param name="value"></param>
        public static void InchTOmm(ref float value)
        {
            // Example: 0.125 inch becomes 3.175 mm.
            value = value * 25.4F;
        }

        /// <param name="value"></param>
        public static void mmToInch(ref float value)
        {
            // Example: 25.4 mm becomes 1 inch.
            value = value / 25.4F;
        }

        //For BT Standard Holder's Dimension
        private void BTHolderDim()
        {
            // These dimensions are in millimetres, the reverse of the CAT case, so conversion runs
            // only when the unit is "inch".
            HdPt.Clear();
            float d, d1, d5, d6, f1, f3, a, TopH;
            switch (taper)
            {
                case "BT30":
                    a = 2;
                    d = 8.0f;
                    d1 = 31.75f;
                    d5 = 56.144f;
                    d6 = 46.0f;
                    f1 = 13.6f;
                    f3 = 20.0f;
                    break;
                case "BT50":
                    a = 3;
                    d = 15.0f;
                    d1 = 69.85f;
                    d5 = 119.02f;
                    d6 = 100.0f;
                    f1 = 23.2f;
                    f3 = 35.0f;
                    break;
                default:
                    a = 2;
                    d = 10.0f;
                    d1 = 44.45f;
                    d5 = 75.679f;
                    d6 = 63.0f;
                    f1 = 16.6f;
                    f3 = 25.0f;
                    break;
            }
            // Computed before conversion, and then converted itself, so TopH stays equal to a + f3
            // in either unit.
            TopH = a + f3;
            if (myStaticVar.UnitType == "inch")
            {
                mmToInch(ref d);
                mmToInch(ref d1);
                mmToInch(ref d5);
                mmToInch(ref d6);
                mmToInch(ref f1);
                mmToInch(ref f3);
                mmToInch(ref a);
                mmToInch(ref TopH);
            }
            // The fifth and sixth values are swapped relative to CalHoderDim's parameter names:
            // this d6 fills its d5 and this d5 fills its d6. f3 + a is passed as its f3, which
            // equals TopH, so TopH - f3 is zero there too.
            CalHoderDim(d, d1, d6, d5, f1, f3 + a, a, TopH);
        }

        /// <summary>
        /// Appends ten points tracing the holder's left half-profile, starting at the origin on the
        /// axis. Each point is placed relative to points already in HdPt, so the Add order matters.
        /// HdPt must be empty on entry, because the code reads back indices 2 to 8.
        /// </summary>
        private void CalHoderDim(float d, float d1, float d5, float d6, float f1, float f3, float a, float TopH)
        {
            // alpha1 sets the slope of the edge from point 1 to point 2; alpha, 30 degrees, sets
            // the slope of the flanks between points 4 to 7.
            double alpha1 = Radian(8.2972), alpha = Radian(30) ;
            PointF P = new PointF();
            P.X = 0; P.Y = 0;
            HdPt.Add(P);
            // With both callers TopH equals f3, so this is simply -d1/2.
            P.X = -d1 / 2 + (TopH - f3) * (float)Math.Tan(alpha1);
            P.Y = 0;
            HdPt.Add(P);
            // Moving up by a shifts X outward by a·tan(alpha1), following the sloped edge; the
            // point sits at height a.
            P.X = -d1 / 2 - a * (float)Math.Tan(alpha1);
            P.Y = TopH - f3 + a;
            HdPt.Add(P);
            // Point 3 steps out to diameter d5 at the same height as point 2.
            P.X = -d5 / 2 + 0;
            P.Y = ((PointF)HdPt[2]).Y;
            HdPt.Add(P);
            P.X = ((PointF)HdPt[3]).X;
            // Point 4 rises from point 2 by f1 - a, less the 30 degree offset terms, on the d5
            // line.
            P.Y = ((PointF)HdPt[2]).Y + f1 - a - d / 2 / (float)Math.Cos(alpha) + (d6 / 2 - d / 2 - d5 / 2) * (float)Math.Tan(alpha);
            HdPt.Add(P);
            // The horizontal run from point 4 is d/2 + (d6/2 - d/2 - d5/2), which reduces to (d6 -
            // d5)/2; the rise is that run times tan 30 degrees.
            P.X = ((PointF)HdPt[4]). X + d / 2 + (d6 / 2 - d / 2 - d5 / 2);
            P.Y = ((PointF)HdPt[4]). Y + (d / 2 + (d6 / 2 - d / 2 - d5 / 2)) * (float)Math.Tan(alpha);
            HdPt.Add(P);
            P.X = ((PointF)HdPt[5]).X;
            // Reflects point 5 about the line y = HdPt[2].Y + f1 - a, giving the mirrored flank
            // point.
            P.Y = ((PointF)HdPt[5]).Y + 2 * (f1 - a - (((PointF)HdPt[5]).Y - ((PointF)HdPt[2]).Y));
            HdPt.Add(P);
            P.X = ((PointF)HdPt[3]).X;
            // Reflects point 4 about the same line, so points 4 to 7 are symmetric about it.
            P.Y = ((PointF)HdPt[4]).Y + 2 * (f1 - a - (((PointF)HdPt[4]).Y - ((PointF)HdPt[2]).Y));
            HdPt.Add(P);
            P.X = ((PointF)HdPt[3]).X;
            // Points 8 and 9 close the profile at height HdPt[2].Y + f3 - a, back to the axis at X
            // = 0.
            P.Y = ((PointF)HdPt[2]).Y + (f3 - a);
            HdPt.Add(P);
            P.X = 0;
            P.Y = ((PointF)HdPt[8]).Y ;
            HdPt.Add(P);
        }

        private void HskHolderDim()
        {
            HdPt.Clear();
            float d, d10, f1, f3, gLen;
            // The 100 size is chosen only for the listed names; every other HSK name falls to the
            // 63 values in millimetres.
            switch (taper)
            {
                    case"HSKA100":
                    case"HSKC100":
                    case"HSKE100":
                    case"HSKB100":
                    case"HSKD100":
                    case"HSKF100":
                        d = 100; d10=92;f1=29;f3=20;gLen=6.6f;
                        break;
                default:
                        d = 63; d10 = 55; f1 = 26; f3 = 18; gLen = 6.6f;
                        break;
            }
            // As in the BT case, the native millimetre values are converted only for "inch".
            if (myStaticVar.UnitType == "inch")
            {
                mmToInch(ref d);
                mmToInch(ref d10);
                mmToInch(ref f1);
                mmToInch(ref f3);
                mmToInch(ref gLen);
            }
            CalHskDimFn(d, d10, f1, f3, gLen);
        }

        /// <summary>
        /// Appends eight points: up the outer diameter d, in to d10 with 30 degree chamfers, out
        /// again symmetric about y = f3, up to f1 and back to the axis. Example for the 63 size in
        /// mm: points 2 to 5 sit at Y 14.7, about 17.009, about 18.991 and 21.3.
        /// </summary>
        private void CalHskDimFn(float d, float d10, float f1, float f3,float gLen)
        {
            double alpha = Radian(30);
            PointF P = new PointF();
            P.X = 0; P.Y = 0;
            HdPt.Add(P);
            P.X = -d / 2;
            P.Y = 0;
            HdPt.Add(P);
            P.X = -d / 2;
            // The gap of width gLen is centred on f3, so it spans f3 ± gLen/2.
            P.Y = f3 - gLen/ 2 ;
            HdPt.Add(P);
            P.X = -d10 / 2 ;
            // Moving in by (d - d10)/2 raises the point by that run times tan 30 degrees; point 4
            // mirrors this below f3 + gLen/2.
            P.Y = f3 - gLen / 2+(d-d10)/2 * (float)Math.Tan(alpha);
            HdPt.Add(P);
            P.X = -d10 / 2;
            P.Y = f3 + gLen / 2 - (d - d10) / 2 * (float)Math.Tan(alpha);
            HdPt.Add(P);
            P.X = -d / 2;
            P.Y = f3 + gLen / 2;
            HdPt.Add(P);
            P.X = -d / 2;
            P.Y = f1;
            HdPt.Add(P);
            P.X = 0;
            P.Y = f1 ;
            HdPt.Add(P);
        }
        #endregion
        /// <param name="point"></param>
        private void RestoreLinePoints(PointF point, float topY)
        {
            // Two records share one coordinate and differ only in LinePt; only pointLeft can be
            // inserted, while pointRight is used only in the presence test.
            ProfilePoint pointLeft = new ProfilePoint();
            pointLeft.LinePt = true;
            pointLeft.pt = point;
            pointLeft.Setected = false;

            ProfilePoint pointRight = new ProfilePoint();
            pointRight.LinePt = false;
            pointRight.pt = point;
            pointRight.Setected = false;

            // Both branches apply the same rule: only points strictly above topY are merged.
            if (topY < 0)
            {
                if (point.Y > topY)
                {
                    RestoreLinePointsFn(pointLeft, pointRight);
                }
            }
            else
            {
                if (point.Y > topY)
                {
                    RestoreLinePointsFn(pointLeft, pointRight);
                }
            }
        }
        /// <summary>
        /// Does nothing if either variant is already listed. Otherwise it scans from the front
        /// while entries have Y no greater than the new point. Any entry with the same coordinate
        /// is replaced in place by pfp1. The stop index is where pfp1 is inserted, keeping
        /// ascending Y order. Example: Ys [1,3,5] and a new Y of 4 stop at index 2, giving
        /// [1,3,4,5].
        /// </summary>
        private void RestoreLinePointsFn(ProfilePoint pfp1, ProfilePoint pfp2)
        {
            if (!(AllMsdPointList.Contains(pfp2) || AllMsdPointList.Contains(pfp1)))
            {
                int num = AllMsdPointList.Count;
                int num2;
                for (num2 = 0; num2 <= num - 1 && AllMsdPointList[num2].pt.Y <= pfp1.pt.Y; num2++)
                {
                    if (AllMsdPointList[num2].pt == pfp1.pt)
                    {
                        AllMsdPointList.RemoveAt(num2);
                        AllMsdPointList.Insert(num2, pfp1);
                    }
                }
                // If the scan stopped before the end it inserts at that index; if it ran off the
                // end, every Y was no greater, so the point is appended.
                if (num2 <= num - 1)
                {
                    if (!AllMsdPointList.Contains(pfp1))
                    {
                        AllMsdPointList.Insert(num2, pfp1);
                    }
                }
                else
                    if (!AllMsdPointList.Contains(pfp1))
                    {
                        AllMsdPointList.Add(pfp1);
                    }
            }
        }

        /// <summary>
        /// Merges a spline fit point with LinePt false. It must lie above topY and off the axis,
        /// with X not zero.
        /// </summary>
        private void RestoreSplinePoints(PointF point, float topY)
        {
            ProfilePoint pointLeft = new ProfilePoint();
            pointLeft.LinePt = true;
            pointLeft.pt = point;
            pointLeft.Setected = false;

            ProfilePoint pointRight = new ProfilePoint();
            pointRight.LinePt = false;
            pointRight.pt = point;
            pointRight.Setected = false;

            // Non-short-circuit & still evaluates every condition, so Contains runs even when the
            // Y test fails.
            if (point.Y > topY & point.X != 0 & !AllMsdPointList.Contains(pointRight))
            {
                int num;
                int i;
                // When the line variant of this coordinate is listed, the first entry with the
                // same coordinate is swapped for the spline variant and the method returns, so a
                // spline point overrides a line point at the same place.
                if (AllMsdPointList.Contains(pointLeft))
                {
                    num = AllMsdPointList.Count;
                    for (i = 0; i <= num - 1; i++)
                    {
                        if (AllMsdPointList[i].pt == pointLeft.pt)
                        {
                            AllMsdPointList.RemoveAt(i);
                            AllMsdPointList.Insert(i, pointRight);
                            return;
                        }
                    }
                    return;
                }

                // Otherwise it uses the same ordered insertion as RestoreLinePointsFn, but with
                // the spline variant.
                int num2 = AllMsdPointList.Count;
                for (i = 0; i <= num2 - 1 && AllMsdPointList[i].pt.Y <= pointRight.pt.Y; i++)
                {
                    if (AllMsdPointList[i].pt == pointRight.pt)
                    {
                        AllMsdPointList.RemoveAt(i);
                        AllMsdPointList.Insert(i, pointRight);
                    }
                }

                if (i <= num2 - 1)
                {
                    if (!AllMsdPointList.Contains(pointRight))
                    {
                        AllMsdPointList.Insert(i, pointRight);
                    }
                }
                else if (!AllMsdPointList.Contains(pointRight))
                {
                    AllMsdPointList.Add(pointRight);
                }

            }
        }


        /// <summary>
        /// Adds points to AllMsdPointList for LINE endpoints and SPLINE fit points only; circles,
        /// arcs and ellipses add nothing. Entities are visited in file order, but the list stays
        /// sorted by Y because of the ordered insertion.
        /// </summary>
        public void RestoreHdPointData(float topY)
        {
            foreach (EntityObject o in objectIdentifier)
            {
                switch (o.name)
                {
                    case EntityName.LINE:
                        DXFLine line;
                        line = (DXFLine)drawingList[o.index];
                        RestoreLinePoints(line.startPoint, topY);
                        RestoreLinePoints(line.endPoint, topY);
                        break;

                    case EntityName.SPLINE:
                        DXFSpline spl;
                        spl = (DXFSpline)drawingList[o.index];
                        for (int i = 0; i < spl.FitPoint.Count; i++)
                        {
                            RestoreSplinePoints((PointF)spl.FitPoint[i], topY);
                        }
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Links a parsed entity's kind to its position in drawingList, so callers can cast it back
    /// without type checks.
    /// </summary>
    public class EntityObject
    {
        public DXFParser.EntityName name;
        public int index;

        public EntityObject(DXFParser.EntityName name, int index)
        {
            this.name = name;
            this.index = index;
        }
    }

    /// <summary>
    /// Base of all drawable entities; the parser reference supplies GetPoint and scale when
    /// drawing.
    /// </summary>
    public class DXFEntity
    {
        public DXFParser parser = new DXFParser();

        public DXFEntity(DXFParser _parser)
        {
            parser = _parser;
        }
        public DXFParser.EntityName name;
        public virtual void Draw(Graphics G, Color color)
        {
        }
    }



    public class DXFLine : DXFEntity
    {
        public PointF startPoint;
        public PointF endPoint;


        public DXFLine(DXFParser parser, PointF start, PointF end)
            : base(parser)
        {
            startPoint = start;
            endPoint = end;
            name = DXFParser.EntityName.LINE;
        }

        /// <summary>
        /// Both ends go through GetPoint, so the line follows the parser's current Base and scale.
        /// </summary>
        public override void Draw(Graphics G, Color color)
        {
            Point p1 = parser.GetPoint(startPoint);
            Point p2 = parser.GetPoint(endPoint);
            G.DrawLine(new Pen(color, 1f), p1.X, p1.Y, p2.X, p2.Y);
        }
    }

    /// <summary>
    /// A and B hold the semi-axes and AStart/AEnd the angular range. A full circle uses 0 to 360
    /// degrees.
    /// </summary>
    public class DXFCircle : DXFEntity
    {
        protected float A, B, AStart, AEnd;
        protected float radius;
        public PointF center;
        public DXFCircle(DXFParser parser)
            : base(parser)
        {
        }

        public DXFCircle(DXFParser parser, PointF center, float radius)
            : base(parser)
        {
            this.center = center;
            this.radius = radius;
            A = radius;
            B = radius;
            AStart = 0;
            AEnd = 360;
            name = DXFParser.EntityName.CIRCLE;
        }
        /// <summary>
        /// DrawEllipse takes a bounding square, so the corner is the centre pixel minus the scaled
        /// radius on each axis.
        /// </summary>
        public override void Draw(Graphics G, Color color)
        {
            Point Ct = parser.GetPoint(center);
            float R = radius;
            R = R * parser.scale;
            // The radius is truncated to whole pixels for the corner, while the width and height
            // keep the exact 2R.
            Ct.X = Ct.X - (int)R;
            Ct.Y = Ct.Y - (int)R;
            G.DrawEllipse(new Pen(color, 1f), (Single)Ct.X, (Single)Ct.Y, R * 2, R * 2);
        }
    }

    /// <summary>
    /// Reuses the circle's centre and radius and adds the start and end angles that ArcFn
    /// normalised.
    /// </summary>
    public class DXFArc : DXFCircle
    {
        public DXFArc(DXFParser parser)
            : base(parser)
        {
        }

        public DXFArc(DXFParser parser, PointF center, float r, float startAngle, float endAngle)
            : base(parser)
        {
            this.center = center;
            radius = r;
            A = radius;
            B = radius;
            AStart = startAngle;
            AEnd = endAngle;
            name = DXFParser.EntityName.ARC;
        }
        /// <summary>
        /// Draws the arc inside the same bounding square as a full circle, converting the DXF
        /// angles to GDI+ form.
        /// </summary>
        public override void Draw(Graphics G, Color color)
        {
            float R = radius;
            Point Ct = parser.GetPoint(center);
            R = R * parser.scale;
            Ct.X = Ct.X - (int)R;
            Ct.Y = Ct.Y - (int)R;
            // Angles are negated because the Y flip in GetPoint reverses the turning direction on
            // screen.
            Single mStAngle = -AStart;
            Single mFinAngle = -AEnd;
            // For arcs built by ArcFn, AEnd is always above AStart, so this branch is not taken
            // for them.
            if (AEnd <= AStart)
                mStAngle = Conversion_Angle(mStAngle);
            // The sweep becomes AStart - AEnd, which is negative. Example: angles -10 to 10 give a
            // start of 10 and a sweep of -20 in GDI+ terms.
            mFinAngle -= mStAngle;
            G.DrawArc(new Pen(color, 1f), Ct.X, Ct.Y, R * 2, R * 2, mStAngle, mFinAngle);
        }
        /// <summary>
        /// Adds whole turns until the value is not negative. Example: -370 becomes -10, then 350.
        /// </summary>
        public float Conversion_Angle(float Val)
        {
            while (Val < 0)
                Val += 360;
            return (Val);
        }
    }

    /// <summary>
    /// Stores the major-axis vector and ratio; the inherited radius holds the major semi-axis
    /// length.
    /// </summary>
    public class DXFEllipse : DXFArc
    {
        public PointF EndPoint;
        public float ratio;

        public DXFEllipse(DXFParser parser)
            : base(parser)
        {
        }

        public DXFEllipse(DXFParser parser, PointF center,
           PointF endPt, float ratio, float Astart, float Aend)
            : base(parser)
        {
            this.center = center;
            EndPoint = endPt;
            this.ratio = ratio;
            AStart = Astart;
            AEnd = Aend;
            name = DXFParser.EntityName.ELLIPSE;
            // The radius is the length of the axis vector. Example: EndPoint (3,4) gives 5.
            radius = (Single)Math.Sqrt((EndPoint.X) * (EndPoint.X) + (EndPoint.Y) * (EndPoint.Y));
            A = radius;
            // B is the minor semi-axis: with ratio 0.5 and A of 5, B is 2.5.
            B = A * ratio;
        }
        /// <summary>
        /// Draws the ellipse axis-aligned inside a bounding box, then applies the same angle
        /// handling as DXFArc.
        /// </summary>
        public override void Draw(Graphics G, Color color)
        {
            Single Ra, Single_R;
            // A vertical major axis, where X is zero, makes the horizontal half-width the minor
            // semi-axis. Example: EndPoint (0,5) with ratio 0.5 gives a width half of 2.5 and a
            // height half of 5. Any non-zero X is drawn with the major axis horizontal.
            if (EndPoint.X == 0)
            {
                Ra = (float)Math.Abs(radius * ratio);
                Single_R = radius;
            }
            else
            {
                Ra = radius;
                Single_R = (float)Math.Abs(radius * ratio);
            }
            Point Ct = parser.GetPoint(center);
            Ra = Ra * parser.scale;
            Single_R = Single_R * parser.scale;
            // The corner is offset separately by the horizontal and vertical half-sizes, since
            // they differ here.
            Ct.X = Ct.X - (int)Ra;
            Ct.Y = Ct.Y - (int)Single_R;
            Single mStAngle = -AStart;
            Single mFinAngle = -AEnd;
            if (AEnd <= AStart)
                mStAngle = Conversion_Angle(mStAngle);
            mFinAngle -= mStAngle;
            G.DrawArc(new Pen(color, 1f), Ct.X, Ct.Y, Ra * 2, Single_R * 2, mStAngle, mFinAngle);
        }
    }

    /// <summary>
    /// A curve through fit points, drawn as a natural cubic spline.
    /// </summary>
    public class DXFSpline : DXFEntity
    {
        /// <summary>
        /// Fit points in file order, boxed as PointF; RestoreHdPointData also reads them.
        /// </summary>
        public ArrayList FitPoint;

        public DXFSpline(DXFParser parser, ArrayList FitPoint)
            : base(parser)
        {
            this.FitPoint = FitPoint;
            name = DXFParser.EntityName.SPLINE;
        }
        public override void Draw(Graphics G, Color color)
        {
            CubicSplineGraph(parser, G, FitPoint, color);
        }
        /// <summary>
        /// Solves a tridiagonal system on indices 1 to n in place: forward elimination overwrites
        /// sub and diag, then back substitution leaves the solution in b. Index 0 is never touched.
        /// </summary>
        private static void solveTridiag(float[] sub, float[] diag, float[] sup, ref float[] b, int n)
        {
            int i;
            for (i = 2; i <= n; i++)
            {
                sub[i] /= diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            // Back substitution starts from the last row, which after elimination has a single
            // unknown.
            b[n] /= diag[n];
            for (i = n - 1; i >= 1; i--)
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
        }

        /// <summary>
        /// Interpolates the fit points with a natural cubic spline in swapped coordinates and draws
        /// it as short line segments through GetPoint.
        /// </summary>
        public static void CubicSplineGraph(DXFParser parser, Graphics g, ArrayList InputPointList, Color color)
        {
            ArrayList ptfList = new ArrayList();
            // The spline is computed with the original Y as the free variable, so those values
            // must increase between neighbours; h below divides by their differences.
            for (int i = 0; i < InputPointList.Count; i++)
            {
                PointF ptf = new PointF();
                ptf.X= ((PointF)InputPointList[i]).Y;//exchang X,Y
                ptf.Y= ((PointF)InputPointList[i]).X;
                ptfList.Add(ptf);
            }

            // Each interval between fit points is drawn as 20 straight segments.
            int n = 20;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Pen mPen = new Pen(color);
            int np = ptfList.Count;
            float[] x = new float[np];
            float[] y = new float[np];
            float fx = 0;
            float fy = 0;
            float Xp, Yp;
            if (np > 0)
                for (int i = 0; i < ptfList.Count; i++)
                {
                    PointF ptf = (PointF)ptfList[i];
                    x[i] = ptf.X;
                    y[i] = ptf.Y;
                }
            float[] sub;
            float[] diag;
            float[] sup;
            if (np > 1)
            {
                // h[i] is the width of interval i; b later holds the second derivatives, and b[0]
                // and b[np-1] stay zero, which are the natural end conditions.
                float[] h = new float[np];
                float[] b = new float[np];
                int nm1 = np - 1;
                for (int i = 1; i <= nm1; i++)
                {
                    h[i] = x[i] - x[i - 1];
                }
                // With only two points, no system is solved, b stays zero and the curve is the
                // straight segment between them.
                if (np > 2)
                {
                    sub = new float[np - 1];
                    diag = new float[np - 1];
                    sup = new float[np - 1];
                    for (int i = 1; i <= np - 2; i++)
                    {
                        // Builds the standard cubic spline system for the interior points: each
                        // row balances the neighbouring interval widths against the change in
                        // slope at point i.
                        diag[i] = (h[i] + h[i + 1]) / 3;
                        sup[i] = h[i + 1] / 6;
                        sub[i] = h[i] / 6;
                        b[i] = (y[i + 1] - y[i]) / h[i + 1] - (y[i] - y[i - 1]) / h[i];
                    }
                    // The interior unknowns occupy indices 1 to np-2, matching the arrays of
                    // length np-1.
                    solveTridiag(sub, diag, sup, ref b, np - 2);
                }
                // fx and fy hold the previous sample; each new sample is joined to it, forming a
                // polyline.
                fx = x[0];
                fy = y[0];
                PointF P1 = new PointF();
                P1.X = fy;
                P1.Y = fx;
                PointF P2 = new PointF();
                P2.X = fy;
                P2.Y = fx;
                // P1 and P2 are equal here, so this segment begins the polyline at the first fit
                // point with zero length.
                g.DrawLine(mPen, parser.GetPoint(P1), parser.GetPoint(P2));
                for (int i = 1; i <= nm1; i++)
                {
                    for (int j = 1; j <= n; j++)
                    {
                        // hj runs from h[i]/20 to h[i] across the interval; hj1 is the remaining
                        // distance to its right end.
                        float hj = h[i] * j / n;
                        float hj1 = h[i] - hj;
                        // Evaluates the cubic on interval i from its end values y and second
                        // derivatives b; at j = n, hj1 is zero and the result equals y[i], so
                        // consecutive intervals join exactly.
                        Yp = ((-b[i - 1] / 6 * (hj1 + h[i]) * hj + y[i - 1]) * hj1 + (-b[i] / 6 * (hj + h[i]) * hj1 + y[i]) * hj) / h[i];
                        Xp = x[i - 1] + hj;
                        P1.X = fy;
                        P1.Y = fx;
                        P2.X = Yp;
                        // X and Y are swapped back here, so the curve is drawn in the file's
                        // original orientation.
                        P2.Y = Xp;
                        g.DrawLine(mPen, parser.GetPoint(P1), parser.GetPoint(P2));
                        fx = Xp;
                        fy = Yp;
                    }
                }
            }
        }

    }
}
