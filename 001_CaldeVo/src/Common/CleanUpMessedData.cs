/*
 * Repairs one machine's pocket and tool-status records so that the database and the in-memory tool
 * list agree. CleanUp first deletes pocket rows whose tool no longer names that pocket in its
 * UseStatus. It then sets tools and tool assemblies that claim the machine, but are not in one of
 * its fixed pockets, back to "OK". Queries are built as SQL text, with SqlText escaping the
 * values, and each pass sends its updates as one batch through SF.UpdateTables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;


using myStaticVar=CaldeVo.Common.myStaticVar;
using SF=CaldeVo.Common.SQLFunctions;
using CV=CaldeVo.Common.myConvertor;
using CaldeVo;
using CaldeVo.Common;

namespace CaldeVo.Common
{
    internal class CleanUpMessedData
    {
        private int MachNo;
        private Machine machine;
        /// <summary>
        /// MachNo is 1-based: machine number 1 reads element 0 of TWformObject.Instance.machine,
        /// and 0 or a number past the array's end throws here.
        /// </summary>
        public CleanUpMessedData(int MachNo)
        {
            this.MachNo = MachNo;
            this.machine = TWformObject.Instance.machine[MachNo - 1];
        }
        /// <summary>
        /// CleanMachPkt runs first, so stale pockets are cleared before the status reset reads the
        /// fixed pockets. CleanMachPkt traces its own errors, while an exception in ResetTlOk
        /// reaches the caller.
        /// </summary>
        public void CleanUp()
        {
            this.CleanMachPkt();
            this.ResetTlOk();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Reads every pocket of this machine's CNC that holds a tool, then deletes the pocket
        /// entries whose tool is recorded elsewhere. Exceptions anywhere in the method are traced
        /// and not rethrown.
        /// </summary>
        private void CleanMachPkt()
        {
            try
            {
                PocketToolPair ptn = new PocketToolPair();
                List<PocketToolPair> lstPTN = new List<PocketToolPair>();
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [PocketNum],[ToolNum] FROM [dbo].[");
                sb.Append("MachinePocket");
                sb.AppendLine("]");
                sb.Append("WHERE [CNCID] ='");
                sb.Append(SqlText(machine.CNCID));
                sb.AppendLine("' AND [ToolNum] >'0'");
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    conn.Open();
                    using (SqlDataReader sdr = cmd.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            ptn.pn = CV.ToInt32(sdr[0]);
                            ptn.tn = CV.ToInt32(sdr[1]);
                            lstPTN.Add(ptn);
                        }
                        sdr.Close();
                    }
                    conn.Close();
                }
                if (lstPTN.Count > 0)
                {
                    StringBuilder sbUpdate = new StringBuilder();
                    for (int i = 0; i < lstPTN.Count; i++)
                    {
                        int pn = lstPTN[i].pn;
                        int tn = lstPTN[i].tn;
                        // Tool numbers index TWformObject.Instance.tool from 1, so tn 0 or less
                        // would read out of range; rows with 30000 are skipped as well.
                        if ((tn <= 0) || (tn == 30000))
                        {
                            continue;
                        }
                        Tool tool = TWformObject.Instance.tool[tn - 1];
                        // The status a tool has while sitting in this pocket, e.g. machine 2,
                        // pocket 5 gives "M2T5". Any other status means the pocket row is out of
                        // date.
                        string u = "M" + this.MachNo + "T" + pn;
                        if (tool.UseStatus != u)
                        {
                            string cmdDelMachPkt = machine.CleanDelMachPktCmd(pn);
                            sbUpdate.AppendLine(cmdDelMachPkt);
                            // Only the in-memory tool is changed here; the database side comes
                            // from the command returned by CleanDelMachPktCmd.
                            tool.OffsetLocation = 0;
                        }
                    }
                    // All delete commands collected by the loop go in this one call, one per line.
                    SF.UpdateTables(myStaticVar.ConnStrTWMDB, sbUpdate.ToString());
                }

            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        /// <summary>
        /// Resets to "OK" the tools and tool assemblies of the chosen tool type whose UseStatus
        /// starts with "M&lt;MachNo&gt;T", except tool numbers in a fixed pocket of this machine.
        /// It updates both the database rows and the cached Tool objects.
        /// </summary>
        private void ResetTlOk()
        {
            List<int> lstTN = new List<int>();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [ToolNum] FROM [dbo].[");
            sb.Append("Tool");
            sb.Append("] WHERE [MachTlType] = '");
            sb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            // LIKE 'M2T%' matches M2T5 but not M12T5, because the T must follow the machine number
            // directly.
            sb.Append("' AND [UseStatus] LIKE 'M");
            sb.Append(this.MachNo);
            sb.Append("T%'");
            SF.GetTnList(lstTN, sb.ToString());
            List<int> lstTNinMach = new List<int>();
            string cmd;
            // The fixed-pocket tool numbers are read once and serve as the exclusion list for both
            // passes.
            cmd = this.CmdFixTlInMach(this.MachNo);
            SF.GetTnList(lstTNinMach, cmd);
            // With no fixed pockets both the Tool pass and the TlAssembly pass below run against
            // the empty list.
            if (lstTN.Count > 0)
            {
                StringBuilder sbList = new StringBuilder();
                foreach (int tn in lstTN)
                {
                    if (!lstTNinMach.Contains(tn))
                    {
                        Tool tool1 = TWformObject.Instance.tool[tn - 1];
                        cmd = this.CmdChangeInMachToOK("Tool", "ToolID", tool1.ToolID);
                        sbList.AppendLine(cmd);
                        tool1.UseStatus = "OK";
                    }
                }
                SF.UpdateTables(myStaticVar.ConnStrTWMDB, sbList.ToString());
            }
            // sb and lstTN are reused for the second pass, so they are emptied first; otherwise
            // the first pass's tool numbers would carry over.
            lstTN.Clear();
            sb.Remove(0, sb.Length);
            sb.Append("SELECT [TH].[TlNum] FROM [dbo].[");
            sb.Append("TlHolder");
            sb.Append("] AS [TH],[dbo].[");
            sb.Append("TlAssembly");
            sb.AppendLine("] AS [TA]");
            sb.Append("WHERE [TH].[MachTlType] = '");
            sb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            sb.Append("' AND [TA].[UseStatus] LIKE 'M");
            sb.Append(this.MachNo);
            sb.Append("T%' AND [TH].[TlHdID] = [TA].[TlHdID]");
            SF.GetTnList(lstTN, sb.ToString());
            if (lstTN.Count > 0)
            {
                StringBuilder sbList2 = new StringBuilder();
                foreach (int tn2 in lstTN)
                {
                    if (!lstTNinMach.Contains(tn2))
                    {
                        Tool tool2 = TWformObject.Instance.tool[tn2 - 1];
                        // The TlAssembly row is matched on TlHdID, using the ToolID of the cached
                        // tool with that TlNum.
                        cmd = this.CmdChangeInMachToOK("TlAssembly", "TlHdID", tool2.ToolID);
                        sbList2.AppendLine(cmd);
                        tool2.UseStatus = "OK";
                    }
                }
                SF.UpdateTables(myStaticVar.ConnStrTWMDB, sbList2.ToString());
            } 		
        }

		/// <summary>
		/// Builds a one-row UPDATE. The table and col values go in unescaped inside brackets, so
		/// callers pass fixed names; only TlID is escaped. For example, ("Tool", "ToolID", "A1")
		/// gives UPDATE [dbo].[Tool] SET [UseStatus] ='OK' WHERE [ToolID] = 'A1'.
		/// </summary>
		private string CmdChangeInMachToOK(string table, string col, string TlID)
        {
			StringBuilder sb = new StringBuilder();
			sb.Append("UPDATE [dbo].[");
			sb.Append(table);
			sb.Append("] SET [UseStatus] ='");
			sb.Append("OK");
			sb.Append("' WHERE [");
			sb.Append(col);
			sb.Append("] = '");
            sb.Append(SqlText(TlID));
			sb.Append("'");
			return sb.ToString();
		}
		/// <summary>
		/// Selects the tool numbers in this machine's pockets marked Fix. Appending the bool writes
		/// the text True, which the query compares against [Fix].
		/// </summary>
		private string CmdFixTlInMach(int MachNo)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT [ToolNum] FROM [dbo].[");
			sb.Append("MachinePocket");
			sb.AppendLine("]");
			sb.Append("WHERE [CNCID] = '");
            sb.Append(SqlText(TWformObject.Instance.machine[MachNo - 1].CNCID));
			sb.Append("' AND [ToolNum] > '");
			sb.Append("0");
			sb.Append("' AND [Fix] = '");
			sb.Append(true);
			sb.AppendLine("'");
            return sb.ToString();
		}
    }
}
