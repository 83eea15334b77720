/*
 * Shows one alias tool holder from the tool wall and lets the user assign a Common or Bin tool to
 * it, delete it, edit its description, define its profile or jump to its master holder. Load takes
 * the chosen one-based tool number from myStaticVar and reads that entry from the shared
 * TWformObject tool array. It keeps a copy in oriTl, fills the labels and fetches the alias
 * numbers for the master's tool group from the database. Clicks are hit-tested against rectangles
 * from the base form and three local rectangles. Navigation sets the target form's static
 * CallClassType, puts the target's type name in TWformObject.Run and closes this form. Assignment
 * runs shank or taper match checks when profiles are on, then writes a TlAssembly row, flags the
 * tables, logs an event and opens TlData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Derives from my16BttnForm, which supplies RectArray, MsgLab, ExitFn, ReturnFn,
    /// ShowDialogForm, CleanUpMsg and Exit, all used below; the designer sets a fixed 1024x768
    /// client area.
    /// </summary>
    public class TlHdAliasFrm : my16BttnForm
    {
        /// <summary>
        /// The three local hit areas in a fixed order: index 0 assigns a Common tool, 1 assigns a
        /// Bin tool and 2 goes to the master holder. The click handler and IsActiveRect both rely
        /// on this order.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Design-time positions of the Common-tool assignment area; myInitial passes them through
        /// Co_ordinateInitial before any hit test uses them.
        /// </summary>
        MyRectangle AsgnCMTlRect = new MyRectangle(763, 496, 113, 232);
        MyRectangle AsgnBnTlRect = new MyRectangle(887, 496, 113, 232);
        MyRectangle MastTlHdRect = new MyRectangle(207, 402, 140, 82);
        /// <summary>
        /// Tool numbers returned for the master's tool group at load; its Count is shown as the
        /// alias total, and ShowAllAliasTl lists only the positive entries.
        /// </summary>
        List<int> AliasTlHd = new List<int>();

        /// <summary>
        /// One-based position of the shown tool in TWformObject.Instance.tool, copied from
        /// myStaticVar.TlNumChosen at load, so every array access subtracts one. Being static, it
        /// is shared by all instances of this form.
        /// </summary>
        private static int TlNum;
        /// <summary>
        /// The tool read at load from the shared tool array; the assignment methods change its
        /// fields and restore them from oriTl if the insert fails.
        /// </summary>
        private Tool tool;
        /// <summary>
        /// Snapshot filled at load by CopyDataFromTool, used only to roll back tool after a failed
        /// assembly insert.
        /// </summary>
        private Tool oriTl = new Tool();
        /// <summary>
        /// Read once at load from the Profile setting; it gates the shank panel, the shank
        /// prechecks and match checks during assignment, and profile editing.
        /// </summary>
        private bool profileOn;

        /// <summary>
        /// Name of the form that opened this one, set by that caller before navigation; it is
        /// passed to ReturnFn and forwarded to TlData or TlHdFrm when moving on.
        /// </summary>
        public static string CallClassType = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label AllAliasNumLab;
        private System.Windows.Forms.Label MasterToolNum;
        private System.Windows.Forms.Label ToolName;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Label ToolUserLabel;
        private System.Windows.Forms.RichTextBox ToolDisc;
        private System.Windows.Forms.Label TlWallNum;
        private DoubleBufferPanel ShankTaperPanel;
        private System.Windows.Forms.Label ShankTaperLab;
        private System.Windows.Forms.Button ToolTypePicBttn;
        private System.Windows.Forms.PictureBox ProfPicBox;

        public TlHdAliasFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint the form and all its child windows bottom to
        /// top with double buffering, which reduces flicker when the transparent labels redraw over
        /// the background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Must run before any hit test: myRectArray has no initializer and stays null until this
        /// builds it, so the click and mouse-move handlers would throw if it were skipped.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { AsgnCMTlRect, AsgnBnTlRect, MastTlHdRect };
            // Passed by ref, so the helper may adjust the rectangles or replace the whole array.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Copies the tool's display fields into the labels; MasterToolNum's text is also what
        /// GoToMaster checks before navigating.
        /// </summary>
        private void UpdateFormValue()
        {
            TlWallNum.Text = TlNum.ToString();
            ToolName.Text = tool.HdName;
            ShowDescription();
            ToolUserLabel.Text = tool.Username;    // show the person who uses this tool lately
            MasterToolNum.Text = tool.MasterTn.ToString();
        }

        /// <summary>
        /// Kept separate so ToolDesc_Click can refresh only the description after the note editor
        /// closes.
        /// </summary>
        private void ShowDescription()
        {
            ToolDisc.Text = tool.Description;
        }

        /// <summary>
        /// A tool number of zero or below skips the picture. Otherwise the file name in
        /// tool.HdPicture is turned into a path and drawn on the picture button, with MsgLab handed
        /// to the helper.
        /// </summary>
        private void GetToolPic()
        {
            if (TlNum > 0)
            {
                myGetImage.GetTlBackgroundImage(ToolTypePicBttn, myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
            }
        }

        /// <summary>
        /// The status picture depends on the use status, the alias value and the tool number, all
        /// passed to TWPanelFn.
        /// </summary>
        private void ShowTlStatus()
        {
            TWPanelFn.UpdateTlHdStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, TlNum);
        }

        /// <summary>
        /// Picks the advanced or basic background by myStaticVar.AdvancedVer. If the image load
        /// throws, the assignment is skipped, the old background stays and the exception text goes
        /// to MsgLab.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMHldais-C.jpg");
                }

                else
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMHldais-B.jpg");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Order matters: rectangles first, then the chosen tool, then the check on its picture
        /// file, which can end the program before anything is shown. The background is set in
        /// finally, so it appears even when an earlier step throws.
        /// </summary>
        private void TlHdAliasFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                profileOn = myFunctionModel.ProfileOn();
                TlNum = myStaticVar.TlNumChosen;
                // TlNum is one-based; a value of 0 gives index -1 and throws, and the outer catch
                // turns that into a MsgLab message with most labels left empty.
                tool = TWformObject.Instance.tool[TlNum - 1];

                try
                {
                    string picPath = tool.HdPicture;
                    // An empty picture path skips the check. If ChkTlImgFileModifiedFn returns
                    // true, a warning is shown, Run is set to ExitProgram and the form closes
                    // without loading anything else.
                    if (picPath != "" && (myFunctionModel.ChkTlImgFileModifiedFn(picPath)))
                    {
                        myFunctionModel.ProgCorrptedWarn(picPath);
                        TWformObject.Run = "ExitProgram";
                        this.Close();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the picture check are shown, but loading continues.
                    MsgLab.Text = (ex.Message);
                }

                // Taken before any field changes, so a failed assignment can restore every field,
                // including the description.
                oriTl.CopyDataFromTool(tool);  //save the original value
                UpdateFormValue();
                GetToolPic();

                //get all alias tool No, include itself
                AliasTlHd = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", TWformObject.Instance.tool[tool.MasterTn - 1].ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                // The master's entry is found at MasterTn minus one, and its ToolGroup selects the
                // rows. The label shows the raw row count, while ShowAllAliasTl filters out
                // non-positive numbers when listing them.
                AllAliasNumLab.Text = AliasTlHd.Count.ToString();

                ShowTlStatus();
                // The sticker image is always loaded here; ShowProfSticker at the end decides
                // whether it is visible.
                ProfPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Prof9-Stk.jpg");

                myFunctionModel.GetTlTypePic(TlTypepic);

                // ShowShankVal checks AdvancedVer again itself, because ToolTypePicBttn_Click
                // calls it after profile editing without this guard.
                if (myStaticVar.AdvancedVer && profileOn)
                {
                    ShowShankVal();
                }
                else  //basic version or profile switched off
                {
                    ShankTaperPanel.Visible = false;
                }

                ShowProfSticker();
            }
            catch (Exception ex)
            {
                // Any failure here leaves the form open with partly filled labels and the
                // exception text in MsgLab.
                MsgLab.Text = (ex.Message);
            }
            finally
            {
                SetBackGround();
            }
        }

        /// <summary>
        /// The sticker shows only in the advanced version, and only when the holder has a profile
        /// name and that file exists in the holder profile folder. Unlike the shank panel, it does
        /// not depend on profileOn.
        /// </summary>
        private void ShowProfSticker()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (tool.HdProfile != "" && File.Exists("C:\\SAM\\Profile\\Holder\\" + tool.HdProfile))
                {
                    ProfPicBox.Visible = true;
                }
                else
                {
                    ProfPicBox.Visible = false;
                }
            }
            else
            {
                ProfPicBox.Visible = false;
            }
        }

        /// <summary>
        /// Picks what the shank panel shows from the holder name text: a straight-shank diameter
        /// for Lock and Shrink holders, a Morse taper size for Morse Taper holders, and no panel
        /// otherwise. A returned -1 means unset and leaves the label empty.
        /// </summary>
        private void ShowShankVal()
        {
            if (myStaticVar.AdvancedVer)
            {
                string profFile = tool.HdProfile;

                if (ToolName.Text == "Lock Holder" || ToolName.Text == "Shrink Holder")//show shank dia
                {
                    // The label is wider for the decimal diameter than for the Morse size, which
                    // uses 62 below.
                    ShankTaperLab.Size = new Size(86, 28);
                    this.ShankTaperPanel.Visible = true;
                    ShankTaperPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld4-Stk.jpg");
                    decimal shankD = tool.HdStraightShank();
                    // -1 blanks the label. AssgnBinTl and AssgnComTl read an empty label as a
                    // value not set yet and refuse to assign.
                    if (shankD == -1)
                    {
                        ShankTaperLab.Text = "";
                    }
                    else
                    {
                        ShankTaperLab.Text = shankD.ToString();
                    }
                }

                else if (ToolName.Text == "Morse Taper Holder") //show morse taper size
                {
                    ShankTaperLab.Size = new Size(62, 28);
                    this.ShankTaperPanel.Visible = true;
                    ShankTaperPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld3-Stk.jpg");

                    // As with the diameter, -1 means no taper size is stored and leaves the label
                    // empty.
                    int morseT = tool.HdMorseTaper();
                    if (morseT == -1)
                    {
                        ShankTaperLab.Text = "";
                    }
                    else
                    {
                        ShankTaperLab.Text = morseT.ToString();
                    }
                }
                else
                {
                    ShankTaperPanel.Visible = false;
                }

                // Only a holder with a profile file updates the button caption; with no profile,
                // the caption keeps whatever it had.
                if (profFile != "")
                {
                    //show if extension or adapter installed
                    string profName = tool.HdExtProfileName();
                    if (profName != "")
                        {
                            ToolTypePicBttn.Text = "Extension or Adaptor Installed";
                        }
                    else
                    {
                        ToolTypePicBttn.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Builds the text "Master holder: N" followed by a comma-separated list of positive alias
        /// numbers, then shows it in a modal message form.
        /// </summary>
        private void ShowAllAliasTl()
        {
            StringBuilder aliasSB = new StringBuilder();
            string tmpStr = "Master holder: " + tool.MasterTn.ToString() + "\nAlias holders: ";
            aliasSB.Append(tmpStr);
            for (int i = 0; i < AliasTlHd.Count; i++)
            {
                int aliasTn = AliasTlHd[i];
                if (aliasTn > 0)
                {
                    // The first number is added without a comma, which is detected by the builder
                    // still equalling its header. For AliasTlHd [5, 0, 8], the text ends with
                    // "Alias holders: 5, 8".
                    if (aliasSB.ToString() == tmpStr)
                    {
                        aliasSB.Append(aliasTn.ToString());
                    }
                    else
                    {
                        aliasSB.Append(", " + aliasTn.ToString());
                    }
                }
            }

            ErroMessage errMSG = new ErroMessage(aliasSB.ToString());
            // This form is hidden while the dialog is open and shown again after it closes; the
            // dialog is disposed only once this form is back.
            this.Hide();
            errMSG.ShowDialog(this);
            this.Show();
            errMSG.Dispose();
        }

        /// <summary>
        /// Hit-tests the cursor in a fixed order: the base Exit, Return, T-status and delete areas,
        /// then the local assign and master areas; only the first match runs. Exceptions from any
        /// branch end up in MsgLab.
        /// </summary>
        private void TlHdAliasFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int MouseDownX;
                int MouseDownY;
                myFunctionModel.GetCursoXY(out MouseDownX, out MouseDownY, e, MsgLab);

                // RectArray comes from the base form; the indices used here must match the ones
                // IsActiveRect tests for the hand cursor.
                if (RectArray[2].IsInside(MouseDownX, MouseDownY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(MouseDownX, MouseDownY))  //return button
                {
                    ReturnFn(CallClassType);
                }
                else if (RectArray[9].IsInside(MouseDownX, MouseDownY))  //go to T-status page
                {
                    // TStatus receives this form's type name as its caller before Run names it as
                    // the next form to open.
                    TStatus.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TStatus).Name;
                    Close();
                }
                else if (RectArray[17].IsInside(MouseDownX, MouseDownY))   //delete the holder
                {
                    DelTlHd();
                }
                else if (myRectArray[0].IsInside(MouseDownX, MouseDownY))   //Assign Common tool
                {
                    // Only an OK holder may be assembled, and the check runs before any selection
                    // dialog opens. The status is read from the shared array entry.
                    if (TWformObject.Instance.tool[TlNum - 1].UseStatus == "OK")  //the holder has to be "OK" status for assembly
                    {
                        AssgnComTl();
                    }
                    else
                    {
                        MsgLab.Text = (@"The tool holder cannot be assigned to a Common tool if it is not ""OK"" status!");
                    }
                }
                else if (myRectArray[1].IsInside(MouseDownX, MouseDownY))
                {
                    if (TWformObject.Instance.tool[TlNum - 1].UseStatus == "OK")  //the holder has to be "OK" status for assembly
                    {
                        AssgnBinTl();
                    }
                    else
                    {
                        MsgLab.Text = (@"Not allowed to make an assembly if the holder is not ""OK"" status!");
                    }
                }

                else if (myRectArray[2].IsInside(MouseDownX, MouseDownY))
                {
                    GoToMaster();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Shows a hand cursor over any area the click handler reacts to and an arrow elsewhere.
        /// </summary>
        private void TlHdAliasFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int ex = e.X;
                int ey = e.Y;

                if (IsActiveRect(ex, ey))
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
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Only Master users can delete. After a Yes, the TlHolder row keyed by tool.ToolID is
        /// deleted. The in-memory tool is blanked and an event logged only when at least one row
        /// was removed, but the form returns to its caller either way.
        /// </summary>
        private void DelTlHd()
        {
            if (TWformObject.Instance.user.UserType != "Master") //only master has rights
            {
                MsgLab.Text = (@"Only Master can delete a tool holder!");
                return;
            }

            DialogResult retVal = YesNoForm.Show();
            if (retVal == DialogResult.Yes)
            {
                int ret = SQLFunctions.Delete("TlHolder", "TlHdID", tool.ToolID);
                if (ret > 0)  //save event log
                {
                    tool.CopyDataFromTool(TWformObject.Instance.EmptyTool);   //make it empty
                    StringBuilder mySB = new StringBuilder();
                    mySB.Append(@"Delete tool holder [TW");
                    mySB.Append(TlNum);
                    mySB.Append(@"] of """);
                    // Substring(1, 1) appends the second character of the chosen machine tool
                    // type, so that value needs at least two characters or the call throws.
                    mySB.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                    mySB.Append(@""" Tool Wall"); 
                    myFunctionModel.SaveEventLog(mySB.ToString(), TlNum.ToString());
                }
                ReturnFn(CallClassType);  //go to current wall module once deleting
            }
        }

        /// <summary>
        /// Inserts one parameterized TlAssembly row that links the holder to its assigned tool,
        /// using the current tool fields plus the given length. Returns true only when exactly one
        /// row was affected. Any exception, including a failed connection, returns false, so the
        /// caller can roll back.
        /// </summary>
        private bool SaveAsmblyTlData(decimal lenNoHd)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"INSERT INTO [dbo].[");
            sb.Append("TlAssembly");

            sb.Append(@"] ([TlHdID],[CMTlID],[Length],[UseStatus],[MinLength],[Username],[LenNoHd]) VALUES (");
            sb.Append("@TlHdID,@CMTlID,@Length,@UseStatus,@MinLength,@Username,@LenNoHd)");

            try
            {
                // Both the connection and the command are disposed by using, even when Open or
                // ExecuteNonQuery throws.
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                using (SqlCommand cmd = new SqlCommand(sb.ToString(), conn))
                {
                    // Each value is boxed and replaced by an empty string if it is null before it
                    // is bound.
                    cmd.Parameters.AddWithValue("@TlHdID", (object)tool.ToolID ?? "");
                    cmd.Parameters.AddWithValue("@CMTlID", (object)tool.AsgndTlID ?? "");
                    cmd.Parameters.AddWithValue("@Length", (object)tool.Length ?? "");
                    cmd.Parameters.AddWithValue("@UseStatus", (object)tool.UseStatus ?? "");
                    cmd.Parameters.AddWithValue("@MinLength", (object)tool.MinLength ?? "");
                    cmd.Parameters.AddWithValue("@Username", (object)TWformObject.Instance.user.Name ?? "");
                    cmd.Parameters.AddWithValue("@LenNoHd", lenNoHd);
                    conn.Open();

                    if (cmd.ExecuteNonQuery() == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// In the advanced version with profiles on, refuses to continue until the shank or taper
        /// value is set, using the empty ShankTaperLab text as the signal. The Bin tool list then
        /// opens modally in selection mode, and its chosen number is read after it closes.
        /// </summary>
        private void AssgnBinTl()  //find the available Bin tool to be assigned to be used with the holder
        {
            if (myStaticVar.AdvancedVer && profileOn)  //the advance version
            {
                if (ToolName.Text == "Lock Holder" || ToolName.Text == "Shrink Holder")
                {
                    if (ShankTaperLab.Text == "")
                    {
                        MsgLab.Text = "Please set the shank diameter first by clicking the tool picture.";
                        return;
                    }
                }
                else if (ToolName.Text == "Morse Taper Holder")
                {
                    if (ShankTaperLab.Text == "")
                    {
                        MsgLab.Text = "Please set the Morse taper size first by clicking the tool picture.";
                        return;
                    }
                }
            }

            // The caller's type name is given to the list form, this form is hidden during
            // selection, and the result is read before the dialog is disposed.
            this.Hide();
            BinTlListViewFrm.CallClassType = this.GetType().Name;
            BinTlListViewFrm binTlFrm = new BinTlListViewFrm(true);
            binTlFrm.ShowDialog(this);
            int assgnBTn = binTlFrm.asgnBTn;
            binTlFrm.Dispose();
            this.Show();

            // Zero or less means nothing was chosen, and the method ends with no changes.
            if (assgnBTn > 0)
            {
                // The Bin tool is loaded by an ID made from BT plus the chosen number; choosing 7
                // gives BT7.
                BinTool bTl = new BinTool("BT" + assgnBTn.ToString());
                if (profileOn)
                {
                    string warnMsg;
                    // No means a mismatch with a message to show; Cancel means the user declined a
                    // warning dialog, so nothing is shown; Yes continues.
                    DialogResult retMerge = ChkHolderMatchBinTl(bTl, out warnMsg);
                    if (retMerge == DialogResult.No)
                    {
                        MsgLab.Text = warnMsg;
                        return;
                    }
                    else if (retMerge == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                

                // Copying the Bin tool's basic data may overwrite the holder description, so it is
                // saved first and put back afterwards.
                string historyDes = tool.Description;
                tool.CopyTlDataFromBasicTool(bTl);
                // Length 0 and the No Data status mark the new assembly, with type 3 recording a
                // Bin tool.
                tool.Length = 0;
                tool.AsgndTlID = bTl.ToolID;
                tool.AsgndTn = assgnBTn;
                tool.TlHdAsmby = 3;  //Assembly Type (1-holder, 2-CMT, 3-BT)
                tool.UseStatus = "No Data";
                tool.Description = historyDes;

                // The Bin tool's own stored length is read from BinTool.Len and saved as LenNoHd.
                decimal bLen = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Len", "ToolID", bTl.ToolID), myStaticVar.ConnStrTWMDB));
                String tlType = bTl.ConsumableType;
                // if it is a drill with more than one piece, the length is going to be 0
                if (tlType == "Drill")
                {
                    int tmpInt = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Qty", "ToolID", bTl.ToolID), myStaticVar.ConnStrTWMDB));
                    // Only drills with a quantity above 1 get length 0; a single drill keeps its
                    // stored length.
                    if (tmpInt > 1)  //multiple drills
                    {
                        bLen = 0;
                    }
                }

                // On a failed insert, every tool field, including the changes just made, is
                // restored from oriTl and nothing else is written.
                if (!SaveAsmblyTlData(bLen))
                {
                    MsgLab.Text = "Failed to save data!";
                    tool.CopyDataFromTool(oriTl);  //retrieve the original value  
                    return;
                }

                StringBuilder sql = new StringBuilder();
                // The two updates are joined with line breaks and sent in one UpdateTables call:
                // the Bin tool is flagged as assigned, and the holder's TlAssembly is set to 3.
                sql.AppendLine(SQLFunctions.CmdUpdateOneVal("BinTool", "AssignTlHd", true, "ToolID", bTl.ToolID));
                sql.AppendLine(SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 3m, "TlHdID", tool.ToolID));
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql.ToString());

                //save event log
                StringBuilder mySB = new StringBuilder();
                mySB.Append("Assign Bin tool [");
                mySB.Append(bTl.ToolID);
                mySB.Append("] to tool [TW");
                mySB.Append(tool.ToolNum);
                mySB.Append(@"] of """);
                mySB.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                mySB.Append(@""" Tool Wall");                
                myFunctionModel.SaveEventLog(mySB.ToString(), tool.ToolNum.ToString());
                // After logging, TlData opens with this form's own caller passed on.
                TlData.CallClassType = CallClassType;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }
        }

        /// <summary>
        /// Applies the same shank and taper precheck as AssgnBinTl, then confirms a Common tool
        /// wall exists by reading the taper stored for machine tool type CM40. Selection uses the
        /// list view or the CM40 grid form, depending on myStaticVar.CMTlStyle; both return the
        /// chosen one-based number in AssgnCMTn.
        /// </summary>
        private void AssgnComTl()  //find the available common tool to be assigned to be used with the holder
        {
            //check if it has solid shank, if yes, then enter shank dia first
            if (myStaticVar.AdvancedVer && profileOn)  //the advance version
            {
                if (ToolName.Text == "Lock Holder" || ToolName.Text == "Shrink Holder")
                {
                    if (ShankTaperLab.Text == "")
                    {
                        MsgLab.Text = "Please set the shank diameter first by clicking the tool picture.";
                        return;
                    }
                }
                else if (ToolName.Text == "Morse Taper Holder")
                {
                    if (ShankTaperLab.Text == "")
                    {
                        MsgLab.Text = "Please set the Morse taper size first by clicking the tool picture.";
                        return;
                    }
                }
            }

            //check that the Common tool wall module exists
            string selecMT = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", "CM40");
            String machTaper = myConvertor.ToString(SQLFunctions.SelectOneField(selecMT, myStaticVar.ConnStrTWMDB));
            // Only a taper value of exactly CM40 counts as an existing Common tool module; any
            // other value, empty included, ends with a message.
            if (machTaper == "CM40")
            {
                int retVal;
                if (myStaticVar.CMTlStyle.Equals("CMListView"))
                {
                    CMTlListViewFrm.CallClassType = this.GetType().Name;
                    CMTlListViewFrm cmTlFrm = new CMTlListViewFrm(true);
                    cmTlFrm.ShowDialog(this);
                    retVal = cmTlFrm.AssgnCMTn;
                    cmTlFrm.Dispose();
                }
                else
                {
                    CMTl40Frm.CallClassType = this.GetType().Name;
                    CMTl40Frm cmTlFrm = new CMTl40Frm(true);
                    cmTlFrm.ShowDialog(this);
                    retVal = cmTlFrm.AssgnCMTn;
                    cmTlFrm.Dispose();
                }

                // Zero or less means the selection form closed without a choice, and nothing
                // changes.
                if (retVal > 0)  //a common tool is selected
                {
                    // The chosen number is one-based into the shared comTool array; it is also
                    // stored as AsgndTn below.
                    CMTool cTl = TWformObject.Instance.comTool[retVal - 1];

                    if (profileOn)
                    {
                        string warnMsg;
                        DialogResult retMerge = ChkHolderMatchCMTl(cTl, out warnMsg);
                        if (retMerge == DialogResult.No)
                        {
                            MsgLab.Text = warnMsg;
                            return;
                        }
                        else if (retMerge == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    string historyDes = tool.Description;
                    tool.CopyTlDataFromBasicTool(cTl);
                    tool.Length = 0;   //the length will be updated once the tool gets used. 
                    tool.AsgndTlID = cTl.ToolID;
                    tool.AsgndTn = retVal;
                    tool.TlHdAsmby = 2;  //Assembly Type (1-holder, 2-CMT, 3-BT)
                    tool.UseStatus = "No Data";
                    tool.Description = historyDes;

                    // Unlike Bin tools, every Common drill gets length 0, whatever its quantity.
                    decimal cLen = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Len", "ToolID", cTl.ToolID), myStaticVar.ConnStrTWMDB));
                    String tlType = cTl.ConsumableType;
                    // if it is a drill, the length is going to be 0
                    if (tlType == "Drill")
                    {
                        cLen = 0;
                    }

                    // A failed insert restores all tool fields from oriTl and stops before either
                    // table is flagged.
                    if (!SaveAsmblyTlData(cLen))
                    {
                        MsgLab.Text = "Failed to save data!";
                        tool.CopyDataFromTool(oriTl);  //retrieve the original value  
                        return;
                    }

                    // Two separate UpdateTables calls: the first flags the Common tool as
                    // assigned, and the second sets the holder's assembly type to 2.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("CMTool", "AssignTlHd", true, "ToolID", cTl.ToolID));
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 2m, "TlHdID", tool.ToolID)); //Assembly = 2

                    // Mirrors the table flag on the in-memory Common tool entry.
                    cTl.AssignTlHd = true;

                    //save event log
                    StringBuilder mySB = new StringBuilder();
                    mySB.Append("Assign Common tool [C");
                    mySB.Append(cTl.ToolNum);
                    mySB.Append("] to tool [TW");
                    mySB.Append(tool.ToolNum);
                    mySB.Append(@"] of """);
                    mySB.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                    mySB.Append(@""" Tool Wall");
                    // A failed log write only shows a message; navigation to TlData still happens.
                    if (!myFunctionModel.SaveEventLog(mySB.ToString(), tool.ToolNum.ToString()))
                    {
                        MsgLab.Text = "Failed to save event log!";
                    }
                    TlData.CallClassType = CallClassType;
                    TWformObject.Run = typeof(TlData).Name;
                    Close();
                }

            }
            else
            {
                MsgLab.Text = "Please create Common tool wall module first!";
                return;
            }
        }
        #region Check Tool of wall profile

        /// <summary>
        /// Decides whether a Bin tool fits this holder. Yes allows the assignment, No rejects it
        /// with message filled, and Cancel means a warning dialog was declined. Face mills are
        /// decided first by holder name alone. For Lock, Shrink and Morse Taper holders, a tool
        /// accepts if it has the matching shank kind with an equal value or if an extension or
        /// adapter is installed. Otherwise a warning form lets the user override.
        /// </summary>
        private DialogResult ChkHolderMatchBinTl(BinTool binTl, out string message)
        {
            message = string.Empty;

            if (binTl.TlName.Contains("Face Mill"))
            {
                if (ToolName.Text == @"Shell Mill Holder" || ToolName.Text == @"Shrink Holder" || ToolName.Text == @"Lock Holder")
                {
                    return DialogResult.Yes;
                }
                else
                {
                    message = "The Bin tool [" + binTl.TlName + "] doesn't match with this holder [" + ToolName.Text + "]!";
                    return DialogResult.No;
                }
            }

            // Shank type 1 means straight and 2 means Morse taper; any other value, zero included,
            // means no shank data, so tmpStr and tmpStr2 stay empty.
            int tlType = binTl.TlShankType();  //1-StraightShank  2-MorseTaper
            int HdType = tool.HdShankType();   //1-SS  2-MT

            // tmpStr and tmpStr2 hold the tool's shank value and kind as text, while holdTypeStr
            // and holdTypeStr2 hold the holder's; the values are compared as strings.
            string tmpStr = "";
            string tmpStr2 = "";
            if (tlType == 2)  //Morse Taper
            {
                tmpStr2 = "Morse Taper";
                int tmpInt = binTl.TlMorseTaper();
                if (tmpInt != -1)
                {
                    tmpStr = tmpInt.ToString();
                }
            }
            else if (tlType == 1)   //Shank diameter
            {
                tmpStr2 = "Shank Diameter";
                decimal tmpD = binTl.TlStraightShank();
                if (tmpD != -1)
                {
                    tmpStr = tmpD.ToString();
                }
            }

            string holdTypeStr = "";
            string holdTypeStr2 = "";

            if (ToolName.Text == @"Lock Holder" || ToolName.Text == @"Shrink Holder")
            {
                holdTypeStr = @"Shank Diameter";
                decimal SSD = tool.HdStraightShank();
                if (SSD != -1)
                    holdTypeStr2 = SSD.ToString();

                if (tlType > 0)
                {
                    // The match is textual: a tool shank of 12 matches a holder value of 12, but
                    // decimal 12.0 prints as "12.0" and does not match "12".
                    if (tmpStr == holdTypeStr2 && tlType == 1)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        //check if extension or adapter has installed
                        string profName = tool.HdExtProfileName();
                        // Any extension or adapter profile accepts the tool without a warning,
                        // whatever its shank.
                        if (profName != "")
                        {
                            return DialogResult.Yes;
                        }

                        // The user can still accept a mismatch; any answer but Yes becomes Cancel,
                        // so the caller stops without a message.
                        DialogResult retVal = ShankWarn5Frm.Show(binTl, tool, tmpStr, holdTypeStr2, tmpStr2, holdTypeStr, HdType);
                        if (retVal == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    // With no shank data on the tool, ShankWarn3Frm asks the user instead of
                    // rejecting outright.
                    DialogResult retVal = ShankWarn3Frm.Show(binTl, tool, HdType.ToString(), "", holdTypeStr2);
                    if (retVal == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }

                }
            }
            else if (ToolName.Text == "Morse Taper Holder")
            {
                holdTypeStr = @"Morse Taper";
                int morseT = tool.HdMorseTaper();
                if (morseT != -1)
                {
                    holdTypeStr2 = morseT.ToString();
                }

                // Same three-way rule as the straight-shank branch, but the kind must be 2 and the
                // text compared is the Morse taper size.
                if (tlType > 0)
                {
                    if (tmpStr == holdTypeStr2 && tlType == 2)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        //check if extension or adapter has installed
                        string profName = tool.HdExtProfileName();
                        if (profName != "")
                        {
                            return DialogResult.Yes;
                        }


                        DialogResult retVal = ShankWarn5Frm.Show(binTl, tool, tmpStr, holdTypeStr2, tmpStr2, holdTypeStr, HdType);
                        if (retVal == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    DialogResult retVal = ShankWarn3Frm.Show(binTl, tool, HdType.ToString(), "", holdTypeStr2);
                    if (retVal == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }
            }
            else if (ToolName.Text == @"Compression Tap Holder" && binTl.ConsumableType == "Tap")
            {
                // Compression tap holders accept only tools whose consumable type is Tap; other
                // tools fall through to the No message.
                return DialogResult.Yes;
            }
            else if (ToolName.Text == @"Shell Mill Holder" & (binTl.TlName.Contains("Face Mill") || binTl.TlName.Contains("Reamer")))
            {
                return DialogResult.Yes;
            }
            else if (ToolName.Text == @"Collet Holder" || ToolName.Text == @"Drill Chuck Holder")
            {
                // Collet and drill chuck holders accept any tool except a Morse taper one, which
                // falls through to the No message.
                if (tlType != 2) //if it is not morse-taper, then we don't warn
                {
                    return DialogResult.Yes;
                }
            }

            // When no holder value kind was set, the message names the holder by its label text
            // instead of a holder value.
            if (holdTypeStr == "")
            {
                message = "The Common tool [" + tmpStr2 + ": " + tmpStr + "]  doesn't match with this holder [" + ToolName.Text + "]!";
            }
            else
            {
                message = "The Common tool [" + tmpStr2 + ": " + tmpStr + "]  doesn't match with this holder [" + holdTypeStr + ": " + holdTypeStr2 + "]!";
            }

            return DialogResult.No;
        }

        /// <summary>
        /// Applies the same decision rules as ChkHolderMatchBinTl to a Common tool, with messages
        /// naming the holder by tool.HdName.
        /// </summary>
        private DialogResult ChkHolderMatchCMTl(CMTool comTl, out string message)
        {
            message = string.Empty;

            if (comTl.TlName.Contains("Face Mill"))
            {
                if (ToolName.Text == @"Shell Mill Holder" || ToolName.Text == @"Shrink Holder" || ToolName.Text == @"Lock Holder")
                {
                    return DialogResult.Yes;
                }
                else
                {
                    message = "The Common tool [" + comTl.TlName + "] doesn't match with this holder [" + tool.HdName + "]!";
                    return DialogResult.No;
                }
            }

            int tlType = comTl.TlShankType();  //1-StraightShank  2-MorseTaper
            int HdType = tool.HdShankType();   //1-SS  2-MT

            string tmpStr = "";
            string tmpStr2 = "";
            if (tlType > 0)
            {
                if (tlType == 2)  //Morse Taper
                {
                    tmpStr2 = "Morse Taper";
                    int tmpInt = comTl.TlMorseTaper();
                    if (tmpInt != -1)
                    {
                        tmpStr = tmpInt.ToString();
                    }
                }
                else if (tlType == 1)   //Shank diameter
                {
                    tmpStr2 = "Shank Diameter";
                    decimal tmpD = comTl.TlStraightShank();
                    if (tmpD != -1)
                    {
                        tmpStr = tmpD.ToString();
                    }
                }
            }

            string holdTypeStr = "";
            string holdTypeStr2 = "";

            if (ToolName.Text == @"Lock Holder" || ToolName.Text == @"Shrink Holder")
            {
                holdTypeStr = @"Shank Diameter";
                decimal SSD = tool.HdStraightShank();
                if (SSD != -1)
                    holdTypeStr2 = SSD.ToString();
                if (tlType > 0)  //it has the shank value first
                {
                    // In this branch, whenever the tool has any shank type, its straight-shank
                    // reading replaces tmpStr if it is not -1, before the comparison and the
                    // warning form.
                    decimal sSDiaTmp = comTl.TlStraightShank();
                    if (sSDiaTmp != -1)
                    {
                        tmpStr = sSDiaTmp.ToString();
                    }

                    if (tmpStr == holdTypeStr2 && tlType == 1)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        //check if extension or adapter has installed
                        string profName = tool.HdExtProfileName();
                        if (profName != "")
                        {
                            return DialogResult.Yes;
                        }

                        DialogResult retVal = ShankWarn5Frm.Show(comTl, tool, tmpStr, holdTypeStr2, tmpStr2, holdTypeStr, HdType);
                        if (retVal == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    DialogResult retVal = ShankWarn3Frm.Show(comTl, tool, HdType.ToString(), "", holdTypeStr2);
                    if (retVal == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }
            }
            else if (ToolName.Text == "Morse Taper Holder")
            {
                holdTypeStr = @"Morse Taper";
                int morseT = tool.HdMorseTaper();
                if (morseT != -1)
                {
                    holdTypeStr2 = morseT.ToString();
                }

                if (tlType > 0)
                {
                    if (tmpStr == holdTypeStr2 && tlType == 2)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        //check if extension or adapter has installed
                        string profName = tool.HdExtProfileName();
                        if (profName != "")
                        {
                            return DialogResult.Yes;
                        }

                        DialogResult retVal = ShankWarn5Frm.Show(comTl, tool, tmpStr, holdTypeStr2, tmpStr2, holdTypeStr, HdType);
                        if (retVal == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    DialogResult retVal = ShankWarn3Frm.Show(comTl, tool, HdType.ToString(), "", holdTypeStr2);
                    if (retVal == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }
            }
            else if (ToolName.Text == @"Compression Tap Holder" && comTl.ConsumableType == "Tap")
            {
                // As in the Bin check, only a Tap consumable fits a compression tap holder.
                return DialogResult.Yes;
            }
            else if (ToolName.Text == @"Shell Mill Holder" && comTl.TlName.Contains("Face Mill"))
            {
                return DialogResult.Yes;
            }
            else if (ToolName.Text == @"Collet Holder" || ToolName.Text == @"Drill Chuck Holder")
            {
                // Any tool that is not Morse taper is accepted; a Morse taper tool gets the No
                // message.
                if (tlType != 2) //if it is not morse-taper, then we don't warn
                {
                    return DialogResult.Yes;
                }
            }

            if (holdTypeStr == "")
            {
                message = "The Common tool [" + tmpStr2 + ": " + tmpStr + "]  doesn't match with this holder [" + tool.HdName + "]!";
            }
            else
            {
                message = "The Common tool [" + tmpStr2 + ": " + tmpStr + "]  doesn't match with this holder [" + holdTypeStr + ": " + holdTypeStr2 + "]!";
            }

            return DialogResult.No;
        }

        #endregion

        /// <summary>
        /// Clears any old message, then goes to the master holder, the same as clicking the master
        /// area.
        /// </summary>
        private void MasterToolNum_Click(object sender, EventArgs e)
        {
            try {
                MsgLab.Text = string.Empty;
                GoToMaster();
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Makes the master the chosen tool, then opens TlHdFrm for a bare holder of assembly type
        /// 1, or TlData for a Common or Bin assembly of type 2 or 3. With any other type, this form
        /// stays open, though TlNumChosen has already changed.
        /// </summary>
        private void GoToMaster()
        {
            if (MasterToolNum.Text != "")
            {
                myStaticVar.TlNumChosen = tool.MasterTn;
                // The master's entry is found at its one-based number minus one in the shared tool
                // array.
                int tlAsmbType = TWformObject.Instance.tool[myStaticVar.TlNumChosen - 1].TlHdAsmby;
                if (tlAsmbType == 1) //holder
                {
                    TlHdFrm.CallClassType = CallClassType;
                    TWformObject.Run = typeof(TlHdFrm).Name;
                    Close();
                }
                else if (tlAsmbType == 2 || tlAsmbType == 3)
                {
                    TlData.CallClassType = CallClassType;
                    TWformObject.Run = typeof(TlData).Name;
                    Close();
                }
            }
        }

        /// <summary>
        /// Tests the same seven rectangles as the click handler; both must be kept in step when an
        /// area is added or moved.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[9].IsInside(cursorX, cursorY) || RectArray[17].IsInside(cursorX, cursorY)
                || myRectArray[0].IsInside(cursorX, cursorY) || myRectArray[1].IsInside(cursorX, cursorY)
                || myRectArray[2].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A double-click on empty background minimizes the form. On a clickable area it is
        /// ignored, so the single-click action is not followed by a minimize.
        /// </summary>
        private void TlHdAliasFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int ex, ey;
                myFunctionModel.GetCursoXY(out ex, out ey, e, MsgLab);
                if (IsActiveRect(ex, ey))
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;      //just minimize the form
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Passes focus on to MsgLab, so the read-only description box never keeps focus; any
        /// exception is ignored.
        /// </summary>
        private void ToolDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking the alias count opens the list of alias holder numbers.
        /// </summary>
        private void AllAliasNumLab_Click(object sender, EventArgs e)
        {
            try
            {
                ShowAllAliasTl();
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Opens the note editor on the tool through the base dialog helper and redisplays the
        /// description once it closes.
        /// </summary>
        private void ToolDesc_Click(object sender, EventArgs e)
        {
            try
            {
                NoteEditAZ editDescFrm = new NoteEditAZ(tool);
                ShowDialogForm(editDescFrm);
                ShowDescription();
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// Profile editing works only in the advanced version, for a holder with OK status and with
        /// the profile switch on. The machine holder type and taper are read for the chosen machine
        /// type. If no type is stored and the taper is 30, 40 or 50, a Master sets it now, while
        /// other users may go to login. The holder profile dialog then opens.
        /// </summary>
        private void ToolTypePicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();

                if (myStaticVar.AdvancedVer)  //the advance version
                {
                    if (!tool.UseStatus.Equals("OK"))
                    {
                        MsgLab.Text = @"To create tool profile, the holder has to be ""OK"" status!";
                        return;
                    }

                    if (!profileOn)
                    {
                        MsgLab.Text = @"Master must first turn on Profile switch in the Settings module!";
                        return;
                    }

                    //get the machine holder type and taper
                    string selecMest = SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", myStaticVar.MachTlTypeChosen);
                    string machType = myConvertor.ToString(SQLFunctions.SelectOneField(selecMest, myStaticVar.ConnStrTWMDB));
                    string selecTp = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", myStaticVar.MachTlTypeChosen);
                    string machTaper = myConvertor.ToString(SQLFunctions.SelectOneField(selecTp, myStaticVar.ConnStrTWMDB));

                    // HSK100 and HSK63 tapers stop here with a message, before any holder type
                    // setup.
                    if (machTaper == "HSK100" || machTaper == "HSK63")
                    {
                        MsgLab.Text = @"This tool holder type of " + machTaper + " is under development.";
                        return;
                    }

                    // An empty type with any other taper skips setup and goes straight to profile
                    // selection.
                    if (machType == "")  //if no machine tool type is defined
                    {
                        if (machTaper == @"30" || machTaper == @"40" || machTaper == @"50")
                        {
                            if (TWformObject.Instance.user.UserType == "Master")
                            {
                                SetMachHDTypeFrm.Show();
                                // The type is read again after the setup dialog; if it is still
                                // empty, the method ends without opening the profile dialog.
                                machType = myConvertor.ToString(SQLFunctions.SelectOneField(selecMest, myStaticVar.ConnStrTWMDB));
                                if (machType == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // OK sends the user to the login form and closes this one; Cancel
                                // just ends the method.
                                if (MessageBox.Show(@"The machine tool holder type MUST be setup first! Please login as Master, then come back!", @"Message", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    TWformObject.Run = typeof(LoginFrm).Name;   //go to login page
                                    Close();
                                    return;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }

                    //last page - define which profile is on this holder
                    HdProfSelFrm tlProfSel = new HdProfSelFrm(tool);
                    ShowDialogForm(tlProfSel);
                    // Exit is a base-form flag; when it is set after the dialog, the shank panel
                    // and sticker are not refreshed.
                    if (!Exit)
                    {
                        ShowShankVal();
                        ShowProfSticker();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = (ex.Message);
            }
        }

        /// <summary>
        /// A hand cursor appears only in the advanced version, matching the click handler, which
        /// does nothing otherwise.
        /// </summary>
        private void ToolTypePicBttn_MouseMove(object sender, MouseEventArgs e)
        {
            if (myStaticVar.AdvancedVer)  //the advance version
            {
                ToolTypePicBttn.Cursor = Cursors.Hand;
            }
            else
            {
                ToolTypePicBttn.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Disposes the designer component container if one exists, then lets the base form dispose
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout of the labels, picture boxes and picture button. Each
        /// SetChildIndex call moves one control to the front in turn, so the inherited MsgLab,
        /// moved last, ends up above all the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.AllAliasNumLab = new System.Windows.Forms.Label();
            this.MasterToolNum = new System.Windows.Forms.Label();
            this.ToolName = new System.Windows.Forms.Label();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.ToolDisc = new System.Windows.Forms.RichTextBox();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.ShankTaperPanel = new DoubleBufferPanel();
            this.ShankTaperLab = new System.Windows.Forms.Label();
            this.ToolTypePicBttn = new System.Windows.Forms.Button();
            this.ProfPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.ShankTaperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // AllAliasNumLab
            // 
            this.AllAliasNumLab.BackColor = System.Drawing.Color.Transparent;
            this.AllAliasNumLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AllAliasNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllAliasNumLab.Location = new System.Drawing.Point(374, 397);
            this.AllAliasNumLab.Name = "AllAliasNumLab";
            this.AllAliasNumLab.Size = new System.Drawing.Size(108, 33);
            this.AllAliasNumLab.TabIndex = 25;
            this.AllAliasNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AllAliasNumLab.Click += new System.EventHandler(this.AllAliasNumLab_Click);
            // 
            // MasterToolNum
            // 
            this.MasterToolNum.BackColor = System.Drawing.Color.Transparent;
            this.MasterToolNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MasterToolNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MasterToolNum.Location = new System.Drawing.Point(231, 427);
            this.MasterToolNum.Name = "MasterToolNum";
            this.MasterToolNum.Size = new System.Drawing.Size(96, 33);
            this.MasterToolNum.TabIndex = 26;
            this.MasterToolNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MasterToolNum.Click += new System.EventHandler(this.MasterToolNum_Click);
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.Transparent;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(415, 27);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(309, 36);
            this.ToolName.TabIndex = 27;
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
            this.TlStatusLabel.TabIndex = 150;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(781, 17);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 149;
            this.TlTypepic.TabStop = false;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(30, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 148;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = System.Drawing.Color.White;
            this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new System.Drawing.Point(515, 326);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new System.Drawing.Size(264, 127);
            this.ToolDisc.TabIndex = 146;
            this.ToolDisc.Text = "";
            this.ToolDisc.Enter += new System.EventHandler(this.ToolDesc_Enter);
            this.ToolDisc.Click += new System.EventHandler(this.ToolDesc_Click);
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(215, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 35);
            this.TlWallNum.TabIndex = 145;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShankTaperPanel
            // 
            this.ShankTaperPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShankTaperPanel.Controls.Add(this.ShankTaperLab);
            this.ShankTaperPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ShankTaperPanel.Location = new System.Drawing.Point(15, 161);
            this.ShankTaperPanel.Name = "ShankTaperPanel";
            this.ShankTaperPanel.Size = new System.Drawing.Size(141, 111);
            this.ShankTaperPanel.TabIndex = 228;
            // 
            // ShankTaperLab
            // 
            this.ShankTaperLab.BackColor = System.Drawing.Color.White;
            this.ShankTaperLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShankTaperLab.Location = new System.Drawing.Point(13, 41);
            this.ShankTaperLab.Name = "ShankTaperLab";
            this.ShankTaperLab.Size = new System.Drawing.Size(86, 28);
            this.ShankTaperLab.TabIndex = 221;
            this.ShankTaperLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePicBttn
            // 
            this.ToolTypePicBttn.BackColor = System.Drawing.Color.Black;
            this.ToolTypePicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePicBttn.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolTypePicBttn.FlatAppearance.BorderSize = 0;
            this.ToolTypePicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ToolTypePicBttn.ForeColor = System.Drawing.Color.Red;
            this.ToolTypePicBttn.Location = new System.Drawing.Point(166, 137);
            this.ToolTypePicBttn.Name = "ToolTypePicBttn";
            this.ToolTypePicBttn.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePicBttn.TabIndex = 253;
            this.ToolTypePicBttn.UseVisualStyleBackColor = false;
            this.ToolTypePicBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePicBttn_MouseMove);
            this.ToolTypePicBttn.Click += new System.EventHandler(this.ToolTypePicBttn_Click);
            // 
            // ProfPicBox
            // 
            this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ProfPicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfPicBox.Location = new System.Drawing.Point(161, 89);
            this.ProfPicBox.Name = "ProfPicBox";
            this.ProfPicBox.Size = new System.Drawing.Size(35, 45);
            this.ProfPicBox.TabIndex = 257;
            this.ProfPicBox.TabStop = false;
            // 
            // TlHdAliasFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ProfPicBox);
            this.Controls.Add(this.ToolTypePicBttn);
            this.Controls.Add(this.ShankTaperPanel);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.MasterToolNum);
            this.Controls.Add(this.AllAliasNumLab);
            this.Name = "TlHdAliasFrm";
            this.Text = "TlHdAliasFrm";
            this.Load += new System.EventHandler(this.TlHdAliasFrm_Load);
            this.DoubleClick += new System.EventHandler(this.TlHdAliasFrm_DoubleClick);
            this.Click += new System.EventHandler(this.TlHdAliasFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlHdAliasFrm_MouseMove);
            this.Controls.SetChildIndex(this.AllAliasNumLab, 0);
            this.Controls.SetChildIndex(this.MasterToolNum, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.ShankTaperPanel, 0);
            this.Controls.SetChildIndex(this.ToolTypePicBttn, 0);
            this.Controls.SetChildIndex(this.ProfPicBox, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ShankTaperPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
