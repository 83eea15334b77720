/*
 * Lays out the tool page for the active edit page and writes tool length, diameter and wear-offset
 * edits back to the SQL database. SetBackGround switches on EditPage and on
 * myStaticVar.AdvancedVer to choose the background image and which stickers, labels, panels and
 * buttons are visible. Save dispatches on EditTypeValue to the wear-offset, length or diameter
 * paths, then restores OldEditPage and calls SetBackGround again. Most statements are built by
 * string concatenation with QuoteSql doubling quotes in text values, and SQLFunctions.UpdateTables
 * returning 1 is treated as success. The tool field is shared by nearly all methods, and
 * ChkLockHdList may replace it with a holder.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {
        //==========Layout==========
        private void SetBackGround()
        {
            try
            {
                // SetMainPageCmpVis runs on a new thread whose culture and UI culture are fixed to
                // en-US. Join blocks until that thread ends, so whatever it changes is finished
                // before Refresh repaints and before the switch below adjusts visibility.
                System.Threading.Thread newthread = new System.Threading.Thread(SetMainPageCmpVis);
                newthread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                newthread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                newthread.Start();
                newthread.Join();
                this.Refresh();

                // EditPage picks the layout, and any value not listed here falls to default, the
                // normal tool page. In most cases AdvancedVer chooses between two background
                // images: the one ending in C when it is on and the one ending in B when it is
                // off.
                switch (EditPage)
                {
                    // Case 1 edits the length, so only the new-length input is shown, along with
                    // the wear values.
                    case 1: //edit tool length
                        NewValueLen.Visible = true;
                        if (myStaticVar.AdvancedVer)
                            this.BackgroundImage = imgTMLC;
                        else
                            this.BackgroundImage = imgTMLB;
                        ShowWOSVal();
                        break;
                    case 2: //edit tool diameter
                        NewValueDia.Visible = true;
                        if (myStaticVar.AdvancedVer)
                            this.BackgroundImage = imgTMDC;
                        else
                            this.BackgroundImage = imgTMDB;
                        ShowWOSVal();
                        break;
                    case 15://PS-CM tool assembly edit tool length
                        // Case 15 places the assigned-tool sticker at (815, 224).
                        // SetAsgndTlSticker, which other cases use, places it at (3, 2) instead.
                        AsgmdTlstkpic.Location = new Point(815, 224);
                        AsgmdTlstkpic.Visible = true;
                        NewValueLen.Visible = true;
                        if (myStaticVar.AdvancedVer)
                            this.BackgroundImage = imgTMComAssmLC;
                        else
                            this.BackgroundImage = imgTMComAssmLB;
                        ShowWOSVal();
                        break;
                    case 14://PS-CM tool assembly edit tool diameter
                        AsgmdTlstkpic.Location = new Point(815, 224);
                        AsgmdTlstkpic.Visible = true;
                        if (myStaticVar.AdvancedVer)
                            this.BackgroundImage = imgTMComAssmDC;
                        else
                            this.BackgroundImage = imgTMComAssmDB;
                        ShowWOSVal();
                        break;
                    case 5: //MDI Send Tool
                        ShowWOSVal();
                        TlLogopicbox.Visible = true;
                        // The zenvato sticker is shown at first only when the form is called
                        // from the tool-in-machine edit; the non-advanced branches below hide it
                        // again.
                        if (CallClassType == "SAMEdtTlInMach")
                            NSmtStkPic.Visible = true;
                        // SetHdImgBttnVisible hides the holder image button for assemblies. The
                        // branch below then adds the holder labels and the assembly background in
                        // its place.
                        SetHdImgBttnVisible();
                        SetLOVisible();
                        // When the tool is a bin or CM assembly, the page shows the holder name,
                        // number and status labels, the holder picture button, the assigned-tool
                        // sticker and the shank taper panel. Plain tools get only the send
                        // background.
                        if (IsBinAssmb || IsCMTlAssmb)
                        {
                            HdNameLab.Visible = true;
                            AsmbHdpicBttn.Visible = true;
                            HdNoLab.Visible = true;
                            HdStatLab.Visible = true;
                            SetAsgndTlSticker();
                            SetShankTaperPanelVis();

                            if (myStaticVar.AdvancedVer == true)
                            {
                                this.BackgroundImage = imgTMASsendC;
                            }
                            else
                            {
                                // Without the advanced version, the assembly send page also hides
                                // the sticker and the Material, Feed and Speed controls.
                                this.BackgroundImage = imgTMASsendB;
                                NSmtStkPic.Visible = false;
                                Material.Visible = false;
                                Feed.Visible = false;
                                Speed.Visible = false;
                            }
                        }
                        else
                        {
                            if (myStaticVar.AdvancedVer == true)
                            {
                                this.BackgroundImage = imgTMsndC;
                            }
                            else
                            {
                                this.BackgroundImage = imgTMsndB;
                                NSmtStkPic.Visible = false;
                            }
                        }
                        ShowProfSticker();
                        break;
                    // The CNC send page differs from the MDI send page in two ways. It shows
                    // Donepic, and it shows the sticker whenever the advanced version is on,
                    // whatever CallClassType is.
                    case 6://CNC Send Tool
                        ShowWOSVal();
                        Donepic.Visible = true;
                        TlLogopicbox.Visible = true;
                        SetHdImgBttnVisible();
                        SetLOVisible();
                        if (IsBinAssmb || IsCMTlAssmb)
                        {
                            HdNameLab.Visible = true;
                            AsmbHdpicBttn.Visible = true;
                            HdNoLab.Visible = true;
                            HdStatLab.Visible = true;
                            SetAsgndTlSticker();
                            SetShankTaperPanelVis();

                            if (myStaticVar.AdvancedVer == true)
                            {
                                this.BackgroundImage = imgTMASsendC;
                                NSmtStkPic.Visible = true;
                            }
                            else
                            {
                                this.BackgroundImage = imgTMASsendB;
                                NSmtStkPic.Visible = false;
                            }
                        }
                        else
                        {
                            if (myStaticVar.AdvancedVer == true)
                            {
                                this.BackgroundImage = imgTMsndC;
                                NSmtStkPic.Visible = true; 
                            }
                            else
                            {
                                this.BackgroundImage = imgTMsndB;
                                NSmtStkPic.Visible = false;
                            }
                        }
                        ShowProfSticker();
                        break;

                    case 7: //Tool crash
                        // The crash page runs SetCrashPCmpVis the same way as above, on an en-US
                        // thread that is joined before continuing. A new-value field appears only
                        // when a positive new length or diameter is already set. A value of 0 or
                        // below keeps it hidden.
                        System.Threading.Thread newthread2 = new System.Threading.Thread(this.SetCrashPCmpVis);
                        newthread2.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                        newthread2.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                        newthread2.Start();
                        newthread2.Join();
                        if (NewLength > 0)
                            NewValueLen.Visible = true;
                        if (NewDia > 0)
                            NewValueDia.Visible = true;
                        if (myStaticVar.AdvancedVer == true)
                            this.BackgroundImage = imgCRASHC;
                        else
                            this.BackgroundImage = imgCRASHB;
                        break;


                    // Case 9 edits length and diameter together, so both new-value inputs are
                    // shown. ShowWOSVal is not called here.
                    case 9://Edit tool length and diameter
                        NewValueLen.Visible = true;
                        NewValueDia.Visible = true;
                        if (myStaticVar.AdvancedVer == true)
                            this.BackgroundImage = imgTMLDC;
                        else
                            this.BackgroundImage = imgTMLDB;
                        break;
                    // The assembling page shows the holder labels, the machine tool type picture,
                    // the lock button and the user label. It hides NSavepic.
                    case 11://Asm Tool
                        HdNameLab.Visible = true;
                        AsmbHdpicBttn.Visible = true;
                        HdNoLab.Visible = true;
                        HdStatLab.Visible = true;

                        MachTlTypepic.Visible = true;
                        ((Control)LockTlHdBttn).Visible = true;
                        NSavepic.Visible = false;
                        ToolUserLabel.Visible = true;

                        if (myStaticVar.AdvancedVer == true)
                        {
                            this.BackgroundImage = imgTMASamC;
                            EmaxWkLenLabel.Visible = true;
                        }
                        else
                        {
                            EmaxWkLenLabel.Visible = false;
                            this.BackgroundImage = imgTMASamB;
                        }

                        // ChkLockHdList fills HdTnList. With two or more candidate holders the
                        // grid is shown so the user can pick one. With exactly one, the lock
                        // button is switched on. With none, neither happens.
                        if (HdTnList.Count > 1)
                            dgv.Visible = true;
                        else if (HdTnList.Count == 1)
                            LockTlHdBttn.On = true;
                        
                        SetShankTaperPanelVis();
                        break;
                    // The MDI assembly edit page shows the lock button. After the background is
                    // chosen, it covers the banner if needed and adds the profile and tool-life
                    // indicators.
                    case 12://MDI Asm Edit
                        TlLogopicbox.Visible = true;
                        ShowWOSVal();
                        HdNameLab.Visible = true;
                        AsmbHdpicBttn.Visible = true;
                        HdNoLab.Visible = true;
                        HdStatLab.Visible = true;
                        ((Control)LockTlHdBttn).Visible = true;

                        SetAsgndTlSticker();
                        SetShankTaperPanelVis();

                        if (myStaticVar.AdvancedVer == true)
                        {
                            this.BackgroundImage = imgTMASC;
                            EmaxWkLenLabel.Visible = true;
                           
                        }
                        else
                        {
                            this.BackgroundImage = imgTMASB;
                            EmaxWkLenLabel.Visible = false;
                        }
                        MachTlTypepic.Visible = true;

                        SetTlAsmblyBannerCover();
                        ShowProfSticker();
                        ShowTlLife();

                        break;
                    case 13://CNC Asm Edit
                        TlLogopicbox.Visible = true;
                        ShowWOSVal();
                        HdNameLab.Visible = true;
                        AsmbHdpicBttn.Visible = true;
                        HdNoLab.Visible = true;
                        HdStatLab.Visible = true;
                        SetShankTaperPanelVis();

                        SetAsgndTlSticker();
                        if (myStaticVar.AdvancedVer == true)
                        {
                            EmaxWkLenLabel.Visible = true;
                            this.BackgroundImage = imgTMASC;

                            // The smart-set sticker shows only with the advanced version and only
                            // when UseStatus does not start with M. A null UseStatus would throw
                            // here, and the catch at the end turns that into a message.
                            if (tool.UseStatus.StartsWith("M") == false)
                                SmtSetStkPic.Visible = true;
                        }
                        else
                        {
                            EmaxWkLenLabel.Visible = false;
                            this.BackgroundImage = imgTMASB;
                        }

                        MachTlTypepic.Visible = true;

                        SetTlAsmblyBannerCover();
                        ShowProfSticker();
                        ShowTlLife();

                        break;

                    // The normal tool page runs in this order: the holder extension caption and
                    // wear values, then the consumable check (advanced) or the tap check
                    // (non-advanced), then the banner, profile sticker and tool life label.
                    default:
                        TlLogopicbox.Visible = true;
                        SetHdImgBttnVisible();

                        ChktTlHdExtension();
                        ShowWOSVal();

                        if (myStaticVar.AdvancedVer == true)
                        {
                            this.BackgroundImage = imgTMC;
                            EmaxWkLenLabel.Visible = true;
                            ChkConsumableOK();
                        }
                        else
                        {
                            this.BackgroundImage = imgTMB;
                            EmaxWkLenLabel.Visible = false;
                            ChkTapAdvanOkStatus();
                        }
                        MachTlTypepic.Visible = true;

                        ShowBanner();
                        ShowProfSticker();
                        ShowTlLife();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception during layout is shown as text in MsgLab and is not rethrown. The
                // controls set before the failure keep their new state.
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// The consumable-OK sticker shows only when consumables are disabled globally and this
        /// tool has no consumable assigned. If either is on, the sticker is hidden.
        /// </summary>
        private void ChkConsumableOK()
        {
            if (myStaticVar.ConsumEnabled == false && tool.AssignConsumable == false)
            {
                ConsumOKstk.Visible = true;
            }
            else
                ConsumOKstk.Visible = false;
        }

        /// <summary>
        /// In SetBackGround this runs from the non-advanced branch, so the AdvancedVer test passes
        /// there. The sticker then depends on the tool being a Tap whose pitch from GetTapPitchVal
        /// is 0 or negative.
        /// </summary>
        private void ChkTapAdvanOkStatus()
        {
            if (myStaticVar.AdvancedVer == false && tool.ConsumableType == "Tap"
                && tool.GetTapPitchVal() <= 0)
            {
                AdvanOKStk.Visible = true;
            }
            else
                AdvanOKStk.Visible = false;
        }

        /// <summary>
        /// Nothing changes unless profileOn is set and the tool has a holder profile. In that case,
        /// a non-empty extension profile name captions the holder image button, and an empty name
        /// clears the caption.
        /// </summary>
        private void ChktTlHdExtension()
        {
            if (profileOn == true && tool.HdProfile != "")
            {
                string HdExtProfile = tool.HdExtProfileName();
                if (HdExtProfile != "")
                {
                    HdImgPicBttn.Text = "Extension or Adaptor Installed"; 
                }
                else
                    HdImgPicBttn.Text = "";
            }
        }

        /// <summary>
        /// The tool life label is only ever set visible here. When the flags are off it is left as
        /// it was, not hidden.
        /// </summary>
        private void ShowTlLife()
        {
            if (myStaticVar.TlLifeOn && myStaticVar.AdvancedVer)
            {
                TlLifeLab.Visible = true; 
            }
        }

        /// <summary>
        /// With the advanced version, the profile sticker follows CheckTlProfileExist and the
        /// smart-data sticker is then updated. Without it, both stickers keep their current state.
        /// </summary>
        private void ShowProfSticker()
        {
            if (myStaticVar.AdvancedVer == true)
            {
                if (tool.CheckTlProfileExist() == true)
                {
                    ProfPicBox.Visible = true;
                }
                else
                {
                    ProfPicBox.Visible = false; 
                }

                ShowSmtOkStk();
                
                
            }

        }

        /// <summary>
        /// The smart-data OK sticker follows the result of CheckSmartTlDataReady. With the advanced
        /// version off, nothing changes.
        /// </summary>
        private void ShowSmtOkStk()
        {
            if (myStaticVar.AdvancedVer == true)
            {
                // The out parameter keeps the reason the zenvato data is not ready, for use
                // elsewhere on the form.
                if (tool.CheckSmartTlDataReady(out SmtTlDataNotOKmsg) == true)
                {
                    SmtOKPicBox.Visible = true;
                }
                else
                {
                    SmtOKPicBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// The cover is only switched on here: UseStatus must be exactly "OK" and BannerPic must be
        /// hidden at that moment. This method never hides the cover.
        /// </summary>
        private void SetTlAsmblyBannerCover()
        {//通常一个刀杆有UseStatus的Banner，TlAsmblyBannerPanel作为其封面
            //当组装刀的刀杆Useable但是组装刀不能用，此括面就要显示
            if (tool.UseStatus == "OK" && !BannerPic.Visible)
                TlAsmblyBannerPanel.Visible = true;
        }

        /// <summary>
        /// The sticker is moved to the top-left corner at (3, 2). Its image depends on TlHdAsmby:
        /// the value 3 also shows TMASstkpic and uses the BNST image, and any other value uses the
        /// common sticker image.
        /// </summary>
        private void SetAsgndTlSticker()
        {
            AsgmdTlstkpic.Location = new Point(3, 2);
            AsgmdTlstkpic.Visible = true;
            if (tool.TlHdAsmby == 3)
            {
                TMASstkpic.Visible = true;
                TMASstkpic.BackgroundImage = imgTMASstk;
                AsgmdTlstkpic.BackgroundImage = imgBNSTstk;
            }
            else
                AsgmdTlstkpic.BackgroundImage = imgcomstk;
        }
        //用户界面的WOLD是磨损值，因为修改了设置界面的WOLD，也有把用户界面的磨损值给设置成
        //偏置值的可能，所以有对这两个值进行检查这段代码。
        //当有磨损值是（WearOSLen或者是WearOSDia有数值）
        private void ShowWOSVal()
        {
            // When tool is null the labels keep their old text and the panel is hidden. For
            // example, WearOSLen 0 with WearOSDia 0.02 shows the panel, while both at 0 hide it.
            if (tool != null)
            {
                LWLabel.Text = tool.WearOSLen.ToString();
                DWLabel.Text = tool.WearOSDia.ToString();
            }

            if ((tool != null) && ((tool.WearOSDia != 0) || (tool.WearOSLen != 0)))
            {
                WOLDValPanel.Visible = true;
            }
            else
                WOLDValPanel.Visible = false;
        }

        /// <summary>
        /// Each single quote is doubled so the text can sit inside a quoted SQL string literal; for
        /// example, it's becomes it''s. A null value returns null, and StringBuilder.Append adds
        /// nothing for it.
        /// </summary>
        private static string QuoteSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        //==========CC Tool&Holder and  Lock unlock state==========
        private void ChkCMTlLockHdInTMainP()
        {
            // For a Master, the lock check pairs the assigned tool ID with the tool's own ToolID.
            // For a Slave, it uses the holder ID of its master, looked up by MasterTn. Any other
            // Alias leaves the lock button unchanged.
            if (tool.Alias == "Master")
            {
                if (ChkCMTlLocked(tool.AsgndTlID, tool.ToolID) == true)
                    LockTlHdBttn.On = true;
                else
                    LockTlHdBttn.On = false;
            }
            else if (tool.Alias == "Slave")
            {
                if (ChkCMTlLocked(tool.AsgndTlID, GetMstHdID(tool.MasterTn)) == true)
                    LockTlHdBttn.On = true;
                else
                    LockTlHdBttn.On = false;
            }
        }

        /// <summary>
        /// Builds a query for the distinct ToolGroup values of holders locked to the given CM tool
        /// ID. It joins TlHolder to CMTlLockHd where the lock's ToolID equals the holder's TlHdID.
        /// </summary>
        private string cmdLockHdGroupID(string comTlID)
        {
            StringBuilder strCmd = new StringBuilder();
            strCmd.Append("SELECT DISTINCT [HD].[ToolGroup] FROM [dbo].[");
            strCmd.Append("TlHolder");
            strCmd.AppendLine("] AS [HD]");
            strCmd.Append("INNER JOIN [dbo].[");
            strCmd.Append("CMTlLockHd");
            strCmd.AppendLine("] AS [LK]");
            strCmd.Append("ON [LK].[CMTlID] ='");
            strCmd.Append(QuoteSql(comTlID));
            strCmd.Append("' AND [LK].[ToolID] = [HD].[TlHdID]");
            return strCmd.ToString();
        }

        /// <summary>
        /// Builds a query for one holder number in the given group that is an assembly holder
        /// (TlAssembly 1), has UseStatus OK, and belongs to the chosen machine tool type. TOP 1 has
        /// no ORDER BY, so the server decides which matching row comes back.
        /// </summary>
        private string cmdAvaiablelHd(string TlGroupID)
        {
            StringBuilder strCmd = new StringBuilder();
            strCmd.Append("SELECT TOP 1 [TlNum] FROM [dbo].[");
            strCmd.Append("TlHolder");
            strCmd.AppendLine("]");
            strCmd.Append("WHERE [ToolGroup] ='");
            strCmd.Append(QuoteSql(TlGroupID));
            strCmd.Append("' AND [TlAssembly] ='");
            strCmd.Append(1);
            strCmd.Append("' AND [UseStatus] ='");
            strCmd.Append("OK");
            strCmd.Append("' AND [MachTlType] = '");
            strCmd.Append(QuoteSql(myStaticVar.MachTlTypeChosen));
            strCmd.Append("'");
            return strCmd.ToString();
        }

        private void ChkLockHdList()//逻辑替代此子程序的名称是：BuildAvailableHdList
        {
            //get locked holders
            List<string> lockHdGrpIDList = new List<string>();
            // First collects the group IDs locked to comtool, then asks each group for one usable
            // holder number. Numbers of 0 or below are skipped.
            string strCmd = cmdLockHdGroupID(comtool.ToolID);
            if (strCmd != "")
            {
                SQLFunctions.GetTlIDList(lockHdGrpIDList, strCmd);

            }
            //get tool num from lockedHdID
            for (int i = 0; i < lockHdGrpIDList.Count; i++)
            {
                strCmd = cmdAvaiablelHd(lockHdGrpIDList[i]);
                if (strCmd != "")
                {
                    int HdTn = myConvertor.ToInt32(SQLFunctions.SelectOneField(strCmd, myStaticVar.ConnStrTWMDB));
                    if (HdTn > 0)
                        HdTnList.Add(HdTn);
                }
            } 
            //Show select tool form
            if (HdTnList.Count > 1)//if have more than one holder, show all holders for selecting
            {
                // Tool numbers are 1-based, so tool number n is read from index n - 1 of the
                // shared tool array. The grid gets one row per holder, but only holders with
                // TlHdAsmby 1 get values: column 0 holds the name and TW number, column 1 the
                // holder image, and column 2 the tool number.
                dgv.RowCount = HdTnList.Count;
                for (int i = 0; i < HdTnList.Count; i++)
                {
                    int TlNo = HdTnList[i];
                    Tool TlInfo = TWformObject.Instance.tool[TlNo - 1];

                    if (TlInfo.TlHdAsmby == 1)
                    {
                        dgv[0, i].Value = TlInfo.HdName + "\nTW #:" + TlInfo.ToolNum;
                        dgv[1, i].Value = myGetImage.GetImage(myFunctionModel.GetTlImgPath(TlInfo.HdPicture));
                        dgv[2, i].Value = TlNo;
                    }
                }
            }
            else if (HdTnList.Count == 1)//if only one holder, show it on form
            {
                // With a single holder, the form's tool becomes that holder and ShowHdInfo
                // presents it. Case 11 of SetBackGround later switches the lock button on for this
                // one-entry list.
                tool = TWformObject.Instance.tool[HdTnList[0] - 1];
                ShowHdInfo();
            }            
        }

        //==========Edit Length and Diameter while in Tool Mgt Page==========
        private string SetCmdDia(decimal dia, string useStatus, string TlID)
        {
            // Builds an UPDATE on the Tool row with this ToolID that sets the diameter, the given
            // status and the current user's name. The decimal is written with the current
            // culture's number format.
            StringBuilder strCmd = new StringBuilder();
            strCmd.Append("UPDATE [dbo].[");
            strCmd.Append("Tool");
            strCmd.Append("] SET [Dia]='");
            strCmd.Append(dia);
            strCmd.Append("' , [UseStatus]= '");
            strCmd.Append(QuoteSql(useStatus));
            strCmd.Append("',[Username] ='");
            strCmd.Append(QuoteSql(TWformObject.Instance.user.Name));
            strCmd.Append("' WHERE [ToolID]= '");
            strCmd.Append(QuoteSql(TlID));
            strCmd.Append("'");

            return strCmd.ToString();
        }

        private string SetCmdLen(decimal len, string useStatus, string TlID)
        {
            StringBuilder strCmd = new StringBuilder();

            // Assembly length is stored per holder and assigned CM tool in TlAssembly, so that row
            // is matched on both TlHdID and CMTlID. Other tools update their Tool row by ToolID.
            if (IsBinAssmb || IsCMTlAssmb)//if is it a bonusable assembly tool
            {
                strCmd.Append("UPDATE [dbo].[");
                strCmd.Append("TlAssembly");
                strCmd.Append("] SET [Length]= '");
                strCmd.Append(len);
                strCmd.Append("' , [UseStatus]= '");
                strCmd.Append(QuoteSql(useStatus));
                strCmd.Append("', [Username] ='");
                strCmd.Append(QuoteSql(TWformObject.Instance.user.Name));
                strCmd.Append("' WHERE [TlHdID]= '");
                strCmd.Append(QuoteSql(TlID));
                strCmd.Append("' AND [CMTlID] ='");
                strCmd.Append(QuoteSql(tool.AsgndTlID));
                strCmd.Append("'");
            }
            else
            {
                strCmd.Append("UPDATE [dbo].[");
                strCmd.Append("Tool");
                strCmd.Append("] SET [Length]= '");
                strCmd.Append(len);
                strCmd.Append("' , [UseStatus]= '");
                strCmd.Append(QuoteSql(useStatus));
                strCmd.Append("', [Username] ='");
                strCmd.Append(QuoteSql(TWformObject.Instance.user.Name));
                strCmd.Append("' WHERE [ToolID]= '");
                strCmd.Append(QuoteSql(TlID));
                strCmd.Append("'");
            }

            return strCmd.ToString();
        }
        //---------Image---------------------------
        private void GetToolPic()
        {
            // The tool picture is loaded into ToolTypePic only when a positive tool number is set.
            if (TlNum > 0)
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
        }

        private void SetHdImgBttnVisible()
        {
            // The holder image button shows only when a tool number is set, the holder picture
            // name is not empty, and the tool is not a bin or CM assembly.
            if (TlNum > 0 && tool.HdPicture != "")
            {
                if (IsBinAssmb || IsCMTlAssmb)
                    HdImgPicBttn.Visible = false;
                else
                    HdImgPicBttn.Visible = true;
            }
            else
                HdImgPicBttn.Visible = false;
        }

        private void GetHdPic()
        {
            // Loads the holder picture as the button background when one exists, then reapplies
            // the visibility rule in either case.
            if (TlNum > 0 && tool.HdPicture != "")
                myGetImage.GetTlBackgroundImage(HdImgPicBttn, myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
            SetHdImgBttnVisible();
        }

        //------------ save---------------------
        private void SaveDia()
        {
            // CallSaveDia must already have set NewDia, tool.Dia and OldStatus. If exactly one row
            // is updated, the old values catch up with the new ones and the diameter wear offset
            // is cleared. Any other count restores the tool's diameter, status and button text,
            // then throws, which also stops the alias saves and the log in CallSaveDia.
            string strCmd = SetCmdDia(NewDia, tool.UseStatus, tool.ToolID);
            //executing
            if (SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd) == 1)
            {
                OldDia = NewDia;
                OldStatus = tool.UseStatus;
                ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();

                //如果对直径本身进行了修改，就应该将对应直径的偏置值进行清除
                ResetDiaWearoffsetZero(tool);
            }
            else//setback
            {
                tool.Dia = OldDia;
                tool.UseStatus = OldStatus;
                myFunctionModel.SetDecimalFormat(TlDiaBttn, OldDia);
                throw new Exception("Failed to save data!");
            }
        }

        private void SaveAllAliasTlDia()
        {
            // Each alias tool number above 0 gets the new diameter. Its status is recomputed
            // unless it starts with M, and it is saved on its own. A failure restores that alias
            // and throws, but aliases earlier in the list stay saved.
            for (int i = 0; i < AliasTools.Count ; i++)
            {
                int TlNo = AliasTools[i];

                if (TlNo > 0)
                {
                    Tool AliasTl = TWformObject.Instance.tool[TlNo - 1];
                    string oldUseStatus = AliasTl.UseStatus;
                    AliasTl.Dia = NewDia;

                    if (AliasTl.UseStatus.StartsWith("M") == false)
                    {
                        AliasTl.SetTlStatus();
                    }

                    string strCommand = SetCmdDia(NewDia, AliasTl.UseStatus, AliasTl.ToolID);
                    if (SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCommand) == 1)
                    {
                        AliasTl.SetToolUsername();

                        //如果对直径本身进行了修改，就应该将对应直径的偏置值进行清除
                        ResetDiaWearoffsetZero(AliasTl);
                    }
                    else//setback
                    {
                        AliasTl.Dia = OldDia;
                        AliasTl.UseStatus = oldUseStatus;
                        myFunctionModel.SetDecimalFormat(TlDiaBttn, OldDia);
                        throw new Exception("Failed to save data!");
                    }
                }
            }
        }

        //如果对长度进行了修改，就应该将长度偏置清除
        private void ResetLenWearoffsetZero()
        {
            // Works on the form's tool and TlNum, never on an alias. For example, WearOSLen 0.05
            // with WearOSDia 0 deletes the whole row, while WearOSLen 0.05 with WearOSDia 0.01
            // only sets WOffsetL to 0.
            if (tool.WearOSLen != 0)//长度偏置不为0，就清除长度偏置数值
            {
                if (tool.WearOSDia == 0)//如果直径偏置为0，长度和直径都为0，就删除整行数据
                {
                    SQLFunctions.DelWearOffset(tool);
                }
                else//长度为0，直径不为0，只将长度重置为0
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.Append("UPDATE [dbo].[");
                    strCmd.Append("WearOffset");
                    strCmd.Append("] SET [WOffsetL] ='0' WHERE [MachTlType]='");
                    strCmd.Append(QuoteSql(myStaticVar.MachTlTypeChosen));
                    strCmd.Append("' AND [ToolNum] = '");
                    strCmd.Append(TlNum);
                    strCmd.Append("'");

                    // The in-memory length offset is zeroed only when exactly one row was updated.
                    if (SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd.ToString()) == 1)
                    {
                        tool.WearOSLen = 0;
                    }
                }
            }
        }

        //如果对直径进行了修改，就应该将直径偏置清除
        private void ResetDiaWearoffsetZero(Tool tool)
        {
            // The row is found by MachTlType and the tool number of the tool passed in, so an
            // alias tool's own row is cleared.
            if (tool.WearOSDia != 0)//直径偏置不为0，就清除直径偏置数值
            {
                // For example, WearOSDia 0.02 with WearOSLen 0 deletes the row, while WearOSDia
                // 0.02 with WearOSLen 0.1 only sets WOffsetD to 0 and keeps the length offset.
                if (tool.WearOSLen == 0)//如果长度偏置为0，长度和直径都为0，就删除整行数据
                {
                    SQLFunctions.DelWearOffset(tool);
                }
                else //直径为0，长度不为0，只将直径重置为0
                {
                    StringBuilder strCmd = new StringBuilder();
                    strCmd.Append("UPDATE [dbo].[");
                    strCmd.Append("WearOffset");
                    strCmd.Append("] SET [WOffsetD]='0' WHERE [MachTlType]='");
                    strCmd.Append(QuoteSql(myStaticVar.MachTlTypeChosen));
                    strCmd.Append("' AND [ToolNum] = '");
                    strCmd.Append(tool.ToolNum);
                    strCmd.Append("'");

                    if (SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd.ToString()) == 1)
                    {
                        tool.WearOSDia = 0;
                    }
                }
            }
        }

        private void SaveLen()
        {
            //------execute to save board tool data-----
            string strCmd = SetCmdLen(NewLength, tool.UseStatus, tool.ToolID);

            // If exactly one row is updated, the old values catch up, ReadFrmSrchTl is cleared,
            // the length wear offset is reset, Emax is recomputed where it applies, and an event
            // is logged. Otherwise the old length, status and button text come back and an
            // exception is thrown.
            if (SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd) == 1)
            {
                OldLength = NewLength;
                OldStatus = tool.UseStatus;
                ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();
                ReadFrmSrchTl = false;

                //如果对长度进行了修改，就应该将长度偏置清除
                ResetLenWearoffsetZero();


                //============================Reset Emax value=================================
                ResetEmax();

                //----------Save Event Log--------------
                StringBuilder strLog = new StringBuilder("Update tool length [");
                strLog.Append(NewLength);
                strLog.Append("] for tool [TW");
                strLog.Append(TlNum);
                strLog.Append("] of \"");
                // Substring(1, 1) takes the second character of the chosen machine tool type as
                // the wall name in the log. A type shorter than two characters throws here, after
                // the row was already saved.
                strLog.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                strLog.Append("\" Tool Wall");
                myFunctionModel.SaveEventLog(strLog.ToString(), TlNum.ToString());
            }
            else//setback
            {
                tool.Length = OldLength;
                tool.UseStatus = OldStatus;
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                throw new Exception("Failed to save data!");
            }
        }

        private void ResetEmax()
        {
            // Emax is rewritten only for tools named Indexable Drill, Drill or Reamer that have a
            // tool profile or a holder profile. The value saved is the length out of the holder,
            // computed from the new tool.Length and passed as a string.
            if (tool.TlName.Equals("Indexable Drill") || tool.TlName.Equals("Drill") || tool.TlName.Equals("Reamer"))
            {
                if (tool.CheckTlProfileExist() || tool.HdProfile != "")
                {
                    EmaxHandler Emax = new EmaxHandler(tool);
                    Emax.SaveEmax(tool.CalLenOutOfHd(tool.Length).ToString());
                }
            }
        }

        private void CallSaveDia()
        {
            string profFile, xmlFile, profPath;
            // With profiles on, the user is warned when a DXF file named after the assigned tool
            // ID (for assemblies) or the master tool ID exists in the tool profile folder. The
            // save goes on either way.
            if (profileOn == true)
            {
                profPath = @"C:\SAM\Profile\Tool\";
                if (IsBinAssmb || IsCMTlAssmb)
                    profFile = tool.AsgndTlID + ".DXF";
                else
                    profFile = tool.MasterTlID + ".DXF";
                profFile = profPath + profFile;

                if (File.Exists(profFile) == true)
                {
                    MessageBox.Show("When you change tool diameter, you should update the tool profile data as well.", 
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            //process to ready
            myFunctionModel.SetDecimalFormat(TlDiaBttn, NewDia);
            // The button is formatted first and NewDia is read back from its text, so the value
            // saved is whatever that formatted text parses to.
            NewDia = myConvertor.ToDecimal(TlDiaBttn.OffText);
            tool.Dia = NewDia;
            // The status before the edit, which SaveDia puts back if the save fails.
            OldStatus = tool.UseStatus;

            // Statuses starting with M are kept as they are. Any other status is recomputed by
            // SetTlStatus and shown before the save, and OldStatus holds the earlier one for
            // rollback.
            if (tool.UseStatus.StartsWith("M") == false)
            {
                tool.SetTlStatus();
                ShowTlStatus();
            }

            // The master is saved first, then the aliases, and the event log is written last. A
            // throw from either save skips the log.
            SaveDia();
            SaveAllAliasTlDia();
            //Save event log
            StringBuilder strLog = new StringBuilder("Update Diameter [");
            strLog.Append(NewDia);
            strLog.Append("] for master tool [TW");
            strLog.Append(TlNum);
            strLog.Append("] ");
            // For example, TlNum 5 with aliases 7 and 9 logs text starting "Update Diameter [d]
            // for master tool [TW5]  and alias tools [7,9] of", with two spaces before "and".
            if (AliasTools.Count > 0)
            {
                strLog.Append(" and alias tools [");
                for (int i = 0; i < AliasTools.Count; i++)
                {
                    if (i > 0)
                        strLog.Append(",");
                    strLog.Append(AliasTools[i].ToString());
                }
                strLog.Append("] ");
            }
            strLog.Append("of \"");
            strLog.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            strLog.Append("\" Tool Wall");
            myFunctionModel.SaveEventLog(strLog.ToString(), TlNum.ToString());
        }




        //===========Save Length Diameter on Profiles in Tool Main Page=================
        //SaveOnProf
        private void CallSaveLen()
        {
            //CNC system life limit,tool life
            if (myStaticVar.TlLifeOn == true)
            {
                // With tool life on, drills and endmills first get a three-button sticker dialog.
                // No handles tool life, Cancel abandons the whole length save, and any other
                // result carries on to the save.
                if (tool.ConsumableType == "Drill" || tool.ConsumableType == "Endmill")
                {
                    DialogResult dlResult;
                    dlResult = my3BttnStkFrm.Show(".\\TW-Pictures\\ToolStatus\\PROF11-Stk.jpg");
                    if (dlResult == DialogResult.No)
                    {
                        // Tools in an M status or In Tray open the tool life form. Other tools get
                        // a new life record when they have no TlLife row, or when they have one
                        // and their current life is above 0.
                        if ((tool.UseStatus.StartsWith("M") == true)
                            || tool.UseStatus.Equals("In Tray"))//tool in Mth Status Enable to edit tool life
                        {
                            TlLifeFrm tlLifeR = new TlLifeFrm(tool, true);
                            ShowDialogForm(tlLifeR);
                        }
                        else
                        {
                            if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("TlLife",
                                "ToolID", "ToolID", tool.ToolID)))
                            {
                                if (tool.GetCurrTlLife(1) > 0)
                                    tool.InsertTlLifeRecord(1, 0);
                            }
                            else
                            {
                                tool.InsertTlLifeRecord(1, 0);
                            }
                        }

                        // Reloads the maximum tool life after the form or the inserted record may
                        // have changed it.
                        GetTlLifeMax();
                    }
                    else if (dlResult == DialogResult.Cancel)
                        return;
                }
            }

            //Tool length can not less than Emax for Tap
            if (tool.TlName == "Tap" && tool.HdProfile != "")//为柔性攻丝刀
            {   
                // For a Tap with a holder profile, the length out of the holder is compared with
                // Emax. If Emax is at least that length, the save stops and reports diaSide plus
                // Emax as the minimum. For example, Emax 30, diaSide 2 and a computed length of 28
                // reports 32.
                float diaSide ;
                string errMsg;
                decimal tlLength = (decimal)tool.CalLenOutOfHd(NewLength, out diaSide, out errMsg);
                // An error text from CalLenOutOfHd is shown but does not stop the save. The Emax
                // message below may replace it.
                if (errMsg != "")
                {
                    MsgLab.Text = errMsg;
                }
                EmaxHandler Emax = new EmaxHandler(tool);
                decimal emax = Emax.GetEmax();
                if (emax >= tlLength)
                {
                    decimal minLen = (decimal)diaSide + emax;
                    MsgLab.Text = "The tool length should be larger than [" + minLen + "]! Please reset tool length!";
                    return;
                }
            }

            //creating
            myFunctionModel.SetDecimalFormat(TlLenBttn, NewLength);
            // As with the diameter, NewLength is read back from the formatted button text, so the
            // saved value matches what the button shows.
            NewLength = myConvertor.ToDecimal(TlLenBttn.OffText);
            tool.Length = NewLength;
            // The status before the edit, which SaveLen puts back if the save fails.
            OldStatus = tool.UseStatus;

            if (tool.UseStatus.StartsWith("M") == false)
            {
                tool.SetTlStatus();
                ShowTlStatus();
            }

            // SaveLen throws on a failed update. The status and length have already been restored
            // for the caller.
            SaveLen();
        }

        /// <summary>
        /// Both offsets at 0 deletes the tool's WearOffset row and logs the change. Otherwise the
        /// row for this machine tool type and TlNum is updated, or inserted when the update does
        /// not report exactly one row.
        /// </summary>
        private void SaveLDWOffset(decimal LenWear, decimal DiaWear)
        {
            // This branch logs right after DelWearOffset without checking any result, so the
            // in-memory offsets also become 0.
            if (LenWear == 0 & DiaWear == 0)
            {
                SQLFunctions.DelWearOffset(tool);
                SaveWearEventLog(LenWear, DiaWear);
                return;
            }

            StringBuilder strCmd = new StringBuilder();
            strCmd.Append("UPDATE [dbo].[");
            strCmd.Append("WearOffset");
            strCmd.Append("] SET [WOffsetL] ='");
            strCmd.Append(LenWear);
            strCmd.Append("',[WOffsetD]='");
            strCmd.Append(DiaWear);
            strCmd.Append("'");
            strCmd.Append("WHERE [MachTlType]='");
            strCmd.Append(QuoteSql(myStaticVar.MachTlTypeChosen));
            strCmd.Append("' AND [ToolNum] = '");
            strCmd.Append(TlNum);
            strCmd.Append("'");

            // The update count decides the path: 1 logs directly, and any other count tries an
            // INSERT with the same four values. The log and in-memory offsets change only after a
            // statement reports one row.
            int setState = SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd.ToString());
            if (setState != 1)//如果没有设置成功，就执行表格内容插入
            {
                // Clears the builder so it can be reused for the INSERT statement.
                strCmd.Remove(0, strCmd.Length);
                strCmd.Append("INSERT INTO [dbo].[");
                strCmd.Append("WearOffset");
                strCmd.Append("] ([MachTlType],[ToolNum],[WOffsetL],[WOffsetD]) VALUES ('");
                strCmd.Append(QuoteSql(myStaticVar.MachTlTypeChosen));
                strCmd.Append("','");
                strCmd.Append(TlNum);
                strCmd.Append("','");
                strCmd.Append(LenWear);
                strCmd.Append("','");
                strCmd.Append(DiaWear);
                strCmd.Append("')");
                setState = SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, strCmd.ToString());
                if (setState == 1)
                {
                    SaveWearEventLog(LenWear, DiaWear);
                }
            }
            else if (setState == 1)
            {
                SaveWearEventLog(LenWear, DiaWear);
            }

        }

        /// <summary>
        /// Copies the saved values into both the WearOS and WearOS007 fields of the tool, so both
        /// sets agree with the database before the log is written.
        /// </summary>
        private void SaveWearEventLog(decimal LenWear, decimal DiaWear)
        {
            tool.WearOSLen = LenWear;
            tool.WearOSDia = DiaWear;

            tool.WearOS007Dia = DiaWear;
            tool.WearOS007Len = LenWear;

            StringBuilder strLog = new StringBuilder("Set Length wear offset value be [");
            strLog.Append(LenWear);
            strLog.Append("], Diameter or Radius offset value be [");
            strLog.Append(DiaWear);
            strLog.Append("] for tool [TW");
            strLog.Append(TlNum);
            strLog.Append("] of \"");
            strLog.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            strLog.Append("\" Tool Wall");
            myFunctionModel.SaveEventLog(strLog.ToString(), TlNum.ToString());
        }

        /// <summary>
        /// For Length and Dia, a visible wear input panel means the typed value replaces one offset
        /// while the tool's other offset is kept. Otherwise the tool value itself is saved. LenDia
        /// saves the length first, then the diameter.
        /// </summary>
        public void Save()
        {
            switch (EditTypeValue)
            {
                case EditType.Length:
                    if (WearOSInputPanel.Visible == true)
                    {
                        decimal LenOffset = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        SaveLDWOffset(LenOffset, tool.WearOSDia);
                    }
                    else
                    {
                        CallSaveLen();
                    }
                    break;
                case EditType.Dia:
                    if (WearOSInputPanel.Visible == true)
                    {
                        decimal DiaOffset = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        SaveLDWOffset(tool.WearOSLen, DiaOffset);
                    }
                    else
                        CallSaveDia();
                    break;
                case EditType.LenDia:
                    // CallSaveLen can return early without an exception (Cancel or the Tap Emax
                    // check). CallSaveDia still runs in that case.
                    CallSaveLen();
                    CallSaveDia();
                    break;
            }

            // For a tool in an M status, or when the form was opened by TTEdtTlSelect, the current
            // length goes to LengthOffsetCal with the CNC ID of the machine at index MachNo - 1.
            if (tool.UseStatus.StartsWith("M") == true || CallClassType == "TTEdtTlSelect")
            {
                LengthOffsetCal(TWformObject.Instance.machine[MachNo - 1].CNCID, tool.Length);
            }

            // Resets the edit state, returns to the page shown before editing and lays it out
            // again. An exception from a save skips this reset.
            EditTypeValue = EditType.None;
            SetTxtBoxValZero(NewValueLen);
            EditPage = OldEditPage;
            SetBackGround();
        }

        /// <summary>
        /// Recomputes the status and writes only the UseStatus column of the Tool row with this
        /// ToolID.
        /// </summary>
        private void SaveMstTlStatus()
        {
            tool.SetTlStatus();
            string strCmd = SQLFunctions.CmdUpdateOneVal("Tool", "UseStatus", tool.UseStatus, "ToolID", tool.ToolID);

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd);
        }

        /// <summary>
        /// Same as the master status save, but it writes to the TlAssembly row whose TlHdID equals
        /// the tool's ToolID.
        /// </summary>
        private void SaveAsmblyStatus()
        {
            tool.SetTlStatus();
            string strCmd = SQLFunctions.CmdUpdateOneVal("TlAssembly", "UseStatus", tool.UseStatus, "TlHdID", tool.ToolID);

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd);
        }

        /// <summary>
        /// Appends the tool number and assigned tool ID to the given text. For example, TlNum 3
        /// gives "&lt;str&gt; for tool assembly [TW3/&lt;AsgndTlID&gt;] of "&lt;second type
        /// character&gt;" Tool Wall".
        /// </summary>
        private void EventLogFn(string str)
        {
            StringBuilder strLog = new StringBuilder();
            strLog.Append(str);
            strLog.Append(" for tool assembly [TW");
            strLog.Append(TlNum);
            strLog.Append("/");
            strLog.Append(tool.AsgndTlID);
            strLog.Append("] of \"");
            strLog.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            strLog.Append("\" Tool Wall");
            myFunctionModel.SaveEventLog(strLog.ToString(), TlNum.ToString());
        }
    }
}
