/*
 * Lets the user set a password for a named user. Two masked boxes must both pass the format check
 * and match; then the MD5 string of the first is written to the Password column of the User row
 * with that Name. Clicks and mouse moves are tested against four inherited rectangles, which
 * confirm, open help, exit and close, before falling through to the base pad handlers. A picture
 * stays visible only while both boxes are empty. After a successful save the form leaves by ExitFn
 * when its owner is the login form and by CloseFn otherwise.
 */
namespace CaldeVo
{
    using CaldeVo.Common;
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class CreateUserPwdFrm : PadBaseForm
    {
        private IContainer components = null;
        private PictureBox NSavepic;
        private TextBoxEx Password2;
        private TextBoxEx Password1;
        /// <summary>
        /// Name of the user whose row is updated; the constructor sets it once.
        /// </summary>
        private string userName = "";

        public CreateUserPwdFrm(string userName)
        {
            this.InitializeComponent();
            this.userName = userName;
        }

        private void SetBackGroundPic()
        {
            try
            {
                // If the picture fails to load, only the exception text is shown in the message
                // label.
                base.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Common\\SECOK.jpg");
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void CreateUserPwdFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetFocus(this.Password1);
                myFunctionModel.GetNSavePic(this.NSavepic);
                this.UpdateSavePic();
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
            finally
            {
                // Runs in finally so the background is set even if focusing or the picture setup
                // threw.
                this.SetBackGroundPic();
            }
        }

        private void CreateUserPwdFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                // The regions are tested in order and the first hit wins; a click outside all four
                // goes to PadBaseClick.
                if (this.RectArray[0].IsInside(num, num2))
                {
                    this.NextFn();
                    return;
                }
                if (this.RectArray[1].IsInside(num, num2))
                {
                    myFunctionModel.Help(typeof(Settings.UserSelFrm).Name, this);
                    return;
                }
                if (this.RectArray[2].IsInside(num, num2))
                {
                    // The owner is compared by type name: from the login form this form just
                    // closes, otherwise ExitFn runs.
                    if (base.Owner.GetType().Name == typeof(LoginFrm).Name)
                    {
                        base.Close();
                        return;
                    }
                    this.ExitFn();
                    return;
                }
                if (this.RectArray[3].IsInside(num, num2))
                {
                    this.Close();
                    return;
                }
                this.PadBaseClick(num, num2);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void NextFn()
        {
            // The checks stop at the first failure. A bad format or a mismatch clears both boxes
            // and refocuses the first, so entering 1234 and then 1235 means typing both again.
            if ((this.Password1.Text == "") || !myFunctionModel.ChkPwdFormat(this.Password1.Text))
            {
                this.MsgLab.Text = "Please input a 4 to 12 digit password!";
                this.ResetPwdTextBox();
            }
            else if (this.Password2.Text == "")
            {
                // Unlike the other failures, this keeps the first box, so only the repeat needs
                // typing.
                this.MsgLab.Text = "Please repeat your password!";
            }
            else if (!myFunctionModel.ChkPwdFormat(this.Password2.Text))
            {
                this.MsgLab.Text = "Please input a 4 to 12 digit password!";
                this.ResetPwdTextBox();
            }
            else if (this.Password1.Text != this.Password2.Text)
            {
                this.MsgLab.Text = "The passcodes don't match!";
                this.ResetPwdTextBox();
            }
            else
            {
                this.Save();
                // The boxes are cleared and the picture updated whether or not the save succeeded.
                this.Password1.Text = "";
                this.Password2.Text = "";
                this.UpdateSavePic();
            }
        }

        private void Save()
        {
            MD5 md = new MD5();
            // The hash string, not the typed text, is what gets stored.
            string PwdStr = md.getMD5ofStr(this.Password1.Text);
            string sqlu = SQLFunctions.CmdUpdateOneVal("User", "Password", PwdStr, "Name", this.userName);
            // Success means exactly one row changed. Zero or several rows, such as from an unknown
            // or duplicated name, show the failure message.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlu) == 1)
            {
                if (base.Owner.GetType().Name == typeof(LoginFrm).Name)
                {
                    this.ExitFn();
                }
                else
                {
                    this.CloseFn();
                }
            }
            else
            {
                this.MsgLab.Text = "Failed to save data!";
            }
        }

        private void ResetPwdTextBox()
        {
            this.Password1.Text = "";
            this.Password2.Text = "";
            this.SetFocus(this.Password1);
        }

        private void CreateUserPwdFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Over any of the four regions the cursor becomes a hand; elsewhere the base pad
                // handler decides.
                if (((this.RectArray[0].IsInside(x, y) || this.RectArray[1].IsInside(x, y)) || this.RectArray[2].IsInside(x, y)) || this.RectArray[3].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    this.PadMouseMove(x, y);
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void CreateUserPwdFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int num;
                int num2;
                myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
                // Minimizes only when the double click lands outside the four regions and outside
                // pad rectangle 0x10 (index 16).
                if (!(this.RectArray[0].IsInside(num, num2) || this.RectArray[1].IsInside(num, num2) || this.RectArray[2].IsInside(num, num2) || this.RectArray[3].IsInside(num, num2) || this.PadRect[0x10].IsInside(num, num2)))
                {
                    base.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void UpdateSavePic()
        {
            // The picture is shown only when both boxes are empty; text in either box hides it.
            if ((this.Password1.Text != "") || (this.Password2.Text != ""))
            {
                this.NSavepic.Visible = false;
            }
            else
            {
                this.NSavepic.Visible = true;
            }
        }

        private void Password1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both TextChanged handlers call the same update, so the picture reflects the
                // pair, not just the box that changed.
                this.UpdateSavePic();
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void Password2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateSavePic();
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void Password1_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking a box empties it before focusing, so a partly typed entry is discarded.
                this.Password1.Text = "";
                this.SetFocus(this.Password1);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void Password2_Click(object sender, EventArgs e)
        {
            try
            {
                this.Password2.Text = "";
                this.SetFocus(this.Password2);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        private void SetFocus(TextBoxEx tb)
        {
            try
            {
                // Records the box in the inherited myTxtBox field before focusing it and moving
                // the caret to the end.
                this.myTxtBox = tb;
                this.myTxtBox.Focus();
                myFunctionModel.SetCursorToEnd(this.myTxtBox);
            }
            catch (Exception exception)
            {
                this.MsgLab.Text = exception.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves that control to the front, so after the four calls
        /// Password2 is frontmost, then Password1, then NSavepic, then MsgLab.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.Password2 = new TextBoxEx();
            this.Password1 = new TextBoxEx();
            ((ISupportInitialize)this.NSavepic).BeginInit();
            base.SuspendLayout();
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(0x335, 0x19);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(0x51, 0x48);
            this.NSavepic.TabIndex = 0x2f;
            this.NSavepic.TabStop = false;
            this.Password2.BorderStyle = BorderStyle.None;
            this.Password2.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Password2.Location = new Point(0x7a, 0x20e);
            this.Password2.Name = "Password2";
            this.Password2.PasswordChar = '*';
            this.Password2.Size = new Size(0xae, 0x18);
            this.Password2.TabIndex = 0x38;
            this.Password2.TextAlign = HorizontalAlignment.Center;
            this.Password2.TextChanged += new EventHandler(this.Password2_TextChanged);
            this.Password2.Click += new EventHandler(this.Password2_Click);
            this.Password1.BorderStyle = BorderStyle.None;
            this.Password1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Password1.Location = new Point(0x7a, 0x1d1);
            this.Password1.Name = "Password1";
            this.Password1.PasswordChar = '*';
            this.Password1.Size = new Size(0xae, 0x18);
            this.Password1.TabIndex = 0x37;
            this.Password1.TextAlign = HorizontalAlignment.Center;
            this.Password1.TextChanged += new EventHandler(this.Password1_TextChanged);
            this.Password1.Click += new EventHandler(this.Password1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x400, 0x300);
            base.Controls.Add(this.Password2);
            base.Controls.Add(this.Password1);
            base.Controls.Add(this.NSavepic);
            base.Name = "CreateUserPwdFrm";
            this.Text = "CreateUserPwdFrm";
            base.Load += new EventHandler(this.CreateUserPwdFrm_Load);
            base.DoubleClick += new EventHandler(this.CreateUserPwdFrm_DoubleClick);
            base.Click += new EventHandler(this.CreateUserPwdFrm_Click);
            base.MouseMove += new MouseEventHandler(this.CreateUserPwdFrm_MouseMove);
            base.Controls.SetChildIndex(this.MsgLab, 0);
            base.Controls.SetChildIndex(this.NSavepic, 0);
            base.Controls.SetChildIndex(this.Password1, 0);
            base.Controls.SetChildIndex(this.Password2, 0);
            ((ISupportInitialize)this.NSavepic).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
