/*
 * Runs a tool search screen with two grids. Clicks on painted background areas pick a search kind.
 * TlSearchFn builds one of several SQL texts and fills either the tool grid dgv1 or the holder
 * grid dgv2 row by row. Clicking a row's picture cell sends the chosen tool, holder or assembly to
 * the active selection mode in myStaticVar, or opens a detail form by storing its type name in
 * TWformObject.Run and closing this one. The search kind, chosen name and selected row are kept in
 * static fields, so when ShowLastTlOrHolderFlag is set a new instance replays the last search on
 * Load and reselects that row. CallClassType and the mode flags decide the tables queried, the
 * filters added and which buttons respond, and timer1 repeats Up and Down steps while the mouse is
 * held on those areas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using CaldeVo.Common;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using System.Drawing.Printing;

namespace CaldeVo.ToolStatus
{
    public partial class TlSrchCenter : my16BttnForm
    {
        /// <summary>
        /// Set to true by the three selection methods just before they close the form; Load then
        /// replays schIndex and tlName and reselects oriRow. Nothing in this class sets it back to
        /// false.
        /// </summary>
        public static bool ShowLastTlOrHolderFlag = false;//When Click New to jump to other page, if click 'back' button to 
        //return to 'TlSelSrchFrm', here will display the last search result.
        private static int oriRow = 0;
        /// <summary>
        /// Static, so it outlives the form and Load can replay it. SetSearchIndexValue resets it to
        /// None before every mapping, and None makes TlSearchFn return before touching either grid.
        /// </summary>
        private static SearchIndexValue schIndex = SearchIndexValue.None;
        private static string tlName = string.Empty;
        /// <summary>
        /// Signature ShowMsg uses to hand SetMsgText to Invoke when the call is off the UI thread.
        /// </summary>
        private delegate void MsgDelegate(string text);
        /// <summary>
        /// Type name of the form that opened this screen. Load compares it with CMTl40Frm,
        /// CMTlListViewFrm and BinTlListViewFrm to set the IsFrom flags, and the Return area passes
        /// it to ReturnFn.
        /// </summary>
        public static string CallClassType;
        /// <summary>
        /// Result flag for the caller: cleared on Load, copied from BoolClass.BoolVal after each
        /// TWPanelFn call, and set true directly when a holder is picked for SAM assignment.
        /// </summary>
        public bool SelectedTool = false;

        /// <summary>
        /// Also used as the RectArray index of the Down area in Click, MouseMove, MouseDown,
        /// MouseUp and DoubleClick, so changing it moves that hit test to another rectangle.
        /// </summary>
        private const int RowAmountPerPage = 19;
        /// <summary>
        /// Table selectors for CmdAllCMTlSelect and CmdBinCMTlSelection: 1 picks the BinTool
        /// tables, and any other value, IsCMTl included, picks the CMTool tables.
        /// </summary>
        private const int IsBinTl = 1;
        private const int IsCMTl = 2;

        /// <summary>
        /// Builds myRectArray in the fixed order local name, local all, global name, global all.
        /// Click, MouseMove and DoubleClick address those areas by index 0 to 3, so the order here
        /// must match. Load calls this first because every hit test reads myRectArray.
        /// </summary>
        private void myInitial()
        {
            MyRectangle[] temp = new MyRectangle[]{
                localTlRect,localAllTlRect,globalTlRect,globalAllTlRect 
            };

            myRectArray = temp;

            // The array is passed by reference and is in place before any mouse handler reads it.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Null until myInitial runs from Load.
        /// </summary>
        MyRectangle[] myRectArray;
        /// <summary>
        /// Hold flags for the Up and Down areas. MouseDown sets one and clears the other, MouseUp
        /// clears the one released over, and Up or Down clears its own at the first or last row.
        /// timer1_Tick steps only while a flag is true.
        /// </summary>
        bool UpBttnMouseHdDn, DnBttnMouseHdDn;
        /// <summary>
        /// Set in Load from CallClassType, at most one of them true. They switch the background to
        /// TSC2, choose Bin or CM tables in SetSearchIndexValue and decide where DisplaySelTl sends
        /// the chosen row.
        /// </summary>
        bool IsFromCommToolWall,IsFromCMListView,IsFromBinListView;
        /// <summary>
        /// Frame drawn behind every picture cell by both CellPainting handlers; loaded by
        /// SetBkgImage at the end of Load.
        /// </summary>
        Image bttn1Img;
        /// <summary>
        /// Given to the second constructor and passed on to TWPanelFn.SelTlTransfer when transfer
        /// mode selects a tool.
        /// </summary>
        bool TlDuplicate = false;
        /// <summary>
        /// True when SetBkgImage chose TSC2.jpg. Click then ignores the Help, Close, Statistic,
        /// Presetter and global tool areas. The holder areas stay live only in SAM assignment mode.
        /// </summary>
        bool isTSC2 = false;

        //LocalTool
        MyRectangle localTlRect = new MyRectangle(646, 22, 102, 106);//Name
        /// <summary>
        /// The four areas share the first, third and fourth arguments, and the second steps by 117:
        /// 22, 139, 256, 373.
        /// </summary>
        MyRectangle localAllTlRect = new MyRectangle(646, 139, 102, 106);//All
        //Global
        MyRectangle globalTlRect = new MyRectangle(646, 256, 102, 106);//Name
        MyRectangle globalAllTlRect = new MyRectangle(646, 373, 102, 106);//All

        /// <summary>
        /// Leaves TlDuplicate false.
        /// </summary>
        public TlSrchCenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the duplicate flag for SelTlTransfer; all other setup waits for Load.
        /// </summary>
        public TlSrchCenter(bool TlDuplicate)
        {
            InitializeComponent();
            this.TlDuplicate = TlDuplicate;
        }

        /// <summary>
        /// Chooses between the two backgrounds and sets isTSC2 to match. TSC2 is used when either
        /// return check of myFunctionModel is true, when the form came from a list view or the
        /// common tool wall, or in SAM holder assignment. NonActBttnPic is shown only on TSC2
        /// outside SAM assignment. Errors go to MsgLab, and isTSC2 keeps its earlier value if an
        /// image load throws first.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                if (myFunctionModel.ChkIsReturnNotExit() || myFunctionModel.ChkIsReturnNotExitCMTl() 
                    || IsFromBinListView || IsFromCMListView || IsFromCommToolWall 
                    || myStaticVar.SAMasgnHdCMTl)
                {
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC2.jpg");
                    isTSC2 = true;

                    if (myStaticVar.SAMasgnHdCMTl)
                    {
                        NonActBttnPic.Visible = false;
                    }
                    else
                    {
                        NonActBttnPic.Visible = true;
                    }
                }
                else
                {
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC.jpg");
                    isTSC2 = false;
                    NonActBttnPic.Visible = false;
                }

                // Because SetBkgImage runs from Load's finally, this image is loaded even when the
                // replayed search threw, provided the background load above succeeded.
                bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Lists every Bin or CM tool with a tool number above 0, joined with its shank row. The
        /// eleven columns line up with what TlSearchFn reads into dgv1: the literal 'Master' fills
        /// the alias slot and the trailing ToolID goes to hidden column 9. LEFT JOIN keeps tools
        /// that have no shank row, with null type and value.
        /// </summary>
        private string CmdAllCMTlSelect(int BinOrCMTl)
        {
            StringBuilder sqlcmd = new StringBuilder();

            sqlcmd.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Len],[UseStatus],('Master'),[Shk].[Type],[Shk].[Value],[Description],[CT].[ToolID]");
            // The tool table picked here and the shank table picked below both follow BinOrCMTl,
            // so the join always pairs the matching tables.
            sqlcmd.Append("FROM [dbo].[");
            if (BinOrCMTl == IsBinTl)
            {
                sqlcmd.Append("BinTool");
            }
            else
            {
                sqlcmd.Append("CMTool");
            }
            sqlcmd.AppendLine("] AS [CT]");
            sqlcmd.Append("LEFT JOIN [dbo].[");
            if (BinOrCMTl == IsBinTl)
            {
                sqlcmd.Append("BinTlShankType");
            }
            else
            {
                sqlcmd.Append("CMTlShankType");
            }
            sqlcmd.AppendLine("] AS [Shk]");
            sqlcmd.AppendLine("ON [Shk].[ToolID] = [CT].[ToolID]");
            // Rows with ToolNum 0 or below are left out of this list; the by-name query has no
            // such filter.
            sqlcmd.AppendLine("WHERE [ToolNum] >0");

            sqlcmd.AppendLine("ORDER BY [ToolNum] ASC");

            return sqlcmd.ToString();
        }

        private string CmdBinCMTlSelection(string tlName, int BinCMTl)
        {
            StringBuilder sqlcmd = new StringBuilder();

            sqlcmd.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Len],[UseStatus],('Master'),[Shk].[Type],[Shk].[Value],[Description],[CT].[ToolID]");
            sqlcmd.Append("FROM [dbo].[");
            if (BinCMTl == IsBinTl)
            {
                sqlcmd.Append("BinTool");
            }
            else
            {
                sqlcmd.Append("CMTool");
            }
            sqlcmd.AppendLine("] AS [CT]");

            sqlcmd.Append("LEFT JOIN [dbo].[");
            if (BinCMTl == IsBinTl)
            {
                sqlcmd.Append("BinTlShankType");
            }
            else
            {
                sqlcmd.Append("CMTlShankType");
            }
            sqlcmd.AppendLine("] AS [Shk]");
            sqlcmd.AppendLine("ON [Shk].[ToolID] = [CT].[ToolID]");

            sqlcmd.AppendLine("WHERE [Name] = @tlName");
            sqlcmd.AppendLine("ORDER BY [ToolNum] ASC");
            return sqlcmd.ToString();        
        }

        /// <summary>
        /// UI-thread half of ShowMsg.
        /// </summary>
        private void SetMsgText(string text)
        {
            this.MsgLab.Text = text;
        }

        /// <summary>
        /// Writes to MsgLab from any thread. Off the UI thread the call goes through Invoke, which
        /// waits until the label is set.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired)
            {
                MsgDelegate setAMsg = new MsgDelegate(SetMsgText);
                Invoke(setAMsg, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        /// <summary>
        /// Builds the query for every tool of the chosen machine type. The first SELECT takes
        /// single tools from Tool. Unless a move, delete, SAM-conversion or changed-tool selection
        /// is active, two UNION arms add holder assemblies built on CM tools and on Bin tools. All
        /// arms return the same eleven columns in the same order, as UNION requires, and TlSearchFn
        /// reads them by position into dgv1.
        /// </summary>
        private string CmdAllLocalTlSearch()
        {
            StringBuilder cmdSel = new StringBuilder();

            cmdSel.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description],[Tl].[ToolID]");
            cmdSel.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmdSel.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmdSel.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            cmdSel.Append("WHERE [Tl].[MachTlType]=@machTlType");
            // Mode filters: transfer keeps only tools whose UseStatus equals UseStatusValOK, and
            // SAM conversion or changed-tool assignment keeps only master aliases. The else-if
            // makes them exclusive, so transfer wins if both flags are set.
            if (myStaticVar.TlTrsfSel)
            {
                cmdSel.Append(" AND [Tl].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
            }
            else if (myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel)
            {
                cmdSel.Append(" AND [Tl].[Alias] = '"); cmdSel.Append(myStaticVar.AliasValMaster); cmdSel.Append("'");
            }
            // Ends the WHERE line so any UNION starts on its own line.
            cmdSel.AppendLine();


            // In move, delete, SAM-conversion and changed-tool modes the result holds Tool rows
            // only.
            if (!(myStaticVar.SettMTlSelTn || myStaticVar.SettDelTool || myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel))
            {
                cmdSel.AppendLine("UNION (");
                // Assembly row: the holder's TlNum stands in as ToolNum, picture, name and
                // diameter come from the CM tool, and length and status come from the assembly.
                // ISNULL on both descriptions stops one null from turning the joined text into
                // null.
                cmdSel.AppendLine("SELECT [TH].[TlNum] AS [ToolNum],[CT].[Picture],[CT].[Name],[CT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[CMShk].[Type],[CMShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([CT].[Description],'')) AS [Description],[TH].[TlHdID]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                // The machine-type test sits in the ON clause of a LEFT JOIN, so an assembly whose
                // holder has another type still returns, with holder columns null. The WHERE
                // prefix test on TlHdID is what limits assemblies to this machine.
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID] AND [TH].[MachTlType] =@machTlType");

                // INNER JOIN drops assemblies whose CMTlID is not a CM tool; the next arm picks up
                // those built on Bin tools.
                cmdSel.AppendLine("INNER JOIN [dbo].[CMTool] AS [CT]");
                // Append without a newline: the closing bracket ends the identifier, so the LEFT
                // JOIN written straight after it still parses.
                cmdSel.Append("ON [CT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine("LEFT JOIN [dbo].[CMTlShankType] AS [CMShk]");
                cmdSel.AppendLine("ON [CMShk].[ToolID] = [TA].[CMTlID]");

                // @machTlType + '%' makes this a prefix match. With machine type 'AB', an ID
                // 'AB12' passes and 'CD12' does not.
                cmdSel.Append("WHERE [TA].[TlHdID] LIKE @machTlType + '%'");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append(" AND [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");

                cmdSel.AppendLine("UNION (");
                // Same shape as the CM arm, with BinTool and its shank table in place of CMTool.
                cmdSel.AppendLine("SELECT [TH].[TlNum] AS [ToolNum],[BT].[Picture],[BT].[Name],[BT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[BTShk].[Type],[BTShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([BT].[Description],'')) AS [Description],[TH].[TlHdID]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID] AND [TH].[MachTlType] =@machTlType");

                cmdSel.AppendLine("INNER JOIN [dbo].[BinTool] AS [BT]");
                cmdSel.Append("ON [BT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine("LEFT JOIN [dbo].[BinTlShankType] AS [BTShk]");
                cmdSel.AppendLine("ON [BTShk].[ToolID] = [TA].[CMTlID]");

                cmdSel.Append("WHERE [TA].[TlHdID] LIKE @machTlType + '%'");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append(" AND [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");
            }

            // ORDER BY applies to the whole union and uses the first arm's column name ToolNum,
            // which the assembly arms supply through their alias.
            cmdSel.Append("ORDER BY [ToolNum] ASC");

            return cmdSel.ToString();
        }

        /// <summary>
        /// Counterpart of CmdAllLocalTlSearch with no machine-type filter. Its first column is
        /// ToolID or TlHdID under the alias TlNumID, and it returns ten columns with no trailing
        /// ID. That is why TlSearchFn stores column 0 as text and leaves hidden column 9 empty for
        /// global searches.
        /// </summary>
        private string CmdAllGlobalTlSearch()
        {
            StringBuilder cmdSel = new StringBuilder();

            cmdSel.AppendLine("SELECT [Tl].[ToolID] AS [TlNumID],[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description]");
            cmdSel.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmdSel.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmdSel.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            // With no machine-type condition there is no earlier WHERE, so each mode filter opens
            // the clause itself.
            if (myStaticVar.TlTrsfSel)
            {
                cmdSel.Append("WHERE [Tl].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
            }
            else if (myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel)
            {
                cmdSel.Append("WHERE [Tl].[Alias] = '"); cmdSel.Append(myStaticVar.AliasValMaster); cmdSel.Append("'");
            }
            cmdSel.AppendLine();


            if (!(myStaticVar.SettMTlSelTn || myStaticVar.SettDelTool || myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel))
            {
                //Holder Assembly
                cmdSel.AppendLine("UNION (");
                // Assembly rows carry the holder's TlHdID as their number, so global results can
                // mix rows of every machine type. dgv1_CellClick later refuses rows whose first
                // cell does not start with the current machine type.
                cmdSel.AppendLine("SELECT [TH].[TlHdID] AS [TlNumID],[CT].[Picture],[CT].[Name],[CT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[CMShk].[Type],[CMShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([CT].[Description],'')) AS [Description]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                // No machine-type condition on the holder join, unlike the local query.
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID]");

                cmdSel.AppendLine("INNER JOIN [dbo].[CMTool] AS [CT]");
                cmdSel.Append("ON [CT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine("LEFT JOIN [dbo].[CMTlShankType] AS [CMShk]");
                cmdSel.AppendLine("ON [CMShk].[ToolID] = [TA].[CMTlID]");
                // Only transfer mode filters the assembly arms. The alias filter of the first arm
                // never needs to reach them, because this block is skipped in the alias modes.
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append("WHERE [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");

                cmdSel.AppendLine("UNION (");
                cmdSel.AppendLine("SELECT [TH].[TlHdID] AS [TlNumID],[BT].[Picture],[BT].[Name],[BT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[BTShk].[Type],[BTShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([BT].[Description],'')) AS [Description]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID]");

                cmdSel.AppendLine("INNER JOIN [dbo].[BinTool] AS [BT]");
                cmdSel.Append("ON [BT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine("LEFT JOIN [dbo].[BinTlShankType] AS [BTShk]");
                cmdSel.AppendLine("ON [BTShk].[ToolID] = [TA].[CMTlID]");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append("WHERE [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");
            }

            // Orders the whole union by the shared alias TlNumID.
            cmdSel.Append("ORDER BY [TlNumID] ASC");
            return cmdSel.ToString();
        }

        /// <summary>
        /// Same three-arm shape as CmdAllLocalTlSearch, narrowed to one name. The first arm tests
        /// Tool.Name in WHERE. The assembly arms put the name test into the INNER JOIN on the CM or
        /// Bin tool, so only assemblies whose mounted tool has that name survive.
        /// </summary>
        private string CmdLocalTlSearchByName(string tlName)
        {
            StringBuilder cmdSel = new StringBuilder();

            cmdSel.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description],[Tl].[ToolID]");
            cmdSel.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmdSel.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmdSel.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            cmdSel.Append("WHERE [Tl].[MachTlType]=@machTlType AND [Tl].[Name] = @tlName");
            if (myStaticVar.TlTrsfSel)
            {
                cmdSel.Append(" AND [Tl].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
            }
            else if (myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel)
            {
                cmdSel.Append(" AND [Tl].[Alias] = '"); cmdSel.Append(myStaticVar.AliasValMaster); cmdSel.Append("'");
            }
            cmdSel.AppendLine();

            if (!(myStaticVar.SettMTlSelTn || myStaticVar.SettDelTool || myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel))
            {
                cmdSel.AppendLine("UNION (");
                cmdSel.AppendLine("SELECT [TH].[TlNum] AS [ToolNum],[CT].[Picture],[CT].[Name],[CT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[CMShk].[Type],[CMShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([CT].[Description],'')) AS [Description],[TH].[TlHdID]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID] AND [TH].[MachTlType] =@machTlType");

                cmdSel.AppendLine("INNER JOIN [dbo].[CMTool] AS [CT]");
                cmdSel.Append("ON [CT].[ToolID] = [TA].[CMTlID]");
                // The leading space continues the ON line begun by Append, giving ON ... AND
                // [CT].[Name] = @tlName.
                cmdSel.AppendLine(" AND [CT].[Name] = @tlName");
                cmdSel.AppendLine("LEFT JOIN [dbo].[CMTlShankType] AS [CMShk]");
                cmdSel.AppendLine("ON [CMShk].[ToolID] = [TA].[CMTlID]");

                // Holder prefix filter as in the all-tools query; the name is already applied in
                // the join.
                cmdSel.Append("WHERE [TA].[TlHdID] LIKE @machTlType + '%'");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append(" AND [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");

                cmdSel.AppendLine("UNION (");
                cmdSel.AppendLine("SELECT [TH].[TlNum] AS [ToolNum],[BT].[Picture],[BT].[Name],[BT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[BTShk].[Type],[BTShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([BT].[Description],'')) AS [Description],[TH].[TlHdID]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID] AND [TH].[MachTlType] =@machTlType");

                cmdSel.AppendLine("INNER JOIN [dbo].[BinTool] AS [BT]");
                cmdSel.Append("ON [BT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine(" AND [BT].[Name] =@tlName");
                cmdSel.AppendLine("LEFT JOIN [dbo].[BinTlShankType] AS [BTShk]");
                cmdSel.AppendLine("ON [BTShk].[ToolID] = [TA].[CMTlID]");

                cmdSel.Append("WHERE [TA].[TlHdID] LIKE @machTlType + '%'");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append(" AND [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");
            }

            cmdSel.Append("ORDER BY [ToolNum] ASC");

            return cmdSel.ToString();
        }

        /// <summary>
        /// Global counterpart of CmdLocalTlSearchByName. The name is the first WHERE condition, so
        /// mode filters follow with AND. The assembly arms have no WHERE of their own and open one
        /// only in transfer mode.
        /// </summary>
        private string CmdGlobalTlSearchByName(string tlName)
        {
            StringBuilder cmdSel = new StringBuilder();

            cmdSel.AppendLine("SELECT [Tl].[ToolID] AS [TlNumID] ,[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description]");
            cmdSel.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmdSel.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmdSel.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            cmdSel.Append("WHERE [Tl].[Name] = @tlName");
            if (myStaticVar.TlTrsfSel)
            {
                cmdSel.Append(" AND [Tl].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
            }
            else if (myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel)
            {
                cmdSel.Append(" AND [Tl].[Alias] = '"); cmdSel.Append(myStaticVar.AliasValMaster); cmdSel.Append("'");
            }
            cmdSel.AppendLine();

            if (!(myStaticVar.SettMTlSelTn || myStaticVar.SettDelTool || myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel))
            {
                cmdSel.AppendLine("UNION (");
                cmdSel.AppendLine("SELECT [TH].[TlHdID] AS [TlNumID],[CT].[Picture],[CT].[Name],[CT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[CMShk].[Type],[CMShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([CT].[Description],'')) AS [Description]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID]");

                cmdSel.AppendLine("INNER JOIN [dbo].[CMTool] AS [CT]");
                cmdSel.Append("ON [CT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine(" AND [CT].[Name] = @tlName");
                cmdSel.AppendLine("LEFT JOIN [dbo].[CMTlShankType] AS [CMShk]");
                cmdSel.AppendLine("ON [CMShk].[ToolID] = [TA].[CMTlID]");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append("WHERE [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");

                cmdSel.AppendLine("UNION (");
                cmdSel.AppendLine("SELECT [TH].[TlHdID] AS [TlNumID],[BT].[Picture],[BT].[Name],[BT].[Dia],[TA].[Length],[TA].[UseStatus],[TH].[Alias],[BTShk].[Type],[BTShk].[Value],(ISNULL([TH].[Description],'') + ISNULL([BT].[Description],'')) AS [Description]");
                cmdSel.AppendLine("FROM [dbo].[TlAssembly] AS [TA]");

                cmdSel.AppendLine("LEFT JOIN [dbo].[TlHolder] AS [TH]");
                cmdSel.AppendLine("ON [TH].[TlHdID] = [TA].[TlHdID]");

                cmdSel.AppendLine("INNER JOIN [dbo].[BinTool] AS [BT]");
                cmdSel.Append("ON [BT].[ToolID] = [TA].[CMTlID]");
                cmdSel.AppendLine(" AND [BT].[Name] =@tlName");
                cmdSel.AppendLine("LEFT JOIN [dbo].[BinTlShankType] AS [BTShk]");
                cmdSel.AppendLine("ON [BTShk].[ToolID] = [TA].[CMTlID]");
                if (myStaticVar.TlTrsfSel)
                {
                    cmdSel.Append("WHERE [TA].[UseStatus] ='"); cmdSel.Append(myStaticVar.UseStatusValOK); cmdSel.Append("'");
                }
                cmdSel.AppendLine();
                cmdSel.AppendLine(")");
            }

            cmdSel.Append("ORDER BY [TlNumID] ASC");
            return cmdSel.ToString();
        }

        /// <summary>
        /// Runs one search and fills a grid: searchType picks the query builder, holder searches
        /// fill dgv2 and all others fill dgv1. The target grid is cleared to zero rows, then grows
        /// one row per record, with cells written by position, so each query's column order must
        /// match the reads below. Exceptions are not caught here; the callers in Load and Click put
        /// the message in MsgLab.
        /// </summary>
        private void TlSearchFn(SearchIndexValue searchType, string tlName)
        {
            #region Variable
            int TlShankType, HdshkType, HdMTaper;
            decimal StraightShank;
            string strShankInfo, tlOrHdName;
            #endregion

            // The using blocks dispose the connection and reader even when a conversion throws
            // mid-loop; the grid then keeps the rows filled so far.
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();

                #region cmdText
                // An unmatched searchType, None included, leaves CommandText at its empty default.
                if (searchType == SearchIndexValue.TWLocalByName)
                {
                    cmd.CommandText = CmdLocalTlSearchByName(tlName);
                }
                else if (searchType == SearchIndexValue.TWLocalAll)
                {
                    cmd.CommandText = CmdAllLocalTlSearch();
                }
                else if (searchType == SearchIndexValue.GlobalByName)
                {
                    cmd.CommandText = CmdGlobalTlSearchByName(tlName);
                }
                else if (searchType == SearchIndexValue.GlobalAll)
                {
                    cmd.CommandText = CmdAllGlobalTlSearch();
                }
                else if (searchType == SearchIndexValue.BinTlLocalByName)
                {
                    cmd.CommandText = CmdBinCMTlSelection(tlName, IsBinTl);
                }
                else if (searchType == SearchIndexValue.BinTlLocalAll)
                {
                    cmd.CommandText = CmdAllCMTlSelect(IsBinTl);
                }
                else if (searchType == SearchIndexValue.CMTlLocalByName)
                {
                    cmd.CommandText = CmdBinCMTlSelection(tlName, IsCMTl);
                }
                else if (searchType == SearchIndexValue.CMTlLocalAll)
                {
                    cmd.CommandText = CmdAllCMTlSelect(IsCMTl);
                }
                else if (searchType == SearchIndexValue.LocalHolder)
                {
                    cmd.CommandText = CmdLocalHolderSelect(tlName);
                }
                else if (searchType == SearchIndexValue.GlobalHolder)
                {
                    cmd.CommandText = CmdGlobalHolderSelect(tlName);
                }
                #endregion

                // Empty text means no search: either SearchIndexValue.None or
                // CmdGlobalHolderSelect refusing a taper. Returning here leaves both grids as they
                // were.
                if (cmd.CommandText == string.Empty)
                {
                    return;
                }

                // Both parameters are bound for every query, whether or not its text uses them; a
                // null name or machine type is sent as an empty string.
                cmd.Parameters.AddWithValue("@tlName", (object)tlName ?? string.Empty);
                cmd.Parameters.AddWithValue("@machTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);

                // The connection opens only after the command text is known to be non-empty.
                conn.Open();

                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    int i = 0;


                    // Holder searches use dgv2, whose columns are laid out differently from
                    // dgv1's.
                    if (searchType == SearchIndexValue.LocalHolder
                        || searchType == SearchIndexValue.GlobalHolder)
                    {
                        int TlNrColIndex;

                        // Resetting RowCount to 0 clears the previous result, and the loop adds
                        // one row per record, so grid row i holds reader record i.
                        dgv2.RowCount = 0;
                        while (rd.Read())
                        {
                            dgv2.RowCount += 1;

                            strShankInfo = string.Empty;

                            // A local holder's column 0 is its numeric TlNum, which also serves as
                            // the wall number for the tool array lookup below.
                            if (searchType == SearchIndexValue.LocalHolder)
                            {
                                dgv2[0, i].Value = myConvertor.ToInt32(rd[0]);//Tool Wall Nr
                                TlNrColIndex = myConvertor.ToInt32(rd[0]);
                            }
                            else
                            {
                                tlOrHdName = myConvertor.ToString(rd[0]);
                                dgv2[0, i].Value = tlOrHdName;//Tool Wall Nr

                                // A global holder's first column is its TlHdID string. Characters
                                // from index 2 onward are read as the wall number, so an ID
                                // shorter than 2 characters throws, and a non-numeric tail gives
                                // whatever myConvertor returns.
                                // A holder of another machine has no entry in this machine's
                                // tool array, so its index is 0 and the query's shank columns
                                // are used.
                                TlNrColIndex = tlOrHdName.StartsWith(myStaticVar.MachTlTypeChosen)
                                    ? myConvertor.ToInt16(tlOrHdName.Substring(2)) : 0;
                            }

                            dgv2[1, i].Value = myConvertor.ToString(rd[1]);//Picture
                            dgv2[2, i].Value = myConvertor.ToString(rd[2]);//Holder Name

                            // Wall numbers are 1-based and index the in-memory tool array at
                            // number - 1. A number of 0 skips the array; one beyond the array
                            // throws and is shown in MsgLab by the caller's catch.
                            Tool sltTool = TlNrColIndex > 0 ? TWformObject.Instance.tool[TlNrColIndex - 1] : null;
                            // Slave holders that point at a master take shank data from the
                            // in-memory tool; a -1 from HdMorseTaper or HdStraightShank leaves the
                            // cell empty. For example, type 2 with taper 4 shows MT4, and type 1
                            // with diameter 20 shows Straight, a line break, then Dia = 20.
                            if (sltTool != null
                                && sltTool.Alias == myStaticVar.AliasValSlave 
                                && sltTool.MasterTn > 0)
                            {
                                HdshkType = sltTool.HdShankType();
                                if (HdshkType == 2)
                                {
                                    HdMTaper = sltTool.HdMorseTaper();
                                    if (HdMTaper != -1)
                                    {
                                        strShankInfo = "MT" + HdMTaper;
                                    }
                                }
                                else if (HdshkType == 1)
                                {
                                    StraightShank = sltTool.HdStraightShank();
                                    if (StraightShank != -1)
                                    {
                                        strShankInfo = "Straight" + "\n" + "Dia = " + StraightShank;
                                    }
                                }
                            }
                            else
                            {
                                // Every other holder uses the query's shank columns 3 and 4: type
                                // 2 formats column 4 as a taper number, type 1 as a diameter, and
                                // any other type leaves the cell empty.
                                HdshkType = myConvertor.ToInt32(rd[3]);
                                if (HdshkType == 2)
                                {
                                    strShankInfo = "MT" + myConvertor.ToInt32(rd[4]);
                                }
                                else if (HdshkType == 1)
                                {
                                    strShankInfo = "Straight" + "\n" + "Dia = " + myConvertor.ToDecimal(rd[4]);
                                }
                                else
                                {
                                    strShankInfo = string.Empty;
                                }
                            }
                            dgv2[3, i].Value = strShankInfo;//Type
                            dgv2[4, i].Value = myConvertor.ToString(rd[5]);//UsedStatus
                            dgv2[5, i].Value = myConvertor.ToString(rd[6]);//Alias
                            dgv2[6, i].Value = myConvertor.ToString(rd[7]);//Description
                            // The global holder query has no TlHdID before TlAssembly, so its
                            // column 8 is the assembly value and hidden column 7 stays unset. The
                            // local query has TlHdID at 8 and TlAssembly at 9.
                            if (searchType == SearchIndexValue.GlobalHolder)
                            {
                                dgv2[8, i].Value = myConvertor.ToInt16(rd[8]);//TlAssembly
                            }
                            else
                            {
                                dgv2[7, i].Value = myConvertor.ToString(rd[8]);//ToolID
                                dgv2[8, i].Value = myConvertor.ToInt16(rd[9]);//TlAssembly
                            }
                            i++;
                        }
                        rd.Close();
                    }
                    else
                    {
                        #region display
                        // Tool results: dgv1 is cleared and filled one row per record, as dgv2 is
                        // above.
                        dgv1.RowCount = 0;

                        while (rd.Read())
                        {
                            dgv1.RowCount += 1;


                            // Global results start with an ID kept as text. Local ones start with
                            // a tool number stored as Int16, which DisplaySelectToolFn later reads
                            // back as an array index.
                            if (searchType == SearchIndexValue.GlobalByName
                                || searchType == SearchIndexValue.GlobalAll)
                            {
                                dgv1[0, i].Value = myConvertor.ToString(rd[0]);//ToolWallNr
                            }
                            else
                            {
                                dgv1[0, i].Value = myConvertor.ToInt16(rd[0]);//ToolWallNr
                            }
                            dgv1[1, i].Value = myConvertor.ToString(rd[1]);//ImagePath
                            dgv1[2, i].Value = myConvertor.ToString(rd[2]);//ToolName
                            dgv1[3, i].Value = myConvertor.ToDecimal(rd[3]);//ToolDiameter
                            dgv1[4, i].Value = myConvertor.ToDecimal(rd[4]);//Tool Length
                            dgv1[5, i].Value = myConvertor.ToString(rd[5]);//Status
                            dgv1[6, i].Value = myConvertor.ToString(rd[6]);//Alias

                            // Shank type 2 shows MT plus the value, and type 1 shows Straight with
                            // the diameter on a second line. For example, type 2 with value 3
                            // gives MT3.
                            TlShankType = myConvertor.ToInt32(rd[7]);
                            if (TlShankType == 2)
                            {
                                strShankInfo = "MT" + myConvertor.ToInt32(rd[8]);
                            }
                            else if (TlShankType == 1)
                            {
                                strShankInfo = "Straight" + "\n" + "Dia = " + myConvertor.ToDecimal(rd[8]);
                            }
                            else
                            {
                                strShankInfo = string.Empty;
                            }
                            dgv1[7, i].Value = strShankInfo;//Shank Type

                            dgv1[8, i].Value = myConvertor.ToString(rd[9]);//Description
                            // Global queries return only ten columns, so rd[10] would be out of
                            // range; hidden column 9 stays unset for them.
                            if (searchType != SearchIndexValue.GlobalAll
                                && searchType != SearchIndexValue.GlobalByName)
                            {
                                dgv1[9, i].Value = myConvertor.ToString(rd[10]);//ToolID
                            }
                            i++;
                        }
                        rd.Close();
                        #endregion
                    }
                }
                conn.Close();
            }
        }

        private string CmdLocalHolderSelect(string holderName)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("SELECT [TlNum],[Picture],[Name],[HdShk].[Type],[HdShk].[Value],[UseStatus],[Alias],[Description],[TH].[TlHdID],[TH].[TlAssembly]");
            str.Append("FROM [dbo].["); str.Append("TlHolder"); str.AppendLine("] AS [TH]");
            str.Append("LEFT JOIN [dbo].["); str.Append("HdShankType"); str.AppendLine("] AS [HdShk]");
            str.AppendLine("ON [HdShk].[TlHdID] = [TH].[TlHdID]");
            // The trailing space separates this condition from the AND appended next.
            str.Append("WHERE [MachTlType]=@machTlType "); 
            str.AppendLine("AND [Name] =@tlName");
            str.AppendLine("ORDER BY [TlNum] ASC");
            return str.ToString();
        }

        /// <summary>
        /// Builds the global holder query in three steps. It reads the current machine's taper,
        /// loads every MachTlType with the same taper, and then queries TlHolder for those types
        /// and the chosen name. A taper other than "30", "40" or "50" sets a message and returns an
        /// empty string, which makes TlSearchFn skip the search.
        /// </summary>
        string CmdGlobalHolderSelect(string holderName)
        {
            List<string> machTlTypeList = new List<string>();

            // The taper is compared below as exact text.
            string taper = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(myStaticVar.TblNmMachTaper,
                myStaticVar.ClnmTaper, myStaticVar.ClnmMachTlType, myStaticVar.MachTlTypeChosen),
                    myStaticVar.ConnStrTWMDB).ToString();

            if (taper == "30" || taper == "40" || taper == "50")
            {
                StringBuilder cmd = new StringBuilder();
                cmd.Append("SELECT [MachTlType] FROM [dbo].["); cmd.Append(myStaticVar.TblNmMachTaper); cmd.AppendLine("]");
                // The taper is written into the text; at this point it can only be one of the
                // three literals checked above.
                cmd.Append("WHERE [Taper] ='"); cmd.Append(taper); cmd.AppendLine("'");

                using (SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand sltCmd = sqlConn.CreateCommand();
                    sltCmd.CommandText = cmd.ToString();
                    sqlConn.Open();
                    // Collects every machine type the taper table lists with this taper.
                    using (SqlDataReader rd = sltCmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            string mastMachTlType = myConvertor.ToString(rd[0]);
                            machTlTypeList.Add(mastMachTlType);
                        }
                        rd.Close();
                    }
                    sqlConn.Close();
                }
            }
            else
            {
                // Reached for any taper outside the three values. GlobalHolderClick has already
                // turned away HSK tapers with its own message.
                MsgLab.Text = "No global holders for HSK types!";
                return string.Empty;
            }

            {
                StringBuilder str = new StringBuilder();
                str.AppendLine("SELECT [TH].[TlHdID],[Picture],[Name],[HdShk].[Type],[HdShk].[Value],[UseStatus],[Alias],[Description],[TH].[TlAssembly]");
                str.Append("FROM [dbo].["); str.Append("TlHolder"); str.AppendLine("] AS [TH]");
                str.Append("LEFT JOIN [dbo].["); str.Append("HdShankType"); str.AppendLine("] AS [HdShk]");
                str.AppendLine("ON [HdShk].[TlHdID] = [TH].[TlHdID]");
                // With two or more types the WHERE lists each one, for example WHERE
                // ([MachTlType]='A' OR [MachTlType]='B'). With one type or none it falls back to
                // the current type through @machTlType.
                if (machTlTypeList.Count > 1)
                {
                    str.Append("WHERE ([MachTlType]='");
                    for (int j = 0; j < machTlTypeList.Count; j++)
                    {
                        // Doubling single quotes keeps a quote inside a type name from ending the
                        // literal.
                        string machTlType = (machTlTypeList[j] ?? string.Empty).Replace("'", "''");
                        if (j == 0)
                        {
                            str.Append(machTlType + "'");
                        }
                        else
                        {
                            str.Append(" OR [MachTlType]='" + machTlType + "'");
                        }
                    }
                    str.Append(")");
                }
                else
                {
                    str.Append("WHERE [MachTlType]=@machTlType");
                }
                // The leading space joins the name test to either form of the WHERE.
                str.AppendLine(" AND [Name] =@tlName");
                str.AppendLine("ORDER BY [TlHdID] ASC");
                return str.ToString(); 
            }
        }

        /// <summary>
        /// Sets up the form in a fixed order. The areas come first, then the caller flags and type
        /// picture, then the optional replay of the last search, and finally, in finally, the
        /// background and isTSC2. Since isTSC2 is set only at the end, nothing in Load depends on
        /// it.
        /// </summary>
        private void TlSrchCenter_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                // MsgLab shares its location with MessagetextBox1, so it is raised above it.
                this.MsgLab.BringToFront();
                this.NonActBttnPic.Image = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NonActBttn.jpg");//nonActBttn image

                // CallClassType is matched against type names. An unknown or null value falls to
                // GetTlTypePic and leaves every IsFrom flag false.
                if (CallClassType == typeof(CMTl40Frm).Name)
                {
                    IsFromCommToolWall = true;
                    TlTypepic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Common.jpg");
                }
                else if (CallClassType == typeof(CMTlListViewFrm).Name)
                {
                    IsFromCMListView = true;
                    TlTypepic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Common.jpg");
                }
                else if (CallClassType == typeof(BinTlListViewFrm).Name)
                {
                    IsFromBinListView = true;
                    TlTypepic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Bin-C.jpg");
                }
                else
                {
                    myFunctionModel.GetTlTypePic(this.TlTypepic);
                }

                // Cleared on every Load, before any selection can set it.
                SelectedTool = false;

                // Replays the stored search and reselects the stored row in the matching grid. If
                // the replay throws, the catch runs before the grid is made visible.
                if (ShowLastTlOrHolderFlag)
                {
                    this.TlSearchFn(schIndex, tlName);

                    if (schIndex == SearchIndexValue.LocalHolder
                        || schIndex == SearchIndexValue.GlobalHolder)
                    {
                        dgv1.Visible = false;
                        dgv2.Visible = true;

                        // The row is restored before Focus and ChangeRowBackColor, so the
                        // description shown belongs to the restored row.
                        HighlightOriRowFor_dgv2();
                        dgv2.Focus();
                        ChangeRowBackColor();
                    }
                    else
                    {
                        dgv2.Visible = false;
                        dgv1.Visible = true;

                        HighlightOriRowFor_dgv1();
                        dgv1.Focus();
                        ChangeRowBackColor();
                    }
                }
                // In SAM holder assignment the search kind is forced to LocalHolder after any
                // replay.
                if (myStaticVar.SAMasgnHdCMTl)
                {
                    schIndex = SearchIndexValue.LocalHolder;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs even after a failed replay, so the background choice and isTSC2 are still
                // set.
                this.SetBkgImage();
            }
        }

        /// <summary>
        /// Restores the remembered row only if it still exists; for example, oriRow 7 with five
        /// rows leaves the current cell where the grid put it. With FullRowSelect, setting
        /// CurrentCell also selects the row and scrolls to it.
        /// </summary>
        private void HighlightOriRowFor_dgv1()
        {
            if (dgv1.RowCount > oriRow)
            {
                dgv1.CurrentCell = dgv1[0, oriRow];
            }
        }

        /// <summary>
        /// Same restore as for dgv1, on the holder grid.
        /// </summary>
        private void HighlightOriRowFor_dgv2()
        {
            if (dgv2.RowCount > oriRow)
            {
                dgv2.CurrentCell = dgv2[0, oriRow];
            }
        }

        /// <summary>
        /// Builds a DELETE of every row in table whose ToolID appears in toolIDstr. The string goes
        /// between the parentheses as is, so it must already be a comma-separated list; an empty
        /// string gives IN (), which SQL Server rejects.
        /// </summary>
        private string SetDelTlRetiveTbCmd(string table, string toolIDstr)
        {
            StringBuilder sqlcmd = new StringBuilder();
            sqlcmd.Append("DELETE FROM [dbo].[").Append(table); sqlcmd.Append("] WHERE [ToolID] IN ("); sqlcmd.Append(toolIDstr); 
            sqlcmd.Append(")");
            return sqlcmd.ToString();
        }

        /// <summary>
        /// Acts on the current dgv1 row as a wall tool. The row index goes to oriRow and the number
        /// to TlNumChosen. The active mode then picks the TWPanelFn routine, checked in the order
        /// transfer, move, delete, SAM conversion, changed-tool assignment. With no mode set, a
        /// detail form opens instead.
        /// </summary>
        private void DisplaySelectToolFn()
        {
            if (dgv1.RowCount <= 0)
            {
                return;
            }

            int TlNum;
            OptionalParaClass BoolClass = new OptionalParaClass();
            BoolClass.BoolVal = false;
            oriRow = dgv1.CurrentCell.RowIndex;
            // Column 0 is numeric here because DisplaySelTl never routes global rows to this
            // method. The tool array is indexed from 0, so wall number 12 reads tool[11].
            TlNum = myConvertor.ToInt32(dgv1[0, oriRow].Value);
            myStaticVar.TlNumChosen = TlNum;

            if (myStaticVar.TlTrsfSel)
            {
                // The mode routines report through BoolClass, and SelectedTool mirrors BoolVal
                // afterwards.
                TWPanelFn.SelTlTransfer(TlNum, this, this.MsgLab, TlDuplicate, BoolClass);
                SelectedTool = BoolClass.BoolVal;
            }
            else if (myStaticVar.SettMTlSelTn)
            {
                // Move, SAM conversion and changed-tool routines get the single tool object;
                // delete gets the whole array.
                TWPanelFn.SelTlToMove(TlNum, TWformObject.Instance.tool[TlNum - 1], this, this.MsgLab, BoolClass);
                SelectedTool = BoolClass.BoolVal;
            }
            else if (myStaticVar.SettDelTool)
            {
                TWPanelFn.SettingsDelTl(TlNum, TWformObject.Instance.tool, this, this.MsgLab, BoolClass);
                SelectedTool = BoolClass.BoolVal;
            }
            else if (myStaticVar.CnvtCodeSAMSel)
            {
                TWPanelFn.SelTlCvtToSAMCode(TlNum, TWformObject.Instance.tool[TlNum - 1], this, this.MsgLab, BoolClass);
                SelectedTool = BoolClass.BoolVal;
            }
            else if (myStaticVar.AsgnTn4ChgdTlSel)
            {
                TWPanelFn.SelTlAssgnTn4ChgdTl(TlNum, TWformObject.Instance.tool[TlNum - 1], this, this.MsgLab, BoolClass);
                SelectedTool = BoolClass.BoolVal;
            }
            else
            {
                // Set before closing so that coming back to this screen replays the search.
                ShowLastTlOrHolderFlag = true;

                // A slave tool outside any holder assembly opens TlDataAlias; every other tool
                // opens TlData. The next form is chosen by storing its type name in
                // TWformObject.Run and closing this one.
                if (TWformObject.Instance.tool[TlNum - 1].TlHdAsmby == 0 
                    && TWformObject.Instance.tool[TlNum - 1].Alias.Equals(myStaticVar.AliasValSlave))
                {
                    TlDataAlias.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TlDataAlias).Name;
                }
                else
                {
                    TlData.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TlData).Name;
                }
                Close();
            }
        }

        /// <summary>
        /// Acts on the current dgv2 row. Hidden column 8 holds the assembly value, and 2 or 3 marks
        /// the row as an assembly, which move and delete refuse. Transfer, SAM conversion and
        /// changed-tool modes refuse every holder. With no mode set, it opens TlData for an
        /// assembly, TlHdAliasFrm for a slave holder and TlHdFrm otherwise, then closes.
        /// </summary>
        private void DisplaySelTlHdFn()
        {
            int TlNum;
            OptionalParaClass BoolClass = new OptionalParaClass();
            BoolClass.BoolVal = false;

            int isTlAssembly=0;
            // An empty grid does nothing.
            if (dgv2.RowCount > 0)
            {
                oriRow = dgv2.CurrentCell.RowIndex;
                // Only LocalHolder rows reach here, because DisplaySelTl refuses GlobalHolder, so
                // column 0 is a numeric wall number.
                TlNum = myConvertor.ToInt32(dgv2[0, oriRow].Value);
                isTlAssembly = myConvertor.ToInt16(dgv2[8, oriRow].Value);
                bool isTlAssemblyFlg = false;
                if (isTlAssembly == 3 
                    || isTlAssembly == 2)
                {
                    isTlAssemblyFlg = true;
                }
                myStaticVar.TlNumChosen = TlNum;

                // Mode checks run in the same order as for tools; transfer refuses any holder row.
                if (myStaticVar.TlTrsfSel)
                {
                    MsgLab.Text = "Not allow to transfer a tool holder!";
                }
                else if (myStaticVar.SettMTlSelTn)
                {
                    if (isTlAssemblyFlg)
                    {
                        MsgLab.Text = "This is a tool assembly!";
                    }
                    else
                    {
                        TWPanelFn.SelTlToMove(TlNum, TWformObject.Instance.tool[TlNum - 1], this, this.MsgLab, BoolClass);
                        SelectedTool = BoolClass.BoolVal;
                    }
                }
                else if (myStaticVar.SettDelTool)
                {
                    if (isTlAssemblyFlg)
                    {
                        MsgLab.Text = "Not allowed to delete a tool assembly!";
                    }
                    else
                    {
                        TWPanelFn.SettingsDelTlHd(TlNum, TWformObject.Instance.tool, this, this.MsgLab, BoolClass);
                        SelectedTool = BoolClass.BoolVal;
                    }
                }
                else if (myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel)
                {
                    MsgLab.Text = "Not allow to select a tool holder!";
                }
                else
                {
                    ShowLastTlOrHolderFlag = true;//When Click New to jump to other page, if click 'back' button to 
                    //return to 'TlSelSrchFrm', here will display the last search result.

                    if (isTlAssemblyFlg)
                    {
                        TlData.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(TlData).Name;
                    }
                    else if (TWformObject.Instance.tool[TlNum - 1].Alias == myStaticVar.AliasValSlave)
                    {
                        TlHdAliasFrm.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(TlHdAliasFrm).Name;
                    }
                    else
                    {
                        TlHdFrm.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(TlHdFrm).Name;
                    }
                    Close();
                }
            }
        }

        /// <summary>
        /// Common-tool-wall version of DisplaySelectToolFn. It reads the number from dgv1, stores
        /// it in CMTlNumChosen and indexes comTool instead of tool. Modes are checked in the order
        /// move, delete, SAM conversion, changed-tool assignment; with none set it opens
        /// CMTlDataFrm and closes.
        /// </summary>
        private void DisplaySelectCMTlFn()
        {
            int TlNum;
            OptionalParaClass BoolClass = new OptionalParaClass();
            BoolClass.BoolVal = false;

            if (dgv1.RowCount > 0)
            {
                oriRow = dgv1.CurrentCell.RowIndex;
                TlNum = myConvertor.ToInt32(dgv1[0, oriRow].Value);
                myStaticVar.CMTlNumChosen = TlNum;

                if (myStaticVar.SettMvCMTlSelTn)
                {
                    TWPanelFn.SelCMTlToMove(TlNum, TWformObject.Instance.comTool[TlNum - 1], this, this.MsgLab, BoolClass);
                    SelectedTool = BoolClass.BoolVal;
                }
                else if (myStaticVar.SettDelCMTool)
                {
                    TWPanelFn.SettingsDelCMTl(TlNum, TWformObject.Instance.comTool[TlNum - 1], this, this.MsgLab, BoolClass);
                    SelectedTool = BoolClass.BoolVal;
                }
                else if (myStaticVar.CnvtCMTlCodeSAMSel)
                {
                    TWPanelFn.SelCMTlCvtToSAMCode(TlNum, TWformObject.Instance.comTool[TlNum - 1], this, this.MsgLab, BoolClass);
                    SelectedTool = BoolClass.BoolVal;
                }
                else if (myStaticVar.AsgnCMTn4ChgdTlSel)
                {
                    TWPanelFn.SelCMTlAsgn4ChgdTlFrm(TlNum, TWformObject.Instance.comTool[TlNum - 1], this, this.MsgLab, BoolClass);
                    SelectedTool = BoolClass.BoolVal;
                }
                else
                { 
                    ShowLastTlOrHolderFlag = true;//When Click New to jump to other page, if click 'back' button to 
                    //return to 'TlSelSrchFrm', here will display the last search result.
                    CMTlDataFrm.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(CMTlDataFrm).Name;
                    Close();
                }
            }
        }

        /// <summary>
        /// Records this screen as SearchTlFrm's caller, then hands over through TWformObject.Run.
        /// </summary>
        private void PresetterSearchFn()
        {
            SearchTlFrm.CallClassType = typeof(TlSrchCenter).Name;
            TWformObject.Run = typeof(SearchTlFrm).Name;
            Close();
        }

        /// <summary>
        /// Routes a click by position. RectArray, from the base form, holds the shared button areas
        /// and myRectArray holds this screen's four tool-search areas; the first area in the chain
        /// that contains the point wins. Search buttons set schIndex through SetSearchIndexValue,
        /// ask for a name where needed, run TlSearchFn and show the grid that search fills.
        /// </summary>
        private void TlSrchCenter_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, this.MsgLab);

                if (RectArray[1].IsInside(X, Y))
                {//Help
                    if (isTSC2) { return; }
                    myFunctionModel.Help(this.GetType().Name, this); return;
                }
                else if (RectArray[2].IsInside(X, Y))
                {//Close
                    if (isTSC2) { return; }
                    ExitFn(); return;
                }
                else if (RectArray[3].IsInside(X, Y))
                {//Return
                    // Return works on both backgrounds and goes back to CallClassType.
                    ReturnFn(CallClassType); return;
                }
                else if (RectArray[9].IsInside(X, Y))
                {//Local
                    // A new holder search starts from the first row. On TSC2 this area is live
                    // only in SAM assignment.
                    oriRow = 0;
                    if (isTSC2 && !(myStaticVar.SAMasgnHdCMTl))
                    {
                        return;
                    }
                    SetSearchIndexValue(SearchType.Name, SearchScope.LocalHolder);
                    // The dialog is modal; selectedTlName is read after it closes, and an empty
                    // name means no search runs. If SetSearchIndexValue left None, TlSearchFn
                    // returns at once and dgv2 keeps its earlier rows.
                    TlTypeListFrm frm = new TlTypeListFrm(Location.X, Location.Y, true);
                    frm.ShowDialog();

                    tlName = frm.selectedTlName;
                    if (tlName != string.Empty)
                    {
                        TlSearchFn(schIndex, tlName);
                        dgv1.Visible = false;
                        dgv2.Visible = true;

                        HighlightOriRowFor_dgv2();
                        dgv2.Focus();
                        ChangeRowBackColor();
                    }
                }
                else if (RectArray[10].IsInside(X, Y) && !myFunctionModel.ChkIsReturnNotExit())
                {//Statistic
                    // This branch is entered only while ChkIsReturnNotExit is false; otherwise the
                    // click falls through to the later tests.
                    if (isTSC2) { return; }
                    StatisticFrm.CallClassType=this.GetType().Name;
                    StatisticFrm.actType = StatisticFrm.ActionType.None;
                    TWformObject.Run = typeof(StatisticFrm).Name;
                    Close(); return;
                }
                else if (RectArray[11].IsInside(X, Y))
                {//Up
                    // Steps once only while timer1 is stopped; while the button is held,
                    // timer1_Tick does the stepping.
                    if (timer1.Enabled == false)
                    {
                        Up();
                    }
                    return;
                }
                else if (RectArray[17].IsInside(X, Y))
                { 
                    //Global Holder
                    GlobalHolderClick(); return;
                }
                else if (RectArray[18].IsInside(X, Y))
                {//Presetter
                    if (isTSC2) { return; }
                    PresetterSearchFn(); return;
                }
                else if (RectArray[RowAmountPerPage].IsInside(X, Y))
                {
                    // Down area, found at RectArray index RowAmountPerPage.
                    if (timer1.Enabled == false)
                    {
                        Down();
                    }
                }
                else if (myRectArray[0].IsInside(X, Y))
                {
                    //Local
                    if (myStaticVar.SAMasgnHdCMTl)
                    {
                        // In SAM holder assignment only holder searches are allowed.
                        MsgLab.Text = "Click 'Holder' button";
                        return; 
                    }
                    SetSearchIndexValue(SearchType.Name, SearchScope.LocalTool);
                    TlTypeListFrm frm = new TlTypeListFrm(Location.X, Location.Y, false);
                    frm.ShowDialog();

                    tlName = frm.selectedTlName;
                    if (tlName != string.Empty)
                    {
                        // oriRow is not reset for tool searches, so the row remembered from the
                        // last selection is reselected if the new result has that many rows.
                        TlSearchFn(schIndex, tlName);
                        dgv2.Visible = false;
                        dgv1.Visible = true;
                        HighlightOriRowFor_dgv1();
                        dgv1.Focus();
                        ChangeRowBackColor();
                    }
                }
                else if (myRectArray[1].IsInside(X, Y))
                {//All
                    if (myStaticVar.SAMasgnHdCMTl)
                    {
                        MsgLab.Text = "Click 'Holder' button"; 
                        return;
                    }
                    // All needs no dialog. The stored tlName is passed on, but this query kind
                    // does not use it.
                    SetSearchIndexValue(SearchType.All, SearchScope.LocalTool);
                    TlSearchFn(schIndex, tlName);
                    dgv2.Visible = false;
                    dgv1.Visible = true;
                    HighlightOriRowFor_dgv1();
                    dgv1.Focus();
                    ChangeRowBackColor();
                }
                else if (myRectArray[2].IsInside(X, Y))
                {
                    //Global tool Name
                    if (isTSC2) { return; }
                    SetSearchIndexValue(SearchType.Name, SearchScope.GlobalTool);
                    TlTypeListFrm frm = new TlTypeListFrm(Location.X, Location.Y, false);
                    frm.ShowDialog();

                    tlName = frm.selectedTlName;
                    if (tlName != string.Empty)
                    {
                        TlSearchFn(schIndex, tlName);
                        dgv2.Visible = false;
                        dgv1.Visible = true;

                        HighlightOriRowFor_dgv1();
                        dgv1.Focus();
                        ChangeRowBackColor();
                    }
                }
                else if (myRectArray[3].IsInside(X, Y))
                {
                    //Global tool All
                    if (isTSC2) { return; }
                    SetSearchIndexValue(SearchType.All, SearchScope.GlobalTool);
                    TlSearchFn(schIndex, tlName);
                    dgv2.Visible = false;
                    dgv1.Visible = true;

                    HighlightOriRowFor_dgv1();
                    dgv1.Focus();
                    ChangeRowBackColor();
                }
               
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Starts a global holder search. If the machine's taper text begins with the HSK prefix,
        /// it shows a message and runs no search. Otherwise it follows the same dialog-then-search
        /// steps as the local holder area and shows the result in dgv2.
        /// </summary>
        void GlobalHolderClick()
        {
            string taper = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(myStaticVar.TblNmMachTaper,
                myStaticVar.ClnmTaper, myStaticVar.ClnmMachTlType, myStaticVar.MachTlTypeChosen),
                    myStaticVar.ConnStrTWMDB).ToString();

            // ToUpper makes the prefix test case-insensitive on the taper side.
            if (taper.ToUpper().StartsWith(myStaticVar.TaperPrefix_HSK))
            {
                MsgLab.Text = "The HSK holder type has only local holders!";
                return;
            }

            // The reset comes before the TSC2 gate, so even an ignored click clears the remembered
            // row.
            oriRow = 0;
            if (isTSC2 && !(myStaticVar.SAMasgnHdCMTl))
            {
                return;
            }
            SetSearchIndexValue(SearchType.Name, SearchScope.GlobalHolder);
            TlTypeListFrm frm = new TlTypeListFrm(Location.X, Location.Y, true);
            frm.ShowDialog();

            tlName = frm.selectedTlName;
            if (tlName != string.Empty)
            {
                TlSearchFn(schIndex, tlName);
                dgv1.Visible = false;
                dgv2.Visible = true;

                HighlightOriRowFor_dgv2();
                dgv2.Focus();
                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Single entry for acting on a clicked row, reached from the image cell of either grid.
        /// SAM holder assignment comes first: it returns the holder number through
        /// TlData.AssgndHdNo and closes. Otherwise, in order, global results are refused, local
        /// holders go to DisplaySelTlHdFn, common-wall tools go to DisplaySelectCMTlFn, list-view
        /// callers get the number through FindedTn, and the rest go to DisplaySelectToolFn.
        /// </summary>
        private void DisplaySelTl()
        {
            if (myStaticVar.SAMasgnHdCMTl)
            {
                oriRow = dgv2.CurrentCell.RowIndex;
                // The holder number is read from dgv2 column 0.
                TlData.AssgndHdNo = myConvertor.ToInt32(dgv2[0, dgv2.CurrentCell.RowIndex].Value);
                SelectedTool = true;
                Close();
                return;
            }

            if (schIndex == SearchIndexValue.GlobalByName
                || schIndex == SearchIndexValue.GlobalAll
                || schIndex == SearchIndexValue.GlobalHolder)
            {
                MsgLab.Text = "It does not support Global tools!";
            }
            else if (schIndex == SearchIndexValue.LocalHolder)
            {
                DisplaySelTlHdFn();
            }
            else if (IsFromCommToolWall)
            {
                DisplaySelectCMTlFn();
            }
            else if (IsFromBinListView)
            {
                // List views need only the number. It is left in the caller's static FindedTn and
                // the form closes without setting SelectedTool.
                oriRow = dgv1.CurrentCell.RowIndex;
                BinTlListViewFrm.FindedTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentCell.RowIndex].Value);
                Close();
            }
            else if (IsFromCMListView)
            {
                oriRow = dgv1.CurrentCell.RowIndex;
                CMTlListViewFrm.FindedTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentCell.RowIndex].Value);
                Close();
            }
            else
            {
                DisplaySelectToolFn();
            }
        }
        
        /// <summary>
        /// Shows a hand cursor over live areas and an arrow elsewhere. The first group shows the
        /// hand on TSC, and on TSC2 only in SAM holder assignment. The second group, Return, Up,
        /// Down, local name and all, shows the hand on both backgrounds.
        /// </summary>
        private void TlSrchCenter_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (RectArray[1].IsInside(X, Y)//Help
                    || RectArray[2].IsInside(X, Y)//Close
                    || RectArray[9].IsInside(X, Y)//Holder
                    || RectArray[10].IsInside(X, Y)//Statistics
                    || RectArray[17].IsInside(X, Y)//Global Holder
                    || RectArray[18].IsInside(X, Y)//Presetter
                    || myRectArray[2].IsInside(X, Y)// Global tool name
                    || myRectArray[3].IsInside(X, Y))//Global tool All
                {
                    if (isTSC2)
                    {
                        if (myStaticVar.SAMasgnHdCMTl)
                        {
                            myFunctionModel.SetHandCursor(this);
                        }
                        else
                        {
                            myFunctionModel.SetArrowCursor(this);
                        }
                    }
                    else
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                }
                else if (RectArray[3].IsInside(X, Y)//Return
                    || RectArray[11].IsInside(X, Y)//Up
                    || RectArray[RowAmountPerPage].IsInside(X, Y)//Down
                    || myRectArray[0].IsInside(X, Y)//Local
                    || myRectArray[1].IsInside(X, Y))//All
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

        /// <summary>
        /// Pressing on Up or Down starts timer1 and marks which one is held, clearing the other so
        /// only one direction repeats. A press anywhere else stops the timer.
        /// </summary>
        private void TlSrchCenter_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (RectArray[11].IsInside(X, Y))//Up
                {
                    timer1.Enabled = true;
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                }
                else if (RectArray[RowAmountPerPage].IsInside(X, Y))//Dn
                {
                    timer1.Enabled = true;
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The timer stops on every release. Only the flag for the area released over is cleared;
        /// if the mouse leaves the button first, the flag stays set, but no tick runs until the
        /// next MouseDown sets both flags again.
        /// </summary>
        private void TlSrchCenter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                timer1.Enabled = false;
                if (RectArray[11].IsInside(X, Y))//Up
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[RowAmountPerPage].IsInside(X, Y))//Dn
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each tick moves one row in the held direction, so at 50 ms the selection moves about
        /// twenty rows a second. Up and Down clear their own flag at the first or last row, and
        /// later ticks then do nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Keeps the 50 ms interval on every tick.
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes "Description: " and the current row's description into MessagetextBox1: from dgv1
        /// column 8 when dgv1 is visible, and from dgv2 column 6 otherwise. An empty grid leaves
        /// the box unchanged.
        /// </summary>
        private void ChangeRowBackColor()
        {
            if (dgv1.Visible == true)
            {
                if (dgv1.RowCount > 0)
                {
                    MessagetextBox1.Text = "Description: " + dgv1[8, dgv1.CurrentCell.RowIndex].Value.ToString();
                }
            }
            else
            {
                if (dgv2.RowCount > 0)
                {
                    MessagetextBox1.Text = "Description: " + dgv2[6, dgv2.CurrentCell.RowIndex].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Moves the current cell of the visible grid one row up and keeps its column. On row 0
        /// nothing moves and UpBttnMouseHdDn is cleared, which stops the held-button repeat. The
        /// description is refreshed either way.
        /// </summary>
        private void Up()
        {
            if (dgv1.Visible)
            {
                if (dgv1.RowCount > 0)
                {
                    int ifirst = dgv1.CurrentRow.Index;
                    if (ifirst >= 1)
                    {
                        dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, ifirst - 1];
                    }
                    else { UpBttnMouseHdDn = false; }
                }
            }
            else
            {
                if (dgv2.RowCount > 0)
                {
                    int ifirst = dgv2.CurrentRow.Index;
                    if (ifirst >= 1)
                    {
                        dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, ifirst - 1];
                    }
                    else { UpBttnMouseHdDn = false; }
                }
            }
            ChangeRowBackColor();
        }

        /// <summary>
        /// Mirror of Up. From row k it moves to k + 1 if that row exists. With 4 rows and k = 3, k
        /// + 1 = 4 is not below RowCount, so DnBttnMouseHdDn is cleared instead.
        /// </summary>
        private void Down()
        {
            if (dgv1.Visible)
            {
                if (dgv1.RowCount > 0)
                {
                    int ifirst = dgv1.CurrentRow.Index + 1;
                    if (dgv1.RowCount > ifirst)
                    {
                        dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, ifirst];
                    }
                    else { DnBttnMouseHdDn = false; }
                }
            }
            else
            {
                if (dgv2.RowCount > 0)
                {
                    int ifirst = dgv2.CurrentRow.Index + 1;
                    if (dgv2.RowCount > ifirst)
                    {
                        dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, ifirst];
                    }
                    else { DnBttnMouseHdDn = false; }
                }
            }
            ChangeRowBackColor();
        }

        /// <summary>
        /// Any data-row click refreshes the description, and only a click in image column 1 acts on
        /// the row. For global results the row must belong to the current machine type, judged by
        /// whether its first cell starts with MachTlTypeChosen. Other rows get a message wherever
        /// the click landed.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.CleanUpMsg();

                // Header clicks carry row index -1.
                if (e.RowIndex < 0)
                {
                    return;
                }
                ChangeRowBackColor();

                if (schIndex == SearchIndexValue.GlobalByName
                        || schIndex == SearchIndexValue.GlobalAll)
                {
                    if (dgv1[0, e.RowIndex].Value.ToString().StartsWith(myStaticVar.MachTlTypeChosen))
                    {
                        if (e.ColumnIndex == 1)
                        {
                            DisplaySelTl();
                        }
                    }
                    else { MsgLab.Text = "This tool is not current tool-wall(" + myStaticVar.MachTlTypeChosen + ")'s tool!"; return; }
                }
                else if (e.ColumnIndex == 1)
                {
                    DisplaySelTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Refreshes the description after the user sorts the grid.
        /// </summary>
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                ChangeRowBackColor();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// This handler is wired to both KeyDown and KeyUp of dgv1, so the description is refreshed
        /// again when the key is released.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Double-clicking empty form area minimizes the window, and double-clicks on button areas
        /// are ignored. On TSC2 the inactive areas count as empty, so they minimize too, except the
        /// holder area in SAM assignment.
        /// </summary>
        private void TlSrchCenter_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Int32 X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, this.MsgLab);

                if (isTSC2)
                {
                    if (RectArray[3].IsInside(X, Y)//Return
                        || RectArray[11].IsInside(X, Y)//Up
                        || RectArray[RowAmountPerPage].IsInside(X, Y)//Down
                        || myRectArray[0].IsInside(X, Y)//Local
                        || myRectArray[1].IsInside(X, Y))//All
                    {
                        return;
                    }
                    else if (RectArray[9].IsInside(X, Y))//Holder
                    {
                        if (myStaticVar.SAMasgnHdCMTl)
                        {
                            return;
                        }
                        this.WindowState = FormWindowState.Minimized;
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Minimized;
                    }
                }
                else
                {
                    if (RectArray[1].IsInside(X, Y)//Help
                    || RectArray[2].IsInside(X, Y) //Close
                    || RectArray[3].IsInside(X, Y) //Return
                    || RectArray[9].IsInside(X, Y)//Holder
                    || RectArray[10].IsInside(X, Y)//Statistics
                    || RectArray[11].IsInside(X, Y)//Up
                    || RectArray[17].IsInside(X, Y)//Global Holder
                    || RectArray[18].IsInside(X, Y)//Presetter
                    || RectArray[RowAmountPerPage].IsInside(X, Y)//Down
                    || myRectArray[0].IsInside(X, Y)//Local
                    || myRectArray[1].IsInside(X, Y)//All
                    || myRectArray[2].IsInside(X, Y)//Global tool Name
                    || myRectArray[3].IsInside(X, Y))//GlobalAll
                    {
                        return;
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Minimized;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /////////////////////////////////////////////////////////////////////////////////
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Holder-grid click: refreshes the description and acts on the row only for the image
            // column. No machine-type check is made here, unlike dgv1.
            try
            {
                CleanUpMsg();

                if (e.RowIndex < 0)
                {
                    return;
                }
                ChangeRowBackColor();

                if (e.ColumnIndex == 1)
                {
                    DisplaySelTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_Sorted(object sender, EventArgs e)
        {
            try
            {
                ChangeRowBackColor();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Wired to KeyDown only, unlike dgv1's handler.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        ///////////////////////////////////////////////////////////////////////////////
        private void SetSearchIndexValue(SearchType type, SearchScope scope)
        {
            // Maps button kind and scope to schIndex, starting from None so an unmapped pair means
            // no search. Common-wall or CM list-view callers, or a true ChkIsReturnNotExitCMTl,
            // get CM-tool searches, and the Bin list view gets Bin-tool searches; in both only
            // LocalTool scope maps. Otherwise the full table applies, except that holder scopes
            // stay None while ChkIsReturnNotExit is true. For example, All from BinTlListViewFrm
            // gives BinTlLocalAll, which runs CmdAllCMTlSelect(IsBinTl).
            schIndex = SearchIndexValue.None;
            if ((IsFromCommToolWall || IsFromCMListView)
                || (myFunctionModel.ChkIsReturnNotExitCMTl()))
            {
                if (scope == SearchScope.LocalTool)
                {
                    if (type == SearchType.Name)
                    {
                         schIndex = SearchIndexValue.CMTlLocalByName;
                    }
                    else
                    {
                         schIndex = SearchIndexValue.CMTlLocalAll;
                    }
                }
            }
            else if (IsFromBinListView)
            {
                if (scope == SearchScope.LocalTool)
                {
                    if (type == SearchType.Name)
                    {
                         schIndex = SearchIndexValue.BinTlLocalByName;
                    }
                    else
                    {
                         schIndex = SearchIndexValue.BinTlLocalAll;
                    }
                }
            }
            else
            {
                if (scope == SearchScope.LocalTool)
                {
                    if (type == SearchType.Name)
                    {
                         schIndex = SearchIndexValue.TWLocalByName;
                    }
                    else
                    {
                         schIndex = SearchIndexValue.TWLocalAll;
                    }
                }
                else if (scope == SearchScope.GlobalTool)
                {
                    if (type == SearchType.Name)
                    {
                         schIndex = SearchIndexValue.GlobalByName;
                    }
                    else
                    {
                         schIndex = SearchIndexValue.GlobalAll;
                    }
                }
                else if (scope == SearchScope.LocalHolder)
                {
                    if (myFunctionModel.ChkIsReturnNotExit())
                    {
                        return;
                    }
                    schIndex = SearchIndexValue.LocalHolder;
                }
                else if (scope == SearchScope.GlobalHolder)
                {
                    if (myFunctionModel.ChkIsReturnNotExit())
                    {
                        return;
                    }
                    schIndex = SearchIndexValue.GlobalHolder;
                }
            }
        }

        /// <summary>
        /// Returns at once for by-name CM or Bin searches from the matching callers. Otherwise,
        /// when ChkIsReturnNotExit is false, it calls ChkIsReturnNotExitCMTl without using its
        /// result.
        /// </summary>
        private void CallSearchTl()
        {
            if (IsFromCommToolWall || IsFromCMListView)
            {
                if (schIndex == SearchIndexValue.CMTlLocalByName)
                {
                    return;
                }
            }
            else if (IsFromBinListView)
            {
                if (schIndex == SearchIndexValue.BinTlLocalByName)
                {
                    return;
                }
            }
            else if (!myFunctionModel.ChkIsReturnNotExit())
            {
                myFunctionModel.ChkIsReturnNotExitCMTl();
            }
        }

        /// <summary>
        /// Colours the number cell lime, selected or not, for each dgv2 row whose hidden assembly
        /// value is 2 or 3. These are the same values DisplaySelTlHdFn treats as an assembly.
        /// </summary>
        private void HighlightHdAssembly()
        {
            for (int i = 0; i < dgv2.RowCount; i++)
            {
              int TlAssemblyNr = myConvertor.ToInt16(dgv2[8, i].Value);

              if (TlAssemblyNr == 3
                  || TlAssemblyNr == 2)
              {
                  dgv2[0, i].Style.ForeColor = Color.Lime ;
                  dgv2[0, i].Style.SelectionForeColor = Color.Lime;
              }
            }
        }

        /// <summary>
        /// Custom-paints the image column: the normal cell first, then bttn1Img inset 1 px as a
        /// frame, then the tool picture inset 6 px. In a 65 by 65 cell the frame is 62 by 62 at
        /// offset 1 and the picture is 52 by 52 at offset 6. The picture is loaded on every paint,
        /// and an empty or null path gets only the plain cell. Handled stops the grid painting the
        /// cell a second time.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }

                const int imgIndex = 1;
                const int imgOffset = 6;
                const int imgHlfOffset = 1;
                const int imgHlfOffset2 = 2;

                if (e.ColumnIndex == imgIndex)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= (dgv2.RowCount - 1)
                        && dgv2[imgIndex, e.RowIndex].Value != null
                        && dgv2[imgIndex, e.RowIndex].Value.ToString() != "")
                    {
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv2[imgIndex,
                            e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img,
                            e.CellBounds.Left + imgHlfOffset,
                            e.CellBounds.Top + imgHlfOffset,
                            e.CellBounds.Width - imgHlfOffset2 - imgHlfOffset,
                            e.CellBounds.Height - imgHlfOffset2 - imgHlfOffset);

                        e.Graphics.DrawImage
                            (img,
                             e.CellBounds.Left + imgOffset,
                             e.CellBounds.Top + imgOffset,
                             e.CellBounds.Width - (2 * imgOffset) - imgHlfOffset,
                             e.CellBounds.Height - (2 * imgOffset) - imgHlfOffset);
                    }

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same painting as dgv2_CellPainting, applied to the tool grid.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }

                const int imgIndex = 1;
                const int imgOffset = 6;
                const int imgHlfOffset = 1;
                const int imgHlfOffset2 = 2;

                if (e.ColumnIndex == imgIndex)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= (dgv1.RowCount - 1)
                        && dgv1[imgIndex, e.RowIndex].Value != null
                        && dgv1[imgIndex, e.RowIndex].Value.ToString() != "")
                    {
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[imgIndex,
                            e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img,
                            e.CellBounds.Left + imgHlfOffset,
                            e.CellBounds.Top + imgHlfOffset,
                            e.CellBounds.Width - imgHlfOffset2 - imgHlfOffset,
                            e.CellBounds.Height - imgHlfOffset2 - imgHlfOffset);
                        e.Graphics.DrawImage
                            (img,
                             e.CellBounds.Left + imgOffset,
                             e.CellBounds.Top + imgOffset,
                             e.CellBounds.Width - (2 * imgOffset) - imgHlfOffset,
                             e.CellBounds.Height - (2 * imgOffset) - imgHlfOffset);
                    }

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Double-clicking this picture minimizes the form, as a double-click on empty form area
        /// does.
        /// </summary>
        private void NonActBttnPic_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Every search kind TlSearchFn knows. The holder kinds fill dgv2 and the rest fill dgv1.
        /// The Bin and CM kinds come only from the Bin and CM branches of SetSearchIndexValue. None
        /// makes TlSearchFn return at once.
        /// </summary>
        private enum SearchIndexValue
        {
            TWLocalByName = 0,
            BinTlLocalByName = 1,
            CMTlLocalByName = 2,
            TWLocalAll = 3,
            BinTlLocalAll = 4,
            CMTlLocalAll = 5,
            GlobalByName = 6,
            GlobalAll = 7,
            LocalHolder = 8,
            GlobalHolder = 9,
            None = 10,
        }

        /// <summary>
        /// Which button group asked for a search; SetSearchIndexValue combines it with SearchType.
        /// None has no mapping there, so it leaves schIndex at None.
        /// </summary>
        private enum SearchScope
        {
            LocalTool = 0,
            GlobalTool = 1,
            LocalHolder = 2,
            GlobalHolder = 3,
            None = 4,
        }

        /// <summary>
        /// Name searches open the name dialog before searching, and All searches run at once.
        /// </summary>
        private enum SearchType
        {
            Name = 0,
            All = 1,
        }
    }
}
