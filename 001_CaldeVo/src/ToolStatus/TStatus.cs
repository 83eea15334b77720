/*
 * Shows and changes the use status of one tool that another form has chosen: a common tool, a bin
 * tool, or a tool-wall entry (plain tool, holder or assembly). On load, the static CallClassType
 * picks which chosen number and which tool source to read, and sets EditTlTypeVal. EditTlTypeVal
 * later picks the table, the ID column and the event-log wording. Clicks are hit-tested against
 * RectArray regions: status buttons only stage a value in tlStatusStr, and the save region writes
 * it with an UPDATE, updates the in-memory tool, logs an event and returns to the caller. NSavepic
 * is hidden while the staged status differs from the loaded one. CallClassType must be set before
 * the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
namespace CaldeVo.ToolStatus
{
    public class TStatus : my16BttnForm
    {
        IContainer components;
        /// <summary>
        /// Compared with the type names of CMTlDataFrm and BinTlDataFrm; any other value, null
        /// included, takes the tool-wall path. It is also passed to ReturnFn to go back.
        /// </summary>
        public static string CallClassType;
        /// <summary>
        /// Status as loaded; UpdateSavePic compares tlStatusStr against it to detect a pending
        /// change.
        /// </summary>
        private string OldTlStatus;
        /// <summary>
        /// Staged status, written only by ChangeStatusFn and persisted by the Save methods.
        /// </summary>
        public string tlStatusStr;
        Label ToolWallNum;
        Label CurrentStatus;
        /// <summary>
        /// One-based number, so lookups into the tool lists use ToolNumber - 1.
        /// </summary>
        int ToolNumber;
        Label TlNameLabel;
        PictureBox ToolTypePic;
        PictureBox NSavepic;
        EditTlType EditTlTypeVal;
        BasicTool tool;

        public TStatus()
        {
            InitializeComponent();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style, which paints the window and its
                // children composited to cut flicker.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        void SetBkgImage()
        {
            try
            {
                // Relative path, resolved against the process working directory; if loading fails
                // the message is shown and no background is set.
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Tstat-C.jpg");
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        void GetToolPic()
        {
            // Compares type names, not types, so only an object whose runtime class is named Tool
            // takes this branch. Holders (TlHdAsmby 1) show HdPicture instead of Picture.
            if (tool.GetType().Name.Equals(typeof(Tool).Name))
            {
                if (((Tool)tool).TlHdAsmby == 1)
                {
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(((Tool)tool).HdPicture), MsgLab);
                }
                else
                {
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                }
            }
            else
            {
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
            }
        }
        private void TStatus_Load(object sender, EventArgs e)
        {
            try
            {
                // Example: with CMTlNumChosen 3, the tool is comTool[2] and the label reads "C3".
                if (CallClassType == typeof(CMTlDataFrm).Name)
                {
                    EditTlTypeVal = EditTlType.CommonTl;
                    ToolNumber = myStaticVar.CMTlNumChosen;
                    tool = TWformObject.Instance.comTool[ToolNumber - 1];
                    ToolWallNum.Text=string.Concat("C" , ToolNumber.ToString());
                }
                else if (CallClassType == typeof(BinTlDataFrm).Name)
                {
                    EditTlTypeVal = EditTlType.BinTl;
                    ToolNumber = myStaticVar.BinTlNumChosen;
                    // A bin tool is built fresh from its ID, e.g. number 5 gives "BT5", rather
                    // than taken from a list.
                    BinTool binTool = new BinTool(string.Concat("BT" , ToolNumber.ToString()));
                    tool = binTool;
                    ToolWallNum.Text = tool.ToolID;
                }
                else
                {
                    ToolNumber = myStaticVar.TlNumChosen;
                    tool = TWformObject.Instance.tool[ToolNumber - 1];
                    // The cast assumes tool-wall entries are Tool; a failed cast throws and is
                    // caught below. Assemblies (2, 3) show e.g. "7(ID)" with the assigned tool ID.
                    if (((Tool)tool).TlHdAsmby == 2)
                    {
                        EditTlTypeVal = EditTlType.CMTlAsmb;
                        ToolWallNum.Text = string.Concat(ToolNumber.ToString() , "(" , ((Tool)tool).AsgndTlID , ")");
                    }
                    else if (((Tool)tool).TlHdAsmby == 3)
                    {
                        EditTlTypeVal = EditTlType.BinTlAsmb;
                        ToolWallNum.Text = string.Concat(ToolNumber.ToString() , "(" , ((Tool)tool).AsgndTlID , ")");
                    }
                    else if (((Tool)tool).TlHdAsmby == 1)
                    {
                        EditTlTypeVal = EditTlType.TlHolder;
                        ToolWallNum.Text = ToolNumber.ToString();
                    }
                    else
                    {
                        EditTlTypeVal = EditTlType.TWTool;
                        ToolWallNum.Text = ToolNumber.ToString();
                    }
                }

                // Starting tlStatusStr and OldTlStatus from the same value means no change is
                // pending until a status button is clicked.
                tlStatusStr = tool.UseStatus;
                TlNameLabel.Text = tool.TlName;
                OldTlStatus = tlStatusStr;
                myFunctionModel.GetNSavePic(NSavepic);

                GetToolPic();

            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
            finally { SetBkgImage(); }
        }
        /// <summary>
        /// Only stages the new value. It checks the saved status, not the staged one: a "No Data"
        /// tool cannot change, and an "In Tray" tool may only become "OK".
        /// </summary>
        void ChangeStatusFn(string status)
        {
            if (tool.UseStatus.Equals("No Data"))
            {
                MsgLab.Text = "Not allowed to change tool status when the tool is \"No Data\" !";
                return;
            }
            if (tool.UseStatus.Equals("In Tray") && !status.Equals("OK"))
            {
                MsgLab.Text = "Not allowed to change tool status when the tool is 'In Tray'!";
                return;
            }
            tlStatusStr = status;
        }
        /// <summary>
        /// Used for plain tools and assemblies. iReturn must be exactly 1; zero or several affected
        /// rows count as failure and nothing in memory changes.
        /// </summary>
        void SaveTlStatus(string table, string tlIdCol)
        {
            string sqlTxt = SetCmdText(table, tlIdCol, tool.ToolID, tlStatusStr);
            int iReturn = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlTxt);

            if (iReturn == 1)
            {
                tool.UseStatus = tlStatusStr;
                tool.SaveLastUserHandleTl();//将使用OP记录入LastUserHandleTl
                System.Text.StringBuilder sb = new StringBuilder();
                // After a successful update, the tool's row in NotReturnedTl is deleted.
                sb.Append("DELETE FROM [dbo].[").Append("NotReturnedTl")
                    .Append("] WHERE [ToolID] = '").Append(SqlQuote(tool.ToolID)).Append("'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                // These adjustments act on the in-memory tool after the UPDATE. A tool with
                // positive diameter and length cannot stay "No Data", and one missing either
                // becomes "No Data" whatever was staged. The event log built next reports the
                // adjusted value.
                if (tool.Dia > 0 && tool.Length > 0 && tool.UseStatus.Equals("No Data"))
                {
                    tool.UseStatus = "OK";
                }
                if (!(tool.Dia > 0) || !(tool.Length > 0))
                {
                    tool.UseStatus = "No Data";
                }
                if (myFunctionModel.SaveEventLog(EventLog(),ToolNumber.ToString()))
                {
                    ReturnFn(CallClassType);
                }
                else
                {
                    // Raised after the database has already been updated; the click handler
                    // catches it, shows the message, and the form stays open.
                    throw new Exception("Failed to save event log!");
                }
            }
            else
            {
                MsgLab.Text = "Failed to save data!";
            }
        }
        /// <summary>
        /// Same flow as SaveTlStatus, but always keyed on ToolID, with no NotReturnedTl delete and
        /// only the diameter checked.
        /// </summary>
        void SaveBinCMTlStatus(string table)
        {
            string sqlTxt = SetCmdText(table, "ToolID", tool.ToolID, tlStatusStr);
            int iReturn = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlTxt);

            if (iReturn == 1)
            {
                tool.UseStatus = tlStatusStr;
                tool.SaveLastUserHandleTl();
                if (tool.Dia > 0 && tool.UseStatus.Equals("No Data"))
                {
                    tool.UseStatus = "OK";
                }
                if (!(tool.Dia > 0))
                {
                    tool.UseStatus = "No Data";
                }
                if (myFunctionModel.SaveEventLog(EventLog(), ToolNumber.ToString()))
                {
                    ReturnFn(CallClassType);
                }
                else
                {
                    throw new Exception("Failed to save event log!");
                }
            }
            else
            {
                MsgLab.Text = "Failed to save data!";
            }
        }
        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, e.g. a'b becomes a''b;
        /// null stays null and appends as nothing.
        /// </summary>
        static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Only the values are quoted through SqlQuote; table and column names are inserted as
        /// given. Example: ("Tool","ToolID","T1","OK") yields UPDATE [dbo].[Tool] SET [UseStatus]=
        /// 'OK',[Username]='&lt;user&gt;' WHERE [ToolID]= 'T1'.
        /// </summary>
        string SetCmdText(string table, string tlIDcol, string ToolID, string status)
        {
            System.Text.StringBuilder SB1 = new StringBuilder();
            SB1.Append("UPDATE [dbo].[");
            SB1.Append(table);
            SB1.Append("] SET [UseStatus]= '");
            SB1.Append(SqlQuote(status));
            SB1.Append("',[Username]='");
            SB1.Append(SqlQuote(TWformObject.Instance.user.Name));
            SB1.Append("' WHERE [");
            SB1.Append(tlIDcol);
            SB1.Append("]= '");
            SB1.Append(SqlQuote(ToolID));
            SB1.Append("'");

            return SB1.ToString();
        }
        /// <summary>
        /// Reads tool.UseStatus, so it must run after the save methods assign it. Example: a bin
        /// tool numbered 4 set to Broken gives "Change status [Broken] for Bin tool [BT4]".
        /// </summary>
        string EventLog()
        {
            StringBuilder Swap = new StringBuilder();
            Swap.Append("Change status [");
            Swap.Append(tool.UseStatus);
            if (EditTlTypeVal == EditTlType.BinTl)
            {
                Swap.Append("] for Bin tool [BT");
                Swap.Append(ToolNumber);
                Swap.Append("]");
            }
            else if (EditTlTypeVal == EditTlType.CommonTl)
            {
                Swap.Append("] for Common tool [C");
                Swap.Append(ToolNumber);
                Swap.Append("]");
            }
            else if (EditTlTypeVal == EditTlType.TlHolder)
            {
                Swap.Append("] for tool holder [TW");
                Swap.Append(ToolNumber);
                Swap.Append("] of \"");
                // Takes the second character of MachTlTypeChosen; a string shorter than two
                // characters throws, and the exception reaches the click handler.
                Swap.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                Swap.Append("\" Tool Wall");
            }
            else if (EditTlTypeVal == EditTlType.BinTlAsmb || EditTlTypeVal == EditTlType.CMTlAsmb)
            {
                Swap.Append("] for tool assembly [TW");
                Swap.Append(ToolNumber);
                Swap.Append("/");
                Swap.Append(((Tool)tool).AsgndTlID);
                Swap.Append("] of \"");
                Swap.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                Swap.Append("\" Tool Wall");
            }
            else
            {
                Swap.Append("] for tool [TW");
                Swap.Append(ToolNumber);
                Swap.Append("] of \"");
                Swap.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                Swap.Append("\" Tool Wall");
            }

            return Swap.ToString();
        }
        /// <summary>
        /// Holders are keyed on TlHdID and record the user with SetToolUsername; no diameter or
        /// length adjustment applies.
        /// </summary>
        void SaveTlHdStatus(string table)
        {
            string sqlTxt = SetCmdText(table, "TlHdID", tool.ToolID, tlStatusStr);
            int iReturn = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlTxt);

            if (iReturn == 1)
            {
                tool.UseStatus = tlStatusStr;
                tool.SetToolUsername();

                if (myFunctionModel.SaveEventLog(EventLog(), ToolNumber.ToString()))
                {
                    ReturnFn(CallClassType);
                }
                else
                {
                    throw new Exception("Failed to save event log!");
                }
            }
            else
            {
                MsgLab.Text = "Failed to save data!";
            }
        }
        void SaveReturnFn()
        {
            // A hidden NSavepic means the staged status differs from the loaded one; otherwise
            // clicking save does nothing.
            if (!NSavepic.Visible)
            {
                if (EditTlTypeVal == EditTlType.CommonTl)
                {
                    SaveBinCMTlStatus("CMTool");
                }
                else if (EditTlTypeVal == EditTlType.BinTl)
                {
                    SaveBinCMTlStatus("BinTool");
                }
                else if (EditTlTypeVal == EditTlType.BinTlAsmb || EditTlTypeVal == EditTlType.CMTlAsmb)
                {
                    // Both assembly kinds share the TlAssembly table and its TlHdID column.
                    SaveTlStatus("TlAssembly", "TlHdID");
                }
                else if (EditTlTypeVal == EditTlType.TlHolder)
                {
                    SaveTlHdStatus("TlHolder");
                }
                else
                {
                    SaveTlStatus("Tool", "ToolID");
                }
            }
        }
        /// <summary>
        /// Region 0 saves, 2 exits, 3 returns without saving, and 9–11 and 17–19 stage statuses.
        /// </summary>
        private void TStatus_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    SaveReturnFn();
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                   ReturnFn(CallClassType);
                }
                else if (RectArray[9].IsInside(cursorX, cursorY))
                {
                    // Holders are refused "No Consumable" here, before ChangeStatusFn's own
                    // checks.
                    if (EditTlTypeVal == EditTlType.TlHolder)
                    {
                        MsgLab.Text = "Tool holder is not allowed to set as \"No Consumable\"!";
                        return;
                    }
                    ChangeStatusFn("No Consumable");
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    ChangeStatusFn("Broken");
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    ChangeStatusFn("Service");
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    ChangeStatusFn("Other");
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    ChangeStatusFn("Borrowed");
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    ChangeStatusFn("OK");
                }
                // Runs after every click, even outside all regions, so the label and save icon
                // always match the staged value.
                CurrentStatus.Text = tlStatusStr;
                UpdateSavePic();

            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void TStatus_Activated(object sender, EventArgs e)
        {
            try
            {
                // Shows the saved status, not the staged one; if loading failed and tool is null,
                // the exception is caught and shown.
                CurrentStatus.Text = tool.UseStatus;

            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void TStatus_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // Uses the same regions as the click handler, so the hand cursor marks exactly the
                // clickable areas.
                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (System.Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.CurrentStatus = new System.Windows.Forms.Label();
            this.TlNameLabel = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(214, 344);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
            this.ToolWallNum.TabIndex = 13;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurrentStatus
            // 
            this.CurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.CurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentStatus.Location = new System.Drawing.Point(502, 387);
            this.CurrentStatus.Name = "CurrentStatus";
            this.CurrentStatus.Size = new System.Drawing.Size(176, 58);
            this.CurrentStatus.TabIndex = 14;
            this.CurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlNameLabel
            // 
            this.TlNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.TlNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNameLabel.Location = new System.Drawing.Point(415, 28);
            this.TlNameLabel.Name = "TlNameLabel";
            this.TlNameLabel.Size = new System.Drawing.Size(311, 39);
            this.TlNameLabel.TabIndex = 16;
            this.TlNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 17;
            this.ToolTypePic.TabStop = false;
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
            // TStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.TlNameLabel);
            this.Controls.Add(this.CurrentStatus);
            this.Controls.Add(this.ToolWallNum);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TStatus";
            this.Text = "TStatus";
            this.Load += new System.EventHandler(this.TStatus_Load);
            this.DoubleClick += new System.EventHandler(this.TStatus_DoubleClick);
            this.Activated += new System.EventHandler(this.TStatus_Activated);
            this.Click += new System.EventHandler(this.TStatus_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TStatus_MouseMove);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.CurrentStatus, 0);
            this.Controls.SetChildIndex(this.TlNameLabel, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void TStatus_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX; int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // Double-clicks on a button region are ignored, so fast clicks on buttons do not
                // minimize the form.
                if (IsActiveRect(cursorX, cursorY)) { return; }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void UpdateSavePic()
        {
            // Ordinal string comparison. The save icon hides while a change is pending and
            // reappears when the user stages the original status again.
            if (OldTlStatus != tlStatusStr)
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Must list the same indices that TStatus_Click handles; a new button region needs
            // adding in both places.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[9].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[17].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else { return false; }
        }

    }
}
