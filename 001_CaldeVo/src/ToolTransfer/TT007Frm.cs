/*
 * A send-step form for one machine's tool transfer, which may write the pocket layout to the
 * database before passing the text in richTextBox1 to SendActionFn. When the caller is TlPlacement
 * and its add or remove lists have entries, Save runs SaveMChPoket. That method updates each
 * pocket's tool number, its NST or offset row and the tool usage status. Save then stores per-tool
 * records and event log lines, and the TlPlacement lists are cleared only after that. Other
 * callers only run SaveFileContent before sending. SendFinish tells the opener whether the form
 * closed by going on or by returning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
	public class TT007Frm : CaldeVo.Common.Send007Frm
	{
		public bool SendFinish = false;

		// Required designer variable.
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PictureBox SpindlNotepic;

		/// <summary>
		/// MachNo is one-based, so machine 2 is machine[1]. For 0 or less, machine and MachTotalPkt
		/// are not set here.
		/// </summary>
		public TT007Frm(int MachNo) : base(MachNo)
		{
			// Required designer support.
			this.InitializeComponent();
			if (MachNo > 0)
			{
				machine = TWformObject.Instance.machine[MachNo - 1];
				MachTotalPkt = machine.Pocket;
			}
		}
		protected override void SendFn()
		{
			if (Send007Frm.CallClassType == typeof(TlPlacement).Name)
			{
				if (TlPlacement.AddPcktTlPList.Count != 0 || TlPlacement.RmvPcktTlPList.Count != 0)
				{
					// Save runs first, and SaveFileContent is skipped if Save fails. The lists are
					// cleared only after both succeed, so a failed save keeps the pending changes.
					if (this.Save() &&this.SaveFileContent())
					{
						this.RenewAndClearData();
						SendActionFn(this.richTextBox1.Text);
					}
					else
					{
						this.MsgLab.Text = "Failed to save data!";
					}
				}
				else
				{
					//No Change when Send
					SendActionFn(this.richTextBox1.Text);
				}
				
			}
			else
			{
				// For callers other than TlPlacement nothing is written to the database. If
				// SaveFileContent returns false, nothing is sent and no message is set here.
				if (SaveFileContent())
				{
					SendActionFn(this.richTextBox1.Text);
				}
			}
		}
		private void RenewAndClearData()
		{
			TlPlacement.CleanAllListData();
		
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
		/// becomes a''b. A null value is returned as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Walks the MachinePktTlJbtl entries from index 0 while index stays below MachTotalPkt.
		/// Because this is a do-while, entry 0 is handled before the first check. It returns false
		/// if any pocket-tool update changed no rows, but still carries on through the rest. A
		/// failed usage-status update instead throws and ends the walk.
		/// </summary>
		private bool SaveMChPoket()
		{
			bool SaveMpkPara = true;
			int index = 0;

			StringBuilder sb = new StringBuilder();
			do
			{
				int pn = TlPlacement.MachinePktTlJbtl[index].Pn;
				int tn = TlPlacement.MachinePktTlJbtl[index].Tn;

				// SaveRslt is only checked at the end of the pass, so a zero here still lets the
				// NST, offset and status writes below run.
				int SaveRslt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
								TlPlacement.UpdateMpktTnCmd(pn, tn, machine.CNCID));

				// Tool number 30000 is handled as the NST entry. Its length, diameter, offset,
				// name and picture come from the first NSTMachTableList row with the same pocket
				// number, or stay 0 and empty when none matches.
				if (tn == 30000)
				{
					decimal ToolLen = 0;
					decimal ToolDia = 0;
					int OffsetNum = 0;
					string NSTName = "";
					string NSTPic = "";

					for (int i = 0; i < TTBaseFrm.NSTMachTableList.Count; i++)
					{
						if (TTBaseFrm.NSTMachTableList[i].Pn == pn)
						{
							ToolLen = TTBaseFrm.NSTMachTableList[i].Len;
							ToolDia = TTBaseFrm.NSTMachTableList[i].Dia;
							OffsetNum = TTBaseFrm.NSTMachTableList[i].OffsetLocation;
							NSTName = TTBaseFrm.NSTMachTableList[i].Name;
							NSTPic = TTBaseFrm.NSTMachTableList[i].PicID;
							break;
						}
					}

					sb.Remove(0, sb.Length);
					sb.Append("UPDATE [").Append("MachineNST").Append("] SET [NSTLen] ='").Append(ToolLen.ToString(CultureInfo.InvariantCulture));
					sb.Append("',[NSTDia] ='").Append(ToolDia.ToString(CultureInfo.InvariantCulture));
					sb.Append("',[NSTOffSetLoc] ='").Append(OffsetNum);
					sb.Append("',[NSTName] = '").Append(SqlText(NSTName));
					sb.Append("',[NSTpicID] ='").Append(SqlText(NSTPic));
					sb.Append("' WHERE [CNCID]= '").Append(SqlText(machine.CNCID));
					sb.Append("' AND [PocketNum]='").Append(pn).Append("'");

					// Any count other than exactly one updated row counts as a missing row, and
					// the INSERT below adds it.
					if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) != 1)
					{
						//Install Spindle nose and the database had data without spindle nose
						sb.Remove(0, sb.Length);
						sb.Append("INSERT INTO [dbo].[").Append("MachineNST").Append("] ([CNCID],[PocketNum],[NSTLen],[NSTDia],[NSTOffSetLoc],[NSTName],[NSTpicID]) ");
						sb.Append("VALUES('").Append(SqlText(machine.CNCID)).Append("','");
						sb.Append(pn).Append("','");
						sb.Append(ToolLen.ToString(CultureInfo.InvariantCulture)).Append("','");
						sb.Append(ToolDia.ToString(CultureInfo.InvariantCulture)).Append("','");
						sb.Append(OffsetNum).Append("','");
						sb.Append(SqlText(NSTName)).Append("','");
						sb.Append(SqlText(NSTPic)).Append("')");
						SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
					}
				}
				else
				{
					if (!tn.Equals(0))
					{
						// Only tools with assembly type 3 and a positive offset location get a
						// MachineBT write, using the same update-then-insert pattern as the NST
						// branch.
						if (TWformObject.Instance.tool[tn - 1].TlHdAsmby == 3 &&
							TWformObject.Instance.tool[tn - 1].OffsetLocation > 0)
						{
							sb.Remove(0, sb.Length);
							sb.Append("UPDATE [dbo].[").Append("MachineBT").Append("] SET [OffSetLoc] ='").Append(TWformObject.Instance.tool[tn - 1].OffsetLocation);
							sb.Append("' WHERE [CNCID]= '").Append(SqlText(machine.CNCID));
							sb.Append("' AND [PocketNum]='").Append(pn).Append("'");

							if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) != 1)
							{
								SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "MachineBT", "CNCID", "PocketNum", "OffSetLoc",
									this.machine.CNCID, pn.ToString(), TWformObject.Instance.tool[tn - 1].OffsetLocation.ToString());
							}
						}
					}

				}
				//Update only general toos, No spindles
				if (!tn.Equals(0) && tn != 30000)
				{
					// The status names the machine and the pocket, e.g. machine 2, pocket 15 gives
					// M2T15. The in-memory tool changes only after exactly one database row
					// updates.
					string NewUsgSts = "M" + MachNo + "T" + pn;
					if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, 
						myFunctionModel.SetUpdateTlStatusCmdText(tn, NewUsgSts)) == 1)
					{
						TWformObject.Instance.tool[tn - 1].UseStatus = NewUsgSts;
					}
					else
					{
						throw new Exception("Failed to save data!");
					}
				}
				index++;
				if (SaveRslt == 0)
				{
					SaveMpkPara = false;
				}
			} while (index < this.MachTotalPkt);
			return SaveMpkPara;
		}

		/// <summary>
		/// Returns false, with no tool records or log lines written, when SaveMChPoket reports a
		/// failed pocket update. On success, each added entry other than 30000 saves its last user
		/// and change date, and then one event log line is written per added entry.
		/// </summary>
		public bool Save()
		{
			bool SaveState = false;

			if (!SaveMChPoket())
			{
				SaveState=false;
			}
			else
			{
				SaveState = true;
				

				for (int i = 0; i < TlPlacement.AddPcktTlPList.Count; i++)
				{
					int tn = TlPlacement.AddPcktTlPList[i].tn;
					if (tn != 30000)
					{
						Tool tmpTl = TWformObject.Instance.tool[tn - 1];
						tmpTl.SaveLastUserHandleTl();

						tmpTl.SaveTlChangeDate();
					}
				}
				
				// sbLog is never reset, so each log line repeats the entries before it, e.g. the
				// second line reads TW5 -> T1;TW8 -> T2.
				StringBuilder sbLog = new StringBuilder();
				for (int x = 0; x < TlPlacement.AddPcktTlPList.Count; x++)
				{
					if (x > 0)
					{
						sbLog.Append(";");
					}
					int tn = TlPlacement.AddPcktTlPList[x].tn;
					if (tn == 30000)
					{
						sbLog.Append("NST");
					}
					else if (TWformObject.Instance.tool[tn - 1].TlHdAsmby == 2 ||
									TWformObject.Instance.tool[tn - 1].TlHdAsmby == 3)
					{ 
						// Assembly types 2 and 3 also add a slash and AsgndTlID after TW and the
						// tool number.
						sbLog.Append("TW").Append(tn).Append("/").Append(TWformObject.Instance.tool[tn - 1].AsgndTlID);
					}
					else
					{
						sbLog.Append("TW").Append(tn);
					}
					sbLog.Append(" -> T").Append(TlPlacement.AddPcktTlPList[x].pn).Append("");

					//save event log
					StringBuilder sbEventlog = new StringBuilder();
					sbEventlog.Append("Install tools to Machine [")
						.Append(myStaticVar.MachTlTypeChosen).Append(MachNo).Append("] pockets: ")
						.Append(sbLog.ToString());
					// The NST entry is logged with an empty tool number.
					if (tn == 30000)
					{
						myFunctionModel.SaveEventLog(sbEventlog.ToString(), "");
					}
					else
					{
						myFunctionModel.SaveEventLog(sbEventlog.ToString(), tn.ToString());
					}
				}
			}
			return SaveState;
		}
		protected override void ReturnFn()
		{
			this.SendFinish = false;
			this.Close();
		}
		protected override void GoToNextPage()
		{
			this.SendFinish = true;
			this.Close();
		}
		/// <summary>
		/// Any exception while loading the hint picture is shown in MsgLab instead of stopping the
		/// form from loading.
		/// </summary>
		private void TT007Frm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.MsgLab.BringToFront();
				this.SpindlNotepic.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\007-Hnt.jpg");
			}
			catch (Exception EE)
			{
				MsgLab.Text = EE.Message;
			}
		}

		#region Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Adds SpindlNotepic to the base form's controls. Each SetChildIndex(x, 0) call moves a
		/// control to the front, so MsgLab, set last, ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.SpindlNotepic = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.Notepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpindlNotepic)).BeginInit();
			this.SuspendLayout();
			// 
			// ExportBttn
			// 
			this.ExportBttn.On = true;
			// 
			// MachineNo
			// 
			this.MachineNo.Location = new System.Drawing.Point(808, 210);
			// 
			// MsgLab
			// 
			this.MsgLab.BackColor = System.Drawing.Color.White;
			// 
			// SpindlNotepic
			// 
			this.SpindlNotepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.SpindlNotepic.Location = new System.Drawing.Point(793, 261);
			this.SpindlNotepic.Name = "SpindlNotepic";
			this.SpindlNotepic.Size = new System.Drawing.Size(230, 75);
			this.SpindlNotepic.TabIndex = 185;
			this.SpindlNotepic.TabStop = false;
			// 
			// TT007Frm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.SpindlNotepic);
			this.Name = "TT007Frm";
			this.Text = "TT007Frm";
			this.Load += new System.EventHandler(this.TT007Frm_Load);
			this.Controls.SetChildIndex(this.MachineNo, 0);
			this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
			this.Controls.SetChildIndex(this.Notepic, 0);
			this.Controls.SetChildIndex(this.ExpDespic, 0);
			this.Controls.SetChildIndex(this.progressBar1, 0);
			this.Controls.SetChildIndex(this.ExportBttn, 0);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.SpindlNotepic, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((System.ComponentModel.ISupportInitialize)(this.Notepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpindlNotepic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
