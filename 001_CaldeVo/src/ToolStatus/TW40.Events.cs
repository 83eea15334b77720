/*
 * Event handlers for a tool-panel form. Setting the first number label fills in 23 more labels and
 * the end-of-range label. Scanner lines from the serial port are handed to TWPanelFn on the UI
 * thread. Double-clicking either panel minimizes the form unless the click lands in one of that
 * panel's rectangles. The port is opened whenever the form is activated with the scanner on, and
 * closed when the form closes. Every handler catches its own exceptions and shows the message in
 * MsgLab.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class TW40 : MyBaseForm
    {
        #region Event
        private void TWlab1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TWPanelFn.SetLabVal(TlNoStartLab, TWlab1);

                // The 24 labels follow a repeating pattern of offsets 0, +10 and +19 in each block
                // of 20. For example, a start of 1 gives 1, 11, 20, 21, 31, 40 and so on, up to
                // 160 in TWlab24.
                int start = myConvertor.ToInt32(TWlab1.Text);
                int a = start + 10;
                // Each assignment here raises TWlab2..TWlab24's own TextChanged. For TWlab24, that
                // updates TlNoEndLab through the handler below.
                TWlab2.Text = a.ToString();

                a = start + 19;
                TWlab3.Text = a.ToString();

                a = start + 20;
                TWlab4.Text = a.ToString();

                a = start + 30;
                TWlab5.Text = a.ToString();

                a = start + 39;
                TWlab6.Text = a.ToString();

                a = start + 40;
                TWlab7.Text = a.ToString();

                a = start + 50;
                TWlab8.Text = a.ToString();

                a = start + 59;
                TWlab9.Text = a.ToString();

                a = start + 60;
                TWlab10.Text = a.ToString();

                a = start + 70;
                TWlab11.Text = a.ToString();

                a = start + 79;
                TWlab12.Text = a.ToString();

                a = start + 80;
                TWlab13.Text = a.ToString();

                a = start + 90;
                TWlab14.Text = a.ToString();

                a = start + 99;
                TWlab15.Text = a.ToString();

                a = start + 100;
                TWlab16.Text = a.ToString();

                a = start + 110;
                TWlab17.Text = a.ToString();

                a = start + 119;
                TWlab18.Text = a.ToString();

                a = start + 120;
                TWlab19.Text = a.ToString();

                a = start + 130;
                TWlab20.Text = a.ToString();

                a = start + 139;
                TWlab21.Text = a.ToString();

                a = start + 140;
                TWlab22.Text = a.ToString();

                a = start + 150;
                TWlab23.Text = a.ToString();

                a = start + 159;
                TWlab24.Text = a.ToString();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs whenever TWlab1_TextChanged rewrites TWlab24, so TlNoEndLab follows the start
        /// number without being set directly.
        /// </summary>
        private void TWlab24_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TWPanelFn.SetLabVal(TlNoEndLab, TWlab24);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // The DataReceived event runs on a port thread, not the UI thread, so this changes
                // the culture of that thread only. The check avoids creating new CultureInfo
                // objects on every line once the culture is already en-US.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                // ReadLine blocks until the port's newline arrives. Trim removes a trailing
                // carriage return or spaces before the text is used as scan data.
                string cReceived = serialPort1.ReadLine().Trim();
                // The scanned text is captured in a local so the UI-thread delegate uses this
                // line's value rather than reading the port again.
                RunOnUI(() => TWPanelFn.HandleScanData(cReceived, TlNoStartLab, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate));

            }
            catch (Exception ex)
            {
                // This runs off the UI thread, so the message is posted to the UI thread.
                RunOnUI(() => MsgLab.Text = ex.Message);
            }
        }

        private void TW40_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Called before the port is closed. An exception from it skips the Close call and
                // is shown in MsgLab.
                SetOricurrPage();
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void TWheadpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x; int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // Rectangles 0–3 and 9 are checked for the head panel, and 4–8 for the right panel
                // below. A double-click inside any of them returns without minimizing.
                if (RectArray[0].IsInside(x, y)) return;
                if (RectArray[1].IsInside(x, y)) return;
                if (RectArray[2].IsInside(x, y)) return;
                if (RectArray[3].IsInside(x, y)) return;
                if (RectArray[9].IsInside(x, y)) return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TWRightpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x; int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[4].IsInside(x, y)) return;
                if (RectArray[5].IsInside(x, y)) return;
                if (RectArray[6].IsInside(x, y)) return;
                if (RectArray[7].IsInside(x, y)) return;
                if (RectArray[8].IsInside(x, y)) return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SelTlNoLab_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = String.Empty;
                // The dialog is placed using the form's screen location.
                int tlno = InputTlNoFrm.Show(Location.X, Location.Y);
                var max = TotalPanel * TlCount;
                // Accepted numbers run from 1 to TotalPanel * TlCount. For example, with 4 panels
                // of 40 tools, 160 is accepted and 161 gets the range message. Zero or negative
                // results fall through with no message.
                if (tlno > 0 && tlno <= max)
                {
                    // Passes the shared tool data from the TWformObject singleton along with the
                    // form's start label and port, so the tool lookup uses the current range.
                    TWPanelFn.ToolDataEvent(false, TlNoStartLab, tlno, TWformObject.Instance.tool, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate);
                }
                else if (tlno > max)
                {
                    MsgLab.Text = "The tool number is out of range!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SelTlNoLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, sender as Label, "Select a tool by entering a tool number");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A sender that is not a Button gives null, and the resulting exception is shown in
        /// MsgLab.
        /// </summary>
        private void TN_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as Button;
                // The position is the button name after its first two characters, so a button
                // named "TN12" gives 12. A name of one character makes Substring throw.
                int pos = myConvertor.ToInt32(btn.Name.Substring(2, btn.Name.Length - 2));
                // Turns the on-panel position into a tool number relative to the value in
                // TlNoStartLab.
                int tno = TWPanelFn.CalculateToolNumber(pos, TlNoStartLab);
                TWPanelFn.ShowTips(btn, tno, TWtoolTip);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TW40_Activated(object sender, EventArgs e)
        {
            try
            {
                // Checked on every activation, so turning the scanner setting on elsewhere takes
                // effect the next time this form gets focus.
                if (TWformObject.Instance.Scanner.SetOn)
                {
                    myFunctionModel.OpenSerialPort(serialPort1);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        #region Auto-generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit Dispose call, not from a
            // finalizer, then lets the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
