/*
 * Handles the events of a tool-data form. Mouse moves and double clicks are routed to
 * page-specific handlers chosen by EditPage. The save indicator NSavepic is kept in step with the
 * edited length, diameter or wear-offset values. Presetter measurements arrive on the serial port,
 * are buffered in SerialportData by a reader thread, and are parsed on the UI thread. Other
 * handlers open modal sub-forms for material, geometry, holder profile and alias details, and
 * insert or delete holder-lock rows in the CMTlLockHd table. Errors are caught in each handler and
 * shown in MsgLab instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {



        //------------------------------------------------
        private void SetFdSpdMaterial()
        {
            // Refreshes the feed, speed and material labels from the current values. The material
            // text is read from the shared selection in myStaticVar, not from the tool.
            myFunctionModel.SetDecimalFormat(Feed, FeedVal);
            // The "#####0" format prints no decimals and rounds, so a speed of 1234.6 shows as
            // "1235" and a speed of 0 shows as "0".
            Speed.Text = SpeedVal.ToString("#####0");
            Material.Text = myStaticVar.SelMaterialStr;

        }
        //-------------------------------------------------
        private void TlData_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception from a page handler is shown in MsgLab so a mouse move never crashes
            // the form.
            try
            {
                // MouseEventArgs already carries form-relative coordinates, so no cursor lookup is
                // needed here, unlike in the double-click handler.
                int xPosi = e.X;
                int yPosi = e.Y;

                // The page numbers here must stay in step with the switch in TlData_DoubleClick,
                // because both dispatch to matching per-page handlers. Pages 1 and 15 share the
                // length handlers, pages 2 and 14 share the diameter handlers, and pages 12 and 13
                // share the assembly handlers. Any page not listed here, including 0, falls to the
                // main-page handler.
                switch (EditPage)
                {

                    case 1:
                    case 15:
                        TLenMouseMove(xPosi, yPosi);
                        break;
                    case 2:
                    case 14:
                        TlDiaMouseMove(xPosi, yPosi);
                        break;
                    case 5:
                        TMsndMouseMove(xPosi, yPosi);
                        break;
                    case 6:
                        TMDoneMouseMove(xPosi, yPosi);
                        break;
                    case 7:
                        CrashMouseMove(xPosi, yPosi);
                        break;

                    case 9:
                        LenDiaMouseMove(xPosi, yPosi);
                        break;
                    case 11:
                        TMASAMMouseMove(xPosi, yPosi);
                        break;
                    case 12:
                        TlAsmbyMainMouseMove(xPosi, yPosi);
                        break;
                    case 13:
                        TlAsmbyMainMouseMove(xPosi, yPosi);
                        break;
                    default:
                        TMainMouseMove(xPosi, yPosi);
                        break;

                }


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //----------------------------------------
        private void UpdateSavePic()
        {
            // The tool-user label is visible only on pages 0, 5, 6 and 7 and on the three named
            // pages, and is hidden on every other page.
            if (EditPage == 0 || EditPage == 5 || EditPage == 6 || EditPage == 7 || EditPage == TMASAMPage
                || EditPage == CMTlTAPage || EditPage == BinTlTAPage)
            {
                ToolUserLabel.Visible = true;
            }
            else
            {
                ToolUserLabel.Visible = false;
            }

            // Pages 1, 2 and 9 and the assembly length page compare old and new values according
            // to EditTypeValue. NSavepic is shown when nothing differs and hidden as soon as an
            // edited value differs from the stored one.
            if (EditPage == 2 || EditPage == 1 || EditPage == 9 || EditPage == TlAssLenPage)
            {

                if ((int)EditTypeValue == (int)(TlData.EditType.Length))
                {
                    // While the wear-offset panel is open, the typed wear value is compared
                    // instead of the main length value.
                    if (WearOSInputPanel.Visible)
                    {
                        try
                        {

                            // When this check on the raw text returns true, the method leaves
                            // NSavepic exactly as it was, so a partial entry does not toggle it.
                            if (myFunctionModel.ChkDotMinusPlusTextBoxEx(wearOSBoxEx.Text))
                            {
                                return;

                            }
                            // Example: with a stored WearOSLen of 0.05, a typed "0.05" keeps
                            // NSavepic visible and a typed "0.06" hides it.
                            decimal len = myConvertor.ToDecimal(wearOSBoxEx.Text);
                            if (len != tool.WearOSLen)
                            {
                                NSavepic.Visible = false;
                            }
                            else
                            {
                                NSavepic.Visible = true;
                            }

                        }
                        catch (Exception ex)
                        {
                            MsgLab.Text = ex.Message;

                        }
                    }
                    else
                    {

                        // With the wear panel closed, the comparison uses the length fields that
                        // the edit boxes keep up to date.
                        if (OldLength != NewLength)
                        {
                            NSavepic.Visible = false;

                        }
                        else
                        {
                            NSavepic.Visible = true;

                        }

                    }



                }
                else if (EditTypeValue == TlData.EditType.Dia)
                {
                    // This branch repeats the length branch for diameter, comparing against
                    // tool.WearOSDia or OldDia.
                    if (WearOSInputPanel.Visible)
                    {
                        try
                        {

                            if (myFunctionModel.ChkDotMinusPlusTextBoxEx(wearOSBoxEx.Text))
                            {
                                return;

                            }
                            decimal dia = myConvertor.ToDecimal(wearOSBoxEx.Text);
                            if (dia != tool.WearOSDia)
                            {
                                NSavepic.Visible = false;
                            }
                            else
                            {
                                NSavepic.Visible = true;
                            }

                        }
                        catch (Exception ex)
                        {
                            MsgLab.Text = ex.Message;

                        }
                    }
                    else
                    {

                        if (OldDia != NewDia)
                        {
                            NSavepic.Visible = false;

                        }
                        else
                        {
                            NSavepic.Visible = true;

                        }

                    }




                }
                else if (EditTypeValue == TlData.EditType.LenDia)
                {



                    // In combined length-and-diameter editing, a change to either value hides
                    // NSavepic. The wear panel is not consulted in this mode.
                    if (OldLength != NewLength
                      || OldDia != NewDia
                   )
                    {
                        NSavepic.Visible = false;

                    }
                    else
                    {
                        NSavepic.Visible = true;

                    }
                }

            }
            else if (EditPage == TlAssDiaPage)
            {
                // The assembly diameter page compares only the wear diameter. With the wear panel
                // closed, NSavepic is always shown on this page.
                if (WearOSInputPanel.Visible)
                {
                    try
                    {

                        if (myFunctionModel.ChkDotMinusPlusTextBoxEx(wearOSBoxEx.Text))
                        {
                            return;

                        }
                        decimal dia = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        if (dia != tool.WearOSDia)
                        {
                            NSavepic.Visible = false;
                        }
                        else
                        {
                            NSavepic.Visible = true;
                        }

                    }
                    catch (Exception ex)
                    {
                        MsgLab.Text = ex.Message;

                    }
                }
                else
                {


                    NSavepic.Visible = true;

                }



            }
            else
            {

                // On every other page, NSavepic stays hidden.
                NSavepic.Visible = false;

            }

        }
        //------------------------------------
        private void GotoMinLenPage()
        {
            // Length is checked before diameter, so a tool with neither value set only reports the
            // missing length.
            if (tool.Length <= 0)
            {
                MsgLab.Text = "Input tool length first!";
                return;
            }
            else if (tool.Dia <= 0)
            {
                MsgLab.Text = "Input tool diameter first!";
                return;
            }
            // The minimum-length page opens only from the main page, page 5 and the two assembly
            // pages. On any other page this method does nothing after the checks above.
            if (EditPage == 0 || EditPage == CMTlTAPage
                || EditPage == BinTlTAPage || EditPage == 5)
            {
                if (!profileOn)
                {
                    MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                    return;
                }


                // The presetter port is closed before the modal dialog opens, so no measurement
                // can arrive while the dialog owns the tool.
                myFunctionModel.CloseSerialport(serialPort1);

                MinLenFrm frm1 = new MinLenFrm(tool);
                ShowDialogForm(frm1);
                // When the dialog ends with Exit set, the form values are not refreshed and the
                // port stays closed. Otherwise the port is reopened only if the presetter is
                // switched on.
                if (!Exit)
                {
                    UpdateFormValue();
                    SetMinWkLenLabVal();
                    ShowProfSticker();
                    if (TWformObject.Instance.presetter.SetOn)
                    {
                        myFunctionModel.OpenSerialPort(serialPort1);
                    }
                }


            }
        }
        //---------------------------------------
        private void TlTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;


                // In the advanced version, a click on the main and assembly pages always goes to
                // the geometry page, and the diameter chart below is never reached from those
                // pages.
                if(myStaticVar.AdvancedVer)
                {
                    if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 5)
                    {
                        GotoMinLenPage();
                        return;
                    }

                }

                // The diameter chart is offered only on page 2 and only when the unit type is
                // "inch".
                if (EditPage == 2)
                {
                    if (myStaticVar.UnitType != "inch")
                    {
                        MsgLab.Text = "Chart is only for Imperial!";
                        return;
                    }
                    toolTip1.SetToolTip(ToolTypePic, "");
                    TlSizeFrm tSizeFrm = new TlSizeFrm(TlName.Text, TlNum.ToString(), ToolTypePic.BackgroundImage);
                    tSizeFrm.ShowDialog(this);
                    // A returned diameter of 0 means no size was picked, so the current new
                    // diameter is left unchanged.
                    decimal Dia = tSizeFrm.Dia;
                    if (Dia != 0)
                    {
                        NewDia = Dia;
                        myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);
                        UpdateSavePic();
                        // After a chart pick, the diameter box becomes the active edit box and the
                        // caret is moved to its end, so the user can keep editing the chosen
                        // value.
                        SetEditTxtBoxFn(NewValueDia);
                        myFunctionModel.SetCursorToEnd(myTxtBox);
                    }

                    // The chart form is disposed by hand because it was shown with ShowDialog,
                    // which does not dispose it when it closes.
                    tSizeFrm.Dispose();

                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------------------------
        private void ParseData()
        {
            // Turns the buffered presetter text into length and diameter values and writes them
            // into the edit boxes that match the current edit type. This runs on the UI thread
            // through RunOnUI from the DataReceived handler.
            PresetterHandler preHdl = new PresetterHandler();

            // Without a length/diameter format set up, the buffer is left untouched and only the
            // setup hint is shown.
            if (!preHdl.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first from the \"Settings\" module!";
                return;
            }
            if (SerialportData == string.Empty)
            {
                return;
            }

            // ParseLenDiaData writes its results into LenFrmPres and DiaFrmPres through ref.
            preHdl.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
            // The buffer is cleared right after parsing, so the next burst from the presetter
            // starts empty instead of being appended to old data.
            SerialportData = "";
            // Only the boxes that belong to the current edit type are filled. For example, in Dia
            // mode a length that was also received is parsed but not shown. For an EditTypeValue
            // not listed here, no box changes but the success message is still shown.
            switch (EditTypeValue)
            {

                case TlData.EditType.Dia:
                    myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
                    UpdateSavePic();
                    break;
                case TlData.EditType.Length:
                    myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
                    UpdateSavePic();
                    break;
                case TlData.EditType.LenDia:
                    myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
                    myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
                    UpdateSavePic();
                    break;


            }
            MsgLab.Text = "Received data from presetter!";



        }


        //-----------------------------------
        private void ReadData()
        {
            try
            {


                // Appends one line at a time to SerialportData for as long as lines keep coming.
                // The loop ends only when ReadLine throws. The empty catch swallows that
                // exception, so the lines already read stay in the buffer for ParseData.
                while (true)
                {

                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    SerialportData = SerialportData + serialPort1.ReadLine();

                }
            }
            catch
            {

            }
        }
        //---------------------------
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // Incoming presetter data is dropped while the wear-offset panel is open, so a
                // measurement cannot overwrite a wear value being typed.
                // Visible is only read here (no Invoke, which could deadlock with the port's Close).
                if (WearOSInputPanel.Visible)
                {
                    // SerialPort raises DataReceived on a worker thread, so every UI update in
                    // this handler goes through RunOnUI.
                    RunOnUI(() => MsgLab.Text = "It's blocked to receive data from presetter when editting wear offset value!");
                    return;

                }
                // The handler thread is switched to en-US so that numbers use a dot as the decimal
                // separator while presetter data is handled.
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                // The flag is cleared before the port is read.
                ReadFrmSrchTl = false;
                myFunctionModel.TraceLineMsg("Receiving data...");
                // The reader thread gets its own en-US culture as well, because a new thread does
                // not take the culture set on the handler thread above.
                Thread tidRead = new Thread(new ThreadStart(ReadData));
                tidRead.CurrentCulture = new CultureInfo("en-US", false);
                tidRead.CurrentUICulture = new CultureInfo("en-US", false);
                tidRead.Start();
                // Join blocks this handler until ReadData returns, so ParseData only ever sees a
                // complete buffer.
                tidRead.Join();
                myFunctionModel.TraceLineMsg("Parsing data...");
                RunOnUI(ParseData);
            }
            catch (Exception ex)
            {
                RunOnUI(() => MsgLab.Text = ex.Message);
            }
        }

        //---------------------------------------------------
        private void TlLogopicbox_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                toolTip1.SetToolTip(TlLogopicbox, "");
                // For bin or CM tool assemblies, the logo toggles the assembly banner panel
                // instead of the normal banner. Opening either banner hides the OK banner and the
                // consumable panel, so only one panel shows at a time.
                if (IsBinAssmb || IsCMTlAssmb )
                {
                    if (TlAsmblyBannerPanel.Visible)
                    {
                        TlAsmblyBannerPanel.Visible = false;
                    }
                    else
                    {
                        TlAsmblyBannerPanel.Visible = true;
                        AdvanOkBanner.Visible = false;
                        ConsumBannerPanel.Visible = false;
                    }
                    return;
                }
                if (BannerPic.Visible)
                {
                    SetBannerVisible(false);

                }
                else
                {
                    SetBannerVisible(true);
                    AdvanOkBanner.Visible = false;
                    ConsumBannerPanel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        //------------------------------------
        private void GetBannerImg()
        {
            string imgName;
            // TlHdAsmby picks the banner table. A value of 3 reads BinTlBanner and 2 reads
            // CMTlBanner, both keyed by the assigned assembly ID. Any other value reads
            // CompBanner, keyed by the tool's own ID.
            if (tool.TlHdAsmby == 3)
            {
                imgName = myConvertor.ToString( (CaldeVo.Common.SQLFunctions.SelectOneField(
                       CaldeVo.Common.SQLFunctions.CmdSelect("BinTlBanner", "Banner", "ToolID", tool.AsgndTlID),
                       myStaticVar.ConnStrTWMDB)));
            }
            else if (tool.TlHdAsmby == 2)
            {
                imgName = myConvertor.ToString((CaldeVo.Common.SQLFunctions.SelectOneField(
                       CaldeVo.Common.SQLFunctions.CmdSelect("CMTlBanner", "Banner", "ToolID", tool.AsgndTlID),
                       myStaticVar.ConnStrTWMDB)));
            }
            else
            {
                imgName = myConvertor.ToString((CaldeVo.Common.SQLFunctions.SelectOneField(
               CaldeVo.Common.SQLFunctions.CmdSelect("CompBanner", "Banner", "ToolID", tool.ToolID),
               myStaticVar.ConnStrTWMDB)));

            }

            // An empty image name falls back to the built-in default banner image.
            if (imgName == string.Empty)
            {
                BannerPic.BackgroundImage = imgDSTBN;
                return;
            }
            // The stored name is a file name relative to a fixed local folder, and the image is
            // loaded from there.
            BannerPic.BackgroundImage = myGetImage.GetImage(@"C:\MITARIX\Service Pack\" + imgName);

        }

        //------------------------------
        private void GetEmax()
        {
            // The maximum working length is computed from the current tool and written into
            // EmaxWkLenLabel.
            EmaxHandler emaxHdl = new EmaxHandler(tool);

            myFunctionModel.SetDecimalFormat(EmaxWkLenLabel, emaxHdl.GetEmax());


        }


        private void Material_Click(object sender, EventArgs e)
        {
            try
            {
                // Material can be chosen only on the main page, pages 5 and 6, and the two
                // assembly pages. Clicks on any other page are ignored.
                if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                {
                    Material.Focus();
                    toolTip1.SetToolTip(Material, "");
                    // The offsets place the selection dialog at a fixed spot relative to this
                    // form's screen position.
                    MtrlSelFrm mtrlSelFrm = new MtrlSelFrm(this.Location.X + 105, this.Location.Y + 456);
                    mtrlSelFrm.ShowDialog(this);

                    // The dialog is disposed by hand because it was shown with ShowDialog. The
                    // refresh calls below run whether or not a material was chosen.
                    mtrlSelFrm.Dispose();

                    // After a material is chosen, feed, speed and the working length are
                    // recomputed and the zenvato stickers are shown again.
                    RefreshFdSpdEmaxVal();
                    ShowSmtOkStk();
                    ShowSmtTlNotOkDetailMsg();

                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------------------
        private void NewValueDia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When this check returns true, the text is not converted, so NewDia keeps its
                // last value.
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                // Text that fails the comma check for a decimal also leaves NewDia unchanged.
                if (!myFunctionModel.ChkCommaInputForDecimal(NewValueDia))
                {
                    return;
                }

                // NewDia always follows the box text, and UpdateSavePic then compares it with
                // OldDia.
                NewDia = myConvertor.ToDecimal(NewValueDia.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-------------------------------
        private void NewValueDia_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                // Makes the diameter box the active edit target, then clears a zero so typing
                // starts from an empty box.
                SetEditTxtBoxFn(NewValueDia);
                myFunctionModel.ZeroToEmpty(myTxtBox);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-------------------------
        private void Material_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The material tooltip appears only on the same pages where Material_Click opens
                // the selector.
                if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, Material, "Click here to select material");

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //----------------------------
        private void TlTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Blocked tools get neither a hand cursor nor a tooltip on the type picture.
                if (tool != null)
                {
                    if (!myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {

                        // The hints match TlTypePic_Click: geometry in the advanced version on the
                        // main, page 5, page 6 and assembly pages, and otherwise the diameter
                        // chart on page 2 in inches only.
                        if (myStaticVar.AdvancedVer)
                        {
                            if (EditPage == 0 || EditPage == CMTlTAPage
                    || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                            {
                                myFunctionModel.SetHandCursor(this);
                                myFunctionModel.ShowToolTipMsg(toolTip1, ToolTypePic, "Click here for tool geometry");
                                return;
                            }
                        }
                        // On page 2 with metric units, the cursor and tooltip are left as they
                        // were.
                        if (EditPage == 2)
                        {
                            if (myStaticVar.UnitType == "inch")
                            {
                                myFunctionModel.SetHandCursor(this);
                                myFunctionModel.ShowToolTipMsg(toolTip1, ToolTypePic, "Click here to select tool diameter from chart");
                            }
                        }
                        else
                        {
                            myFunctionModel.SetArrowCursor(this);
                            toolTip1.SetToolTip(ToolTypePic, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------------
        private void Donepic_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to the caller; CallClassType selects where to go.
                ReturnFn(CallClassType);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-----------------------------------
        private void TlDia_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, TlDiaBttn, "Click here to edit tool diameter");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------
        private void TlLength_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, TlLenBttn, "Click here to edit tool length");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------------
        private void HdNameLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The tooltip repeats the label's own text, so a long holder name can be read in
                // full.
                myFunctionModel.ShowToolTipMsg(toolTip1, HdNameLab, HdNameLab.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------------------
        private void TlLogopicbox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TlLogopicbox, "Click here to see more details on tools");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //-----------------------------------
        private string GetMstHdID(int MstHdTn)
        {



            // Looks up the holder ID of the master holder with the given tool number for the
            // chosen machine tool type. The number is an int and is written as a quoted string
            // literal.
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();
            strBld.Append(@"SELECT [TlHdID] FROM [dbo].[");
            strBld.Append("TlHolder");
            strBld.Append("] WHERE [TlNum] = '");
            strBld.Append(MstHdTn);
            strBld.Append("' AND [MachTlType] = '");
            // Single quotes are doubled so that the machine type fits inside the quoted SQL
            // literal.
            strBld.Append(EscapeSql(myStaticVar.MachTlTypeChosen));
            strBld.Append("'");


            string MstdHdID = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));

            return (MstdHdID);

        }
        //--------------------------------
        private static string EscapeSql(string value)
        {
            // A null input returns null, and any other value gets each ' replaced by ''. For
            // example, O'Neil becomes O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }
        //--------------------------------
        private void LockTlHdBttn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a bin or CM tool assembly may be locked. In every other case the handler
                // stops here with a hint.
                if (IsBinAssmb || IsCMTlAssmb)
                {

                }
                else
                {
                    MsgLab.Text = "Please select a tool holder first!";
                    return;

                }
                // The button state is flipped first and the database is changed after it. The lock
                // row pairs the assembly ID with a master holder ID.
                if (LockTlHdBttn.On)
                {
                    LockTlHdBttn.On = false;

                    // A Master tool uses its own ToolID. A Slave looks up its master's holder ID
                    // from MasterTn. Any other alias only flips the button and writes nothing.
                    if (tool.Alias == "Master")
                    {
                        UnLockHolder(tool.AsgndTlID, tool.ToolID);
                    }
                    else if (tool.Alias == "Slave")
                    {
                        UnLockHolder(tool.AsgndTlID, GetMstHdID(tool.MasterTn));
                    }
                }
                else
                {
                    LockTlHdBttn.On = true;

                    if (tool.Alias == "Master")
                    {
                        LockHolder(tool.AsgndTlID, tool.ToolID);
                    }
                    else if (tool.Alias == "Slave")
                    {
                        LockHolder(tool.AsgndTlID, GetMstHdID(tool.MasterTn));
                    }

                }
            }
            catch (Exception ex)
            {

                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------
        private void LockHolder(string CMTlID, string MstHdID)
        {
            // Locking inserts one CMTlLockHd row holding the assembly ID and the master holder ID.
            CaldeVo.Common.SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "CMTlLockHd", "CMTlID", "ToolID", CMTlID, MstHdID);
        }
        //-------------------------------
        private void UnLockHolder(string CMTlID, string MstHdID)
        {
            // Unlocking deletes the row that matches both IDs, with quotes escaped in both values.
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();
            strBld.Append(@"DELETE FROM [dbo].[");
            strBld.Append("CMTlLockHd");
            strBld.Append("] WHERE [CMTlID] = '");
            strBld.Append(EscapeSql(CMTlID));
            strBld.Append("' AND [ToolID] ='");
            strBld.Append(EscapeSql(MstHdID));
            strBld.Append("'");

            CaldeVo.Common.SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
        }
        //--------------------------------------
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // A holder cannot be picked while the tool is part of an assembly.
            if (IsBinAssmb || IsCMTlAssmb)
            {
                MsgLab.Text = "Please break the tool assembly first!";
                return;
            }
            // Only column 1 (the image column) selects a holder, and only after the user confirms
            // in the yes/no dialog.
            if (dgv.CurrentCell.ColumnIndex == 1)
            {
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    // Column 2 holds a 1-based position in the shared tool list. For example, a
                    // value of 3 selects tool[2].
                    int indx = myConvertor.ToInt32(dgv[2, dgv.CurrentRow.Index].Value);
                    tool = TWformObject.Instance.tool[indx - 1];
                    ShowHdInfo();
                }
            }
            else
            {
                MsgLab.Text = "Tap the image to \"Select\" a holder!";
            }


        }
        //----------------------------
        private void TlData_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                int xPosi;
                int yPosi;



                // EventArgs carries no coordinates, so the cursor position is taken from
                // GetCursoXY.
                myFunctionModel.GetCursoXY(out xPosi, out yPosi, e, this.MsgLab);
                // The page-to-handler mapping here mirrors TlData_MouseMove and must be changed
                // together with it.
                switch (EditPage)
                {
                    case 1:
                    case 15:
                        TLenDoubleClick(xPosi, yPosi);
                        break;
                    case 2:
                    case 14:

                        TlDiaDoubleClick(xPosi, yPosi);
                        break;
                    case 5:
                        TMsndDoubleClick(xPosi, yPosi);
                        break;
                    case 6:
                        TMDoneDoubleClick(xPosi, yPosi);
                        break;
                    case 7:
                        CrashDoubleClick(xPosi, yPosi);
                        break;

                    case 9:
                        LenDiaDoubleClick(xPosi, yPosi);
                        break;
                    case 11:
                        TMASAMDoubleClick(xPosi, yPosi);
                        break;
                    case 12:
                        TlAsmbyMainDoubleClick(xPosi, yPosi);
                        break;
                    case 13:
                        TlAsmbyMainDoubleClick(xPosi, yPosi);
                        break;
                    default:
                        TMainDoubleClick(xPosi, yPosi);
                        break;


                }


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void minusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a minus sign to the current entry through the shared Input routine, which
                // is how a negative wear offset is typed.
                Input("-");


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-----------------------
        private void WearOSInputPanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xPosi = e.X;
                int yPosi = e.Y;

                // The hand cursor and tooltip appear only inside the save-picture rectangle of the
                // wear panel.
                if (myRectArray[(int)(MyRevTlRectHandler.RectNameIndexE.savepic)].IsInside(xPosi, yPosi))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to save wear offset value");

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-----------------------------
        private void WearOSInputPanel_Click(object sender, EventArgs e)
        {
            try
            {
                int xPosi;
                int yPosi;



                myFunctionModel.GetCursoXY(out xPosi, out yPosi, e, this.MsgLab);



                // A click counts only inside the save-picture rectangle. Clicks elsewhere on the
                // panel do nothing.
                if (myRectArray[(int)(MyRevTlRectHandler.RectNameIndexE.savepic)].IsInside(xPosi, yPosi))
                {
                    // Hiding the panel raises VisibleChanged, which enables both value boxes. The
                    // branches below then disable the box that does not match the edit type. This
                    // works only because they run after the handler.
                    WearOSInputPanel.Visible = false;
                    if ((int)EditTypeValue == (int)(TlData.EditType.Length))
                    {
                        // The box text is set back to the tool's stored wear length or diameter
                        // before the panel's values are shown again.
                        wearOSBoxEx.Text = tool.WearOSLen.ToString();
                        NewValueLen.Enabled = true;
                        NewValueDia.Enabled = false;
                    }
                    else if (EditTypeValue == TlData.EditType.Dia)
                    {
                        wearOSBoxEx.Text = tool.WearOSDia.ToString();
                        NewValueLen.Enabled = false;
                        NewValueDia.Enabled = true;
                    }

                    ShowWOSVal();
                    UpdateSavePic();


                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //---------------------------------------
        private void wearOSBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(wearOSBoxEx);
                // Clears a zero so the wear entry starts empty, then re-evaluates NSavepic with
                // the empty text.
                myFunctionModel.ZeroToEmpty(myTxtBox);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //-----------------------------------
        private void wearOSBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the diameter box, no dot check is done here. Text that passes the comma
                // check re-runs UpdateSavePic, which converts and compares the wear value itself.
                if (!myFunctionModel.ChkCommaInputForDecimal(wearOSBoxEx))
                {
                    return;
                }




                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------------
        private void WearOSInputPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // While the wear panel is open, both new-value boxes are disabled and the
                // old-value panel is hidden, so only the wear value can be edited. The minus panel
                // is shown only during wear entry.
                if (WearOSInputPanel.Visible)
                {
                    NewValueLen.Enabled = false;
                    NewValueDia.Enabled = false;
                    WOLDValPanel.Visible = false;
                    minusPanel.Visible = true;


                }
                else
                {
                    minusPanel.Visible = false;

                    NewValueLen.Enabled = true;
                    NewValueDia.Enabled = true;
                    WOLDValPanel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //---------------------------------
        private void TlData_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The port is closed on exit so no further DataReceived events arrive for this
                // form.
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------
        private void ShowBanner()
        {
            // BannerPic always mirrors ShowBannerF. SetBannerVisible is the one place shown here
            // that changes the flag.
            if (ShowBannerF)
            {
                BannerPic.Visible = true;
            }
            else
            {
                BannerPic.Visible = false;
            }
        }
        //-------------------------------------
        private void SetBannerVisible(bool flag)
        {
            ShowBannerF = flag;
            ShowBanner();
        }
        //--------------------------------
        private void BannerPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the banner itself always hides it.
                SetBannerVisible(false);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }


        private void ToolDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                // Focus is moved to MsgLab whenever the description gets focus, so no caret stays
                // in it. Any error here is ignored.
                MsgLab.Focus();

            }
            catch
            {

            }
        }
        //---------------------------------------
        private void SpeedFeed_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = "";
                // Feed and speed can be edited only on the main page, pages 5 and 6, and the two
                // assembly pages.
                if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                {
                    GotoEditFeedSpeed();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //--------------------------------
        private void HdNameLab_Click(object sender, EventArgs e)
        {
            try
            {
                // With no alias holders, only a message is shown and no dialog opens.
                if (AliasTools.Count <= 0)
                {
                    MsgLab.Text = "No alias holder!";
                    return;
                }
                string msgMst = tool.MasterTn.ToString();
                System.Text.StringBuilder strBld = new System.Text.StringBuilder();
                string NoAlias = "Master holder: " + msgMst + "\nAlias holders: ";
                strBld.Append(NoAlias);
                // Tool numbers of 0 or less are skipped. The comparison with NoAlias decides
                // whether a comma is needed. For example, MasterTn 5 with aliases 0, 7 and 9 gives
                // "Master holder: 5\nAlias holders: 7, 9".
                for (int i = 0; i < AliasTools.Count; i++)
                {
                    int tn = AliasTools[i];
                    if (tn > 0)
                    {
                        if (strBld.ToString() == NoAlias)
                        {
                            strBld.Append(tn.ToString());
                        }
                        else
                        {
                            strBld.Append(", " + tn.ToString());
                        }
                    }
                }

                ErroMessage logoForm = new ErroMessage(strBld.ToString());
                // The form hides while the message dialog is open and shows again after it closes.
                Hide();
                logoForm.ShowDialog(this);
                Show();
                logoForm.Dispose();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }


        }
        //-------------------------------------
        private void ToolDesc_Click(object sender, EventArgs e)
        {
            try
            {
                GotoDescription();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //----------------------------------
        private void ToolDesc_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // On the main page (0), the description and alias labels show a hand cursor, and
                // on any other page an arrow.
                if (EditPage == 0)
                {
                    ToolDisc.Cursor = Cursors.Hand;
                }
                else
                {
                    ToolDisc.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------------
        private void AllAliasTlLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == 0)
                {
                    AllAliasTlLabel.Cursor = Cursors.Hand;
                }
                else
                {
                    AllAliasTlLabel.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //-----------------------------
        private void Speed_MouseEnter(object sender, EventArgs e)
        {

            try
            {
                // This handler is shared by several labels, so the label is taken from sender. The
                // pages that get a hand cursor match those where SpeedFeed_Click opens the editor.
                Label lb = sender as Label;
                if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                {
                    lb.Cursor = Cursors.Hand;
                }
                else
                {
                    lb.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //---------------------------
        private void TlTypePic_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The type picture shows a hand cursor only in the advanced version and only on
                // page 0.
                if (myStaticVar.AdvancedVer)
                {
                    if (EditPage == 0)
                    {
                        ToolTypePic.Cursor = Cursors.Hand;

                    }
                    else
                    {
                        ToolTypePic.Cursor = Cursors.Arrow;
                    }

                }
                else
                {
                    ToolTypePic.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void TlAsmblyBannerPanel_Click(object sender, EventArgs e)
        {
            // Clicking the assembly banner closes it, just as BannerPic_Click closes the normal
            // banner.
            TlAsmblyBannerPanel.Visible = false;
        }
        //-----------------------------
        private void HdImgPicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                AssgnHdImg();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        //----------------------------------
        private void AsmbHdpicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // The holder-profile selector exists only in the advanced version. In other
                // versions the click does nothing.
                if (!myStaticVar.AdvancedVer)
                {
                    return;
                }

                // The selector opens only on the main page, pages 5 and 6, and the assembly pages,
                // and only when the profile switch is on.
                if (EditPage == 0 || EditPage == CMTlTAPage
              || EditPage == BinTlTAPage || EditPage == 6 || EditPage == 5)
                {
                    if (!profileOn)
                    {
                        MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                        return;
                    }
                    // The holder type and taper of the chosen machine tool type are read
                    // separately from MachTaper.
                    string HDType = myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(
                           CaldeVo.Common.SQLFunctions.CmdSelect("MachTaper", "HDType",
                           "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                    string meTaper = myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(
                           CaldeVo.Common.SQLFunctions.CmdSelect("MachTaper", "Taper",
                           "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                    // For the two HSK tapers only a help page is shown, and the selector does not
                    // open.
                    if (meTaper == "HSK100" || meTaper == "HSK63")
                    {
                        myFunctionModel.Help("NextVersion", this);
                        return;
                    }

                    // An empty holder type has to be set up first, but only for tapers 30, 40 and
                    // 50. Any other taper goes straight to the selector even with an empty type.
                    if (HDType == "")
                    {
                        if (meTaper == "30" || meTaper == "40" || meTaper == "50")
                        {
                            if (TWformObject.Instance.user.UserType == "Master")
                            {
                                // A Master user sets the type in place, and it is read back from
                                // the database. If it is still empty, the handler stops.
                                SetMachHDTypeFrm.Show();
                                HDType = myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(
                                   CaldeVo.Common.SQLFunctions.CmdSelect("MachTaper", "HDType",
                                   "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                                if (HDType == "")
                                {
                                    return;
                                }
                            }
                            else if (MessageBox.Show("The machine tool holder type MUST be setup first! Please login as Master, then come back!", "Message", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // Setting Run to the login form and closing this form sends the
                                // user to log in as Master. The handler returns after Close.
                                TWformObject.Run = typeof(LoginFrm).Name;
                                this.Close();
                                return;
                            }
                            else
                            {
                                return;
                            }


                        }

                    }
                    HdProfSelFrm hdProfSelFrm = new HdProfSelFrm(tool);
                    ShowDialogForm(hdProfSelFrm);
                    // The shank and taper values are refreshed only when the selector does not end
                    // with Exit set.
                    if (!Exit)
                    {

                        ShowShankTaperVal();
                    }


                }


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //------------------------------------
        private void SmtSetStkPic_Click(object sender, EventArgs e)
        {

            try
            {
                // The sticker click leads into the zenvato flow, and any error is shown in MsgLab.
                GoZenvaToFn();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

    }
}
