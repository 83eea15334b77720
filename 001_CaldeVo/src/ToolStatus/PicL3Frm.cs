/*
 * Shows a second-level picture page whose background file comes from a fixed absolute folder and
 * whose sixteen grid rectangles each open a PicL4Frm for one numbered sub-item. Load first sets
 * the background, closing the form after showing the SPOSR2 table form if no picture is
 * registered, then fills and shows or hides the tool-wall number panel. Each click hides this
 * form, runs the child modally and then exits, closes with TlPicSelect set, or shows itself again
 * depending on the child's flags. The hit test shared by MouseMove and DoubleClick covers the same
 * rectangles as Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CaldeVo.Common;
using System.IO;

namespace CaldeVo.ToolStatus
{
    public class PicL3Frm : my16BttnForm
    {
        /// <summary>
        /// Read by PicL2Frm after ShowDialog returns. It is set to true only when a PicL4Frm child
        /// reports SelectAct.
        /// </summary>
        public bool TlPicSelect;
        private string Index;
        private string TWCBTNo;
        private int ToolNumber;
        private System.ComponentModel.IContainer components;

        public PicL3Frm(string TWCBTNo, int toolNo, string Index)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            this.TWCBTNo = TWCBTNo;
            this.ToolNumber = toolNo;
            // Index arrives already combined by the caller, for example "12_13", and grows by one
            // more "_" + ID level in InputEvent.
            this.Index = Index;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED 
                return cp;
            } 
        }

        /// <summary>
        /// Unlike PicL2Frm, an empty picture name first opens the SPOSR2 table form and then closes
        /// this page.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                string bkgImgFileStr = myFunctionModel.GetPic(Index);
                if (bkgImgFileStr == "")
                {
                    myFunctionModel.myTableFrm("SPOSR2", this);
                    Close();
                    return;
                }

                // An absolute path, so the file is found regardless of the working directory,
                // unlike the relative tool picture folder.
                string filename = @"C:\SAM\Service Pack\" + bkgImgFileStr;
                if (File.Exists(filename))
                    this.BackgroundImage = myGetImage.GetImage(filename);

                else
                {
                    MsgLab.Text = filename + " doesn't exist!";
                    Close();
                }
            }
            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
        }

        private void PicL3Frm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Runs first and outside any finally, so if it closes the form the remaining setup
                // still runs on the closing form.
                SetBkgImage();

                ToolWallNum.Text = this.TWCBTNo;
                try
                {
                    panel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWNr.jpg");
                }
                catch (Exception x)
                {
                    MsgLab.Text = x.Message;
                }

                // Same rule as the parent page: only the exact value "TlShow" hides the number
                // panel.
                if (myStaticVar.SelTlTypeAct == "TlShow")
                    this.panel1.Visible = false;
                else this.panel1.Visible = true;
            }

            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
        }

        /// <summary>
        /// The query key is Index + "_" + ID, for example Index "12_13" and ID "5" give "12_13_5".
        /// An empty Pic value ends the click with no form opened.
        /// </summary>
        private void InputEvent(string ID)
        {
            // As in PicL2Frm, ID "7" bypasses the ToolPic check, so that button always opens a
            // PicL4Frm.
            if (ID != "7")
            {
                string Name = myConvertor.ToString(SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("ToolPic", "Pic", "ID", Index + "_" + ID), 
                    myStaticVar.ConnStrSPDB));

                if (Name == "")
                    return;
            }

            // From is always 1 from this page, which lets PicL4Frm tell it apart from the parent
            // page's 0 and 3.
            PicL4Frm PicL4Frms = new PicL4Frm(TWCBTNo, ToolNumber, Index + "_" + ID, 1);
            Hide();

            //self close after above form closed
            PicL4Frms.ShowDialog(this);

            // Exit wins over SelectAct if both are set, and ExitFn runs on this form.
            if (PicL4Frms.Exit)
            {
                PicL4Frms.Dispose();
                this.ExitFn();
                return;
            }

            else if (PicL4Frms.SelectAct)
            {
                PicL4Frms.Dispose();
                this.TlPicSelect = true;
                this.Close();
                return;
            }

            else
            {
                // Shown before the child is disposed, the reverse of PicL2Frm; neither order reads
                // the child after Dispose.
                Show();
                PicL4Frms.Dispose();
            }
        }

        /// <summary>
        /// Slots 4 to 11 map to odd IDs 1 to 15 and slots 12 to 19 to even IDs 2 to 16. For example
        /// RectArray[13] gives "4", and RectArray[7] gives "7", which skips the lookup.
        /// </summary>
        private void PicL3Frm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int clickX, clickY;
                myFunctionModel.GetCursoXY(out clickX, out clickY, e, MsgLab);

                if (RectArray[1].IsInside(clickX, clickY))
                    myFunctionModel.Help(typeof(TlTypeSel).Name, this);

                else if (RectArray[2].IsInside(clickX, clickY))
                    this.ExitFn();

                else if (RectArray[3].IsInside(clickX, clickY))
                    this.ReturnFn();

                else if (RectArray[4].IsInside(clickX, clickY))
                    InputEvent("1");

                else if (RectArray[5].IsInside(clickX, clickY))
                    InputEvent("3");

                else if (RectArray[6].IsInside(clickX, clickY))
                    InputEvent("5");

                else if (RectArray[7].IsInside(clickX, clickY))
                    InputEvent("7");
                
                else if (RectArray[8].IsInside(clickX, clickY))
                    InputEvent("9");

                else if (RectArray[9].IsInside(clickX, clickY))
                    InputEvent("11");

                else if (RectArray[10].IsInside(clickX, clickY))
                    InputEvent("13");

                else if (RectArray[11].IsInside(clickX, clickY))
                    InputEvent("15");

                else if (RectArray[12].IsInside(clickX, clickY))
                    InputEvent("2");

                else if (RectArray[13].IsInside(clickX, clickY))
                    InputEvent("4");

                else if (RectArray[14].IsInside(clickX, clickY))
                    InputEvent("6");

                else if (RectArray[15].IsInside(clickX, clickY))
                    InputEvent("8");

                else if (RectArray[16].IsInside(clickX, clickY))
                    InputEvent("10");

                else if (RectArray[17].IsInside(clickX, clickY))
                    InputEvent("12");

                else if (RectArray[18].IsInside(clickX, clickY))
                    InputEvent("14");

                else if (RectArray[19].IsInside(clickX, clickY))
                    InputEvent("16");
            }
            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
        }

        /// <summary>
        /// Has no extra rectangle, unlike PicL2Frm; it lists exactly the slots 1 to 19 that Click
        /// handles.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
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
                RectArray[19].IsInside(cursorX, cursorY))
                return true;
            return false;
        }

        private void PicL3Frm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);

                else
                    myFunctionModel.SetArrowCursor(this);
            }

            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
        }

        /// <summary>
        /// Minimizes only when the double-click lands outside every active rectangle, so
        /// double-clicking a button does not shrink the window.
        /// </summary>
        private void PicL3Frm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int clickX, clickY;
                myFunctionModel.GetCursoXY(out clickX, out clickY, e, MsgLab);

                if (IsActiveRect(clickX, clickY))
                    return;
                
                else
                    WindowState = FormWindowState.Minimized;
            }
            catch (Exception x)
            {
                MsgLab.Text = x.Message;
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

        private DoubleBufferPanel panel1;
        private System.Windows.Forms.Label ToolWallNum;
        private void InitializeComponent()
        {
            this.panel1 = new DoubleBufferPanel();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.ToolWallNum);
            this.panel1.Location = new System.Drawing.Point(22, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 87);
            this.panel1.TabIndex = 25;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(26, 27);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(97, 31);
            this.ToolWallNum.TabIndex = 14;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PicL3Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "PicL3Frm";
            this.Text = "PicL3Frm";
            this.Load += new System.EventHandler(this.PicL3Frm_Load);
            this.DoubleClick += new System.EventHandler(this.PicL3Frm_DoubleClick);
            this.Click += new System.EventHandler(this.PicL3Frm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicL3Frm_MouseMove);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
