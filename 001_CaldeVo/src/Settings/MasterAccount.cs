/*
 * Runs the master-account settings screen, drawn as one background image with clickable rectangles
 * plus a few on/off toggles and two passcode boxes. PageShow chooses between a main page and a
 * passcode page, and the click, double-click and mouse-move handlers each dispatch on it. On the
 * main page, clicks switch between Basic and Advanced tool management, toggle the
 * not-returned-tool report, open the expansion dialogs, or name the next form in TWformObject.Run
 * and close. On the passcode page the new passcode is typed twice, MD5-hashed and stored for the
 * current user. Toggle states are read from and written back to the MiscBool table, and in-memory
 * copies live in myStaticVar and TWformObject.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Timers;
using Microsoft.Win32;
using CaldeVo.Common;
using OnOffButton;


namespace CaldeVo.Settings
{
    public class MasterAccount : PadBaseForm
    {
        /// <summary>
        /// Used only by SaveFn, which stores the hash string it returns, not the typed passcode, in
        /// the User table and in TWformObject.Instance.user.Password.
        /// </summary>
        private MD5 md5 = new MD5();

        /// <summary>
        /// Set by whichever form opens this one, before it opens. When it holds the WelcomeFrm type
        /// name, Load goes straight to the passcode page, and both ExitClickFn and ReturnFn send
        /// control back to WelcomeFrm instead of the settings menu. Because the field is static,
        /// the value stays set for later instances until someone overwrites it.
        /// </summary>
        public static string CallClassType = String.Empty;

        /// <summary>
        /// Holds MasterMainPage or MasterPwdPage. Its default of 0 is MasterMainPage, so the main
        /// page applies unless SetPwdFn runs. Every click, double-click, mouse-move and background
        /// decision branches on it.
        /// </summary>
        private int PageShow;
        private const int MasterMainPage = 0; private const int MasterPwdPage = 1;		

        /// <summary>
        /// Built in myInitial in a fixed order: 0 ExpMachRect, 1 ExpTWSysRect, 2 RptNotRtnTlRectOn,
        /// 3 RptNotRtnTlRectOff, 4 FinancialRect, 5 SystCntrlRect. The click, double-click and
        /// mouse-move handlers refer to these slots by number, so reordering the array silently
        /// moves every action. It stays null until Load runs myInitial.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Hit areas that belong to this form only. The shared RectArray areas used by the handlers
        /// come from the base form.
        /// </summary>
        private MyRectangle ExpMachRect = new MyRectangle(35, 502, 100, 220);
        private MyRectangle ExpTWSysRect = new MyRectangle(159, 619, 222, 104);
        // Report Not Returned or Missing tools
        private MyRectangle RptNotRtnTlRectOn = new MyRectangle(405, 501, 110, 102);
        private MyRectangle RptNotRtnTlRectOff = new MyRectangle(519, 501, 110, 102);

        /// <summary>
        /// Clicking this area does something only in the Advanced version, where it opens the
        /// "NextVersion" help. In Basic it does nothing, and the mouse-move handler shows an arrow
        /// cursor over it.
        /// </summary>
        private MyRectangle FinancialRect = new MyRectangle(27, 15, 194, 92);
        private MyRectangle SystCntrlRect = new MyRectangle(643, 462, 114, 148);

        /// <summary>
        /// The shown code never assigns this container, so Dispose's null check skips it. It is
        /// kept for the standard designer Dispose pattern.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region code for no flickering

        /// <summary>
        /// Set ExStyle to avoid flickering
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The flag is OR-ed into ExStyle so every style the base class already set is kept
                // and only this one bit is added.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        #endregion code for no flickering


        #region initialize

        /// <summary>
        /// Only builds the controls. Database reads, hit areas and page selection wait until
        /// MasterAccount_Load, so nothing that needs myRectArray may run before the form loads.
        /// </summary>
        public MasterAccount()
        {
            InitializeComponent();
        }

        //*****************************************************************
        private void myInitial()
        {

            //*******************************************************
            myRectArray = new MyRectangle[] {ExpMachRect, ExpTWSysRect,
                RptNotRtnTlRectOn,RptNotRtnTlRectOff,FinancialRect
				,SystCntrlRect};
            //*******************************************************
            myFunctionModel.Co_ordinateInitial(ref myRectArray);

        }


        #endregion initialize


        /// <summary>
        /// The tool-life, block-current-tools and security toggles are Advanced-only features, so
        /// their visibility follows myStaticVar.AdvancedVer. SetBkgImage calls this again whenever
        /// the main page is redrawn, for example after the version is switched.
        /// </summary>
        private void SetCmpntVisiblityForAdvanBasic()
        {
            if (!CaldeVo.Common.myStaticVar.AdvancedVer)
            {
                TlLifeOnOffBttn.Visible = false;
                BlockCurrTlBttn.Visible = false;
                SecOnOffBttn.Visible = false;
            }
            else
            {
                TlLifeOnOffBttn.Visible = true;
                BlockCurrTlBttn.Visible = true;
                SecOnOffBttn.Visible = true;
            }

        }
        /// <summary>
        /// Load order matters. myInitial must fill myRectArray before any click can arrive, the
        /// page must be chosen before SetBkgImage runs, and the toggles are filled from MiscBool.
        /// If any read throws, the rest of the try block is skipped and the message goes to MsgLab,
        /// but the finally block still draws the page.
        /// </summary>
        private void MasterAccount_Load(object sender, EventArgs e)
        {
            try
            {

                // Builds myRectArray. The click, double-click and mouse-move handlers index into
                // it, so it has to exist before the form is shown.
                this.myInitial();

                SetCmpntVisiblityForAdvanBasic();

                Password1.Visible = false;
                Password2.Visible = false;

                // myTxtBox is the box the base form's on-screen keypad types into. It points at
                // Password1 even on the main page, where the boxes are hidden.
                this.myTxtBox = Password1;
                Password1.Focus();
                myFunctionModel.SetCursorToEnd(Password1);


                // A caller that names WelcomeFrm opens directly on the passcode page. Any other
                // value, including an empty string, gives the main page.
                if (CallClassType == typeof(CaldeVo.Mainpage.WelcomeFrm).Name)
                {
                    SetPwdFn();
                }
                else
                    this.PageShow = MasterMainPage;

                // Master account security On/Off Button
                String cmdstr;
                // Each toggle is read as a single Value field from MiscBool, looked up by Name,
                // and converted with myConvertor.ToBool. What a missing row converts to depends on
                // that helper.
                cmdstr = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
                SecOnOffBttn.On = CaldeVo.Common.myConvertor.ToBool(SQLFunctions.SelectOneField(cmdstr, myStaticVar.ConnStrTWMDB));

                //Block tools in active trays for tool transfer
                cmdstr = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "BlockCurrTl");
                BlockCurrTlBttn.On = CaldeVo.Common.myConvertor.ToBool(SQLFunctions.SelectOneField(cmdstr, myStaticVar.ConnStrTWMDB));

                cmdstr = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "VersionCheck");
                VersionCheckBttn.On = CaldeVo.Common.myConvertor.ToBool(SQLFunctions.SelectOneField(cmdstr, myStaticVar.ConnStrTWMDB));

                // The report button's state is shown by where the button sits, not by its On
                // property. The static flag decides which of the two locations it starts at.
                if (myStaticVar.RptNotRtnTl)
                {
                    SetNoTlRptOnLoc();
                }
                else
                {
                    SetNoTlRptOffLoc();
                }


            }
            catch (System.Exception ex)
            {
                // Any database or conversion error on load is shown in MsgLab instead of stopping
                // the form from opening.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs even after a failed load, so the correct background image, the controls for
                // that page and the save indicator always match PageShow.
                this.SetBkgImage();
                myFunctionModel.GetNSavePic(NSavepic);
                this.UpdateSavePic();
            }
        }


        //**************************************************************
        private void SetBkgImage()
        {
            try
            {

                // The passcode page hides every toggle and the version label and shows the plain
                // MASTER image. Any other PageShow value rebuilds the main page: it restores
                // toggle visibility for the version, picks the Basic or Advanced image, and
                // refreshes the new-version label, which contacts the version source each time.
                switch (PageShow)
                {
                    case MasterPwdPage:

                        SecOnOffBttn.Visible = false;
                        BlockCurrTlBttn.Visible = false;
                        newVerInfoLab.Visible = false;
                        VersionCheckBttn.Visible = false;
                        // hide
                        TlLifeOnOffBttn.Visible = false;

                        // hide
                        NoTlRptOnOffBttn.Visible = false;


                        this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\" + "MASTER.jpg");

                        break;

                    default:

                        SetCmpntVisiblityForAdvanBasic();
                        newVerInfoLab.Visible = true;
                        VersionCheckBttn.Visible = true;
                        ////////////////////////////////////////
                        // report-not-returned function
                        NoTlRptOnOffBttn.Visible = true;
                        if (!CaldeVo.Common.myStaticVar.AdvancedVer)
                            this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\" + "MASTERNON-B.jpg");
                        else
                            this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Settings\\" + "MASTERNON.jpg");
                        ////////////////////////////////////////
                        UpdateShowNewVerInfo();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        //*****************************************************************
        private void SetFocus(TextBoxEx tb)
        {
            // Stores the box as myTxtBox, so keypad input from the base form lands in it, then
            // focuses it with the caret at the end.
            this.myTxtBox = tb;
            this.myTxtBox.Focus();
            myFunctionModel.SetCursorToEnd(this.myTxtBox);
        }

        //*****************************************************************
        private void SetPwdFn()
        {
            // Switches to the passcode page and empties both boxes. The caller must still call
            // SetBkgImage to hide the main-page toggles and swap the image, as MasterMainClick
            // does.
            this.PageShow = MasterPwdPage;
            Password1.Visible = true;
            Password2.Visible = true;
            Password2.Text = "";
            Password1.Text = "";
            this.SetFocus(Password1);
        }


        /// <summary>
        /// Switches the system to Basic in a fixed order. It writes the AdvancedVer flag and its
        /// static copy, disables consumables, marks every machine TWIGsetup in the database and in
        /// memory, turns TlProfileOn off, and finally resets 'No Data' tools. An exception stops
        /// the chain at the failing step, and the steps already written stay written. The message
        /// appears in MsgLab.
        /// </summary>
        public void TurnOnBasic()
        {
            try
            {
                String cmdStr;
                cmdStr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "AdvancedVer");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);
                myStaticVar.AdvancedVer = false;

                //After go to basic version, the system removes all limited tools
                // but not need to remove the limit tool list, because if change back to Advanced, it automattically set them to OK
                DisableConsumable disableConsum = new DisableConsumable(MsgLab);
                disableConsum.ToDisableConsumable();

                //set TWIGsetup = 1
                StringBuilder Cmd = new StringBuilder();
                // Appending the bool true writes the text "True" into the literal. SQL Server
                // converts that text to 1 for a bit column. The statement has no WHERE clause, so
                // it touches every Machine row.
                Cmd.Append("UPDATE [dbo].[Machine] SET [TWIGsetup] = '").Append(true).Append("'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, Cmd.ToString());
                // Keeps the in-memory machine objects in step with the UPDATE just run, so screens
                // reading TWformObject do not need to reload.
                for (int i = 0; i < TWformObject.Instance.machine.Length; i++)
                {
                    TWformObject.Instance.machine[i].TWIGsetup = true;
                }

                cmdStr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "TlProfileOn");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);

                // Runs last, after the flags are saved, so a failure here leaves the version
                // already switched to Basic.
                ResetToolStatusForBasicVer();

            }
            catch (System.Exception ex)
            { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Promotes tools stuck at 'No Data' to 'OK' for three tool tables: Tool, CMTool and
        /// BinTool. It also promotes the TlAssembly rows joined to them. For each group, the
        /// affected tool numbers are read before the UPDATE runs, because the UPDATE changes the
        /// very status the SELECT filters on and would leave nothing to read afterwards. In-memory
        /// arrays are indexed by tool number minus one: tool number 7 updates tool[6].
        /// </summary>
        private void ResetToolStatusForBasicVer()
        {

            List<int> TnList = new List<int>();
            // The list covers only tools of myStaticVar.MachTlTypeChosen. The UPDATE that follows
            // has no machine-type filter, so database rows of other types can change while only
            // the chosen type's in-memory objects are refreshed.
            String CmdStr = cmdGetNoDataTnListForCurrtMachTlTyle();
            SQLFunctions.GetTnList(TnList, CmdStr);
            CmdStr = cmdSaveToOkData("Tool");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr);
            // An empty list skips the loop, so nothing in memory changes when no tool qualified.
            if (TnList.Count > 0)
            {
                for (int i = 0; i < TnList.Count; i++)
                {
                    TWformObject.Instance.tool[TnList[i] - 1].UseStatus = "OK";
                }
            }

            TnList.Clear();
            // Reads the CMTool numbers first. The CMTool status change itself only runs further
            // down, inside the TnList.Count check.
            CmdStr = cmdGetNoDataBinCMTnList("CMTool");
            SQLFunctions.GetTnList(TnList, CmdStr);

            List<int> TnList2 = new List<int>();
            // The assembly list and the assembly UPDATE both join on CMTool still being 'No Data',
            // so they must run before cmdSaveStatusData changes CMTool. Run afterwards, the join
            // would match nothing.
            CmdStr = cmdGetCMTlAsmblyNoDataTnList();
            SQLFunctions.GetTnList(TnList2, CmdStr);
            CmdStr = cmdSaveCMTlAssblyOkData();
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr);

            if (TnList.Count > 0)
            {
                // Unlike the SELECT, this UPDATE has no Dia filter, so every CMTool row at 'No
                // Data' becomes 'OK', including rows the list left out. It runs only when the list
                // found at least one tool.
                CmdStr = cmdSaveStatusData("CMTool", "No Data", "OK");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr);
                for (int i = 0; i < TnList.Count; i++)
                {
                    TWformObject.Instance.comTool[TnList[i] - 1].UseStatus = "OK";
                }

            }
            // Assembly matches refresh the main tool array, not comTool, because the list holds
            // TlHolder tool numbers.
            if (TnList2.Count > 0)
            {
                for (int i = 0; i < TnList2.Count; i++)
                {
                    TWformObject.Instance.tool[TnList2[i] - 1].UseStatus = "OK";
                }
            }

            TnList.Clear();
            // The same pattern applies to BinTool. There is no in-memory bin array here, so only
            // the database status and the assembly tool numbers are refreshed.
            CmdStr = cmdGetNoDataBinCMTnList("BinTool");
            SQLFunctions.GetTnList(TnList, CmdStr);

            List<int> TnList3 = new List<int>();
            CmdStr = cmdGetBinTlAsmblyNoDataTnList();
            SQLFunctions.GetTnList(TnList3, CmdStr);
            CmdStr = cmdSaveBinTlAssblyOkData();
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr);

            if (TnList.Count > 0)
            {
                CmdStr = cmdSaveStatusData("BinTool", "No Data", "OK");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr);
            }
            if (TnList3.Count > 0)
            {
                for (int i = 0; i < TnList3.Count; i++)
                {
                    TWformObject.Instance.tool[TnList3[i] - 1].UseStatus = "OK";
                }
            }

        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding quoted literal. For
        /// example, A'B becomes A''B. A null passes through unchanged, and StringBuilder.Append
        /// appends nothing for a null string.
        /// </summary>
        private static String EscapeSqlValue(String value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a plain status swap. For example, ("CMTool", "No Data", "OK") gives UPDATE
        /// [dbo].[CMTool] SET [UseStatus] ='OK' WHERE [UseStatus] ='No Data'. The arguments go into
        /// the SQL text as given, so callers pass fixed literals.
        /// </summary>
        private String cmdSaveStatusData(String table, String oldstatus, String newstatus)
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("UPDATE [dbo].[").Append(table).Append("] SET [UseStatus] ='");
            CmdStr.Append(newstatus).Append("' WHERE [UseStatus] ='");
            CmdStr.Append(oldstatus).Append("'");
            return CmdStr.ToString();
        }
        /// <summary>
        /// Produces the Tool-table UPDATE that moves rows from 'No Data' to 'OK', but only rows
        /// whose Dia and Length are both above zero.
        /// </summary>
        private String cmdSaveToOkData(String table)
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("UPDATE [dbo].[").Append("Tool").Append("] SET [UseStatus] ='");
            CmdStr.Append("OK").Append("' WHERE [UseStatus] ='").Append("No Data").Append("' AND [Dia]>0 AND [Length]>0");
            return CmdStr.ToString();
        }
        /// <summary>
        /// AppendLine ends the first clause with a newline, so WHERE does not run into the table
        /// name. Only the machine-type value comes from state, and it is escaped.
        /// </summary>
        private String cmdGetNoDataTnListForCurrtMachTlTyle()
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.AppendLine("SELECT [ToolNum] FROM [dbo].[Tool]");
            CmdStr.Append("WHERE [MachTlType] ='").Append(EscapeSqlValue(CaldeVo.Common.myStaticVar.MachTlTypeChosen));
            CmdStr.Append("' AND [UseStatus] ='").Append("No Data").Append("' AND [Dia] >0 AND [Length] >0");
            return CmdStr.ToString();
        }
        /// <summary>
        /// Selects tool numbers at 'No Data' with Dia above zero from the named table. Unlike the
        /// Tool query, it has no Length or machine-type filter.
        /// </summary>
        private String cmdGetNoDataBinCMTnList(String table)
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("SELECT [ToolNum] FROM [dbo].[").Append(table).Append("] WHERE [UseStatus] ='");
            CmdStr.Append("No Data").Append("' AND [Dia] >0");
            return CmdStr.ToString();
        }
        /// <summary>
        /// Uses an implicit three-way join in the WHERE clause: a holder of the chosen machine
        /// type, its assembly, and the CMTool that the assembly's CMTlID points at. It keeps
        /// assemblies with Length above zero whose tool is still 'No Data', and returns the
        /// holder's TlNum.
        /// </summary>
        private String cmdGetCMTlAsmblyNoDataTnList()
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.AppendLine("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[CMTool]");
            CmdStr.Append("WHERE [TlHolder].[MachTlType] ='").Append(EscapeSqlValue(CaldeVo.Common.myStaticVar.MachTlTypeChosen));
            CmdStr.Append("' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [CMTool].[ToolID] = [TlAssembly].[CMTlID]");
            CmdStr.Append(" AND [TlAssembly].[Length]>0 AND [CMTool].[UseStatus] ='").Append("No Data").Append("'");
            return CmdStr.ToString();
        }
        /// <summary>
        /// Uses SQL Server's UPDATE ... FROM join form to mark TlAssembly rows 'OK' when their
        /// CMTool is 'No Data' and the assembly Length is above zero. It has no machine-type
        /// filter.
        /// </summary>
        private String cmdSaveCMTlAssblyOkData()
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [UseStatus] ='").Append("OK");
            CmdStr.Append("' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[CMTool]");
            CmdStr.Append(" ON [dbo].[TlAssembly].[CMTlID] = [dbo].[CMTool].[ToolID]");
            CmdStr.Append(" WHERE [dbo].[TlAssembly].[Length]>0 AND [dbo].[CMTool].[UseStatus] ='").Append("No Data").Append("'");
            return CmdStr.ToString();
        }

        /// <summary>
        /// Mirrors the CMTool query against BinTool. The assembly is still matched through its
        /// CMTlID column.
        /// </summary>
        private String cmdGetBinTlAsmblyNoDataTnList()
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.AppendLine("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[BinTool]");
            CmdStr.Append("WHERE [TlHolder].[MachTlType] ='").Append(EscapeSqlValue(CaldeVo.Common.myStaticVar.MachTlTypeChosen));
            CmdStr.Append("' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [BinTool].[ToolID] = [TlAssembly].[CMTlID]");
            CmdStr.Append(" AND [TlAssembly].[Length]>0 AND [BinTool].[UseStatus] ='").Append("No Data").Append("'");
            return CmdStr.ToString();
        }
        /// <summary>
        /// The BinTool counterpart of cmdSaveCMTlAssblyOkData, joined on the same CMTlID column.
        /// </summary>
        private String cmdSaveBinTlAssblyOkData()
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [UseStatus] ='").Append("OK");
            CmdStr.Append("' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[BinTool]");
            CmdStr.Append(" ON [dbo].[TlAssembly].[CMTlID] = [dbo].[BinTool].[ToolID]");
            CmdStr.Append(" WHERE [dbo].[TlAssembly].[Length]>0 AND [dbo].[BinTool].[UseStatus] ='").Append("No Data").Append("'");
            return CmdStr.ToString();
        }


        /// <summary>
        /// Works only if the stored activation code decodes to "Advanced". Otherwise it just shows
        /// a message.
        /// </summary>
        private void TurnOnOffAdvancedClick()
        {
            String code = CaldeVo.Common.SQLFunctions.GetActivationCode();
            PasscodeGenerator.myDictionary40 sDict = new PasscodeGenerator.myDictionary40();
            String verType = sDict.GetSoftVerTypeFromPwd(code);
            if (verType == "Advanced")
            {
                // already activited
                // if this tool management is on advanced version or basic version
                if (CaldeVo.Common.myStaticVar.AdvancedVer)
                {
                    DialogResult dlgResult;
                    // In this branch a No result is what triggers TurnOnBasic. Yes, or any other
                    // result, leaves the system on Advanced.
                    dlgResult = YesNoSmalFrm.Show("TurnOffAdvanced");
                    switch (dlgResult)
                    {
                        case DialogResult.No:
                            this.TurnOnBasic();
                            break;
                    }
                }
                else
                {
                    DialogResult dlgResult;
                    dlgResult = YesNoSmalFrm.Show("TurnOnAdvanced");
                    switch (dlgResult)
                    {
                        case DialogResult.Yes:
                            this.TurnOnAdvanced();
                            break;
                    }
                }

                // Redraws after either branch, because the background image and toggle visibility
                // depend on AdvancedVer, which may have just changed.
                SetBkgImage();
            }
            else
            {
                MsgLab.Text = "The system has not been activated as 'Advanced' tool management yet!";
            }

        }

        #region Adv-related functions

        /// <summary>
        /// Looks for master taps in the Tool table: ConsumableType 'Tap', Alias 'Master', Dia and
        /// Length above zero. It returns true at the first such tap whose pitch is zero or below.
        /// Rows with a tool number of 0 or less are skipped. Each tap costs one more TapPitch
        /// lookup, run while this reader is still open.
        /// </summary>
        private Boolean ChkTWTlTapNoTPIExist()
        {
            Boolean ExistTapNoTPI = false;
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder CmdStr = new StringBuilder();
                CmdStr.AppendLine("SELECT [ToolID],[ToolNum]");
                CmdStr.Append("FROM [dbo].[").Append("Tool").AppendLine("]");
                CmdStr.Append("WHERE [ConsumableType]= '").Append("Tap").Append("' AND [Alias] ='Master' AND [Dia]>0 AND [Length]>0 ");

                SqlCommand cmdDB = new SqlCommand();
                cmdDB = Conn.CreateCommand();
                cmdDB.CommandText = CmdStr.ToString();
                Conn.Open();
                using (IDataReader rdr = cmdDB.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        int ntoolNum = CaldeVo.Common.myConvertor.ToInt16(rdr[1]);
                        if (ntoolNum > 0)
                        {
                            String ntoolID = CaldeVo.Common.myConvertor.ToString(rdr[0]);
                            String TPIstr = SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", ntoolID);
                            decimal nTPI = CaldeVo.Common.myConvertor.ToDecimal(SQLFunctions.SelectOneField(TPIstr, myStaticVar.ConnStrTWMDB));
                            // A pitch of zero or below counts as missing. break ends the scan at
                            // the first hit, so the result is true as soon as one tap lacks a
                            // pitch.
                            if (nTPI <= 0)
                            {
                                ExistTapNoTPI = true;
                                break;
                            }
                        }
                    }
                    rdr.Close();
                }
                Conn.Close();

                // false means either no tap rows at all or every tap has a positive pitch.
                return ExistTapNoTPI;
            }
        }
        /// <summary>
        /// Same scan as ChkTWTlTapNoTPIExist, but over BinTool, with pitches from BinTlTapPitch. It
        /// filters on Dia only, without the Alias or Length conditions.
        /// </summary>
        private Boolean ChkBinTlTapNoTPIExist()
        {
            Boolean ExistTapNoTPI = false;
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder CmdStr = new StringBuilder();
                CmdStr.AppendLine("SELECT [ToolID],[ToolNum]");
                CmdStr.Append("FROM [dbo].[").Append("BinTool").AppendLine("]");
                CmdStr.Append("WHERE [ConsumableType]= '").Append("Tap").Append("' AND [Dia]>0 ");
                SqlCommand cmdDB = new SqlCommand();
                cmdDB = Conn.CreateCommand();
                cmdDB.CommandText = CmdStr.ToString();
                Conn.Open();
                using (IDataReader rdr = cmdDB.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        int ntoolNum = CaldeVo.Common.myConvertor.ToInt16(rdr[1]);
                        if (ntoolNum > 0)
                        {
                            String ntoolID = CaldeVo.Common.myConvertor.ToString(rdr[0]);
                            String TPIstr = SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", ntoolID);
                            decimal nTPI = CaldeVo.Common.myConvertor.ToDecimal(SQLFunctions.SelectOneField(TPIstr, myStaticVar.ConnStrTWMDB));
                            if (nTPI <= 0)
                            {
                                ExistTapNoTPI = true;
                                break;
                            }
                        }
                    }
                    rdr.Close();
                }
                Conn.Close();
                return ExistTapNoTPI;
            }
        }

        /// <summary>
        /// Same scan over CMTool, with pitches from CMTlTapPitch, filtered only on Dia.
        /// </summary>
        private Boolean ChkCMTlTapNoTPIExist()
        {
            Boolean ExistTapNoTPI = false;
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder CmdStr = new StringBuilder();
                CmdStr.AppendLine("SELECT [ToolID],[ToolNum]");
                CmdStr.Append("FROM [dbo].[").Append("CMTool").AppendLine("]");
                CmdStr.Append("WHERE [ConsumableType]= '").Append("Tap").Append("' AND [Dia]>0 ");
                SqlCommand cmdDB = new SqlCommand();
                cmdDB = Conn.CreateCommand();
                cmdDB.CommandText = CmdStr.ToString();
                Conn.Open();
                using (IDataReader rdr = cmdDB.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        int ntoolNum = CaldeVo.Common.myConvertor.ToInt16(rdr[1]);
                        if (ntoolNum > 0)
                        {
                            String ntoolID = CaldeVo.Common.myConvertor.ToString(rdr[0]);
                            String TPIstr = SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", ntoolID);
                            decimal nTPI = CaldeVo.Common.myConvertor.ToDecimal(SQLFunctions.SelectOneField(TPIstr, myStaticVar.ConnStrTWMDB));
                            if (nTPI <= 0)
                            {
                                ExistTapNoTPI = true;
                                break;
                            }

                        }
                    }
                    rdr.Close();
                }
                Conn.Close();
                return ExistTapNoTPI;
            }
        }

        private Boolean ChkTapWithoutTPIExist()
        {
            Boolean ExistTapNoTPI;
            // The || operator short-circuits. If the Tool table already has a tap without a pitch,
            // BinTool and CMTool are not queried at all.
            ExistTapNoTPI = ChkTWTlTapNoTPIExist() || ChkBinTlTapNoTPIExist() || ChkCMTlTapNoTPIExist();
            if (ExistTapNoTPI)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Turning on Advanced requires every tap to have a pitch. If some lack one, the
        /// TlListNeedAddDataFrm dialog is shown so the data can be added, and the check runs again.
        /// The flag is saved only if that second check passes. Errors go to MsgLab, and AdvancedVer
        /// is left unchanged.
        /// </summary>
        private void TurnOnAdvanced()
        {
            try
            {
                if (ChkTapWithoutTPIExist())
                {
                    TlListNeedAddDataFrm TlLstForm = new TlListNeedAddDataFrm(TlListNeedAddDataFrm.AdvancedConsumableEnum.TurnOnAdvanced);
                    this.ShowDialogForm(TlLstForm);
                    // Runs again after the dialog closes. If any tap still lacks a pitch, the
                    // method returns before anything is written.
                    if (ChkTapWithoutTPIExist())
                    {
                        MsgLab.Text = "Failed to turn on \"Advanced Tool Management\" because there are some taps without pitch value!";
                        return;
                    }
                }
                String cmdStr;
                cmdStr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "AdvancedVer");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);
                // The static copy changes only after UpdateTables returns without throwing, so
                // memory never claims Advanced when the write failed.
                myStaticVar.AdvancedVer = true;

            }
            catch (System.Exception ex)
            { MsgLab.Text = ex.Message; }
        }

        private void GetAllTapHaveTPI(List<int> TapTnList)
        {
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("SELECT [ToolID]");
        }

        #endregion

        //*****************************************************************
        private void MasterMainClick(int cursorX, int cursorY)
        {
            // Regions are tested in a fixed order and the first match wins, with a return after
            // each. Shared RectArray areas come first, then this form's myRectArray areas. A click
            // outside every region does nothing.
            if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.Help(this.GetType().Name, this);
                return;
            }

            if (RectArray[2].IsInside(cursorX, cursorY))
            {
                this.ExitClickFn();
                return;
            }

            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                this.ReturnFn();
                return;
            }

            if (RectArray[5].IsInside(cursorX, cursorY))
            {
                // Turn On The Advanced or Basic Version
                TurnOnOffAdvancedClick();
                return;
            }

            // The event log screen is Advanced-only. Navigation here means naming the target form
            // in TWformObject.Run and then closing this form.
            if (RectArray[10].IsInside(cursorX, cursorY))
            {
                if (myStaticVar.AdvancedVer)
                {
                    TWformObject.Run = typeof(EventLogFrm).Name;
                    this.Close();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
                return;
            }

            // Opens the passcode page in place. SetBkgImage then hides the main-page toggles and
            // swaps the background.
            if (RectArray[11].IsInside(cursorX, cursorY))
            {
                this.SetPwdFn();
                this.SetBkgImage();
                return;
            }

            if (RectArray[15].IsInside(cursorX, cursorY))
            {
                if (myStaticVar.AdvancedVer)
                {
                    myFunctionModel.Help("NextVersion", this);
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
                return;
            }

            if (RectArray[17].IsInside(cursorX, cursorY))
            {
                // SPC
                if (!CaldeVo.Common.myStaticVar.AdvancedVer)
                {
                    ManagementVerRequiredMsg();
                }
                return;
            }

            // Tells UserAccount it was opened from this form before handing over to it.
            if (RectArray[18].IsInside(cursorX, cursorY))
            {
                // User Account
                UserAccount.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(UserAccount).Name;
                this.Close();
                return;
            }

            if (RectArray[19].IsInside(cursorX, cursorY))
            {
                //Parameter Page
                if (!CaldeVo.Common.myStaticVar.AdvancedVer)
                {
                    ManagementVerRequiredMsg();
                }
                return;
            }

            // Hides this form while the modal dialog runs. If the dialog reports Exit, this form
            // exits too. Otherwise it reappears. The dialog is disposed on both paths.
            if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                // Expand Machine
                ExpandMachFrm ExpndMachFrm = new ExpandMachFrm();
                this.Hide();
                ExpndMachFrm.ShowDialog(this);
                if (ExpndMachFrm.Exit == true)
                {
                    ExpndMachFrm.Dispose();
                    this.ExitClickFn();
                }
                else
                {
                    this.Show();
                    ExpndMachFrm.Dispose();
                }
                return;
            }
            if (myRectArray[1].IsInside(cursorX, cursorY))
            {
                // Expand Tool Wall System
                ExpTWSysFrm ExpndTWSysFrm = new ExpTWSysFrm();
                this.Hide();
                ExpndTWSysFrm.ShowDialog(this);
                if (ExpndTWSysFrm.Exit == true)
                {
                    ExpndTWSysFrm.Dispose();
                    this.ExitClickFn();
                }
                else
                {
                    this.Show();
                    ExpndTWSysFrm.Dispose();
                }
                return;
            }


            // Turns the not-returned-tool report on by moving the button to its 'on' location and
            // persisting the value. Turning it on resets nothing.
            if (myRectArray[2].IsInside(cursorX, cursorY))
            {
                //report-not-return tools ON
                SetNoTlRptOnLoc();
                SaveRptNotTlVal(true);
                myStaticVar.RptNotRtnTl = true;
                return;
            }
            if (myRectArray[3].IsInside(cursorX, cursorY))
            {
                // Report not returend tools OFF
                if (myStaticVar.TlLifeOn)
                {
                    string m_str = "TurnOffToolRoom";
                    WarnForm warnForm = new WarnForm(m_str);
                    this.Hide();
                    warnForm.ShowDialog(this);
                    if (warnForm.dialogResult == DialogResult.Yes)
                    {
						SetNoTlRptOffLoc();
                        SaveRptNotTlVal(false);
                        myStaticVar.RptNotRtnTl = false;
                        ResetAllNotRtnTlOK();

                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "ToolLife")) == 1)
                        {

                            myStaticVar.TlLifeOn = false;
                            TlLifeOnOffBttn.On = false;

                        }
                        this.Show();
                        warnForm.Dispose();
                    }
                    else
					{
						this.Show();
						warnForm.Dispose();
					}
                }
				else
                {
                    // With tool life already off, the report is turned off directly. In-tray tools
                    // are reset to 'OK' and the not-returned list is cleared.
                    SetNoTlRptOffLoc();
                    SaveRptNotTlVal(false);
                    myStaticVar.RptNotRtnTl = false;
                    ResetAllNotRtnTlOK();
                }
                return;
            }

            // In Basic, a click here does nothing.
            if (myRectArray[4].IsInside(cursorX, cursorY))
            {
                // Financials
                if (CaldeVo.Common.myStaticVar.AdvancedVer)
                {
                    myFunctionModel.Help("NextVersion", this);
                }
                return;
            }

            if (myRectArray[5].IsInside(cursorX, cursorY))
            {
                TWformObject.Run = typeof(SystemControl).Name;
                this.Close();
            }
        }

        /// <summary>
        /// Returns the tool numbers of every 'In Tray' Tool row and every 'In Tray' TlAssembly row
        /// for one machine type. The numbers come from the IDs themselves. The list can hold the
        /// same number twice if a tool and an assembly share it.
        /// </summary>
        private List<int> GetAllInTrayTlofMachTlType(String machTlType)
        {
            List<int> TlNumInTrayList = new List<int>();
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder CmdStr = new StringBuilder();
                CmdStr.Append("SELECT [ToolID] FROM [dbo].[").Append("Tool").AppendLine("]");
                CmdStr.Append("WHERE [UseStatus] = '").Append("In Tray").Append("' AND [MachTlType] = @MachTlType");
                SqlCommand cmdDB = new SqlCommand();
                cmdDB = Conn.CreateCommand();
                cmdDB.CommandText = CmdStr.ToString();
                // The machine type is passed as a parameter, not spliced into the SQL. A null type
                // is sent as an empty string.
                cmdDB.Parameters.AddWithValue("@MachTlType", machTlType ?? String.Empty);
                Conn.Open();
                using (IDataReader rdr = cmdDB.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        String toolID = CaldeVo.Common.myConvertor.ToString(rdr[0]);
                        // IDs are the machine-type prefix followed by the number. For example,
                        // with type "AB", ToolID "AB12" gives Substring(2) = "12", so 12 is added.
                        int ntoolNum = CaldeVo.Common.myConvertor.ToInt32(toolID.Substring(machTlType.Length));
                        TlNumInTrayList.Add(ntoolNum);
                    }
                    rdr.Close();
                }
                Conn.Close();
            }

            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder CmdStr = new StringBuilder();
                CmdStr.Append("SELECT [TlHdID] FROM [dbo].[").Append("TlAssembly").AppendLine("]");
                CmdStr.Append("WHERE [UseStatus] = '").Append("In Tray")
                    .Append("' AND [TlHdID] LIKE @TlHdIDPattern");
                SqlCommand cmdDB = new SqlCommand();
                cmdDB = Conn.CreateCommand();
                cmdDB.CommandText = CmdStr.ToString();
                // A LIKE pattern ending in % matches every TlHdID that starts with the machine
                // type. The number is then cut from the ID after that prefix, the same way as for
                // Tool rows.
                cmdDB.Parameters.AddWithValue("@TlHdIDPattern", machTlType + "%");
                Conn.Open();
                using (IDataReader rdr = cmdDB.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        String TlAsblID = CaldeVo.Common.myConvertor.ToString(rdr[0]);
                        int ntoolNum = CaldeVo.Common.myConvertor.ToInt32(TlAsblID.Substring(machTlType.Length));
                        TlNumInTrayList.Add(ntoolNum);
                    }
                    rdr.Close();
                }
                Conn.Close();
            }

            return TlNumInTrayList;
        }


        /// <summary>
        /// In memory, only tools of the chosen machine type are set back to 'OK'. The database
        /// batch that follows sets every 'In Tray' Tool and TlAssembly row to 'OK' and deletes all
        /// NotReturnedTl rows. Memory is updated first, so a failing batch leaves the objects
        /// changed while the table is not.
        /// </summary>
        private void ResetAllNotRtnTlOK()
        {
            List<int> TlNumInTrayList = GetAllInTrayTlofMachTlType(CaldeVo.Common.myStaticVar.MachTlTypeChosen);
            for (int i = 0; i < TlNumInTrayList.Count; i++)
            {
                TWformObject.Instance.tool[TlNumInTrayList[i] - 1].UseStatus = "OK";
            }

            // The three statements are sent as one batch, separated by the newlines from
            // AppendLine.
            StringBuilder CmdStr = new StringBuilder();
            CmdStr.Append("UPDATE [dbo].[Tool] SET [UseStatus] ='").Append("OK").AppendLine("'");
            CmdStr.Append("WHERE [UseStatus] = '").Append("In Tray").AppendLine("'");
            CmdStr.Append("UPDATE [dbo].[TlAssembly] SET [UseStatus] ='").Append("OK").AppendLine("'");
            CmdStr.Append("WHERE [UseStatus] = '").Append("In Tray").AppendLine("'");
            CmdStr.Append("DELETE FROM [dbo].[").Append("NotReturnedTl").AppendLine("]");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr.ToString());
        }

        /// <summary>
        /// Writes ReportRtnTl to MiscBool and keeps myStaticVar.RptNotRtnTl in step.
        /// </summary>
        private void SaveRptNotTlVal(Boolean value)
        {
            //Save to database
            String cmdstr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", value, "Name", "ReportRtnTl");
            // If the UPDATE does not hit exactly one row, for example when the ReportRtnTl row
            // does not exist yet, a new Name/Value row is inserted with the bool's text, "True" or
            // "False".
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstr) != 1)  //失败了
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "ReportRtnTl", value.ToString());
            }
            myStaticVar.RptNotRtnTl = value;
        }

        /// <summary>
        /// The button's position, not its On property, shows which state the report is in. Load and
        /// MasterMainClick call these two methods to keep the position matched to the flag.
        /// </summary>
        private void SetNoTlRptOnLoc()
        {
            NoTlRptOnOffBttn.Location = new System.Drawing.Point(484, 568);
        }
        private void SetNoTlRptOffLoc()
        {
            NoTlRptOnOffBttn.Location = new System.Drawing.Point(594, 568);
        }

        //********************************************************************
        private void MasterMainDoubleClick(int cursorX, int cursorY)
        {
            // A double-click anywhere other than the active regions minimizes the form. WinForms
            // raises Click before DoubleClick, so double-clicking an active region also runs that
            // region's click action once. Regions 17 and 19 are not in this list, so
            // double-clicking them minimizes.
            if (!(
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[5].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[15].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[2].IsInside(cursorX, cursorY) ||
                myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[4].IsInside(cursorX, cursorY) ||
                myRectArray[5].IsInside(cursorX, cursorY)
                ))
                this.WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// Used after a failed validation, so the user starts both entries again from the first
        /// box.
        /// </summary>
        private void ResetPwdTextBox()
        {
            Password1.Text = "";
            Password2.Text = "";
            this.SetFocus(Password1);
        }



        //*****************************************************************
        private void SaveFn()
        {
            // NSavepic is hidden only on the passcode page with at least one box filled in. Save
            // therefore does nothing while both boxes are empty.
            if (NSavepic.Visible == false)
            {
                // Both entries must pass myFunctionModel.ChkPwdFormat. A failure clears both
                // boxes.
                if (!myFunctionModel.ChkPwdFormat(Password1.Text) || !myFunctionModel.ChkPwdFormat(Password2.Text))
                {
                    MsgLab.Text = "Please input a 4 to 12 digit number!";
                    this.ResetPwdTextBox();
                    return;
                }
                if (Password1.Text != Password2.Text)
                {
                    MsgLab.Text = "The passcode are not the same! Please input again!";
                    this.ResetPwdTextBox();
                    return;
                }

                // if Password good
                string Pwd;
                // Only the MD5 string is saved. It is written for the user whose Name is in
                // TWformObject.Instance.user.
                Pwd = md5.getMD5ofStr(Password1.Text);
                String cmdStr = SQLFunctions.CmdUpdateOneVal("User", "Password", Pwd, "Name", TWformObject.Instance.user.Name);
                // Success requires exactly one updated row. On any other count the boxes keep
                // their text, nothing else is recorded, and only the background is redrawn.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr) == 1)  //成功返回 1	//更新账户密码
                {
                    TWformObject.Instance.user.Password = Pwd;
                    Password1.Text = "";
                    Password2.Text = "";
                    // change actMasterPwd val as true
                    cmdStr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "ActMasterPwd");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);

                    // Save Event Log here
                    StringBuilder SQLVal = new StringBuilder();
                    SQLVal.Append("Change Master password");
                    myFunctionModel.SaveEventLog(SQLVal.ToString(), "");
                    // ReturnFn either goes back to WelcomeFrm or, on the passcode page, returns to
                    // the main page.
                    this.ReturnFn();
                }

                // Runs whether or not the save succeeded, so the controls always match the page
                // ReturnFn may have switched to.
                SetBkgImage();
            }
        }

        private void ExitClickFn()
        {
            // When the form was opened from WelcomeFrm, exiting goes back there. Otherwise the
            // base form's ExitFn handles it.
            if (CallClassType == typeof(CaldeVo.Mainpage.WelcomeFrm).Name)
            {
                TWformObject.Run = typeof(CaldeVo.Mainpage.WelcomeFrm).Name;
                this.Close();
            }
            else
            {
                this.ExitFn();
            }
        }
        //*****************************************************************
        protected override void No16BttnFn()
        {
        }
        //*****************************************************************
        protected override void No16MouseMove()
        {
        }
        //*****************************************************************
        private void MasterPwdClick(int cursorX, int cursorY)
        {
            // On the passcode page, area 0 saves, 2 exits and 3 returns. Any other click goes to
            // the base form's keypad handler, which types into myTxtBox.
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                this.SaveFn();
                return;
            }
            if (RectArray[2].IsInside(cursorX, cursorY))
            {
                this.ExitClickFn();
                return;
            }
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                this.ReturnFn();
                return;
            }

            // Keypad presses reach the focused passcode box this way. UpdateSavePic then runs in
            // MasterAccount_Click.
            this.PadBaseClick(cursorX, cursorY);
        }

        //********************************************************************
        private void MasterPwdDoubleClick(int cursorX, int cursorY)
        {
            // Double-clicks on the save, exit and return areas, or on keypad key 16, are ignored.
            // Anywhere else minimizes the form.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                PadRect[16].IsInside(cursorX, cursorY))
            {
                //no code here
            }
            else
                this.WindowState = FormWindowState.Minimized;
        }

        //*******************************************
        protected override void ReturnFn()
        {
            // When the form was opened from WelcomeFrm, Return closes the form even from the
            // passcode page. Otherwise Return first steps back from the passcode page to the main
            // page, and only a second Return leaves for SetMainFrm.
            if (CallClassType == typeof(CaldeVo.Mainpage.WelcomeFrm).Name)
            {
                TWformObject.Run = typeof(CaldeVo.Mainpage.WelcomeFrm).Name;
                this.Close();
            }
            else
            {
                // Clearing and hiding both boxes before redrawing means a later visit to the
                // passcode page starts empty.
                if (PageShow == MasterPwdPage)
                {
                    PageShow = MasterMainPage;
                    Password2.Visible = false;
                    Password2.Text = "";
                    Password1.Visible = false;
                    Password1.Text = "";
                    this.SetBkgImage();

                }
                else
                {

                    TWformObject.Run = typeof(SetMainFrm).Name;
                    this.Close();
                }
            }
        }



        //*****************************************************************
        private void MasterAccount_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                // myFunctionModel.GetCursoXY turns the event into form coordinates. The same
                // coordinates are tested against every hit rectangle.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);
                switch (this.PageShow)
                {
                    case MasterPwdPage:
                        this.MasterPwdClick(cursorX, cursorY);
                        break;

                    default:
                        this.MasterMainClick(cursorX, cursorY);
                        break;
                }
                // A click can switch pages or change the boxes, so the save indicator is refreshed
                // after every dispatch.
                this.UpdateSavePic();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterMainMouseMove(int cursorX, int cursorY)
        {


            // Over areas that always act, the hand cursor shows. Over the Advanced-only areas the
            // hand shows only in Advanced and an arrow otherwise. The expand and report areas also
            // show a tooltip.
            if (RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[5].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                myRectArray[5].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[15].IsInside(cursorX, cursorY) ||
                myRectArray[4].IsInside(cursorX, cursorY))
            {
                if (myStaticVar.AdvancedVer)
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, (Form)this, "Click here to expand \"Machine\"");
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, (Form)this, "Click here to expand \"Tool Wall System\"");
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[2].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(this.toolTip1, (Form)this, "Set \"Tool Room\" be ON!");
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(this.toolTip1, (Form)this, "Set \"Tool Room\" be OFF!");
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                // Clears the form's tooltip once the pointer leaves every area, so old text does
                // not stay up.
                toolTip1.SetToolTip(this, "");
                myFunctionModel.SetArrowCursor(this);
            }
        }

        private void MasterPwdMouseMove(int cursorX, int cursorY)
        {

            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                // Outside the save, exit and return areas, the base form's keypad handles the
                // pointer.
                this.PadMouseMove(cursorX, cursorY);
            }
        }

        //*****************************************************************
        private void MasterAccount_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mouse-move events already carry form coordinates, so no conversion is needed
                // here, unlike in the click handlers.
                int cursorX = e.X;
                int cursorY = e.Y;
                switch (this.PageShow)
                {
                    case MasterPwdPage:
                        this.MasterPwdMouseMove(cursorX, cursorY);
                        break;

                    default:
                        this.MasterMainMouseMove(cursorX, cursorY);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //*********************************************************
        private void Password1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateSavePic();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //*****************************************************************
        private void UpdateSavePic()
        {
            if (this.PageShow == MasterPwdPage)
            {
                // On the passcode page the indicator shows only while both boxes are empty. Typing
                // into either box hides it, which in turn lets SaveFn proceed. On the main page it
                // is always hidden.
                if (Password1.Text != "" || Password2.Text != "")
                {
                    NSavepic.Visible = false;
                }
                else
                {
                    NSavepic.Visible = true;
                }
            }
            else
            {
                NSavepic.Visible = false;
            }
        }

        //***************************************************
        private void updateSecuOnOff(Boolean secuOn)
        {
            //Save to database
            String cmdstr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", secuOn, "Name", "MasterSecuOn");
            // The event log line is written only when the update hits exactly one row. Otherwise
            // the setting silently stays as it was in the database.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstr) == 1)
            {
                StringBuilder SQLVal = new StringBuilder();
                SQLVal.Append("Set [Master Security] be ");
                if (secuOn)
                {
                    SQLVal.Append("[On]");
                }
                else
                {
                    SQLVal.Append("[Off]");
                }
                myFunctionModel.SaveEventLog(SQLVal.ToString(), "");
            }
        }


        //*************************************************
        private void UpdateVerCheckOnOff(Boolean value)
        {
            String cmdstr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", value, "Name", "VersionCheck");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstr) == 1)
            {
                StringBuilder SQLVal = new StringBuilder();
                SQLVal.Append("Set [VersionCheck] be ");
                if (value)
                {
                    SQLVal.Append("[On]");
                }
                else
                {
                    SQLVal.Append("[Off]");
                }
                myFunctionModel.SaveEventLog(SQLVal.ToString(), "");
            }
            // Runs even if the write failed. It uses the button's current On state, so the label
            // follows the toggle regardless.
            UpdateShowNewVerInfo();
        }

        /// <summary>
        /// Fetches the newest version through myFunctionModel.GetNewVersionFromServer on every
        /// call, and stores it in myStaticVar.NewVersion. The label shows the newer version with
        /// its image only when checking is on and that version is strictly greater.
        /// </summary>
        private void UpdateShowNewVerInfo()
        {
            myStaticVar.NewVersion = myFunctionModel.GetNewVersionFromServer();

            // When checking is off, or nothing came back, the label shows the running version and
            // the no-update image, and no parsing happens.
            if (!VersionCheckBttn.On || myStaticVar.NewVersion == "")
            {
                newVerInfoLab.Text = myStaticVar.Version;
                SetNoNewVerImage();
                return;
            }
            // System.Version compares numerically, component by component: 1.10 is newer than 1.9.
            // A string it cannot parse makes the constructor throw. The caller's catch then shows
            // that message in MsgLab.
            Version v_new = new Version(CaldeVo.Common.myStaticVar.NewVersion);
            Version v_old = new Version(CaldeVo.Common.myStaticVar.Version);
            int seq = v_new.CompareTo(v_old);
            if (seq > 0)
            {
                newVerInfoLab.Text = myStaticVar.NewVersion;
                newVerInfoLab.Image = myGetImage.GetImage(".\\TW-Pictures\\Settings\\" + "MASTERNONnv-Stk.png");
            }
            else
            {
                newVerInfoLab.Text = myStaticVar.Version;
                SetNoNewVerImage();
            }
        }

        /// <summary>
        /// Sets only the label's image; the caller sets the text.
        /// </summary>
        private void SetNoNewVerImage()
        {
            newVerInfoLab.Image = myGetImage.GetImage(".\\TW-Pictures\\Settings\\" + "MASTERNONnvX-Stk.png");
        }

        //***************************************************
        private void updateBlockCurrTlOnOff(Boolean On)
        {
            //Save to database
            String cmdstr = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", On, "Name", "BlockCurrTl");
            // Same pattern as updateSecuOnOff, for the BlockCurrTl flag. The event log line is
            // written only on a one-row update.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstr) == 1)
            {
                StringBuilder SQLVal = new StringBuilder();
                SQLVal.Append("Set [Block TT active tools] be ");
                if (On)
                {
                    SQLVal.Append("[On]");
                }
                else
                {
                    SQLVal.Append("[Off]");
                }
                myFunctionModel.SaveEventLog(SQLVal.ToString(), "");
            }
        }


        /// <summary>
        /// The handler reads the button's On state after myFunctionModel.OnOffBttnClickFn has run
        /// and saves that state, so the stored flag follows what the button shows.
        /// </summary>
        private void SecOnOffBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myFunctionModel.OnOffBttnClickFn(SecOnOffBttn);
                if (SecOnOffBttn.On)
                {
                    this.updateSecuOnOff(true);
                }
                else
                {
                    this.updateSecuOnOff(false);
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Clears the old message first, then saves the button's new On state through
        /// updateBlockCurrTlOnOff.
        /// </summary>
        private void BlockCurrTlBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myFunctionModel.OnOffBttnClickFn(BlockCurrTlBttn);
                if (BlockCurrTlBttn.On)
                {
                    this.updateBlockCurrTlOnOff(true);
                }
                else
                {
                    this.updateBlockCurrTlOnOff(false);
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the tooltip on every mouse move over the button; there is no matching handler to
        /// clear it.
        /// </summary>
        private void BlockCurrTlBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, BlockCurrTlBttn, "Click here to turn ON or OFF for blocking tool tranfser active tools");
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //********************************************************************
        private void MasterAccount_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                // Uses the same coordinate conversion and page dispatch as single clicks.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);
                switch (this.PageShow)
                {
                    case MasterPwdPage:
                        this.MasterPwdDoubleClick(cursorX, cursorY);
                        break;

                    default:
                        this.MasterMainDoubleClick(cursorX, cursorY);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Like Password1_TextChanged, this keeps NSavepic in step so SaveFn is allowed once either
        /// box has text.
        /// </summary>
        private void Password2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateSavePic();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking a box empties it and makes it the keypad target. Any partial entry is
        /// discarded.
        /// </summary>
        private void Password1_Click(object sender, EventArgs e)
        {
            try
            {
                Password1.Text = "";
                this.SetFocus(Password1);
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same as Password1_Click, for the confirmation box.
        /// </summary>
        private void Password2_Click(object sender, EventArgs e)
        {
            try
            {
                Password2.Text = "";
                this.SetFocus(Password2);
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The new state is saved and the version label is refreshed at once through
        /// UpdateVerCheckOnOff.
        /// </summary>
        private void VersionCheckBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myFunctionModel.OnOffBttnClickFn(VersionCheckBttn);
                if (VersionCheckBttn.On)
                {
                    this.UpdateVerCheckOnOff(true);
                }
                else
                {
                    this.UpdateVerCheckOnOff(false);
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tooltip only; no state changes.
        /// </summary>
        private void VersionCheckBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, VersionCheckBttn, "Click here to turn ON or OFF for version check.");
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Downloading requires the user's Yes and a true result from ExitProg. The installer
        /// opened depends on the name myFunctionModel.getOSInfo returns: XP, Vista and 7 get one
        /// installer, Windows 8 and 10 another. Any other name opens nothing.
        /// </summary>
        public void DownloadTWM()
        {
            string message, title;
            message = "It will terminate the program when downloading the updates! Would you like to contine?";
            title = "Update Available";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;
            result = MessageBox.Show(message, title, buttons, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // ExitProg has to succeed before the browser opens. If it returns false, nothing
                // is downloaded.
                if (ExitProg())
                {
                    String osInfo = myFunctionModel.getOSInfo();
                    switch (osInfo)
                    {
                        case "Windows XP":
                        case "Windows Vista":
                        case "Windows 7":
                            myFunctionModel.LaunchBrowser("http://updates.example/exe612/TWManageInstaller.exe");
                            break;
                        case "Windows 8":
                        case "Windows 10":
                            myFunctionModel.LaunchBrowser("http://updates.example/exe612/TWManageInstallerWin8.exe");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the NewVersion value already stored, without contacting the version source
        /// again. Only a strictly newer version starts DownloadTWM. An empty or malformed stored
        /// value makes the Version constructor throw, and the catch shows that message.
        /// </summary>
        private void newVerInfoLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (VersionCheckBttn.On)
                {
                    Version v_new = new Version(CaldeVo.Common.myStaticVar.NewVersion);
                    Version v_old = new Version(CaldeVo.Common.myStaticVar.Version);
                    int seq = v_new.CompareTo(v_old);
                    if (seq > 0)
                        this.DownloadTWM();
                    else
                    {
                        MsgLab.Text = "The current program is the lastest version!";
                    }
                }
                else if (!VersionCheckBttn.On)
                {
                    MsgLab.Text = "Please turn on \"Version Check\"";
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The toggle's Load event syncs it with myStaticVar.TlLifeOn. The designer default of On =
        /// true would otherwise show until the first sync.
        /// </summary>
        private void TlLifeOnOffBttn_Load(object sender, EventArgs e)
        {
            try
            {
                ShowTlLifeONOFF();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Copies the static flag onto the toggle. Called on load and again after the tool-life
        /// dialog closes.
        /// </summary>
        private void ShowTlLifeONOFF()
        {
            if (myStaticVar.TlLifeOn)
                TlLifeOnOffBttn.On = true;
            else
                TlLifeOnOffBttn.On = false;


        }

        private void TlLifeOnOffBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Tool life may be changed only while both the Consumable module and the
                // not-returned-tool report are on. This is the counterpart of the report-off
                // branch in MasterMainClick, which also turns tool life off.
                if (!myStaticVar.ConsumEnabled || !myStaticVar.RptNotRtnTl)
                {
                    MsgLab.Text = "Tool Life is supported only when Tool Room and 'Consumable' module are enabled!";
                    return;
                }
                // Places the dialog 417 pixels to the right of this form's left edge, at the same
                // top.
                TlLifeOnOffFrm tlLifeForm = new TlLifeOnOffFrm(this.Location.X + 417, this.Location.Y);
                tlLifeForm.ShowDialog(this);
                // The toggle is redrawn from whatever TlLifeOnOffFrm left in myStaticVar.TlLifeOn;
                // this handler does not write the flag itself.
                ShowTlLifeONOFF();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tooltip only; no state changes.
        /// </summary>
        private void TlLifeOnOffBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, TlLifeOnOffBttn, "Turn ON/OFF tool life");
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Standard designer dispose. The components container is disposed only when managed
        /// disposal is requested.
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
        /// Designer-style layout. NoTlRptOnOffBttn starts at the 'on' location, and Load then moves
        /// it to match the stored flag. Each SetChildIndex(x, 0) moves a control to the front, so
        /// the last call, for MsgLab, leaves the message label above every other control.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.Password1 = new CaldeVo.Common.TextBoxEx();
            this.BlockCurrTlBttn = new OnOffButton.OnOffButton();
            this.SecOnOffBttn = new OnOffButton.OnOffButton();
            this.Password2 = new CaldeVo.Common.TextBoxEx();
            this.VersionCheckBttn = new OnOffButton.OnOffButton();
            this.newVerInfoLab = new System.Windows.Forms.Label();
            this.TlLifeOnOffBttn = new OnOffButton.OnOffButton();
            this.NoTlRptOnOffBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 46;
            this.NSavepic.TabStop = false;
            // 
            // Password1
            // 
            this.Password1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Password1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Password1.Location = new System.Drawing.Point(560, 373);
            this.Password1.Name = "Password1";
            this.Password1.PasswordChar = '*';
            this.Password1.Size = new System.Drawing.Size(174, 24);
            this.Password1.TabIndex = 49;
            this.Password1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Password1.TextChanged += new System.EventHandler(this.Password1_TextChanged);
            this.Password1.Click += new System.EventHandler(this.Password1_Click);
            // 
            // BlockCurrTlBttn
            // 
            this.BlockCurrTlBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.BlockCurrTlBttn.AutoAlignText = true;
            this.BlockCurrTlBttn.BackColor = System.Drawing.Color.Transparent;
            this.BlockCurrTlBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BlockCurrTlBttn.DrawHeigth = 42;
            this.BlockCurrTlBttn.DrawingX = 14;
            this.BlockCurrTlBttn.DrawingY = 8;
            this.BlockCurrTlBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            this.BlockCurrTlBttn.DrawWidth = 68;
            this.BlockCurrTlBttn.EdgeColor = System.Drawing.Color.Black;
            this.BlockCurrTlBttn.FlashOn = false;
            this.BlockCurrTlBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlockCurrTlBttn.Location = new System.Drawing.Point(651, 620);
            this.BlockCurrTlBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.BlockCurrTlBttn.Name = "BlockCurrTlBttn";
            this.BlockCurrTlBttn.OffFillColor = System.Drawing.Color.Red;
            this.BlockCurrTlBttn.OffText = "OFF";
            this.BlockCurrTlBttn.OffTextX = 25;
            this.BlockCurrTlBttn.OffTextY = 21;
            this.BlockCurrTlBttn.On = false;
            this.BlockCurrTlBttn.OnFillColor = System.Drawing.Color.Lime;
            this.BlockCurrTlBttn.OnText = "ON";
            this.BlockCurrTlBttn.OnTextX = 32;
            this.BlockCurrTlBttn.OnTextY = 21;
            this.BlockCurrTlBttn.ShowText = true;
            this.BlockCurrTlBttn.Size = new System.Drawing.Size(98, 98);
            this.BlockCurrTlBttn.TabIndex = 50;
            this.BlockCurrTlBttn.TextColor = System.Drawing.Color.Yellow;
            this.BlockCurrTlBttn.Thickness = 0F;
            this.BlockCurrTlBttn.Click += new System.EventHandler(this.BlockCurrTlBttn_Click);
            this.BlockCurrTlBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BlockCurrTlBttn_MouseMove);
            // 
            // SecOnOffBttn
            // 
            this.SecOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.SecOnOffBttn.AutoAlignText = true;
            this.SecOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.SecOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SecOnOffBttn.DrawHeigth = 42;
            this.SecOnOffBttn.DrawingX = 14;
            this.SecOnOffBttn.DrawingY = 8;
            this.SecOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            this.SecOnOffBttn.DrawWidth = 68;
            this.SecOnOffBttn.EdgeColor = System.Drawing.Color.Black;
            this.SecOnOffBttn.FlashOn = false;
            this.SecOnOffBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SecOnOffBttn.Location = new System.Drawing.Point(893, 620);
            this.SecOnOffBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.SecOnOffBttn.Name = "SecOnOffBttn";
            this.SecOnOffBttn.OffFillColor = System.Drawing.Color.Red;
            this.SecOnOffBttn.OffText = "OFF";
            this.SecOnOffBttn.OffTextX = 25;
            this.SecOnOffBttn.OffTextY = 21;
            this.SecOnOffBttn.On = false;
            this.SecOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.SecOnOffBttn.OnText = "ON";
            this.SecOnOffBttn.OnTextX = 32;
            this.SecOnOffBttn.OnTextY = 21;
            this.SecOnOffBttn.ShowText = true;
            this.SecOnOffBttn.Size = new System.Drawing.Size(98, 98);
            this.SecOnOffBttn.TabIndex = 51;
            this.SecOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.SecOnOffBttn.Thickness = 0F;
            this.SecOnOffBttn.Click += new System.EventHandler(this.SecOnOffBttn_Click);
            // 
            // Password2
            // 
            this.Password2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Password2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Password2.Location = new System.Drawing.Point(560, 434);
            this.Password2.Name = "Password2";
            this.Password2.PasswordChar = '*';
            this.Password2.Size = new System.Drawing.Size(174, 24);
            this.Password2.TabIndex = 52;
            this.Password2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Password2.TextChanged += new System.EventHandler(this.Password2_TextChanged);
            this.Password2.Click += new System.EventHandler(this.Password2_Click);
            // 
            // VersionCheckBttn
            // 
            this.VersionCheckBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.VersionCheckBttn.AutoAlignText = true;
            this.VersionCheckBttn.BackColor = System.Drawing.Color.Transparent;
            this.VersionCheckBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VersionCheckBttn.DrawHeigth = 42;
            this.VersionCheckBttn.DrawingX = 14;
            this.VersionCheckBttn.DrawingY = 8;
            this.VersionCheckBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            this.VersionCheckBttn.DrawWidth = 68;
            this.VersionCheckBttn.EdgeColor = System.Drawing.Color.Black;
            this.VersionCheckBttn.FlashOn = false;
            this.VersionCheckBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionCheckBttn.Location = new System.Drawing.Point(531, 620);
            this.VersionCheckBttn.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.VersionCheckBttn.Name = "VersionCheckBttn";
            this.VersionCheckBttn.OffFillColor = System.Drawing.Color.Red;
            this.VersionCheckBttn.OffText = "OFF";
            this.VersionCheckBttn.OffTextX = 25;
            this.VersionCheckBttn.OffTextY = 21;
            this.VersionCheckBttn.On = false;
            this.VersionCheckBttn.OnFillColor = System.Drawing.Color.Lime;
            this.VersionCheckBttn.OnText = "ON";
            this.VersionCheckBttn.OnTextX = 32;
            this.VersionCheckBttn.OnTextY = 21;
            this.VersionCheckBttn.ShowText = true;
            this.VersionCheckBttn.Size = new System.Drawing.Size(98, 98);
            this.VersionCheckBttn.TabIndex = 53;
            this.VersionCheckBttn.TextColor = System.Drawing.Color.Yellow;
            this.VersionCheckBttn.Thickness = 0F;
            this.VersionCheckBttn.Click += new System.EventHandler(this.VersionCheckBttn_Click);
            this.VersionCheckBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VersionCheckBttn_MouseMove);
            // 
            // newVerInfoLab
            // 
            this.newVerInfoLab.BackColor = System.Drawing.Color.Transparent;
            this.newVerInfoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.newVerInfoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newVerInfoLab.ForeColor = System.Drawing.Color.White;
            this.newVerInfoLab.Location = new System.Drawing.Point(814, 18);
            this.newVerInfoLab.Name = "newVerInfoLab";
            this.newVerInfoLab.Size = new System.Drawing.Size(195, 92);
            this.newVerInfoLab.TabIndex = 54;
            this.newVerInfoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.newVerInfoLab.Click += new System.EventHandler(this.newVerInfoLab_Click);
            // 
            // TlLifeOnOffBttn
            // 
            this.TlLifeOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlLifeOnOffBttn.AutoAlignText = false;
            this.TlLifeOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLifeOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLifeOnOffBttn.DrawHeigth = 30;
            this.TlLifeOnOffBttn.DrawingX = 79;
            this.TlLifeOnOffBttn.DrawingY = 67;
            this.TlLifeOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            this.TlLifeOnOffBttn.DrawWidth = 30;
            this.TlLifeOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.TlLifeOnOffBttn.FlashOn = false;
            this.TlLifeOnOffBttn.Location = new System.Drawing.Point(282, 501);
            this.TlLifeOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.TlLifeOnOffBttn.Name = "TlLifeOnOffBttn";
            this.TlLifeOnOffBttn.OffFillColor = System.Drawing.Color.White;
            this.TlLifeOnOffBttn.OffText = "OFF";
            this.TlLifeOnOffBttn.OffTextX = 35;
            this.TlLifeOnOffBttn.OffTextY = 35;
            this.TlLifeOnOffBttn.On = true;
            this.TlLifeOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TlLifeOnOffBttn.OnText = "ON";
            this.TlLifeOnOffBttn.OnTextX = 35;
            this.TlLifeOnOffBttn.OnTextY = 35;
            this.TlLifeOnOffBttn.ShowText = false;
            this.TlLifeOnOffBttn.Size = new System.Drawing.Size(111, 101);
            this.TlLifeOnOffBttn.TabIndex = 55;
            this.TlLifeOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.TlLifeOnOffBttn.Thickness = 0F;
            this.TlLifeOnOffBttn.Load += new System.EventHandler(this.TlLifeOnOffBttn_Load);
            this.TlLifeOnOffBttn.Click += new System.EventHandler(this.TlLifeOnOffBttn_Click);
            this.TlLifeOnOffBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLifeOnOffBttn_MouseMove);
            // 
            // NoTlRptOnOffBttn
            // 
            this.NoTlRptOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.NoTlRptOnOffBttn.AutoAlignText = false;
            this.NoTlRptOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.NoTlRptOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoTlRptOnOffBttn.DrawHeigth = 30;
            this.NoTlRptOnOffBttn.DrawingX = 0;
            this.NoTlRptOnOffBttn.DrawingY = 0;
            this.NoTlRptOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            this.NoTlRptOnOffBttn.DrawWidth = 30;
            this.NoTlRptOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.NoTlRptOnOffBttn.FlashOn = false;
            this.NoTlRptOnOffBttn.Location = new System.Drawing.Point(484, 568);
            this.NoTlRptOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.NoTlRptOnOffBttn.Name = "NoTlRptOnOffBttn";
            this.NoTlRptOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.NoTlRptOnOffBttn.OffText = "OFF";
            this.NoTlRptOnOffBttn.OffTextX = 35;
            this.NoTlRptOnOffBttn.OffTextY = 35;
            this.NoTlRptOnOffBttn.On = true;
            this.NoTlRptOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.NoTlRptOnOffBttn.OnText = "ON";
            this.NoTlRptOnOffBttn.OnTextX = 35;
            this.NoTlRptOnOffBttn.OnTextY = 35;
            this.NoTlRptOnOffBttn.ShowText = false;
            this.NoTlRptOnOffBttn.Size = new System.Drawing.Size(32, 32);
            this.NoTlRptOnOffBttn.TabIndex = 56;
            this.NoTlRptOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.NoTlRptOnOffBttn.Thickness = 0F;
            // 
            // MasterAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NoTlRptOnOffBttn);
            this.Controls.Add(this.VersionCheckBttn);
            this.Controls.Add(this.Password2);
            this.Controls.Add(this.TlLifeOnOffBttn);
            this.Controls.Add(this.SecOnOffBttn);
            this.Controls.Add(this.Password1);
            this.Controls.Add(this.BlockCurrTlBttn);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.newVerInfoLab);
            this.Name = "MasterAccount";
            this.Text = "MasterAccount";
            this.Load += new System.EventHandler(this.MasterAccount_Load);
            this.DoubleClick += new System.EventHandler(this.MasterAccount_DoubleClick);
            this.Click += new System.EventHandler(this.MasterAccount_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MasterAccount_MouseMove);
            this.Controls.SetChildIndex(this.newVerInfoLab, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.BlockCurrTlBttn, 0);
            this.Controls.SetChildIndex(this.Password1, 0);
            this.Controls.SetChildIndex(this.SecOnOffBttn, 0);
            this.Controls.SetChildIndex(this.TlLifeOnOffBttn, 0);
            this.Controls.SetChildIndex(this.Password2, 0);
            this.Controls.SetChildIndex(this.VersionCheckBttn, 0);
            this.Controls.SetChildIndex(this.NoTlRptOnOffBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created in InitializeComponent. SetBkgImage, SetCmpntVisiblityForAdvanBasic, SetPwdFn
        /// and ReturnFn switch their visibility between pages.
        /// </summary>
        private PictureBox NSavepic;
        private TextBoxEx Password1;
        private OnOffButton.OnOffButton BlockCurrTlBttn;
        private OnOffButton.OnOffButton SecOnOffBttn;
        private TextBoxEx Password2;
        private OnOffButton.OnOffButton VersionCheckBttn;
        private Label newVerInfoLab;
        private OnOffButton.OnOffButton TlLifeOnOffBttn;
        private OnOffButton.OnOffButton NoTlRptOnOffBttn;
    }
}
