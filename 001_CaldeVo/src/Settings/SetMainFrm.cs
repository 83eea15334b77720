/*
 * Runs a settings screen whose clicks are matched against two sets of rectangles: the RectArray
 * entries and the six local rectangles that myInitial builds. On load it reads the buy type and
 * the saved tool-wall view, moves two on/off buttons to mark the chosen tool-wall and common-tool
 * views, and shows the lock overlay when myStaticVar.SystemLocked is set. A click either changes a
 * view and saves it to the MiscString table, locks the system through MiscBool, opens a dialog, or
 * moves to another form by setting TWformObject.Run and closing. While the system is locked, only
 * the unlock area acts. Printing queries the Tool, TlHolder, BinTool and CMTool tables for each
 * machine type, lays the rows out as fixed-width text, writes them to a file and opens a print
 * form on that file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using myFunctions = CaldeVo.Common.myFunctionModel;
using CaldeVo.Common;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace CaldeVo.Settings
{    
    public partial class SetMainFrm : my16BttnForm
    {
        /// <summary>
        /// Local hotspots, which myInitial fills in a fixed order. Click, MouseMove and DoubleClick
        /// index them by position: 0 marketplace, 1 icon view, 2 real view, 3 tool-wall list view,
        /// 4 lock, 5 unlock. Reordering the initializer changes which action each area triggers.
        /// The array is null until Load calls myInitial.
        /// </summary>
        MyRectangle[] myRectArray;

        MyRectangle MarketRect = new MyRectangle(205, 36, 385, 209);

        /// <summary>
        /// The three view areas share one vertical position, and their x values grow from left to
        /// right. The matching x positions of the TWviewOnOffBttn indicator (236, 346, 468) grow in
        /// the same order.
        /// </summary>
        MyRectangle TWiconViewRect = new MyRectangle(160, 503, 110, 102);
        MyRectangle TWImgViewRect = new MyRectangle(271, 503, 122, 102);
        MyRectangle TWListViewRect = new MyRectangle(395, 503, 110, 102);

        /// <summary>
        /// While unlocked, Click tests only the lock area; while locked, it tests only the unlock
        /// area.
        /// </summary>
        MyRectangle LockSysRect = new MyRectangle(815, 126, 92, 88);
        MyRectangle UnLockSysRect = new MyRectangle(922, 126, 86, 88);        

        /// <summary>
        /// The buy type is read once per load. Load treats only "Hardware" as keeping the saved
        /// views. Click refuses the tool-wall choices only for "Subscription" and "Purchase", so
        /// any other value may pick them.
        /// </summary>
        string twBuyType;
        public SetMainFrm()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its child controls bottom to top
        /// with double buffering. This limits flicker when the background image and the overlapping
        /// pictures, labels and buttons repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;

                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        void myInitial()
        {            
            // The order of this initializer sets the index of each area used by the three mouse
            // handlers; see the field comment for the mapping.
            myRectArray  = new MyRectangle[] {
                 MarketRect
                , TWiconViewRect
                , TWImgViewRect
                , TWListViewRect

                , LockSysRect
                , UnLockSysRect                
            };

            // The array is passed by ref so the helper can replace or adjust its rectangles. Every
            // later hit test reads the array as the helper leaves it.
            myFunctions.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Shows or hides the lock overlay using only myStaticVar.SystemLocked, so callers must set
        /// that flag first. Load, LockSystem and CallSecuGuid each call this after the flag may
        /// have been set.
        /// </summary>
        void ShowSystemLock()
        {
            if (myStaticVar.SystemLocked)
            {
                pictureBox1.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                // The unlock hint compares the user's Name, not UserType, with "Master". A user
                // named "Master" sees "Master to unlock"; a user named N sees "N or Master to
                // unlock".
                string name = TWformObject.Instance.user.Name;
                label2.Text = "System is locked";
                if(name=="Master")
                {
                    label1.Text = name + " to unlock";
                }
                else
                {
                    label1.Text = name + " or Master to unlock";
                }                
            }
            else
            {
                // The picture is hidden together with the labels, because the picture's own click
                // handler reports the lock.
                pictureBox1.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
            }
        }

        /// <summary>
        /// Loads three images from paths relative to the working directory. If one load throws, the
        /// images after it are not loaded, and the exception message goes to MsgLab instead of
        /// propagating.
        /// </summary>
        void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\STTS-C.jpg");                
                pictureBox1.Image = myGetImage.GetImage(@".\TW-Pictures\Settings\SysLock.jpg");                
                MasterStkPic.BackgroundImage =  myGetImage.GetImage(@".\TW-Pictures\Settings\STTS-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Load order matters: the hotspots first, then the Master-only picture, the lock overlay,
        /// the buy type, and finally the view indicators. Images are set last in finally, so the
        /// form is painted even when a step throws.
        /// </summary>
        private void SetMainFrm_Load(object sender, EventArgs e)
        {            
            try
            {
                // Runs first because every mouse handler indexes myRectArray.
                myInitial();
                
                // Only a Master-type account sees the picture that leads to MasterAccount.
                // MasterStkPic_Click checks the type again when the picture is clicked.
                if(TWformObject.Instance.user.UserType=="Master")
                {
                    MasterStkPic.Visible = true;
                }
                else
                {
                    MasterStkPic.Visible = false;
                }

                ShowSystemLock();

                // The stored value is reused by Click, so the buy type is read only on load.
                twBuyType = myFunctions.GetBuyType();

                // Hardware buyers keep their saved choices. TWView is read from the database,
                // while CMTlStyle is taken from the in-memory static. Each choice only moves its
                // indicator button.
                if(twBuyType=="Hardware")
                {
                    // A value that matches none of the three branches leaves TWviewOnOffBttn at
                    // its designer position (468, 570), which is the list-view spot.
                    string twViewValue = GetTWViewVal();
                    if (twViewValue.Equals("IconView"))
                    {
                        SetIconVLoc();
                    }
                    else if (twViewValue.Equals("RealView"))
                    {
                        SetRealVLoc();
                    }
                    else if (twViewValue.Equals("TWListView"))
                    {
                        SetTWListViewLoc();
                    }
                    // Any style other than "CMListView" puts the indicator on the tool-wall
                    // position.
                    if (myStaticVar.CMTlStyle == "CMListView")
                    {
                        SetCommonListView();
                    }
                    else
                    {
                        SetCommonTWView();
                    }
                }
                else
                {
                    // Every other buy type is forced back to list view for both settings on each
                    // load, and both values are written to the database. Any other stored view
                    // value is overwritten.
                    SetTWListViewLoc();
                    myStaticVar.TWView = "TWListView";
                    SaveTWView("TWListView");

                    SetCommonListView();
                    myStaticVar.CMTlStyle = "CMListView";
                    SaveCMTWView("CMListView");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed database read, ends the load sequence at that
                // point and is shown in MsgLab.
                MsgLab.Text = ex.Message; 
            }
            finally
            {
                // Placed in finally so the background and pictures appear even when loading the
                // settings failed.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Reads the Value column of the MiscString row whose Name is TWView. It is static, so it
        /// needs no form instance.
        /// </summary>
        public static string GetTWViewVal()
        {
            string strCmd = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "TWView");
            return myConvertor.ToString(SQLFunctions.SelectOneField(strCmd, myStaticVar.ConnStrTWMDB));
        }

        /// <summary>
        /// These three setters only move TWviewOnOffBttn along y 570: x 346 marks real view, 468
        /// list view and 236 icon view.
        /// </summary>
        void SetRealVLoc()
        {
            TWviewOnOffBttn.Location = new System.Drawing.Point(346, 570);
        }
        void SetTWListViewLoc()
        {
            TWviewOnOffBttn.Location = new System.Drawing.Point(468, 570);
        }
        void SetIconVLoc()
        {
            TWviewOnOffBttn.Location = new System.Drawing.Point(236, 570);
        }

        /// <summary>
        /// CMTlViewOnOffBttn uses x 236 for tool-wall style and x 346 for list style. The list
        /// position is one pixel lower (689 against 688), matching the designer value.
        /// </summary>
        void SetCommonTWView()
        {
            CMTlViewOnOffBttn.Location = new System.Drawing.Point(236, 688);
        }
        void SetCommonListView()
        {
            CMTlViewOnOffBttn.Location = new System.Drawing.Point(346, 689);
        }
        /// <summary>
        /// Sets the SystemLocked row of MiscBool to true, and only after that update succeeds
        /// changes the in-memory flag, logs the event and shows the overlay.
        /// </summary>
        void LockSystem()
        {
            string strCmd = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "SystemLocked");
            // Success means exactly one updated row. Zero or several rows leave
            // myStaticVar.SystemLocked unchanged and the overlay hidden.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd) == 1)
            {
                myStaticVar.SystemLocked = true;

                // The event log entry is written only after the database update succeeded.
                StringBuilder sb = new StringBuilder();
                sb.Append("Lock system");
                myFunctions.SaveEventLog(sb.ToString(), "");

                ShowSystemLock();
            }
            else
            {
                MsgLab.Text = "Failed to save data!";
            }
        }

        //----------------Print Tool list---------------
        string CmdMstTlList()
        {
            // Selects Master-alias Tool rows for one machine tool type, ordered by tool number.
            // The type arrives as the @machType parameter added in GenMastTlListFile; the alias is
            // fixed in the text.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [ToolNum],[Description],[Name],[Dia],[Length] FROM [dbo].[Tool]");
            sb.Append(" WHERE [Tool].[Alias]='");
            sb.Append("Master");
            sb.Append("' AND [Tool].[MachTlType] = @machType");
            sb.Append(" ORDER BY [ToolNum] ASC");
            return sb.ToString();
        }

        /// <summary>
        /// Appends count spaces. Zero or a negative count appends nothing, so a value wider than
        /// its column gets no padding and pushes the later columns of that row to the right.
        /// </summary>
        void AddEmptySpace(StringBuilder sb, int count)
        {
            for (int i = 0; i < count; i++)
            {
                sb.Append(" ");
            }
        }

        /// <summary>
        /// Writes one Tool row in columns matching the Master Tool header: number padded to 6,
        /// description 22 characters plus 2 spaces (24), name 21 plus 2 (23), diameter padded to 9,
        /// then length and a line break. An overlong description or name is cut at the column
        /// width, and the rest is carried in LeftDesc or LeftName into continuation rows.
        /// </summary>
        void GenMastTlFileStr(StringBuilder sb, string tn, string desc, string name, string dia, string len)
        {
            sb.Append(tn);
            int bl = 6;
            // Example: tool number "12" gets 4 spaces, so the description starts in column 7.
            int gap = bl - tn.ToString().Length;
            AddEmptySpace(sb, gap);
            string LeftDesc = "";
            int blDesc = 22;
            // Example: a 30-character description writes its first 22 characters plus two spaces
            // and keeps 8 characters for the next row.
            if (desc.Length > blDesc)
            {
                string tempDesc = desc.Substring(0, blDesc);
                LeftDesc = desc.Substring(blDesc);
                sb.Append(tempDesc + "  ");
            }
            else
            {
                sb.Append(desc);
                // A shorter description is padded to the full 24-column width; for example, a
                // 10-character one gets 14 spaces.
                gap = blDesc + 2 - desc.Length;
                AddEmptySpace(sb, gap);
            }

            string LeftName = "";
            int blName = 21;
            if (name.Length > blName)
            {
                string tempName = name.Substring(0, blName);
                LeftName = name.Substring(blName);
                sb.Append(tempName + "  ");
            }
            else
            {
                sb.Append(name);
                // Pads the name to 23 columns; an empty name becomes 23 spaces, which keeps the
                // diameter column aligned.
                gap = blName + 2 - name.Length;
                AddEmptySpace(sb, gap);
            }
            sb.Append(dia);
            int blDia = 7;
            // The diameter takes 9 columns: "12.5" has 4 characters and gets 5 spaces.
            gap = blDia + 2 - dia.Length;
            AddEmptySpace(sb, gap);

            // Length ends the first line, so each continuation row starts at column 1.
            sb.AppendLine(len);
            // Each pass writes one continuation row, until both carried parts are used up.
            // Example: a 50-character name with a short description writes 21 characters on the
            // first line, then 21 and 8 on two extra rows.
            while (LeftDesc != "" || LeftName != "")
            {

                if (LeftDesc != "")
                {
                    // Indents by the tool-number width so the carried text lines up under the
                    // description column.
                    AddEmptySpace(sb, bl);
                    if (LeftDesc.Length > blDesc)
                    {
                        string tempDesc = LeftDesc.Substring(0, blDesc);
                        LeftDesc = LeftDesc.Substring(blDesc);
                        sb.Append(tempDesc + "  ");
                    }
                    else
                    {
                        sb.Append(LeftDesc);
                        gap = blDesc + 2 - LeftDesc.Length;
                        AddEmptySpace(sb, gap);
                        LeftDesc = "";
                    }
                }
                else
                {
                    // When no description is left, 30 spaces (6 + 22 + 2) move the row to the name
                    // column.
                    gap = bl + blDesc + 2;
                    AddEmptySpace(sb, gap);
                }

                if (LeftName != "")
                {
                    if (LeftName.Length > blName)
                    {
                        string tempName = LeftName.Substring(0, blName);
                        LeftName = LeftName.Substring(blName);
                        // Rows in this loop always end after the name part, so diameter and length
                        // appear only on the first row.
                        sb.AppendLine(tempName + "  ");
                    }
                    else
                    {
                        sb.AppendLine(LeftName);
                        LeftName = "";
                    }
                }
                else
                {
                    // When the name is finished but the description continues, the row ends right
                    // after the description.
                    sb.AppendLine();
                }                
            }
        }

        /// <summary>
        /// Opens its own connection on each call, runs the Master Tool query for machType and
        /// formats each row into sb in tool-number order. The using blocks close the reader and
        /// connection even if formatting throws; the exception then reaches the caller.
        /// </summary>
        void GenMastTlListFile(StringBuilder sb,string machType)
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = CmdMstTlList();
                SQLcmd.Parameters.AddWithValue("@machType", machType);
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        //ToolNum,Description,Name,Dia,Length
                        string toolNo = myConvertor.ToString(dReader[0]);                        
                        string tlDesc = myConvertor.ToString(dReader[1]);
                        string tlName = myConvertor.ToString(dReader[2]); 
                        string tlDia = myConvertor.ToString(dReader[3]);
                        string tlLen = myConvertor.ToString(dReader[4]);
                        // An empty diameter or length becomes zero formatted with
                        // myStaticVar.MyFormat, so the column is never blank.
                        decimal zero = 0;
                        if (tlDia == "") tlDia = zero.ToString(myStaticVar.MyFormat);
                        if (tlLen == "") tlLen = zero.ToString(myStaticVar.MyFormat);
                        // "\r\n" is replaced before "\n" so a Windows line break becomes a single
                        // space and leaves no stray "\r". A line break left in the text would
                        // split the fixed-width row.
                        if (tlDesc.Contains("\r\n"))
                        {
                            tlDesc = tlDesc.Replace("\r\n", " ");
                        }
                        if (tlDesc.Contains("\n"))
                        {
                            tlDesc = tlDesc.Replace("\n", " ");
                        }
                        GenMastTlFileStr(sb, toolNo, tlDesc, tlName, tlDia, tlLen);
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
        }

        string CmdAliasTlList()
        {
            StringBuilder sb = new StringBuilder();
            // Self-join of Tool: each T1 row with Alias Slave is paired with the T2 row whose
            // ToolID equals T1.ToolGroup, and that row's ToolNum is returned as MasterNo. A Slave
            // row whose ToolGroup matches no ToolID produces no output line.
            sb.AppendLine("SELECT [T1].[ToolNum],[T1].[Description],[T1].[Name],[T1].[Dia],[T1].[Length],[T2].[ToolNum] AS 'MasterNo' FROM [dbo].[Tool] AS T1,[dbo].[Tool] AS T2");
            sb.Append("WHERE [T1].[Alias] ='");
            sb.Append("Slave");
            sb.Append("' AND [T1].[MachTlType] = @machType");
            sb.AppendLine(" AND [T1].[ToolGroup] = [T2].[ToolID]");
            sb.AppendLine("ORDER BY [T1].[ToolNum] ASC");
            return sb.ToString();            
        }

        /// <summary>
        /// Same layout as the Master tool row, except that length also gets a 9-column pad and the
        /// first line ends with MasterNo. Continuation rows are built the same way, using the
        /// 30-space indent when only the name continues.
        /// </summary>
        void GenAliasTlFileStr(StringBuilder sb, string tn, string desc, string name, string dia, string len,string MasterNo)
        {
            sb.Append(tn);
            int bl = 6;
            int gap = bl - tn.ToString().Length;
            AddEmptySpace(sb, gap);

            string LeftDesc = "";
            int blDesc = 22;
            if (desc.Length > blDesc)
            {
                string tempDesc = desc.Substring(0, blDesc);
                LeftDesc = desc.Substring(blDesc);
                sb.Append(tempDesc + "  ");
            }
            else
            {
                sb.Append(desc);
                gap = blDesc + 2 - desc.Length;
                AddEmptySpace(sb, gap);
            }

            string LeftName = "";
            int blName = 21;
            if (name.Length > blName)
            {
                string tempName = name.Substring(0, blName);
                LeftName = name.Substring(blName);
                sb.Append(tempName + "  ");
            }
            else
            {
                sb.Append(name);
                gap = blName + 2 - name.Length;
                AddEmptySpace(sb, gap);
            }
            sb.Append(dia);
            int blDia = 7;
            gap = blDia + 2 - dia.Length;
            AddEmptySpace(sb, gap);
            
            // Example: length "100" gets 6 spaces before MasterNo.
            sb.Append(len);
            int blLen = 7;
            gap = blLen + 2 - len.Length;
            AddEmptySpace(sb, gap);

            sb.AppendLine(MasterNo);
            while (LeftDesc != "" || LeftName != "")
            {

                if (LeftDesc != "")
                {
                    AddEmptySpace(sb, bl);
                    if (LeftDesc.Length > blDesc)
                    {
                        string tempDesc = LeftDesc.Substring(0, blDesc);
                        LeftDesc = LeftDesc.Substring(blDesc);
                        sb.Append(tempDesc + "  ");
                    }
                    else
                    {
                        sb.Append(LeftDesc);
                        gap = blDesc + 2 - LeftDesc.Length;
                        AddEmptySpace(sb, gap);

                        LeftDesc = "";
                    }
                }
                else
                {
                    gap = bl + blDesc + 2;
                    AddEmptySpace(sb, gap);
                }

                if (LeftName != "")
                {
                    if (LeftName.Length > blName)
                    {
                        string tempName = LeftName.Substring(0, blName);
                        LeftName = LeftName.Substring(blName);
                        sb.AppendLine(tempName + "  ");
                    }
                    else
                    {
                        sb.AppendLine(LeftName);
                        LeftName = "";
                    }                    
                }
                else
                {
                    sb.AppendLine();
                }
            }
        }

        /// <summary>
        /// Reads six columns per row, the sixth being the joined MasterNo. The empty dia/len
        /// defaults and the description cleanup match the Master version.
        /// </summary>
        void GenAliasTlListFile(StringBuilder sb, string machType)
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = CmdAliasTlList();
                SQLcmd.Parameters.AddWithValue("@machType", machType);
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        //['ToolNum','Description','Name','Dia','Length','MasterNo']
                        string toolNo = myConvertor.ToString(dReader[0]);
                        string tlDesc = myConvertor.ToString(dReader[1]);                        
                        string tlName = myConvertor.ToString(dReader[2]);
                        string tlDia = myConvertor.ToString(dReader[3]);
                        string tlLen = myConvertor.ToString(dReader[4]);
                        string MasterNo = myConvertor.ToString(dReader[5]);
                        decimal zero = 0;
                        if (tlDia == "") tlDia = zero.ToString(myStaticVar.MyFormat);
                        if (tlLen == "") tlLen = zero.ToString(myStaticVar.MyFormat);
                        if (tlDesc.Contains("\r\n"))
                        {
                            tlDesc = tlDesc.Replace("\r\n", " ");
                        }
                        if (tlDesc.Contains("\n"))
                        {
                            tlDesc = tlDesc.Replace("\n", " ");
                        }
                        GenAliasTlFileStr(sb, toolNo, tlDesc, tlName, tlDia, tlLen,MasterNo);
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
        }

        string CmdMstTlHdList()
        {
            StringBuilder sb = new StringBuilder();
            //['TlNum','Description','Name']
            sb.AppendLine("SELECT [TlNum],[Description],[Name] FROM [dbo].[TlHolder]");
            sb.Append("WHERE [Alias]='");
            sb.Append("Master");
            sb.AppendLine("' AND [MachTlType] = @machType");
            sb.AppendLine("ORDER BY [TlNum] ASC");
            return sb.ToString();
        }

        /// <summary>
        /// Holder rows use wider text columns: number 6, description 35 plus 2 (37), and name 35
        /// with no trailing padding because the name ends the line. Example: a 40-character name
        /// prints 35 characters, then a continuation row of 43 spaces (6 + 35 + 2) followed by the
        /// last 5 characters.
        /// </summary>
        void GenMastTlHdFileStr(StringBuilder sb, string tn, string desc, string name)
        {            
            sb.Append(tn);
            int bl = 6;
            int gap = bl - tn.ToString().Length;
            AddEmptySpace(sb, gap);

            string LeftDesc = "";
            int blDesc = 35;
            if (desc.Length > blDesc)
            {
                string tempDesc = desc.Substring(0, blDesc);
                LeftDesc = desc.Substring(blDesc);
                sb.Append(tempDesc + "  ");
            }
            else
            {
                sb.Append(desc);
                gap = blDesc + 2 - desc.Length;
                AddEmptySpace(sb, gap);
            }

            string LeftName = "";
            int blName = 35;
            if (name.Length > blName)
            {
                string tempName = name.Substring(0, blName);
                LeftName = name.Substring(blName);
                // The first line ends right after the cut name, without the two spaces the other
                // cut columns get.
                sb.AppendLine(tempName);
            }
            else
            {
                sb.AppendLine(name);
            }
            
            while (LeftDesc != "" || LeftName != "")
            {

                if (LeftDesc != "")
                {
                    AddEmptySpace(sb, bl);
                    if (LeftDesc.Length > blDesc)
                    {
                        string tempDesc = LeftDesc.Substring(0, blDesc);
                        LeftDesc = LeftDesc.Substring(blDesc);
                        sb.Append(tempDesc + "  ");
                    }
                    else
                    {
                        sb.Append(LeftDesc);
                        gap = blDesc + 2 - LeftDesc.Length;
                        AddEmptySpace(sb, gap);

                        LeftDesc = "";
                    }
                }
                else
                {
                    gap = bl + blDesc + 2;
                    AddEmptySpace(sb, gap);
                }

                if (LeftName != "")
                {
                    if (LeftName.Length > blName)
                    {
                        string tempName = LeftName.Substring(0, blName);
                        LeftName = LeftName.Substring(blName);
                        sb.AppendLine(tempName);
                    }
                    else
                    {
                        sb.AppendLine(LeftName);
                        LeftName = "";
                    }
                }
                else
                {
                    sb.AppendLine();
                }
            }
        }

        /// <summary>
        /// Holder rows have no diameter or length, so only the description needs cleanup before
        /// formatting.
        /// </summary>
        void GenMastTlHdListFile(StringBuilder sb, string machType)
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = CmdMstTlHdList();
                SQLcmd.Parameters.AddWithValue("@machType", machType);
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        //TlNum','Description','Name'
                        string toolNo = myConvertor.ToString(dReader[0]);
                        string tlDesc = myConvertor.ToString(dReader[1]);
                        string tlName = myConvertor.ToString(dReader[2]);
                        if (tlDesc.Contains("\r\n"))
                        {
                            tlDesc = tlDesc.Replace("\r\n", " ");
                        }
                        if (tlDesc.Contains("\n"))
                        {
                            tlDesc = tlDesc.Replace("\n", " ");
                        }
                        GenMastTlHdFileStr(sb, toolNo, tlDesc, tlName);
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
        }

        string CmdAliasTlHdList()
        {
            StringBuilder sb = new StringBuilder();
            // Holder self-join: each Slave row is linked through ToolGroup to the holder whose
            // TlHdID matches, and that holder's TlNum becomes MasterNo. A row with no matching
            // holder is left out.
            sb.AppendLine("SELECT [T1].[TlNum],[T1].[Description],[T1].[Name],[T2].[TlNum] AS 'MasterNo' FROM [dbo].[TlHolder] AS T1,[dbo].[TlHolder] AS T2");
            sb.Append("WHERE [T1].[Alias] ='");
            sb.Append("Slave");
            sb.Append("' AND [T1].[MachTlType] = @machType");
            sb.AppendLine(" AND [T1].[ToolGroup] = [T2].[TlHdID]");
            sb.AppendLine("ORDER BY [T1].[TlNum] ASC");
            return sb.ToString();            
        }

        /// <summary>
        /// Alias holder layout: number 6, description 37, name 25 plus 2 (27), then MasterNo on the
        /// first line. When only the name continues, continuation rows use the same 43-space indent
        /// as the Master holder list.
        /// </summary>
        void GenAliasTlHdFileStr(StringBuilder sb, string tn, string desc, string name, string MasterNo)
        {
            sb.Append(tn);
            int bl = 6;
            int gap = bl - tn.ToString().Length;
            AddEmptySpace(sb, gap);

            string LeftDesc = "";
            int blDesc = 35;
            if (desc.Length > blDesc)
            {
                string tempDesc = desc.Substring(0, blDesc);
                LeftDesc = desc.Substring(blDesc);
                sb.Append(tempDesc + "  ");
            }
            else
            {
                sb.Append(desc);
                gap = blDesc + 2 - desc.Length;
                AddEmptySpace(sb, gap);
            }

            string LeftName = "";
            int blName = 25;
            if (name.Length > blName)
            {
                string tempName = name.Substring(0, blName);
                LeftName = name.Substring(blName);
                sb.Append(tempName + "  ");
            }
            else
            {
                sb.Append(name);
                gap = blName + 2 - name.Length;
                AddEmptySpace(sb, gap);
            }           
            sb.AppendLine(MasterNo);
            while (LeftDesc != "" || LeftName != "")
            {

                if (LeftDesc != "")
                {
                    AddEmptySpace(sb, bl);
                    if (LeftDesc.Length > blDesc)
                    {
                        string tempDesc = LeftDesc.Substring(0, blDesc);
                        LeftDesc = LeftDesc.Substring(blDesc);
                        sb.Append(tempDesc + "  ");
                    }
                    else
                    {
                        sb.Append(LeftDesc);
                        gap = blDesc + 2 - LeftDesc.Length;
                        AddEmptySpace(sb, gap);

                        LeftDesc = "";
                    }
                }
                else
                {
                    gap = bl + blDesc + 2;
                    AddEmptySpace(sb, gap);
                }

                if (LeftName != "")
                {
                    if (LeftName.Length > blName)
                    {
                        string tempName = LeftName.Substring(0, blName);
                        LeftName = LeftName.Substring(blName);
                        sb.AppendLine(tempName + "  ");
                    }
                    else
                    {
                        sb.AppendLine(LeftName);
                        LeftName = "";
                    }
                }
                else
                {
                    sb.AppendLine();
                }
            }
        }

        void GenAliasTlHdListFile(StringBuilder sb, string machType)
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = CmdAliasTlHdList();
                SQLcmd.Parameters.AddWithValue("@machType", machType);
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        //['TlNum','Description','Name','MasterNo']
                        string toolNo = myConvertor.ToString(dReader[0]);
                        string tlDesc = myConvertor.ToString(dReader[1]);
                        string tlName = myConvertor.ToString(dReader[2]);                        
                        string MasterNo = myConvertor.ToString(dReader[3]);
                        if (tlDesc.Contains("\r\n"))
                        {
                            tlDesc = tlDesc.Replace("\r\n", " ");
                        }
                        if (tlDesc.Contains("\n"))
                        {
                            tlDesc = tlDesc.Replace("\n", " ");
                        }
                        GenAliasTlHdFileStr(sb, toolNo, tlDesc, tlName, MasterNo);
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
        }

        /// <summary>
        /// Picks the table from the machine type: "BT" reads BinTool rows with ToolNum above zero,
        /// and any other value reads every CMTool row. The length column here is named [Len], and
        /// the query takes no parameters.
        /// </summary>
        string CmdBinCMTlList(string machType)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [ToolNum],[Description],[Name],[Dia],[Len] FROM [dbo].[");
            if(machType=="BT")
            {
                sb.Append("BinTool");
                sb.AppendLine("] WHERE [ToolNum] > 0");
                sb.Append("ORDER BY [ToolNum] ASC");
            }
            else
            {
                sb.Append("CMTool");
                sb.Append("] ORDER BY [ToolNum] ASC");
            }            
            return sb.ToString();
        }

        /// <summary>
        /// Bin and common layout: number 7, description 28 plus 2 (30), name 22 plus 2 (24), then
        /// diameter and length at 9 columns each. The "BT#    " and "TW#    " headings are also 7
        /// wide.
        /// </summary>
        void GenBinCMTlFileStr(StringBuilder sb, string tn, string desc, string name, string dia, string len)
        {
            sb.Append(tn);            
            int bl = 7;
            int gap = bl - tn.ToString().Length;
            AddEmptySpace(sb, gap);
            string LeftDesc = "";
            int blDesc = 28;
            if (desc.Length > blDesc)
            {
                string tempDesc = desc.Substring(0, blDesc);
                LeftDesc = desc.Substring(blDesc);
                sb.Append(tempDesc + "  ");
            }
            else
            {
                sb.Append(desc);
                gap = blDesc + 2 - desc.Length;
                AddEmptySpace(sb, gap);
            }

            string LeftName = "";
            int blName = 22;
            if (name.Length > blName)
            {
                string tempName = name.Substring(0, blName);
                LeftName = name.Substring(blName);
                sb.Append(tempName + "  ");
            }
            else
            {
                sb.Append(name);
                gap = blName + 2 - name.Length;
                AddEmptySpace(sb, gap);
            }
            sb.Append(dia);
            int blDia = 7;
            gap = blDia + 2 - dia.Length;
            AddEmptySpace(sb, gap);

            sb.Append(len);
            int blLen = 7;
            gap = blLen + 2 - len.Length;
            AddEmptySpace(sb, gap);

            // The first line ends with a bare "\n", while continuation rows end through AppendLine
            // with Environment.NewLine.
            sb.Append("\n");
            while (LeftDesc != "" || LeftName != "")
            {

                if (LeftDesc != "")
                {
                    // The continuation indent is 7 here, matching this layout's number column.
                    AddEmptySpace(sb, bl);
                    if (LeftDesc.Length > blDesc)
                    {
                        string tempDesc = LeftDesc.Substring(0, blDesc);
                        LeftDesc = LeftDesc.Substring(blDesc);
                        sb.Append(tempDesc + "  ");
                    }
                    else
                    {
                        sb.Append(LeftDesc);
                        gap = blDesc + 2 - LeftDesc.Length;
                        AddEmptySpace(sb, gap);
                        LeftDesc = "";
                    }
                }
                else
                {
                    // When no description is left, 37 spaces (7 + 28 + 2) reach the name column.
                    gap = bl + blDesc + 2;
                    AddEmptySpace(sb, gap);
                }

                if (LeftName != "")
                {
                    if (LeftName.Length > blName)
                    {
                        string tempName = LeftName.Substring(0, blName);
                        LeftName = LeftName.Substring(blName);
                        sb.AppendLine(tempName + "  ");
                    }
                    else
                    {
                        sb.AppendLine(LeftName);
                        LeftName = "";
                    }
                }
                else
                {
                    sb.AppendLine();
                }
            }
        }

        void GenBinCMTlListFile(StringBuilder sb, string machType)
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = CmdBinCMTlList(machType);
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        //ToolNum,Description,Name,Dia,Length
                        string toolNo = myConvertor.ToString(dReader[0]);
                        string tlDesc = myConvertor.ToString(dReader[1]);
                        string tlName = myConvertor.ToString(dReader[2]);
                        string tlDia = myConvertor.ToString(dReader[3]);
                        string tlLen = myConvertor.ToString(dReader[4]);
                        decimal zero = 0;
                        if (tlDia == "") tlDia = zero.ToString(myStaticVar.MyFormat);
                        if (tlLen == "") tlLen = zero.ToString(myStaticVar.MyFormat);
                        if (tlDesc.Contains("\r\n"))
                        {
                            tlDesc = tlDesc.Replace("\r\n", " ");
                        }
                        if (tlDesc.Contains("\n"))
                        {
                            tlDesc = tlDesc.Replace("\n", " ");
                        }
                        GenBinCMTlFileStr(sb, toolNo, tlDesc, tlName, tlDia, tlLen);
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
        }

        /// <summary>
        /// Builds the whole report in a fixed order: mill types A, B, D, E, F, G, H and K, then the
        /// common list under "CM40", then the bin list only when BinTool has a positive tool
        /// number. Each type that fails the MachTaper check is skipped, except BT, which has its
        /// own fallback.
        /// </summary>
        void GenTlList(StringBuilder sb)
        {                       
            GenTlListFn(sb, "MA", "A");

            GenTlListFn(sb, "MB", "B");

            GenTlListFn(sb, "MD", "D");

            GenTlListFn(sb, "ME", "E");

            GenTlListFn(sb, "MF", "F");

            GenTlListFn(sb, "MG", "G");

            GenTlListFn(sb, "MH", "H");

            GenTlListFn(sb, "MK", "K");

            GenTlListFn(sb, "CM40", "Common");
            
            if (ExistBinTl())
            {
                // Adds a blank line before the bin section. If BT also passes the MachTaper check,
                // GenTlListFn adds two more.
                sb.AppendLine();
                GenTlListFn(sb, "BT", "BT");
            }            
        }        


        /// <summary>
        /// Looks up machTlType in MachTaper. When ChkTrueFalse accepts the query, it writes either
        /// the common layout (for "Common") or the four mill tables. Example: for "MB" found in
        /// MachTaper, it writes two blank lines, then the Master and Alias tool and holder lists
        /// titled Mill [B].
        /// </summary>
        void GenTlListFn(StringBuilder sb,string machTlType,string MLetter)
        {
            string strCmd = SQLFunctions.CmdSelect("MachTaper", "MachTlType", "MachTlType", machTlType);
            if (SQLFunctions.ChkTrueFalse(strCmd))
            {
                // "A" is the first call in GenTlList, so its section gets no leading blank lines.
                // If A is absent, the first section printed still starts with two blank lines.
                if(MLetter!="A")
                {
                    sb.AppendLine();
                    sb.AppendLine();
                }
                if (MLetter == "Common")
                {
                    BinCMTlListFormat(sb, machTlType, MLetter);
                }
                else
                {
                    TlListFormat(sb, machTlType, MLetter);
                }
            }
            else
            {
                // A BT type missing from MachTaper still prints the bin list, because GenTlList
                // calls this for BT only after ExistBinTl found rows. A BT type present in
                // MachTaper goes through TlListFormat instead and is titled Mill [BT].
                if (machTlType == "BT")
                {
                    BinCMTlListFormat(sb, machTlType, MLetter);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one BinTool row with ToolNum above zero is read; the using
        /// blocks dispose the reader and connection on that early return. An empty result returns
        /// false.
        /// </summary>
        bool ExistBinTl()
        {
            using (SqlConnection SQLconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [ToolNum] FROM [dbo].[");                
                sb.Append("BinTool");
                sb.AppendLine("] WHERE [ToolNum] > 0");
                SqlCommand SQLcmd = SQLconn.CreateCommand();
                SQLcmd.CommandText = sb.ToString();
                SQLconn.Open();
                using (SqlDataReader dReader = SQLcmd.ExecuteReader())
                {
                    while (dReader.Read())
                    {
                        return true;
                    }
                    dReader.Close();
                }
                SQLconn.Close();
            }
            return false;
        }

        /// <summary>
        /// Writes four titled tables for one machine type, in this order: Master tools, Alias
        /// tools, Master holders, Alias holders. Each table is a title, a column heading and dashed
        /// rules around the rows its Gen...ListFile call appends. The headings are spaced to match
        /// the column widths in the matching Gen...FileStr method.
        /// </summary>
        void TlListFormat(StringBuilder sb, string machTlType,string MLetter)
        {
            sb.Append("                        Master Tool List of Mill [");
            sb.Append(MLetter);
            sb.AppendLine("] Machine ");

            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine("TW#   Description             Name                   Dia.     Length ");
            sb.AppendLine("------------------------------------------------------------------------------");
            GenMastTlListFile(sb, machTlType);
            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine();

            sb.Append("                         Alias Tool List of Mill [");
            sb.Append(MLetter);
            sb.AppendLine("] Machine ");

            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine("TW#   Description             Name                   Dia.     Length  MasterNo");
            sb.AppendLine("------------------------------------------------------------------------------");
            GenAliasTlListFile(sb, machTlType);
            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine();

            

            sb.Append("                 Master Tool Holder List of Mill [");
            sb.Append(MLetter);
            sb.AppendLine("] Machine ");

            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine("TW#   Description                          Name                               ");
            sb.AppendLine("------------------------------------------------------------------------------");
            GenMastTlHdListFile(sb, machTlType);
            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine();

            sb.Append("                  Alias Tool Holder List of Mill [");
            sb.Append(MLetter);
            sb.AppendLine("] Machine ");

            sb.AppendLine("------------------------------------------------------------------------------");
            sb.AppendLine("TW#   Description                          Name                       MasterNo");
            sb.AppendLine("------------------------------------------------------------------------------");
            GenAliasTlHdListFile(sb, machTlType);
            sb.AppendLine("------------------------------------------------------------------------------");            
        }

        /// <summary>
        /// Writes one table. MLetter picks the title and number label: "BT" gives Bin Tool List
        /// with BT#, anything else gives Common Tool List with TW#. machTlType picks the source
        /// table in CmdBinCMTlList.
        /// </summary>
        void BinCMTlListFormat(StringBuilder sb, string machTlType, string MLetter)
        {
            if(MLetter == "BT")
            {
                sb.AppendLine("                                 Bin Tool List                     ");
                sb.AppendLine("------------------------------------------------------------------------------");
                sb.AppendLine("BT#    Description                   Name                    Dia.     Length  ");
            }
            else
            {
                sb.AppendLine("                                 Common Tool List                     ");
                sb.AppendLine("------------------------------------------------------------------------------");
                sb.AppendLine("TW#    Description                   Name                    Dia.     Length  ");
            }            
            sb.AppendLine("------------------------------------------------------------------------------");
            GenBinCMTlListFile(sb, machTlType);
            sb.AppendLine("------------------------------------------------------------------------------");            
        }



        /// <summary>
        /// Builds the full report text before touching the file system, so a query failure leaves
        /// the file as it was. The exception then reaches SetMainFrm_Click, which shows it in
        /// MsgLab.
        /// </summary>
        void PrintTlList()
        {
            StringBuilder sb = new StringBuilder();
            GenTlList(sb);
            string tlList = sb.ToString();
            string path = @"C:\SAM\Files\";
            if (!System.IO.Directory.Exists(path))
            {
                // Creates the fixed folder and an empty file when they are absent. File.Create
                // returns an open stream, which is closed at once so SaveFiles can open the path.
                System.IO.Directory.CreateDirectory(path);
            }
            
            string fileName = "ToolList.txt";
            string ppath = path + fileName;

            if (!System.IO.File.Exists(ppath))
            {
                System.IO.File.Create(ppath).Close();
            }
            
            // Writes the report through SaveFiles, then shows PrintFrm modally on that path with
            // this form hidden. This form is shown again once the dialog has closed and been
            // disposed.
            myFunctions.SaveFiles(ppath, tlList);
            Common.PrintFrm pFrm = new Common.PrintFrm(ppath);
            Hide();
            pFrm.ShowDialog(this);
            pFrm.Dispose();
            Show();
        }

        //----------Save TWView and view state
                              
        void SaveTWView(string value)
        {
            // Updates the TWView row of MiscString; any result other than exactly one updated row
            // shows a failure message. Callers set myStaticVar.TWView and the indicator before
            // this call and keep them whatever the outcome.
            string strCmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value", value, "Name", "TWView");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd) != 1)
            {
                MsgLab.Text = "Failed to save data!";
            }
        }
        void SaveCMTWView(string value)
        {
            // Same pattern for the CMTlView row, which holds the common-tool style; callers set
            // myStaticVar.CMTlStyle before calling.
            string strCmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value", value, "Name", "CMTlView");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd) != 1)
            {
                MsgLab.Text = "Failed to save data!";
            }
        }

        /// <summary>
        /// Tests the click against the areas in a fixed else-if order, RectArray entries first and
        /// then myRectArray, so where areas overlap the earlier test wins. While unlocked, each
        /// area runs one action; while locked, only the unlock area acts. Any exception from a
        /// dialog, query or print ends up in MsgLab.
        /// </summary>
        private void SetMainFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int xPos;
                int yPos;
                    
                // GetCursoXY also receives the event args and MsgLab; the hit tests below use xPos
                // and yPos as it sets them.
                myFunctions.GetCursoXY(out xPos, out yPos, e, MsgLab);                

                if (!myStaticVar.SystemLocked)
                {
                    // RectArray[0] opens TimeRequestFrm modally and disposes it once it closes.
                    if (RectArray[0].IsInside(xPos, yPos))
                    {
                        TimeRequestFrm tFrm = new TimeRequestFrm();                        
                        tFrm.ShowDialog(this);
                        tFrm.Dispose();
                    }
                    else if (RectArray[2].IsInside(xPos, yPos))
                    {
                        ExitFn();
                    }
                    else if (RectArray[3].IsInside(xPos, yPos))
                    {
                        //About
                        myFunctions.Help("About", this);
                    }
                    else if (RectArray[12].IsInside(xPos, yPos))
                    {
                        //User Account
                        UserSelFrm.CallClassType = GetType().Name;                        
                        // Navigation pattern used here and below: store this form's type name in
                        // the target's CallClassType, put the target's type name in
                        // TWformObject.Run, then close this form.
                        TWformObject.Run = typeof(UserSelFrm).Name;
                        Close();
                    }
                    else if (RectArray[13].IsInside(xPos, yPos))
                    {
                        //TWView
                        if (twBuyType == "Subscription" || twBuyType == "Purchase")
                        {
                            // Tool-wall style for common tools is refused for Subscription and
                            // Purchase buyers; every other buy type may choose it.
                            MsgLab.Text = "This feature is only available for Tool Wall hardware!";
                        }
                        else
                        {                            
                            //CommonTState
                            SetCommonTWView();
                            myStaticVar.CMTlStyle = "CMTWView";
                            SaveCMTWView("CMTWView");
                        }
                    }
                    else if (RectArray[14].IsInside(xPos, yPos))
                    {
                        //CommonListView
                        SetCommonListView();
                        // List style has no buy-type check, so every unlocked user can switch back
                        // to it.
                        myStaticVar.CMTlStyle = "CMListView";
                        SaveCMTWView("CMListView");
                    }
                    else if (RectArray[15].IsInside(xPos, yPos))
                    {
                        // Unloading requires, in order: access to A machines, the ToolTransfer
                        // right, and, when tool life is on and RptNotRtnTl is off, a No answer to
                        // the RtnAllNtRtndTools question. A Yes answer leaves this form open.
                        if (myFunctions.UserNoAccMApermission())
                        {
                            MsgLab.Text = "You have no permission to access \"A\" machines!";
                        }
                        else
                        {
                            if (TWformObject.Instance.user.ToolTransfer)
                            {
                                if (!myStaticVar.RptNotRtnTl && myStaticVar.TlLifeOn)
                                {
                                    if (YesNoSmalFrm.Show("RtnAllNtRtndTools") == DialogResult.No)
                                    {
                                        TWformObject.Run = typeof(MTUFrm).Name;
                                        Close();
                                    }
                                }
                                else
                                {
                                    TWformObject.Run = typeof(MTUFrm).Name;
                                    Close();
                                }
                            }
                            else
                            {
                                MsgLab.Text = "You have no permission to unload tools from machine!";
                            }
                        }
                    }
                    else if (RectArray[16].IsInside(xPos, yPos))
                    {
                        //I/M
                        ImperMetric.CallClassType = GetType().Name;                        
                        // Same navigation pattern, with this form's type name stored in
                        // ImperMetric.CallClassType.
                        TWformObject.Run = typeof(ImperMetric).Name;
                        Close();
                    }
                    else if (RectArray[17].IsInside(xPos, yPos))
                    {
                        //Print Tl List
                        PrintTlList();
                    }
                    else if (myRectArray[0].IsInside(xPos, yPos))
                    {
                        //Marketplace
                        myFunctions.LaunchBrowser("http://marketplace.example/deals.htm");
                    }
                    else if (myRectArray[1].IsInside(xPos, yPos))
                    {
                        //IconView_WhlWall_Dft
                        if (twBuyType == "Subscription" || twBuyType == "Purchase")
                        {
                            // Icon view and real view share the buy-type limit; the list view
                            // below has none.
                            MsgLab.Text = "This feature is only available for Tool Wall hardware!";
                        }
                        else
                        {                            
                            SetIconVLoc();
                            // The static is set before SaveTWView, so it holds the new view even
                            // if the save then reports failure.
                            myStaticVar.TWView = "IconView";
                            SaveTWView("IconView");
                        }
                    }
                    else if (myRectArray[2].IsInside(xPos, yPos))
                    {
                        //RealView_WhlWall_Dft
                        if (twBuyType == "Subscription" || twBuyType == "Purchase")
                        {
                            MsgLab.Text = "This feature is only available for Tool Wall hardware!";
                        }
                        else
                        {                            
                            SetRealVLoc();
                            myStaticVar.TWView = "RealView";
                            SaveTWView("RealView");
                        }
                    }
                    else if (myRectArray[3].IsInside(xPos, yPos))
                    {
                        //TWlistView
                        SetTWListViewLoc();
                        myStaticVar.TWView = "TWListView";
                        SaveTWView("TWListView");
                    }

                    //---------------------Lock/Unlock----------------
                    else if (myRectArray[4].IsInside(xPos, yPos))
                    {
                        // Only the lock area is tested in this branch; the unlock area is handled
                        // in the locked branch.
                        LockSystem();
                    }                    
                }
                else
                {
                    //Here for unlock function
                    if (myRectArray[5].IsInside(xPos, yPos))
                    {
                        // CallSecuGuid may close this form, so the handler returns right after it.
                        CallSecuGuid("SystemLocked");
                        return;
                    }
                    else
                    {
                        // A click anywhere else while locked only reports the lock, naming the
                        // current user's Name.
                        MsgLab.Text = "The system is locked by " + TWformObject.Instance.user.Name + "!";
                        return;
                    }                                        
                }            
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Hides this form while SecuGuide runs modally, then either closes this form or shows it
        /// again, depending on the guide's result flags.
        /// </summary>
        void CallSecuGuid(string msg)
        {
            SecuGuide sFrm = new SecuGuide(msg);
            Hide();
            sFrm.ShowDialog(this);
            // If the guide sets GoToNextPage or Exit, this form closes. Otherwise the form is
            // shown again and, for the lock message, the overlay is redrawn from
            // myStaticVar.SystemLocked as it stands after the guide.
            if (sFrm.GoToNextPage || sFrm.Exit)
            {
                Close();
            }
            else
            {
                Show();
                if (msg == "SystemLocked")
                {
                    ShowSystemLock();
                }
            }
            // The guide is disposed only after its result flags have been read.
            sFrm.Dispose();
        }

        /// <summary>
        /// Uses the same hit order as Click to choose the cursor and tooltip. It does not check the
        /// lock, so hover feedback also appears over areas a locked click would ignore.
        /// RectArray[0] and [2] get a hand cursor but no tooltip.
        /// </summary>
        private void SetMainFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xPos = e.X;
                int yPos = e.Y;                
                if (RectArray[0].IsInside(xPos, yPos) || RectArray[2].IsInside(xPos, yPos)) 
                {
                    myFunctions.SetHandCursor(this);
                }
                else if (RectArray[3].IsInside(xPos, yPos))
                {
                    myFunctions.SetHandCursor(this);                    
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Information about Tool Wall product");
                }
                else if (RectArray[12].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Login as user account");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (RectArray[13].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Set tool-wall view as default for Common tool");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (RectArray[14].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Set list view as default for Common tool");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (RectArray[15].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Unload unfixed tools from machine to tool wall");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (RectArray[16].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "View system unit (Imperail or Metric)");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (RectArray[17].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "View tool list, or print the list");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (myRectArray[0].IsInside(xPos, yPos))
                {
                    myFunctions.SetHandCursor(this);                    
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Go to the \"Marketplace\"");
                }
                else if (myRectArray[1].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Set icon view as default");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (myRectArray[2].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Set tool view as default");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (myRectArray[3].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Set tool list view as default");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (myRectArray[4].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Lock the program");
                    myFunctions.SetHandCursor(this);                    
                }
                else if (myRectArray[5].IsInside(xPos, yPos))
                {
                    myFunctions.ShowToolTipMsg(toolTip1, this, "Unlock the program");
                    myFunctions.SetHandCursor(this);                    
                }
                else
                {
                    // Outside every area the cursor becomes an arrow and the tooltip is emptied,
                    // which clears any text left by the last area.
                    myFunctions.SetArrowCursor(this);                    
                    toolTip1.SetToolTip(this, "");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Minimizes the form only when the double-click lands outside all the areas that Click
        /// handles, so double-clicking a hotspot does not also minimize the window. The area list
        /// matches the one in Click.
        /// </summary>
        private void SetMainFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int xPos;
                int yPos;                    
                myFunctions.GetCursoXY(out xPos, out yPos, e, MsgLab);

                if (RectArray[0].IsInside(xPos, yPos)
                    || RectArray[2].IsInside(xPos, yPos)
                    || RectArray[3].IsInside(xPos, yPos)
                    || RectArray[12].IsInside(xPos, yPos)
                    || RectArray[13].IsInside(xPos, yPos)
                    || RectArray[14].IsInside(xPos, yPos)
                    || RectArray[15].IsInside(xPos, yPos)
                    || RectArray[16].IsInside(xPos, yPos)
                    || RectArray[17].IsInside(xPos, yPos)
                    || myRectArray[0].IsInside(xPos, yPos)
                    || myRectArray[1].IsInside(xPos, yPos)
                    || myRectArray[2].IsInside(xPos, yPos)
                    || myRectArray[3].IsInside(xPos, yPos)
                    || myRectArray[4].IsInside(xPos, yPos)
                    || myRectArray[5].IsInside(xPos, yPos)
                )
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The lock picture covers part of the form and receives clicks there. This handler clears
        /// the message with CleanUpMsg and then gives the same locked message that the form's Click
        /// gives.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                MsgLab.Text = "The system is locked by " + TWformObject.Instance.user.Name + "!";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Does nothing while the system is locked. Otherwise it sends only a Master-type user to
        /// MasterAccount, storing this form's type name in MasterAccount.CallClassType; other users
        /// get a message.
        /// </summary>
        private void MasterStkPic_Click(object sender, EventArgs e)
        {
            try
            {
                if (myStaticVar.SystemLocked) return;
                if(TWformObject.Instance.user.UserType=="Master")
                {
                    MasterAccount.CallClassType = typeof(SetMainFrm).Name;
                    TWformObject.Run = typeof(MasterAccount).Name;
                    Close();
                }
                else
                {
                    MsgLab.Text = "It's only available for Master!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }                  
    }
}
