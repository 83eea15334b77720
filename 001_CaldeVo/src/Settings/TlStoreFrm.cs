/*
 * Shows the tool-store picture page with thirteen hot spots from the base form's RectArray: index
 * 2 calls ExitFn, 3 returns to MarketFrm, and each of 4 through 14 calls
 * myFunctionModel.myTableFrm with the same SPOSR argument and this form. IsActiveRect covers
 * exactly indices 2 to 14, so the hand cursor and the double-click guard match the clickable set.
 * Exceptions in the handlers become MsgLab text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class TlStoreFrm : my16BttnForm
    {
        private System.ComponentModel.IContainer components;

        public TlStoreFrm()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Throws if the image cannot be read; the caller in Load catches that and shows the
        /// message.
        /// </summary>
        private void SetBkgImage()
        {
            this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\MKT-Tool.jpg");
        }
        private void TlStoreFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                SetBkgImage();
            }
            catch (Exception excp)
            {
                MsgLab.Text = excp.Message;
            }
        }
        
        private void TlStoreFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int CursorX, CursorY;
                // Click gives plain EventArgs, so GetCursoXY supplies the cursor position, with
                // MsgLab passed along.
                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);
                if (RectArray[2].IsInside(CursorX, CursorY))
                { ExitFn(); }
                else if (RectArray[3].IsInside(CursorX, CursorY))
                { ReturnFn(typeof(MarketFrm).Name); }
                else if (RectArray[4].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR",this); }
                else if (RectArray[5].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[6].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[7].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[8].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[9].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[10].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[11].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[12].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[13].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
                else if (RectArray[14].IsInside(CursorX, CursorY))
                { myFunctionModel.myTableFrm("SPOSR", this); }
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }
        //=========================================================
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Adding or removing a hot spot in the click handler needs the same change here, or
            // the cursor and double-click behavior will disagree with the click.
            if (RectArray[2].IsInside(cursorX, cursorY) ||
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
              RectArray[14].IsInside(cursorX, cursorY))
                return true;
            else return false;
        }
        private void TlStoreFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // Hand cursor over any hot spot, arrow elsewhere.
                if (IsActiveRect(X, Y))
                    myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }

        private void TlStoreFrm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int CursorX, CursorY;
                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);
                // Double-clicks on a hot spot are ignored here; only the background minimizes the
                // window.
                if (IsActiveRect(CursorX, CursorY))
                { return; }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then calls the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed 1024 by 768 client size and wires the four handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "TlStoreFrm";
            this.Text = "TlStoreFrm";
            this.Load += new System.EventHandler(this.TlStoreFrm_Load);
            this.DoubleClick += new System.EventHandler(this.TlStoreFrm_DoubleClick);
            this.Click += new System.EventHandler(this.TlStoreFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlStoreFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
