/*
 * Shows a modal pad dialog where the user enters a tool number and returns it as an int. Show
 * builds the form with a caller offset, blocks in ShowDialog, disposes the form and returns the
 * static Tn. Tn is set by label1_Click from the text box, or to 0 by No4BttnFn. Tn is never reset
 * in Show, so a dialog closed any other way returns the value left from earlier.
 */
namespace CaldeVo.ToolStatus
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using CaldeVo.Common;

    public class InputTlNoFrm : PadBaseForm
    {
        /// <summary>
        /// Fixed screen origin added to the caller's offset for Location and to mouse coordinates;
        /// Yconst also serves as the client width and MsgLab's maximum width.
        /// </summary>
        private const int Xconst = 720;
        private const int Yconst = 304;

        /// <summary>
        /// Static so the result outlives the disposed form and can be read by Show.
        /// </summary>
        private static int Tn;
        private int X, Y;

        private System.ComponentModel.IContainer components;
        private TextBoxEx TlNumBox;
        private Label label1;

        private InputTlNoFrm(int X, int Y)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.X = X;
            this.Y = Y;
        }

        public static int Show(int X, int Y)
        {
            InputTlNoFrm Pm = new InputTlNoFrm(X, Y);
            // Blocks until Close runs; a form shown with ShowDialog is not disposed on close,
            // hence the explicit Dispose.
            Pm.ShowDialog();
            Pm.Dispose();
            return InputTlNoFrm.Tn;
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TOOLsel-kbd.jpg");
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        static InputTlNoFrm()
        {
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TlNumBox = new TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(3, 448);
            this.MsgLab.MaximumSize = new System.Drawing.Size(Yconst, 0);
            // 
            // TlNumBox
            // 
            this.TlNumBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TlNumBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNumBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNumBox.Location = new System.Drawing.Point(76, 95);
            this.TlNumBox.Name = "TlNumBox";
            this.TlNumBox.Size = new System.Drawing.Size(156, 31);
            this.TlNumBox.TabIndex = 36;
            this.TlNumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(225, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 133);
            this.label1.TabIndex = 37;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // InputTlNoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(Yconst, 464);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TlNumBox);
            this.Name = "InputTlNoFrm";
            this.Text = "InputTlNoFrm";
            this.Load += new System.EventHandler(this.InputTlNoFrm_Load);
            this.Click += new System.EventHandler(this.InputTlNoFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InputTlNoFrm_MouseMove);
            this.Controls.SetChildIndex(this.TlNumBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void InputTlNoFrm_Load(object sender, EventArgs e)
        {
            try
            {
                StartPosition = FormStartPosition.Manual;
                // For X=10, Y=20 the dialog opens at (730, 324).
                Location = new Point(InputTlNoFrm.Xconst + X, InputTlNoFrm.Yconst + Y);
                myTxtBox = TlNumBox;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text =ex.Message;
            }
            finally{
                // In finally so the background still loads when the setup above throws.
                SetBkgImage();
            }
        }
        private void InputTlNoFrm_Click(object sender, EventArgs e)
        {
            int cursorX, cursorY;
            try
            {
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e,  MsgLab);
                // Adds only the fixed origin, not the caller's X and Y; a click at (50, 60) is
                // passed on as (770, 364).
                cursorX = cursorX + InputTlNoFrm.Xconst;
                cursorY = cursorY + InputTlNoFrm.Yconst;
                PadBaseClick(cursorX, cursorY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void InputTlNoFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                X = X + InputTlNoFrm.Xconst;
                Y = Y + InputTlNoFrm.Yconst;
                PadMouseMove(X, Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Cancel path: runs the base handling, then makes Show return 0.
        /// </summary>
        protected override void No4BttnFn()
        {
            base.No4BttnFn();
            InputTlNoFrm.Tn = 0;
            Close();
        }
        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                // If the conversion throws, the message is shown and the dialog stays open for
                // another try.
                InputTlNoFrm.Tn = myConvertor.ToInt32(this.TlNumBox.Text);
                Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
