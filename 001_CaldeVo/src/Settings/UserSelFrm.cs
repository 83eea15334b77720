/*
 * Lists users of type User from the database and shows them six at a time on six clickable labels,
 * paged by minus and plus hot areas near the bottom of the form. On load, the form sets up the two
 * paging rectangles, reads the user list into memory and fills the labels for page 1. The page
 * field and the list are shared state: paging changes page, and ShowUserName redraws the labels
 * and paging icons from it. Clicking a label highlights it and, depending on the static
 * CallClassType, opens module access for that user or goes to its password step.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CaldeVo.Common;
namespace CaldeVo.Settings
{
    public partial class UserSelFrm : my16BttnForm
    {
        #region Intial

        /// <summary>
        /// Set by the opening code to the type name of the form that opened this one. InputEvent
        /// branches on it, and the close rectangle writes it back to TWformObject.Run.
        /// </summary>
        public static string CallClassType = string.Empty;
        /// <summary>
        /// Page size; it matches the six user labels.
        /// </summary>
        const int constNum = 6;
        /// <summary>
        /// Holds MinusRect at index 0 and PlusRect at index 1. The click, move and double-click
        /// handlers index it in that order.
        /// </summary>
        MyRectangle[] myRectArray;
        /// <summary>
        /// One-based page number. Page p shows list entries (p-1)*6 to (p-1)*6+5.
        /// </summary>
        int page = 1;
        List<ID_Name_Data> User_ID_Name_List = new List<ID_Name_Data>();
        public UserSelFrm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        protected override CreateParams CreateParams
        {
            // Adds the Win32 extended style WS_EX_COMPOSITED, so the form and its child controls
            // are painted together, which reduces flicker over the background image.
            get { CreateParams e = base.CreateParams; e.ExStyle |= 0x02000000; return e; }
        }

        /// <summary>
        /// Hit areas for paging, placed roughly over minusPicBox and plusPicBox.
        /// </summary>
        MyRectangle MinusRect = new MyRectangle(7, 512, 62, 56);
        MyRectangle PlusRect = new MyRectangle(287, 512, 61, 56);
        #endregion

        #region Event

        private void myInitial()
        {
            myRectArray = new MyRectangle[] { MinusRect, PlusRect };
            // Passed by ref so the helper can adjust or replace the rectangles. Must run before
            // any hit test reads myRectArray.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBkgImage()
        {
            try
            {
                // Relative paths, so they resolve against the process working directory.
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\UAP.jpg");
                minusPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\UAP-Stk.jpg");
                plusPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\UAP-Stk.jpg");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SetMiuPlusVis()
        {
            SetMinusPicVis(); SetPlusPicVis();
        }

        private void SetMinusPicVis()
        {
            // Minus icon is hidden on any page after the first and shown on page 1.
            if (page > 1) { minusPicBox.Visible = false; }
            else { minusPicBox.Visible = true; }
        }

        private void SetPlusPicVis()
        {
            // The plus icon is hidden while the list holds at least page*6 entries. With 13 users
            // it is hidden on page 1 (13 >= 6) and page 2 (13 >= 12). On page 3 the check fails
            // (13 < 18).
            if (User_ID_Name_List.Count >= (page * constNum))
            { plusPicBox.Visible = false; }
            else
            {
                // Second test: the list count plus six is below page*6 and all six labels are
                // filled. For 13 users on page 3, 19 < 18 is false, so the icon is shown.
                if (User_ID_Name_List.Count + constNum < (page * constNum) && ((User1Label.Text != "") && (User2Label.Text != "") && (User3Label.Text != "") && (User4Label.Text != "") && (User5Label.Text != "") && (User6Label.Text != "")))
                { plusPicBox.Visible = false; }
                else { plusPicBox.Visible = true; }
            }
        }

        private void ShowUserName()
        {
            // Start index of the current page; page 2 gives 6, so the labels show entries 6 to 11.
            int index = (this.page - 1) * 6;

            this.SetUserNameFn(index, this.User1Label);
            this.SetUserNameFn(index + 1, this.User2Label);
            this.SetUserNameFn(index + 2, this.User3Label);
            this.SetUserNameFn(index + 3, this.User4Label);
            this.SetUserNameFn(index + 4, this.User5Label);
            this.SetUserNameFn(index + 5, this.User6Label);
            // Runs after the labels are filled because SetPlusPicVis reads their text.
            SetMiuPlusVis();
        }

        private void SetUserNameFn(int i, Label lab)
        {
            // Labels past the end of the list are cleared, so a short last page leaves the lower
            // labels blank.
            if (this.User_ID_Name_List.Count > i)
            {
                lab.Text = this.User_ID_Name_List[i].Name;
            }
            else
            {
                lab.Text = "";
            }
        }

        private void ReadDataFromDB()
        {
            // The list is rebuilt from scratch on each read.
            this.User_ID_Name_List.Clear();
            ID_Name_Data inf = new ID_Name_Data();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder cmdText1 = new StringBuilder();
                cmdText1.Append("SELECT [ID],[Name] FROM [dbo].[");
                cmdText1.Append(SQLFunctions.tableName.User.ToString());
                cmdText1.Append("] WHERE [UserType]='");
                cmdText1.Append(UserType.User.ToString());
                // Users with an empty Name are excluded, and results come back sorted by name,
                // which fixes the paging order.
                cmdText1.Append("' AND [Name]<>'' ORDER BY [Name] ASC");
                SqlCommand cmd1 = conn.CreateCommand();
                cmd1.CommandText = cmdText1.ToString();
                conn.Open();
                using (SqlDataReader sdr1 = cmd1.ExecuteReader())
                {
                    while (sdr1.Read())
                    {
                        inf.ID = myConvertor.ToInt16(sdr1[0]);
                        inf.Name = sdr1[1].ToString();
                        this.User_ID_Name_List.Add(inf);
                    }
                    sdr1.Close();
                }
                conn.Close();
            }
            // Resets to page 1 because the list contents may have changed.
            this.page = 1;
            ShowUserName();
        }

        private void UserSelFrm_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Order matters: the paging rectangles and the user list must exist before the
                // labels are filled or any click is hit-tested.
                myInitial();
                ReadDataFromDB();
                ShowUserName();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally
            {
                try
                {
                    // In finally, so the background images load even if the database read fails.
                    SetBkgImage();
                }
                catch (Exception er)
                {
                    MsgLab.Text = er.Message;
                }
            }
        }

        private void UserSelFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int x, y;
                // Gets the cursor position, with MsgLab passed to the helper. The checks below use
                // base-class RectArray entries 1 and 3 first, then the paging rectangles.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if ((RectArray[1].IsInside(x, y)))
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if ((RectArray[3].IsInside(x, y)))
                {
                    // Passes the caller's type name back through TWformObject.Run before closing.
                    TWformObject.Run = CallClassType;
                    this.Close();
                }
                else if (this.myRectArray[0].IsInside(x, y)) { MinusClick(); }
                else if (this.myRectArray[1].IsInside(x, y)) { PlusClick(); }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void PlusClick()
        {
            // Number of entries shown up to and including this page. Paging forward needs at least
            // one entry beyond it: with 12 users on page 2, 12 > 12 fails and "No more!" is shown.
            int yuValue = constNum * page;
            if (User_ID_Name_List.Count > yuValue)
            {
                page++;
                ShowUserName();
            }
            else { MsgLab.Text = "No more!"; }
        }

        private void MinusClick()
        {
            // Stops at page 1; a minus click there does nothing.
            if (page > 1)
            {
                page--;
                ShowUserName();
            }
        }

        private void UserSelFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Hand cursor over any of the four hot areas also handled by UserSelFrm_Click.
                if ((RectArray[1].IsInside(x, y)) || (RectArray[3].IsInside(x, y)) || (myRectArray[0].IsInside(x, y)) || (myRectArray[1].IsInside(x, y))) { myFunctionModel.SetHandCursor(this); }
                else { myFunctionModel.SetArrowCursor(this); }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SetUserLabelBkColor(int index)
        {
            try
            {
                // Every label is reset to white first, so only the chosen one stays highlighted.
                // An index outside 1 to 6 leaves all six white.
                myFunctionModel.SetWhiteColor(User1Label);
                myFunctionModel.SetWhiteColor(User2Label);
                myFunctionModel.SetWhiteColor(User3Label);
                myFunctionModel.SetWhiteColor(User4Label);
                myFunctionModel.SetWhiteColor(User5Label);
                myFunctionModel.SetWhiteColor(User6Label);
                switch (index)
                {
                    case 1: myFunctionModel.SetKhakiColor(User1Label); break;
                    case 2: myFunctionModel.SetKhakiColor(User2Label); break;
                    case 3: myFunctionModel.SetKhakiColor(User3Label); break;
                    case 4: myFunctionModel.SetKhakiColor(User4Label); break;
                    case 5: myFunctionModel.SetKhakiColor(User5Label); break;
                    case 6: myFunctionModel.SetKhakiColor(User6Label); break;
                }
            }
            catch { throw new Exception("Failed to set user back color!"); }
        }

        private string GetCrrtUserInfo(string name)
        {
            string pwd = "";
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd1 = conn.CreateCommand();
                // The name goes in as a parameter. If several rows share the name, the last one
                // read wins. If none match, an empty string is returned.
                cmd1.CommandText = "SELECT [Password] FROM [dbo].[" + SQLFunctions.tableName.User.ToString() + "] WHERE [Name]=@Name";
                cmd1.Parameters.AddWithValue("@Name", name);
                conn.Open();
                using (SqlDataReader sdr1 = cmd1.ExecuteReader())
                {
                    while (sdr1.Read())
                    {
                        pwd = myConvertor.ToString(sdr1[0]);
                    }
                    sdr1.Close();
                }
                conn.Close();
            }
            return pwd;
        }

        private void SecuGuideFn(string userName)
        {
            if (!userName.Equals(""))
            {
                // The stored password is compared with the MD5 of an empty string. A match leads
                // to the create-password form instead of the password entry.
                MD5 md5 = new MD5();
                string md5Str = md5.getMD5ofStr("");
                if (md5Str == GetCrrtUserInfo(userName))//表示未设置密码
                {
                    CreateUserPwdFrm cupFrm = new CreateUserPwdFrm(userName);
                    this.ShowDialogForm(cupFrm);
                }
                else
                {
                    SecuGuide picKeyboardUAPwd = new SecuGuide(MyFormControl.FormName.UserAccount.ToString(), userName);
                    // Hidden while the dialog is up. It is shown again only when the dialog ends
                    // with neither Exit nor GoToNextPage set.
                    this.Hide();
                    picKeyboardUAPwd.ShowDialog(this);
                    if (picKeyboardUAPwd.Exit)
                    {
                        picKeyboardUAPwd.Dispose();
                        // Exit takes precedence over GoToNextPage when both are set.
                        ExitFn();
                    }
                    else if (picKeyboardUAPwd.GoToNextPage)
                    {
                        picKeyboardUAPwd.Dispose();
                        this.Close();
                    }
                    else
                    {
                        this.Show();
                        picKeyboardUAPwd.Dispose();
                    }
                }
            }
            else { MsgLab.Text = "The user name has not been defined!"; }
        }

        private void InputEvent(Label lb, int index)
        {
            try
            {
                // Clears the previous message and highlights the label before branching, so the
                // selection shows even when no action follows.
                CleanUpMsg();
                string userName = lb.Text;
                SetUserLabelBkColor(index);
                // Only the SystemControl and SetMainFrm callers trigger an action; any other
                // CallClassType only highlights. The SetMainFrm path checks for an empty name
                // inside SecuGuideFn.
                if (CallClassType == typeof(SystemControl).Name)
                {
                    if (userName != "")
                    {
                        // Passed through a static field before the ModuleAccess form is created.
                        ModuleAccess.UserNameSelected = userName;
                        ModuleAccess frm = new ModuleAccess();
                        this.ShowDialogForm(frm);
                    }
                    else { MsgLab.Text = "The user name has not been defined yet!"; }
                }
                else if (CallClassType == typeof(SetMainFrm).Name)
                {
                    SecuGuideFn(userName);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void User1Label_Click(object sender, System.EventArgs e)
        {
            // The number passed is the label's position, 1 to 6, for highlighting only; the name
            // comes from the label text.
            InputEvent((Label)sender, 1);
        }

        private void User2Label_Click(object sender, System.EventArgs e)
        {
            InputEvent((Label)sender, 2);
        }

        private void User3Label_Click(object sender, System.EventArgs e)
        {
            InputEvent((Label)sender, 3);
        }

        private void User4Label_Click(object sender, System.EventArgs e)
        {
            InputEvent((Label)sender, 4);
        }

        private void User5Label_Click(object sender, System.EventArgs e)
        {
            InputEvent((Label)sender, 5);
        }

        private void User6Label_Click(object sender, System.EventArgs e)
        {
            InputEvent((Label)sender, 6);
        }

        private void UserLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Uses toolTip1 from the base class. The designer wires this handler to labels 1
                // to 5 only.
                myFunctionModel.ShowToolTipMsg(toolTip1, (Label)sender, "Click here to select this user");
            }
            catch (Exception er) { MsgLab.Text = er.Message; }
        }

        private void UserSelFrm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Double-clicks on a hot area are ignored, so fast clicks on paging or help do not
                // minimize the form.
                if ((RectArray[1].IsInside(x, y)) || (RectArray[3].IsInside(x, y)) || (myRectArray[0].IsInside(x, y)) || (myRectArray[1].IsInside(x, y))) { return; }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }
        #endregion
    }
}
