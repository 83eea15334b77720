/*
 * Switches the consumable-tool feature off and tidies the data that depended on it.
 * ToDisableConsumable is the entry point. It stores the disabled flag, then moves tools, CM tools,
 * bin tools and tool assemblies from "No Data" to "OK", both in the database and in the in-memory
 * tool arrays of TWformObject. After that it clears the tool-profile setting, empties the TlLife
 * table and turns tool life off. The private cmd* methods only build SQL text, which the caller
 * runs through SQLFunctions, and the progress bar moves during the in-memory loops only when the
 * two-argument constructor was used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

namespace CaldeVo.Common
{
  public class DisableConsumable
  {
    /// <summary>
    /// Null when the single-argument constructor is used; every access is guarded by
    /// ShowProgressFlag.
    /// </summary>
    private ProgressBar progressBar1;
    /// <summary>
    /// Receives the failure text from SaveEnConsum, so both constructors require it.
    /// </summary>
    private Label msg;
    private bool ShowProgressFlag = false;
    #region initialize
    /// <summary>
    /// This constructor is for CheckBox  without progress bar
    /// </summary>
    public DisableConsumable(Label msg)
    {
      this.msg = msg;
    }
    /// <summary>
    /// This constructor is for More Area button with progress bar
    /// </summary>
    public DisableConsumable(ProgressBar progressBar1, Label msg)
    {
      this.progressBar1 = progressBar1;
      this.msg = msg;
      this.ShowProgressFlag = true;
    }
    #endregion
    #region method
    public void ToDisableConsumable()
    {
      // The stored flag is cleared first, and myStaticVar.ConsumEnabled only becomes false once
      // that database write has succeeded.
      SaveEnConsum(false);
      DisConsumChkTlStat();
      // The result of this update is not checked, unlike the ToolLife update below.
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "TlProfileOn"));
      DeleteTlLifeData();
      if (myStaticVar.TlLifeOn)
      {
        // The in-memory TlLifeOn flag is cleared only when exactly one row was updated, so it
        // stays true if the ToolLife row is missing.
        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "ToolLife")) == 1)
        {
          myStaticVar.TlLifeOn = false;
        }
      }
    }
    /// <summary>
    /// Writes the ConsumEnabled setting as an upsert. Because || short-circuits, the insert runs
    /// only when the update did not change exactly one row. The static flag takes the new value
    /// only if one of the two calls reports one row; otherwise the label shows the failure text and
    /// the flag keeps its old value.
    /// </summary>
    public void SaveEnConsum(bool value)
    {
      if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", value, "Name", "ConsumEnabled"))
        == 1 || SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "ConsumEnabled", value.ToString()) == 1)
      {
        myStaticVar.ConsumEnabled = value;
      }
      else
      {
        msg.Text = "Failed to save data!";
      }
    }
    /// <summary>
    /// Removes every row of TlLife, as the command has no WHERE clause.
    /// </summary>
    private void DeleteTlLifeData()
    {
      using (SqlConnection myConnDB = new SqlConnection(myStaticVar.ConnStrTWMDB))
      {
        StringBuilder strSQLcmd = new StringBuilder();

        strSQLcmd.Append("DELETE FROM [dbo].[").Append("TlLife").AppendLine("]");

        SqlCommand myCmd = myConnDB.CreateCommand();
        myCmd.CommandText = strSQLcmd.ToString();
        myConnDB.Open();
        myCmd.ExecuteNonQuery();
        myConnDB.Close();
      }
    }
    /// <summary>
    /// Each tool group follows the same order: read the numbers still in "No Data", run the UPDATE,
    /// then mark those numbers "OK" in memory. The list must be read before the update, because
    /// afterwards those rows no longer match "No Data".
    /// </summary>
    private void DisConsumChkTlStat()
    {
      List<int> TnList = new List<int>();
      string SQLcmd = cmdGetNoDataTnList();
      SQLFunctions.GetTnList(TnList, SQLcmd);
      SQLcmd = cmdSaveToOkData("Tool");
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLcmd);
      if (TnList.Count > 0)
      {
        if (this.ShowProgressFlag)
        {
          progressBar1.Visible = true;
        }
        for (int i = 0; i < TnList.Count; i++)
        {
          // Tool numbers are 1-based while the array is 0-based, so tool number 1 is tool[0].
          TWformObject.Instance.tool[TnList[i] - 1].UseStatus = "OK";
          if (this.ShowProgressFlag)
          {
            // The bar restarts for each group; with 4 tools it steps through 1/4, 2/4, 3/4 and 4/4
            // of its range.
            myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, TnList.Count);
          }
        }
      }
      TnList.Clear();

      //CMTl
      SQLcmd = cmdGetNoDataBinCMTnList("CMTool");
      SQLFunctions.GetTnList(TnList, SQLcmd);
      //CMTool Prst
      List<int> AssmblyTnList = new List<int>();
      // Assembly holders are read while the CM tools are still "No Data", because this query
      // filters on CMTool.UseStatus.
      SQLcmd = cmdGetCMTlAsmblyNoDataTnList();
      SQLFunctions.GetTnList(AssmblyTnList, SQLcmd);
      // The assembly update also joins on CMTool.UseStatus = 'No Data', so it has to run before
      // cmdSaveStatusData turns the CMTool rows to "OK"; in the other order it would find no rows.
      SQLcmd = cmdSaveCMTlAssblyOkData();
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLcmd);
      SQLcmd = cmdSaveStatusData("CMTool");
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLcmd);

      if (TnList.Count > 0)
      {
        if (this.ShowProgressFlag)
        {
          progressBar1.Visible = true;
        }
        for (int i1 = 0; i1 < TnList.Count; i1++)
        {
          // CM tool numbers index the comTool array, 1-based like the tool numbers above.
          TWformObject.Instance.comTool[TnList[i1] - 1].UseStatus = "OK";
          if (this.ShowProgressFlag)
          {
            myFunctionModel.ProgressBarValue(this.progressBar1, i1 + 1, TnList.Count);
          }
        }
      }
      if (AssmblyTnList.Count > 0)
      {
        if (this.ShowProgressFlag)
        {
          progressBar1.Visible = true;
        }
        for (int i2 = 0; i2 < AssmblyTnList.Count; i2++)
        {
          // The assembly list holds TlHolder.TlNum values, so these entries index the main tool
          // array, not comTool.
          TWformObject.Instance.tool[AssmblyTnList[i2] - 1].UseStatus = "OK";
          if (this.ShowProgressFlag)
          {
            myFunctionModel.ProgressBarValue(this.progressBar1, i2 + 1, AssmblyTnList.Count);
          }
        }
      }
      TnList.Clear();

      //Bin Tool
      SQLcmd = cmdGetNoDataBinCMTnList("BinTool");
      SQLFunctions.GetTnList(TnList, SQLcmd);
      // BinTool Prst
      AssmblyTnList.Clear();
      // Same order as the CM block: holders are read, then assemblies updated, then BinTool rows
      // updated.
      SQLcmd = cmdGetBinTlAsmblyNoDataTnList();
      SQLFunctions.GetTnList(AssmblyTnList, SQLcmd);
      SQLcmd = cmdSaveBinTlAssblyOkData();
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLcmd);
      SQLcmd = cmdSaveStatusData("BinTool");
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLcmd);
      if (AssmblyTnList.Count > 0)
      {
        if (this.ShowProgressFlag)
        {
          progressBar1.Visible = true;
        }
        for (int i = 0; i < AssmblyTnList.Count; i++)
        {
          TWformObject.Instance.tool[AssmblyTnList[i] - 1].UseStatus = "OK";
          if (this.ShowProgressFlag)
          {
            myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, AssmblyTnList.Count);
          }
        }
      }

      // Hides the bar once all groups are done, whether or not any loop showed it.
      if (this.ShowProgressFlag)
      {
        progressBar1.Visible = false;
      }
    }
    /// <summary>
    /// Builds the UPDATE for CMTool or BinTool, which, unlike the Tool table, only requires Dia
    /// &gt; 0. Appending false writes the text False, which SQL Server converts when comparing with
    /// the AssignConsumable bit column. A NULL AssignConsumable also counts as not consumable.
    /// </summary>
    private string cmdSaveStatusData(string table)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("UPDATE [dbo].[");
      sb.Append(table);
      sb.Append("] SET [UseStatus] ='");
      sb.Append("OK");
      sb.Append("' WHERE [UseStatus] ='");
      sb.Append("No Data");
      sb.Append("' AND [Dia] > 0 AND ([AssignConsumable]='");
      sb.Append(false);
      sb.Append("' OR [AssignConsumable] IS NULL)");
      return sb.ToString();
    }
    /// <summary>
    /// T-SQL UPDATE ... FROM with an INNER JOIN. It sets TlAssembly rows with Length &gt; 0 to "OK"
    /// when their CMTlID points at a non-consumable CMTool still in "No Data".
    /// </summary>
    private string cmdSaveCMTlAssblyOkData()
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [UseStatus] ='");
      strSQLcmd.Append("OK").Append("' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[");
      strSQLcmd.Append("CMTool").Append("]");
      strSQLcmd.Append(" ON [dbo].[TlAssembly].[");
      strSQLcmd.Append("CMTlID").Append("] = [dbo].[");
      strSQLcmd.Append("CMTool").Append("].[");
      strSQLcmd.Append("ToolID").Append("]");
      strSQLcmd.Append(" WHERE [dbo].[TlAssembly].[");
      strSQLcmd.Append("Length").Append("]>0 AND [dbo].[");
      strSQLcmd.Append("CMTool").Append("].[");
      strSQLcmd.Append("UseStatus").Append("] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND ([dbo].[");
      strSQLcmd.Append("CMTool").Append("].[AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [dbo].[");
      strSQLcmd.Append("CMTool").Append("].[AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// Same statement as cmdSaveCMTlAssblyOkData but joined to BinTool, still matching
    /// TlAssembly.CMTlID against BinTool.ToolID.
    /// </summary>
    private string cmdSaveBinTlAssblyOkData()
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [UseStatus] ='");
      strSQLcmd.Append("OK").Append("' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[");
      strSQLcmd.Append("BinTool").Append("]");
      strSQLcmd.Append(" ON [dbo].[TlAssembly].[");
      strSQLcmd.Append("CMTlID").Append("] = [dbo].[");
      strSQLcmd.Append("BinTool").Append("].[");
      strSQLcmd.Append("ToolID").Append("]");
      strSQLcmd.Append(" WHERE [dbo].[TlAssembly].[");
      strSQLcmd.Append("Length").Append("]>0 AND [dbo].[");
      strSQLcmd.Append("BinTool").Append("].[");
      strSQLcmd.Append("UseStatus").Append("] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND ([dbo].[");
      strSQLcmd.Append("BinTool").Append("].[AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [dbo].[");
      strSQLcmd.Append("BinTool").Append("].[AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// Returns the holder tool numbers, for the chosen machine tool type, whose assemblies
    /// cmdSaveCMTlAssblyOkData would change. The comma join plus the WHERE conditions acts as an
    /// inner join of the three tables.
    /// </summary>
    private string cmdGetCMTlAsmblyNoDataTnList()
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.AppendLine("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[CMTool]");
      strSQLcmd.Append("WHERE [TlHolder].[MachTlType] = '").Append(myStaticVar.MachTlTypeChosen);
      strSQLcmd.Append("' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [CMTool].[ToolID] = [TlAssembly].[CMTlID]");
      strSQLcmd.Append(" AND [TlAssembly].[Length]>0 AND [CMTool].[UseStatus] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND ([CMTool].[AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [CMTool].[AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// Bin tool counterpart of cmdGetCMTlAsmblyNoDataTnList, with the same conditions applied to
    /// BinTool.
    /// </summary>
    private string cmdGetBinTlAsmblyNoDataTnList()
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.AppendLine("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[BinTool]");
      strSQLcmd.Append("WHERE [TlHolder].[MachTlType] = '").Append(myStaticVar.MachTlTypeChosen);
      strSQLcmd.Append("' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [BinTool].[ToolID] = [TlAssembly].[CMTlID]");
      strSQLcmd.Append(" AND [TlAssembly].[Length]>0 AND [BinTool].[UseStatus] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND ([BinTool].[AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [BinTool].[AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// Requires both Dia &gt; 0 and Length &gt; 0, the same conditions cmdGetNoDataTnList uses
    /// apart from its machine type filter.
    /// </summary>
    private string cmdSaveToOkData(string table)
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.Append("UPDATE [dbo].[").Append("Tool").Append("] SET [UseStatus] ='");
      strSQLcmd.Append("OK").Append("' WHERE [UseStatus] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND [Dia]>0 AND [Length]>0 AND ([AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// Selects the numbers of Tool rows that meet the update conditions, limited to
    /// myStaticVar.MachTlTypeChosen.
    /// </summary>
    private string cmdGetNoDataTnList()
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.AppendLine("SELECT [ToolNum] FROM [dbo].[Tool]");
      strSQLcmd.Append("WHERE [MachTlType] = '");
      strSQLcmd.Append(myStaticVar.MachTlTypeChosen);
      strSQLcmd.Append("' AND [UseStatus] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND [Dia] >0 AND [Length] >0 AND ([AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    /// <summary>
    /// The table name comes from the caller ("CMTool" or "BinTool" in this class), and the
    /// conditions match cmdSaveStatusData.
    /// </summary>
    private string cmdGetNoDataBinCMTnList(string table)
    {
      StringBuilder strSQLcmd = new StringBuilder();

      strSQLcmd.Append("SELECT [ToolNum] FROM [dbo].[");
      strSQLcmd.Append(table);
      strSQLcmd.Append("] WHERE [UseStatus] ='");
      strSQLcmd.Append("No Data");
      strSQLcmd.Append("' AND [Dia] >0 AND ([AssignConsumable]='");
      strSQLcmd.Append(false);
      strSQLcmd.Append("' OR [AssignConsumable] IS NULL)");

      return strSQLcmd.ToString();
    }
    #endregion
  }
}
