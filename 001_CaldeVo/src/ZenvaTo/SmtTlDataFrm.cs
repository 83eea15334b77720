/*
 * Shows one tool's data: number, name, diameter, length, description, user, status, tool and
 * holder pictures, and in the advanced version also material, feed, speed, minimum length, an Emax
 * value and two stickers. Load fills everything in a fixed sequence: hit-test rectangles, alias
 * tools from the database, form values, the no-data reason, then the readiness sticker, with
 * SetBackGround run in the finally block even after an exception. Click, MouseMove and DoubleClick
 * hit-test the cursor against RectArray[3] and the single local rectangle. SmtTlDataNotOKmsg is
 * shared state: ShowProfSticker writes it and a click on the sticker area shows it again.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.ZenvaTo
{
    public partial class SmtTlDataFrm : my16BttnForm
    {
        /// <summary>
        /// Filled through out parameters by ReadSpeedFeedFromDB in GetFeedSpeed, which runs only in
        /// the advanced version; otherwise they keep their default 0.
        /// </summary>
        decimal FeedVal;
        int SpeedVal;
        Tool tool;
        List<int> AliasTools = new List<int>();
        /// <summary>
        /// Same position and size as SmtOKPicBox in the designer (354, 89, 35, 45), so clicks are
        /// tested against the sticker's area even while the sticker is hidden.
        /// </summary>
        MyRectangle NoSmtDataRect = new MyRectangle(354, 89, 35, 45);
        /// <summary>
        /// Set only by ShowProfSticker in the advanced version; until then it is null.
        /// </summary>
        string SmtTlDataNotOKmsg;
        MyRectangle[] myRectArray;

        public SmtTlDataFrm(Tool tool)
        {
            InitializeComponent();
            this.tool = tool;
        }
        #region Initilization
        private void myInitial()
        {
            // Index 0 is the sticker area used by the mouse handlers; the array is passed by ref,
            // so the handlers see whatever Co_ordinateInitial leaves in it.
            myRectArray = new MyRectangle[1]
                 {
                   NoSmtDataRect
                 };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        #endregion

        #region Paint (Suppress Flickering)
        //Suppress Flickering
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED (0x02000000), which makes Windows paint the form and its
                // child controls double-buffered.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        #endregion

        #region Load
        private void SmtTlDataFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // Replaces the empty list from the field initializer; ShowAliasTl reads it right
                // after.
                AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                ShowAliasTl();
                UpdateFormValue();
                // Order matters: ReasonOfNoData writes MsgLab first, and ShowProfSticker then
                // overwrites it when the zenvato data is not ready.
                ReasonOfNoData();
                ShowProfSticker();
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining steps of the sequence and leaves only its
                // message in MsgLab.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackGround();
            }
        }
        /// <summary>
        /// Lists only positive tool numbers, for example [0, 12, 15] gives "Alias tools: 12,15"; an
        /// empty list or one with no positive entries leaves "Alias tools: None".
        /// </summary>
        void ShowAliasTl()
        {
            string prefix = "Alias tools: ";
            var SNone = prefix + "None";
            AllAliasTlLabel.Text = SNone;
            for (int i = 0; i < AliasTools.Count; i++)
            {
                if (AliasTools[i] > 0)
                {
                    if (AllAliasTlLabel.Text == SNone)
                    {
                        AllAliasTlLabel.Text = prefix + AliasTools[i];
                    }
                    else
                        AllAliasTlLabel.Text += "," + AliasTools[i];
                }
            }
        }
        private void SetBackGround()
        {
            try
            {
                // Runs after UpdateFormValue, so the Emax label visibility set here is the final
                // one.
                if (myStaticVar.AdvancedVer)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-TM.jpg");
                    EmaxWkLenLabel.Visible = true;
                }
                else
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-TM-B.jpg");
                    EmaxWkLenLabel.Visible = false;
                }

                // Only turns the button on; GetHdPic has already hidden it when there is no holder
                // picture.
                if (tool.HdPicture != "")
                    HdImgPicBttn.Visible = true;

                if (myFunctionModel.ProfileOn() && tool.HdProfile != "")   //Has Holder Profile
                {
                    // A non-empty extension name is shown as text over the holder picture button;
                    // an empty one clears that text.
                    string ExtName = tool.HdExtProfileName();
                    if (ExtName != "")
                        HdImgPicBttn.Text = "Extension or Adaptor Installed";
                    else
                        HdImgPicBttn.Text = "";
                }

                if (myStaticVar.AdvancedVer)  //Update Profile Sticker on 16-Button Main From
                {
                    ProfPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Prof9-Stk.jpg");
                    SmtOKPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");
                }
            }
            catch (Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }

        private void ShowProfSticker()
        {
            if (myStaticVar.AdvancedVer)  //Update Profile Sticker on 16-Button Main From
            {
                if (tool.CheckTlProfileExist())
                    ProfPicBox.Visible = true;
                else
                    ProfPicBox.Visible = false;

                // On failure the out message is both kept for later clicks and shown now,
                // replacing the no-data text from ReasonOfNoData.
                if (tool.CheckSmartTlDataReady(out SmtTlDataNotOKmsg))
                    SmtOKPicBox.Visible = true;
                else
                {
                    SmtOKPicBox.Visible = false;
                    MsgLab.Text = SmtTlDataNotOKmsg;
                }

            }
            else
            {
                ProfPicBox.Visible = false;
                SmtOKPicBox.Visible = false;
            }
        }
        /// <summary>
        /// Puts ", " before every reason except the first, e.g. "No Data: " plus "Dia = 0" and
        /// "Length = 0" gives "No Data: Dia = 0, Length = 0".
        /// </summary>
        void AddNoDataReason(StringBuilder sb, ref bool sndFlag, string reason)
        {
            if (sndFlag)
                sb.Append(", ");
            else
                sndFlag = true;
            sb.Append(reason);
        }
        void ReasonOfNoData()
        {
            // Only this status writes to MsgLab; if no check below matches, the message is just
            // "No Data: ".
            if (tool.UseStatus == "No Data")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("No Data: ");
                bool sndFlag = false;
                if (tool.Dia == 0)
                    AddNoDataReason(sb, ref sndFlag, "Dia = 0");

                if (tool.Length == 0)
                    AddNoDataReason(sb, ref sndFlag, "Length = 0");

                if (myStaticVar.AdvancedVer) //Advancd
                {
                    // The MinLength > 0 guard treats a zero minimum length as no limit.
                    if (tool.MinLength > 0 && tool.Length < tool.MinLength)
                        AddNoDataReason(sb, ref sndFlag, "the length is less than the minimum length");

                    if (!tool.AssignConsumable)
                        AddNoDataReason(sb, ref sndFlag, "No consumable(s) assigned ");

                    if (tool.ConsumableType == "Tap")
                    {
                        // Reads PitchValue from TapPitch for this ToolID; a converted value of 0
                        // counts as no pitch assigned.
                        Decimal PitchV = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                        if (PitchV == 0)
                            AddNoDataReason(sb, ref sndFlag, "No Pitch value assigned");
                    }
                }
                MsgLab.Text = sb.ToString();
            }
        }
        #endregion

        #region Load and Show All Information
        private void UpdateFormValue()
        {
            ShowTlStatus();
            if (myStaticVar.AdvancedVer)  //Advanced
            {
                // Called before GetFeedSpeed and the Emax calculation in this branch.
                SQLFunctions.ReadMaterialData();
                GetFeedSpeed();
                var MinLengthV = tool.MinLength;

                myFunctionModel.SetDecimalFormat(MinLenLab, MinLengthV);
                // EmaxHandler is built from the current tool and its result is formatted like the
                // other decimal fields.
                myFunctionModel.SetDecimalFormat(EmaxWkLenLabel, new EmaxHandler(tool).GetEmax());
            }
            else      //TLM
            {
                // The basic version hides every advanced-only field, including both stickers,
                // before the shared fields below are filled.
                Material.Visible = false;
                Feed.Visible = false;
                Speed.Visible = false;
                ProfPicBox.Visible = false;
                SmtOKPicBox.Visible = false;
                MinLenLab.Visible = false;
                EmaxWkLenLabel.Visible = false;
            }

            TlWallNum.Text = tool.ToolNum.ToString();
            TlName.Text = tool.TlName;
            myFunctionModel.SetDecimalFormat(TlDiaBttn, tool.Dia);
            myFunctionModel.SetDecimalFormat(TlLenBttn, tool.Length);
            StringBuilder sbr = new StringBuilder();
            String Desc = tool.Description;
            // An empty description leaves the box empty; otherwise the text is followed by one
            // line break.
            if (Desc != "")
                sbr.AppendLine(Desc);
            ToolDisc.Text = sbr.ToString();
            ToolUserLabel.Text = tool.Username;
            GetToolPic();
            GetHdPic();
        }
        private void GetToolPic()
        {
            myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
        }
        private void GetHdPic()
        {
            if (tool.HdPicture != "")
            {
                myGetImage.GetTlBackgroundImage(HdImgPicBttn, myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
                HdImgPicBttn.Visible = true;
            }
            else
                HdImgPicBttn.Visible = false;
        }

        private void ShowTlStatus()
        {
            TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, tool.ToolNum);
        }
        private void GetFeedSpeed()
        {
            Material.Text = myStaticVar.SelMaterialStr;
            SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.ToolID, out FeedVal, out SpeedVal);
            SetFdSpdMaterial();
        }
        #endregion

        #region Show Feed, Speed and Material
        private void SetFdSpdMaterial()
        {
            myFunctionModel.SetDecimalFormat(Feed, FeedVal);
            // Shows the speed as a whole number with no grouping, and 0 as "0".
            Speed.Text = SpeedVal.ToString("#####0");
            Material.Text = myStaticVar.SelMaterialStr;
        }
        #endregion
        #region Main form click event
        private void SmtTlDataFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // The Return area is tested first; the sticker area reacts only in the advanced
                // version, matching the cursor rules in MouseMove.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[3].IsInside(x, y))   //Return
                    ReturnFn();
                else if (myRectArray[0].IsInside(x, y) && myStaticVar.AdvancedVer)   //ZenvaTo Data NOT OK
                    ShowSmtTlNotOkDetailMsg();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void ShowSmtTlNotOkDetailMsg()
        {
            // The message is shown again only while the sticker is hidden, that is, while the
            // readiness check failed.
            if (!SmtOKPicBox.Visible)
                MsgLab.Text = SmtTlDataNotOKmsg;
        }
        #endregion

        #region Main Form MouseMove
        private void SmtTlDataFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // The hand cursor marks the same two areas that Click acts on, and every other
                // point gets the arrow.
                if (RectArray[3].IsInside(x, y))   //Return
                    myFunctionModel.SetHandCursor(this);
                else if (myRectArray[0].IsInside(x, y) && myStaticVar.AdvancedVer)   //ZenvaTo Data NOT OK
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        #endregion

        #region Main form Double click event
        private void SmtTlDataFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // A double-click on the two active areas does nothing, so double-clicking Return
                // or the sticker does not also minimize the form; anywhere else minimizes it.
                if (RectArray[3].IsInside(x, y))   //Return
                    return;
                else if (myRectArray[0].IsInside(x, y) && myStaticVar.AdvancedVer)   //ZenvaTo Data NOT OK
                    return;
                else
                    WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        #endregion
    }
}
