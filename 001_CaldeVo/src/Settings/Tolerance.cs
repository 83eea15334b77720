/*
 * A touch-pad Windows Forms screen that edits one of two tolerance values, the ToolTolerance or
 * CrashTolerance row of the Tolerance table, chosen from the CallClassType string set before the
 * form loads. On load the value is read through SQLFunctions, formatted into ToleranceText and
 * kept as a baseline. While the text matches that baseline, NSavepic is shown. Each edit
 * re-compares the text with the baseline. A click in the save rectangle writes the matching row
 * back and logs an event only while NSavepic is hidden. Clicks and mouse moves are hit-tested
 * against the inherited RectArray and PadRect, and unmatched points go to the base pad handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    /// <summary>
    /// 設定　>　TL　Tolerance 或　> Crash Tolerance
    /// </summary>
    public class Tolerance : PadBaseForm
    {
        #region "Page Index"
        /// <summary>
        /// Values for EditPage; any value other than CrashTolPage is handled as the tool tolerance
        /// page through the default branches.
        /// </summary>
        const int TlTolPage = 0;
        const int CrashTolPage = 1;
        #endregion

        #region "Call form"
        /// <summary>
        /// Must be set before Load; an empty or unmatched string selects the tool tolerance page,
        /// and the value is also handed to ReturnFn by the return button.
        /// </summary>
        public string CallClassType = "";
        #endregion

        private int EditPage;
        /// <summary>
        /// Text captured after load formatting; UpdateSavePic compares the live text against it as
        /// plain strings.
        /// </summary>
        private string OldTolValue;

        private System.ComponentModel.IContainer components = null;
        private PictureBox NSavepic;
        private TextBoxEx ToleranceText;

        public Tolerance()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting double-buffers the form together with its child controls, so
                // the full-screen background image and the text box redraw as one frame.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Called from Load's finally block, so the background is set even when the database read
        /// throws.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {                
                switch (EditPage)
                {
                    case CrashTolPage:
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\CRASHTOL.jpg");
                        break;
                    case TlTolPage:
                    default:
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\TTOL.jpg");
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Tolerance_Load(object sender, EventArgs e)
        {
            try
            {
                // Matching is by the type's Name string, so renaming any of these three classes
                // silently switches that caller to the tool tolerance page.
                if (CallClassType == typeof(SystemControl).Name || CallClassType == typeof(ToolStatus.TlData).Name || CallClassType == typeof(ToolStatus.TlDataAlias).Name)
                {
                    EditPage = CrashTolPage;
                }
                else
                {
                    EditPage = TlTolPage;
                }

                string cmdTxt;

                switch (EditPage)
                {
                    case CrashTolPage:
                        cmdTxt = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "CrashTolerance");
                        myFunctionModel.SetDecimalFormat(ToleranceText, myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB)));
                        break;
                    case TlTolPage:
                    default:
                        cmdTxt = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "ToolTolerance");
                        myFunctionModel.SetDecimalFormat(ToleranceText, myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB)));
                        break;
                }

                // A text of exactly "0" is passed through SetDecimalFormat again with a decimal
                // zero before it becomes the baseline.
                if (ToleranceText.Text.Equals("0"))
                {
                    decimal DefaultValue = 0;
                    myFunctionModel.SetDecimalFormat(ToleranceText, DefaultValue);
                }

                // The baseline is taken after all formatting, so the formatted text counts as
                // unchanged rather than as a user edit.
                OldTolValue = ToleranceText.Text;
                myTxtBox = ToleranceText;
                myFunctionModel.SetCursorToEnd(ToleranceText);
                myFunctionModel.GetNSavePic(NSavepic);
                // Setting Text above already raised TextChanged while OldTolValue was still unset,
                // which hid NSavepic; this call restores it against the real baseline.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        #region "Tool tolerance"
        /// <summary>
        /// Returns true or throws and never returns false; success needs exactly one updated row
        /// and a saved event log entry, e.g. text "0.05" logs "Update Tool Tolerance value [0.05]".
        /// </summary>
        private bool ToolToleranceSave()
        {
            string cmdTxt = SQLFunctions.CmdUpdateOneVal("Tolerance", "Value", ToleranceText.Text, "Name", "ToolTolerance");
            int paraCnt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);

            if (paraCnt == 1)
            {
                System.Text.StringBuilder oEventMsg = new System.Text.StringBuilder();
                oEventMsg.Append("Update Tool Tolerance value [");
                oEventMsg.Append(ToleranceText.Text);
                oEventMsg.Append("]");

                if (myFunctionModel.SaveEventLog(oEventMsg.ToString(), ""))
                {
                    return true;
                }
                else
                {
                    throw new Exception("Failed to save event log!");
                }
            }
            else
            {
                throw new Exception("Failed to save data!");
            }
        }

        /// <summary>
        /// Same flow as ToolToleranceSave but keyed on the CrashTolerance row; either exception is
        /// shown in MsgLab by Tolerance_Click and the form stays open.
        /// </summary>
        private bool CrashToleranceSave()
        {
            string cmdTxt = SQLFunctions.CmdUpdateOneVal("Tolerance", "Value", ToleranceText.Text, "Name", "CrashTolerance");
            int paraCnt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);

            if (paraCnt == 1)
            {
                System.Text.StringBuilder oEventMsg = new System.Text.StringBuilder();
                oEventMsg.Append("Update Crash Tolerance value [");
                oEventMsg.Append(ToleranceText.Text);
                oEventMsg.Append("]");

                if (myFunctionModel.SaveEventLog(oEventMsg.ToString(), ""))
                {
                    return true;
                }
                else
                {
                    throw new Exception("Failed to save event log!");
                }
            }
            else
            {
                throw new Exception("Failed to save data!");
            }
        }
        #endregion

        #region "Button event"

        /// <summary>
        /// Pad key 13 types a decimal point into the current input.
        /// </summary>
        protected override void No13BttnFn()
        {
            Input(".");
        }

        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        #endregion

        private void Tolerance_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY)) //save
                {
                    // A visible NSavepic means the text still equals the baseline, so clicking
                    // save on an unchanged value does nothing.
                    if (!NSavepic.Visible)
                    {
                        switch (EditPage)
                        {
                            case CrashTolPage:
                                if (CrashToleranceSave())
                                {
                                    // After a save ReturnFn is called with no argument, while the
                                    // return button passes CallClassType.
                                    ReturnFn();
                                }
                                break;
                            case TlTolPage:
                            default:
                                if (ToolToleranceSave())
                                {
                                    ReturnFn();
                                }
                                break;
                        }
                    }
                } 
                else if (RectArray[2].IsInside(cursorX, cursorY)) //Exit
                {
                    ExitFn();
                }
                else if(RectArray[3].IsInside(cursorX, cursorY)) //Return
                {
                    ReturnFn(CallClassType);
                }
                else//others
                {
                    // RectArray[1] is not tested here, so a click there also falls through to
                    // PadBaseClick.
                    PadBaseClick(cursorX,cursorY);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Tolerance_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // The hand cursor appears over the same three rectangles that Tolerance_Click acts
                // on; other points go to the pad's own hover handling.
                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    PadMouseMove(cursorX, cursorY);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ToleranceText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing MsgLab on every edit removes any earlier error text once the user
                // types.
                MsgLab.Text = string.Empty;
                // When the comma check fails, UpdateSavePic is skipped and NSavepic keeps its
                // previous state.
                if (!myFunctionModel.ChkCommaInputForDecimal(ToleranceText)) return;
                UpdateSavePic();                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void UpdateSavePic()
        {
            // The comparison is textual, so "0.50" against a baseline of "0.5" counts as a change
            // and enables saving.
            if (OldTolValue != ToleranceText.Text)
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }  
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY)) 
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Tolerance_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                // A double-click on empty background, outside the three action rectangles and
                // PadRect[16], minimizes the window.
                if (!IsActiveRect(cursorX, cursorY) && !PadRect[16].IsInside(cursorX, cursorY))
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves a control to the front, so MsgLab ends up frontmost, then
        /// NSavepic, then ToleranceText.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.ToleranceText = new TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabIndex = 47;
            this.NSavepic.TabStop = false;
            // 
            // ToleranceText
            // 
            this.ToleranceText.BorderStyle = BorderStyle.None;
            this.ToleranceText.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToleranceText.Location = new Point(313, 186);
            this.ToleranceText.Name = "ToleranceText";
            this.ToleranceText.Size = new Size(141, 37);
            this.ToleranceText.TabIndex = 48;
            this.ToleranceText.TextAlign = HorizontalAlignment.Center;
            this.ToleranceText.TextChanged += new EventHandler(this.ToleranceText_TextChanged);
            // 
            // Tolerance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToleranceText);
            this.Name = "Tolerance";
            this.Text = "Tolerance";
            this.Load += new EventHandler(this.Tolerance_Load);
            this.DoubleClick += new EventHandler(this.Tolerance_DoubleClick);
            this.Click += new EventHandler(this.Tolerance_Click);
            this.MouseMove += new MouseEventHandler(this.Tolerance_MouseMove);
            this.Controls.SetChildIndex(this.ToleranceText, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
