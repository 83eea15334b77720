/*
 * Shows one tool-holder slot of the tool wall and lets the user edit its shank diameter or Morse
 * taper, assign a common or bin tool to it, change its image or profile, list its aliases, or
 * delete it together with its aliases. Load takes the holder chosen in myStaticVar from the shared
 * TWformObject tool array, keeps a snapshot of it, fills the labels, loads the alias slots and
 * images from the database, and sets HdType from the holder name. HdType then decides how the
 * shank/taper keyboard panel parses, saves and draws input. Clicks on the form are hit-tested
 * against the inherited RectArray and three local rectangles and routed to an action. Leaving the
 * form means setting TWformObject.Run or a caller's CallClassType and then closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
	public partial class TlHdFrm : PadBaseForm
	{
		/// <summary>
		/// Name of the form that opened this one. ReturnFn gets it on return and after a delete,
		/// and it is handed on to TlData after an assignment. It is static, so callers set it
		/// before the form is shown.
		/// </summary>
		public static string CallClassType="";
        /// <summary>
        /// Static, so a banner hidden or shown here is still hidden or shown the next time the form
        /// opens; ShowBanner applies it during Load.
        /// </summary>
        public static Boolean ShowBannerF = true;
        /// <summary>
        /// Value returned by the HdStraightShank, HdMorseTaper, TlStraightShank and TlMorseTaper
        /// lookups when no value is stored. It is compared against both int and decimal results,
        /// and a match is shown as an empty label or string.
        /// </summary>
        private const int constMinusOne=-1;
        /// <summary>
        /// Hit rectangles local to this form, filled by myInitial in a fixed order: [0] assign
        /// common tool, [1] assign bin tool, [2] change image. TlHdFrm_Click and IsActiveRect
        /// depend on that order.
        /// </summary>
        global::MyRectangle[] myRectArray;
        /// <summary>
        /// The three fields below are form coordinates at the 1024x768 design size. Hit tests read
        /// them only through myRectArray, after Co_ordinateInitial has processed that array.
        /// </summary>
        global::MyRectangle AsgnCMTlRect = new global::MyRectangle(763, 496, 113, 232);
        global::MyRectangle AsgnBnTlRect = new global::MyRectangle(887, 496, 113, 232);
        global::MyRectangle ChgImgRect = new global::MyRectangle(523, 496, 113, 232);
        /// <summary>
        /// One-based slot number of the holder on the wall, copied from myStaticVar.TlNumChosen at
        /// load, so the shared array is indexed with TlNum - 1. ShowAllAliasTl declares a local
        /// with the same name, which hides this field inside its loop.
        /// </summary>
        static int TlNum;
        /// <summary>
        /// Reference to the element of TWformObject.Instance.tool, so changes made through it
        /// change the wall's in-memory data directly.
        /// </summary>
        Tool tool;
        /// <summary>
        /// One-based slot numbers of the alias holders in this holder's ToolGroup, loaded in Load.
        /// Alias display, delete and the alias-assembly checks read this list.
        /// </summary>
        List<int> AliasTlHd = new List<int>();
        /// <summary>
        /// Snapshot taken at load and copied back into tool when saving an assembly row fails,
        /// which undoes the field changes made just before the save.
        /// </summary>
        Tool oriTl = new Tool();
        /// <summary>
        /// OldShankDia is the last saved diameter and NewShankDia follows the text box.
        /// SaveShankTypeData writes only when the two differ. Both start at 0.
        /// </summary>
        decimal OldShankDia = 0;
        decimal NewShankDia = 0;
        /// <summary>
        /// Both start at -1, so any taper parsed from the box differs from OldMorseTaper and will
        /// be saved.
        /// </summary>
        int OldMorseTaper=constMinusOne;
        int NewMorseTaper=constMinusOne;
        /// <summary>
        /// Stays Other unless ShowShankVal recognises a shank or Morse holder name. While it is
        /// Other, the text-box handler, the save and the keyboard background all do nothing
        /// type-specific.
        /// </summary>
        HolderType HdType = HolderType.Other;
        /// <summary>
        /// Cached at load from myFunctionModel.ProfileOn(). AssgnComTl calls ProfileOn() again for
        /// its own guard instead of using this field.
        /// </summary>
        bool profileOn = false;

        public TlHdFrm()
        {
            // Only builds the designer controls; all holder data is loaded in TlHdFrm_Load.
            InitializeComponent();
         }
        /// <summary>
        /// Adds an extended window style to the ones the base form asks for when the window handle
        /// is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps every style bit the base class set and adds the extra one.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Must run before any click or mouse-move hit test reads myRectArray, which is why Load
        /// calls it first. The array is passed by ref so Co_ordinateInitial can change its entries.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new global::MyRectangle[3] { AsgnCMTlRect, AsgnBnTlRect, ChgImgRect };
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }
       /// <summary>
       /// Builds a text that lists the aliases and shows it in a modal message form. Example:
       /// master 5 with AliasTlHd [7, 0, 9] gives "Master holder: 5\nAlias holders: 7, 9", because
       /// non-positive entries are skipped. An empty list only sets a status message.
       /// </summary>
       private void ShowAllAliasTl()
        {
            if (AliasTlHd.Count <= 0)
            {
                MsgLab.Text = "No alias holder!";
                return;
            }

            StringBuilder sb = new StringBuilder();
            string temp = "Master holder: " + tool.ToolNum.ToString() + "\nAlias holders: ";
            sb.Append(temp);
            for (int i = 0; i < AliasTlHd.Count; i++)
            {
                int TlNum = AliasTlHd[i];
                if (TlNum > 0)
                {
                    // The buffer still equals the prefix only before the first number is added, so
                    // the first number gets no leading comma and every later one gets ", ".
                    if ((sb.ToString()).Equals(temp))
                    {
                        sb.Append((TlNum).ToString());
                    }
                    else
                    {
                        sb.Append(", " + (TlNum).ToString());
                    }
                }

            }//for (int i = 0; i < AliasTlHd.Count; i++)

            ErroMessage EM = new ErroMessage(sb.ToString());
            // The form is hidden while the modal message is open, shown again after it closes, and
            // the message form is disposed only after that.
            base.Hide();
            EM.ShowDialog(this);
            base.Show();
            EM.Dispose();
        }
        
        /// <summary>
        /// Copies the static flag onto the banner panel; Load and SetBannerVisible call it.
        /// </summary>
        private void ShowBanner()
        {
            if (ShowBannerF)
            {
                BannerPic.Visible = true;
            }
            else
            {
                BannerPic.Visible = false;
            }

        }
        /// <summary>
        /// Writes the static flag first, so the choice also applies to later instances of this
        /// form.
        /// </summary>
        private void SetBannerVisible(Boolean flag)
        {
            ShowBannerF = flag;
            ShowBanner();

        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling every single quote, e.g.
        /// O'Neil becomes O''Neil. Null stays null, and StringBuilder.Append adds nothing for a
        /// null string.
        /// </summary>
        private static string SqlText(object value)
        {
            if (value == null)
            {
                return null;
            }
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Order matters here: the rectangles must exist before any hit test, the holder must be
        /// read before the labels, and HdName must be filled before ShowShankVal reads it to pick
        /// HdType. Any exception is shown in MsgLab, and the finally block still sets the
        /// background.
        /// </summary>
        void TlHdFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                profileOn = myFunctionModel.ProfileOn();
                // MsgLab belongs to the base form; bringing it to the front keeps messages visible
                // over this form's controls.
                MsgLab.BringToFront();
                SetShkMTKeyBoardInVisible();
                ShowBanner();
                // TlNum must be at least 1. A value of 0 gives index -1, which throws, and the
                // outer catch only shows the message.
                TlNum = myStaticVar.TlNumChosen;
                tool = TWformObject.Instance.tool[TlNum - 1];

                #region check if file is modified
                string tempFileName = "";
                try
                {
                    tempFileName = tool.HdPicture;

                    // An empty HdPicture skips the modified-file check.
                    if (tempFileName != "")
                    {
                        Boolean b = myFunctionModel.ChkTlImgFileModifiedFn(tempFileName);

                        // When the holder image file is reported as modified, the program is told
                        // to exit through TWformObject.Run and the form closes. The return skips
                        // the rest of Load, but the finally block still runs SetBackGround.
                        if (b)
                        {
                            myFunctionModel.ProgCorrptedWarn(tempFileName);
                            TWformObject.Run = "ExitProgram";
                            Close();
                            return;
                        }

                    }
                }
                catch (Exception Exp)
                {
                    // A failure in this check is only reported, and loading goes on.
                    MsgLab.Text = Exp.Message;
                }
                #endregion check if file is modified

                // The snapshot is taken before any editing or assignment can change tool, so it is
                // what restore goes back to.
                oriTl.CopyDataFromTool(tool);
                
                UpdateFormValue();
                GetHdPic();

                // Replaces the empty alias list with the slots found for this holder's ToolGroup
                // with the "Slave" marker on the chosen machine tool type. The array element read
                // here is the same object as tool.
                AliasTlHd = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", TWformObject.Instance.tool[TlNum - 1].ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);

                // Shows the number of entries returned, before ShowAllAliasTl filters out
                // non-positive ones.
                AllAliasNumLab.Text = AliasTlHd.Count.ToString();

                ShowTlStatus();
                GetBannerImg();

                #region ShankAndMorseSticker
                try
                {
                    // The image is always loaded; ShowProfSticker decides later whether ProfPicBox
                    // is visible.
                    ProfPicBox.BackgroundImage =
                   (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Prof9-Stk.jpg");

                    string strRtn;
                    // Reads the CompanyLogo file name from the TlHdBanner row whose TlHdID is this
                    // holder's ToolID. SetLogoPic also receives the holder picture and an image
                    // folder path.
                    strRtn = myConvertor.ToString(SQLFunctions.SelectOneField(
                        SQLFunctions.CmdSelect("TlHdBanner", "CompanyLogo", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                    myFunctionModel.SetLogoPic(TlLogopicbox, strRtn, tool.HdPicture, "C:\\SAM\\TlImages\\");


                    myFunctionModel.GetTlTypePic(TlTypepic);
                }
                catch (Exception Exp)
                {
                    MsgLab.Text = Exp.Message;
                }
                #endregion ShankAndMorseSticker
                
                // With profiles off, the sticker is hidden and HdType stays Other, so the
                // shank/taper panel never opens.
                if (profileOn)
                {
                    ShowShankVal();
                }
                else
                {
                    ShkMTStickerPanel.Visible = false;
                }

                // Runs after ShowShankVal; it depends only on the advanced flag and on whether a
                // profile exists.
                ShowProfSticker();


            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
            finally
            {
                // Runs last, after ShowShankVal has set HdType, so the keyboard panel gets the
                // background that matches the holder type. It also runs after the early return for
                // a modified file.
                SetBackGround();
            }

        }
        /// <summary>
        /// Also wired to ShkMTValLab's click in the designer, so clicking the value works like
        /// clicking the sticker. Nothing happens unless this is the advanced version.
        /// </summary>
        private void ShkMTStickerPanel_Click(object sender, EventArgs e)
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    ShowPanelToInputShkMTData();
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        /// <summary>
        /// myTxtBox and editTxtType are inherited; setting them sends the base form's on-screen
        /// keypad input into this box.
        /// </summary>
        private void SetTxtBox(TextBoxEx tb)
        {
            myTxtBox = tb;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
        }
        /// <summary>
        /// Assigning Text raises TextChanged, so NewShankDia or NewMorseTaper is reparsed from the
        /// current label value before the user types anything.
        /// </summary>
        private void ShowPanelToInputShkMTData()
        {
            SetShankPanelVisible();

            ShankTaperBoxEx.Text = ShkMTValLab.Text;

            SetTxtBox(ShankTaperBoxEx);
            myFunctionModel.SetCursorToEnd(ShankTaperBoxEx);
        }

        /// <summary>
        /// Makes the shank/taper box the keypad target as soon as the pointer enters the sticker,
        /// even before the panel opens.
        /// </summary>
        private void ShkMTStickerPanel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                SetTxtBox(ShankTaperBoxEx);
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        /// <summary>
        /// Clicks inside the keyboard panel come in panel coordinates. Adding the panel's top turns
        /// them into form coordinates for the base PadBaseClick, e.g. Y 40 in a panel at Y 452
        /// becomes 492.
        /// </summary>
        private void ShkMTKeyBoardPanel_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                PadBaseClick(cursorX, cursorY + ShkMTKeyBoardPanel.Location.Y);
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        /// <summary>
        /// The same panel-to-form shift as the click handler, here for the base hover logic.
        /// </summary>
        private void ShkMTKeyBoardPanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                PadMouseMove(cursorX, cursorY + ShkMTKeyBoardPanel.Location.Y);
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }


        /// <summary>
        /// Clicking the box empties it for fresh input. Clearing raises TextChanged, which parses
        /// the empty text.
        /// </summary>
        private void ShankTaperBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                ShankTaperBoxEx.Text = "";
                SetTxtBox(ShankTaperBoxEx);
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        /// <summary>
        /// Parses the box into the pending value for the current HdType; holders of type Other are
        /// ignored. A shank accepts the whole text as a decimal. A Morse taper keeps only the last
        /// character typed, e.g. "3" followed by key "5" becomes "35", which is cut to "5".
        /// Assigning the cut text re-enters this handler once with a single character.
        /// </summary>
        private void ShankTaperBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                switch (HdType)
                {
                    case HolderType.Shank:
                        NewShankDia = myConvertor.ToDecimal(ShankTaperBoxEx.Text);
                        break;

                    case HolderType.Morse:
                        if (ShankTaperBoxEx.Text.Length > 1)
                        {
                            ShankTaperBoxEx.Text = ShankTaperBoxEx.Text.Substring(ShankTaperBoxEx.Text.Length - 1);
                        }

                        try
                        {
                            // A failed parse shows the range message, empties the box and goes
                            // back to the last saved taper, so a bad key press leaves the pending
                            // value unchanged.
                            NewMorseTaper = myConvertor.ToInt32(ShankTaperBoxEx.Text);
                        }
                        catch
                        {
                            MsgLab.Text = "The Morse Taper rangs from 0 to 7!";
                            ShankTaperBoxEx.Text = "";
                            NewMorseTaper = OldMorseTaper;
                        }
                        // Assigning Text moves the caret to the start, so it is put back at the
                        // end for the next keypad character.
                        myFunctionModel.SetCursorToEnd(ShankTaperBoxEx);
                        break;

                }


            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        private void SetShkMTKeyBoardInVisible()
        {
            ShkMTKeyBoardPanel.Visible = false;
        }

        /// <summary>
        /// The panel lies over the lower part of the form (Y 452, height 316), covering the banner
        /// area while input is open.
        /// </summary>
        private void SetShankPanelVisible()
        {
            ShkMTKeyBoardPanel.Visible = true;


        }
        /// <summary>
        /// Saves the pending shank diameter or Morse taper only when it differs from the last saved
        /// value. When TlHdAsmby is 0 the row is keyed by this holder's ToolID in TlHdShankType;
        /// otherwise it is keyed by MasterTlID in HdShankType. The Type column stores the ShankType
        /// enum as an int. Each write tries UPDATE and inserts a new row when no row was affected.
        /// An event log entry is written only when something was saved.
        /// </summary>
        private void SaveShankTypeData()
        {
            #region define variables
            string strSaveInLog = "";
            StringBuilder sb;
            #endregion define variables

            #region save data to database
            switch (HdType)
            {
                case HolderType.Shank:

                    if (OldShankDia != NewShankDia)
                    {
                        #region save to database
                        // TlHdAsmby is set to 2 by AssgnComTl and to 3 by AssgnBinTl; 0 takes this
                        // per-holder table branch.
                        if (tool.TlHdAsmby == 0)
                        {
                            sb = new StringBuilder();
                            sb.Append("UPDATE [dbo].[");
                            sb.Append("TlHdShankType");
                            sb.Append("] SET [Type] = '");
                            sb.Append((int)ShankType.Straight);
                            sb.Append("',[Value] ='");
                            sb.Append(NewShankDia);
                            sb.AppendLine("'");
                            sb.Append("WHERE [ToolID] = '");
                            sb.Append(SqlText(tool.ToolID));
                            sb.Append("'");
                            // UpdateTables returning zero or less means no row exists yet for this
                            // key, so the three columns are inserted instead.
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) <= 0)
                            {
                                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "TlHdShankType", "ToolID", "Type", "Value", tool.ToolID, ((int)ShankType.Straight).ToString(), NewShankDia.ToString());
                            }
                        }
                        else
                        {
                            string MasterTlID = tool.MasterTlID;

                            sb = new StringBuilder();
                            sb.Append("UPDATE [dbo].[");
                            sb.Append("HdShankType");
                            sb.Append("] SET [Type] = '");
                            sb.Append((int)ShankType.Straight);
                            sb.Append("',[Value] ='");
                            sb.Append(NewShankDia);
                            sb.AppendLine("'");
                            sb.Append("WHERE [TlHdID] = '");
                            sb.Append(SqlText(MasterTlID));
                            sb.Append("'");
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) <= 0)
                            {
                                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "HdShankType", "TlHdID", "Type", "Value", MasterTlID, ((int)ShankType.Straight).ToString(), NewShankDia.ToString());
                            }
                        }
                        #endregion save to database

                        // Syncing Old with New makes a second save of the same value do nothing,
                        // and the sticker label shows the saved diameter.
                        OldShankDia = NewShankDia;
                        myFunctionModel.SetDecimalFormat(ShkMTValLab, NewShankDia);
                        strSaveInLog = "Save shank type data";
                    }
                    break;
                case HolderType.Morse:
                    if (OldMorseTaper != NewMorseTaper)
                    {
                        #region save to database
                        if (tool.TlHdAsmby == 0)
                        {
                            sb = new StringBuilder();
                            sb.Append("UPDATE [dbo].[");
                            sb.Append("TlHdShankType");
                            sb.Append("] SET [Type] = '");
                            sb.Append((int)ShankType.Morse);
                            sb.Append("',[Value] ='");
                            sb.Append(NewMorseTaper);
                            sb.AppendLine("'");
                            sb.Append("WHERE [ToolID] = '");
                            sb.Append(SqlText(tool.ToolID));
                            sb.Append("'");
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) <= 0)
                            {
                                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "TlHdShankType", "ToolID", "Type", "Value", tool.ToolID, ((int)ShankType.Morse).ToString(), NewMorseTaper.ToString());
                            }
                        }
                        else
                        {
                            string MasterTlID = tool.MasterTlID;
                            sb = new StringBuilder();
                            sb.Append("UPDATE [dbo].[");
                            sb.Append("HdShankType");
                            sb.Append("] SET [Type] = '");
                            sb.Append((int)ShankType.Morse);
                            sb.Append("',[Value] ='");
                            sb.Append(NewMorseTaper);
                            sb.AppendLine("'");
                            sb.Append("WHERE [TlHdID] = '");
                            sb.Append(SqlText(MasterTlID));
                            sb.Append("'");
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) <= 0)
                            {
                                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "HdShankType", "TlHdID", "Type", "Value", MasterTlID, ((int)ShankType.Morse).ToString(), NewMorseTaper.ToString());
                            }
                        }
                        #endregion save to database

                        // Same sync for the taper; the label shows it as a plain integer.
                        OldMorseTaper = NewMorseTaper;
                        ShkMTValLab.Text = NewMorseTaper.ToString();
                        strSaveInLog = "Save shank type data";
                    }
                    break;
            }


            #endregion save data to database

            // The log entry is keyed by the holder's tool number.
            if (strSaveInLog != "")
            {
                myFunctionModel.SaveEventLog(strSaveInLog, tool.ToolNum.ToString());
            }



        }
        /// <summary>
        /// Saves, then closes the keyboard panel. If the save throws, the panel stays open and the
        /// error is shown.
        /// </summary>
        private void SaveShkMTDataLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    SaveShankTypeData();
                    SetShkMTKeyBoardInVisible();
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }
        /// <summary>
        /// Keeps the base hover behaviour for keypad key 4 and adds a hand cursor.
        /// </summary>
        protected override void No4MouseMove()
        {
            base.No4MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Replaces the base action for keypad key 4 without calling it: the key only closes the
        /// shank/taper panel when that panel is open.
        /// </summary>
        protected override void No4BttnFn()
        {
            if (ShkMTKeyBoardPanel.Visible)
            {
                SetShkMTKeyBoardInVisible();
            }
        }

        /// <summary>
        /// Key 13 types a decimal point through the inherited Input, except for Morse tapers, which
        /// are whole numbers.
        /// </summary>
        protected override void No13BttnFn()
        {
            if (HdType == HolderType.Morse)
            {
                return;
            }
            Input(".");
        }
        /// <summary>
        /// The base hover still runs, but the hand cursor is skipped for Morse holders because the
        /// key does nothing for them.
        /// </summary>
        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            if (HdType == HolderType.Morse)
            {
                return;
            }
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// The profile sticker shows only in the advanced version and only when the holder has a
        /// profile.
        /// </summary>
        private void ShowProfSticker()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (tool.CheckTlProfileExist())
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
        /// Chooses HdType from the exact HdName text: "Lock Holder" or "Shrink Holder" means Shank,
        /// "Morse Taper Holder" means Morse, and any other name hides the sticker. The label gets
        /// the stored value, or stays empty when the lookup returns -1. AssgnComTl and AssgnBinTl
        /// refuse to assign while that label is empty. Any other name leaves HdType as it was.
        /// </summary>
        private void ShowShankVal()
        {
            if (myStaticVar.AdvancedVer)
            {
                #region check shank diameter
                if ((HdName.Text == "Lock Holder") || (HdName.Text == "Shrink Holder"))
                {
                    HdType = HolderType.Shank;
                    // The label is resized for each type (86 wide for diameters, 62 for
                    // single-digit tapers), so switching types needs no other layout step.
                    ShkMTValLab.Size = new System.Drawing.Size(86, 28);
                    ShkMTStickerPanel.Visible = true;
                    ShkMTStickerPanel.BackgroundImage =
                (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld4act-Stk.jpg");
                    decimal val = tool.HdStraightShank();
                    if (val == constMinusOne)
                    {
                        ShkMTValLab.Text = "";
                    }
                    else
                    {
                        ShkMTValLab.Text = val.ToString();
                    }

                }
                #endregion check shank diameter

                #region check Morse taper
                else if (HdName.Text == "Morse Taper Holder")
                {
                    HdType = HolderType.Morse;
                    ShkMTValLab.Size = new System.Drawing.Size(62, 28);
                    ShkMTStickerPanel.Visible = true;

                    ShkMTStickerPanel.BackgroundImage =
                (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld3act-Stk.jpg");
                    int tp = tool.HdMorseTaper();
                    if (tp == constMinusOne)
                    {
                        ShkMTValLab.Text = "";
                    }
                    else
                    {
                        ShkMTValLab.Text = tp.ToString();
                    }
                }
                #endregion check Morse taper
                else
                {
                    ShkMTStickerPanel.Visible = false;


                }

                // Runs in every advanced case, so the extension text on the picture button is
                // refreshed whatever the holder type.
                ShowHdExtAdptOfTlAssembly();
            }

            else
            {
                ShkMTStickerPanel.Visible = false;
            }
        }

        /// <summary>
        /// Writes the extension text onto the tool picture button. ChkHolderMatchBinTl compares
        /// that exact text to decide whether to warn, so changing the wording here changes that
        /// check. When HdProfile is empty the button text is left as it was.
        /// </summary>
        private void ShowHdExtAdptOfTlAssembly()
        {
            if (tool.HdProfile != "")
            {
                string fileName = tool.HdExtProfileName();
                if (fileName != "")
                {
                    ToolTypePicBttn.Text = "Extension or Adaptor Installed";
                }
                else
                {
                    ToolTypePicBttn.Text = "";
                }

            }
        }
        /// <summary>
        /// An empty Banner field in TlHdBanner falls back to the default banner image; otherwise
        /// the stored name is taken as relative to the service-pack folder.
        /// </summary>
        private void GetBannerImg()
        {
            string picPath =
                myConvertor.ToString(
                SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect("TlHdBanner", "Banner", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB));

            if (picPath == string.Empty)
            {
                BannerPic.BackgroundImage =
                    (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\DST-BN.jpg");
            }
            else
            {
                BannerPic.BackgroundImage =
                  (Image)myGetImage.GetImage("C:\\SAM\\Service Pack\\" + picPath);
            }
        }
        /// <summary>
        /// Hit-tests the click against the inherited RectArray first and then against this form's
        /// three rectangles; the first match wins, so overlapping areas go to the earlier test.
        /// Indices 8, 10, 11 and 16 have no action here. Positions 5, 6, 7 and 15 all open the
        /// SPOSR table.
        /// </summary>
        void TlHdFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.TutorialVideo();
                }
                else if (RectArray[2].IsInside(cursorX, cursorY)) //exit
                {
                    ExitFn();
                    return;
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))//no.3, return 
                {
                    ReturnFn(TlHdFrm.CallClassType);

                    return;
                }
                else if (RectArray[4].IsInside(cursorX, cursorY))//no.4, templates, G-Code
                {
                    myFunctionModel.myTableFrm("G-Code", this);
                    return;
                }
                else if (RectArray[5].IsInside(cursorX, cursorY)) //no.5, templates, SPOSR
                {
                    myFunctionModel.myTableFrm("SPOSR", this);
                    return;
                }
                else if (RectArray[6].IsInside(cursorX, cursorY))//no.6, templates, SPOSR
                {
                    myFunctionModel.myTableFrm("SPOSR", this);
                    return;
                }
                else if (RectArray[7].IsInside(cursorX, cursorY))//no.7, templates, SPOSR
                {
                    myFunctionModel.myTableFrm("SPOSR", this);
                    return;
                }

                else if (RectArray[9].IsInside(cursorX, cursorY))//no.9, T+S
                {

                    // Hands control to the T+S form: it records this form as its caller, names it
                    // as the next form in Run, and closes this one.
                    TStatus.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TStatus).Name;
                    Close();
                    return;
                }

                else if (RectArray[12].IsInside(cursorX, cursorY))//No.12, convert, 
                {
                    myFunctionModel.myTableFrm("CONV", this);
                    return;
                }

                else if (RectArray[13].IsInside(cursorX, cursorY))//No.13, templates, M4
                {
                    myFunctionModel.myTableFrm("TM4", this);
                    return;
                }

                else if (RectArray[14].IsInside(cursorX, cursorY))//No.14, templates, CSCB
                {
                    myFunctionModel.myTableFrm("CSCB", this);
                    return;
                }
                else if (RectArray[15].IsInside(cursorX, cursorY))//no.15, templates, SPOSR
                {
                    myFunctionModel.myTableFrm("SPOSR", this);
                    return;
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))//no.17, delete Tl Hd
                {
                    DelTlHd();
                    return;
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))//assgn a common tool
                {
                    if (TWformObject.Instance.tool[TlNum - 1].UseStatus == "OK")
                    {
                        AssgnComTl();
                        return;
                    }
                    else
                    {
                        MsgLab.Text = "Not allowed to make an assembly if the holder is not \"OK\" status!";
                        return;
                    }
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))//assgn a bin tool
                {
                    if (TWformObject.Instance.tool[TlNum - 1].UseStatus == "OK")
                    {
                        AssgnBinTl();
                        return;
                    }
                    else
                    {
                        MsgLab.Text = "Not allowed to make an assembly if the holder is not \"OK\" status!";
                        return;
                    }
                }
                else if (myRectArray[2].IsInside(cursorX, cursorY))//change image
                {
                    ChangeHdImage();
                    return;
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        /// <summary>
        /// Opens the note editor modally for this holder and then refreshes the description box
        /// from tool.
        /// </summary>
        private void GoToDescription()
        { 
            NoteEditAZ dsfrm = new NoteEditAZ(tool);
            ShowDialogForm(dsfrm);
            ShowDescription();  
        }

        /// <summary>
        /// Refused while any alias holder carries an assembly. SelTlTypeAct tells TlTypeSel which
        /// action it is serving. When the inherited Exit flag is not set after the dialog, the
        /// labels, holder picture and banner are reloaded from the changed tool.
        /// </summary>
        private void ChangeHdImage()
        {


            if (ChkHasAliasAssembly("change"))
            {
                return;
            }
            myStaticVar.SelTlTypeAct = "ChangeTlPic";
            TlTypeSel.CallClassType = this.GetType().Name;
            TlTypeSel Tfrm = new TlTypeSel(tool.ToolNum.ToString(), tool.ToolNum);

            ShowDialogForm(Tfrm);
            if (!Exit)
            {
                UpdateFormValue();
                GetHdPic();
                GetBannerImg();
            }

        }

        /// <summary>
        /// Hand cursor over any area IsActiveRect treats as clickable, arrow cursor everywhere
        /// else.
        /// </summary>
        void TlHdFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (this.IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        /// <summary>
        /// Picks the form background by version, and in the advanced version picks the keyboard
        /// image by HdType. Blck8Lab is shown only for Morse holders; its mouse-move forces the
        /// arrow cursor over the part of the keyboard it covers. For HdType Other the keyboard
        /// background is left unchanged.
        /// </summary>
        void SetBackGround()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    this.BackgroundImage =
                       (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMHld-C.jpg");

                    if (HdType == HolderType.Morse)
                    {
                        ShkMTKeyBoardPanel.BackgroundImage =
                            (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFDTPKB.jpg");
                        Blck8Lab.Visible = true;
                    }
                    else if (HdType == HolderType.Shank)
                    {
                        ShkMTKeyBoardPanel.BackgroundImage =
                            (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFDTPKB2.jpg");
                        Blck8Lab.Visible = false;
                    }
                }
                else
                {
                    this.BackgroundImage =
                        (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMHld-B.jpg");
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }
       
        /// <summary>
        /// Copies slot number, holder name, description and user name from tool. HdName.Text is
        /// later read by ShowShankVal and the match checks, so it must be filled first.
        /// </summary>
        private void UpdateFormValue()
        {
            TlWallNum.Text = (TlNum).ToString();

            HdName.Text = tool.HdName;

            ShowDescription();

            ToolUserLabel.Text = tool.Username;

        }

        private void ShowDescription()
        {
            ToolDisc.Text = tool.Description;

        }

        /// <summary>
        /// Skips loading when TlNum is not positive; the image path is derived from HdPicture.
        /// </summary>
        private void GetHdPic()
        {
            if (TlNum > 0)
            {
                myGetImage.GetTlBackgroundImage(ToolTypePicBttn,
                    myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
            }
        }



        /// <summary>
        /// Toggles the banner, keeps the choice in the static flag, and clears the status message
        /// and tooltip.
        /// </summary>
        private void TlLogopicbox_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = "";
                toolTip1.SetToolTip(this.TlLogopicbox, "");
                if (BannerPic.Visible)
                {
                    SetBannerVisible(false);
                }
                else
                {
                    SetBannerVisible(true);
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }


        }

        /// <summary>
        /// The status picture is drawn by TWPanelFn from status, alias and slot number.
        /// </summary>
        private void ShowTlStatus()
        {
            TWPanelFn.UpdateTlHdStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, TlNum);
        }

        /// <summary>
        /// Returns true when any listed alias slot has TlHdAsmby 2 or 3, the values AssgnComTl and
        /// AssgnBinTl write. TWInfo lists those slots: aliases [7, 9] both assembled give "TW7,
        /// TW9"; with none it stays "TW" and the result is false. Entries are one-based slot
        /// numbers; a 0 would index -1 and throw.
        /// </summary>
        public static Boolean HasAliasAssembly(List<int> AliasTlHd,out string TWInfo)
        {
            Boolean toR = false;
            TWInfo = "TW";
            foreach (int i in AliasTlHd)
            {
                if (TWformObject.Instance.tool[i-1].TlHdAsmby == 2 || TWformObject.Instance.tool[i-1].TlHdAsmby == 3)
                {
                    if (TWInfo == "TW")
                    {
                        TWInfo=TWInfo+i; 
                    }
                    else
                    {
                        TWInfo = TWInfo + ", TW" + i;
                    }

                    toR = true;
                }
            }
            return toR;

        }
        /// <summary>
        /// Only a Master user may delete, and not while an alias has an assembly. The form is
        /// hidden during confirmation. On Yes, the profile file is removed unless another holder or
        /// tool still uses it, and the profile, tool and holder-group rows are deleted. If the
        /// deletes throw, the form is shown again and the exception is rethrown for the click
        /// handler to report.
        /// </summary>
        private void DelTlHd()
        {
            if (TWformObject.Instance.user.UserType != "Master")
            {
                MsgLab.Text = "Only Master can delete a tool holder!";
                return;
            }

            if (ChkHasAliasAssembly("delete"))
            {
                return;
            }

            WarnForm WFrm = new WarnForm("DelMasterTlHd");
            base.Hide();
            WFrm.ShowDialog(this);
            if (WFrm.dialogResult == DialogResult.Yes)
            {
                string profName = tool.HdProfile;
                try
                {
                    if (profName != "" && !IsProfBeingUsedByOtherTl())
                    {
                        tool.DelHolderProf();
                    }
                    // The in-memory profile name is cleared whether or not the file was deleted.
                    tool.HdProfile = "";

                    SQLFunctions.Delete("TlHdProfile", "TlHdID", tool.ToolID);

                    SQLFunctions.Delete("Tool", "ToolID", tool.ToolID);

                    int delNum = SQLFunctions.Delete("TlHolder", "ToolGroup", tool.ToolGroup);
                    // Clears the in-memory slots and logs only when at least the master plus every
                    // alias row was deleted, e.g. 3 or more rows for 2 aliases. Otherwise the
                    // slots keep their data, but the form still returns to its caller.
                    if (delNum >= AliasTlHd.Count + 1)
                    {
                        // Read before the slot is overwritten with the empty tool's data.
                        int masterTlNum = tool.ToolNum;
                        tool.CopyDataFromTool(TWformObject.Instance.EmptyTool);

                        StringBuilder sb2 = new StringBuilder();

                        int count = 0;
                        foreach (int AlTlNum in AliasTlHd)
                        {
                            

                            TWformObject.Instance.tool[AlTlNum - 1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
                            // Comma-joins the alias numbers, e.g. [7, 9] gives "7, 9".
                            if (count > 0)
                                sb2.Append(", ");
                            sb2.Append(AlTlNum);
                            count++;
                        }
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("Delete master holder [");
                            sb.Append(masterTlNum);
                            sb.Append("] and alias holders [");
                            sb.Append(sb2.ToString());
                            sb.Append("] from \"");
                            // Takes the second character of the machine tool type, so that string
                            // must be at least two characters long.
                            sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                            sb.Append("\" Tool Wall");
                            myFunctionModel.SaveEventLog(sb.ToString(), TlNum.ToString());
                        }
                    }

                    // Disposed only on success; the catch path shows the form again but does not
                    // dispose the warning form.
                    WFrm.Dispose();

                    ReturnFn(TlHdFrm.CallClassType);
                }
                catch
                {
                    base.Show();
                    throw;
                }

            }
            else
            {
                base.Show();
                WFrm.Dispose();
            }
        }

        private Boolean IsProfBeingUsedByOtherTl()
        {
            StringBuilder sb = new StringBuilder();

            // The two counts are added together in one row, so a reuse in either table is
            // counted.
            sb.Append("SELECT (SELECT COUNT(*) FROM [dbo].[");
            sb.Append("TlHdProfile");
            sb.Append("] WHERE [PfName]= '");
            sb.Append(SqlText(tool.HdProfile));
            sb.Append("' AND [TlHdID] <>'");
            sb.Append(SqlText(tool.ToolID));
            sb.AppendLine("')");

            sb.AppendLine("+");
            sb.Append("(SELECT COUNT(*) FROM [dbo].[");
            sb.Append("TlProfile");
            sb.Append("] WHERE [PfName]= '");
            sb.Append(SqlText(tool.HdProfile));
            sb.AppendLine("')");
            // A profile is treated as shared when the sum is above zero, e.g. 0 other holders plus
            // 1 tool profile gives 1, and the file is then kept.
            int a = myConvertor.ToInt32(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
            if (a > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Shows a message naming the action and the assembled alias slots, and returns true so the
        /// caller stops.
        /// </summary>
        private Boolean ChkHasAliasAssembly(string Action)
        {
            string TWInfo;
            if (HasAliasAssembly(AliasTlHd, out TWInfo))
            {
                MsgLab.Text = "Not allowed to " + Action + " master holder image if there is any alias holder tool assembly [" + TWInfo + "]!";
                return true;
            }
            return false;

        }
        /// <summary>
        /// When advanced and profiles are on, a shank or taper value must be set first. The user
        /// picks a common tool in a list or grid picker, chosen by CMTlStyle. If the profile match
        /// check passes, the holder takes the tool's data, becomes assembly type 2 with status "No
        /// Data", and an assembly row is inserted. The flags are updated, the action is logged, and
        /// control passes to TlData.
        /// </summary>
        private void AssgnComTl()
        {
            #region shank type ensure
            if (myStaticVar.AdvancedVer && myFunctionModel.ProfileOn())
            {
                if ((HdName.Text == "Lock Holder") || (HdName.Text == "Shrink Holder"))
                {
                    if (ShkMTValLab.Text == "")
                    {
                        MsgLab.Text = "Please set the shank diameter first by clicking the tool picture.";
                        return;
                    }

                }
                else if (HdName.Text == "Morse Taper Holder")
                {
                    if (ShkMTValLab.Text == "")
                    {
                        MsgLab.Text = "Please set the Morse taper size first by clicking the tool picture.";
                        return;
                    }
                }
            }
            #endregion shank type ensure

            // Reads MachTaper.Taper for the row whose MachTlType is "CM40". Getting "CM40" back is
            // taken to mean the common tool wall module exists; otherwise the message at the end
            // is shown.
            string strSQL1 = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", "CM40");
            string Taper;
            Taper = myConvertor.ToString(SQLFunctions.SelectOneField(strSQL1, myStaticVar.ConnStrTWMDB));

            if (Taper == "CM40")
            {
                int t;
                if (myStaticVar.CMTlStyle.Equals("CMListView"))
                {
                    CMTlListViewFrm.CallClassType = this.GetType().Name;
                    CMTlListViewFrm AsgnFrm = new CMTlListViewFrm(true);
                    AsgnFrm.ShowDialog(this);
                    t = AsgnFrm.AssgnCMTn;
                    AsgnFrm.Dispose();
                }
                else
                {
                
                    CMTl40Frm.CallClassType = this.GetType().Name;
                    CMTl40Frm AsgnFrm = new CMTl40Frm(true);
                    AsgnFrm.ShowDialog(this);
                    t = AsgnFrm.AssgnCMTn;
                    AsgnFrm.Dispose();
                }

                // t is the one-based common tool number chosen in the picker; zero or less means
                // nothing was chosen.
                if (t > 0)
                {
                    CMTool cmTl;
                    cmTl = TWformObject.Instance.comTool[t - 1];

                    string strInfo;
                    DialogResult dr;
                    if (myStaticVar.AdvancedVer && this.profileOn)
                    {
                        // No shows the mismatch text and Cancel means the user declined a warning;
                        // both stop before any data changes.
                        dr = ChkHolderMatchCMTl(cmTl,  tool, out strInfo);

                        if (dr == DialogResult.No)
                        {
                            MsgLab.Text = strInfo;
                            return;
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The holder keeps its own description, which is saved here and put back after
                    // the tool data is copied over it.
                    string desc = tool.Description;
                    tool.CopyTlDataFromBasicTool(cmTl);
                    // Length starts at 0 for a new assembly, and SaveAsmblyTlData writes this
                    // value.
                    tool.Length = 0;
                    tool.AsgndTlID = cmTl.ToolID;
                    tool.AsgndTn = t;
                    tool.TlHdAsmby = 2;
                     tool.UseStatus = "No Data";
                     tool.Description = desc;


                     decimal Tllen = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Len", "ToolID", cmTl.ToolID), myStaticVar.ConnStrTWMDB));
                     // Drills get 0 as their length without holder, whatever CMTool.Len holds.
                     if (cmTl.ConsumableType == "Drill")
                     {
                         Tllen = 0;
                     }

                     // The assembly row is inserted before any flag is set. On failure, the whole
                     // holder is restored from the load snapshot.
                     if (!SaveAsmblyTlData(Tllen))
                     {
                         MsgLab.Text = "Failed to save data!";
                         tool.CopyDataFromTool(oriTl);
                         return;
                     }

                    // Marks the common tool as assigned and the holder as assembly type 2 in one
                    // batch; the batch result is not checked.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.AppendLine(SQLFunctions.CmdUpdateOneVal("CMTool", "AssignTlHd", true, "ToolID", cmTl.ToolID));
                    sb.AppendLine(SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 2, "TlHdID", tool.ToolID));
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    cmTl.AssignTlHd = true;
 
                    #region event log
                    System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                    sb2.Append("Assign Common tool [C");
                    sb2.Append(cmTl.ToolNum);
                    sb2.Append("] to tool [TW");
                    sb2.Append(tool.ToolNum);
                    sb2.Append("] of \"");
                    sb2.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                    sb2.Append("\" Tool Wall");
                    if(!myFunctionModel.SaveEventLog(sb2.ToString(),tool.ToolNum.ToString()))
                    {
                        MsgLab.Text = "Failed to save event log!";
                    }
                    #endregion event log

                    // TlData gets this form's own caller, not this form, so returning from TlData
                    // goes back past this form.
                    TlData.CallClassType = CallClassType;
                    TWformObject.Run = typeof(TlData).Name;
                    Close();

                    // Close does not end this method, so these two single-row updates run again
                    // after the form has closed; each must affect exactly one row or a failure
                    // message is set.
                    string strSQL3 = SQLFunctions.CmdUpdateOneVal("CMTool", "AssignTlHd", true, "ToolID", cmTl.ToolID);
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL3) != 1)
                    {
                        MsgLab.Text = "Failed to save data!";
                        return;
                    }

                    strSQL3 = SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 2, "TlHdID", tool.ToolID);
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL3) != 1)
                    {
                        MsgLab.Text = "Failed to save data!";
                        return;
                    }

                    cmTl.AssignTlHd = true;
                }
            }
            else
            {
                MsgLab.Text = "Please create Common Tool Wall module first!";
            }
        }

        /// <summary>
        /// Returns Yes for a compatible bin tool, No for a mismatch (the caller shows a message)
        /// and Cancel when the user declines a warning dialog. Face mills fit only shell mill,
        /// shrink or lock holders. Shank values are compared as strings, so diameters 12 and 12
        /// match, while 12.0 and 12 do not and lead to the warning dialog.
        /// </summary>
        private DialogResult ChkHolderMatchBinTl(BinTool binTl)
        {
            if (binTl.TlName.Contains("Face Mill"))
            {
                if (HdName.Text == "Shell Mill Holder" || HdName.Text == "Shrink Holder" || HdName.Text == "Lock Holder")
                { return DialogResult.Yes; }
                else
                {return DialogResult.No; }
            }
            
            #region get value to be compared
            int iTlShktype = binTl.TlShankType();

            int iHdShankType = tool.HdShankType();

            string valueTl = "";
            string typeTl = "";
            if (iTlShktype > 0)
            {
                if (iTlShktype == (int)ShankType.Morse)
                {
                    typeTl = "Morse Taper";
                    int mt = binTl.TlMorseTaper();
                    if (mt != constMinusOne)
                        valueTl = mt.ToString();
                }
                else if (iTlShktype == (int)ShankType.Straight)
                {
                    typeTl = "Shank Diameter";
                    decimal SkDia = binTl.TlStraightShank();
                    if (SkDia == constMinusOne)
                    {
                        valueTl = "";
                    }
                    else
                    {
                        valueTl = SkDia.ToString();
                    }
                }
            }
            #endregion get value to be compared

            string typeHd = "";
            string valueHd = "";
            
            #region warn if Tl or holder is not compatible
            if (HdName.Text == "Lock Holder" || HdName.Text == "Shrink Holder")
            {
                typeHd = "Shank Diameter";
                decimal SkDia = tool.HdStraightShank();

                if (SkDia != constMinusOne)
                    valueHd = SkDia.ToString();

                if (iTlShktype > 0)
                {
                    // With an extension or adaptor installed, the warning dialog is always shown,
                    // even when the values agree; ChkHolderMatchCMTl instead accepts without
                    // asking when the holder has an extension profile.
                    if (ToolTypePicBttn.Text == "Extension or Adaptor Installed")
                    {
                        DialogResult dr = ShankWarn5Frm.Show(binTl, tool, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                    else if ((valueTl == valueHd) && (iTlShktype == (int)ShankType.Straight))
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        DialogResult dr = ShankWarn5Frm.Show(binTl, tool, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;

                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }//if (valu
                }
                else
                {
                    // The bin tool has no shank type stored, so a different dialog shows only the
                    // holder side.
                    DialogResult dr = ShankWarn3Frm.Show(binTl, tool, iHdShankType.ToString(), "", valueHd);
                    if (dr == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }//if (iTlShktype > 0)
            }
            else if (HdName.Text == "Morse Taper Holder")
            {
                typeHd = "Morse Taper";
                {

                    int mt = tool.HdMorseTaper();
                    if (mt != constMinusOne)
                        valueHd = mt.ToString();

                }

                if (iTlShktype > 0)
                {
                    if (ToolTypePicBttn.Text == "Extension or Adaptor Installed")
                    {
                        DialogResult dr = ShankWarn5Frm.Show(binTl, tool, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;

                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                    else if ((valueTl == valueHd) && (iTlShktype == (int)ShankType.Morse))
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        DialogResult dr = ShankWarn5Frm.Show(binTl, tool, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }//if (valu
                }
                else
                {
                    DialogResult dr = ShankWarn3Frm.Show(binTl, tool, iHdShankType.ToString(), "", valueHd);
                    if (dr == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }//if (iTlShktype > 0)

            }
            else if (HdName.Text == "Compression Tap Holder" && binTl.ConsumableType == "Tap")
            {
                return DialogResult.Yes;
            }
            else if (HdName.Text == "Shell Mill Holder" & binTl.TlName.Contains("Face Mill"))
            {
                return DialogResult.Yes;
            }
            else if (HdName.Text == "Collet Holder" || HdName.Text == "Drill Chuck Holder")
            {
                // Collet and drill chuck holders accept any shank type except Morse; a Morse tool
                // falls through to No.
                if (iTlShktype != (int)ShankType.Morse)
                    return DialogResult.Yes;
            }
            #endregion warn if Tl or holder is not compatible




            // Holder names not handled above count as a mismatch.
            return DialogResult.No;
        }

        /// <summary>
        /// Static form of the common-tool check that takes the holder as a parameter. It returns
        /// Yes, No with message filled, or Cancel. Compared with the bin check, a mismatched face
        /// mill gets a message, an extension profile accepts without a dialog, and shell mill
        /// holders also accept reamers.
        /// </summary>
        public static DialogResult ChkHolderMatchCMTl(CMTool comTl,  Tool holder, out string message)
        {
            message = "";

            #region get value to be compared
            string strHdName = holder.HdName;

            if (comTl.TlName.Contains("Face Mill"))
            {
                if (strHdName == "Shell Mill Holder" || strHdName == "Lock Holder" || strHdName == "Shrink Holder")
                {
                    return DialogResult.Yes;
                }
                message = "The Common tool [" + comTl.TlName + "] doesn't match with this holder [" + strHdName + "]!";
                return DialogResult.No;
            }

            int iTlShktype = comTl.TlShankType();

            int iHdShankType = holder.HdShankType();

            string valueTl = "";
            string typeTl = "";
            if (iTlShktype > 0)
            {
                if (iTlShktype == (int)ShankType.Morse)
                {
                    typeTl = "Morse Taper";
                    int mt = comTl.TlMorseTaper();
                    if (mt != constMinusOne)
                        valueTl = mt.ToString();
                }
                else if (iTlShktype == (int)ShankType.Straight) //Shank diameter
                {
                    typeTl = "Shank Diameter";
                    decimal SkDia = comTl.TlStraightShank();
                    if (SkDia != constMinusOne)
                    {
                        valueTl = SkDia.ToString();
                    }
                }
            }
            #endregion get value to be compared

            string typeHd = "";
            string valueHd = "";
            
            #region warn if Tl or holder is not compatible !!!!!!!
            if (strHdName == "Lock Holder" || strHdName == "Shrink Holder")
            {
                typeHd = "Shank Diameter";
                decimal SkDia = holder.HdStraightShank();
                if (SkDia != constMinusOne)
                    valueHd = SkDia.ToString();

                if (iTlShktype > 0)
                {
                    if ((valueTl == valueHd) && (iTlShktype == (int)ShankType.Straight))
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {

                        // Any extension profile on the holder accepts a tool whose value or type
                        // differs, without a dialog.
                        string fileName = holder.HdExtProfileName();
                        if (fileName != "")
                        {
                            return DialogResult.Yes;
                        }

                        DialogResult dr = ShankWarn5Frm.Show(comTl, holder, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;

                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }//if (valu
                }
                else
                {
                    DialogResult dr = ShankWarn3Frm.Show(comTl, holder, iHdShankType.ToString(), "", valueHd);
                    if (dr == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }//if (iTlShktype > 0)
            }
            else if (strHdName == "Morse Taper Holder")
            {
                typeHd = "Morse Taper";
                int mt = holder.HdMorseTaper();
                if (mt != constMinusOne)
                    valueHd = mt.ToString();

                if (iTlShktype > 0)
                {
                    if ((valueTl == valueHd) && (iTlShktype == (int)ShankType.Morse))
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        string fileName = holder.HdExtProfileName();
                        if (fileName != "")
                        {
                            return DialogResult.Yes;
                        }

                        DialogResult dr = ShankWarn5Frm.Show(comTl, holder, valueTl, valueHd, typeTl, typeHd, iHdShankType);
                        if (dr == DialogResult.Yes)
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }//if (valu
                }
                else
                {
                    DialogResult dr = ShankWarn3Frm.Show(comTl, holder, iHdShankType.ToString(), "", valueHd);
                    if (dr == DialogResult.Yes)
                    {
                        return DialogResult.Yes;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }//if (iTlShktype > 0)

            }
            else if (strHdName == "Compression Tap Holder" && comTl.ConsumableType == "Tap")
            {
                return DialogResult.Yes;
            }
            else if (strHdName == "Shell Mill Holder" & (comTl.TlName.Contains("Face Mill") || comTl.TlName.Contains("Reamer")))
            {
                return DialogResult.Yes;
            }
            else if ((strHdName == "Collet Holder") || (strHdName == "Drill Chuck Holder"))
            {
                if (iTlShktype != (int)ShankType.Morse)
                    return DialogResult.Yes;
            }

            #endregion warn if Tl or holder is not compatible




            // Holders without a compared type name the holder, e.g. "... [Morse Taper: 3]  doesn't
            // match with this holder [Collet Holder]!"; otherwise the holder's type and value are
            // quoted.
            if (typeHd == "")
            {
                message = "The Common tool [" + typeTl +": "+valueTl+ "]  doesn't match with this holder [" + strHdName + "]!";
            }
            else
            {
                message = "The Common tool [" + typeTl + ": " + valueTl + "]  doesn't match with this holder [" + typeHd +": "+valueHd+ "]!";
            
            }

            return DialogResult.No;

        }

        /// <summary>
        /// Same guard as AssgnComTl, but using the cached profileOn. The form is hidden while the
        /// bin picker is open. The chosen bin tool is checked, copied into the holder as assembly
        /// type 3, saved and logged, and then control passes to TlData.
        /// </summary>
        private void AssgnBinTl()
        {

            #region shank type ensure
            if (myStaticVar.AdvancedVer && this.profileOn)
            {
                if ((HdName.Text == "Lock Holder") || (HdName.Text == "Shrink Holder"))
                {
                    if (ShkMTValLab.Text == "")
                    {
                        MsgLab.Text = "Please set the shank diameter first by clicking the tool picture.";
                        return;
                    }

                }
                else if (HdName.Text == "Morse Taper Holder")
                {
                    if (ShkMTValLab.Text == "")
                    {
                        MsgLab.Text = "Please set the Morse taper size first by clicking the tool picture.";
                        return;
                    }
                }
            }
            #endregion shank type ensure

            #region assign Bind tool to this holder
            base.Hide();
            BinTlListViewFrm.CallClassType = this.GetType().Name;
            BinTlListViewFrm AsgnFrm = new BinTlListViewFrm(true);
            AsgnFrm.ShowDialog(this);
            // One-based bin tool number; zero or less means nothing was chosen.
            int t = AsgnFrm.asgnBTn;
            AsgnFrm.Dispose();
            base.Show();

            if (t > 0)
            {
                // The bin tool is loaded by an id built from its number, e.g. 12 gives "BT12".
                BinTool binTl = new BinTool("BT"+ t.ToString());

                DialogResult dr;
                if (myStaticVar.AdvancedVer && this.profileOn)
                {
                    dr = ChkHolderMatchBinTl(binTl);

                    if (dr == DialogResult.No)
                    {
                        MsgLab.Text = "The Bin tool [" + binTl.ToolID + "] doesn't match with this holder!";
                        return;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                string desc = tool.Description;
                tool.CopyTlDataFromBasicTool(binTl);
                tool.Length = 0;
                tool.AsgndTlID = binTl.ToolID;
                tool.AsgndTn = t;
                tool.TlHdAsmby = 3;
                tool.UseStatus = "No Data";

                tool.Description = desc;

                decimal Tllen = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Len", "ToolID", binTl.ToolID), myStaticVar.ConnStrTWMDB));

                // A drill's length is zeroed only when the bin holds more than one of it.
                if (binTl.ConsumableType == "Drill")
                {
                    int iQty = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Qty", "ToolID", binTl.ToolID), myStaticVar.ConnStrTWMDB));
                    if (iQty > 1)
                    {
                        Tllen = 0;
                    }

                }

                // On a failed insert the holder is restored from the load snapshot and nothing
                // else is written.
                if (!SaveAsmblyTlData(Tllen))
                {
                    MsgLab.Text = "Failed to save data!";
                    tool.CopyDataFromTool(oriTl);
                    return;
                }

                #region rewrite to use new function
                // Marks the bin tool as assigned and the holder as assembly type 3 in one batch;
                // the result is not checked.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("BinTool", "AssignTlHd", true, "ToolID", binTl.ToolID));
                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 3, "TlHdID", tool.ToolID));
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                #endregion rewrite to use new function

                #region event log
                System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                sb2.Append("Assign Bin tool [");
                sb2.Append(binTl.ToolID);
                sb2.Append("] to tool [TW");
                sb2.Append(tool.ToolNum);
                sb2.Append("] of \"");
                sb2.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                sb2.Append("\" Tool Wall");
                if (!myFunctionModel.SaveEventLog(sb2.ToString(), tool.ToolNum.ToString()))
                {
                    MsgLab.Text = "Failed to save event log!";
                }
                #endregion event log

                TlData.CallClassType = CallClassType;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }

            #endregion assign Bind tool to this holder
        }

        /// <summary>
        /// Inserts one TlAssembly row from the holder's current fields, the logged-in user's name
        /// and the given length without holder. Every value is written as a quoted literal, and
        /// text values go through SqlText. Returns true only when exactly one row was affected.
        /// </summary>
        private Boolean SaveAsmblyTlData(decimal lenNoHd)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append("TlAssembly");
            sb.Append("] ([TlHdID],[CMTlID],[Length],[UseStatus],[MinLength],[Username],[LenNoHd]) VALUES ('");
            sb.Append(SqlText(tool.ToolID));
            sb.Append("','");
            sb.Append(SqlText(tool.AsgndTlID));
            sb.Append("','");
            sb.Append(tool.Length);
            sb.Append("','");
            sb.Append(SqlText(tool.UseStatus));
            sb.Append("','");
            sb.Append(tool.MinLength);
            sb.Append("','");
            sb.Append(SqlText(TWformObject.Instance.user.Name));
            sb.Append("','");
            sb.Append(lenNoHd);
            sb.Append("')");

            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Shows the hint tooltip while the pointer is over the logo.
        /// </summary>
        void TlLogopicbox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, this.TlLogopicbox, "Click here to see more details on tools");
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        /// <summary>
        /// Must list the same rectangles that TlHdFrm_Click acts on. A rectangle missing here gets
        /// no hand cursor and can be double-clicked into minimising the form.
        /// </summary>
        private Boolean IsActiveRect(int cursorX, int cursorY)
        {


            if (RectArray[1].IsInside(cursorX, cursorY)///get video
                 || (RectArray[2].IsInside(cursorX, cursorY)) //exit
                 || (RectArray[3].IsInside(cursorX, cursorY)) //return

                 #region templates
                 || (RectArray[4].IsInside(cursorX, cursorY)) //templates, G-Code
                 || (RectArray[5].IsInside(cursorX, cursorY)) //  templates, SPOSR
                 || (RectArray[6].IsInside(cursorX, cursorY)) //  templates, SPOSR
                 || (RectArray[7].IsInside(cursorX, cursorY)) //  templates, SPOSR
                 || (RectArray[9].IsInside(cursorX, cursorY)) //  T+S
                 || (RectArray[12].IsInside(cursorX, cursorY))// convert
                 || (RectArray[13].IsInside(cursorX, cursorY))//templates, M4
                 || (RectArray[14].IsInside(cursorX, cursorY))//templates, CSCB
                 || (RectArray[15].IsInside(cursorX, cursorY))//templates, SPOSR
                #endregion templates

                 || (RectArray[17].IsInside(cursorX, cursorY))//delete
                 || myRectArray[0].IsInside(cursorX, cursorY)//assgn common tool
                 || myRectArray[1].IsInside(cursorX, cursorY)//assgn bin tool
                 || myRectArray[2].IsInside(cursorX, cursorY))//replace image
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Minimises the form only when the double click lands outside every active area, so
        /// double-clicking a button does not also minimise.
        /// </summary>
        void TlHdFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        /// <summary>
        /// Hides the banner and stores the choice in the static flag.
        /// </summary>
        private void BannerPic_Click(object sender, EventArgs e)
        {
            try
            { SetBannerVisible(false); }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        /// <summary>
        /// Moves focus off the read-only description box so no caret shows; the Click handler still
        /// opens the editor.
        /// </summary>
        private void ToolDisc_Enter(object sender, EventArgs e)
        {
            try{
                MsgLab.Focus();
            }catch{}
        }

        private void AllAliasNumLab_Click(object sender, EventArgs e)
        {
            try
            {
                ShowAllAliasTl();
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        private void ToolDisc_Click(object sender, EventArgs e)
        {
            try
            {
                GoToDescription();
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }
        }

        /// <summary>
        /// Works only in the advanced version, for a holder in "OK" status with profiles on. Before
        /// opening the profile dialog it needs the machine's holder type. If HDType is empty for
        /// one of the listed tapers, a Master sets it, while other users are offered the login
        /// form. Other tapers go on with an empty HDType.
        /// </summary>
        private void ToolTypePicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (myStaticVar.AdvancedVer)
                {
                    if (!(tool.UseStatus.Equals("OK")))
                    {
                        MsgLab.Text = "To create tool profile, the holder has to be \"OK\" status!";
                        return;
                    }

                    if (!profileOn)
                    {
                        MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                        return;
                    }
                    string hdType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "HDType",
                        "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));

                    string taper = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "Taper",
                        "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));

                    if (hdType == "")
                    {
                        if (taper == "30" || taper == "40" || taper == "50" || 
                            taper=="HSK63" || taper=="HSK100")
                        {
                            if (TWformObject.Instance.user.UserType == "Master")
                            {
                                // HDType is read again after the setup form; if it is still empty,
                                // the profile dialog is not opened.
                                SetMachHDTypeFrm.Show();
                                hdType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper",
                                    "HDType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                                if (hdType == "")
                                {
                                    return;
                                }
                            }
                            else if (MessageBox.Show("The machine tool holder type MUST be setup first!"
                                + " Please login as Master, then come back!", "Message",
                                MessageBoxButtons.OKCancel) == DialogResult.OK) 
                            {
                                TWformObject.Run = typeof(LoginFrm).Name;
                                // Close does not stop this method, so it returns here and the
                                // profile dialog below is not shown.
                                Close();
                                return;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    HdProfSelFrm hdProfSelF=new HdProfSelFrm(tool);
                    ShowDialogForm(hdProfSelF);
                    // Unless the inherited Exit flag is set, the banner is shown and the shank
                    // sticker and profile sticker are refreshed for the new profile.
                    if (!Exit)
                    {
                        // Sets visibility directly, without changing the static ShowBannerF flag.
                        this.BannerPic.Visible = true;
                        ShowShankVal();
                        ShowProfSticker();
                    }
                }
            }
            catch (Exception Exp)
            {
                MsgLab.Text = Exp.Message;
            }

        }

        private void Blck8Lab_MouseMove(object sender, MouseEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }

        /// <summary>
        /// Hand cursor only in the advanced version, where clicking the picture does something.
        /// </summary>
        private void ToolTypePicBttn_MouseMove(object sender, MouseEventArgs e)
        {
            if (myStaticVar.AdvancedVer)
            {
                ToolTypePicBttn.Cursor = Cursors.Hand;
            }
            else
            {
                ToolTypePicBttn.Cursor = Cursors.Arrow;
            }
        }

	}
}
