/*
 * Shows a full-screen picture page for one tool index and turns clicks on fixed screen rectangles
 * into navigation. Load sets up an extra image rectangle, fills the tool-wall number panel, then
 * loads the background picture named by the index and closes the form if there is none. Clicks
 * open a PicL4Frm or PicL3Frm as a modal dialog while this form is hidden, then act on the child's
 * flags: exit everything, close with TlPicSelect set, or show this form again. MouseMove and
 * DoubleClick share one hit test, so the hand cursor and the minimize gesture match the clickable
 * areas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public class PicL2Frm : my16BttnForm
    {
        /// <summary>
        /// Set to true just before Close when a child form reports a selection, so whoever opened
        /// this form can read it after the dialog returns.
        /// </summary>
        public bool TlPicSelect;
        private string Index;
        private string TWCBTNo;
        private int ToolNumber;

        /// <summary>
        /// Null until myInitial runs in Load, so the Click, MouseMove and DoubleClick handlers that
        /// read element 0 depend on Load having run first.
        /// </summary>
        MyRectangle[] myRectArray;
        /// <summary>
        /// Extra clickable area beyond the base form's RectArray, given in the same unscaled
        /// coordinates that Co_ordinateInitial adjusts.
        /// </summary>
        MyRectangle myTlImgRect = new MyRectangle(30, 347, 113, 114);

        private System.ComponentModel.IContainer components;

        public PicL2Frm(string TWCBTNo, int toolNo, string Index)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            this.TWCBTNo = TWCBTNo;
            this.ToolNumber = toolNo;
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
        /// Wraps the extra rectangle in an array and passes it by ref, so the helper can adjust or
        /// replace it before any hit test uses it.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { myTlImgRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBkgImage()
        {
            try
            {
                string bkgImgFileStr = myFunctionModel.GetPic(Index);
                // An empty name means no picture is registered for this index, so the page closes
                // at once instead of showing a blank screen.
                if (bkgImgFileStr == "")
                {
                    Close();
                    return;
                }

                // The relative path resolves against the process working directory, not the
                // executable's folder.
                string filename = @".\TW-Pictures\Tool Pictures\" + bkgImgFileStr;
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

        /// <summary>
        /// Each step has its own try so that a missing panel image only shows a message, and the
        /// finally makes the background load run even if an earlier step throws.
        /// </summary>
        private void PicL2Frm_Load(object sender, System.EventArgs e)
        {
            try{
                myInitial();
                ToolWallNum.Text = this.TWCBTNo;
                try
                {
                    panel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWNr.jpg");
                }
                catch (Exception x)
                {
                    MsgLab.Text = x.Message;
                }

                // The tool-wall number panel is hidden only when the global action is exactly
                // "TlShow"; any other value shows it.
                if (myStaticVar.SelTlTypeAct == "TlShow")
                    this.panel1.Visible = false;
                else this.panel1.Visible = true;
            }

            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
            finally
            {
                // Run last because SetBkgImage may Close the form; every setup step above has
                // already finished by then.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Builds the child key as Index + "_" + ID, for example Index "12" and ID "3" give "12_3".
        /// From is passed through to PicL4Frm unchanged: 0 for the grid buttons, 3 for a user
        /// image.
        /// </summary>
        private void GenericTlPic(string ID, int From)
        {
            // ID "7" skips the database check, because it carries a user-chosen image in
            // PicL4Frm.TlImgFile rather than a ToolPic row.
            if (ID != "7")
            {
                string Name = myConvertor.ToString(SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("ToolPic", "Pic", "ID", Index + "_" + ID), 
                    myStaticVar.ConnStrSPDB));

                // No picture row for this key, so the click does nothing and the form stays
                // visible.
                if (Name == "")
                    return;
            }
            
            PicL4Frm PicL4Frms = new PicL4Frm(TWCBTNo, ToolNumber, Index + "_" + ID, From);
            // Hidden before ShowDialog, so only the child is on screen. Every branch below must
            // either close this form or call Show again.
            Hide();

            //self close after above form closed
            PicL4Frms.ShowDialog(this);
            
            // Exit is checked first, so a child that sets both flags is treated as an exit and
            // TlPicSelect stays false.
            if (PicL4Frms.Exit)
            {
                PicL4Frms.Dispose();
                this.ExitFn();
                return;
            }

            else if (PicL4Frms.SelectAct)
            {
                PicL4Frms.Dispose();
                // Passes the selection up one level. The caller sees it once this form's own
                // ShowDialog returns.
                this.TlPicSelect = true;
                this.Close();
                return;
            }

            else
            {
                PicL4Frms.Dispose();
                // Neither flag set means the user went back from the child, so this page is shown
                // again.
                Show();
            }
        }

        private void CompanyAdPage(string ID)
        {
            // When the global check is false, the SPOSR3 table form is shown and no sub-page
            // opens.
            if (!myStaticVar.ChkSvcPackVer)
            {
                myFunctionModel.myTableFrm("SPOSR3", this);
                return;
            }

            // Opens the sub-page keyed Index + "_" + ID. It checks Exit and then TlPicSelect,
            // which is the flag PicL3Frm sets.
            PicL3Frm PicL3Frms = new PicL3Frm(TWCBTNo, ToolNumber, Index + "_" + ID);
            Hide();

            //close after close above form
            PicL3Frms.ShowDialog(this);
            
            if (PicL3Frms.Exit)
            {
                PicL3Frms.Dispose();
                this.ExitFn();
                return;
            }

            else if (PicL3Frms.TlPicSelect)
            {
                PicL3Frms.Dispose();
                this.TlPicSelect = true;
                this.Close();
                return;
            }

            else
            {
                PicL3Frms.Dispose();
                Show();
            }
        }

        /// <summary>
        /// Tests the base RectArray slots 1 to 19 in order and acts on the first hit. The extra
        /// image rectangle is tested only if none of them match, so overlapping areas go to the
        /// lower index.
        /// </summary>
        private void PicL2Frm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int clickX, clickY;
                myFunctionModel.GetCursoXY(out clickX, out clickY, e, MsgLab);

                // Help is looked up under the name of TlTypeSel, not of this form.
                if (RectArray[1].IsInside(clickX, clickY))
                    myFunctionModel.Help(typeof(TlTypeSel).Name, this);

                else if (RectArray[2].IsInside(clickX, clickY))
                    this.ExitFn();

                else if (RectArray[3].IsInside(clickX, clickY))
                    this.ReturnFn();

                else if (RectArray[4].IsInside(clickX, clickY))
                    GenericTlPic("1", 0);

                else if (RectArray[5].IsInside(clickX, clickY))
                    GenericTlPic("3", 0);

                else if (RectArray[6].IsInside(clickX, clickY))
                    GenericTlPic("5", 0);

                else if (RectArray[7].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[8].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[9].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[10].IsInside(clickX, clickY))
                    CompanyAdPage("13");

                else if (RectArray[11].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[12].IsInside(clickX, clickY))
                    GenericTlPic("2", 0);

                else if (RectArray[13].IsInside(clickX, clickY))
                    GenericTlPic("4", 0);

                else if (RectArray[14].IsInside(clickX, clickY))
                    GenericTlPic("6", 0);

                else if (RectArray[15].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);
                
                else if (RectArray[16].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[17].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[18].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (RectArray[19].IsInside(clickX, clickY))
                    myFunctionModel.myTableFrm("SPOSR2", this);

                else if (myRectArray[0].IsInside(clickX, clickY))
                    if (myFunctionModel.HasMyOwnImg())
                    {
                        // With an own image available, the user picks a file. An empty Imgfile
                        // means the picker was cancelled and this form is shown again.
                        MyImgSelFrm im=new MyImgSelFrm();
                        Hide();
                        im.ShowDialog(this);
                        if (im.Imgfile != "")
                        {
                            im.Dispose();
                            try
                            {
                                // Passed through a static member because GenericTlPic's
                                // constructor call has no argument for the file. ID "7" then skips
                                // the ToolPic lookup.
                                PicL4Frm.TlImgFile = im.Imgfile;
                                GenericTlPic("7", 3);
                                
                            }
                            catch (Exception x)
                            {
                                myFunctionModel.TraceLineMsg(x.Message);
                                Show();
                                // Show is called first so the form is not left hidden. The rethrow
                                // reaches the outer catch, which writes the message to MsgLab.
                                throw;
                            }
                        }
                        else
                        {
                            Show();
                            im.Dispose();
                        }
                            
                    }
                    else
                    {
                        // Without an own image, this other dialog is shown instead and this form
                        // comes back once it closes.
                        MYIMFrm i = new MYIMFrm();                  
                        Hide();
                        i.ShowDialog(this);
                        Show();
                        i.Dispose();
                    }
            }
            catch (Exception x)
            {
                MsgLab.Text = x.Message;
            }
        }

        /// <summary>
        /// Must cover exactly the areas Click handles: RectArray 1 to 19 plus the extra image
        /// rectangle. Otherwise the cursor and the minimize rule drift away from real buttons.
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
                RectArray[19].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY))
                return true;
            return false;
        }

        /// <summary>
        /// Uses the event's client coordinates directly, whereas the click handlers get theirs
        /// through GetCursoXY.
        /// </summary>
        private void PicL2Frm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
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

        private void PicL2Frm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int clickX, clickY;
                myFunctionModel.GetCursoXY(out clickX, out clickY, e, MsgLab);

                // A double-click on an active area is ignored here, so only double-clicks on empty
                // background minimize the window.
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
            // PicL2Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "PicL2Frm";
            this.Text = "PicL2Frm";
            this.Load += new System.EventHandler(this.PicL2Frm_Load);
            this.DoubleClick += new System.EventHandler(this.PicL2Frm_DoubleClick);
            this.Click += new System.EventHandler(this.PicL2Frm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicL2Frm_MouseMove);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
