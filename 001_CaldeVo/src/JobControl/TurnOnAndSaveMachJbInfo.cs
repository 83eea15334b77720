/*
 * Records that a machine has started the job currently picked in JobSelect. Save either inserts a
 * new MachCurrentJob row or refreshes the run time of an existing one, and keeps the Machine row's
 * job, folder, material and quantity in step. It then loads the job time and earliest start time
 * into this machine's entry in TWformObject's job timers. When FlagToSaveTlInUse is set, each
 * entry in PktSelection.MachPktTlJbtlList also has its current-job use flag and tool number
 * written to its pocket. Failure shows in Save's return value and, on some paths, in MsgLab.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public class TurnOnAndSaveMachJbInfo
    {
        #region variables
        Machine machine;
        Label MsgLab;
        int MachNo;
        /// <summary>
        /// When true, Save writes pocket usage whether or not the job itself was saved.
        /// </summary>
        bool FlagToSaveTlInUse;
        #endregion
        #region Constructor
        public TurnOnAndSaveMachJbInfo(Machine machine, Label MsgLab, bool FlagToSaveTlInUse)
        {
            this.machine = machine;
            this.MsgLab = MsgLab;
            this.MachNo = machine.MachNo;
            this.FlagToSaveTlInUse = FlagToSaveTlInUse;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// When the machine's folder differs from the selected folder, the Machine update must
        /// affect exactly one row before a MachCurrentJob row is inserted. Otherwise MachCurrentJob
        /// is checked for this machine and program. A match only gets its JbRunTime refreshed and
        /// BackupJbTime called; no match gets a new row. After either succeeds, the Machine row is
        /// updated and its result ignored.
        /// </summary>
        public bool Save()
        {
            bool flag = false;
            DateTime CurrentDT = DateTime.Now;
            if (machine.JobFolder != JobSelect.JobFolderName)
            {
                if (UpdateMachineJobInfo() == 1)
                {
                    if (InsertCurentJob(CurrentDT))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        MsgLab.Text = "Failed to save data!";
                    }
                }
                else
                {
                    flag = false;
                    MsgLab.Text = "Failed to save data!";
                }
            }
            else
            {
                StringBuilder sbStr = new StringBuilder();
                sbStr.Append(" [MachineID] = '");
                sbStr.Append(EscapeSql(machine.CNCID));
                sbStr.Append("' AND [JobFile] ='");
                sbStr.Append(EscapeSql(JobSelect.ProgramNumber));
                sbStr.Append("'");
                // SelectOneField reads JobFile for this machine and program, so it equals
                // ProgramNumber only when such a row already exists.
                string jobProgramNo = myConvertor.ToString(SQLFunctions.SelectOneField
          (SQLFunctions.CmdSelect("MachCurrentJob", "JobFile", sbStr.ToString()),
           myStaticVar.ConnStrTWMDB));
                if (jobProgramNo==JobSelect.ProgramNumber)
                {
                    if (!UpdateMachCurrJob(CurrentDT,JobSelect.ProgramNumber))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                        OnOffMach.BackupJbTime(MachNo);
                    }
                }
                else
                {
                    if (!InsertCurentJob(CurrentDT))
                    {
                        flag = false;
                        MsgLab.Text = "Failed to save data!";
                    }
                    else
                    {
                        flag = true;
                    }
                }
                if(flag)
                {
                    UpdateMachineJobInfo();
                }
            }
            // In-memory machine state and timers change only after the database writes succeeded.
            if (flag)
            {
                SetMachJobTimerVal(CurrentDT);
            }
            if (FlagToSaveTlInUse)
            {
                SaveCurrJbInfo();
            }
     
            return flag;
        }
        #endregion
       

        #region Private Methods

        /// <summary>
        /// Convert.ToString turns null into an empty string and true into "True", so every
        /// parameter built with it is sent as text.
        /// </summary>
        static string SqlValue(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Doubles single quotes for values placed inside quoted SQL literals: O'B becomes O''B.
        /// </summary>
        static string EscapeSql(object value)
        {
            return SqlValue(value).Replace("'", "''");
        }

        //Update job info of the machine in Machine table
        int UpdateMachineJobInfo()
        {
            // Returns the number of rows affected; Save's first branch treats anything other than
            // 1 as failure. RunOn is sent as the text "True".
            int count = 0;
            using (SqlConnection cn = new System.Data.SqlClient.SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sbCmdTxt = new StringBuilder();
                sbCmdTxt.Append("UPDATE [dbo].[");
                sbCmdTxt.Append("Machine");
                sbCmdTxt.Append("] SET [JobProgram]=@JobProgram");
                sbCmdTxt.Append(", [ActiveFolder]=@ActiveFolder");
                sbCmdTxt.Append(", [RunOn]=@RunOn");
                sbCmdTxt.Append(",[Material] =@Material");
                sbCmdTxt.Append(",[Qty] =@Qty");
                sbCmdTxt.Append(" WHERE [CNCID]= @CNCID");
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandText=sbCmdTxt.ToString();
                cmd.Parameters.AddWithValue("@JobProgram", SqlValue(JobSelect.ProgramNumber));
                cmd.Parameters.AddWithValue("@ActiveFolder", SqlValue(JobSelect.JobFolderName));
                cmd.Parameters.AddWithValue("@RunOn", SqlValue(true));
                cmd.Parameters.AddWithValue("@Material", SqlValue(JobSelect.Material));
                cmd.Parameters.AddWithValue("@Qty", SqlValue(JobSelect.Qty));
                cmd.Parameters.AddWithValue("@CNCID", SqlValue(machine.CNCID));
                cn.Open();
                count = cmd.ExecuteNonQuery();
                cn.Close();  
            }
            return count;
        }

        //Update MachCuttentJob JbRUnTime
        bool UpdateMachCurrJob(DateTime dt,string jobNo)
        {
            // True only when exactly one MachCurrentJob row matched the machine and job file; zero
            // or several rows count as failure.
            using (SqlConnection cn = new System.Data.SqlClient.SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sbCmdTxt = new StringBuilder();
                sbCmdTxt.Append("UPDATE [dbo].[");
                sbCmdTxt.Append("MachCurrentJob");
                sbCmdTxt.Append("] SET [JbRunTime] =@JbRunTime");
                sbCmdTxt.Append(" WHERE [MachineID]= @MachineID");
                sbCmdTxt.Append(" AND [JobFile]=@JobFile");
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandText=sbCmdTxt.ToString();
                cmd.Parameters.AddWithValue("@JbRunTime", dt);
                cmd.Parameters.AddWithValue("@MachineID", SqlValue(machine.CNCID));
                cmd.Parameters.AddWithValue("@JobFile", SqlValue(jobNo));
                cn.Open();
                int count = cmd.ExecuteNonQuery();
                cn.Close();
                if (count == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }   
        }

        //initial total job second and current second
        void SetMachJobTimerVal(DateTime dt)
        {
            // MachNo is 1-based here: machine 1 uses jobTimer index 0 within the chosen group.
            int machId = machine.MachNo;
           
            machine.JobFolder = JobSelect.JobFolderName;
            machine.Material = JobSelect.Material;

            machine.JobNo = JobSelect.ProgramNumber;



            machine.Qty = JobSelect.Qty;
            machine.RunOn = true;
            //job alam tick
            StringBuilder sbStr = new StringBuilder();
            sbStr.Append("SELECT [JobTime] FROM [dbo].[");
            sbStr.Append("MachCurrentJob");
            sbStr.Append("] WHERE [MachineID]= '");
            sbStr.Append(EscapeSql(machine.CNCID));
            sbStr.Append("' AND [JobFile] ='");
            sbStr.Append(EscapeSql(JobSelect.ProgramNumber));
            sbStr.Append("'");
            // timeOri starts from the stored JobTime, which InsertCurentJob writes as 0 for a new
            // row; added seconds restart from dt.
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machId - 1].timeOri 
                = myConvertor.ToInt32(SQLFunctions.SelectOneField(sbStr.ToString(), myStaticVar.ConnStrTWMDB));
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machId - 1].timeAddedSecond = 0;
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machId - 1].startTime = dt;
            sbStr.Remove(0, sbStr.Length);
            sbStr.Append("SELECT MIN([StartTime]) FROM [dbo].[");
            sbStr.Append("MachCurrentJob");
            sbStr.Append("] WHERE [MachineID]= '");
            sbStr.Append(EscapeSql(machine.CNCID));
            sbStr.Append("'");
            // uploadDate is the earliest StartTime of any job row for this machine, kept as a
            // string.
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machId - 1].uploadDate = myConvertor.ToString(SQLFunctions.SelectOneField(sbStr.ToString(), myStaticVar.ConnStrTWMDB));

        }

        /// <summary>
        /// Builds one UPDATE statement as text for one pocket. The bool is written as 'True' or
        /// 'False', the numbers are quoted, and only CNCID is escaped.
        /// </summary>
        string SetCurrJbText(int Pn, bool CurrJbUse,int OriJbTn)
        {
           
            StringBuilder sbCmdTxt = new StringBuilder();
            sbCmdTxt.Append("UPDATE [dbo].[");
            sbCmdTxt.Append("MachinePocket");
            sbCmdTxt.Append("] SET [CurrJobUse] = '");
            sbCmdTxt.Append(CurrJbUse);
            sbCmdTxt.Append("',[OriJobTn] = '");
            sbCmdTxt.Append(OriJbTn);
            sbCmdTxt.Append("' WHERE [CNCID] = '");
            sbCmdTxt.Append(EscapeSql(machine.CNCID));
            sbCmdTxt.Append("' AND [PocketNum] = '");
            sbCmdTxt.Append(Pn);
            sbCmdTxt.Append("'");
            return sbCmdTxt.ToString();
        }

        void SaveCurrJbInfo()
        {
            StringBuilder sbCmdTxt = new StringBuilder();
            // One statement per list entry, joined by newlines and sent in a single UpdateTables
            // call; an empty list sends empty text.
            for (int i = 0; i < PktSelection.MachPktTlJbtlList.Count; i++)
            {
                bool jbTlUse = PktSelection.MachPktTlJbtlList[i].JbTlUse;
                int tn = PktSelection.MachPktTlJbtlList[i].Tn;
                int pn = PktSelection.MachPktTlJbtlList[i].Pn;
                string cmdText = SetCurrJbText(pn, jbTlUse, tn);
                sbCmdTxt.AppendLine(cmdText);
            }
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sbCmdTxt.ToString());
        }


        //Insert Current Job into MachCurrentJob table
        bool InsertCurentJob(DateTime dt)
        {
            // True only when the insert reports exactly one row.
            using (SqlConnection cn = new System.Data.SqlClient.SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = cn.CreateCommand();
                CmdTxtInsertCurJb(dt, cmd);

                cn.Open();
                int count = cmd.ExecuteNonQuery();
                cn.Close();
                if (count == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// JobTime and BackupJbTime start as the literal '0', and Operator is the name of
        /// TWformObject's current user.
        /// </summary>
        void CmdTxtInsertCurJb(DateTime dt, SqlCommand cmd)
        {
            StringBuilder sbCmdTxt = new StringBuilder();
            sbCmdTxt.Append("INSERT INTO [dbo].[");
            sbCmdTxt.Append("MachCurrentJob");
            sbCmdTxt.Append("]([MachineID],[JobFile],[JobTime],[StartTime],[Operator],[BackupJbTime],[JbRunTime]) VALUES(");
            sbCmdTxt.Append("@MachineID");
            sbCmdTxt.Append(",");
            sbCmdTxt.Append("@JobFile");
            sbCmdTxt.Append(",'0',");
            sbCmdTxt.Append("@StartTime");
            sbCmdTxt.Append(",");
            sbCmdTxt.Append("@Operator");
            sbCmdTxt.Append(",'0',");
            sbCmdTxt.Append("@JbRunTime");
            sbCmdTxt.Append(")");
            cmd.CommandText=sbCmdTxt.ToString();
            cmd.Parameters.AddWithValue("@MachineID", SqlValue(machine.CNCID));
            cmd.Parameters.AddWithValue("@JobFile", SqlValue(JobSelect.ProgramNumber));
            // StartTime and JbRunTime are both passed as DateTime values.
            cmd.Parameters.AddWithValue("@StartTime", dt);
            cmd.Parameters.AddWithValue("@Operator", SqlValue(TWformObject.Instance.user.Name));
            cmd.Parameters.AddWithValue("@JbRunTime", dt);
            
        }
        #endregion

    }
}
