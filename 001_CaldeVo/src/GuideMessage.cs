/*
 * Shows a guide page on a 1024x768 form whose background image is chosen by CallClassType, a type
 * name the caller sets before the form loads. It has two hot rectangles, return and next. Clicking
 * one sets the public Next flag to false or true and closes the form, so the caller reads Next
 * after the form closes. Load builds RectArray in the order [return, next], and every handler
 * depends on that order. Hovering over either rectangle shows a hand cursor, and a double-click
 * outside both minimizes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;
using CaldeVo.ToolStatus;
namespace CaldeVo
{
    public class GuideMessage : MyBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Compared with the simple Name of TlTypeSel, ConsumAssign or IndexableForm; namespaces
        /// are not part of the match. If left empty, no image is loaded and the message box path is
        /// taken.
        /// </summary>
        public string CallClassType = string.Empty;

        public GuideMessage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays false unless the next rectangle is clicked, so closing the form any other way
        /// reads as "not next".
        /// </summary>
        public bool Next = false;
        //define the backwall background wicture's Rectangles
        MyRectangle ReturnRect = new MyRectangle(880, 8, 138, 125);
        MyRectangle NextRect = new MyRectangle(883, 494, 114, 113);
        MyRectangle[] RectArray;
        private void SetBackGroundPic()
        {
            try
            {
                // typeof(X).Name gives only the unqualified class name, so only CallClassType
                // values equal to those names select an image.
                if (CallClassType ==typeof(TlTypeSel).Name)
                    this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\GM1.jpg");
                else if (CallClassType == typeof(ConsumAssign).Name || CallClassType==typeof(Consumables.IndexableForm).Name)
                    this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\GM3.jpg");
                else
                {
                    // For an unmatched caller the form stays open with no background, and only the
                    // message box reports it.
                    MessageBox.Show("This guide file doesn't exist");
                }
            }
            catch(Exception ex)
             {
                MsgLab.Text = ex.Message;
            }
        }
        
        private void myInitial()
        {
            // Index 0 is return and index 1 is next; the click handler maps them to Next = false
            // and Next = true.
            RectArray = new MyRectangle[]{ReturnRect ,NextRect   };
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }
        private void GuideMessage_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // Runs inside the same try as myInitial, so if that call throws the background is
                // skipped, unlike the finally in the error form.
                SetBackGroundPic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void GuideMessage_Click(object sender, EventArgs e)
        { 
             try
            {
               int x,y;
                myFunctionModel.GetCursoXY(out x,out y,e,MsgLab);
                 // Return is tested first, so if the two areas overlapped, a click in both would
                 // close with Next false.
                 if(RectArray[0].IsInside(x,y))
                {
                     Next=false;
                     Close();
                 }
                 else if(RectArray[1].IsInside(x,y))
                {
                     Next = true;
                     Close();
                 }
               
            }
            catch(Exception ex)
            {
                MsgLab.Text = ex.Message;
            }	
        }
        //make the cursor change from the arrow shape to  hand shape while the cursor is moving 
        private void GuideMessage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Either button counts as clickable for the cursor change.
                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y))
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
        private void GuideMessage_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // A double-click over either button is ignored, so only clicks elsewhere minimize
                // the window.
                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y))
                {
                    return;
                }
                else
                {
                    WindowState =FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this check normally skips the inner dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GuideMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "GuideMessage";
            this.Text = "GuideMessage";
            this.Load += new System.EventHandler(this.GuideMessage_Load);
            this.DoubleClick += new System.EventHandler(this.GuideMessage_DoubleClick);
            this.Click += new System.EventHandler(this.GuideMessage_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GuideMessage_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
