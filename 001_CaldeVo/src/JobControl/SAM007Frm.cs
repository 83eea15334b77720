/*
 * Upload form for a machine's 007 file that, before sending, writes the pocket and tool changes
 * recorded in PktSelection to the database. SendFn calls Save, which runs SaveMChPoket to update
 * pockets and tool status, then updates tool usernames, records removed tools that were not
 * reinstalled and writes an event log. The text in richTextBox1 is sent only when Save and
 * SaveFileContent both succeed. Navigation works by setting TWformObject.Run to the next form's
 * type name and closing this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;


namespace CaldeVo.JobControl
{
	public class SAM007Frm : Send007Frm
	{
    /// <summary>
    /// Shared by all instances: the int constructor stores its argument here, and the parameterless
    /// constructor passes the last stored value to the base.
    /// </summary>
    public static int machNo;
		private System.ComponentModel.IContainer components;	
    private Label SelectedJobLabel;
    
    #region constructor
    public SAM007Frm()
      : base(machNo)
    {
      InitializeComponent();
    }

    public SAM007Frm(int machNo)
      : base(machNo)
    {
      SAM007Frm.machNo = machNo;    
      InitializeComponent();
    }
    #endregion

    #region call functions
    protected override void ReturnFn()
    {
      // Goes back to the form named in CallClassType and tells PktSelection it was opened from
      // this form.
      TWformObject.Run = CallClassType;
      
      PktSelection.CallClassType = this.GetType().Name;

      Close();
    }

    protected override void SendFn()
    {
      // Short-circuit order: if Save fails, SaveFileContent is not called and nothing is sent.
      if (Save() && SaveFileContent())
      {
        SendActionFn(richTextBox1.Text);
      }
      else
      {
        MsgLab.Text = "Failed to save data!"; 
      }

    }

    protected override void GoToNextPage()
    {
      // TWIG setups finish through GoToSelectFn; other setups go to the G-code editor, which is
      // told to return here.
      if (JobSelect.JbSetup == "TWIG")
      {
        GoToSelectFn();
      }
      else
      {
        GcodeEditorFrm.CallClassType = this.GetType().Name;
        TWformObject.Run = typeof(GcodeEditorFrm).Name;
        Close();
      }
    }
    #endregion

    #region  functions
    private void GoToSelectFn()
    {
      string fileName;
      // Path layout is SAMJobsPath\TWIG\JobFolder\Program.TWSE; outside TWIG, the controller name
      // takes the place of TWIG.
      if (JobSelect.JbSetup == "TWIG")
      {
        fileName = myStaticVar.SAMJobsPath + "\\TWIG\\"
                   + JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile + ".TWSE";
      }
      else
      {
        fileName = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\"
                       + JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile + ".TWSE";
      }

      // update txt file time stamp
      string fileContent = myFunctionModel.GetFileContent(fileName);
      fileContent = myFunctionModel.AddTimestamp(fileContent, machine.Controller);
      myFunctionModel.SaveFiles(fileName, fileContent);

      var machArEx = new TurnOnAndSaveMachJbInfo(machine, MsgLab, true);
      // Only a successful save of the machine job info moves on to job selection; otherwise the
      // form stays open.
      if (machArEx.Save())
      {
        TWformObject.Run = typeof(JobSelect).Name;
        Close();
      }
      
    }


    public bool Save()
    {

      // Pocket rows and tool statuses are written first; a failure there skips usernames,
      // not-returned tools and the event log.
      if (SaveMChPoket())
      {
        //  1) update username of installed tools
        for (int i = 0; i < PktSelection.RptAddPcktTlPairList.Count; i++)
        {
          int curTlNo =  PktSelection.RptAddPcktTlPairList[i].tn;

          // 30000 is skipped here and shown as NST by EventLogFn; tool numbers index tool[]
          // starting from 1.
          if (curTlNo != 30000)
          {
            SaveTlUsername(curTlNo);
          }
        }

        //  2) update username of removed tools
        for (int i = 0; i < PktSelection.RptRmvdPcktTlPairList.Count; i++)
        {
          int curTlNo = PktSelection.RptRmvdPcktTlPairList[i].tn;

          // 0 is excluded here as well as 30000, while the added loop above excludes only 30000.
          if (curTlNo != 0 && curTlNo != 30000)
          {
            SaveTlUsername(curTlNo);

            // 3) save removed tools that were not installed again
            bool fd = false;
            // Example: tool 7 is removed from pocket 4 and tool 5 is put in its place; 7 is not in
            // the added list, so it is saved as not returned. A tool moved from pocket 2 to pocket
            // 6 is in both lists and is skipped.
            for (int j = 0; j < PktSelection.RptAddPcktTlPairList.Count; j++)
            {
              if (curTlNo == PktSelection.RptAddPcktTlPairList[j].tn)
              {
                fd = true;
              }
            }
            if (!fd)
            {
              Tool ftl = TWformObject.Instance.tool[curTlNo - 1];
              ftl.SaveNotReturnedTl(ftl, machine.CNCID);
            }
          }
        }
         
        EventLogFn();//save event log after all

        return true; 
      }
      else
      {
        MsgLab.Text = "Failed to save data!"; 
        return false;
      }   
     
    }

    /// <summary>
    /// Removals run before installs, so a pocket emptied and refilled in one session ends with the
    /// new tool number rather than 0, and its BT and NST rows are deleted before the install.
    /// </summary>
    private bool SaveMChPoket()
    {
      int pNo;
      int tNo;
      string sqlstr;

      for (int i = 0; i < PktSelection.RptRmvdPcktTlPairList.Count; i++)
      {
        pNo = PktSelection.RptRmvdPcktTlPairList[i].pn;
        tNo = PktSelection.RptRmvdPcktTlPairList[i].tn;

        sqlstr = CmdUpdateMachPkt(pNo, tNo, "Removed");
        // The row count of the pocket update is discarded; only the tool status updates decide
        // success.
        myConvertor.ToInt32(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr));

        if (!tNo.Equals(0) && tNo != 30000)
        {
          // OffsetLocation is reset before the status update; UseStatus and the username are
          // changed in memory only when the update reports exactly one row.
          TWformObject.Instance.tool[tNo - 1].OffsetLocation = 0;

          string useSt = "OK";
          sqlstr = CmdUpdateTlStatus(tNo, useSt);
          if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr) == 1)
          {
            TWformObject.Instance.tool[tNo - 1].UseStatus = useSt;
            TWformObject.Instance.tool[tNo - 1].SetToolUsername();
          }
          else
          {
            MsgLab.Text = "Failed to save data!";
            // Returning here leaves every statement already sent in place, and later pairs are not
            // processed.
            return false;
          }
        }
      }
      for (int i = 0; i < PktSelection.RptAddPcktTlPairList.Count; i++)
      {
        pNo = PktSelection.RptAddPcktTlPairList[i].pn;
        tNo = PktSelection.RptAddPcktTlPairList[i].tn;

        sqlstr = CmdUpdateMachPkt(pNo, tNo, "Installed");
        myConvertor.ToInt32(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr));

        if (!tNo.Equals(0) && tNo != 30000) // skip Nst 30001 bt
        {
          // The status encodes machine and pocket: MachNo 2 and pocket 15 give "M2T15".
          string useSt = "M" + MachNo + "T" + pNo;
          sqlstr = CmdUpdateTlStatus(tNo, useSt);

          if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr) == 1)
          {
            TWformObject.Instance.tool[tNo - 1].UseStatus = useSt;
            TWformObject.Instance.tool[tNo - 1].SetToolUsername();
          }
          else
          {
            MsgLab.Text = "Failed to save data!";
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside an SQL literal, turning a'b into a''b; null
    /// becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
      return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// myToolNum must be at least 1 because it indexes tool[myToolNum - 1]. Tools whose TlHdAsmby
    /// is 2 or 3 are updated in TlAssembly by TlHdID, all others in Tool by ToolID; both set
    /// UseStatus and the current user's name.
    /// </summary>
    private string CmdUpdateTlStatus(int myToolNum, string myStatus) //assume myNo >0
    {
      StringBuilder sb = new StringBuilder();
      Tool ctl = TWformObject.Instance.tool[myToolNum - 1];
      if (ctl.TlHdAsmby == 2 || ctl.TlHdAsmby == 3)
      {
        sb.Append("UPDATE [dbo].[");
        sb.Append("TlAssembly");
        sb.Append("] SET [UseStatus]='");
        sb.Append(SqlText(myStatus));
        sb.Append("', [Username] ='");
        sb.Append(SqlText(TWformObject.Instance.user.Name));
        sb.Append("' WHERE [TlHdID]= '");
        sb.Append(SqlText(ctl.ToolID));
        sb.Append("'");
      }
      else
      {
        sb.Append("UPDATE [dbo].[");
        sb.Append("Tool");
        sb.Append("] SET [UseStatus]='");
        sb.Append(SqlText(myStatus));
        sb.Append("', [Username] ='");
        sb.Append(SqlText(TWformObject.Instance.user.Name));
        sb.Append("' WHERE [ToolID]= '");
        sb.Append(SqlText(ctl.ToolID));
        sb.Append("'");
      }
      return sb.ToString();
    }

    /// <summary>
    /// "Removed" yields three newline-separated statements in one string: ToolNum is cleared to 0
    /// and the pocket's MachineBT and MachineNST rows are deleted, with tNo unused. Any other
    /// Action sets ToolNum to tNo. Numbers are written as quoted literals.
    /// </summary>
    private string CmdUpdateMachPkt(int pNo, int tNo, string Action)
    {
      StringBuilder sb = new StringBuilder();
      if (Action == "Removed")
      {
        sb.Append("UPDATE [dbo].[");
        sb.Append("MachinePocket");
        sb.Append("] SET [ToolNum]='0' WHERE [CNCID]= '");
        sb.Append(SqlText(machine.CNCID));
        sb.Append("' AND [PocketNum]='");
        sb.Append(pNo);
        sb.AppendLine("'");

        sb.Append("DELETE FROM [dbo].[");
        sb.Append("MachineBT");
        sb.Append("] WHERE [CNCID]= '");
        sb.Append(SqlText(machine.CNCID));
        sb.Append("' AND [PocketNum]='");
        sb.Append(pNo);
        sb.AppendLine("'");

        sb.Append("DELETE FROM [dbo].[");
        sb.Append("MachineNST");
        sb.Append("] WHERE [CNCID]= '");
        sb.Append(SqlText(machine.CNCID));
        sb.Append("' AND [PocketNum]='");
        sb.Append(pNo);
        sb.AppendLine("'");
      }
      else //assign, install tool here
      {
        sb.Append("UPDATE [dbo].[");
        sb.Append("MachinePocket");
        sb.Append("] SET [ToolNum]='");
        sb.Append(tNo);
        sb.Append("' WHERE [CNCID]= '");
        sb.Append(SqlText(machine.CNCID));
        sb.Append("' AND [PocketNum]='");
        sb.Append(pNo);
        sb.Append("'");
      }
      return sb.ToString();
    }

    /// <summary>
    /// Builds one log line. Added tools are listed as plain numbers, while removed tools show 30000
    /// as NST, so removing 7 and 30000 gives "7, NST".
    /// </summary>
    private void EventLogFn()
    {
      string tlNoAdd = "";

      StringBuilder toolsAdded = new StringBuilder();
      for (int i = 0; i < PktSelection.RptAddPcktTlPairList.Count; i++)
      {
        if (i > 0) { toolsAdded.Append(", "); }
        toolsAdded.Append(PktSelection.RptAddPcktTlPairList[i].tn);
      }
      tlNoAdd = toolsAdded.ToString();

      string tlNoRmvd = "";
      StringBuilder toolsRemoved = new StringBuilder();
      for (int i = 0; i < PktSelection.RptRmvdPcktTlPairList.Count; i++)
      {
        if (i > 0) {  toolsRemoved.Append(", ");   }
        int tno = PktSelection.RptRmvdPcktTlPairList[i].tn;
        if (tno == 30000) { toolsRemoved.Append("NST");  }
        else { toolsRemoved.Append(PktSelection.RptRmvdPcktTlPairList[i].tn); }
      }
      tlNoRmvd = toolsRemoved.ToString();

      StringBuilder sb = new StringBuilder();
      sb.Append("Upload 007 file to Machine [");
      sb.Append(myStaticVar.MachTlTypeChosen);
      sb.Append(JobSelect.MachNo);
      sb.Append("] for job [");
      sb.Append(JobSelect.JobFolderName);
      sb.Append("\\");
      sb.Append(JobSelect.ProgramFile);
      sb.Append("], install tools [");
      sb.Append(tlNoAdd);
      sb.Append("], remove tools [");
      sb.Append(tlNoRmvd);
      sb.Append(" ].");
        myFunctionModel.SaveEventLog(sb.ToString(), "");
      
    }
    #endregion


    private void SAM007Frm_Load(object sender, EventArgs e)
    {
      try
      {
        SelectedJobLabel.Text = JobSelect.ProgramFile;
      }
      catch (Exception err)
      {
         MsgLab.Text = err.Message;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SelectedJobLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.Notepic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).BeginInit();
      this.SuspendLayout();
      // 
      // SelectedJobLabel
      // 
      this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
      this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
      this.SelectedJobLabel.Location = new System.Drawing.Point(801, 281);
      this.SelectedJobLabel.Name = "SelectedJobLabel";
      this.SelectedJobLabel.Size = new System.Drawing.Size(211, 26);
      this.SelectedJobLabel.TabIndex = 185;
      this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // SAM007Frm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.ClientSize = new System.Drawing.Size(1024, 768);
      this.Controls.Add(this.SelectedJobLabel);
      this.Name = "SAM007Frm";
      this.Text = "SAM007Frm";
      this.Load += new System.EventHandler(this.SAM007Frm_Load);
      this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
      this.Controls.SetChildIndex(this.MachineNo, 0);
      this.Controls.SetChildIndex(this.Notepic, 0);
      this.Controls.SetChildIndex(this.ExpDespic, 0);
      this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
      this.Controls.SetChildIndex(this.progressBar1, 0);
      this.Controls.SetChildIndex(this.ExportBttn, 0);
      this.Controls.SetChildIndex(this.richTextBox1, 0);
      this.Controls.SetChildIndex(this.MsgLab, 0);
      ((System.ComponentModel.ISupportInitialize)(this.Notepic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
