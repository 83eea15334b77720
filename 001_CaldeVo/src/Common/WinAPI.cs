using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// Scrolls a text box, rich text box, panel or grid as its scroll bar would, for the touch
    /// arrows. On Windows text boxes and panels get WM_VSCROLL/WM_HSCROLL; elsewhere (Mono, whose
    /// user32 stand-in ignores these messages) the same move is made through what the control
    /// itself offers. Grids always scroll by rows.
    /// </summary>
    public static class WinAPI
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        private const int WM_HSCROLL = 0x114, WM_VSCROLL = 0x115;
        private const int SB_LINEUP = 0, SB_LINEDOWN = 1, SB_PAGEUP = 2, SB_PAGEDOWN = 3, SB_THUMBPOSITION = 4;
        private const int SB_HORZ = 0, SB_VERT = 1;
        private static readonly bool native = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static void ScrollUp(Control c) { Scroll(c, SB_LINEUP); }
        public static void ScrollDown(Control c) { Scroll(c, SB_LINEDOWN); }
        public static void ScrollPageUp(Control c) { Scroll(c, SB_PAGEUP); }
        public static void ScrollPageDown(Control c) { Scroll(c, SB_PAGEDOWN); }

        /// <summary>
        /// Gives target the vertical scroll position of source.
        /// </summary>
        public static void VScroll(TextBoxBase source, TextBoxBase target) { Follow(source, target, SB_VERT, WM_VSCROLL); }

        /// <summary>
        /// Gives target the horizontal scroll position of source.
        /// </summary>
        public static void HScroll(TextBoxBase source, TextBoxBase target) { Follow(source, target, SB_HORZ, WM_HSCROLL); }

        private static void Scroll(Control c, int code)
        {
            DataGridView dgv = c as DataGridView;
            if (dgv != null)
            {
                ScrollGrid(dgv, code);
                return;
            }
            if (native)
                SendMessage(c.Handle, WM_VSCROLL, (IntPtr)code, IntPtr.Zero);
            else if (c is TextBoxBase)
                ScrollText((TextBoxBase)c, code);
            else if (c is ScrollableControl)
                ScrollPanel((ScrollableControl)c, code);
        }

        private static void ScrollGrid(DataGridView dgv, int code)
        {
            if (dgv.RowCount == 0 || dgv.FirstDisplayedScrollingRowIndex < 0)
                return;
            int step = code >= SB_PAGEUP ? Math.Max(1, dgv.DisplayedRowCount(false)) : 1;
            int row = dgv.FirstDisplayedScrollingRowIndex + (code == SB_LINEUP || code == SB_PAGEUP ? -step : step);
            dgv.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(row, dgv.RowCount - 1));
        }

        private static void ScrollPanel(ScrollableControl sc, int code)
        {
            int step = code >= SB_PAGEUP ? sc.ClientSize.Height : sc.VerticalScroll.SmallChange;
            Point p = sc.AutoScrollPosition; // negative offsets
            int y = -p.Y + (code == SB_LINEUP || code == SB_PAGEUP ? -step : step);
            sc.AutoScrollPosition = new Point(-p.X, Math.Max(0, y));
        }

        /// <summary>
        /// Moves the view a line or a page by putting the caret on the line that must come into
        /// view: above the top line going up, below the bottom line going down.
        /// </summary>
        private static void ScrollText(TextBoxBase tb, int code)
        {
            int top = LineAt(tb, 1);
            int bottom = LineAt(tb, tb.ClientSize.Height - 2);
            int step = code >= SB_PAGEUP ? Math.Max(1, bottom - top) : 1;
            int line = code == SB_LINEUP || code == SB_PAGEUP ? top - step : bottom + step;
            ShowLine(tb, line, 0);
        }

        private static int LineAt(TextBoxBase tb, int y)
        {
            return tb.GetLineFromCharIndex(tb.GetCharIndexFromPosition(new Point(1, y)));
        }

        /// <summary>
        /// Puts the caret on the column of the line (both clamped) and scrolls it into view.
        /// </summary>
        private static void ShowLine(TextBoxBase tb, int line, int column)
        {
            line = Math.Max(0, Math.Min(line, tb.GetLineFromCharIndex(tb.TextLength)));
            int start = tb.GetFirstCharIndexFromLine(line);
            tb.Select(Math.Min(start + column, tb.TextLength), 0);
            tb.ScrollToCaret();
        }

        private static void Follow(TextBoxBase source, TextBoxBase target, int bar, int msg)
        {
            if (native)
            {
                int pos = GetScrollPos(source.Handle, bar);
                SendMessage(target.Handle, msg, (IntPtr)(SB_THUMBPOSITION | (pos << 16)), IntPtr.Zero);
            }
            else
            {
                // Same first visible character, hence the same line and column, in both boxes:
                // from the end the caret line comes into view as the top line.
                int index = source.GetCharIndexFromPosition(new Point(1, 1));
                int line = source.GetLineFromCharIndex(index);
                ShowLine(target, int.MaxValue, 0);
                ShowLine(target, line, index - source.GetFirstCharIndexFromLine(line));
            }
        }
    }
}
