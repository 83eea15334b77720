/*
 * Base page with twenty fixed hit areas on the 1024x768 layout. Next, Help, Exit and Return run
 * down the right side, and sixteen 116x116 buttons form two rows of eight along the bottom. The
 * rectangles are collected into RectArray and passed to F.Co_ordinateInitial once, at
 * construction.
 */
using System.Drawing;
using System.Windows.Forms;

using CV=CaldeVo.Common.myConvertor;
using F=CaldeVo.Common.myFunctionModel;
using CaldeVo.Common;

namespace CaldeVo
{
    public class my16BttnForm : MyBaseForm
    {
        private MyRectangle NextRect = new MyRectangle(810, 12, 204, 100);
        private MyRectangle HelpRect = new MyRectangle(928, 122, 88, 88);
        private MyRectangle ExitRect = new MyRectangle(810, 223, 209, 100);
        private MyRectangle ReturnRect = new MyRectangle(810, 341, 204, 100);
        private MyRectangle No1Button = new MyRectangle(28, 495, 116, 116);
        private MyRectangle No2Button = new MyRectangle(151, 495, 116, 116);
        private MyRectangle No3Button = new MyRectangle(272, 495, 116, 116);
        private MyRectangle No4Button = new MyRectangle(397, 495, 116, 116);
        private MyRectangle No5Button = new MyRectangle(520, 495, 116, 116);
        private MyRectangle No6Button = new MyRectangle(642, 495, 116, 116);
        private MyRectangle No7Button = new MyRectangle(763, 495, 116, 116);
        private MyRectangle No8Button = new MyRectangle(884, 495, 116, 116);
        private MyRectangle No9Button = new MyRectangle(28, 614, 116, 116);
        private MyRectangle No10Button = new MyRectangle(151, 614, 116, 116);
        private MyRectangle No11Button = new MyRectangle(272, 614, 116, 116);
        private MyRectangle No12Button = new MyRectangle(397, 614, 116, 116);
        private MyRectangle No13Button = new MyRectangle(520, 614, 116, 116);
        private MyRectangle No14Button = new MyRectangle(642, 614, 116, 116);
        private MyRectangle No15Button = new MyRectangle(763, 614, 116, 116);
        private MyRectangle No16Button = new MyRectangle(884, 614, 116, 116);
        
        /// <summary>
        /// Next, Help, Exit and Return are at indices 0 to 3, and No1Button to No16Button at 4 to
        /// 19, so button n is at index n + 3.
        /// </summary>
        public MyRectangle[] RectArray;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// The MyBaseForm constructor runs first, then InitializeComponent, then myInitial.
        /// </summary>
        public my16BttnForm()
        {
            this.InitializeComponent();
            this.myInitial();
        }
        private void myInitial()
        {
            this.RectArray = new MyRectangle[]
            {
                NextRect,HelpRect,ExitRect,ReturnRect,
                No1Button,No2Button,No3Button,No4Button,No5Button,No6Button,No7Button,No8Button,
                No9Button,No10Button,No11Button,No12Button,No13Button,No14Button,No15Button,No16Button 
            };
            // RectArray is passed by ref, so the call may replace the array as well as change its
            // rectangles.
            F.Co_ordinateInitial(ref RectArray);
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
            // my16BttnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "my16BttnForm";
            this.Text = "my16BttnForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
