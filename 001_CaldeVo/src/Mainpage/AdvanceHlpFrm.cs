/*
 * A 1024x768 help page that loads a background picture and treats one screen region, RectArray[3],
 * as its back button. A click inside that region closes the form, and hovering over it switches to
 * a hand cursor. A double-click anywhere else minimizes the window. The mouse handlers catch
 * exceptions and show the message in MsgLab instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
	/// <summary>
	/// Summary description for AdvanceHlpFrm.
	/// </summary>
	public class AdvanceHlpFrm : my16BttnForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        public AdvanceHlpFrm()
		{
			// This must run first because it wires up the Load, Click, DoubleClick and MouseMove
			// handlers below.
			InitializeComponent();
		}

        private void AdvanceHlpFrm_Load(object sender, System.EventArgs e)
        {
            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Advanced -B.jpg");
        }

        private void AdvanceHlpFrm_Click(object sender, System.EventArgs e)
        {
            int X, Y;
            // Click passes a plain EventArgs with no position, so X and Y come from GetCursoXY
            // instead of from e.
            myFunctionModel.GetCursoXY(out X, out Y, e, this.MsgLab);
            if (RectArray[3].IsInside(X, Y)) //返回
            {
                this.Close();
            }
        }

        private void AdvanceHlpFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // MouseMove supplies the coordinates directly, so no helper lookup is needed here.
                int X = e.X;
                int Y = e.Y;
                if (RectArray[3].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (System.Exception exp)
            {
                this.MsgLab.Text = exp.Message;
            }
        }


        #region 退出功能

        private void AdvanceHlpFrm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, this.MsgLab);
                // A double-click inside the back region leaves the window as it is, because
                // closing that region is handled by Click.
                if (RectArray[3].IsInside(X, Y)) //退出直接返回
                {
                    return;
                }
                // A double-click outside the back region minimizes the window instead of closing
                // it.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (System.Exception exp)
            {
                this.MsgLab.Text = exp.Message;
            }
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing &&(components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdvanceHlpFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "AdvanceHlpFrm";
            this.Text = "AdvanceHlpFrm";
            this.Load += new System.EventHandler(this.AdvanceHlpFrm_Load);
            this.DoubleClick += new System.EventHandler(this.AdvanceHlpFrm_DoubleClick);
            this.Click += new System.EventHandler(this.AdvanceHlpFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AdvanceHlpFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
