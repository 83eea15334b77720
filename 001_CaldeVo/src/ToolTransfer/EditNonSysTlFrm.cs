/*
 * Edits the length, diameter and type of one non-system tool, either a new tool held in memory or
 * one already in a machine pocket. Values arrive from the on-screen keypad into two text boxes or
 * from a presetter over the serial port. Each change sets NewLength or NewDia, and UpdateSavePic
 * compares them with OldLength and OldDia to hide NSavepic; a hidden NSavepic is what lets a click
 * on the save region save. Form clicks are hit-tested against RectArray regions for save, next,
 * return and tool-type choices. With callType "TTEdtNSTInMach" saves also write the MachineNST
 * table and Next leads to sending or printing; otherwise Next only validates myNst and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OnOffButton;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
  public partial class EditNonSysTlFrm : PadBaseForm
  {
    /// <summary>
    /// Page numbers that choose the background image in SetBkgImage; EditPage always holds one of
    /// them, set together with the matching EditTypeValue.
    /// </summary>
    private const int TLenPage = 1, TDiaPage = 2, LenDiaPage = 3;
    /// <summary>
    /// Current page. ToolLength_Click and ToolDia_Click move from a single-value page to LenDiaPage
    /// when the other value is clicked, and back to a single page otherwise.
    /// </summary>
    private int EditPage;

    /// <summary>
    /// Mirrors EditPage and decides which values UpdateFormValue, ParseData, UpdateSavePic and the
    /// save methods act on.
    /// </summary>
    private enum EditType { Length, Dia, LenDia };
    private EditType EditTypeValue;

    public NonSysTool myNst = new NonSysTool();
    /// <summary>
    /// Old* values are the last saved ones (shown on the buttons) and New* values are what the text
    /// boxes hold; any difference, checked in UpdateSavePic, marks unsaved changes.
    /// </summary>
    private decimal OldLength;
    private decimal OldDia;
    private decimal NewLength;
    private decimal NewDia;
    /// <summary>
    /// Same pairing for the tool type name: SetNonTlName sets newName and a save copies it into
    /// oldName.
    /// </summary>
    private string oldName = "";
    private string newName = "";
    /// <summary>
    /// Filled by reference in ParseLenDiaData from the presetter text.
    /// </summary>
    private decimal LenFrmPres, DiaFrmPres;
    /// <summary>
    /// Lines read by ReadData are appended here; ParseData clears it after a parse.
    /// </summary>
    private string SerialportData = "";
    /// <summary>
    /// One-based machine number, always used as machine[MachNo - 1].
    /// </summary>
    private int MachNo;
    /// <summary>
    /// "TTEdtNSTInMach" selects the pocket-table save path, blocks tool type changes and changes
    /// the Next behaviour; the first constructor keeps "NewNST".
    /// </summary>
    private string callType = "NewNST";
    /// <summary>
    /// Pocket tools of the machine; in-machine saves replace the entry whose Pn matches myNst.Pn.
    /// It is empty unless the four-argument constructor is used, so in-machine saves then find no
    /// entry and write nothing to the database.
    /// </summary>
    private List<NonSysTool> NSTMachTableList=new List<NonSysTool>();
    /// <summary>
    /// Read only in NextFn: 0 sends only tools with a non-zero PnOri, 1 always tries to send.
    /// </summary>
    private int CallID;    
    private Image imgTNONL;
    private Image imgTNOND;
    private Image imgTNONLD;
    private Image imgStpStk;
    private Image imgGoStk;

    /// <summary>
    /// Builds the form for a new tool: myNst is cleared and the Old/New values stay zero, so
    /// UpdateFormValue later leaves both boxes empty.
    /// </summary>
    public EditNonSysTlFrm(int MachNo)
    {
      try
      {
        InitializeComponent();
        EditPage = TLenPage;
        this.MachNo = MachNo;
        // With an empty name and zero sizes, SetGoStkPic shows the stop image until all three are
        // saved.
        EmptyNonSysTl();

        oldName = "";
        newName = "";
        SetNonTlName(myNst.Name, myNst.PicID);
      }
      catch (Exception e)
      {
        // Constructor errors are shown instead of thrown, so the form may still open partly set
        // up.
        MsgLab.Text = e.Message;
      }
    }

    /// <summary>
    /// Edits a given tool; SetFormValues makes Old and New equal, so nothing counts as changed
    /// until the user edits.
    /// </summary>
    public EditNonSysTlFrm(int MachNo, NonSysTool nst, string callType)
    {
      try
      {
        InitializeComponent();

        EditPage = TLenPage;
        this.MachNo = MachNo;
        this.myNst = nst;
        this.callType = callType;

        SetFormValues();
        SetNonTlName(myNst.Name, myNst.PicID);
      }
      catch (Exception e)
      {
        MsgLab.Text = e.Message;
      }
    }

    /// <summary>
    /// Same as the previous constructor, and also keeps the pocket list that the in-machine save
    /// methods search and update.
    /// </summary>
    public EditNonSysTlFrm(int MachNo, NonSysTool nst, List<NonSysTool> NSTMachTableList, string callType)
    {
      try
      {
        InitializeComponent();

        EditPage = TLenPage;
        this.MachNo = MachNo;
        this.myNst = nst;
        this.NSTMachTableList = NSTMachTableList;
        this.callType = callType;

        SetFormValues();
        SetNonTlName(myNst.Name, myNst.PicID);
      }
      catch (Exception e)
      {
        MsgLab.Text = e.Message;
      }
    }

    /// <summary>
    /// Resets every edited field so the new tool starts blank.
    /// </summary>
    private void EmptyNonSysTl()
    {
      myNst.Dia = 0;
      myNst.Len = 0;
      myNst.Name = "";
      myNst.OffsetLocation = 0;
      myNst.PicID = "";
      myNst.Pn = 0;
      myNst.PnOri = 0;
    }

    #region "Tool picture"
    /// <summary>
    /// Applied when the window handle is created; composited painting of the form and its children
    /// limits flicker when the background image is swapped.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams handleparam = base.CreateParams;
        handleparam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
        return handleparam;
      }
    }

    private void ShowTlPic(string PicID)
    {
      // The path is relative to the current working directory, built from the PicID.
      ToolTypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\TlPicUsing\\" + PicID);
    }
    #endregion

    /// <summary>
    /// Chooses the go image only when the saved myNst has a name and both sizes are positive; it
    /// reads saved values, not the boxes. Example: Len 2.5, Dia 0 gives the stop image.
    /// </summary>
    private void SetGoStkPic()
    {
      if ((myNst.Name == "") || (myNst.Dia <= 0) || (myNst.Len <= 0))
      {
        GoStkpic.BackgroundImage = imgStpStk;
      }
      else
      {
        GoStkpic.BackgroundImage = imgGoStk;
      }
    }

    #region "Form functions"


    /// <summary>
    /// All images load in one try block, so a failed load skips the later ones and leaves them
    /// null.
    /// </summary>
    private void GetImages()
    {
      try
      {
        imgTNONL = myGetImage.GetImage(".\\TW-Pictures\\ToolTransfer\\TNONL-C.jpg");
        imgTNOND = myGetImage.GetImage(".\\TW-Pictures\\ToolTransfer\\TNOND-C.jpg");
        imgTNONLD = myGetImage.GetImage(".\\TW-Pictures\\ToolTransfer\\TNONLD-C.jpg");
        imgStpStk = myGetImage.GetImage(".\\TW-Pictures\\Common\\Stp-Stk.jpg");
        imgGoStk = myGetImage.GetImage(".\\TW-Pictures\\Common\\Go-Stk.jpg");
      }
      catch (Exception e)
      {
        MsgLab.Text = e.Message;
      }
    }

    private void SetBkgImage()
    {
      try
      {
        // An EditPage outside the three constants leaves the background unchanged.
        switch (EditPage)
        {
          case TLenPage:
            this.BackgroundImage = imgTNONL;
            break;
          case TDiaPage:
            this.BackgroundImage = imgTNOND;
            break;
          case LenDiaPage:
            this.BackgroundImage = imgTNONLD;
            break;
        }
      }
      catch (Exception e)
      {
        MsgLab.Text = e.Message;
      }
    }

    /// <summary>
    /// Buttons always show the saved Old values; boxes show the New values, with zero shown as an
    /// empty box so typing starts blank.
    /// </summary>
    private void UpdateFormValue()
    {
      myFunctionModel.SetDecimalFormat(TlDiaBttn, OldDia);
      myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);

      switch (EditTypeValue)
      {
        case EditType.Length:
          if (NewLength != 0)
          {
            myFunctionModel.SetDecimalFormat(NewValueLen, NewLength);
          }
          else
          {
            NewValueLen.Text = string.Empty;
          }
          break;
        case EditType.Dia:
          if (NewDia != 0)
          {
            myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);
          }
          else
          {
            NewValueDia.Text = string.Empty;
          }
          break;
        case EditType.LenDia:
          if (NewLength != 0)
          {
            myFunctionModel.SetDecimalFormat(NewValueLen, NewLength);
          }
          else
          {
            NewValueLen.Text = string.Empty;
          }
          if (NewDia != 0)
          {
            myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);
          }
          else
          {
            NewValueDia.Text = string.Empty;
          }
          break;
      }
    }

    /// <summary>
    /// Copies the tool into both Old and New so UpdateSavePic starts with NSavepic visible, meaning
    /// nothing to save.
    /// </summary>
    private void SetFormValues()
    {
      OldLength = myNst.Len;
      OldDia = myNst.Dia;
      NewLength = OldLength;
      NewDia = OldDia;

      oldName = myNst.Name;
      newName = oldName;
    }

    #endregion

    //***** Events handler *****
    #region "Events handler"
    private void EditNonSysTlFrm_Load(object sender, EventArgs e)
    {
      // Load always starts on the length page; SetBkgImage in the finally block runs even when a
      // step fails, so the page image is still set.
      try
      {
        EditTypeValue = EditType.Length;
        NewValueDia.Enabled = false;
        NewValueLen.Enabled = true;

        // Opens the presetter port; serialPort1_DataReceived can be raised from here until
        // FormClosing closes it.
        myFunctionModel.IniPresetterPort(serialPort1, MsgLab);

        GetImages();
        UpdateFormValue();

        // Same assignments as SetEditTxtBoxFn, pointing keypad input at the length box.
        myTxtBox = NewValueLen;
        NewValueLen.Focus();
        editTxtType = EditTextType.TextBox;
        myFunctionModel.SetCursorToEnd(NewValueLen);

        myFunctionModel.GetNSavePic(NSavepic);

        ShowTlPic(myNst.PicID);
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
      finally
      {
        // set figure button
        SetBkgImage();
      }
    }

    /// <summary>
    /// Runs on the serial event thread, so every control update goes through RunOnUI.
    /// </summary>
    private void ParseData()
    {
      PresetterHandler myPresetter = new PresetterHandler();
      // Returns before touching SerialportData, so buffered text is kept and joined with the next
      // reception.
      if (!myPresetter.IsLenDiaFormatSetup())
      {
        RunOnUI(delegate { MsgLab.Text = "Please setup presetter first from the \"Setting\" module!"; });
        return;
      }
      if (SerialportData == string.Empty) return;

      // The buffer is cleared right after parsing so the next reception starts empty.
      myPresetter.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
      SerialportData = "";

      RunOnUI(delegate
      {
      // The presetter value goes into the box of the current mode; if that changes the box text,
      // the TextChanged handlers recompute NewLength or NewDia.
      switch (EditTypeValue)
      {
        case EditType.Dia:
          myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
          UpdateSavePic();
          break;
        case EditType.Length:
          myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
          UpdateSavePic();
          break;
        case EditType.LenDia:
          myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
          myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
          UpdateSavePic();
          break;
      }

      MsgLab.Text = "Received data from presetter!";
      });
    }

    /// <summary>
    /// The loop ends only on an exception: ReadLine throws a TimeoutException after the 500 ms
    /// ReadTimeout when no full line arrives, and the empty catch makes that the normal exit.
    /// ReadLine drops the newline, so lines are joined with no separator.
    /// </summary>
    private void ReadData()
    {
      try
      {
        while (true)
        {
          myFunctionModel.TraceLineMsg("ReadLine()...");
          SerialportData += serialPort1.ReadLine();
        }
      }
      catch { }
    }

    /// <summary>
    /// SerialPort raises this event on a secondary thread; the culture is forced to en-US here so
    /// decimal text parsed on it uses a period.
    /// </summary>
    private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
    {
      try
      {
        // make sure the decimal separate sign is the US format
        if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
        {
          System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
          System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
        }

        myFunctionModel.TraceLineMsg("Receiving data...");
        // The reader thread gets the same culture, which it does not inherit.
        Thread ReadSerialPort = new Thread(ReadData);
        ReadSerialPort.CurrentCulture = new CultureInfo("en-US", false);
        ReadSerialPort.CurrentUICulture = new CultureInfo("en-US", false);
        ReadSerialPort.Start();

        // Blocks this handler until the read loop times out, so ParseData sees all lines received
        // in this burst.
        ReadSerialPort.Join();

        myFunctionModel.TraceLineMsg("Parsing data...");
        this.ParseData();
      }
      catch (Exception err)
      {
        RunOnUI(delegate { MsgLab.Text = err.Message; });
      }
    }

    /// <summary>
    /// NSavepic visible means nothing to save. It is hidden when the name or, for the current mode,
    /// the edited values differ from the saved ones; differences in the other value are ignored.
    /// Example: Length mode, OldLength 1.0000, NewLength 1.25 hides it, so a click on RectArray[0]
    /// saves.
    /// </summary>
    private void UpdateSavePic()
    {
      switch (EditTypeValue)
      {
        case EditType.Length:
          if ((OldLength != NewLength) || (oldName != newName))
          {
            NSavepic.Visible = false;
          }
          else
          {
            NSavepic.Visible = true;
          }
          break;
        case EditType.Dia:
          if ((OldDia != NewDia) || (oldName != newName))
          {
            NSavepic.Visible = false;
          }
          else
          {
            NSavepic.Visible = true;
          }
          break;
        case EditType.LenDia:
          if ((OldLength != NewLength) || (OldDia != NewDia)
            || (oldName != newName))
          {
            NSavepic.Visible = false;
          }
          else
          {
            NSavepic.Visible = true;
          }
          break;
      }

      SetGoStkPic();
    }

    /// <summary>
    /// Only the advanced version enforces the machine's MaxTlLen; an oversize value shows the
    /// warning and returns false with myNst.Len unchanged, which stops every save path that calls
    /// it. Otherwise the box is reformatted and parsed back so the stored value equals the
    /// displayed text, then Old is set equal to New so UpdateSavePic sees no change.
    /// </summary>
    private bool setLen()
    {
      // save tool length
      decimal MaxTlLen = TWformObject.Instance.machine[MachNo - 1].MaxTlLen;
      if (myStaticVar.AdvancedVer && (NewLength > MaxTlLen))
      {
        CaldeVo.JobControl.OversizeTlWarnFrm WarnMsgWindow
         = new CaldeVo.JobControl.OversizeTlWarnFrm("TooLongTl", MaxTlLen, "NST");
        WarnMsgWindow.ShowDialog();
        WarnMsgWindow.Dispose();
        return false;
      }
      myFunctionModel.SetDecimalFormat(NewValueLen, NewLength);
      NewLength = myConvertor.ToDecimal(NewValueLen.Text);
      OldLength = NewLength;
      TlLenBttn.OffText = NewValueLen.Text;
      myNst.Len = NewLength;
      return true;
    }

    /// <summary>
    /// Same commit steps as setLen, with no size limit.
    /// </summary>
    private void setDia()
    {
      // save tool dia
      myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);
      NewDia = myConvertor.ToDecimal(NewValueDia.Text);
      OldDia = NewDia;
      TlDiaBttn.OffText = NewValueDia.Text;
      myNst.Dia = NewDia;
    }

    /// <summary>
    /// The name and PicID are committed before the length check, so a rejected oversize length
    /// still saves the new tool type.
    /// </summary>
    private void SaveNewNSTDataFn()
    {
      newName = ToolName.Text;
      oldName = newName;
      myNst.Name = newName;
      myNst.PicID = setPicByName(newName);

      switch (EditTypeValue)
      {
        case EditType.Length:
          if (!setLen()) return;
          break;
        case EditType.Dia:
          setDia();
          break;
        case EditType.LenDia:
          if (!setLen()) return;
          setDia();
          break;
      }
    }


    /// <summary>
    /// Builds a one-column UPDATE for the pocket row. Column names come from callers ("NSTLen" or
    /// "NSTDia") and are placed inside brackets as given. Example: Len 2.5000 in pocket 3 gives SET
    /// [NSTLen] ='2.5000' WHERE [CNCID]= '…' AND [PocketNum]='3', since a decimal keeps its scale.
    /// </summary>
    private string UpdateMPktNSTCmd(int MachNo, int myPocketNo, string var, decimal value)
    {
      // A null CNCID becomes an empty string so Replace cannot throw.
      string cncId = TWformObject.Instance.machine[MachNo - 1].CNCID ?? "";
      StringBuilder builder = new StringBuilder();
      builder.Append("UPDATE [dbo].[");
      builder.Append("MachineNST");
      builder.Append("] SET [");
      builder.Append(var);
      builder.Append("] ='");
      // The value is formatted with the invariant culture, so the quoted literal always uses a
      // period as the decimal separator.
      builder.Append(value.ToString(CultureInfo.InvariantCulture));
      builder.Append("' WHERE [CNCID]= '");
      // Single quotes in the id are doubled to stay inside the quoted SQL literal.
      builder.Append(cncId.Replace("'", "''"));
      builder.Append("' AND [PocketNum]='");
      builder.Append(myPocketNo);
      builder.Append("'");
      return builder.ToString();
    }

    /// <summary>
    /// Two-column form of UpdateMPktNSTCmd, with the same formatting and quoting rules.
    /// </summary>
    private string UpdateNSTLenDiaCmd(int MachNo, int myPocketNo,
     string var1, decimal value1, string var2, decimal value2)
    {
      string cncId = TWformObject.Instance.machine[MachNo - 1].CNCID ?? "";
      StringBuilder builder = new StringBuilder();
      builder.Append("UPDATE [dbo].[");
      builder.Append("MachineNST");
      builder.Append("] SET [");
      builder.Append(var1);
      builder.Append("] ='");
      builder.Append(value1.ToString(CultureInfo.InvariantCulture));
      builder.Append("', [");
      builder.Append(var2);
      builder.Append("] = '");
      builder.Append(value2.ToString(CultureInfo.InvariantCulture));
      builder.Append("' WHERE [CNCID]= '");
      builder.Append(cncId.Replace("'", "''"));
      builder.Append("' AND [PocketNum]='");
      builder.Append(myPocketNo);
      builder.Append("'");
      return builder.ToString();
    }

    /// <summary>
    /// Also calls setDia when NewDia is not zero, so a length-only save in the machine also
    /// overwrites myNst.Dia from a filled diameter box.
    /// </summary>
    private void SaveLenNSTinMach()
    {
      // save tool length
      if (!setLen()) return;

      // save tool dia
      if (NewDia != 0) setDia();

      // Only the first entry with the same pocket number is handled; it is moved to the end of the
      // list as myNst, then break stops the search. With no match, myNst is already changed but
      // nothing is written.
      for (int i = 0; i < NSTMachTableList.Count; i++)
      {
        if (NSTMachTableList[i].Pn == myNst.Pn)
        {
          NSTMachTableList.RemoveAt(i);
          NSTMachTableList.Add(myNst);

          string UpdateCMD = UpdateMPktNSTCmd(MachNo, myNst.Pn, "NSTLen", myNst.Len);
          // When the UPDATE does not report 1, an insert of id, pocket and length is tried; either
          // success shows the saved text in the box.
          if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateCMD) == 1)
          {
            NewValueLen.Text = TlLenBttn.OffText;
          }
          else if (SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "MachineNST",
                    "CNCID", "PocketNum", "NSTLen", TWformObject.Instance.machine[MachNo - 1].CNCID,
                    myNst.Pn.ToString(), myNst.Len.ToString(CultureInfo.InvariantCulture)) == 1)
          {
            NewValueLen.Text = TlLenBttn.OffText;
          }
          else
          {
            MsgLab.Text = "Failed to save data!";
          }
          break;
        }
      }
    }

    private void SaveDiaNSTinMach()
    {
      // save tool dia
      setDia();

      // Same search, replace and update-then-insert sequence as SaveLenNSTinMach, for the diameter
      // column.
      for (int i = 0; i < NSTMachTableList.Count; i++)
      {
        if (NSTMachTableList[i].Pn == myNst.Pn)
        {
          NSTMachTableList.RemoveAt(i);
          NSTMachTableList.Add(myNst);

          string UpdateCMD = UpdateMPktNSTCmd(MachNo, myNst.Pn, "NSTDia", myNst.Dia);

          if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateCMD) == 1)
          {
            NewValueDia.Text = TlDiaBttn.OffText;
          }
          else if (SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "MachineNST",
                    "CNCID", "PocketNum", "NSTDia", TWformObject.Instance.machine[MachNo - 1].CNCID,
                    myNst.Pn.ToString(), myNst.Dia.ToString(CultureInfo.InvariantCulture)) == 1)
          {
            NewValueDia.Text = TlDiaBttn.OffText;
          }
          else
          {
            MsgLab.Text = "Failed to save data!";
          }

          break;
        }
      }
    }

    private void SaveLenDiaNSTinMach()
    {
      // save tool length
      if (!setLen()) return;

      // save tool dia
      setDia();

      // Writes both columns in one UPDATE; unlike the single-column saves no insert is tried, so
      // any result other than 1 shows the failure message.
      for (int i = 0; i < NSTMachTableList.Count; i++)
      {
        if (NSTMachTableList[i].Pn == myNst.Pn)
        {
          NSTMachTableList.RemoveAt(i);
          NSTMachTableList.Add(myNst);

          string UpdateCMD = UpdateNSTLenDiaCmd(MachNo, myNst.Pn, "NSTLen", myNst.Len, "NSTDia", myNst.Dia);

          if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateCMD) == 1)
          {
            NewValueDia.Text = TlDiaBttn.OffText;
            NewValueLen.Text = TlLenBttn.OffText;
          }
          else
          {
            MsgLab.Text = "Failed to save data!";
          }
          break;
        }
      }

    }

    /// <summary>
    /// Routes an in-machine save to the method for the current edit mode.
    /// </summary>
    private void SaveTapPicTlDataFn()
    {
      switch (EditTypeValue)
      {
        case EditType.Length:
          SaveLenNSTinMach();
          break;
        case EditType.Dia:
          SaveDiaNSTinMach();
          break;
        case EditType.LenDia:
          SaveLenDiaNSTinMach();
          break;
      }
    }

    /// <summary>
    /// Copies the saved tool into a Tool record for the send or print step. UseStatus joins machine
    /// and offset location, e.g. MachNo 2 and OffsetLocation 5 give "M2T5"; Description carries the
    /// pocket number as text.
    /// </summary>
    private void GoSend007PageFn()
    {
      Tool myTlP = new Tool();
      myTlP.TlName = myNst.Name;
      myTlP.Length = myNst.Len;
      myTlP.Dia = myNst.Dia;
      myTlP.UseStatus = "M" + MachNo + "T" + myNst.OffsetLocation;
      myTlP.Description = myNst.Pn.ToString();

      Gen007ForSend myGen007 = new Gen007ForSend(MachNo, myTlP, 30000, MsgLab);
      myGen007.Gen007FileText();
      if (myStaticVar.AdvancedVer)
      {
        // The send form reads its input from these static fields, so they must be set before
        // TT007Frm is created.
        CaldeVo.Common.Send007Frm.CallClassType = this.GetType().Name;
        CaldeVo.Common.Send007Frm.F007Content = myGen007.F007Content;
        CaldeVo.Common.Send007Frm.F007LenDROffset = myGen007.F007LenDROffset;

        CaldeVo.Common.Send007Frm.InstlRmvTlInfo = myGen007.TlTransInfoFn();

        TT007Frm Form007 = new TT007Frm(MachNo);
        // This form is hidden while the send dialog is modal; it closes after a finished send and
        // reappears otherwise.
        this.Hide();
        Form007.ShowDialog(this);
        if (Form007.SendFinish == true)
        {
          Form007.Dispose();
          Close();
          return;
        }
        else
        {
          Form007.Dispose();
          Show();

        }
      }
      else
      {
        // Without the advanced version, the transfer info is saved and a print form opens instead;
        // this form closes only if that form reports a finished save.
        myFunctionModel.SaveInsRemTlInfo(MachNo, myGen007.TlTransInfoFn());

        string fileName = myFunctionModel.PrintSetupFileName(MachNo);
        string sampleFileName = "C:\\SAM\\Files\\" + fileName;

        CaldeVo.Common.PrintFrm PrintFileFrm
         = new CaldeVo.Common.PrintFrm(sampleFileName);
        PrintFileFrm.ShowDialog(this);
        if (PrintFileFrm.SaveFinishF == true)
        {
          this.Close();
        }
      }
    }

    /// <summary>
    /// Three paths: in-machine with CallID 0 sends only when PnOri is non-zero and otherwise
    /// closes; in-machine with CallID 1 always tries to send; other calls check the saved myNst for
    /// length, diameter and name, in that order, and report the first one missing.
    /// </summary>
    private void NextFn()
    {
      if (callType == "TTEdtNSTInMach" && CallID == 0)
      {
        Boolean bReturnAddNST = false;
        if (myNst.PnOri!=0)
        {
          // With OffsetInMachine set, sending is refused with a message and the form stays open.
          if (TWformObject.Instance.machine[MachNo - 1].OffsetInMachine)
          {
            MsgLab.Text
              = "Offset uploading disabled - Measuring probe is installed and activated.";
            return;
          }

          GoSend007PageFn();
          bReturnAddNST = true;
        }

        // Closes only when nothing was sent, because GoSend007PageFn already closes or re-shows
        // this form itself.
        if (!bReturnAddNST)  this.Close();
        
      }
      else if (callType == "TTEdtNSTInMach" && CallID == 1)
      {
        if (TWformObject.Instance.machine[MachNo - 1].OffsetInMachine)
        {
          MsgLab.Text
            = "Offset uploading disabled - Measuring probe is installed and activated.";
          return;
        }

        GoSend007PageFn();
      }
      else
      {
        // check tool length
        if (myNst.Len <= 0)
        {
          MsgLab.Text = "Please input and save tool length first!";
          return;
        }
        // check tool diameter
        if (myNst.Dia <= 0)
        {
          MsgLab.Text = "Please input and save tool diameter first!";
          return;
        }
        // check tool name
        if (myNst.Name == "")
        {
          MsgLab.Text = "Please select tool type first!";
          return;
        }

        Close();
      }
    }

    #region "Key board events"
    /// <summary>
    /// Keypad key 13 types a decimal point into the current text box.
    /// </summary>
    protected override void No13BttnFn()
    {
      Input(".");
    }
    #endregion

    #region "Mouse events handler"
    protected override void No13MouseMove()
    {
      myFunctionModel.SetHandCursor(this);
    }

    /// <summary>
    /// Changes only newName and the display; myNst.Name changes on save, and the oldName/newName
    /// difference is what UpdateSavePic detects.
    /// </summary>
    private void SetNonTlName(string name, string picID)
    {
      newName = name;
      ToolName.Text = name;
      ShowTlPic(picID);
    }

    /// <summary>
    /// Maps a type name to the picture used for the same name in the click handler; these pairs
    /// must stay in step. An unknown name gives an empty id.
    /// </summary>
    private string setPicByName(string name)
    {
      switch (name)
      {
        case "Other":
          return "NST.jpg";
        case "Drill":
          return "Dr_4.jpg";
        case "Engraver":
          return "ENG_1.jpg";
        case "End Mill Finishing":
          return "Mef_1.jpg";
        case "Tap":
          return "Tht_3.jpg";
        case "Step Drill":
          return "Ds_3.jpg";
        case "Reamer":
          return "Rm_1.jpg";
        case "Face Mill":
          return "Mf_3.jpg";
        case "Thread Mill":
          return "Thm_1.jpg";
        default:
          return "";
      }
    }

    /// <summary>
    /// Hit-tests the click against RectArray: 0 saves, 2 is Next, 3 is Return, and 4 to 7 and 12 to
    /// 16 pick a tool type; any other point goes to the keypad through PadBaseClick.
    /// </summary>
    private void EditNonSysTlFrm_Click(object sender, EventArgs e)
    {
      try
      {
        int xX, yY;
        myFunctionModel.GetCursoXY(out xX, out yY, e, MsgLab);

        if (RectArray[0].IsInside(xX, yY))
        {
          // Saves only when NSavepic is hidden, i.e. when UpdateSavePic found a change.
          if (!NSavepic.Visible)
          {
            if (callType == "TTEdtNSTInMach")
            {
              SaveTapPicTlDataFn();
            }
            else
            {
              SaveNewNSTDataFn();
            }
          }
        }
        else if (RectArray[2].IsInside(xX, yY))
        {
          NextFn();
        }
        else if (RectArray[3].IsInside(xX, yY))
        {
          ReturnFn();
        }
        else if (RectArray[4].IsInside(xX, yY))
        {
          // Clicking the type already shown does nothing. For a tool in a machine pocket a type
          // change is refused, and the early return also skips UpdateSavePic.
          if (ToolName.Text != "Drill")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Drill", "Dr_4.jpg");
          }
        }
        else if (RectArray[5].IsInside(xX, yY))
        {
          if (ToolName.Text != "Engraver")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Engraver", "ENG_1.jpg");
          }
        }
        else if (RectArray[6].IsInside(xX, yY))
        {
          if (ToolName.Text != "End Mill Finishing")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("End Mill Finishing", "Mef_1.jpg");
          }
        }
        else if (RectArray[7].IsInside(xX, yY))
        {
          if (ToolName.Text != "Tap")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Tap", "Tht_3.jpg");
          }
        }
        else if (RectArray[12].IsInside(xX, yY))
        {
          if (ToolName.Text != "Step Drill")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Step Drill", "Ds_3.jpg");
          }
        }
        else if (RectArray[13].IsInside(xX, yY))
        {
          if (ToolName.Text != "Reamer")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Reamer", "Rm_1.jpg");
          }
        }
        else if (RectArray[14].IsInside(xX, yY))
        {
          if (ToolName.Text != "Face Mill")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Face Mill", "Mf_3.jpg");
          }
        }
        else if (RectArray[15].IsInside(xX, yY))
        {
          if (ToolName.Text != "Thread Mill")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Thread Mill", "Thm_1.jpg");
          }
        }
        else if (RectArray[16].IsInside(xX, yY))
        {
          if (ToolName.Text != "Other")
          {
            if (callType == "TTEdtNSTInMach")
            {
              WarnMsg();
              return;
            }
            SetNonTlName("Other", "NST.jpg");
          }
        }
        else PadBaseClick(xX, yY);
        // Runs after every handled click except refused type changes, so the save and go images
        // follow the new state.
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }

    }

    private void WarnMsg()
    {
      MsgLab.Text = "Not allowed to change tool type when the tool is in machine pocket!";
    }

    /// <summary>
    /// From the diameter page this adds length (LenDiaPage); from the length or combined page it
    /// returns to length only and clears the diameter box. The box is then reloaded from the
    /// button's saved text, discarding unsaved typing, and a zero value shows as empty.
    /// </summary>
    private void ToolLength_Click(object sender, EventArgs e)
    {
      try
      {
        CleanUpMsg();
        if (EditPage == TDiaPage)
        {
          EditPage = LenDiaPage;
          EditTypeValue = EditType.LenDia;
          NewValueDia.Enabled = true;
          NewValueLen.Enabled = true;
        }
        else
        {
          EditPage = TLenPage;
          EditTypeValue = EditType.Length;
          NewValueDia.Text = string.Empty;
          NewValueDia.Enabled = false;
          NewValueLen.Enabled = true;
        }
        NewValueLen.Text = TlLenBttn.OffText;
        NewLength = myConvertor.ToDecimal(TlLenBttn.OffText);
        if (NewLength == 0)
        {
          NewValueLen.Text = string.Empty;
        }

        SetEditTxtBoxFn(NewValueLen);
        myFunctionModel.SetCursorToEnd(NewValueLen);
        SetBkgImage();
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }

    }

    /// <summary>
    /// Mirror of ToolLength_Click for diameter: from the length page it opens the combined page,
    /// otherwise it switches to diameter only and clears the length box.
    /// </summary>
    private void ToolDia_Click(object sender, EventArgs e)
    {
      try
      {
        CleanUpMsg();
        if (EditPage == TLenPage)
        {
          EditPage = LenDiaPage;
          EditTypeValue = EditType.LenDia;
          NewValueDia.Enabled = true;
          NewValueLen.Enabled = true;
        }
        else
        {
          EditPage = TDiaPage;
          EditTypeValue = EditType.Dia;
          NewValueLen.Text = string.Empty;
          NewValueDia.Enabled = true;
          NewValueLen.Enabled = false;
        }
        NewValueDia.Text = TlDiaBttn.OffText;
        NewDia = myConvertor.ToDecimal(TlDiaBttn.OffText);
        if (NewDia == 0)
        {
          NewValueDia.Text = string.Empty;
        }

        SetEditTxtBoxFn(NewValueDia);
        myFunctionModel.SetCursorToEnd(NewValueDia);
        SetBkgImage();
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void NewValueLen_Click(object sender, EventArgs e)
    {
      try
      {
        MsgLab.Text = string.Empty;
        SetEditTxtBoxFn(NewValueLen);
        // myTxtBox was just set to this box, so an empty box replaces a zero before typing.
        myFunctionModel.ZeroToEmpty(myTxtBox);
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }

    }

    private void NewValueLen_TextChanged(object sender, EventArgs e)
    {
      try
      {
        MsgLab.Text = string.Empty;
        // When the comma check fails the handler returns early, so NewLength keeps its previous
        // value.
        if (!myFunctionModel.ChkCommaInputForDecimal(NewValueLen))
        {
          return;
        }
        // Also runs on text set by code, such as clearing the box on a page switch.
        NewLength = myConvertor.ToDecimal(NewValueLen.Text);

        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }

    }

    private void EditNonSysTlFrm_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        int xX = e.X;
        int yY = e.Y;
        // Shows the hand cursor over the same regions the click handler acts on; elsewhere the
        // keypad handles the move.
        if (IsActiveRect(xX, yY))
        {
          myFunctionModel.SetHandCursor(this);
        }
        else
        {
          PadMouseMove(xX, yY);
        }
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void ToolTypePic_Click(object sender, EventArgs e)
    {
      try
      {
        MsgLab.Text = string.Empty;
        // The size chart opens only on the diameter-only page and in inch units; a returned
        // diameter of zero counts as no choice and changes nothing.
        if (EditPage == TDiaPage)
        {
          if (myStaticVar.UnitType == "inch")
          {
            CaldeVo.ToolStatus.TlSizeFrm TLSizePic =
              new CaldeVo.ToolStatus.TlSizeFrm(myNst, ToolTypePic.BackgroundImage);

            TLSizePic.ShowDialog();
            decimal dia = TLSizePic.Dia;
            if (dia != 0)
            {
              NewDia = dia;
              myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);
              UpdateSavePic();
            }
            TLSizePic.Dispose();
          }
          else
          {
            MsgLab.Text = "Chart is only for Imperial!";
          }
        }
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void EditNonSysTlFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Closes the presetter port so no DataReceived event arrives after the form is gone.
        myFunctionModel.CloseSerialport(serialPort1);
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void NewValueDia_TextChanged(object sender, EventArgs e)
    {
      try
      {
        MsgLab.Text = string.Empty;
        // Same early return as for length, so NewDia keeps its previous value on a rejected comma.
        if (!myFunctionModel.ChkCommaInputForDecimal(NewValueDia))
        {
          return;
        }
        NewDia = myConvertor.ToDecimal(NewValueDia.Text);
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }

    }

    private void NewValueDia_Click(object sender, EventArgs e)
    {
      try
      {
        MsgLab.Text = string.Empty;
        SetEditTxtBoxFn(NewValueDia);
        myFunctionModel.ZeroToEmpty(myTxtBox);
        UpdateSavePic();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    /// <summary>
    /// Makes the box the target of keypad input and gives it focus.
    /// </summary>
    private void SetEditTxtBoxFn(TextBoxEx tbx)
    {
      myTxtBox = tbx;
      myTxtBox.Focus();
      editTxtType = EditTextType.TextBox;
    }

    private void ToolTypePic_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        // The chart hint only appears where ToolTypePic_Click acts, the diameter-only page.
        if (EditPage == TDiaPage)
        {
          myFunctionModel.ShowToolTipMsg(toolTip1, ToolTypePic,@"Click here to select tool diameter from chart");
          myFunctionModel.SetHandCursor(this);
        }
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void TlDiaBttn_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        myFunctionModel.ShowToolTipMsg(toolTip1, TlDiaBttn,@"Click here to edit tool diameter");
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void TlLenBttn_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        myFunctionModel.ShowToolTipMsg(toolTip1, TlLenBttn, @"Click here to edit tool length");
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    /// <summary>
    /// Must list the same RectArray indices as EditNonSysTlFrm_Click, so the hand cursor and
    /// double-click checks match the clickable regions.
    /// </summary>
    private bool IsActiveRect(int cursorX, int cursorY)
    {
      if (RectArray[0].IsInside(cursorX, cursorY) ||
       RectArray[2].IsInside(cursorX, cursorY) ||
       RectArray[3].IsInside(cursorX, cursorY) ||
       RectArray[4].IsInside(cursorX, cursorY) ||
       RectArray[5].IsInside(cursorX, cursorY) ||
       RectArray[6].IsInside(cursorX, cursorY) ||
       RectArray[7].IsInside(cursorX, cursorY) ||
       RectArray[12].IsInside(cursorX, cursorY) ||
       RectArray[13].IsInside(cursorX, cursorY) ||
       RectArray[14].IsInside(cursorX, cursorY) ||
       RectArray[15].IsInside(cursorX, cursorY) ||
       RectArray[16].IsInside(cursorX, cursorY))

      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// A double-click on empty form area minimizes the window; double-clicks on active regions or
    /// keypad region 16 are ignored.
    /// </summary>
    private void EditNonSysTlFrm_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        int xX, yY;
        myFunctionModel.GetCursoXY(out xX, out yY, e, MsgLab);
        if (IsActiveRect(xX, yY)||PadRect[16].IsInside(xX, yY))
        {
          return;
        }
        WindowState = FormWindowState.Minimized;
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }
    #endregion
    #endregion
  }
}
