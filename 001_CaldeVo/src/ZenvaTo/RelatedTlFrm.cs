/*
 * Shows a small fixed-size popup with a background picture and one hot area that closes it. The
 * caller passes its own screen position, and Load places the popup at a fixed offset from that
 * point before loading the background. Load also builds the one-element rectangle array that both
 * handlers test: a click inside it closes the popup, and a mouse move inside it shows the hand
 * cursor. Neither handler works until Load has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.ZenvaTo
{
    public class RelatedTlFrm : MyBaseForm
    {
        /// <summary>
        /// Null until Load runs myInitial. Both handlers test index 0 as the close area.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle closeRect = new MyRectangle(206, 17, 66, 66);
        private int startX;
        private int startY;
        private IContainer components;

        private void myInitial()
        {
            myRectArray = new[] { closeRect };
            // Passed by ref, so this call may replace the array as well as adjust its entries. The
            // handlers only read index 0.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBackGround()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\RelT-Tbl.jpg");
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        public RelatedTlFrm(int x, int y)
        {
            InitializeComponent();
            startX = x;
            startY = y;
        }

        private void RelatedTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                // Manual start position is needed for the Location below to take effect. For
                // example, a caller at (100, 50) puts the popup at (605, 121).
                StartPosition = FormStartPosition.Manual;
                Location = new System.Drawing.Point(505 + startX, 71 + startY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background is applied even when initialization or
                // placement throws.
                SetBackGround();
            }
        }

        /*
        MouseMove
        */

        private void RelatedTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (myRectArray[0].IsInside(x, y))
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void RelatedTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                if (myRectArray[0].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = Color.Yellow;
            this.MsgLab.Location = new Point(3, 380);
            this.MsgLab.MaximumSize = new Size(284, 0);
            // 
            // RelatedTlFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 401);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelatedTlFrm";
            this.Text = "RelatedTlFrm";
            this.Load += new EventHandler(this.RelatedTlFrm_Load);
            this.Click += new EventHandler(this.RelatedTlFrm_Click);
            this.MouseMove += new MouseEventHandler(this.RelatedTlFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
