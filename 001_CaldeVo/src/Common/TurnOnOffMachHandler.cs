/*
 * Stops every running machine and later restarts the same machines, adding the time the current
 * job has run to its stored job time. GetAllMachRunning must run first, because it fills a static
 * list that both TurnOffAllABDEMach and TurnOnAllMach read. Turning off updates the Machine rows,
 * the in-memory machine array of TWformObject and MachCurrentJob. Turning on sets RunOn back only
 * for the listed machines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
  public class TurnOnOffMachHandler
  {
    #region field
    /// <summary>
    /// Static, so a list filled through one instance is the one another instance turns off or on.
    /// </summary>
    private static List<MachRunData> machDataList = new List<MachRunData>();
    private struct MachRunData
    {
      public string CNCID;
      public string jbProgram;
      public int jbTime;
      public DateTime jbRunTime;
    }
    #endregion
    #region constructor
    public TurnOnOffMachHandler()
    {
    }
    #endregion

    #region method
    public void CleanMachDataList()
    {
      machDataList.Clear();
    }
    /// <summary>
    /// Takes a snapshot of machines with RunOn true whose current job row matches both machine ID
    /// and job file. A running machine without such a row is left out of the list.
    /// </summary>
    public void GetAllMachRunning()
    {
      CleanMachDataList();
      using (SqlConnection myConnDB = new SqlConnection(myStaticVar.ConnStrTWMDB))
      {
        StringBuilder strSQLcmd = new StringBuilder();
        strSQLcmd.Append("SELECT [M].[CNCID],[M].[JobProgram],[MCJ].[JobTime],[MCJ].[JbRunTime] FROM [dbo].[");
        strSQLcmd.Append("Machine");
        strSQLcmd.Append("] AS [M],[dbo].[");
        strSQLcmd.Append("MachCurrentJob");
        strSQLcmd.AppendLine("] AS [MCJ]");
        strSQLcmd.Append("WHERE [M].[RunOn] ='");
        strSQLcmd.Append(true);
        strSQLcmd.Append("' AND [M].[CNCID] = [MCJ].[MachineID] AND [M].[JobProgram] = [MCJ].[JobFile]");

        SqlCommand myCmd = myConnDB.CreateCommand();
        myCmd.CommandText = strSQLcmd.ToString();
        myConnDB.Open();
        using (SqlDataReader myDataReader = myCmd.ExecuteReader())
        {
          strSQLcmd.Remove(0, strSQLcmd.Length);
          while (myDataReader.Read())
          {
            MachRunData myMachData = new MachRunData();
            myMachData.CNCID = myConvertor.ToString(myDataReader[0]);
            myMachData.jbProgram = myConvertor.ToString(myDataReader[1]);
            myMachData.jbTime = myConvertor.ToInt32(myDataReader[2]);
            myMachData.jbRunTime = myConvertor.ToDateTime(myDataReader[3]);
            machDataList.Add(myMachData);
          }
          myDataReader.Close();
        }
        myConnDB.Close();
      }
    }
    public void TurnOffAllABDEMach()
    {
      // Clears RunOn in memory for every machine in the array, not only the listed ones.
      SetCrrntMachOff();
      DateTime now = DateTime.Now;
      for (int i = 0; i < machDataList.Count; i++)
      {
        TurnOffMachine(machDataList[i].CNCID);
        // Counts whole seconds since the job's recorded start, with integer division dropping the
        // fraction. For example, a start of 10:00:00 and a current time of 10:05:30.7 give 330.
        int runSeconds = myConvertor.ToInt32((object)((now.Ticks - machDataList[i].jbRunTime.Ticks) / TimeSpan.TicksPerSecond));
        if (runSeconds < 0)
        {
          // A start time later than now, for example after a clock change, counts as zero.
          runSeconds = 0;
        }
        // With a stored JobTime of 3600 and 330 seconds run, 3930 is saved and now becomes the new
        // start time.
        int totalTime = machDataList[i].jbTime + runSeconds;
        SaveMachJobTime(machDataList[i].CNCID, machDataList[i].jbProgram, totalTime, now);
      }
    }
    private void SetCrrntMachOff()
    {
      for (int i = 0; i < TWformObject.Instance.machine.Length; i++)
      {
        if (TWformObject.Instance.machine[i].RunOn)
        {
          TWformObject.Instance.machine[i].RunOn = false;
        }
      }
    }
    private void TurnOffMachine(string CNCID)
    {
      SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "RunOn", false, "CNCID", CNCID));
    }
    /// <summary>
    /// Writes the total into both JobTime and BackupJbTime. Errors are only traced, so the machine
    /// stays off even if saving fails.
    /// </summary>
    private void SaveMachJobTime(string CNCID, string jbProgram, int jbTime, DateTime jbRunDateTime)
    {
      if (jbTime < 0)
      {
        jbTime = 0;
      }
      StringBuilder strSQLcmd = new StringBuilder();
      strSQLcmd.Append("UPDATE [dbo].[").Append("MachCurrentJob").Append("] SET [JobTime] = @JobTime");
      strSQLcmd.Append(",[BackupJbTime] = @JobTime,[JbRunTime] = @JbRunTime");
      strSQLcmd.Append(" WHERE [MachineID] = @MachineID AND [JobFile] = @JobFile");
      try
      {
        using (SqlConnection myConnDB = new SqlConnection(myStaticVar.ConnStrTWMDB))
        {
          SqlCommand myCmd = myConnDB.CreateCommand();
          myCmd.CommandText = strSQLcmd.ToString();
          myCmd.Parameters.AddWithValue("@JobTime", jbTime);
          myCmd.Parameters.AddWithValue("@JbRunTime", jbRunDateTime);
          myCmd.Parameters.AddWithValue("@MachineID", (object)CNCID ?? DBNull.Value);
          myCmd.Parameters.AddWithValue("@JobFile", (object)jbProgram ?? DBNull.Value);
          myConnDB.Open();
          myCmd.ExecuteNonQuery();
          myConnDB.Close();
        }
      }
      catch (Exception ex)
      {
        myFunctionModel.TraceLineMsg(ex.Message);
      }
    }
    /// <summary>
    /// Only machines in the snapshot are turned back on, each both in the database and in any array
    /// entry with the same CNCID.
    /// </summary>
    public void TurnOnAllMach()
    {
      for (int i = 0; i < machDataList.Count; i++)
      {
        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "RunOn", true, "CNCID", machDataList[i].CNCID));
        for (int j = 0; j < TWformObject.Instance.machine.Length; j++)
        {
          if (machDataList[i].CNCID == TWformObject.Instance.machine[j].CNCID)
          {
            TWformObject.Instance.machine[j].RunOn = true;
          }
        }
      }
    }
    #endregion
  }
}
