/*
 * Looks up tools whose stored length lies within a tolerance of a target length, lists them, shows
 * the closest one, and can write a new length back to the database. The length is typed into
 * LenValueBox or read from a presetter on serialPort1. For presetter input, the DataReceived
 * handler runs ReadData on a worker thread to fill SerialportData, then hands ParseData to
 * RunOnUI, which puts the value into LenValueBox. NewValue_TextChanged keeps LenFrmPres in step
 * with the box, and a click on RectArray[0] passes LenFrmPres to SearchTlProc. Tool numbers in
 * ToolSearched, the grid and the labels index TWformObject.Instance.tool at the number minus one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

using CaldeVo.Common;
using CaldeVo.Settings;

namespace CaldeVo.ToolStatus
{
    public partial class SearchTlFrm : PadBaseForm
    {
        #region Class Variables
        /// <summary>
        /// Static, so every instance shares it; TlTypePic_Click sets it from LenValueBox before
        /// leaving for a tool detail form, and ClearLabelTxt resets it to 0.
        /// </summary>
        public static decimal TlLengthVal = 0;
        /// <summary>
        /// Form type name handed to ReturnFn when the return region (RectArray[3]) is clicked.
        /// </summary>
        public static string CallClassType;
        /// <summary>
        /// Filled by reference in ParseData together with LenFrmPres; nothing else in this form
        /// reads it.
        /// </summary>
        private decimal DiaFrmPres = 0M;
        /// <summary>
        /// Target length for a search, written by ParseData and on every valid edit of LenValueBox.
        /// </summary>
        private decimal LenFrmPres = 0M;

        /// <summary>
        /// Tool numbers from the last query, in grid row order, so row i shows ToolSearched[i];
        /// SearchTlFn only appends, so ClearLabelTxt must run before each search.
        /// </summary>
        private List<int> ToolSearched = new List<int>();
        /// <summary>
        /// Written by ReadData on a worker thread, then consumed and emptied by ParseData on the UI
        /// thread.
        /// </summary>
        private string SerialportData = "";
        #endregion

        #region Constructor & Initialized
        public SearchTlFrm() { InitializeComponent(); }
        private void SetBackGround()
        {
            // A missing or unreadable image only produces a message; the form still opens.
            try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC-C.jpg"); }
            catch (Exception err){MsgLab.Text = err.Message;}
        }
        /// <summary>
        /// Loads the save sticker image, prepares the presetter port, clears results and puts the
        /// caret at the end of LenValueBox; the finally sets the background even if a step above
        /// throws.
        /// </summary>
        private void SearchTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SavePicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC-CStk.jpg");
                myFunctionModel.IniPresetterPort(serialPort1, MsgLab);

                ClearLabelTxt();
                myTxtBox = LenValueBox;
                myTxtBox.Focus();
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception err) { MsgLab.Text = err.Message; }
            finally { SetBackGround(); }
        }
        #endregion

        #region User operation - mouse down & move
        /// <summary>
        /// Hit-tests the click position: RectArray[0] searches with LenFrmPres, RectArray[2] exits,
        /// RectArray[3] returns to CallClassType, RectArray[12] opens Tolerance as a dialog with
        /// this class name as its caller, and any other spot goes to the base keypad.
        /// </summary>
        private void SearchTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX; int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    // Empties ToolSearched first; without this, rows from the previous search
                    // would stay mixed into the new result list.
                    ClearLabelTxt();
                    SearchTlProc(LenFrmPres);
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                    ExitFn();
                else if (RectArray[3].IsInside(cursorX, cursorY))
                    ReturnFn(CallClassType);
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    Form form = new Tolerance();
                    if (form is Tolerance)
                    {
                        (form as Tolerance).CallClassType = this.GetType().Name;
                        ShowDialogForm((Tolerance)form);
                    }
                }
                else PadBaseClick(cursorX, cursorY);
            }
            catch (Exception error) { MsgLab.Text = error.Message; }
        }
        /// <summary>
        /// Shows the hand cursor over the same four regions IsActiveRect checks; elsewhere the base
        /// pad decides.
        /// </summary>
        private void SearchTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    PadMouseMove(cursorX, cursorY);
            }
            catch (Exception error) { MsgLab.Text = error.Message; }
        }
        #endregion

        #region Override user keypad click
        /// <summary>
        /// Keypad key 13 runs its base behaviour and then appends a decimal point.
        /// </summary>
        protected override void No13BttnFn()
        {
            base.No13BttnFn();
            Input(".");
        }
        protected override void No13MouseMove()
        {
            base.No13MouseMove();

            myFunctionModel.SetHandCursor(this);
        }
        #endregion

        #region SearchTlFn & SearchTemporaryToolFn
        /// <summary>
        /// Collects tool numbers whose length lies in [len - dif, len + dif], inclusive at both
        /// ends. Lengths come from plain tools and from assemblies, joined to holders through
        /// TlHdID, for the chosen machine tool type. Results are sorted by length. Example: len
        /// 100, dif 0.05 searches 99.95 to 100.05. UNION drops rows whose number and length are
        /// both equal.
        /// </summary>
        private void SearchTlFn(decimal len, decimal dif)
        {
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strCmd = new StringBuilder();

                strCmd.Append("SELECT [ToolNum],[Length]  FROM [dbo].[");
                strCmd.Append("Tool");
                strCmd.Append("] WHERE [Length] BETWEEN @LenMin");
                strCmd.Append(" AND @LenMax");
                strCmd.Append(" AND [MachTlType] = @MachTlType");
                strCmd.AppendLine("");

                strCmd.AppendLine("Union");

                strCmd.Append("SELECT [HD].[TlNum] as [ToolNum],[TlAsmb].[Length]");
                strCmd.Append(" FROM [dbo].[TlHolder");
                strCmd.Append("] as [HD],[dbo].[TlAssembly");
                strCmd.Append("] AS [TlAsmb] WHERE [TlAsmb].[Length] BETWEEN ");
                strCmd.Append("@LenMin AND @LenMax");
                strCmd.Append(" AND [TlAsmb].[TlHdID] = [HD].[TlHdID] AND [HD].[MachTlType] = @MachTlType");
                strCmd.AppendLine("");
                strCmd.Append("ORDER BY [Length] ASC");

                SqlCommand cmd = myConn.CreateCommand();
                cmd.CommandText = strCmd.ToString();
                cmd.Parameters.AddWithValue("@LenMin", len - dif);
                cmd.Parameters.AddWithValue("@LenMax", len + dif);
                // A null machine tool type is sent as an empty string, so the parameter always has
                // a value.
                cmd.Parameters.AddWithValue("@MachTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);

                // Execute command & collect tool numbers
                myConn.Open();
                // Column 0 is ToolNum in both halves of the union.
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                    ToolSearched.Add(myConvertor.ToInt32(dr[0]));

                dr.Close();
                myConn.Close();
            }
        }
        #endregion

        #region Reset Grid & get tool picture
        /// <summary>
        /// Numbers of zero or below are skipped, because the tool list is indexed at number minus
        /// one.
        /// </summary>
        private void GetToolPic(int ToolNumber)
        {
            if (ToolNumber > 0)
            {
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(TWformObject.Instance.tool[ToolNumber - 1].Picture), MsgLab);
            }
        }
        /// <summary>
        /// Fills the labels, length button, picture and status image for one tool. For TlHdAsmby 2
        /// or 3 the wall label reads "ToolNum(AsgndTlID)", such as 12(5), the same form the grid
        /// uses and GetTnFromStr reads back.
        /// </summary>
        private void ShowTlInfo(int ToolNumber)
        {            
            Tool tool1 = TWformObject.Instance.tool[ToolNumber - 1];
            if (tool1.TlHdAsmby == 3 || tool1.TlHdAsmby == 2 )
                ToolWallNum.Text = tool1.ToolNum.ToString() + "(" + tool1.AsgndTlID.ToString() + ")";
            else
                ToolWallNum.Text = tool1.ToolNum.ToString();

            if ( tool1.TlHdAsmby == 3 || tool1.TlHdAsmby == 2 )
                TWPanelFn.UpdateAsmblyTlStatusPic(tool1.UseStatus, TlStatusLabel, tool1.AsgndTlID, tool1);
            else
                TWPanelFn.UpdateToolStatusPic(tool1.UseStatus, TlStatusLabel, tool1.Alias, ToolNumber);

            ToolName.Text = TWformObject.Instance.tool[ToolNumber - 1].TlName;
           
            myFunctionModel.SetDecimalFormat(TlLenBttn, TWformObject.Instance.tool[ToolNumber - 1].Length);

            // Drops the old picture so a tool without a loadable image doesn't keep the previous
            // tool's.
            ToolTypePic.BackgroundImage = null;
            GetToolPic(ToolNumber);

            // The sticker is shown or hidden each time, so switching tools never leaves a stale
            // sticker.
            if (ChkIfShowSaveLenSticker(tool1))
                SavePicBox.Visible = true;
            else
                SavePicBox.Visible = false;
        }

        /// <summary>
        /// True only when an entry exists, UseStatus does not start with "M", TlLifeOn is off and
        /// the entry differs from TlLenBttn.OffText. Example: entry 100.05 against 100.00 gives
        /// true, and equal values give false.
        /// </summary>
        private bool ChkIfShowSaveLenSticker( Tool tool)
        {
            if (LenValueBox.Text != string.Empty && !tool.UseStatus.StartsWith("M") && !myStaticVar.TlLifeOn)
            {
                if (myConvertor.ToDecimal(LenValueBox.Text) != myConvertor.ToDecimal(TlLenBttn.OffText))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Clears results and shown tool details, and resets TlLengthVal; LenValueBox, SavePicBox
        /// and TlStatusLabel are left as they are, and ClearanceLabel_Click clears those as well.
        /// </summary>
        private void ClearLabelTxt()
        {
            dgv1.RowCount = 0;
            ToolSearched.Clear();

            ToolTypePic.BackgroundImage = null;
            TlLenBttn.OffText = "";

            ToolWallNum.Text = "";
            ToolName.Text = "";
            TlLengthVal = 0;
        }
        #endregion

        #region SearchTlProc
        /// <summary>
        /// Reads the tolerance from the Tolerance table row named ToolTolerance. The database is
        /// queried only when the length exceeds the tolerance, which keeps the lower bound above
        /// zero. With tolerance 0.1 and length 0.05, no query runs and "No result found!" is shown,
        /// assuming ToolSearched was empty.
        /// </summary>
        private void SearchTlProc(decimal toolLength)
        {
            dgv1.RowCount = 0;

            string CmdString;
            CmdString = SQLFunctions.CmdSelect("Tolerance", "Value", "Name",
                                                    "ToolTolerance");
            decimal ToolTolerance = myConvertor.ToDecimal(
                                        SQLFunctions.SelectOneField(CmdString, myStaticVar.ConnStrTWMDB));

            if (toolLength > ToolTolerance)
                SearchTlFn(toolLength, ToolTolerance);

            if (ToolSearched.Count > 0)
            {
                // Mindif starts at the target length, so a tool is picked only when its difference
                // is strictly smaller; among equal differences the earlier row is kept.
                decimal Mindif = toolLength;
                int RowWithMindif = -1;

                int tmpNum;
                decimal tmpDif;
                for (int i = 0; i < ToolSearched.Count; i++)
                {
                    // A row is added for every entry, even a non-positive number that stays blank,
                    // so row i stays aligned with ToolSearched[i].
                    dgv1.RowCount++;

                    tmpNum = ToolSearched[i];

                    if (tmpNum > 0)
                    {                        
                        Tool tool1 = TWformObject.Instance.tool[tmpNum - 1];      
                        if (tool1.TlHdAsmby == 3 || tool1.TlHdAsmby == 2)//assembly   
                            dgv1[0, i].Value = tool1.ToolNum.ToString() + "(" + tool1.AsgndTlID.ToString() +")";
                        else
                            dgv1[0, i].Value = ToolSearched[i].ToString();
                        // Example: target 100 with stored 99.98 and 100.01 gives differences 0.02
                        // and 0.01, so the second row is selected.
                        tmpDif = Math.Abs(tool1.Length - toolLength);
                        if (Mindif > tmpDif)
                        {
                            Mindif = tmpDif;
                            RowWithMindif = i;
                        }

                    }
                }
                if (RowWithMindif >= 0)
                {
                    dgv1.CurrentCell = dgv1[0, RowWithMindif];

                    ShowTlInfo(ToolSearched[RowWithMindif]);
                    dgv1.Focus();
                }
            }
            else
            {
                MsgLab.Text = "No result found!";
                ClearLabelTxt();
            }
        }

        /// <summary>
        /// Needs the presetter length and diameter format set up first. An empty buffer is ignored.
        /// Otherwise it parses both values, empties the buffer, clears the old results and shows
        /// the new length in LenValueBox.
        /// </summary>
        private void ParseData()
        {
            PresetterHandler handler = new PresetterHandler();
            if (!handler.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first from the \"Setting\" module!";
                return;
            }

            if (SerialportData == String.Empty) return;

            handler.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
            SerialportData = "";

            ClearLabelTxt();

            myFunctionModel.SetDecimalFormat(LenValueBox, LenFrmPres);

            MsgLab.Text = "Received data from presetter!";
        }
        #endregion

        #region serialPort
        /// <summary>
        /// Appends each line until ReadLine throws, for example when no line arrives within the 500
        /// ms ReadTimeout; the exception is how the loop ends. Lines are joined with no separator.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while(true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    SerialportData += serialPort1.ReadLine();
                }
            }
            catch {}
        }
        /// <summary>
        /// SerialPort raises this on a secondary thread. The en-US culture is forced there and on
        /// the reader thread so numbers are read with "." as the decimal mark. Join waits for the
        /// read loop to end, and only then is ParseData handed to RunOnUI.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                myFunctionModel.TraceLineMsg("Receiving data...");
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ReadData));
                thread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                thread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                thread.Start();
                thread.Join();
                myFunctionModel.TraceLineMsg("Parsing data...");
                RunOnUI(ParseData);
            }
            catch (Exception err) { RunOnUI(delegate { MsgLab.Text = err.Message; }); }
        }
        #endregion

        #region Event Sub
        /// <summary>
        /// Takes the number before "(" or the whole string: "12(5)" gives 12, "7" gives 7.
        /// </summary>
        private int GetTnFromStr(string str)
        {
            int TNo = 0;
            if (str.Contains("("))
                TNo = myConvertor.ToInt32(str.Substring(0, str.IndexOf("(")));
            else
                TNo = myConvertor.ToInt32(str);

            return TNo;
        }
        #endregion

        #region User Click Event - Labels
        /// <summary>
        /// Works only when a tool is shown; it stores the entered length and the chosen number.
        /// Assemblies (TlHdAsmby 2 or 3) and tools aliased "Master" go to TlData, others to
        /// TlDataAlias. The next form is named through TWformObject.Run, and this one closes.
        /// </summary>
        private void TlTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (ToolWallNum.Text != "")
                {
                    TlLengthVal = myConvertor.ToDecimal(LenValueBox.Text);
                    int tNo = this.GetTnFromStr(ToolWallNum.Text);
                    myStaticVar.TlNumChosen = tNo;
                    Tool myTool = TWformObject.Instance.tool[(Int32)tNo - 1];
                    if (myTool.TlHdAsmby == 3 || myTool.TlHdAsmby == 2)
                    {
                        TlData.CallClassType = this.Name;
                        TWformObject.Run = typeof(TlData).Name;
                        this.Close();
                    }
                    else if (TWformObject.Instance.tool[(Int32)tNo - 1].Alias.Equals("Master"))
                    {
                        TlData.CallClassType = this.Name;
                        TWformObject.Run = typeof(TlData).Name;
                        this.Close();
                    }
                    else
                    {
                        TlDataAlias.CallClassType = this.Name;
                        TWformObject.Run = typeof(TlDataAlias).Name;
                        this.Close();
                    }
                }
            }
            catch (Exception err) { MsgLab.Text = err.Message; }
        }
        /// <summary>
        /// LenFrmPres changes only when ChkCommaInputForDecimal accepts the text; otherwise it
        /// keeps the last valid value.
        /// </summary>
        private void NewValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!myFunctionModel.ChkCommaInputForDecimal(LenValueBox))
                    return;

                LenFrmPres = myConvertor.ToDecimal(LenValueBox.Text);
            }
            catch (Exception err) { MsgLab.Text = err.Message; }
        }
        #endregion

        #region Event Main - How to show tool info
        /// <summary>
        /// Converts the selected row's text back to a tool number and shows that tool; blank rows
        /// and rows whose number is zero or below do nothing.
        /// </summary>
        private void ShowTlFound()
        {
            CleanUpMsg();
            if (dgv1.RowCount > 0 && dgv1[0, dgv1.CurrentRow.Index].Value != null)
            {
                int TNo = this.GetTnFromStr(dgv1[0, dgv1.CurrentRow.Index].Value.ToString());
                if (TNo > 0)
                {
                    int ToolNumber = myConvertor.ToInt32(TNo);
                    ShowTlInfo(ToolNumber);
                }
            }
        }
        private void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            try { ShowTlFound(); }
            catch (Exception err) { MsgLab.Text = err.Message; }
        }
        #endregion

        #region Main screen mouse
        /// <summary>
        /// The same four regions SearchTlFrm_Click acts on.
        /// </summary>
        private Boolean IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[12].IsInside(cursorX, cursorY))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Minimizes the form on double-click, except over the active regions or pad keys 3, 7 and
        /// 16.
        /// </summary>
        private void SearchTlFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX; int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY) ||
                    PadRect[3].IsInside(cursorX, cursorY) ||
                    PadRect[7].IsInside(cursorX, cursorY) ||
                    PadRect[16].IsInside(cursorX, cursorY)) return;
                                
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception err) { MsgLab.Text = err.Message; }
        }
        #endregion

        #region Closing
        /// <summary>
        /// Closes the presetter port when the form closes; an error only produces a message.
        /// </summary>
        private void SearchTlFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try { myFunctionModel.CloseSerialport(serialPort1); }
            catch (Exception err) { MsgLab.Text = err.Message; }
        }
        #endregion

        #region Clear Textbox
        /// <summary>
        /// Besides ClearLabelTxt, this empties the entry, hides the save sticker and the status
        /// image, and returns focus to the entry.
        /// </summary>
        private void ClearanceLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ClearLabelTxt();
                LenValueBox.Text = string.Empty;
                SavePicBox.Visible = false;
                TlStatusLabel.Image = null;
                LenValueBox.Focus();
            }
            catch (Exception err) { MsgLab.Text = err.Message; }        
        }
        #endregion

        #region SavePicBox_Click
        /// <summary>
        /// After a Yes confirmation, writes the entered length for the selected row's tool.
        /// Assemblies update TlAssembly where TlHdID equals the tool's ToolID, and other tools
        /// update Tool by ToolID. Then the in-memory tool and button text are updated,
        /// SaveLastUserHandleTl is called and the sticker is hidden.
        /// </summary>
        private void SavePicBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    int tNo = this.GetTnFromStr(dgv1[0, dgv1.CurrentRow.Index].Value.ToString());
                    if (tNo > 0)
                    {
                        decimal tlLen = myConvertor.ToDecimal(LenValueBox.Text);
                        string CmdSV;
                        Tool myTool = TWformObject.Instance.tool[(Int32)tNo - 1];
                        if (myTool.TlHdAsmby == 3 || myTool.TlHdAsmby == 2)
                        {
                            CmdSV = SQLFunctions.CmdUpdateOneVal("TlAssembly", "Length", tlLen, "TlHdID", myTool.ToolID);
                        }
                        else
                        {
                            CmdSV = SQLFunctions.CmdUpdateOneVal("Tool", "Length", tlLen, "ToolID", myTool.ToolID);
                        }
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdSV);

                        myTool.Length = tlLen;
                        TlLenBttn.OffText = tlLen.ToString();

                        myTool.SaveLastUserHandleTl();
                        SavePicBox.Visible = false;
                        MsgLab.Text = "Saved!";
                    }
                }
            }
            catch (Exception err) { MsgLab.Text = err.Message; }

        }
        #endregion
    }
}
