/*
 * Runs a settings menu drawn as a background image with clickable hotspot rectangles in RectArray,
 * which comes from the base form. A click is mapped to the first rectangle that contains the
 * cursor. The screen then either opens a modal dialog in place, or stores the target form's type
 * name in TWformObject.Run and closes. Many entries only work in the advanced edition
 * (myStaticVar.AdvancedVer); the basic edition shows a message instead. Load reads the tool
 * profile flag and the consumable setting from the database, and the visibility of DisConsumPic
 * later stands in for "consumables disabled". Mouse move and double-click test the same
 * rectangles, and exceptions are shown in MsgLab rather than thrown.
 */
using System;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.Settings
{
    public partial class SystemControl : my16BttnForm
    {

        // ## Constructor functions

        public SystemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style so the window and its child controls are
        /// painted bottom-to-top with double buffering. This reduces flicker when the full-screen
        /// background image and the overlay controls redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return handleParam;
            }
        }

        /// <summary>
        /// The background depends only on the edition. An image load failure leaves the previous
        /// background in place and shows the error text in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\MASTRCTR-C.jpg");
                }
                else
                {
                    BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\MASTRCTR-B.jpg");
                }

            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }

        }

        private void SystemControl_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The overlay image is loaded in both editions; only its visibility depends on the
                // edition and settings below.
                DisConsumPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\CONDI2-Stk.jpg");               
                if (myStaticVar.AdvancedVer)
                {
                    // The overlay is shown only when consumables are disabled. The Click handler's
                    // entry 16 reads DisConsumPic.Visible as the "Consumable module disabled"
                    // flag, so this branch also sets that flag.
                    if (myStaticVar.ConsumEnabled)
                    {
                        DisConsumPic.Visible = false;
                    }
                    else
                    {
                        DisConsumPic.Visible = true;
                    }
                    // Builds a query for the Value column of the MiscBool row whose Name is
                    // TlProfileOn, then converts the single result to bool to set the switch's
                    // initial state.
                    string Cmds = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "TlProfileOn");
                    ProfileBttn.On = myConvertor.ToBool(SQLFunctions.SelectOneField(Cmds, myStaticVar.ConnStrTWMDB));
                    ProfileBttn.Visible = true;
                }
                else
                {
                    // In the basic edition both controls are hidden. Visible stays false on the
                    // overlay, so the consumable template check in Click never blocks there; that
                    // entry is rejected earlier by the edition check.
                    DisConsumPic.Visible = false;
                    ProfileBttn.Visible = false;
                }

            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally
            {
                // Runs in finally so the background is set even when the database read above
                // throws.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Updates the Value of the OrderDesk row named Printer. Only a result of exactly one
        /// affected row counts as success and gets an event log entry. Zero rows (for example, no
        /// Printer row) or any other count throws, and the caller must catch it.
        /// </summary>
        private void SavePrinterName(string PrinterName)
        {
            string CmdStrs;
            CmdStrs = SQLFunctions.CmdUpdateOneVal("OrderDesk", "Value", PrinterName, "Name", "Printer");
            if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStrs) == 1)
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                strBuilder.Append("Save OrderDesk Printer Name [");
                strBuilder.Append(PrinterName);
                strBuilder.Append("]");
                myFunctionModel.SaveEventLog(strBuilder.ToString(), "");
            }
            else
            {
                throw new Exception("Failed to save data!");
            }
        }


        //Widgets events

        private void EnDisConsumableClick()
        {
            // Shared by hotspot 8 and the overlay picture. It records the next form's type name
            // and closes this screen, so the consumable on/off screen is reached the same way from
            // both places.
            TWformObject.Run = typeof(EnDisConsumFrm).Name;
            Close();
        }

        private void SystemControl_Click(object sender, System.EventArgs e)
        {
            try
            {
                int CX, CY;
                // Click's EventArgs carry no position, so the cursor coordinates come from this
                // helper instead. The if/else chain below tests rectangles in index order and acts
                // only on the first hit; indexes 0 and 1 are never tested here. The numbers in the
                // inline comments run two higher than the array index.
                myFunctionModel.GetCursoXY(out CX,out CY, e, MsgLab);
                if(RectArray[2].IsInside(CX, CY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(CX, CY))
                {
                    ReturnFn(typeof(MasterAccount).Name);
                }
                else if (RectArray[4].IsInside(CX, CY))
                {    //6:scanner setup

                    // Example: a click inside RectArray[4] sets Run to "ScanPrstrCOM", records
                    // "SystemControl" as the caller type on TransBaseFrm, then closes this form.
                    TWformObject.Run = typeof(ScanPrstrCOM).Name;
                    TransBaseFrm.CallClassType = this.GetType().Name;
                    Close();
                }
                else if (RectArray[5].IsInside(CX, CY))
                {  //7:Toolshop setting

                    TWformObject.Run = typeof(TlSetting).Name;
                    Close();
                }
                else if (RectArray[6].IsInside(CX, CY))
                { //8: Macine status
                    if (!myStaticVar.AdvancedVer)
                    {
                        ManagementVerRequiredMsg();
                        return;
                    }

                }
                else if (RectArray[7].IsInside(CX, CY))
                { //9:locking
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.Help("NextVersion", this);
                    }
                    else
                    {
                        ManagementVerRequiredMsg();
                    }
                }
                else if (RectArray[8].IsInside(CX, CY))
                { //10: Enable / Disable Consumable
                    if (myStaticVar.AdvancedVer)
                    {
                        EnDisConsumableClick();
                    }
                    else
                    {
                        ManagementVerRequiredMsg();
                    }

                }
                else if (RectArray[9].IsInside(CX, CY))
                {  //11:　刪除機台
                    // Deleting a machine happens in a modal dialog, so this form stays open
                    // instead of closing.
                    DelMachine();
                }
                else if(RectArray[10].IsInside (CX, CY))
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        TWformObject.Run = typeof(RadiusOffsetFrm).Name;
                        Close();                     
                    }
                    else
                    {
                        ManagementVerRequiredMsg();
                    }
                }
                else if (RectArray[11].IsInside(CX, CY))
                {  //12:　備份/復彟(backup/restore)
                    // The caller type name is stored on ExplorerForm even though the next form
                    // named in Run is BackupDBFrm.
                    Common.ExplorerForm.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(BackupDBFrm).Name;
                    Close();
                }
                else if (RectArray[12].IsInside(CX, CY))
                {  //13:　Company
                    AddressEdit.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(AddressEdit).Name;
                    Close();
                }
                else if (RectArray[13].IsInside(CX, CY))
                {  //14:　Start page
                   
                    // Hidden while the modal dialog runs and shown again afterwards. The dialog is
                    // disposed explicitly because a form shown with ShowDialog is only hidden, not
                    // disposed, when it closes.
                    this.Hide();
                    StartPageSelFrm StartPageForm = new StartPageSelFrm();
                    StartPageForm.ShowDialog(this);
                    StartPageForm.Dispose();
                    this.Show();
                }
                else if (RectArray[14].IsInside(CX, CY))
                {  //15:　Printer

                    TWformObject.Run = typeof(PrinterSet).Name;
                    Close();
                }
                else if (RectArray[15].IsInside(CX, CY))
                {  //16:　Order
                    if (!myStaticVar.AdvancedVer)
                    {
                        ManagementVerRequiredMsg();
                        return;
                    }
                    TWformObject.Run = typeof(OrderDesk).Name;
                    Close();
                }
                else if (RectArray[16].IsInside(CX, CY))
                {  //17:　Consumable file template
                    if (!myStaticVar.AdvancedVer)
                    {
                        ManagementVerRequiredMsg();
                        return;
                    }
                    // The edition is checked first, because in the basic edition the overlay is
                    // always hidden and would not block this entry anyway.
                    if (DisConsumPic.Visible)
                    {
                        MsgLab.Text = "The \"Consumable\" module is disabled!";
                        return;
                    }
                    TWformObject.Run = typeof(ConsumTemplate).Name;              
                    Close();
                }
                else if (RectArray[17].IsInside(CX, CY))
                {  //18:　Tolerance

                    // Shown through the base form's ShowDialogForm; unlike most entries, this form
                    // does not close.
                    Tolerance ToleranceFrm = new Tolerance();
                    ToleranceFrm.CallClassType = this.GetType().Name;
                    ShowDialogForm(ToleranceFrm);
                }
                else if (RectArray[18].IsInside(CX, CY))
                {  //19:　Materials

                    if (!myStaticVar.AdvancedVer)
                    {
                        ManagementVerRequiredMsg();
                        return;
                    }
                    TWformObject.Run = typeof(MaterialSet).Name;
                    Close();
                }
                else if (RectArray[19].IsInside(CX, CY))    //20 User/Accuout modify
                {
                    UserSelFrm.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(UserSelFrm).Name;                    
                    Close();
                }

            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void DelMachine()
        {
            // The constructor argument true is passed as-is. This form is hidden while the modal
            // dialog runs, restored afterwards, and the dialog is then disposed, since ShowDialog
            // does not dispose it on close.
            MachStatusFrm machStatusFrm = new MachStatusFrm(true);
            this.Hide();
            machStatusFrm.ShowDialog(this);
            this.Show();
            machStatusFrm.Dispose();
        }

        private void SystemControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs already holds client coordinates, so no lookup helper is needed,
                // unlike in Click and DoubleClick.
                int CX = e.X;
                int CY = e.Y;

                // 2:Exit
                if (RectArray[2].IsInside(CX, CY) || RectArray[3].IsInside(CX, CY) || RectArray[5].IsInside(CX, CY) || RectArray[9].IsInside(CX, CY) || RectArray[17].IsInside(CX, CY))
                {
                    // These entries (exit, return, toolshop, delete machine, tolerance) only
                    // switch to the hand cursor and set no tooltip.
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[4].IsInside(CX, CY)) //6:scanner setup
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to setup \"Presetter\" and \"Scanner\"");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[7].IsInside(CX, CY)) //9:locking
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        // In the basic edition, entries limited to the advanced edition show an
                        // arrow cursor to signal they are inactive, although clicking still shows
                        // the edition message.
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (RectArray[8].IsInside(CX, CY)) //10: Enable / Disable Consumable
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to Enable or Disable \"Consumable\"");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }

                }
                else if (RectArray[10].IsInside(CX, CY))
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set \"O007 file's Offset output method\"");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (RectArray[11].IsInside(CX, CY)) //12:　備份/復彟(backup/restore)
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to backup or restore database files");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[12].IsInside(CX, CY)) //13:　Company
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to edit your company's information");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[13].IsInside(CX, CY)) //14:　Start page
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to customize your Start Page");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[14].IsInside(CX, CY)) //15:　Printer
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select a printer as default print device");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[15].IsInside(CX, CY)) //16:　Order

                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to setup the default output device for you to send your order request");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (RectArray[16].IsInside(CX, CY)) //17:　Consumable file template
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set \"Consumable template selection page\"");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                
                else if (RectArray[18].IsInside(CX, CY)) //19:　Materials
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set \"Materials\"");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (RectArray[19].IsInside(CX, CY))    //20 User/Accuout modify
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set user's module access permision");
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    // Anywhere outside the listed rectangles, including RectArray[6], the tooltip
                    // text is cleared and the arrow cursor restored.
                    toolTip1.SetToolTip(this, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }

        }

        private void DisConsumPic_Click(object sender, System.EventArgs e)
        {
            try
            {
                EnDisConsumableClick();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }

        }

        private void SystemControl_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int CX, CY;
                myFunctionModel.GetCursoXY(out CX, out CY, e, MsgLab);
                // Double-clicks on entries that act in every edition are ignored, so a quick
                // second click after an action does not minimize the window.
                if (RectArray[2].IsInside(CX, CY) || RectArray[3].IsInside(CX, CY) || RectArray[4].IsInside(CX, CY) || RectArray[5].IsInside(CX, CY) || RectArray[9].IsInside(CX, CY) || RectArray[11].IsInside(CX, CY) || RectArray[12].IsInside(CX, CY) || RectArray[13].IsInside(CX, CY) || RectArray[14].IsInside(CX, CY) || RectArray[17].IsInside(CX, CY) || RectArray[19].IsInside(CX, CY))
                {
                    return;
                }
                else if (RectArray[7].IsInside(CX, CY) || RectArray[8].IsInside(CX, CY) || RectArray[10].IsInside(CX, CY) || RectArray[15].IsInside(CX, CY) || RectArray[16].IsInside(CX, CY) || RectArray[18].IsInside(CX, CY))
                {
                    // Entries limited to the advanced edition ignore the double-click in that
                    // edition but minimize the window in the basic edition.
                    if (!myStaticVar.AdvancedVer)
                        WindowState = FormWindowState.Minimized;
                }
                else
                {
                    // Example: a double-click on empty background, or inside RectArray[6],
                    // minimizes the window whatever the edition.
                    WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void ProfileBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // The button's On state is read only after this helper runs, and that value is
                // what gets stored.
                myFunctionModel.OnOffBttnClickFn(ProfileBttn);

                if (ProfileBttn.On)
                {
                    updateProfileOn(true);
                }
                else
                {
                    updateProfileOn(false);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            
        }
        private void updateProfileOn(bool On)
        {
            // Builds an update that sets Value to the given bool in the MiscBool row named
            // TlProfileOn.
            string Cmd  = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", On, "Name", "TlProfileOn");
            // The || short-circuits, so the insert runs only when the update did not affect
            // exactly one row, for example on first use when the row is missing. The insert stores
            // On.ToString(), which is "True" or "False". If neither call reports one row, nothing
            // is logged and no exception is raised, so the switch can differ from the stored
            // value.
            if ( SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, Cmd) == 1 || (SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "TlProfileOn", On.ToString())==1))
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                strBuilder.Append("Set [Tool Profile] be ");
                if (On)
                {
                    strBuilder.Append("[On]");
                }
                else
                {
                    strBuilder.Append("[Off]");
                }
                // Example: turning the switch on logs "Set [Tool Profile] be [On]" with an empty
                // second argument.
                myFunctionModel.SaveEventLog(strBuilder.ToString(), "");
            }
            
        }
    }
}
