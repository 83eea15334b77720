/*
 * Draws a clock face whose hands and caption texts come from the control's properties. Every
 * setter calls Invalidate, so each change repaints. OnPaint draws the white face, then the ticks,
 * then the three hands, then three strings at their own positions. The hand angles come from
 * parsing the Hour, Min and Sec texts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AnalogClockControl
{
    /// <summary>
    /// A clock face for a job's machining time: hour, minute and second hands set from the
    /// Hour/Min/Sec texts, the time written under the centre, the program name and a caption
    /// at their own positions.
    /// </summary>
    public class AnalogClock : UserControl
    {
        /// <summary>
        /// Hour, Min and Sec are kept as text so they print exactly as given; they are parsed only
        /// to place the hands.
        /// </summary>
        private string hour = "00", min = "00", sec = "00", progNoName = "", machiningTimeName = "";
        private bool draw1MinuteTicks = true, draw5MinuteTicks = true;
        private Color hourHandColor = Color.Black, minuteHandColor = Color.Black,
                      secondHandColor = Color.Red, ticksColor = Color.Black;
        /// <summary>
        /// Top-left corners, in control pixels, of the time, program-name and caption strings; all
        /// start at 0,0.
        /// </summary>
        private int hourX, hourY, jobNameX, jobNameY, machTimeX, machTimeY;
        private float jobNameFontSize = 8F, machTimeFontSize = 6F, timeFontSize = 11F;

        public AnalogClock()
        {
            // ResizeRedraw is needed because the radius and centre depend on the control's size.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string Hour { get { return hour; } set { hour = value; Invalidate(); } }
        public string Min { get { return min; } set { min = value; Invalidate(); } }
        public string Sec { get { return sec; } set { sec = value; Invalidate(); } }
        public string ProgNoName { get { return progNoName; } set { progNoName = value; Invalidate(); } }
        public string MachiningTimeName { get { return machiningTimeName; } set { machiningTimeName = value; Invalidate(); } }
        public bool Draw1MinuteTicks { get { return draw1MinuteTicks; } set { draw1MinuteTicks = value; Invalidate(); } }
        public bool Draw5MinuteTicks { get { return draw5MinuteTicks; } set { draw5MinuteTicks = value; Invalidate(); } }
        public Color HourHandColor { get { return hourHandColor; } set { hourHandColor = value; Invalidate(); } }
        public Color MinuteHandColor { get { return minuteHandColor; } set { minuteHandColor = value; Invalidate(); } }
        public Color SecondHandColor { get { return secondHandColor; } set { secondHandColor = value; Invalidate(); } }
        public Color TicksColor { get { return ticksColor; } set { ticksColor = value; Invalidate(); } }
        public int HourX { get { return hourX; } set { hourX = value; Invalidate(); } }
        public int HourY { get { return hourY; } set { hourY = value; Invalidate(); } }
        public int JobNameX { get { return jobNameX; } set { jobNameX = value; Invalidate(); } }
        public int JobNameY { get { return jobNameY; } set { jobNameY = value; Invalidate(); } }
        public int MachTimeX { get { return machTimeX; } set { machTimeX = value; Invalidate(); } }
        public int MachTimeY { get { return machTimeY; } set { machTimeY = value; Invalidate(); } }
        public float JobNameFontSize { get { return jobNameFontSize; } set { jobNameFontSize = value; Invalidate(); } }
        public float MachTimeFontSize { get { return machTimeFontSize; } set { machTimeFontSize = value; Invalidate(); } }
        public float TimeFontSize { get { return timeFontSize; } set { timeFontSize = value; Invalidate(); } }

        /// <summary>
        /// Turns hand text into a number, with text that doesn't parse counting as zero. For
        /// example, "7" gives 7, while "" or "ab" gives 0, so that hand points at twelve instead of
        /// throwing.
        /// </summary>
        private static double ToNumber(string s)
        {
            double d;
            return double.TryParse(s, out d) ? d : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The radius is half the smaller side less 2 px, so the face fits inside the control.
            // For example, a 200x150 control gives r = 73 and a centre at (100, 75).
            float r = Math.Min(Width, Height) / 2f - 2, cx = Width / 2f, cy = Height / 2f;
            using (Brush face = new SolidBrush(Color.White))
                g.FillEllipse(face, cx - r, cy - r, 2 * r, 2 * r);
            using (Pen tick = new Pen(ticksColor))
                for (int i = 0; i < 60; i++)
                {
                    bool five = i % 5 == 0;
                    // A tick is skipped when its kind, five-minute or one-minute, is switched off.
                    if ((five && !draw5MinuteTicks) || (!five && !draw1MinuteTicks)) continue;
                    // Each tick is 6 degrees (pi/30) on from the last. A five-minute tick starts
                    // at 0.85r and a plain one at 0.92r, so five-minute ticks are longer.
                    double a = i * Math.PI / 30;
                    float inner = five ? r * 0.85f : r * 0.92f;
                    // The angle runs clockwise from twelve: x uses sin, and y subtracts cos
                    // because screen y grows downward.
                    g.DrawLine(tick, cx + (float)(inner * Math.Sin(a)), cy - (float)(inner * Math.Cos(a)),
                               cx + (float)(r * Math.Sin(a)), cy - (float)(r * Math.Cos(a)));
                }
            // Fractions carry over so the hands sweep. For example, 15:30:00 gives m = 30 and h =
            // 3 + 0.5 = 3.5, since the hour is taken mod 12. That puts the hour hand at 105
            // degrees.
            double s = ToNumber(sec), m = ToNumber(min) + s / 60, h = ToNumber(hour) % 12 + m / 60;
            // The hour hand turns pi/6 (30 degrees) per hour; the minute and second hands turn
            // pi/30 (6 degrees) per unit.
            DrawHand(g, hourHandColor, 3, r * 0.5f, h * Math.PI / 6, cx, cy);
            DrawHand(g, minuteHandColor, 2, r * 0.75f, m * Math.PI / 30, cx, cy);
            DrawHand(g, secondHandColor, 1, r * 0.9f, s * Math.PI / 30, cx, cy);
            using (Font f = new Font(Font.FontFamily, timeFontSize))
                g.DrawString(hour + ":" + min + ":" + sec, f, Brushes.Black, hourX, hourY);
            using (Font f = new Font(Font.FontFamily, jobNameFontSize))
                g.DrawString(progNoName, f, Brushes.Black, jobNameX, jobNameY);
            using (Font f = new Font(Font.FontFamily, machTimeFontSize))
                g.DrawString(machiningTimeName, f, Brushes.Black, machTimeX, machTimeY);
        }

        /// <summary>
        /// Draws one hand from the centre with the same clockwise-from-twelve geometry as the
        /// ticks; len sets how far it reaches.
        /// </summary>
        private static void DrawHand(Graphics g, Color color, float width, float len, double angle, float cx, float cy)
        {
            using (Pen p = new Pen(color, width))
                g.DrawLine(p, cx, cy, cx + (float)(len * Math.Sin(angle)), cy - (float)(len * Math.Cos(angle)));
        }
    }
}
