/*
 * Edits three integer settings: diameter or radius offset, global or per-user selection, and
 * whether that offset is uploaded at all. Load reads them from the database, copies them into the
 * Old* snapshot, and draws the stickers, note text and NSavepic indicator from them. Each sticker
 * click flips one setting and redraws only what depends on it; UpdateSavePic then compares current
 * values with the snapshot. Clicks on the form body are matched against the RectArray regions, and
 * saving goes through only while NSavepic is hidden, which means something has changed. A
 * successful save refreshes the snapshot before returning to SystemControl.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
namespace CaldeVo.Settings
{
    public partial class RadiusOffsetFrm : my16BttnForm
    {
        /// <summary>
        /// These are the integer codes stored in the database. Checks compare against one code and
        /// send any other value to the else branch, so a stored DiaRadSet of 2 is drawn and
        /// described as a radius offset.
        /// </summary>
        const int GlobalOn = 0, UserOption = 1;
        const int DiaOffset = 0, RadOffset = 1;
        const int UploadOff = 0, UploadOn = 1;

        const string LenOnlyMsg = "Diameter/Radius Offset uploading is off." + "\r\n" + "(Only the \"Length Offset\" will be uploaded)";
        const string DiaOffsetUOMsg = "Diameter Offset uploading is on." + "\r\n" + "(The user can select between Length Offset only or \"Diameter && Length Offset\" uploading on the O007 page)";
        const string RadOffsetUOMsg = "Radius Offset uploading is on." + "\r\n" + "(The user can select between Length Offset only or \"Radius && Length Offset\" uploading on the O007 page)";

        const string LenDiaGlbMsg = "Diameter Offset uploading is on." + "\r\n" + "(\"Diameter && Length Offset\" uploading is set globally and can not be individually selected on the O007 page)";
        const string LenRadGlbMsg = "Radius Offset uploading is on." + "\r\n" + "(\"Radius && Length Offset\" uploading is set globally and can not be individually selected on the O007 page)";

        /// <summary>
        /// The Old* snapshot is taken at load and after a successful save. UpdateSavePic compares
        /// the live fields against it to decide whether there are unsaved changes.
        /// </summary>
        int OldGUContr, OldDiaRadSet, OldDiaRadUploading;
        int GUContr, DiaRadSet, DiaRadUploading;
        public RadiusOffsetFrm()
        {
            InitializeComponent();
        }

        //========================================================================
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window
                // and its child controls double-buffered to reduce flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        //==============================================================================
        void SetBkgImage()
        {
            try
            {
                // A failed image load is shown in MsgLab instead of being thrown. This matters
                // because the call runs from Load's finally block.
                BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDO.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //=======================================================================
        private void SetOldValues()
        {
            OldGUContr = GUContr;
            OldDiaRadSet = DiaRadSet;
            OldDiaRadUploading = DiaRadUploading;
        }
        private void RadiusOffsetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // SetOldValues must come straight after the read. Otherwise the snapshot would
                // differ from the loaded values, and the form would count as changed before any
                // click.
                SQLFunctions.GetOffsetType(out DiaRadSet, out GUContr, out DiaRadUploading);
                SetOldValues();

                UpdateGUPics();
                UpdateDRPics();
                UpdateUploadPics();
                SetStickerVisiable();
                SetNoteContext();

                // UpdateSavePic runs after this and finds the snapshot equal to the loaded values,
                // so NSavepic starts out visible, meaning there is nothing to save.
                myFunctionModel.GetNSavePic(NSavepic);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Placing this in finally means the background is set even when reading the
                // settings throws.
                SetBkgImage();
            }
        }
        //=============================================================================
        private void SetNoteContext()
        {
            // Uploading-off takes priority and hides the other two settings' meaning. Example:
            // uploading 1, GUContr 0, DiaRadSet 1 gives LenRadGlbMsg. A GUContr that is neither 0
            // nor 1 leaves the previous text in place.
            if (DiaRadUploading == UploadOff)
            {
                NoteLab.Text = RadiusOffsetFrm.LenOnlyMsg;
                return;
            }

            if (GUContr == GlobalOn)
            {
                if (DiaRadSet == DiaOffset)
                {
                    NoteLab.Text = RadiusOffsetFrm.LenDiaGlbMsg;
                    return;
                }
                NoteLab.Text = RadiusOffsetFrm.LenRadGlbMsg;
                return;
            }

            if (GUContr == UserOption)
            {
                if (DiaRadSet == DiaOffset)
                {
                    NoteLab.Text = RadiusOffsetFrm.DiaOffsetUOMsg;
                    return;
                }
                NoteLab.Text = RadiusOffsetFrm.RadOffsetUOMsg;
            }
        }
        //==========================================================================================
        private void SetStickerVisiable()
        {
            // The offset-kind and global/user stickers only matter while uploading is on, so both
            // are hidden when it is off. Both GUContr codes show them, and any other GUContr
            // leaves their visibility unchanged.
            if (DiaRadUploading == UploadOff)
            {
                DiaOffsetPic.Visible = false;
                UserChoosePic.Visible = false;
                return;
            }

            if (GUContr == GlobalOn)
            {
                DiaOffsetPic.Visible = true;
                UserChoosePic.Visible = true;
                return;
            }

            if (GUContr == UserOption)
            {
                DiaOffsetPic.Visible = true;
                UserChoosePic.Visible = true;
            }
        }
        //=========================================================================
        private string SetUpdateCmdText()
        {
            // Targets the row with ID 1 and writes each integer as a quoted string. Example:
            // DiaRadSet 1, GUContr 0, uploading 1 gives SET [DiaRadius]='1',[GlobalUserCtr] ='0',
            // [UploadOn]='1'. Only the int fields are inserted into the text.
            StringBuilder myStr = new StringBuilder();
            myStr.Append("UPDATE [dbo].[");
            myStr.Append("DiaRadOffset");
            myStr.Append("] SET [DiaRadius]='");
            myStr.Append(DiaRadSet);
            myStr.Append("',[GlobalUserCtr] ='");
            myStr.Append(GUContr);
            myStr.Append("', [UploadOn]='");
            myStr.Append(DiaRadUploading);
            myStr.Append("' WHERE [ID]= '1'");
            return myStr.ToString();
        }
        //====================================================================
        private bool Save()
        {
            string UpdateCmd = SetUpdateCmdText();
            // Only a return of exactly 1 counts as saved. Any other result reports failure and
            // leaves the snapshot alone, so the form stays marked as changed.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateCmd) == 1)
            {
                StringBuilder myEvent = new StringBuilder();
                myEvent.Append("Set DiaRadius [");
                myEvent.Append(DiaRadSet);
                myEvent.Append("], GlobalUserCtr [");
                myEvent.Append(GUContr);
                myEvent.Append("], UploadOn [");
                myEvent.Append(DiaRadUploading);
                myEvent.Append("]");
                // A failed event-log write is reported but still returns true, because the
                // settings row has already been updated.
                if (!myFunctionModel.SaveEventLog(myEvent.ToString(), ""))
                {
                    MsgLab.Text = "Failed to save event log!";
                }
                return true;
            }

            MsgLab.Text = "Failed to save data!";
            return false;
        }
        //=========================================================================
        private void RadiusOffsetFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // The first matching region wins. Region 0 saves, region 1 does nothing, region 2
                // exits and region 3 goes back without saving. Short-circuiting means Save is not
                // called while NSavepic is visible, which means there are no changes to save.
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    if (!NSavepic.Visible && Save())
                    {
                        // The snapshot is refreshed only after a successful write, so
                        // UpdateSavePic below shows NSavepic again.
                        SetOldValues();
                        ReturnFn(typeof(SystemControl).Name);
                    }
                }
                else if (RectArray[1].IsInside(cursorX, cursorY))
                {
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn(typeof(SystemControl).Name);
                }
                // Runs after every click, including a failed save, so the indicator always matches
                // the current snapshot comparison.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void RadiusOffsetFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs carries coordinates directly. Click only gets plain EventArgs,
                // which is why the click handlers go through GetCursoXY.
                int cursorX = e.X;
                int cursorY = e.Y;

                // The hand cursor also appears over region 1, even though clicking there has no
                // effect.
                if (IsActiveRect(cursorX, cursorY))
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
        //=========================================================================
        private void UpdateGUPics()
        {
            if (GUContr == GlobalOn)
            {
                UserChoosePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOgbl-Stk.jpg");
                return;
            }
            UserChoosePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOuo-Stk.jpg");
        }
        //========================================================================
        private void UpdateUploadPics()
        {
            if (DiaRadUploading == UploadOff)
            {
                UploadOnPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOoff-Stk.jpg");
                return;
            }
            UploadOnPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOon-Stk.jpg");
        }
        //==================================================
        private void UpdateDRPics()
        {
            if (DiaRadSet == DiaOffset)
            {
                DiaOffsetPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOdia-Stk.jpg");
                return;
            }
            DiaOffsetPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\RDOrd-Stk.jpg");
        }

        //==================================================
        private void UserChoosePic_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            try
            {
                // Any value other than GlobalOn, including an unexpected stored code, becomes
                // GlobalOn. Sticker visibility does not need updating here because both codes show
                // the stickers.
                if (GUContr == GlobalOn)
                {
                    GUContr = UserOption;
                }
                else
                {
                    GUContr = GlobalOn;
                }
                SetNoteContext();
                UpdateGUPics();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void UploadOnPic_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            try
            {
                // Any value other than UploadOn becomes UploadOn. Sticker visibility is refreshed
                // here because turning uploading off hides the other two stickers.
                if (DiaRadUploading == UploadOn)
                {
                    DiaRadUploading = UploadOff;
                }
                else
                {
                    DiaRadUploading = UploadOn;
                }
                SetStickerVisiable();
                SetNoteContext();
                UpdateUploadPics();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void DiaOffsetPic_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            try
            {
                // For either GUContr value, the result is the same flip. DiaOffset becomes
                // RadOffset, and any other value becomes DiaOffset.
                if (GUContr == GlobalOn)
                {
                    if (DiaRadSet == DiaOffset)
                    {
                        DiaRadSet = RadOffset;
                    }
                    else
                    {
                        DiaRadSet = DiaOffset;
                    }
                }
                else
                {
                    if (DiaRadSet == DiaOffset)
                    {
                        DiaRadSet = RadOffset;
                    }
                    else
                    {
                        DiaRadSet = DiaOffset;
                    }
                }

                SetNoteContext();
                UpdateDRPics();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //======================================================================
        private void UpdateSavePic()
        {
            // A visible NSavepic means no unsaved changes. Example: load with uploading 1, click
            // the sticker to get 0, and the values differ, so NSavepic hides. Click again to get
            // 1, the values match, and it shows again.
            if (OldDiaRadSet != DiaRadSet ||
                OldGUContr != GUContr ||
                OldDiaRadUploading != DiaRadUploading)
            {
                NSavepic.Visible = false;
                return;
            }
            NSavepic.Visible = true;
        }
        //=========================================================================
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // RectArray must hold at least four regions. These are the same four that the click
            // handler acts on.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        private void RadiusOffsetFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // WinForms raises Click before DoubleClick, so a double-click on a region has
                // already run that region's action. It is ignored here so that it does not also
                // minimize the form.
                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                // Only a double-click outside all four regions minimizes the form.
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
    }
}
