/*
 * Saves a machine's tool-pocket changes to the database, then sends the editor text to the
 * machine, and can open a follow-up send form. SendFn drives the flow. Save first calls
 * SaveMChPoket to update pockets and tool statuses, with removals done before installs. It then
 * refreshes tool usernames, records removed tools that were not reinstalled, and writes an event
 * log entry. SaveFileContent and SendActionFn run only after that. The in-memory tool table in
 * TWformObject.Instance is changed alongside the database, indexed by tool number minus one. Tool
 * numbers 0 and 30000 are skipped for status updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using myFunctionModel = CaldeVo.Common.myFunctionModel;

namespace CaldeVo.ZenvaTo
{
    #region 007Frm表單主體

    public class Smt007Frm : Common.Send007Frm
    {
        #region Initializing...

        #region Property...
        //常數屬性
        private const string Removed = "Removed";
        private const string Installed = "Installed";
        #endregion

        //變數屬性
        readonly string SendGCode;
        readonly List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();
        /// <summary>
        /// Pocket/tool pairs to install, replaced by the caller's list in the constructor. The same
        /// list drives the pocket updates, the username saves and the install part of the log.
        /// </summary>
        readonly List<PocketToolPair> RptAddPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// Pocket/tool pairs to remove. A pair whose tool also appears in the install list is not
        /// recorded as a tool that was not returned.
        /// </summary>
        readonly List<PocketToolPair> RptRmvdPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// Only forwarded to SmartTlSendFrm in GoToNextPage.
        /// </summary>
        readonly List<PocketToolPair> PnTnList;

        /// <summary>
        /// partHeight and smtJbName are only forwarded to the next form.
        /// </summary>
        private decimal partHeight;
        private string smtJbName;

        private IContainer components;
        private PictureBox SpindlNotepic;
        #endregion

        /// <summary>
        /// The lists are stored as references, so this form and the caller work on the same list
        /// objects.
        /// </summary>
        public Smt007Frm(Machine machine, string SendGCode,
            List<PocketToolJobTool> MachPktTlJbtlList,
            List<PocketToolPair> RptAddPcktTlPairList,
            List<PocketToolPair> RptRmvdPcktTlPairList,
            List<PocketToolPair> PnTnList,
            decimal partHeight, string smtJbName)
            : base(machine.MachNo)
        {
            InitializeComponent();

            this.machine = machine;
            this.SendGCode = SendGCode;
            this.MachPktTlJbtlList = MachPktTlJbtlList;
            this.RptAddPcktTlPairList = RptAddPcktTlPairList;
            this.RptRmvdPcktTlPairList = RptRmvdPcktTlPairList;
            this.PnTnList = PnTnList;

            this.partHeight = partHeight;
            this.smtJbName = smtJbName;
        }

        #region ButtonFun

        protected override void SendFn()
        {
            // Short-circuit order matters: SaveFileContent runs only if Save returned true, and
            // the text is sent only if both succeed.
            if (Save() && SaveFileContent())
                SendActionFn(richTextBox1.Text);
            else
                MsgLab.Text = @"Failed to save data!";

        }
        protected override void ReturnFn()
        {
            // Return lets the caller tell a back navigation apart from a close.
            Return = true;
            this.Close();
        }
        protected override void GoToNextPage()
        {
            // The serial port is closed before the next form opens. It is reopened only on the
            // Return branch below.
            Common.myFunctionModel.CloseSerialport(serialPort1);
            this.Hide();
            var frmZenvaToSend = new SmartTlSendFrm(SendGCode, MachPktTlJbtlList, PnTnList, machine, partHeight, smtJbName, false);
            frmZenvaToSend.ShowDialog(this);

            //離開整個前端
            if (frmZenvaToSend.Exit)
            {
                frmZenvaToSend.Dispose();
                ExitFn();
            }
            //回到上一頁
            else if (frmZenvaToSend.Return)
            {
                Common.myFunctionModel.OpenSerialPort(serialPort1);
                frmZenvaToSend.Dispose();
                this.Show();
            }
            //回到開始頁
            else
            {
                frmZenvaToSend.Dispose();
                this.CloseFn();
            }
        }
        #endregion

        #region Method...
        /// <summary>
        /// Returns false as soon as SaveMChPoket fails, so usernames, not-returned records and the
        /// log are skipped in that case. Tool 0 is skipped only in the removal loop; the add loop
        /// skips only 30000.
        /// </summary>
        private bool Save()
        {
            if (SaveMChPoket())
            {
                #region Add
                for (var i = 0; i < RptAddPcktTlPairList.Count; i++)
                {
                    var tn = RptAddPcktTlPairList[i].tn;
                    if (tn != 30000)
                        SaveTlUsername(tn);
                }
                #endregion
                #region Removed
                for (var i = 0; i < RptRmvdPcktTlPairList.Count; i++)
                {
                    var tn = RptRmvdPcktTlPairList[i].tn;
                    if (tn != 0 && tn != 30000)
                    {
                        SaveTlUsername(tn);

                        // Example: tool 5 removed from pocket 3 and installed in pocket 7 appears
                        // in both lists, so toolRemove becomes false and no not-returned record is
                        // written.
                        var toolRemove = true;
                        for (var j = 0; j < RptAddPcktTlPairList.Count; j++)
                            if (tn == RptAddPcktTlPairList[j].tn)
                                toolRemove = false;
                        //將未退還刀具記錄到 NotReturnedTool Table
                        if (toolRemove)
                        {
                            // Tool numbers start at 1 and the array at 0, hence tn - 1.
                            var toolTmp = TWformObject.Instance.tool[tn - 1];
                            toolTmp.SaveNotReturnedTl(toolTmp, machine.CNCID);
                        }
                    }
                }

                #endregion

                EventLogFn();

                return true;
            }
            MsgLab.Text = @"Failed to save data!";
            return false;
        }
        /// <summary>
        /// Removals run before installs, so a tool moved between pockets ends with its install
        /// status. For tool 5 moved from pocket 3 to pocket 7, UseStatus is first set to "OK" and
        /// then to "M{MachNo}T7". The MachinePocket update's row count is converted and discarded,
        /// so only a tool status update that does not affect exactly one row stops the loop.
        /// Updates made before that point stay applied.
        /// </summary>
        private bool SaveMChPoket()
        {
            #region Removed

            for (var i = 0; i < RptRmvdPcktTlPairList.Count; i++)
            {
                var pn = RptRmvdPcktTlPairList[i].pn;
                var tn = RptRmvdPcktTlPairList[i].tn;

                //更新MachinePocket
                var cmd = CmdUpdateMachPkt(pn, tn, Removed);
                Common.myConvertor.ToInt32(Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, cmd));

                if (tn != 0 && tn != 30000)
                {
                    // The offset is cleared in memory before the status update, whether or not
                    // that update succeeds.
                    TWformObject.Instance.tool[tn - 1].OffsetLocation = 0;
                    var useStatus = "OK";
                    cmd = CmdUpdateTlStatus(tn, useStatus);
                    // The in-memory status and username change only when exactly one row was
                    // updated, which keeps memory in line with the database.
                    if (Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, cmd) == 1)
                    {
                        TWformObject.Instance.tool[tn - 1].UseStatus = useStatus;
                        TWformObject.Instance.tool[tn - 1].SetToolUsername();
                    }
                    else
                    {
                        MsgLab.Text = @"Failed to save data!";
                        return false;
                    }
                }
            }

            #endregion

            #region Installed

            for (var i = 0; i < RptAddPcktTlPairList.Count; i++)
            {
                var pn = RptAddPcktTlPairList[i].pn;
                var tn = RptAddPcktTlPairList[i].tn;

                //更新MachinePocket
                var cmd = CmdUpdateMachPkt(pn, tn, Installed);
                Common.myConvertor.ToInt32(Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, cmd));

                if (tn != 0 && tn != 30000)
                {
                    // Example: MachNo 2 and pocket 12 give "M2T12".
                    var useStatus = "M" + MachNo + "T" + pn;
                    cmd = CmdUpdateTlStatus(tn, useStatus);
                    if (Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, cmd) == 1)
                    {
                        TWformObject.Instance.tool[tn - 1].UseStatus = useStatus;
                        TWformObject.Instance.tool[tn - 1].SetToolUsername();
                    }
                    else
                    {
                        MsgLab.Text = @"Failed to save data!";
                        return false;
                    }
                }
            }
            #endregion

            return true;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        private string CmdUpdateTlStatus(int myToolNum, string myStatus)
        {
            Tool myTool = TWformObject.Instance.tool[myToolNum - 1];
            var builder = new StringBuilder();

            // Tools with TlHdAsmby 2 or 3 are updated in TlAssembly by TlHdID; all others are
            // updated in Tool by ToolID. Both match against myTool.ToolID and also stamp the
            // current user's name.
            if (myTool.TlHdAsmby == 2 || myTool.TlHdAsmby == 3)
            {
                builder.Append("UPDATE [dbo].[");
                builder.Append("TlAssembly");
                builder.Append("] SET [UseStatus]='");
                builder.Append(SqlText(myStatus));
                builder.Append("', [Username] ='");
                builder.Append(SqlText(TWformObject.Instance.user.Name));
                builder.Append("' WHERE [TlHdID]= '");
                builder.Append(SqlText(myTool.ToolID));
                builder.Append("'");
            }
            else
            {
                builder.Append("UPDATE [dbo].[");
                builder.Append("Tool");
                builder.Append("] SET [UseStatus]='");
                builder.Append(SqlText(myStatus));
                builder.Append("', [Username] ='");
                builder.Append(SqlText(TWformObject.Instance.user.Name));
                builder.Append("' WHERE [ToolID]= '");
                builder.Append(SqlText(myTool.ToolID));
                builder.Append("'");
            }

            return builder.ToString();
        }
        private string CmdUpdateMachPkt(int pNo, int tNo, string Action)
        {
            var builder = new StringBuilder();

            // The removal text holds three statements, one per line. It sets the pocket's ToolNum
            // to '0' and deletes the pocket's MachineBT and MachineNST rows; tNo is not used. The
            // install branch only sets ToolNum to tNo.
            if (Action == Removed)
            {
                builder.Append("UPDATE [dbo].[");
                builder.Append("MachinePocket");
                builder.Append("] SET [ToolNum]='0' WHERE [CNCID]= '");
                builder.Append(SqlText(machine.CNCID));
                builder.Append("' AND [PocketNum]='");
                // pNo is an int, so it is appended without quote escaping.
                builder.Append(pNo);
                builder.AppendLine("'");
                builder.Append("DELETE FROM [dbo].[");
                builder.Append("MachineBT");
                builder.Append("] WHERE [CNCID]= '");
                builder.Append(SqlText(machine.CNCID));
                builder.Append("' AND [PocketNum]='");
                builder.Append(pNo);
                builder.AppendLine("'");
                builder.Append("DELETE FROM [dbo].[");
                builder.Append("MachineNST");
                builder.Append("] WHERE [CNCID]= '");
                builder.Append(SqlText(machine.CNCID));
                builder.Append("' AND [PocketNum]='");
                builder.Append(pNo);
                builder.AppendLine("'");
            }
            else
            {
                builder.Append("UPDATE [dbo].[");
                builder.Append("MachinePocket");
                builder.Append("] SET [ToolNum]='");
                builder.Append(tNo);
                builder.Append("' WHERE [CNCID]= '");
                builder.Append(SqlText(machine.CNCID));
                builder.Append("' AND [PocketNum]='");
                builder.Append(pNo);
                builder.Append("'");
            }

            return builder.ToString();
        }
        /// <summary>
        /// Builds the log text from both lists as comma-separated tool numbers; 30000 is written as
        /// "NST" only in the removed list. Example: install [3, 7] and remove [5, 30000] give
        /// "install tools [3, 7], remove tools [5, NST ]." Empty lists leave the brackets empty.
        /// </summary>
        private void EventLogFn()
        {
            string addtn, rmvtn;
            var builderadd = new StringBuilder();
            for (var i = 0; i < RptAddPcktTlPairList.Count; i++)
            {
                if (i > 0)
                    builderadd.Append(", ");
                builderadd.Append(RptAddPcktTlPairList[i].tn);
            }
            addtn = builderadd.ToString();

            var builderrmv = new StringBuilder();
            for (var i = 0; i < RptRmvdPcktTlPairList.Count; i++)
            {
                if (i > 0)
                    builderrmv.Append(", ");

                var tn = RptRmvdPcktTlPairList[i].tn;
                if (tn == 30000)
                    builderrmv.Append("NST");
                else
                    builderrmv.Append(RptRmvdPcktTlPairList[i].tn);
            }
            rmvtn = builderrmv.ToString();

            var builder = new StringBuilder();
            builder.Append("Upload 007 file to Machine [");
            // The tool type text and machine number are joined with no separator.
            builder.Append(Common.myStaticVar.MachTlTypeChosen);
            builder.Append(machine.MachNo);
            builder.Append("] for zenvato job, install tools [");
            builder.Append(addtn);
            builder.Append("], remove tools [");
            builder.Append(rmvtn);
            builder.Append(" ].");

            myFunctionModel.SaveEventLog(builder.ToString(), "");
        }
        #endregion

        #region Event...

        #region Form
        private void Smt007Frm_Load(object sender, EventArgs e)
        {
            try
            {
                // Brings the message label to the front so messages show over the picture
                // controls.
                MsgLab.BringToFront();

                // Any failure while loading the image is shown in MsgLab instead of stopping the
                // form load.
                SpindlNotepic.Image = myGetImage.GetImage(".\\TW-Pictures\\ToolTransfer\\007-Hnt.jpg");
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }
        #endregion

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SpindlNotepic = new PictureBox();
            ((ISupportInitialize)(this.Notepic)).BeginInit();
            ((ISupportInitialize)(this.ExpDespic)).BeginInit();
            ((ISupportInitialize)(this.SpindlNotepic)).BeginInit();
            this.SuspendLayout();
            // 
            // SpindlNotepic
            // 
            this.SpindlNotepic.BackgroundImageLayout = ImageLayout.Center;
            this.SpindlNotepic.Location = new Point(793, 261);
            this.SpindlNotepic.Name = "SpindlNotepic";
            this.SpindlNotepic.Size = new Size(230, 75);
            this.SpindlNotepic.TabIndex = 186;
            this.SpindlNotepic.TabStop = false;
            // 
            // Smt007Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.SpindlNotepic);
            this.Name = "Smt007Frm";
            this.Text = "Smt007Frm";
            this.Load += new EventHandler(this.Smt007Frm_Load);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.Notepic, 0);
            this.Controls.SetChildIndex(this.ExpDespic, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.ExportBttn, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.SpindlNotepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.Notepic)).EndInit();
            ((ISupportInitialize)(this.ExpDespic)).EndInit();
            ((ISupportInitialize)(this.SpindlNotepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
