/*
 * Password prompt built on the PadBaseForm keypad. It runs one action, chosen by the Message
 * string, once the typed password matches a stored one. NextFn hashes the text with
 * md5.getMD5ofStr and compares the result with the current user's stored Password. On a match, it
 * calls the owner form's save or write method, or clears the SystemLocked flag, then closes. On a
 * mismatch, it hands over to WrongPwdFrm through ShowIncrrtPage. NextFn can be reached by clicking
 * the enter region or through the hidden EnterButton, which is the form's AcceptButton, so
 * pressing Enter also submits.
 */
using System;
using System.Windows.Forms;
using System.Text;

using System.Drawing;          //Image
using System.Collections;      //ArrayList

using CaldeVo.Common;
using CaldeVo.ToolStatus;
using CaldeVo.JobControl;


namespace CaldeVo
{
    public partial class SecuGuide : PadBaseForm
    {
        public bool GoToNextPage;
        /// <summary>
        /// Action key that NextFn switches on, such as "SaveTlData" or "SystemLocked". Any other
        /// value makes Enter do nothing.
        /// </summary>
        private string Message;
        private MD5 md5 = new MD5();
        
        /// <summary>
        /// Stays empty unless the second constructor is used. A non-empty value selects the UPASS
        /// picture and names the account that the "UserAccount" and "SystemLocked" cases check.
        /// </summary>
        private string userName = "";

        /// <summary>
        /// Any exception from building the form is shown in MsgLab instead of being thrown to the
        /// caller.
        /// </summary>
        public SecuGuide(String message)
        {
            try
            {
                InitializeComponent();
                Message = message;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, which reduces flicker when the full-size background image
                // redraws.
                CreateParams cp  = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED :=33554432=$2000000
                return cp;
            }
        }

        public SecuGuide(String message, String userName)
        {
            try
            {
                InitializeComponent();
                Message = message;
                this.userName = userName;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SecuGuide_Load(object sender, EventArgs e)
        {
            try
            {
                // The background is set in finally, so the picture still loads if focusing the
                // password box throws.
                SetFocus(Password);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackGroundPic();
            }
        }

        private void SetBackGroundPic()
        {
            try
            {
                // Picture choice: with userName "Bob" the result is UPASS. With an empty userName
                // and a current user of type "Master" it is MPASS. With any other type it is
                // UPASS.
                if (userName != "") 
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\UPASS.jpg");
                }
                else
                {
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MPASS.jpg");
                    }
                    else
                    {
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\UPASS.jpg");
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
       
        private void SetFocus(TextBoxEx tb)
        {
            // Makes tb the keypad's current myTxtBox, gives it focus and moves the caret to the
            // end, so keypad input is appended.
            myTxtBox = tb;
            myTxtBox.Focus();
            myFunctionModel.SetCursorToEnd(myTxtBox);
        }

        private bool CheckMachineOn()
        {
            // Reads machine entries 0 through 3, so that collection must hold at least four, and
            // stops at the first one whose RunOn is set.
            int i=0;
            bool rtn = false;
            do
            {
                if (TWformObject.Instance.machine[i].RunOn)
                {
                    rtn = true;
                    break;
                }
                i++;
            } while (i < 4);

            return rtn;
        }


        private void SecuGuide_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // RectArray indices 0, 2 and 3 are the enter, exit and clear regions. Any other
                // click point goes to the keypad handler.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))  // enter
                {
                    NextFn();
                }
                else if (RectArray[2].IsInside(x, y))  // exit
                {
                    // While the system is locked, exit only closes this prompt instead of calling
                    // ExitFn.
                    if (Message == "SystemLocked")
                    {
                        Close();
                    }
                    else
                    {
                        ExitFn();
                    }
                }
                else if (RectArray[3].IsInside(x, y))  // clear
                {
                    // The clear region closes the prompt without checking anything.
                    Close();
                }
                else
                {
                    PadBaseClick(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void NextFn()
        {
            // Only the hashed text is compared, because the stored Password values are checked
            // against getMD5ofStr output.
            String inPwd = md5.getMD5ofStr(Password.Text);
            switch (Message)
            {
                case "SaveTlData":
                    if (TWformObject.Instance.user.Password == inPwd)
                    {
                        // The cast throws if the owner is not a TlData. The exception is then
                        // shown in MsgLab by the calling handler.
                        TlData tl = (TlData)Owner;
                        tl.Save();
                        Close();
                    }
                    else
                    {
                        ShowIncrrtPage(TWformObject.Instance.user.UserType == "Master" ? "Master" : "User");
                    }
                    break;
                case "SaveBinOrCMTlData":
                    if (TWformObject.Instance.user.Password == inPwd)
                    {
                        // If the owner is neither form type, nothing is saved and the prompt stays
                        // open.
                        if (Owner.GetType().Name == typeof(CMTlDataFrm).Name)
                        {
                            CMTlDataFrm cmTl = (CMTlDataFrm)Owner;
                            cmTl.Save();
                            Close();
                        }
                        else if (Owner.GetType().Name == typeof(BinTlDataFrm).Name)
                        {
                            BinTlDataFrm binTl = (BinTlDataFrm)Owner;
                            binTl.Save();
                            Close();
                        }
                    }
                    else
                    {
                        ShowIncrrtPage(TWformObject.Instance.user.UserType == "Master" ? "Master" : "User");
                    }
                    break;
                case "SaveAliaTlData":
                    if (TWformObject.Instance.user.Password == inPwd)
                    {
                        TlDataAlias tl = (TlDataAlias)Owner;
                        tl.Save();
                        Close();
                    }
                    else
                    {
                        ShowIncrrtPage(TWformObject.Instance.user.UserType == "Master" ? "Master" : "User");
                    }
                    break;
                case "UserAccount":
                    // Checks the named account's password, not the logged-in user's. On success,
                    // the password dialog opens over this prompt, which stays open.
                    User user = LoginFrm.GetCrrtUserInfo(userName);
                    if (user.Password == inPwd)
                    {
                        CreateUserPwdFrm cUser = new CreateUserPwdFrm(userName);
                        ShowDialogForm(cUser);
                    }
                    else
                    {
                        ShowIncrrtPage("User");
                    }
                    break;
                case "SystemLocked":
                    // When the locked prompt was opened for "Master", only the current user's
                    // password is accepted.
                    if (userName == "Master")
                    {
                        if (TWformObject.Instance.user.Password == inPwd)
                        {
                            String cmd = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "SystemLocked");
                            // The lock is cleared in memory only when the update reports exactly
                            // one changed row. Otherwise, MsgLab reports the failure and the
                            // prompt stays open.
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1)
                            {
                                myStaticVar.SystemLocked = false;
                                StringBuilder s = new StringBuilder();
                                s.Append("Unlock system");
                                // A failed event-log write only sets MsgLab. The unlock still
                                // stands and the form still closes.
                                if (!myFunctionModel.SaveEventLog(s.ToString(), ""))
                                {
                                    MsgLab.Text = "Failed to save event log!";
                                }
                                myStaticVar.SystemLocked = false;
                                Close();
                            }
                            else
                            {
                                MsgLab.Text = "Failed to save data!";
                            }
                        }
                        else
                        {
                            ShowIncrrtPage("Master");
                        }
                    }
                    else
                    {
                        // Here either the current user's password or the stored password of the
                        // "Master" row in the User table unlocks the system.
                        String cmd = SQLFunctions.CmdSelect("User", "Password", "Name", "Master");
                        String mPwd = myConvertor.ToString(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));
                        if (TWformObject.Instance.user.Password == inPwd || mPwd == inPwd)
                        {
                            String cmd2 = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "SystemLocked");
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd2) == 1)
                            {
                                myStaticVar.SystemLocked = false;
                                StringBuilder s = new StringBuilder();
                                s.Append("Unlock system");
                                if (!myFunctionModel.SaveEventLog(s.ToString(), ""))
                                {
                                    MsgLab.Text = "Failed to save event log!";
                                }
                                myStaticVar.SystemLocked = false;
                                Close();
                            }
                            else
                            {
                                MsgLab.Text = "Failed to save data!";
                            }
                        }
                        else
                        {
                            ShowIncrrtPage("User");
                        }
                    }
                    break;
                case "ExtractTlData":
                    if (TWformObject.Instance.user.Password == inPwd)
                    {
                        // The owner must be an Extractor, and WriteToolData runs only after the
                        // password matches.
                        Extractor extractor = (Extractor)Owner;
                        extractor.WriteToolData();
                        Close();
                    }
                    else
                    {
                        ShowIncrrtPage(TWformObject.Instance.user.UserType == "Master" ? "Master" : "User");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// id picks the wrong-password page variant. This prompt is hidden while that page is shown
        /// modally.
        /// </summary>
        private void ShowIncrrtPage(String id)
        {
            WrongPwdFrm wrongPwd = new WrongPwdFrm(id);
            Hide();
            wrongPwd.ShowDialog(this);
            // A wrong password while locked always closes the prompt, whatever was chosen on the
            // wrong-password page. Otherwise, that page's Exit flag decides between ExitFn and
            // showing this prompt again.
            if (Message == "SystemLocked")
            {
                wrongPwd.Dispose();
                Close();
            }
            else if (wrongPwd.Exit)
            {
                wrongPwd.Dispose();
                ExitFn();
            }
            else
            {
                Show();
                wrongPwd.Dispose();
            }
            // The typed text is cleared in every branch, so a retry starts from an empty box.
            Password.Text = "";
        }

        private void SecuGuide_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the event's own coordinates, while the click handlers read them through
                // GetCursoXY.
                int x = e.X;
                int y = e.Y;
                if (RectArray[0].IsInside(x, y) ||
                   RectArray[2].IsInside(x, y) ||
                   RectArray[3].IsInside(x, y))
                {
                    // The hand cursor marks the three action regions. Everywhere else, the
                    // keypad's own hover handling applies.
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    PadMouseMove(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void EnterButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from NextFn, such as a failed owner cast or a database error, appear
                // in MsgLab instead of closing the form.
                NextFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SecuGuide_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Double-clicks on the action regions or the '.' key are ignored, so quick
                // repeated taps there do not minimize the form.
                if (RectArray[0].IsInside(x, y) ||  //enter
                    RectArray[2].IsInside(x, y) ||  //exit
                    RectArray[3].IsInside(x, y) ||  //clear
                    PadRect[16].IsInside(x, y))     //'.'
                {
                    return;
                }

                // A double-click anywhere else minimizes the prompt.
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            
        }

        private void Password_Click(object sender, EventArgs e)
        {
            try
            {
                // Tapping the box discards what was typed and gives focus back to it, so the entry
                // starts over.
                Password.Text = "";
                SetFocus(Password);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
