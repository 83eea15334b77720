/*
 * Handles the tool data form's main page, tool assembly page and holder-assignment page. It
 * hit-tests mouse clicks, double clicks and moves against the RectArray and myRectArray
 * rectangles, then opens dialogs, switches pages or hands navigation to another form. Saving a
 * length or diameter edit runs a fixed chain: SaveFn checks zero, machine-limit and minimum-length
 * rules, ChkCrashPwd compares the change with the crash tolerance, and ChkPwdFn asks for a
 * password only when the MasterSecuOn setting is on. Assigning a holder to a common tool writes
 * three database changes through AssgnComTl. It then copies the common tool's fields into the
 * holder object held in `tool`.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.JobControl;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {               
        /// <summary>
        /// Returns true when the edited value moves at least crashV away from the old value in
        /// either direction. Each dimension is checked only when it had a positive old value and
        /// actually changed. Example: OldLength 100 and crashV 5 give true for NewLength 105 or 95,
        /// and false for 104 or 96. An OldLength of 0 never counts as a crash, so a first-time
        /// entry is not flagged.
        /// </summary>
        private bool CompReachCrash(decimal crashV)
        {
            switch (EditTypeValue)
            {
                // Only the length pair is compared; the diameter values are ignored.
                case EditType.Length:
                    if (OldLength > 0)
                        if (OldLength != NewLength)
                            if ((NewLength >= OldLength + crashV) || (NewLength <= OldLength - crashV))
                                return true;
                    break;
                case EditType.Dia:
                    if (OldDia > 0)
                        if (OldDia != NewDia)
                            if ((NewDia >= OldDia + crashV) || (NewDia <= OldDia - crashV))
                                return true;
                    break;
                // Length is tested first and returns at once if it crosses the tolerance;
                // otherwise the diameter gets its own test, so either dimension alone is enough to
                // return true.
                case EditType.LenDia:
                    if (OldLength > 0)
                        if (OldLength != NewLength)
                            if ((NewLength >= OldLength + crashV) || (NewLength <= OldLength - crashV))
                                return true;
                    if (OldDia > 0)
                        if (OldDia != NewDia)
                            if ((NewDia >= OldDia + crashV) || (NewDia <= OldDia - crashV))
                                return true;
                    break;
            }
            // Also reached for any EditTypeValue not listed, so an unknown edit type is treated as
            // no crash.
            return false;
        }

        /// <summary>
        /// Reads the MasterSecuOn flag from the MiscBool table on every call, so a change to the
        /// setting takes effect on the next save. When the flag is off, Save runs directly with no
        /// prompt, and msg is not used.
        /// </summary>
        private void ChkPwdFn(string msg)
        {         
            var sqlStr = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
            bool secuOn = myConvertor.ToBool(SQLFunctions.SelectOneField(sqlStr, myStaticVar.ConnStrTWMDB));
            if (secuOn)
            {
                CallSecuGuid(msg);
            }
            else
                Save();
        }

        /// <summary>
        /// Shows SecuGuide modally while this form is hidden, then acts on one of three outcomes.
        /// Exit ends the application flow through ExitFn. GoToNextPage closes this form. Any other
        /// result shows this form again. The dialog is disposed on every branch.
        /// </summary>
        private void CallSecuGuid(string msg)
        {
            var frm = new SecuGuide(msg);
            // The form is hidden before ShowDialog blocks, so only the password guide is visible
            // until it returns.
            this.Hide();
            frm.ShowDialog(this);
            if (frm.Exit)
            {
                frm.Dispose();
                ExitFn();                
            }
            else if (frm.GoToNextPage)
            {
                frm.Dispose();
                this.Close();
            }
            else
            {
                this.Show();
                frm.Dispose();
            }                  
        }        

        /// <summary>
        /// Shared last step of all save paths once the zero and limit rules have passed.
        /// GetCrashTol is called right before crashV is compared. A crash-sized change stores the
        /// current page in CrashPageCaller, moves EditPage to 7 and redraws without saving. Any
        /// smaller change goes on to the password check with the "SaveTlData" message.
        /// </summary>
        private void ChkCrashPwd()
        {
            GetCrashTol();                   
            if (CompReachCrash(crashV))
            {
                CrashPageCaller = EditPage;
                EditPage = 7;
                SetBackGround();
            }
            else
                ChkPwdFn("SaveTlData");   
        }

        /// <summary>
        /// A diameter of zero or less is rejected with a message, and nothing further runs.
        /// </summary>
        private void ChkDiaCrashPwd()
        {
            if (NewDia > 0)
                ChkCrashPwd();
            else
                MsgLab.Text = "Not allowed to set tool diameter be zero!";                       
        }

        /// <summary>
        /// A length of zero or less is rejected with a message, and nothing further runs.
        /// </summary>
        private void ChkLenCrashPwd()
        {                       
            if (NewLength > 0)
                ChkCrashPwd();
            else
                MsgLab.Text = "Not allowed to set tool length be zero!";
            
        }

        /// <summary>
        /// Used for tools in a machine. A tool whose MinLength is above zero cannot be shortened
        /// below it. A length equal to the minimum is allowed, and a MinLength of 0 or less turns
        /// the rule off. Example: MinLength 50 rejects 49.9 and accepts 50.
        /// </summary>
        private void ChkLenTlInMachCrashPwd()
        {
            
            var minLen = tool.MinLength;
            if (minLen > 0)
            {
                if (NewLength < minLen)
                {
                    MsgLab.Text = "Not allowed to set the tool length less than the minimum length when the tool is in machine or being transferred!";                    return;
                }                                    
            }

            ChkCrashPwd();         
        }

        /// <summary>
        /// Entry point for saving an edit. It picks the stricter in-machine rules when the tool's
        /// UseStatus starts with "M" or the form was opened from one of the three listed caller
        /// classes. Every other tool uses the plain zero and crash checks. Each path ends in
        /// ChkCrashPwd or in a message shown on MsgLab.
        /// </summary>
        private void SaveFn()
        {
            if (tool.UseStatus.StartsWith("M") || CallClassType == "TTEdtTlInMach" || CallClassType == "TTEdtTlSelect"
                || CallClassType == "SAMEdtTlInMach")
            {
                // MachNo is one-based, so machine 1 is element 0 of the machine array.
                var machMaxLen = TWformObject.Instance.machine[MachNo - 1].MaxTlLen;
                switch (EditTypeValue)
                {
                    case EditType.Length:
                         // The machine maximum length applies only in the advanced version. An
                         // oversize length shows the warning dialog and stops, so neither the
                         // crash check nor the save runs.
                         if (myStaticVar.AdvancedVer && NewLength > machMaxLen)
                         {
                             var frm = new OversizeTlWarnFrm("TooLongTl", machMaxLen, tool.ToolNum.ToString());
                             frm.ShowDialog();
                             frm.Dispose();
                             return;
                         }

                         if (NewLength > 0)
                             ChkLenTlInMachCrashPwd();
                         else
                             MsgLab.Text = "Not allowed to set tool length be zero when the tool is in machine!";                                   
                        break;
                    // Diameter edits follow the same rules whether or not the tool is in a
                    // machine.
                    case EditType.Dia:
                        ChkDiaCrashPwd();
                        break;
                    case EditType.LenDia:
                        // The oversize check looks only at length. When both values are positive,
                        // the minimum-length rule and then the crash check on both values follow.
                        if (myStaticVar.AdvancedVer && NewLength > machMaxLen)
                        {
                            var frm = new OversizeTlWarnFrm("TooLongTl", machMaxLen, tool.ToolNum.ToString());
                            frm.ShowDialog();
                            frm.Dispose();
                            return;
                        }
                        if (NewLength > 0 && NewDia > 0)
                            ChkLenTlInMachCrashPwd();
                        else
                            MsgLab.Text = "Not allowed to set tool length or diameter be zero!";  
                        break;
                }
            }
            else
            {
                switch (EditTypeValue)
                {
                    case EditType.Length:                        
                        ChkLenCrashPwd();
                        break;
                    case EditType.Dia:
                        ChkDiaCrashPwd();
                        break;
                    case EditType.LenDia:
                        // Both values must be positive before the combined crash check runs; there
                        // is no minimum-length rule outside the machine.
                        if (NewLength > 0 && NewDia > 0)
                            ChkCrashPwd();
                        else
                            MsgLab.Text = "Not allowed to set tool length or diameter be zero!";  
                        break;
                }
             }
        }

        /// <summary>
        /// Click handler for the tool assembly main page. The branches are tested in order and the
        /// first rectangle that contains the point wins. The page constants CMTlTAPage and
        /// TMASAMPage are also used here as indices into myRectArray.
        /// </summary>
        private void TlAsmbyMainClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY)) //see tutorial btn
                myFunctionModel.TutorialVideo();
            else if (RectArray[2].IsInside(cursorX, cursorY)) //exit btn
                ExitFn();
            else if (RectArray[3].IsInside(cursorX, cursorY)) //return btn
                ReturnFn(CallClassType);
            else if (myRectArray[1].IsInside(cursorX, cursorY)) //LenOffset
            {
                // The length offset dialog needs a stored tool length, and at least one machine
                // must have a nonzero Z offset as checked by CheckSetupMachZoffset.
                if (tool.Length == 0)
                {
                    MsgLab.Text = "Please set tool length value first!";  
                    return;
                }                

                toolTip1.SetToolTip(this, "");   //remove previous tooltip 
                if (CheckSetupMachZoffset())
                {  
                    var loc = this.Location;                    
                    var frm = new LenOffsetFrm(loc.X, loc.Y, myStaticVar.MachTlTypeChosen, tool.Length);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                    MsgLab.Text = "Please set machine Z-Offset value first from \"Machine Status\" module!";                         
            }
            else if (myRectArray[2].IsInside(cursorX, cursorY)) //Tl brk btn
            {                   
                // The break action depends on the current page. Clicking this area on any page
                // other than the two assembly pages does nothing.
                if (EditPage == CMTlTAPage)                
                    BreakCMTl();                
                else if (EditPage == BinTlTAPage)                
                    BreakBinTl();                
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY)) //Carb btn
            {
                // The carbide and smart tool actions run only in the advanced version; other
                // versions get the management-version message instead.
                if (myStaticVar.AdvancedVer)
                    AssgnCarbide();
                else
                    ManagementVerRequiredMsg();
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY)) //Smt tl btn
            {
                if (myStaticVar.AdvancedVer)
                    GoZenvaToFn();
                else
                    ManagementVerRequiredMsg();
            }
            else if (myRectArray[8].IsInside(cursorX, cursorY)) //Tl Img
                ChgTlImage();                      
            else if (myRectArray[9].IsInside(cursorX, cursorY)) //Tl status
                ChgTlStatus();
            else if (myRectArray[TMASAMPage].IsInside(cursorX, cursorY)) //Profile pic
                ShowNoProfMsg();            
            else if (myRectArray[CMTlTAPage].IsInside(cursorX, cursorY)) //Smt tl not ok stk             
                ShowSmtTlNotOkDetailMsg();            

            
        }

        private void TlAsmbyMainDoubleClick(int cursorX, int cursorY)
        {
            // Double clicks on the always-active buttons are swallowed by the empty statement, so
            // they never minimize the form. Areas that only work in the advanced version minimize
            // only when that version is off. A double click anywhere else minimizes the form.
            if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[2].IsInside(cursorX, cursorY) || myRectArray[8].IsInside(cursorX, cursorY)|| myRectArray[9].IsInside(cursorX, cursorY)) ; //TL brk btn exibit//return btn//LenOffset                                    
            else if (myRectArray[3].IsInside(cursorX, cursorY) || //Carb btn
                     myRectArray[4].IsInside(cursorX, cursorY) || //Smt tl btn
                     myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||  //Profile pic
                     myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))  //Smt tl not ok stk            
            {
                if (!myStaticVar.AdvancedVer)
                    WindowState = FormWindowState.Minimized;                
            }
            else          
                 WindowState = FormWindowState.Minimized;                      
        }

        private void TlAsmbyMainMouseMove(int cursorX, int cursorY)
        {
            // Shows the hand cursor over areas that react to a click. The advanced-only areas get
            // a hand cursor only in the advanced version, since they only show a message
            // otherwise.
            if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[2].IsInside(cursorX, cursorY) || myRectArray[8].IsInside(cursorX, cursorY)|| myRectArray[9].IsInside(cursorX, cursorY)) //la btn //TL brk btn exibit//return btn//LenOffset                                    
                myFunctionModel.SetHandCursor(this);                
            else if (myRectArray[3].IsInside(cursorX, cursorY) || //Carb btn
                     myRectArray[4].IsInside(cursorX, cursorY) || //Smt tl btn
                     myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||  //Profile pic
                     myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))  //Smt tl not ok stk
            {
                if (myStaticVar.AdvancedVer)
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);                            
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY)) //LenOffset            
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to see tool length offset values for all machines");
            }
            else
            {
                // Leaving every active area clears any tooltip still showing and restores the
                // arrow cursor.
                toolTip1.SetToolTip(this, "");   //remove previous tooltip 
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Click handler for the main tool page, with the same first-match order as
        /// TlAsmbyMainClick. The table buttons open myTableFrm with a fixed key each. RectArray is
        /// indexed by the page constants for the last four table buttons, as well as by plain
        /// numbers.
        /// </summary>
        private void TMainClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY)) //Help btn
                myFunctionModel.Help("TM-Hlp", this);
            else if (RectArray[2].IsInside(cursorX, cursorY)) //btn Exit
                ExitFn();
            else if (RectArray[3].IsInside(cursorX, cursorY)) //btn Return
                ReturnFn(CallClassType);
            else if (RectArray[4].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("G-Code", this);
            else if (RectArray[5].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("SPOSR", this);
            else if (RectArray[6].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("SPOSR", this);
            else if (RectArray[7].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("SPOSR", this);
            else if (RectArray[CMTlTAPage].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("CONV", this);
            else if (RectArray[BinTlTAPage].IsInside(cursorX, cursorY)) //btn Table
                myFunctionModel.myTableFrm("TM4", this);
            else if (RectArray[TlAssDiaPage].IsInside(cursorX, cursorY)) //Tl Assembly Info btn  btn Table
                myFunctionModel.myTableFrm("CSCB", this);
            else if (RectArray[TlAssLenPage].IsInside(cursorX, cursorY)) //Tl Assembly Info btn  btn Table
                myFunctionModel.myTableFrm("SPOSR", this);
            else if (myRectArray[1].IsInside(cursorX, cursorY)) //LenOffset
            {
                // Same guards as on the assembly page: a nonzero tool length and at least one
                // machine with a nonzero Z offset.
                if (tool.Length == 0)
                {
                    MsgLab.Text = "Please setup tool length value first!";
                    return;
                }

                toolTip1.SetToolTip(this, "");   //remove previous tooltip 
                if (CheckSetupMachZoffset())
                {
                    var loc = this.Location;
                    var frm = new LenOffsetFrm(loc.X, loc.Y, myStaticVar.MachTlTypeChosen, tool.Length);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                    MsgLab.Text = "Please setup machine Z-Offset value first from \"Machine Status\" module!";                    
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY)) //Carb btn
            {
                if (myStaticVar.AdvancedVer)
                    AssgnCarbide();
                else
                    ManagementVerRequiredMsg();
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY)) //Smt tl btn
            {
                // Returns from GoZenvaToFn before the status stack is refreshed, so the stack
                // shows any change made there.
                if (myStaticVar.AdvancedVer)
                {
                    GoZenvaToFn();
                    // Refreshes the zenvato status stack after returning from the zenvato
                    // screen.
                    ShowSmtOkStk();
                }
                else
                    ManagementVerRequiredMsg();
            }
            else if (myRectArray[8].IsInside(cursorX, cursorY)) //Tl Img
                ChgTlImage();            
            else if (myRectArray[9].IsInside(cursorX, cursorY)) //Tl status
                    ChgTlStatus();
            else if (myRectArray[10].IsInside(cursorX, cursorY)) //Hd Img
                AssgnHdImg();                             
            else if (myRectArray[TMASAMPage].IsInside(cursorX, cursorY)) //Profile pic
                ShowNoProfMsg();            
            else if (myRectArray[CMTlTAPage].IsInside(cursorX, cursorY)) //Smt tl not ok stk             
                ShowSmtTlNotOkDetailMsg();
            else if (myRectArray[BinTlTAPage].IsInside(cursorX, cursorY) || //Integration Info
                    myRectArray[TlAssDiaPage].IsInside(cursorX, cursorY) || //Tool Assembly Info
                    myRectArray[TlAssLenPage].IsInside(cursorX, cursorY))   //Tool Assembly Info
            {
                if (!myStaticVar.AdvancedVer)
                    ManagementVerRequiredMsg();                                          
            }
        }

        /// <summary>
        /// Runs only for a Tap consumable when the advanced version is off. After the feed and
        /// speed dialog, an exit request is passed on by setting Exit and calling ExitFn. Otherwise
        /// the tap status is checked again, and the banner is hidden once the status stack is no
        /// longer visible.
        /// </summary>
        private void addTlDataForAdvancedClick()
        {
            if (!myStaticVar.AdvancedVer && tool.ConsumableType == "Tap")
            {
                var frm = new FeedSpeed(tool);
                ShowDialogForm(frm);

                if (frm.Exit)
                {
                    Exit = true;
                    ExitFn();
                }
                else
                {
                    ChkTapAdvanOkStatus();
                    if (!AdvanOKStk.Visible)
                    {
                        AdvanOkBanner.Visible = false;                       
                    }
                }
                
            }            
        }

        /// <summary>
        /// Runs only in the advanced version when the consumable module is off.
        /// InstallCarbide.CallClassType is a static field and is set before the dialog is built.
        /// After the dialog the consumable state is checked again, and the banner is hidden once
        /// ConsumOKstk is no longer visible.
        /// </summary>
        private void addTlDataConsumOKClick()
        {            
            if (myStaticVar.AdvancedVer && !myStaticVar.ConsumEnabled)
            {
                InstallCarbide.CallClassType = this.GetType().Name;
                var frm = new InstallCarbide(tool.ToolNum);
                ShowDialogForm(frm);

                if (frm.Exit)
                {
                    Exit = true;
                    ExitFn();
                }
                else
                {
                    ChkConsumableOK();
                    if (!ConsumOKstk.Visible)
                    {
                        ConsumBannerPanel.Visible = false;
                    }
                }
            }       
        }        

        /// <summary>
        /// Shows a message only in the advanced version and only when no profile picture is
        /// visible; otherwise a click here is silent.
        /// </summary>
        private void ShowNoProfMsg()
        {
            if (myStaticVar.AdvancedVer)
                if (!ProfPicBox.Visible)                
                    MsgLab.Text = "The tool has no profile!";                
        }

        private void ShowSmtTlNotOkDetailMsg()
        {
            if (myStaticVar.AdvancedVer)
                MsgLab.Text = SmtTlDataNotOKmsg;      
        }

        /// <summary>
        /// Switches forms by naming TStatus in TWformObject.Run and closing this one. The caller
        /// class name is stored in the static TStatus.CallClassType before the close.
        /// </summary>
        private void ChgTlStatus()
        {
            TStatus.CallClassType = thisClassType;
            TWformObject.Run = typeof(TStatus).Name;
            this.Close();   
        }

        private void ChgTlImage()
        {
            // SelTlTypeAct tells TlTypeSel which action to perform, and TlTypeSel.CallClassType
            // records this form's type name. Both are static, so they are set before the dialog is
            // constructed.
            myStaticVar.SelTlTypeAct = "ChangeTlPic";
            TlTypeSel.CallClassType = this.GetType().Name;
            var tlPicFrm = new TlTypeSel(tool.ToolNum.ToString(), tool.ToolNum);
            ShowDialogForm(tlPicFrm);                
            // The images are reloaded only when the dialog did not request an exit through the
            // Exit flag.
            if (!Exit)
            {                
                    GetToolPic();
                    SetLogoPic();
                    GetBannerImg();                
            }           
        }

        /// <summary>
        /// Refuses with a message when the consumable module is disabled; otherwise it hands
        /// navigation to InstallCarbide the same way ChgTlStatus hands it to TStatus.
        /// </summary>
        private void AssgnCarbide()
        {            
            if (!myStaticVar.ConsumEnabled)
            { MsgLab.Text = "\"Consumable\" module is disabled!"; return; }

            InstallCarbide.CallClassType = thisClassType;
            TWformObject.Run = typeof(InstallCarbide).Name;
            this.Close();        
        }
        
        private void GotoDescription()
        {
            // The note editor opens only on pages 0, 5 and 6 and on the two assembly pages. The
            // description is redrawn after the dialog closes, whatever the Exit flag holds.
            if (EditPage == 0 || EditPage == 5 || EditPage == 6 || EditPage == CMTlTAPage || EditPage == BinTlTAPage)
            { 
                var frm = new NoteEditAZ(tool);                
                ShowDialogForm(frm);

                ShowDescription();               
            }   
        }

        private void GotoEditFeedSpeed()
        {
            var frm = new FeedSpeed(tool);                
            ShowDialogForm(frm);

            // Feed, speed, status and the no-data reason are refreshed only when the dialog did
            // not request an exit.
            if (!Exit)
            {
                RefreshFdSpdEmaxVal();
                ShowTlStatus();
                ReasonOfNoData();                
            }            
        }

        private void AssgnHdImg()
        {
            // A holder that is part of an assembly keeps its picture, so the selector is never
            // opened for it.
            if (IsBinAssmb || IsCMTlAssmb) //tl assembly, cannot modify pic
                return;

            myStaticVar.SelTlTypeAct = "AssignHdImg";

            TlTypeSel.CallClassType = this.GetType().Name;
            var tlPicFrm = new TlTypeSel(tool.ToolNum.ToString(), tool.ToolNum);
            ShowDialogForm(tlPicFrm);                
            if (!Exit)
            {
                // Clears the selector action after a normal return, then reloads the holder
                // picture and the values that depend on the holder, ending with the minimum
                // working length label.
                myStaticVar.SelTlTypeAct = "";
                GetHdPic();
                UpdateFormValue();
                SetMinWkLenLabVal();
            }             
                     
        }
             

        /// <summary>
        /// Double clicks on any area that TMainIsActiveRect reports as active are ignored; anywhere
        /// else the form is minimized.
        /// </summary>
        private void TMainDoubleClick(int cursorX, int cursorY)
        {
            if (this.TMainIsActiveRect(cursorX, cursorY))
                return;
            else
                WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Click handler for the holder-assignment page, with three active areas. The first closes
        /// the form and records the holder number when one is shown. The second breaks an existing
        /// assembly. The third opens the holder selector.
        /// </summary>
        private void TMASAMClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY)) //EIT
            {                   
                // HdNoLab holds text only while a holder is in `tool`, so this branch never reads
                // the holder after a break has set it to null.
                if (HdNoLab.Text != "")                 
                    AssgndHdNo = tool.ToolNum;

                this.Close();
            }
            else if (myRectArray[2].IsInside(cursorX, cursorY)) //BK
            {
                // Breaking needs an existing assembly, either a bin assembly or a common tool
                // assembly.
                if (!IsBinAssmb && !IsCMTlAssmb)
                {
                    MsgLab.Text = "Please select a tool holder first!";   
                    return;
                }
                else
                {
                    // Runs only after BreakCMTlFn reports success. The holder labels, picture,
                    // lock and length display are cleared, and the description and status are
                    // shown again for the common tool alone. The holder reference is then dropped
                    // by setting AssgndHdNo to 0 and tool to null.
                    if (BreakCMTlFn())
                    {
                        HdNameLab.Text = "";
                        HdNoLab.Text = "";
                        AsmbHdpicBttn.BackgroundImage = null;
                        HdStatLab.Text = "";
                        HdStatLab.Image = null;
                        LockTlHdBttn.On = false;
                        myFunctionModel.SetDecimalFormat(TlLenBttn, 0);                       

                        var sb = new StringBuilder();                        
                        var comTlStr = comtool.Description;
                        if (comTlStr != "")
                            sb.AppendLine(comTlStr);                       

                        ToolDisc.Text = sb.ToString();

                        TWPanelFn.UpdateCMTlStatusPic(comtool.UseStatus, TlStatusLabel, comtool.ToolNum);
                       
                        IsCMTlAssmb = false;                        
                        AssgndHdNo = 0;
                        tool = null;
                    }
                }
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY)) //Hd info
            {
                // A new holder can be picked only after the current assembly has been broken.
                if (IsBinAssmb || IsCMTlAssmb)
                {
                    MsgLab.Text = "Please break the tool assembly first!"; 
                    return;
                }

                SelTlHdNumFn();  
            }               
        }

        private void TMASAMDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY) || //EIT btn
                myRectArray[2].IsInside(cursorX, cursorY) || //BK btn
                myRectArray[5].IsInside(cursorX, cursorY)) //Hd Info
            { }
            else
                this.WindowState = FormWindowState.Minimized;
        }        

        /// <summary>
        /// AssgndHdNo is reset to 0 before the tool wall or list view opens. A value still 0
        /// afterwards means nothing was chosen. The chosen number is one-based, so holder 12 is
        /// tool[11]. With profiles on, a holder that does not fit the common tool shows the
        /// returned message on No and returns silently on Cancel. Both of these reset AssgndHdNo to
        /// 0 and skip ShowHdInfo.
        /// </summary>
        private void SelTlHdNumFn()
        {
            AssgndHdNo = 0;   //set default
            myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.SAMasgnHdCMTl, false, MsgLab, this);
            if (AssgndHdNo > 0)
            {                    
                tool = TWformObject.Instance.tool[AssgndHdNo - 1];                   
                if (profileOn)
                {
                    string retmsg;
                    var hdMatchCMTl= TlHdFrm.ChkHolderMatchCMTl(comtool, tool, out retmsg);
                    if (hdMatchCMTl == DialogResult.No)
                    {
                        MsgLab.Text = retmsg;
                        AssgndHdNo = 0;
                        return;
                    }
                    else if (hdMatchCMTl == DialogResult.Cancel)
                    {
                        AssgndHdNo = 0;
                        return;
                    }
                }

                ShowHdInfo();
            }
        }

        /// <summary>
        /// Fills the holder labels and picture, then builds the description with the common tool's
        /// text first and the holder's text second. Each non-empty text goes on its own line.
        /// AssgnComTl runs before UpdateAsmblyTlStatusPic because it sets tool.AsgndTlID, which the
        /// status picture reads.
        /// </summary>
        private void ShowHdInfo()
        {            
            HdNameLab.Text = tool.HdName;
            HdNoLab.Text = tool.ToolNum.ToString();

            myGetImage.GetTlBackgroundImage(AsmbHdpicBttn, myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);            
           
            TWPanelFn.UpdateTlHdStatusPic(tool.UseStatus, HdStatLab, tool.Alias, tool.ToolNum);

            var sb = new StringBuilder();
            var comTlStr = comtool.Description;
            var tlHdStr = tool.Description;
            if (comTlStr == "")
            {
                if (tlHdStr != "")
                    sb.AppendLine(tlHdStr);

                ToolDisc.Text = sb.ToString();
            }
            else
            {
                sb.AppendLine(comTlStr);
                if (tlHdStr != "")
                    sb.AppendLine(tlHdStr);

                ToolDisc.Text = sb.ToString();
            }

            ShowShankTaperVal();           

            SetShankTaperPanelVis();

            AssgnComTl();

            TWPanelFn.UpdateAsmblyTlStatusPic(tool.UseStatus, TlStatusLabel, tool.AsgndTlID, tool);

            ChkCMTlLockHdInTMainP();           
        }
        
        /// <summary>
        /// Shows the shank and taper panel only for Lock, Shrink and Morse Taper holders, and only
        /// with profiles on and the advanced version. Other versions get the management-version
        /// message.
        /// </summary>
        private void SetShankTaperPanelVis()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (profileOn)
                {
                    if (HdNameLab.Text == "Lock Holder" || HdNameLab.Text == "Shrink Holder")
                        ShankTaperPanel.Visible = true;
                    else if (HdNameLab.Text == "Morse Taper Holder")
                        ShankTaperPanel.Visible = true;
                    else
                        ShankTaperPanel.Visible = false;
                }
                else
                    ShankTaperPanel.Visible = false;

                ShowHdExtAdptOfTlAssembly();
            }
            else
                ManagementVerRequiredMsg();                           
        }

        /// <summary>
        /// Labels the holder picture only for an assembled tool with a non-empty holder profile.
        /// The label reads "Extension or Adaptor Installed" when an extension name exists and is
        /// cleared otherwise.
        /// </summary>
        private void ShowHdExtAdptOfTlAssembly()
        {               
            if (profileOn)
            {
                if (IsBinAssmb || IsCMTlAssmb) //only show this part when tool assembly
                {
                    var value = tool.HdProfile;
                    if (value != "")
                    {
                        var extName = tool.HdExtProfileName();
                        if (extName != "")
                           AsmbHdpicBttn.Text =  "Extension or Adaptor Installed";                                         
                        else
                            AsmbHdpicBttn.Text = "";                        
                    }                    
                }
            }
        }
        
        /// <summary>
        /// Chooses the panel size and image by holder type, then shows the straight shank value for
        /// Lock and Shrink holders or the Morse taper value. A value of -1 means the data is
        /// unknown and leaves the label blank.
        /// </summary>
        private void ShowShankTaperVal()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (profileOn)
                {
                    if (HdNameLab.Text == "Lock Holder" || HdNameLab.Text == "Shrink Holder")
                    {
                        ShankTaperLab.Size = new Size(86, 28);
                        ShankTaperPanel.Visible = true;
                        ShankTaperPanel.BackgroundImage = imgPROFhld4Stk;
                        var straightShank = tool.HdStraightShank();
                        if (straightShank == -1) //unknow data
                            ShankTaperLab.Text = "";
                        else
                            ShankTaperLab.Text = straightShank.ToString();
                    }
                    else if (HdNameLab.Text == "Morse Taper Holder")
                    {
                        ShankTaperLab.Size = new Size(62, 28);
                        ShankTaperPanel.Visible = true;
                        ShankTaperPanel.BackgroundImage = imgPROFhld3Stk;
                        int morseTaper = tool.HdMorseTaper();
                        if (morseTaper == -1)
                            ShankTaperLab.Text = "";
                        else
                            ShankTaperLab.Text = morseTaper.ToString();
                    }
                    else
                        ShankTaperPanel.Visible = false;
                }
                else
                    ShankTaperPanel.Visible = false;

                ShowHdExtAdptOfTlAssembly();
            }
            else
                ManagementVerRequiredMsg();
        }

        /// <summary>
        /// Links the holder in `tool` to the common tool in `comtool` with three database writes.
        /// It inserts the assembly row, marks the common tool with AssignTlHd true, and sets the
        /// holder's TlAssembly value to 2. Each write must report exactly one affected row. On the
        /// first one that does not, a message is shown and the method returns before anything in
        /// memory changes.
        /// </summary>
        private void AssgnComTl()
        {
            if (!SaveAsmblyTlData())
            {
                MsgLab.Text = "Failed to save data!"; return;
            }
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                 SQLFunctions.CmdUpdateOneVal("CMTool", "AssignTlHd", true, "ToolID", comtool.ToolID)) != 1)
            { MsgLab.Text = "Failed to save data!"; return; }
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                   SQLFunctions.CmdUpdateOneVal("TlHolder", "TlAssembly", 2m, "TlHdID", tool.ToolID)) != 1)
            { MsgLab.Text = "Failed to save data!"; return; }

                // Copies the common tool's identity, cutting and coolant fields into the holder
                // object so it acts as the assembled tool. TlHdAsmby 2 matches the value just
                // written to the TlHolder table, and "No Data" matches the status stored in the
                // new assembly row.
                comtool.AssignTlHd = true;              
                tool.AsgndTlID = comtool.ToolID;
                tool.AssignConsumable = comtool.AssignConsumable;
                tool.AsgndTn = comtool.ToolNum;
                tool.ConsumableType = comtool.ConsumableType;
                tool.RapidFeed = comtool.RapidFeed;
                tool.Dia = comtool.Dia;
                tool.FloodCool = comtool.FloodCool;
                tool.TlName = comtool.TlName;
                tool.Picture = comtool.Picture;
                tool.SpdlCool = comtool.SpdlCool;
                tool.SpdlCW = comtool.SpdlCW;                
                tool.TlHdAsmby = 2;
                tool.ToolBit = comtool.ToolBit;
                tool.ToolType = comtool.ToolType;
                tool.UseStatus = "No Data";
                tool.Username = TWformObject.Instance.user.Name;               

                IsCMTlAssmb = true;

                var sb = new StringBuilder();
                // Substring(1, 1) takes the second character of MachTlTypeChosen, so the string
                // must be at least two characters long. A shorter string makes Substring throw
                // ArgumentOutOfRangeException.
                sb.Append("Assign a tool holder [TW"); sb.Append(tool.ToolNum); sb.Append("] of \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                sb.Append("\" Tool Wall to common tool [C"); sb.Append(comtool.ToolNum); sb.Append("]");
                myFunctionModel.SaveEventLog(sb.ToString(), tool.ToolNum.ToString());              
        }

        /// <summary>
        /// Builds the INSERT for the new TlAssembly row from the holder's ID, length and minimum
        /// length and the common tool's ID. The common tool's Len column is read fresh from the
        /// database and stored as LenNoHd. Single quotes in the user name are doubled and a null
        /// name becomes empty. Returns true only when exactly one row was inserted.
        /// </summary>
        private bool SaveAsmblyTlData()
        {
            var cmLen = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Len", "ToolID", comtool.ToolID), myStaticVar.ConnStrTWMDB));
            var userName = (TWformObject.Instance.user.Name ?? "").Replace("'", "''");
            var sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].["); sb.Append("TlAssembly"); sb.Append("] ([TlHdID],[CMTlID],[Length],[UseStatus],[MinLength],[Username],[LenNoHd]) VALUES ('");
            sb.Append(tool.ToolID); sb.Append("','");
            sb.Append(comtool.ToolID); sb.Append("','");
            sb.Append(tool.Length); sb.Append("','");
            sb.Append("No Data"); sb.Append("','");
            sb.Append(tool.MinLength); sb.Append("','");
            sb.Append(userName); sb.Append("','");
            sb.Append(cmLen); sb.Append("')");

            //addNew assembly tool            
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
                return true;

            return false;
        }
       
        /// <summary>
        /// Shows a hand cursor over the three active areas of the holder-assignment page and an
        /// arrow everywhere else.
        /// </summary>
        private void TMASAMMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY) || //EIT btn
                myRectArray[2].IsInside(cursorX, cursorY) || //BK btn
                myRectArray[5].IsInside(cursorX, cursorY)) //Hd Info
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }

        /// <summary>
        /// Returns true as soon as any machine has a nonzero OffsetConst. It returns false when
        /// every offset is zero or the machine array is empty. Being static, it reads only the
        /// shared TWformObject instance and no form state.
        /// </summary>
        public static bool CheckSetupMachZoffset()
        {
            for (int i = 0; i < TWformObject.Instance.machine.Length; i++)
            {
                decimal offsetConst = TWformObject.Instance.machine[i].OffsetConst;
                if (offsetConst != 0)
                    return true;
            }
            return false;
        }       
        
    }
}
