/*
 * Checks a typed user name and password against the User table and opens the next page by naming
 * it in TWformObject.Run and closing. The constructor registers this form's own touch area, the
 * feed-and-speed calculator, beside the base form's Next, Help and Exit areas. Load focuses the
 * name box and picks the background from the StartPage setting. A touch on Next reads the user and
 * compares MD5 hashes. That touch opens the first-password form, goes on to MainForm, or shows a
 * wrong-password notice and clears the password box.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo
{
    /// <summary>
    /// Login page: user name and password typed on the touch keyboard, checked against the User
    /// table (MD5, as CreateUserPwdFrm/MasterAccount store it). A right password goes to MainForm.
    /// </summary>
    public class LoginFrm : KeyBoardEditBase
    {
        #region Fields
        /// <summary>Feed and speed calculator; FSCalcuFrm returns here.</summary>
        private MyRectangle FSCalcuRect = new MyRectangle(28, 12, 204, 100);
        /// <summary>
        /// These are this form's own touch areas, kept apart from the base RectArray; index 0 is
        /// FSCalcuRect.
        /// </summary>
        private MyRectangle[] myRectArray;
        private TextBoxEx UserTBEx;
        private TextBoxEx PwdTBEx;
        #endregion

        public LoginFrm()
        {
            InitializeComponent();
            myRectArray = new MyRectangle[] { FSCalcuRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #region User
        /// <summary>
        /// Reads one User row by name. An unknown name gives a User with an empty Name.
        /// </summary>
        public static User GetCrrtUserInfo(string userName)
        {
            User user = new User();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // The reader below takes the fields by position, so this column order must match
                // the indexes 0 to 15.
                cmd.CommandText = "SELECT [Name],[Password],[UserType],[ToolManagement],[ToolTransfer],[ProgramUpload],[Mcode],[Gcode]," +
                                  "[MA],[MB],[MD],[ME],[MF],[MG],[MH],[MK] FROM [dbo].[User] WHERE [Name]=@Name";
                // AddWithValue with a plain null would leave the parameter unsupplied, so a null
                // name is sent as DBNull instead.
                cmd.Parameters.AddWithValue("@Name", (object)userName ?? DBNull.Value);
                conn.Open();
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    // Only the first matching row is read. If no row matches, every field keeps
                    // its default value.
                    if (sdr.Read())
                    {
                        user.Name = myConvertor.ToString(sdr[0]);
                        user.Password = myConvertor.ToString(sdr[1]);
                        user.UserType = myConvertor.ToString(sdr[2]);
                        user.ToolManagement = myConvertor.ToBool(sdr[3]);
                        user.ToolTransfer = myConvertor.ToBool(sdr[4]);
                        // The ProgramUpload column fills JobControl, Mcode fills MCodeEdit and
                        // Gcode fills GCodeEdit.
                        user.JobControl = myConvertor.ToBool(sdr[5]);
                        user.MCodeEdit = myConvertor.ToBool(sdr[6]);
                        user.GCodeEdit = myConvertor.ToBool(sdr[7]);
                        // Columns 8 to 15 map one to one onto the User fields of the same names.
                        user.MA = myConvertor.ToBool(sdr[8]);
                        user.MB = myConvertor.ToBool(sdr[9]);
                        user.MD = myConvertor.ToBool(sdr[10]);
                        user.ME = myConvertor.ToBool(sdr[11]);
                        user.MF = myConvertor.ToBool(sdr[12]);
                        user.MG = myConvertor.ToBool(sdr[13]);
                        user.MH = myConvertor.ToBool(sdr[14]);
                        user.MK = myConvertor.ToBool(sdr[15]);
                    }
                }
            }
            return user;
        }

        private void LoginFn()
        {
            // The name is trimmed here and again in ExitFn; the password is hashed exactly as
            // typed.
            User user = GetCrrtUserInfo(UserTBEx.Text.Trim());
            MD5 md5 = new MD5();
            // An unknown name stops here, before any password is compared.
            if (string.IsNullOrEmpty(user.Name))
            {
                MsgLab.Text = "The user name has not been defined!";
                return;
            }
            // A stored hash of the empty string counts as no password set, and whatever was typed
            // is ignored.
            if (user.Password == md5.getMD5ofStr(""))
            {
                // No password yet: CreateUserPwdFrm saves one and calls ExitFn, which leads to MainForm.
                ShowDialogForm(new CreateUserPwdFrm(user.Name));
            }
            else if (user.Password == md5.getMD5ofStr(PwdTBEx.Text))
            {
                // The user is stored before Close so the next page can read its rights.
                TWformObject.Instance.user = user;
                TWformObject.Run = typeof(Mainpage.MainForm).Name;
                Close();
            }
            else
            {
                // Only UserType "Master" picks the Master notice; every other type gets "User".
                // The cleared box is refocused for another try.
                ShowDialogForm(new WrongPwdFrm(user.UserType == "Master" ? "Master" : "User"));
                PwdTBEx.Text = "";
                SetFocus(PwdTBEx);
            }
        }

        /// <summary>
        /// Reached when CreateUserPwdFrm has saved the first password: reload the user, then MainForm.
        /// </summary>
        public override void ExitFn()
        {
            // The user is re-read so the stored copy carries the newly saved password hash.
            TWformObject.Instance.user = GetCrrtUserInfo(UserTBEx.Text.Trim());
            base.ExitFn();
        }
        #endregion

        #region Event
        private void SetFocus(TextBoxEx tb)
        {
            // myTxtBox is the box that the on-screen keyboard types into.
            myTxtBox = tb;
            tb.Focus();
            myFunctionModel.SetCursorToEnd(tb);
        }

        private void LoginFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SetFocus(UserTBEx);
                // If StartPage is "SECMLOGcust" but the file is missing, none of the later names
                // match, so the default SECMLOG-B picture is used.
                string sp = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "StartPage"), myStaticVar.ConnStrTWMDB));
                if (sp == "SECMLOGcust" && File.Exists(@"C:\SAM\StartPage\SECMLOGcust.jpg"))
                    BackgroundImage = myGetImage.GetImage(@"C:\SAM\StartPage\SECMLOGcust.jpg");
                else if (sp == "SECMLOG2")
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SECMLOG2.jpg");
                else if (sp == "SECMLOG")
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SECMLOG.jpg");
                else
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SECMLOG-B.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void LoginFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // The base areas are checked before myRectArray, so an overlapping touch goes to
                // Next, Help or Exit first.
                if (RectArray[0].IsInside(x, y))
                {
                    LoginFn();
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    myFunctionModel.Help(GetType().Name, this);
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    // Exit calls ExitProg, not the overridden ExitFn, so no user is loaded.
                    ExitProg();
                }
                else if (myRectArray[0].IsInside(x, y))
                {
                    // No login is needed for the calculator; it is opened the same way as
                    // MainForm, through Run and Close.
                    TWformObject.Run = typeof(Mainpage.FSCalcuFrm).Name;
                    Close();
                }
                else
                {
                    KeyBdEditBaseClick(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void LoginFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // These are the same four areas as in the Click handler; any other point goes to
                // the keyboard's hover handling.
                if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || myRectArray[0].IsInside(e.X, e.Y))
                    myFunctionModel.SetHandCursor(this);
                else
                    KeyBdMouseMove(e.X, e.Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TBEx_Click(object sender, EventArgs e)
        {
            // Touching a box clears the previous error and makes that box the keyboard's target.
            MsgLab.Text = "";
            SetFocus((TextBoxEx)sender);
        }
        #endregion

        /// <summary>
        /// Both boxes get the same style and click handler. PasswordChar masks only the password,
        /// and MsgLab is brought in front of the boxes.
        /// </summary>
        private void InitializeComponent()
        {
            UserTBEx = new TextBoxEx();
            PwdTBEx = new TextBoxEx();
            SuspendLayout();
            foreach (TextBoxEx tb in new TextBoxEx[] { UserTBEx, PwdTBEx })
            {
                tb.BorderStyle = BorderStyle.FixedSingle;
                tb.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
                tb.Size = new Size(240, 31);
                tb.TextAlign = HorizontalAlignment.Center;
                tb.Click += new EventHandler(TBEx_Click);
                Controls.Add(tb);
                tb.BringToFront();
            }
            UserTBEx.Location = new Point(392, 300);
            UserTBEx.Name = "UserTBEx";
            PwdTBEx.Location = new Point(392, 370);
            PwdTBEx.Name = "PwdTBEx";
            PwdTBEx.PasswordChar = '*';
            ClientSize = new Size(1024, 768);
            Name = "LoginFrm";
            Text = "LoginFrm";
            Load += new EventHandler(LoginFrm_Load);
            Click += new EventHandler(LoginFrm_Click);
            MouseMove += new MouseEventHandler(LoginFrm_MouseMove);
            MsgLab.BringToFront();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
