/*
 * Turns one machine on or off from its on/off button. Each change goes to the Machine table first,
 * then to the in-memory machine list and the per-group job timer. Turning on needs the machine to
 * be ready and to have a job; it then records a start time. Turning off adds the elapsed seconds
 * to the accumulated job time and saves it. Both paths copy the job time into the backup column
 * and bring the button back in line with the stored run state.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CaldeVo;
using OnOffButton;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace CaldeVo.Common
{
    class OnOffMach
    {
        /// <summary>
        /// The button being driven, the machine number (starting at 1, list index MachNo - 1) and
        /// the label that shows user-facing errors.
        /// </summary>
        OnOffButton.OnOffButton ob;
        int MachNo;
        Label MsgLab;

        public OnOffMach(OnOffButton.OnOffButton ob, int MachNo, Label msg)
        {
            this.ob = ob;
            this.MachNo = MachNo;
            MsgLab = msg;
        }

        public bool MachOnFn()
        {
            bool ret = false;

            // A machine that is not ready has its button reset from RunOn, which undoes the user's
            // toggle.
            if (myFunctionModel.ChkMachReady(MachNo))
            {
                if (!TWformObject.Instance.machine[MachNo - 1].RunOn)
                {
                    // If either job folder or job number is empty the machine cannot start, and
                    // the button is reset.
                    if (TWformObject.Instance.machine[MachNo - 1].JobFolder.Equals(string.Empty) || TWformObject.Instance.machine[MachNo - 1].JobNo.Equals(string.Empty))
                    {
                        MsgLab.Text = "Please setup a job to machine first!";
                        SetOnOffBttnVal(ob, MachNo);
                    }
                    else if(UpdateMachRunOn(true, MachNo)==1)
                    {
                        ret = true;
                        SetJobTimerOn(MachNo);
                        SetOnOffBttnVal(ob, MachNo);
                    }
                    else
                    {
                        // In-memory state is left alone when the database write fails, so memory
                        // and table stay the same.
                        MsgLab.Text = "Failed to save data!";
                    }
                }
            }
            else
            {
                SetOnOffBttnVal(ob, MachNo);
            }
            // Runs on every path, even when nothing changed.
            BackupJbTime(MachNo);
            return ret;
        }

        private void SetJobTimerOn(int MachNo)
        {
            int index = MachNo - 1;
            TWformObject.Instance.machine[index].RunOn = true;//set mach run on
            // The start time is what GetAddedTime later measures from when the machine is turned
            // off.
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][index].startTime = DateTime.Now;

            EventLogFn(MachNo, "On");
        }

        public static void SetOnOffBttnVal(OnOffButton.OnOffButton ob, int MachNo)
        {
            // Writes the button only when it differs from the stored run state.
            if (ob.On != TWformObject.Instance.machine[MachNo - 1].RunOn)
            {
                ob.On = TWformObject.Instance.machine[MachNo - 1].RunOn;
            }
        }

        private void EventLogFn(int MachNo, string OnOff)
        {
            StringBuilder tempSB = new StringBuilder();
            tempSB.Append("Turn ").Append(OnOff).Append(" Machine [").Append(myStaticVar.MachTlTypeChosen).Append(MachNo).Append("]");
            myFunctionModel.SaveEventLog(tempSB.ToString(), "");
        }

        public void MachOffFn()
        {
            //update mach runOn
            if (UpdateMachRunOn(false, MachNo) != 1)
            {
                // The database is written first, so a failed write leaves the machine running in
                // memory and its timer untouched.
                MsgLab.Text = "Failed to save data!";
                return;
            }

            if (TWformObject.Instance.machine[MachNo - 1].RunOn)
            {
                // Only a machine that is running in memory adds time. Example: timeOri 300 with 90
                // seconds elapsed stores 390.
                int temTimeOri = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri + GetAddedTime(MachNo);
                TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = temTimeOri;

                //update job time
                string sqlCmdText = SetUpdateJbTimeCmdText(temTimeOri, TWformObject.Instance.machine[MachNo - 1].JobNo);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmdText) != 1)
                {
                    MsgLab.Text = "Failed to save job time!";
                }
            }
            // Runs after the JobTime update, so the backup copies the newly saved total.
            BackupJbTime(MachNo);
            SetRunOff(MachNo); //set mach run off
            SetOnOffBttnVal(ob, MachNo);

            EventLogFn(MachNo, "Off");
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private string SetUpdateJbTimeCmdText(int jobTime, string jobFile)
        {
            // Negative totals are stored as 0. The CNCID comes from this instance's MachNo field.
            if (jobTime < 0) jobTime = 0;

            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[").Append("MachCurrentJob").Append("] SET [JobTime]='").Append(jobTime);
            sb.Append("' WHERE [MachineID]= '").Append(SqlText(TWformObject.Instance.machine[MachNo - 1].CNCID)).Append("' AND [JobFile]= '").Append(SqlText(jobFile)).Append("'");
            return sb.ToString();
        }

        private int GetAddedTime(int MachNo)
        {
            int index = MachNo - 1;
            long curStartTime = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][index].startTime.Ticks;
            long diff;
            // A start time with zero ticks was never set and adds nothing. Ticks are 100 ns, so
            // dividing by 10,000,000 gives whole seconds.
            if (curStartTime == 0) diff = 0;
            else diff = (DateTime.Now.Ticks - curStartTime) / 10000000;

            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][index].timeAddedSecond = myConvertor.ToInt32(diff);

            return TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][index].timeAddedSecond;
        }

        public static void BackupJbTime(int MachNo)
        {
            try
            {
                Machine tempMach = TWformObject.Instance.machine[MachNo - 1];

                StringBuilder sbTemp = new StringBuilder();
                sbTemp.Append("SELECT [JobTime] FROM [dbo].[").Append("MachCurrentJob");
                sbTemp.Append("] WHERE [MachineID] ='").Append(SqlText(tempMach.CNCID)).Append("' AND [JobFile] = '").Append(SqlText(tempMach.JobNo)).Append("'");
                // Reads the current JobTime for this machine and job file, with negative values
                // clamped to 0.
                int jobTime = myConvertor.ToInt32(SQLFunctions.SelectOneField(sbTemp.ToString(), myStaticVar.ConnStrTWMDB));
                if (jobTime < 0) jobTime = 0;

                // Empties the builder so it can be reused for the UPDATE.
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("UPDATE [dbo].[").Append("MachCurrentJob").Append("] SET [BackupJbTime] = '");
                sbTemp.Append(jobTime).Append("',[JbRunTime] =@JbRunTime");
                sbTemp.Append(" WHERE [MachineID] ='").Append(SqlText(tempMach.CNCID)).Append("' AND [JobFile] = '").Append(SqlText(tempMach.JobNo)).Append("'");

                // Any exception is traced and swallowed, so callers go on even when the backup
                // fails.
                SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sbTemp.ToString(), new SqlParameter("@JbRunTime", DateTime.Now));
            }
            catch (Exception exp)
            {
                myFunctionModel.TraceLineMsg(exp.Message);
            }
        }

        private int UpdateMachRunOn(bool runOn, int MachNo)
        {
            string sqlCmd = SQLFunctions.CmdUpdateOneVal("Machine", "RunOn", runOn, "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);

            return SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd);
        }

        private void SetRunOff(int MachNo)
        {
            TWformObject.Instance.machine[MachNo - 1].RunOn = false;
        }
    }
}
