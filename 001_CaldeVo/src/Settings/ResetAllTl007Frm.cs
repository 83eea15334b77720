/*
 * Builds and sends the 007 file that unloads every unfixed tool from one machine and, when a job
 * is recorded, ends that job. On load UnloadAndTerminateJob refreshes the controller, runs
 * UnloadAllTools to gather unfixed pocket rows into two static lists, delete those pockets and
 * zero the tools' offset locations, then hands the lists to Gen007File for the file text shown in
 * richTextBox1. SendFn saves and then sends that text; ReturnFn and GoToNextPage both move on to
 * SetMainFrm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace CaldeVo.Settings
{
    public class ResetAllTl007Frm : Send007Frm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// MachNo is one-based: machine 1 is TWformObject.Instance.machine[0]; a value of 0 or
        /// below leaves machine untouched here.
        /// </summary>
        public ResetAllTl007Frm(int MachNo)
            : base(MachNo)
        {
            InitializeComponent();
            if (MachNo >0)
            {machine = TWformObject.Instance.machine[MachNo - 1];            }
        }
        protected override void ReturnFn()
        {
            TWformObject.Run=typeof(SetMainFrm).Name;
            Close();
        }
        /// <summary>
        /// The text is sent only after SaveFileContent reports success; on failure nothing is sent
        /// and MsgLab shows the failure.
        /// </summary>
        protected override void SendFn()
        {
            if (SaveFileContent())
            {
                SendActionFn(richTextBox1.Text);
            }
            else MsgLab.Text = "Failed to save data!";
        }
        protected override void GoToNextPage()
        {
                        TWformObject.Run=typeof(SetMainFrm).Name;
            Close();
        }
        
        /// <summary>
        /// Pocket and tool pairs read by GetAllUnfixedTls; static, so one list is shared by every
        /// instance and is cleared in UnloadAllTools before each read.
        /// </summary>
        private static List<PocketToolPair> UnfixedTlInMachList = new List<PocketToolPair>();
        /// <summary>
        /// Non-system tools found in those pockets, kept without duplicates and cleared before each
        /// read.
        /// </summary>
        private static List<NonSysTool> NSTListRmv = new List<NonSysTool>();

        public void UnloadAndTerminateJob()
        {
            string machtablename=SQLFunctions.CmdSelect("Machine", "Controller",
                "CNCID", machine.CNCID);
            machine.Controller = myConvertor.ToString(SQLFunctions.SelectOneField(machtablename, myStaticVar.ConnStrTWMDB));

            //clean up machine NST and pkt
            UnloadAllTools(MachNo);

            // Gen007File receives empty install lists and the two removal lists, so UnloadAllTools
            // must have filled them first.
            Gen007File GenObject = new Gen007File(machine, new List<PocketToolPair>(), UnfixedTlInMachList, new List<NonSysTool>(), NSTListRmv);
            Send007Frm.InstlRmvTlInfo = GenObject.TlTransInfoFn(true, string.Empty);

            // Both branches store the same text in F007Content and F007LenDROffset; only the flag
            // passed to UnloadAllTl007File follows SpindleTrans.
            if (machine.SpindleTrans) //No toolmanager
            {
                Send007Frm.F007Content = GenObject.UnloadAllTl007File(machine,true);
                Send007Frm.F007LenDROffset = F007Content;
            }
            else
            {
                Send007Frm.F007Content = GenObject.UnloadAllTl007File(machine, false);
                Send007Frm.F007LenDROffset = F007Content;
            }
            //Terminate machining job if needed
            if (machine.JobFolder != "" && machine.JobNo != "")
            {
                TerminateMach Terminator = new TerminateMach(machine,  MsgLab);
                Terminator.TerminCrrtJob();
            }
        }
        void ResetAllTl007Frm_Load(object sender, System.EventArgs e)
        {
            try
            {
                doubleBufferPanel1.Visible = false;
                Notepic.Visible = false;
                UnloadAndTerminateJob();
                richTextBox1.Text = F007Content;
            }
            catch (Exception excp)
            {
                MsgLab.Text = excp.Message;
            }
        }
        protected override void SetBkgImage()
        {
            try
            {
                ExpDespic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\DVCE.jpg");
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\MTU007.jpg");
                richTextBox1.Text = F007Content;
            }
            catch (Exception excp)
            {
                MsgLab.Text = excp.Message;
            }
        }

        private void GetAllUnfixedTls(int MachNo)
        {
            using (SqlConnection connection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sQl = new StringBuilder();
                // The built query reads ToolNum, PocketNum and the joined NSTName for this CNCID
                // from MachinePocket left-joined to MachineNST on CNCID and pocket; appending the
                // bool false writes the text False, giving the filter [Fix]='False'.
                sQl.Append("SELECT [MP].[ToolNum],[MP].[PocketNum],[MNST].[NSTName] FROM [dbo].[");
                sQl.Append("MachinePocket"); sQl.AppendLine("] AS [MP]");

                sQl.Append("LEFT JOIN [dbo].["); sQl.Append("MachineNST");
                sQl.AppendLine("] AS [MNST]");

                sQl.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");

                sQl.Append("WHERE [MP].[CNCID]=@CNCID");
                sQl.Append(" AND ");
                sQl.Append("[");

                sQl.Append("Fix"); sQl.Append("]");

                sQl.Append("='");
                sQl.Append(false);
                sQl.AppendLine("'");
                SqlCommand cmd = connection.CreateCommand();
                cmd.CommandText = sQl.ToString();
                cmd.Parameters.AddWithValue("@CNCID", myConvertor.ToString(machine.CNCID));
                connection.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {                        
                        int tn = myConvertor.ToInt32(reader[0]);
                        // Rows whose tool number is 0 or below are skipped and never reach either
                        // list.
                        if (tn >0)
                        {
                            int pn = myConvertor.ToInt32(reader[1]);
                            // Tool number 30000 is the case the code treats as a non-system tool:
                            // its offset location is its own pocket number, and the pair records
                            // that location.
                            if (tn == 30000)//it is NST
                            {
                                NonSysTool NSTRmv;
                                NSTRmv.Pn = pn;
                                NSTRmv.Len = 0;
                                NSTRmv.Dia = 0;
                                NSTRmv.OffsetLocation = pn;
                                NSTRmv.Name = myConvertor.ToString(reader[2]);
                                NSTRmv.PicID = string.Empty;
                                NSTRmv.PnOri = pn;

                                // NonSysTool is a struct, so Contains compares field values and a
                                // second identical row is not added again.
                                if (NSTListRmv.Contains(NSTRmv) == false) NSTListRmv.Add(NSTRmv);

                                UnfixedTlInMachListFn(pn, tn,NSTRmv.OffsetLocation);
                            }
                            else                            
                                UnfixedTlInMachListFn(pn, tn, 0);
                        }
                    }
                    reader.Close();
                }
                connection.Close();
            }
        }
        private void UnfixedTlInMachListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair PTPair = new PocketToolPair();
            PTPair.pn = pocketNo;
            PTPair.tn = toolNo;
            PTPair.offsetlocation = offsetlocation;
            UnfixedTlInMachList.Add(PTPair);
        }
        
        private void ResetTlStatusOffsetLoc()
        {            
                for (int i = 0; i < UnfixedTlInMachList.Count; i++)
                {
                    int tn = UnfixedTlInMachList[i].tn;
                    // Rows with tool 30000 are skipped; other tool numbers index the tool array
                    // from 1, so tool 5 is tool[4].
                    if (tn > 0 && tn != 30000)
                    {
                        Tool tObject = TWformObject.Instance.tool[tn - 1];

                        tObject.SaveNotReturnedTl(tObject, machine.CNCID);
                        tObject.OffsetLocation = 0;
                    }
                }
        }
        /// <summary>
        /// Steps run in a fixed order: clean-up, clearing the static lists, reading unfixed
        /// pockets, saving tool status, then one batch of pocket deletes and an event-log entry.
        /// </summary>
        private void UnloadAllTools(int MachNo)
        {
            CleanUpMsg();
            CleanUpMessedData CleanUp = new CleanUpMessedData(MachNo);
            CleanUp.CleanUp();
            UnfixedTlInMachList.Clear();
            NSTListRmv.Clear();
            GetAllUnfixedTls(MachNo);
            ResetTlStatusOffsetLoc();
            if (UnfixedTlInMachList.Count > 0)
            {
                    StringBuilder sql = new StringBuilder();
                    for (int i = 0; i < UnfixedTlInMachList.Count; i++)
                    {
                        int pn = UnfixedTlInMachList[i].pn;
                                // Delete statements for every listed pocket, NST ones included,
                                // are collected and sent to the database in one UpdateTables call.
                                string sqlDelete = machine.CleanDelMachPktCmd(pn);
                                sql.AppendLine(sqlDelete);

                        int tnOri = UnfixedTlInMachList[i].tn;
                        if (tnOri > 0 && tnOri != 30000 )
                        {
                            Tool tObject = TWformObject.Instance.tool[tnOri - 1];
                            tObject.OffsetLocation = 0; 
                        }
                    }
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql.ToString());
            }

            // For machine 2 the log text ends with MachTlTypeChosen followed by 2]; the entry is
            // written even when no tool was found.
            StringBuilder sQL = new StringBuilder();
            sQL.Append("Remove all unfixed tools from Machine [");
            sQL.Append(myStaticVar.MachTlTypeChosen);
            sQL.Append(MachNo);
            sQL.Append("]");
            myFunctionModel.SaveEventLog(sQL.ToString(), string.Empty);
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
            ((System.ComponentModel.ISupportInitialize)(this.Notepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).BeginInit();
            this.SuspendLayout();
            // 
            // ExportBttn
            // 
            this.ExportBttn.Location = new System.Drawing.Point(887, 492);
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.White;
            // 
            // ResetAllTl007Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "ResetAllTl007Frm";
            this.Text = "ResetAllTl007Frm";
            this.Load += new System.EventHandler(this.ResetAllTl007Frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Notepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
