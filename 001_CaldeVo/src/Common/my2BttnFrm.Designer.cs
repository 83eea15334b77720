using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    public class my2BttnFrm : MyBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected MyRectangle YesRect = new MyRectangle(288, 12, 110, 113);
        protected MyRectangle NoRect = new MyRectangle(288, 234, 110, 113);
        public MyRectangle[] RectArray;

        public my2BttnFrm()
        {
            InitializeComponent();
        }

        void myInitial()
        {
            RectArray = new MyRectangle[] { YesRect, NoRect };
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }

        protected virtual void SetBackGroundPic()
        {
            
        }

        protected virtual void Rect0ClickFN()
        {

        }

        protected virtual void Rect1ClickFN()
        {

        }

        private void my2BttnFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int xx, yy;
                myFunctionModel.GetCursoXY(out xx, out yy, e, MsgLab);

                if (RectArray[0].IsInside(xx, yy))
                {
                    Rect0ClickFN();
                }
                else if (RectArray[1].IsInside(xx, yy))
                {
                    Rect1ClickFN();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected virtual void Rect0MouseMove()
        {

        }

        protected virtual void Rect1MouseMove()
        {

        }

        private void my2BttnFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xx = e.X;
                int yy = e.Y;

                if (RectArray[0].IsInside(xx, yy))
                {
                    Rect0MouseMove();
                }
                else if (RectArray[1].IsInside(xx, yy))
                {
                    Rect1MouseMove();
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

        private void my2BttnFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                SetBackGroundPic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(3, 332);
            this.MsgLab.MaximumSize = new System.Drawing.Size(407, 0);
            // 
            // my2BttnFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Name = "my2BttnFrm";
            this.Text = "my2BttnFrm";
            this.Load += new System.EventHandler(this.my2BttnFrm_Load);
            this.Click += new System.EventHandler(this.my2BttnFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.my2BttnFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
