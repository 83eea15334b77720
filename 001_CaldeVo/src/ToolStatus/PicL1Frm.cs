using System;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Level-1 picture page of a tool category chosen on TlTypeSel. Its background (ToolPic row ID)
    /// shows up to sixteen sub-categories: regions 4..11 open IDs 1, 3 .. 15 and regions 12..19
    /// IDs 2, 4 .. 16, as on the other picture pages. A category of two levels (GpicLevel 2) opens
    /// the sub-category page PicL2Frm, one of a single level opens the picture page PicL4Frm. With
    /// the tool's original picture ID given (changing a picture), the page of that picture opens at
    /// once. TlPicSelect tells the caller a picture was taken. RectArray: 1 help, 2 exit, 3 return.
    /// </summary>
    public class PicL1Frm : my16BttnForm
    {
        public bool TlPicSelect;
        private string TWCBTNo;
        private int ToolNumber;
        private string Index;
        private int GpicLevel;
        private string oriTlPicId;
        private Label ToolWallNum;

        public PicL1Frm(string TWCBTNo, int toolNo, string ID, int GpicLevel, string oriTlPicId)
        {
            this.TWCBTNo = TWCBTNo;
            this.ToolNumber = toolNo;
            this.Index = ID;
            this.GpicLevel = GpicLevel;
            this.oriTlPicId = oriTlPicId;
            this.ToolWallNum = new Label();
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ToolWallNum.Location = new System.Drawing.Point(48, 134);
            this.ToolWallNum.Size = new System.Drawing.Size(97, 31);
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.ToolWallNum);
            this.Name = "PicL1Frm";
            this.Text = "PicL1Frm";
            this.Load += new EventHandler(this.PicL1Frm_Load);
            this.Shown += new EventHandler(this.PicL1Frm_Shown);
            this.Click += new EventHandler(this.PicL1Frm_Click);
            this.MouseMove += new MouseEventHandler(this.PicL1Frm_MouseMove);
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

        #region Load
        private void PicL1Frm_Load(object sender, EventArgs e)
        {
            try
            {
                ToolWallNum.Text = TWCBTNo;
                ToolWallNum.Visible = myStaticVar.SelTlTypeAct != "TlShow";
                string bkgImgFileStr = myFunctionModel.GetPic(Index);
                string filename = @".\TW-Pictures\Tool Pictures\" + bkgImgFileStr;
                if (bkgImgFileStr != "" && File.Exists(filename))
                    BackgroundImage = myGetImage.GetImage(filename);
                else
                    MsgLab.Text = "No picture page for category [" + Index + "]!";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Changing a picture: "1_3_5" (two levels) reopens sub-category "1_3", "7_12" (one level)
        /// reopens picture "7_12".
        /// </summary>
        private void PicL1Frm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!oriTlPicId.StartsWith(Index + "_"))
                {
                    return;
                }
                string[] parts = oriTlPicId.Split('_');
                if (parts.Length > 1)
                {
                    OpenChild(parts[1]);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region Child pages
        /// <summary>
        /// Opens the child page "Index_ID" when ToolPic has a picture for it. This page hides while
        /// the child is open; Exit unwinds the chain, a taken picture closes this page too.
        /// </summary>
        private void OpenChild(string ID)
        {
            string childIndex = Index + "_" + ID;
            if (myFunctionModel.GetPic(childIndex) == "")
            {
                return;
            }
            bool exit, selected;
            Hide();
            if (GpicLevel == 2)
            {
                PicL2Frm frm = new PicL2Frm(TWCBTNo, ToolNumber, childIndex);
                frm.ShowDialog(this);
                exit = frm.Exit;
                selected = frm.TlPicSelect;
                frm.Dispose();
            }
            else
            {
                PicL4Frm frm = new PicL4Frm(TWCBTNo, ToolNumber, childIndex, 0);
                frm.ShowDialog(this);
                exit = frm.Exit;
                selected = frm.SelectAct;
                frm.Dispose();
            }
            if (exit)
            {
                ExitFn();
            }
            else if (selected)
            {
                TlPicSelect = true;
                Close();
            }
            else
            {
                Show();
            }
        }
        #endregion

        #region Touch
        private void PicL1Frm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(typeof(TlTypeSel).Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else
                {
                    for (int i = 4; i <= 19; i++)
                    {
                        if (RectArray[i].IsInside(x, y))
                        {
                            // Regions 4..11 hold the odd IDs, 12..19 the even ones.
                            int id = i <= 11 ? 2 * (i - 4) + 1 : 2 * (i - 12) + 2;
                            OpenChild(id.ToString());
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PicL1Frm_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 1; i <= 19; i++)
            {
                if (RectArray[i].IsInside(e.X, e.Y))
                {
                    myFunctionModel.SetHandCursor(this);
                    return;
                }
            }
            myFunctionModel.SetArrowCursor(this);
        }
        #endregion
    }
}
