/*
 * Shows a message string in a read-only rich text box on a 1024x768 form with a background image,
 * and lets the user close it by clicking one hot rectangle. Load builds the rectangle array, then
 * loads the background in a finally block, so the image is tried even if that setup fails. The
 * click, mouse-move and double-click handlers all test RectArray[0]: a click closes the form,
 * hovering shows a hand cursor, and a double-click outside it minimizes. Errors are written to
 * MsgLab instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo;
using CaldeVo.Common;
namespace CaldeVo.Common
{
    public class ErroMessage : MyBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private RichTextBox richTextBox1;
        /// <summary>
        /// Wraps the single return rectangle in RectArray and passes it by ref to
        /// Co_ordinateInitial. Every mouse handler reads RectArray[0], so this must run from Load
        /// first; otherwise they hit a null array and only show the exception on MsgLab.
        /// </summary>
        private void myInitial()
        {
            RectArray = new MyRectangle[] { ReturnRect };
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }
        /// <summary>
        /// The four numbers go to the MyRectangle constructor as they stand. Handlers test
        /// RectArray[0], the entry built in myInitial, not this field directly.
        /// </summary>
        MyRectangle ReturnRect = new MyRectangle(879, 8, 140, 126);
        MyRectangle[] RectArray;
        /// <summary>
        /// InitializeComponent must come first because it creates richTextBox1; the text box is
        /// read-only, so the message cannot be edited.
        /// </summary>
        public ErroMessage(string msg)
        {
            InitializeComponent();
            richTextBox1.Text = msg;
        }
        /// <summary>
        /// Loads the image from a path relative to the working directory. A failure is traced and
        /// shown on MsgLab, and the form stays without a background.
        /// </summary>
        private void SetBackGroundPic()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\MsgUniFrm.jpg");
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MsgLab.Text = ex.Message;
            }
        }

        private void ErroMessage_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is attempted even when myInitial throws.
                SetBackGroundPic();
            }
        }

        private void ErroMessage_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // Click passes plain EventArgs with no position, so the coordinates come from
                // GetCursoXY.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MsgLab.Text = ex.Message;
            }
        }
        //make the cursor change from the arrow shape to  hand shape while the cursor is moving 
        private void ErroMessage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs carries the position directly. Unlike the click handler, this
                // catch only shows the error and does not trace it.
                int x = e.X;
                int y = e.Y;
                if (RectArray[0].IsInside(x, y))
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
        private void ErroMessage_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Inside the return area the double-click is ignored, so minimizing happens only
                // outside it.
                if (RectArray[0].IsInside(x, y))
                {
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check keeps Dispose from
            // failing.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
		{
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(138, 232);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(348, 454);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = "";
            // 
            // ErroMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.richTextBox1);
            this.Name = "ErroMessage";
            this.Text = "ErrorMessage";
            this.Load += new System.EventHandler(this.ErroMessage_Load);
            this.DoubleClick += new System.EventHandler(this.ErroMessage_DoubleClick);
            this.Click += new System.EventHandler(this.ErroMessage_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ErroMessage_MouseMove);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
