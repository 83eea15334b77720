/*
 * Wraps SQL Server access for the program: one group of methods only builds SQL text, and the rest
 * open a new SqlConnection per call, run one command and close it. Most readers use
 * myStaticVar.ConnStrTWMDB and copy rows into the shared arrays on TWformObject.Instance (machine,
 * tool, comTool, jobTimer), putting stored number n at index n - 1. Most failures are caught,
 * passed to myFunctionModel.TraceLineMsg and turned into a default result; the bulk tool loaders
 * also show an error box and set TWformObject.Run to ExitProgram. Several lookups read tool[n -
 * 1].ToolGroup, so the tool array must be filled before GetTools, GetAliasToolAmount,
 * RetrieveMasterTlNum or the display form of GetAllTn run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// Holds no state of its own; it reads static fields on myStaticVar and writes into objects on
    /// TWformObject.Instance. Each database call creates, opens and disposes its own connection, so
    /// calls can nest: InputToolData calls RetrieveMasterTlNum while its own reader is still open,
    /// and that works because the inner call uses a second connection.
    /// </summary>
    public static class SQLFunctions
    {
        /// <summary>
        /// Table names; ToString() gives the name.
        /// </summary>
        public enum tableName { User }

        #region SQL cmd

        /// <summary>
        /// Doubles every single quote so the text stays one string literal once it is wrapped in
        /// quotes; for example it's becomes it''s. Null stays null, and StringBuilder.Append(null)
        /// adds nothing, so a null value ends up as the empty literal ''. Only literal values pass
        /// through here; table and column names are inserted into the text as given.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a COUNT query with one equality test. col goes inside COUNT( ) without brackets,
        /// so it may be * or an expression, while cond is bracketed as a column name and only value
        /// is escaped. Example: ("Tool", "*", "Alias", "Slave") gives SELECT COUNT(*) FROM
        /// [dbo].[Tool] WHERE [Alias]='Slave'. The text is returned, not run; SelectOneField can
        /// execute it.
        /// </summary>
        public static string CmdCountSelect(string table, string col,string cond, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT COUNT("+col+") FROM [dbo].[").Append(table);
            sb.Append("] WHERE [").Append(cond).Append("]='").Append(QuoteLiteral(value)).Append("'");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a single-column SELECT with one quoted equality test. GetActivationCode calls it
        /// as ("MiscString", "Value", "Name", "ActivationCode"), which gives SELECT [Value] FROM
        /// [dbo].[MiscString] WHERE [Name]='ActivationCode'. The result is run by SelectOneField,
        /// which keeps the first column of the last row read.
        /// </summary>
        public static string CmdSelect(string table, string selectField, string ConditionField, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [").Append(selectField).Append("] FROM [dbo].[").Append(table);
            sb.Append("] WHERE [").Append(ConditionField).Append("]='").Append(QuoteLiteral(value)).Append("'");

            return sb.ToString();
        }

        /// <summary>
        /// Overload where the caller supplies the whole WHERE predicate. condition is appended
        /// verbatim, with no brackets or escaping, so any literal inside it must already be quoted
        /// and escaped by the caller.
        /// </summary>
        public static string CmdSelect(string table, string selectField, string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [").Append(selectField);
            sb.Append("] FROM [dbo].[").Append(table);
            sb.Append("] WHERE ").Append(condition);

            return sb.ToString();
        }

        /// <summary>
        /// Sets one column to an escaped, quoted string and appends condition as raw WHERE text.
        /// With an empty condition the statement ends in WHERE and SQL Server rejects it. The text
        /// is meant to be run by UpdateTables, which returns the affected row count, or 0 after an
        /// error.
        /// </summary>
        public static string CmdUpdateOneVal(string table, string setField, string value, string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].["+table + "] SET [");
            sb.Append(setField).Append("] = '").Append(QuoteLiteral(value));
            sb.Append("' WHERE ").Append(condition);

            return sb.ToString();
        }

        /// <summary>
        /// Overload keyed on a single column equality, with both the new value and the key escaped
        /// and quoted. Example: ("Tool", "UseStatus", "Idle", "ToolID", "X1") produces UPDATE
        /// [dbo].[Tool] SET [UseStatus] = 'Idle' WHERE [ToolID]='X1'. Every row whose key matches
        /// is updated, not just the first.
        /// </summary>
        public static string CmdUpdateOneVal(string table, string setField, string value, string ConditionField, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].["+ table +"] SET [" + setField + "] = '" + QuoteLiteral(value));
            sb.Append("' WHERE [").Append(ConditionField).Append("]='").Append(QuoteLiteral(name)).Append("'");

            return sb.ToString();
        }

        /// <summary>
        /// The decimal is added through its default ToString inside quotes, so 1.5m is written as
        /// '1.5' under a culture that uses a period, and SQL Server converts the text to the
        /// column's type. The key name is still escaped through QuoteLiteral.
        /// </summary>
        public static string CmdUpdateOneVal(string table, string setField, decimal value, string ConditionField, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].["+ table +"] SET [" + setField + "] = '" + value);
            sb.Append("' WHERE [").Append(ConditionField).Append("]='" + QuoteLiteral(name) + "'");

            return sb.ToString();
        }

        /// <summary>
        /// The bool is written as the quoted text 'True' or 'False'.
        /// CheckIfDBNull_SetDefaultSpdlFloodCutValues uses this overload to store its defaults,
        /// producing for example UPDATE [dbo].[t] SET [SpdlCW] = 'True' WHERE [ToolID]='id'.
        /// </summary>
        public static string CmdUpdateOneVal(string table, string setField, bool value, string ConditionField, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[" + table + "] SET [" + setField + "] = '" + value);
            sb.Append("' WHERE [").Append(ConditionField).Append("]='" + QuoteLiteral(name) + "'");

            return sb.ToString();
        }
        
        #endregion
        #region SQL functions

        public static int InsertTwoCols(string connStr, string table, string col1, string col2, string val1, string val2)
        {
            int rowsAdd = 0;
            try
            {
                // The using block disposes the connection even when the command throws. The
                // explicit Close below only runs on the success path.
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    StringBuilder sb = new StringBuilder();                   
                    sb.Append("INSERT INTO [dbo].[" + table + "]([" + col1 + "],[" + col2);
                    sb.Append("]) VALUES(@Val1,@Val2)");

                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    // AddWithValue infers the SQL type from the .NET string, so both values are
                    // sent as nvarchar, whatever the column types are.
                    cmd.Parameters.AddWithValue("@Val1", val1 ?? "");
                    cmd.Parameters.AddWithValue("@Val2", val2 ?? "");
                    SqlConn.Open();
                    rowsAdd = cmd.ExecuteNonQuery();
                    SqlConn.Close();
                }
                return rowsAdd;
            }
            catch (Exception ex)
            {
                // The exception is traced and not rethrown, so a failed insert and an insert that
                // affected no rows both look like 0 to the caller.
                myFunctionModel.TraceLineMsg(ex.Message);
                return rowsAdd;
            }
        }

        public static int InsertThreeCols(string connStr, string table, string col1, string col2,string col3, string val1, string val2,string val3)
        {
            int rowsAdd = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("INSERT INTO [dbo].[" + table + "]([" + col1 + "],[" + col2 + "],[" + col3);
                    sb.Append("]) VALUES(@Val1,@Val2,@Val3)");

                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("@Val1", val1 ?? "");
                    cmd.Parameters.AddWithValue("@Val2", val2 ?? "");
                    cmd.Parameters.AddWithValue("@Val3", val3 ?? "");
                    SqlConn.Open();
                    rowsAdd = cmd.ExecuteNonQuery();
                    SqlConn.Close();
                }
                return rowsAdd;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return rowsAdd;
            }
        }

        /// <summary>
        /// Runs caller-built text and returns column 0 of the last row read, because each pass of
        /// the loop overwrites obj. No row, a NULL in that column and any exception all give
        /// DBNull.Value, so callers must test for DBNull before converting. The text runs exactly
        /// as given; CmdSelect and CmdCountSelect build suitable queries.
        /// </summary>
        public static object SelectOneField(string cmdText, string connStr)
        {
            // Starting at DBNull.Value lets the no-row path and the catch path return the same
            // marker.
            object obj = DBNull.Value;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = cmdText;
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Every row is read rather than only the first, so a query that returns 5
                        // and then 9 yields 9.
                        while (reader.Read())
                        {
                            obj = reader[0];
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return obj;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return obj;
            }
        }

        private static object SelectOneFieldWithParams(string cmdText, string connStr, params SqlParameter[] parameters)
        {
            object obj = DBNull.Value;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = cmdText;
                    // AddRange with an empty params array adds nothing, so the call still works
                    // for text that has no placeholders.
                    command.Parameters.AddRange(parameters);
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            obj = reader[0];
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return obj;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return obj;
            }
        }

        /// <summary>
        /// Executes any non-query text, such as the output of CmdUpdateOneVal, cmdDelete or
        /// SetInsPicthCmd, and returns the affected row count. A result of 0 means either that no
        /// row matched or that an exception was traced. The connection string is an argument here
        /// instead of being read from myStaticVar.
        /// </summary>
        public static int UpdateTables(string connStr, string cmdText)
        {
            int rowsUpdated = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = cmdText;
                    SqlConn.Open();
                    rowsUpdated = cmd.ExecuteNonQuery();
                    SqlConn.Close();
                }
                return rowsUpdated;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return rowsUpdated;
            }
        }

        /// <summary>
        /// Runs one parameterised non-query and returns the affected rows, or 0 after tracing an
        /// exception. Most writers in this class go through here: free text travels as @
        /// parameters, while numbers and bools are already written into the text. Every placeholder
        /// in the text needs a SqlParameter with the same name, or SQL Server reports the missing
        /// one and the result is 0.
        /// </summary>
        public static int UpdateTablesWithParams(string connStr, string cmdText, params SqlParameter[] parameters)
        {
            int rowsUpdated = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(connStr))
                {
                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = cmdText;
                    // Parameters are bound by name, so the order in which callers list them does
                    // not matter.
                    cmd.Parameters.AddRange(parameters);
                    SqlConn.Open();
                    rowsUpdated = cmd.ExecuteNonQuery();
                    SqlConn.Close();
                }
                return rowsUpdated;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return rowsUpdated;
            }
        }

        /// <summary>
        /// Returns delete text only; nothing runs until it is passed to UpdateTables. When executed
        /// it removes every row whose column equals the escaped value.
        /// </summary>
        public static string cmdDelete(string table, string col, string val)
        {
            return ("DELETE FROM [dbo].["+ table + "] WHERE [" + col + "]= '" + QuoteLiteral(val) + "'");

        }
        
        public static int Delete( string FromTable, string Col, string Val)
        {
            int rowsDeleted = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = "DELETE FROM [dbo].[" + FromTable + "] WHERE [" + Col + "]= @Val";
                    cmd.Parameters.AddWithValue("@Val", Val ?? "");
                    SqlConn.Open();
                    rowsDeleted = cmd.ExecuteNonQuery();
                    SqlConn.Close();
                }
                return rowsDeleted;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return rowsDeleted;
            }
        }
        #endregion
        #region read DB to UsbTree
          
        /// <summary>
        /// Appends TW&lt;tn&gt;, for the tool itself and then TW&lt;n&gt;, for each slave in the
        /// same ToolGroup and MachTlType. It reads TWformObject.Instance.tool[tn - 1], so tn must
        /// be at least 1 and InputToolData must already have filled that slot. Example: tool 3 with
        /// slaves 7 and 8 adds TW3, TW7, TW8, with a trailing comma and space that SetStrABDEFGHK
        /// later trims.
        /// </summary>
        private static void SetTlStr(StringBuilder sb, int tn, string MachTlType)
        {
            sb.Append("TW");
            sb.Append(tn);
            sb.Append(", ");


                // The empty list is replaced by the one GetAllAliasTlOHdFromDB returns. That list
                // is empty after a database error, and then only the tool itself is written.
                List<int> slaveLatheTool = new List<int>();
                slaveLatheTool = GetAllAliasTlOHdFromDB("Tool", "ToolNum", TWformObject.Instance.tool[tn - 1].ToolGroup, "Slave", MachTlType);
                for (int k = 0; k < slaveLatheTool.Count; k++)
                {
                    // Slave numbers of zero or below are left out of the text.
                    if (slaveLatheTool[k] > 0)
                    {
                        sb.Append("TW");
                        sb.Append( slaveLatheTool[k].ToString());
                        sb.Append( ", ");
                    }
                }

        }

        /// <summary>
        /// Turns one accumulated list into a labelled section of the result. A str of two or more
        /// characters loses its last two, the trailing comma and space from SetTlStr or the ID
        /// loops; a shorter str adds nothing. Example: "TW3, TW7, " with MA gives Installed in MA:
        /// [ TW3, TW7 ]; and a later "X1, " with Bin Tool appends Bin Tool: [ X1 ]; after it.
        /// </summary>
        private static void SetStrABDEFGHK(string str, string MachTlType, StringBuilder res)
        {
            if (str != "" && str.Length > 1)
            {
                str = str.Remove(str.Length - 2);
                // The whole result is searched each time, so Installed in appears only before the
                // first non-empty section, however many follow.
                if (!res.ToString().Contains("Installed"))
                {
                    res.Append("Installed in ");
                }
               
                    res.Append( MachTlType);
                    res.Append( ": [ ");
                    res.Append( str);
                    res.Append(" ]; ");
                
            }
        }
        #region select sql command
        private static void setSELECTcmd(StringBuilder sb, string TlTable, string CarbTable)
        {
            sb.Append("SELECT [Tl].[ToolNum],[Tl].[MachTlType] FROM [dbo].["+ TlTable + "] AS [Tl],[dbo].[" + CarbTable);
            sb.AppendLine("] AS [Carb] WHERE [Carb].[PartNum]=@PartNo AND [Carb].[ToolID] = [Tl].[ToolID]");
        }

        /// <summary>
        /// Same join shape as setSELECTcmd, but it returns only ToolID, because common and bin
        /// tools are listed by ID with no machine type.
        /// </summary>
        private static void setSELECTBinCMTlcmd(StringBuilder sb, string TlTable, string CarbTable)
        {
            sb.Append("SELECT [BnTl].[ToolID] FROM [dbo].[" + TlTable + "] AS [BnTl],[dbo].[" + CarbTable);
            sb.AppendLine("] AS [Carb] WHERE [Carb].[PartNum]=@PartNo AND [Carb].[ToolID] = [BnTl].[ToolID]");
        }

        #endregion
        /// <summary>
        /// Builds one line describing where a part number is used: machine tools grouped by
        /// MachTlType, then common tools, then bin tools. Three queries run in turn, each a UNION
        /// over three detail tables on its own connection. Machine tools also pull in their slaves
        /// through SetTlStr, which needs the loaded tool array. Returns an empty string when
        /// nothing matches, and also when any step throws, because the catch discards partial text.
        /// </summary>
        public static string GetTools(string partNo)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                List<ToolMachTypePair> ToolMachpair = new List<ToolMachTypePair>();
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    setSELECTcmd(sb, "Tool", "ToolCarbDetail");
                    // UNION drops duplicate rows, so a tool listed for the part in more than one
                    // detail table appears only once.
                    sb.AppendLine("UNION");
                    setSELECTcmd(sb, "Tool", "TlCarbideDetail2");
                    sb.AppendLine("UNION");
                    setSELECTcmd(sb, "Tool", "TlCarbideDetail3");

                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("@PartNo", partNo ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A local value type filled field by field; both fields are set before
                            // Add puts a copy of it into the list.
                            ToolMachTypePair tmPair;
                            tmPair.ToolNo = myConvertor.ToInt32(reader[0]);
                            tmPair.MachType = myConvertor.ToString(reader[1]);

                            ToolMachpair.Add(tmPair);
                           
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

                // One builder per recognised machine type. Rows whose MachType is none of MA, MB,
                // MD, ME, MF, MG, MH or MK fall through the chain below and are dropped. The
                // sections come out in this fixed order, whatever order the rows were read in.
                StringBuilder Asb = new StringBuilder();
                StringBuilder Bsb = new StringBuilder();
                StringBuilder Dsb = new StringBuilder();
                StringBuilder Esb = new StringBuilder();
                StringBuilder Fsb = new StringBuilder();

                StringBuilder Gsb = new StringBuilder();
                StringBuilder Hsb = new StringBuilder();
                StringBuilder Ksb = new StringBuilder();

                // Appending an empty string leaves each builder empty, and an empty builder
                // produces no section in SetStrABDEFGHK.
                Asb.Append("");
                Bsb.Append("");
                Dsb.Append("");
                Esb.Append("");
                Fsb.Append("");
                Gsb.Append("");
                Hsb.Append("");
                Ksb.Append("");

                // The first connection is already closed here; each matching tool then opens
                // another one inside SetTlStr to find its slaves.
                for (int i = 0; i < ToolMachpair.Count; i++)
                {
                    if (ToolMachpair[i].MachType == "MA")
                    {
                        SetTlStr(Asb, ToolMachpair[i].ToolNo, "MA");
                    }
                    else if (ToolMachpair[i].MachType == "MB")
                    {
                        SetTlStr(Bsb, ToolMachpair[i].ToolNo, "MB");
                    }
                    else if (ToolMachpair[i].MachType == "MD")
                    {
                        SetTlStr(Dsb, ToolMachpair[i].ToolNo, "MD");
                    }

                    else if (ToolMachpair[i].MachType == "ME")
                    {
                        SetTlStr(Esb, ToolMachpair[i].ToolNo, "ME");
                    }
                    else if (ToolMachpair[i].MachType == "MF")
                    {
                        SetTlStr(Fsb, ToolMachpair[i].ToolNo, "MF");
                    }
                    else if (ToolMachpair[i].MachType == "MG")
                    {
                        SetTlStr(Gsb, ToolMachpair[i].ToolNo, "MG");
                    }
                    else if (ToolMachpair[i].MachType == "MH")
                    {
                        SetTlStr(Hsb, ToolMachpair[i].ToolNo, "MH");
                    }

                    else if (ToolMachpair[i].MachType == "MK")
                    {
                        SetTlStr(Ksb, ToolMachpair[i].ToolNo, "MK");
                    }

                }

                // sb is cleared and reused for the common-tool query. Without Remove, the new
                // SELECTs would be appended after the earlier UNION text and the query would fail.
                List<string> CMTlstrList = new List<string>();
                sb.Remove(0, sb.Length);
                setSELECTBinCMTlcmd(sb, "CMTool", "CMTlCarbideDetail");
                sb.AppendLine("UNION");
                setSELECTBinCMTlcmd(sb, "CMTool", "CMTlCarbideDetail2");
                sb.AppendLine("UNION");
                setSELECTBinCMTlcmd(sb, "CMTool", "CMTlCarbideDetail3");
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("@PartNo", partNo ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            CMTlstrList.Add(myConvertor.ToString(reader[0]));

                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

                StringBuilder CMTlSb = new StringBuilder();
                CMTlSb.Append("");
                // Each ID gets a trailing comma and space, the same shape SetTlStr produces, so
                // SetStrABDEFGHK can trim the last two characters in the same way for every
                // section.
                for (int i = 0; i < CMTlstrList.Count; i++)
                {
                    CMTlSb.Append(CMTlstrList[i]);
                    CMTlSb.Append(", ");
                }
                // Sections are added in a fixed order: the machine types first, then Common Tool,
                // and Bin Tool only after its own query below.
                StringBuilder resultSb = new StringBuilder();
                SetStrABDEFGHK(Asb.ToString(), "MA", resultSb);
                SetStrABDEFGHK(Bsb.ToString(), "MB", resultSb);
                SetStrABDEFGHK(Dsb.ToString(), "MD", resultSb);
                SetStrABDEFGHK(Esb.ToString(), "ME", resultSb);
                SetStrABDEFGHK(Fsb.ToString(), "MF", resultSb);
                SetStrABDEFGHK(Gsb.ToString(), "MG", resultSb);
                SetStrABDEFGHK(Hsb.ToString(), "MH", resultSb);
                SetStrABDEFGHK(Ksb.ToString(), "MK", resultSb);
                SetStrABDEFGHK(CMTlSb.ToString(), "Common Tool", resultSb);

                List<string> BintlstrList = new List<string>();
                // Cleared again for the bin query, which follows the same three-table UNION
                // pattern with BinTool and its detail tables.
                sb.Remove(0, sb.Length);
                setSELECTBinCMTlcmd(sb, "BinTool", "BinTlCarbideDetail");
                sb.AppendLine("UNION");
                setSELECTBinCMTlcmd(sb, "BinTool", "BinTlCarbideDetail2");
                sb.AppendLine("UNION");
                setSELECTBinCMTlcmd(sb, "BinTool", "BinTlCarbideDetail3");
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = SqlConn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("@PartNo", partNo ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            BintlstrList.Add(myConvertor.ToString(reader[0]));

                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

                StringBuilder BinTlSb = new StringBuilder();
                BinTlSb.Append("");
                for (int i = 0; i < BintlstrList.Count; i++)
                {
                    BinTlSb.Append(BintlstrList[i]);
                    BinTlSb.Append(", ");
                }

                SetStrABDEFGHK(BinTlSb.ToString(), "Bin Tool", resultSb);

                // Example: a part used by tool 3 on MA and by bin tool X1 gives Installed in MA: [
                // TW3 ]; Bin Tool: [ X1 ]; with the trailing space kept.
                return resultSb.ToString();
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Loads every machine row of one MachTlType into TWformObject.Instance.machine, putting
        /// MachNo n at index n - 1, so machine 1 fills slot 0. The slot for each MachNo must
        /// already exist. If one does not, the exception is traced, the remaining rows are skipped,
        /// and slots written earlier keep their new values. Slots with no matching row keep their
        /// previous contents.
        /// </summary>
        public static void InputMachData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    // The reader indexes below depend on this column order, from MachNo at 0 and
                    // CNCID at 1 through TWIGsetup at 38. Adding or moving a column here means
                    // renumbering every reader[i] that follows it.
                    sb.Append("SELECT [MachNo],[CNCID],[Name],[Controller],[MachTlType],[Port],[Offsetconst],");
                    sb.Append("[Pocket],[ActiveFolder],[RunOn],[Material],[JobProgram],[OffSetInMachine],[BaudRate],");
                    sb.Append("[Parity],[DataBits],[StopBits],[Handshake],[Encoding],[TlWait],[SpindleTrans],[TableMove],[SetRmvdTlOffsetZeroOn],");
                    sb.Append("[X],[Y],[Z],[DataTransOn],[JobWait],[MultiSetupOn],[SpindleCool],[IniStartZ],");
                    sb.Append("[RandomAccess],[PktSpace],[JobSetupMthd],[MaxTlLen],[Qty],[Hminus],");
                    sb.Append("[Vminus],[TWIGsetup] FROM [dbo].[");
                    sb.Append("Machine");
                    sb.Append("] WHERE [MachTlType] =@MachTlType");
                    sb.Append(" ORDER BY [MachNo]");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The slot comes from the stored MachNo, not from the read order. A
                            // MachNo of zero or below gives a negative index, which throws and
                            // ends the load.
                            int k = myConvertor.ToInt32(reader[0])- 1;
                            TWformObject.Instance.machine[k].MachNo = k + 1;
                            TWformObject.Instance.machine[k].CNCID = myConvertor.ToString(reader[1]);
                            TWformObject.Instance.machine[k].Name = myConvertor.ToString(reader[2]);
                            TWformObject.Instance.machine[k].Controller = myConvertor.ToString(reader[3]);
                            TWformObject.Instance.machine[k].MachTlType = myConvertor.ToString(reader[4]);
                            TWformObject.Instance.machine[k].PortName = myConvertor.ToString(reader[5]);
                            TWformObject.Instance.machine[k].OffsetConst = myConvertor.ToDecimal(reader[6]);
                            TWformObject.Instance.machine[k].Pocket = myConvertor.ToInt32(reader[7]);
                            TWformObject.Instance.machine[k].JobFolder = myConvertor.ToString(reader[8]);
                            TWformObject.Instance.machine[k].RunOn = myConvertor.ToBool(reader[9]);
                            TWformObject.Instance.machine[k].Material = myConvertor.ToString(reader[10]);
                            TWformObject.Instance.machine[k].JobNo = myConvertor.ToString(reader[11]);
                            TWformObject.Instance.machine[k].OffsetInMachine = myConvertor.ToBool(reader[12]);
                            TWformObject.Instance.machine[k].BaudRate = myConvertor.ToInt32(reader[13]);
                            // Parity, StopBits, Handshake and Encoding are stored as text and
                            // turned back into values by myFunctionModel helpers.
                            // UpdateMachineData and InsertMachineData write the first three as
                            // enum names, such as None or One.
                            TWformObject.Instance.machine[k].myParity = myFunctionModel.myConvertToParity(reader[14]);
                            TWformObject.Instance.machine[k].DataBits = myConvertor.ToInt32(reader[15]);
                            TWformObject.Instance.machine[k].myStopBits = myFunctionModel.myConvertToStopBits(reader[16]);
                            TWformObject.Instance.machine[k].myHandshake = myFunctionModel.myConvertToHandshake(reader[17]);
                            TWformObject.Instance.machine[k].myEncoding = myFunctionModel.myConvertToEncoding(reader[18]);
                            TWformObject.Instance.machine[k].TlWait = myConvertor.ToBool(reader[19]);
                            TWformObject.Instance.machine[k].SpindleTrans = myConvertor.ToBool(reader[20]);
                            TWformObject.Instance.machine[k].TableMove = myConvertor.ToBool(reader[21]);
                            TWformObject.Instance.machine[k].RmvdTlOffSetZeroOn = myConvertor.ToBool(reader[22]);
                            TWformObject.Instance.machine[k].X = myConvertor.ToDecimal(reader[23]);
                            TWformObject.Instance.machine[k].Y = myConvertor.ToDecimal(reader[24]);
                            TWformObject.Instance.machine[k].Z = myConvertor.ToDecimal(reader[25]);
                            TWformObject.Instance.machine[k].DataTransOn = myConvertor.ToBool(reader[26]);
                            TWformObject.Instance.machine[k].JobWait = myConvertor.ToString(reader[27]);
                            TWformObject.Instance.machine[k].MultiSetupOn = myConvertor.ToBool(reader[28]);
                            TWformObject.Instance.machine[k].SpindleCool = myConvertor.ToBool(reader[29]);
                            TWformObject.Instance.machine[k].IniStartZ = myConvertor.ToDecimal(reader[30]);
                            TWformObject.Instance.machine[k].RandomAcc = myConvertor.ToBool(reader[31]);
                            TWformObject.Instance.machine[k].PktSpace = myConvertor.ToDecimal(reader[32]);
                            TWformObject.Instance.machine[k].JobSetupMthd = myConvertor.ToString(reader[33]);
                            TWformObject.Instance.machine[k].MaxTlLen = myConvertor.ToDecimal(reader[34]);
                            TWformObject.Instance.machine[k].Qty = myConvertor.ToInt32(reader[35]);
                            TWformObject.Instance.machine[k].Hminus = myConvertor.ToBool(reader[36]);
                            TWformObject.Instance.machine[k].Vminus = myConvertor.ToBool(reader[37]);
                            TWformObject.Instance.machine[k].TWIGsetup = myConvertor.ToBool(reader[38]);

                        }
                       reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Loads the current job timing for each machine of one MachTlType into
        /// jobTimer[myStaticVar.MachGroupChosen], at index MachNo - 1. The group slot is whatever
        /// MachGroupChosen holds at call time; it is not derived from MachTlType. The join keeps
        /// only machines whose CNCID and JobProgram match a MachCurrentJob row's MachineID and
        /// JobFile. Any other machine is not updated and keeps its old timer values.
        /// </summary>
        public static void InputJbTimerData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [MA].[MachNo],[MCJB].[JobTime],[MCJB].[StartTime],[MCJB].[JbRunTime] FROM [dbo].[");
                    sb.Append("Machine");
                    sb.Append("] AS [MA], [dbo].[");
                    sb.Append("MachCurrentJob");
                    sb.AppendLine("] AS [MCJB]");
                    sb.Append("WHERE [MA].[MachTlType] =@MachTlType");
                    sb.AppendLine(" AND [MA].[CNCID] = [MCJB].[MachineID] AND [MA].[JobProgram] = [MCJB].[JobFile]");
                    sb.Append("ORDER BY [MA].[MachNo]");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int k = myConvertor.ToInt32(reader[0])-1;
                            // Column 1 (JobTime) goes to timeOri, column 2 (StartTime) to
                            // uploadDate as text, and column 3 (JbRunTime) to startTime as a
                            // DateTime.
                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][k].timeOri = myConvertor.ToInt32(reader[1]);
                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][k].uploadDate = myConvertor.ToString((reader[2]));
                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][k].startTime = myConvertor.ToDateTime((reader[3]));
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Fills a caller-supplied Tool for one ToolID, taking the tool number from the ID itself:
        /// everything after its first two characters is converted, so XY12 gives ToolNum 12. There
        /// is no try block, so an ID shorter than two characters, a null ID, or a connection or
        /// column error all raise to the caller. ToolID and ToolNum are set before the query, so
        /// they stay set when no row matches, while the other fields keep their old values.
        /// </summary>
        public static void InputToolData(Tool tool, string toolID)
        {
            int tn = myConvertor.ToInt32(toolID.Substring(2));
            tool.ToolID = toolID;
            tool.ToolNum = tn;

            using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT [Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],");
                sb.Append("[Tl].[MachTlType],[ConsumableType],[AssignConsumable],[ToolType],[Username],[TlPicID],[MinLength],");
                // The LEFT JOINs keep a tool that has no matching row in a joined table; that
                // table's columns then come back as NULL for the converter.
                sb.AppendLine("[SpdlCW],[SpdlCool],[FloodCool],[RpdFd].[RapidFeed],[WOS].[WOffsetL],[WOS].[WOffsetD],[HdPicID],[HdPicture],[PF].[PfName]");
                sb.Append("FROM [dbo].[");
                sb.Append("Tool");
                sb.AppendLine("] AS [Tl]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("MstTlData");
                sb.AppendLine("] AS [MTD] ON [Tl].[ToolGroup] = [MTD].[ToolID]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("WearOffset");
                // Wear values are matched by machine type and tool number, not by ToolID, which is
                // also how DelWearOffset removes them.
                sb.AppendLine("] AS [WOS] ON [Tl].[MachTlType] = [WOS].[MachTlType] AND [Tl].[ToolNum] = [WOS].[ToolNum]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("TlProfile");
                sb.AppendLine("] AS [PF] ON [Tl].[ToolID] = [PF].[ToolID]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("RapidFeed");
                sb.AppendLine("] AS [RpdFd] ON [Tl].[ToolGroup] = [RpdFd].[ToolID]");
                sb.Append("WHERE [Tl].[ToolID] =@ToolID");

                SqlCommand command = SqlConn.CreateCommand();
                command.CommandText = sb.ToString();
                // No null fallback is needed here, because Substring has already used toolID above
                // and would have thrown on null.
                command.Parameters.AddWithValue("@ToolID", toolID);
                SqlConn.Open();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tool.TlName = myConvertor.ToString(reader[0]);
                        tool.Dia = myConvertor.ToDecimal(reader[1]);
                        tool.Length = myConvertor.ToDecimal(reader[2]);
                        tool.UseStatus = myConvertor.ToString(reader[3]);
                        tool.Description = myConvertor.ToString(reader[4]);
                        tool.Picture = myConvertor.ToString(reader[5]);
                        tool.Alias = myConvertor.ToString(reader[6]);
                        tool.ToolGroup = myConvertor.ToString(reader[7]);
                        // Only MachTlType is trimmed; the other strings are stored exactly as
                        // read.
                        tool.MachTlType = myConvertor.ToString(reader[8]).Trim();
                        tool.ConsumableType = myConvertor.ToString(reader[9]);
                        tool.AssignConsumable = myConvertor.ToBool(reader[10]);
                        tool.ToolType = myConvertor.ToString(reader[11]);
                        tool.Username = myConvertor.ToString(reader[12]);
                        tool.TlPicID = myConvertor.ToString(reader[13]);
                        tool.MinLength = myConvertor.ToDecimal(reader[14]);
                        tool.SpdlCW = myConvertor.ToBool(reader[15]);
                        tool.SpdlCool = myConvertor.ToBool(reader[16]);
                        tool.FloodCool = myConvertor.ToBool(reader[17]);
                        tool.RapidFeed = myConvertor.ToDecimal(reader[18]);
                        tool.WearOSLen = myConvertor.ToDecimal(reader[19]);
                        tool.WearOSDia = myConvertor.ToDecimal(reader[20]);
                        tool.HdPicID= myConvertor.ToString(reader[21]);
                        tool.HdPicture = myConvertor.ToString(reader[22]);
                        tool.HdProfile = myConvertor.ToString(reader[23]);
                    }
                    reader.Close();
                }
               
                SqlConn.Close();
            }              
        }

        /// <summary>
        /// Bulk loader for every tool row of one MachTlType into TWformObject.Instance.tool, at
        /// slot ToolNum - 1; rows numbered zero or below are skipped. Each slave then gets MasterTn
        /// from RetrieveMasterTlNum, one more query per slave on a separate connection while this
        /// reader stays open. Any exception, including a number past the array end, shows an error
        /// box and sets TWformObject.Run to ExitProgram.
        /// </summary>
        public static void InputToolData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    // ToolID and ToolNum lead this column list. Every later reader index is
                    // therefore two higher than in InputToolData(Tool, string), so Name is 2 here
                    // and 0 there.
                    sb.Append("SELECT [Tl].[ToolID],[Tl].[ToolNum],[Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],");
                    sb.Append("[Tl].[MachTlType],[ConsumableType],[AssignConsumable],[ToolType],[Username],[TlPicID],[MinLength],");
                    sb.AppendLine("[SpdlCW],[SpdlCool],[FloodCool],[RpdFd].[RapidFeed],[WOS].[WOffsetL],[WOS].[WOffsetD],[HdPicID],[HdPicture],[PF].[PfName]");
                    sb.Append("FROM [dbo].[");
                    sb.Append("Tool");
                    sb.AppendLine("] AS [Tl]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("MstTlData");
                    sb.AppendLine("] AS [MTD] ON [Tl].[ToolGroup] = [MTD].[ToolID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("WearOffset");
                    sb.AppendLine("] AS [WOS] ON [Tl].[MachTlType] = [WOS].[MachTlType] AND [Tl].[ToolNum] = [WOS].[ToolNum]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlProfile");
                    sb.AppendLine("] AS [PF] ON [Tl].[ToolID] = [PF].[ToolID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("RapidFeed");
                    sb.AppendLine("] AS [RpdFd] ON [Tl].[ToolGroup] = [RpdFd].[ToolID]");
                    sb.Append("WHERE [Tl].[MachTlType] =@MachTlType");
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int tn = myConvertor.ToInt32(reader[1]);
                            if (tn > 0)
                            {
                                int k = tn - 1;
                                TWformObject.Instance.tool[k].ToolID = myConvertor.ToString(reader[0]);
                                TWformObject.Instance.tool[k].ToolNum = tn;
                                TWformObject.Instance.tool[k].TlName = myConvertor.ToString(reader[2]);
                                TWformObject.Instance.tool[k].Dia = myConvertor.ToDecimal(reader[3]);
                                TWformObject.Instance.tool[k].Length = myConvertor.ToDecimal(reader[4]);
                                TWformObject.Instance.tool[k].UseStatus = myConvertor.ToString(reader[5]);
                                TWformObject.Instance.tool[k].Description = myConvertor.ToString(reader[6]);
                                TWformObject.Instance.tool[k].Picture = myConvertor.ToString(reader[7]);
                                TWformObject.Instance.tool[k].Alias = myConvertor.ToString(reader[8]);
                                TWformObject.Instance.tool[k].ToolGroup = myConvertor.ToString(reader[9]);
                                TWformObject.Instance.tool[k].MachTlType = myConvertor.ToString(reader[10]).Trim();
                                TWformObject.Instance.tool[k].ConsumableType = myConvertor.ToString(reader[11]);
                                TWformObject.Instance.tool[k].AssignConsumable = myConvertor.ToBool(reader[12]);
                                TWformObject.Instance.tool[k].ToolType = myConvertor.ToString(reader[13]);
                                TWformObject.Instance.tool[k].Username = myConvertor.ToString(reader[14]);
                                TWformObject.Instance.tool[k].TlPicID = myConvertor.ToString(reader[15]);
                                TWformObject.Instance.tool[k].MinLength = myConvertor.ToDecimal(reader[16]);
                                TWformObject.Instance.tool[k].SpdlCW = myConvertor.ToBool(reader[17]);
                                TWformObject.Instance.tool[k].SpdlCool = myConvertor.ToBool(reader[18]);
                                TWformObject.Instance.tool[k].FloodCool = myConvertor.ToBool(reader[19]);
                                TWformObject.Instance.tool[k].RapidFeed = myConvertor.ToDecimal(reader[20]);
                                TWformObject.Instance.tool[k].WearOSLen = myConvertor.ToDecimal(reader[21]);
                                TWformObject.Instance.tool[k].WearOSDia = myConvertor.ToDecimal(reader[22]);
                                TWformObject.Instance.tool[k].HdPicID = myConvertor.ToString(reader[23]);
                                TWformObject.Instance.tool[k].HdPicture = myConvertor.ToString(reader[24]);
                                TWformObject.Instance.tool[k].HdProfile = myConvertor.ToString(reader[25]);
                                // ToolGroup must be assigned before this check, because
                                // RetrieveMasterTlNum reads tool[tn - 1].ToolGroup to find the
                                // master. It also filters by myStaticVar.MachTlTypeChosen, not by
                                // this method's MachTlType argument. Tools that are not slaves
                                // keep whatever MasterTn they had; the holder loaders instead set
                                // it to tn.
                                if (TWformObject.Instance.tool[k].Alias == "Slave")
                                {
                                    TWformObject.Instance.tool[k].MasterTn = RetrieveMasterTlNum("Tool", "ToolNum", tn);
                                }
                            }
                           
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                // MessageBox.Show is modal, so loading stops until the user closes the box; only
                // then is Run set to ExitProgram.
                MessageBox.Show("Failed to access database for tool data input! It will stop the program!",
                               "Tool Wall Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TWformObject.Run = "ExitProgram";
            }
        }

        /// <summary>
        /// Loads holders of one MachTlType whose TlAssembly equals 1 into the same tool array, at
        /// slot TlNum - 1. The holder ID goes into ToolID and the assembly value into TlHdAsmby.
        /// Slaves get MasterTn from the TlHolder table, and every other holder becomes its own
        /// master. If a tool with the same number was loaded earlier, only the fields assigned here
        /// are replaced; fields such as Dia keep their earlier values.
        /// </summary>
        public static void InputTlHdData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [TH].[TlHdID],[TH].[TlNum],[TH].[Name],[TH].[UseStatus],[TH].[Description],[TH].[TlPicID],[TH].[Picture],[TH].[MachTlType],[TH].[Username],[TH].[TlAssembly],[TH].[Alias],[TH].[ToolGroup],[PF].[PfName] FROM [dbo].[");
                    sb.Append("TlHolder");
                    sb.AppendLine("] AS [TH]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlHdProfile");
                    sb.AppendLine("] AS [PF] ON [TH].[TlHdID] = [PF].[TlHdID]");
                    // TlAssembly is compared with the quoted literal 1. The two assembly loaders
                    // below mark their slots with 2 and 3 in code instead of reading the column.
                    sb.Append(" WHERE [MachTlType] =@MachTlType");
                    sb.Append(" AND [TlAssembly] = '");
                    sb.Append(1);
                    sb.Append("'");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The slot number is the holder's TlNum; a zero or negative number
                            // leaves the row unused.
                            int tn = myConvertor.ToInt32(reader[1]);
                            if (tn > 0)
                            {
                                int k = tn - 1;
                                TWformObject.Instance.tool[k].ToolID = myConvertor.ToString(reader[0]);
                                TWformObject.Instance.tool[k].ToolNum = tn;
                                TWformObject.Instance.tool[k].HdName = myConvertor.ToString(reader[2]);
                                TWformObject.Instance.tool[k].UseStatus = myConvertor.ToString(reader[3]);
                                TWformObject.Instance.tool[k].Description = myConvertor.ToString(reader[4]);
                                TWformObject.Instance.tool[k].HdPicID = myConvertor.ToString(reader[5]);
                                TWformObject.Instance.tool[k].HdPicture = myConvertor.ToString(reader[6]);
                                TWformObject.Instance.tool[k].MachTlType = myConvertor.ToString(reader[7]).Trim();
                                TWformObject.Instance.tool[k].Username = myConvertor.ToString(reader[8]);
                                TWformObject.Instance.tool[k].TlHdAsmby = myConvertor.ToInt32(reader[9]);
                                TWformObject.Instance.tool[k].Alias = myConvertor.ToString(reader[10]);
                                TWformObject.Instance.tool[k].ToolGroup = myConvertor.ToString(reader[11]);
                                TWformObject.Instance.tool[k].HdProfile = myConvertor.ToString(reader[12]);

                                if (TWformObject.Instance.tool[k].Alias == "Slave")
                                {
                                    TWformObject.Instance.tool[k].MasterTn = RetrieveMasterTlNum("TlHolder", "TlNum", tn);
                                }
                                else
                                {
                                    TWformObject.Instance.tool[k].MasterTn = tn;
                                }
                            }
                            
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MessageBox.Show("Failed to access database for tool data input! It will stop the program!",
                               "Tool Wall Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TWformObject.Run = "ExitProgram";
            }
        }

        /// <summary>
        /// Loads each assembly whose CMTlID starts with C and whose holder has this MachTlType,
        /// keyed on the holder's TlNum in column 7. Each slot mixes holder fields with the assigned
        /// common tool's fields. ToolID is the holder ID, AsgndTlID and AsgndTn identify the common
        /// tool, and Dia, the coolant flags and rapid feed come from that tool. TlHdAsmby is fixed
        /// at 2, which GetAllTn treats as a holder entry.
        /// </summary>
        public static void InputCMTlAssmblyData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [TA].[TlHdID],[TA].[CMTlID],[CT].[Dia],[TA].[Length],[TA].[UseStatus],[TA].[MinLength],[TA].[Username], ");
                    sb.Append("[TH].[TlNum],[TH].[Name],[TH].[Description],[TH].[Alias],[TH].[ToolGroup],[TH].[TlPicID],[TH].[Picture],");
                    sb.AppendLine("[CT].[ToolNum],[CT].[Name],[CT].[TlPicID],[CT].[Picture],[CT].[ConsumableType],[CT].[AssignConsumable],[CT].[ToolType],[CT].[SpdlCW],[CT].[SpdlCool],[CT].[FloodCool],[RpdFd].[RapidFeed],[WOS].[WOffsetL],[WOS].[WOffsetD],[PF].[PfName]");
                    sb.Append("FROM [dbo].[");
                    sb.Append("TlAssembly");
                    sb.AppendLine("] AS [TA]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlHolder");
                    sb.AppendLine("] AS [TH] ON [TA].[TlHdID] = [TH].[TlHdID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("CMTool");
                    sb.AppendLine("] AS [CT] ON [TA].[CMTlID]= [CT].[ToolID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("WearOffset");
                    sb.AppendLine("] AS [WOS] ON [TH].[MachTlType] = [WOS].[MachTlType] AND [TH].[TlNum] =[WOS].[ToolNum]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlHdProfile");
                    sb.AppendLine("] AS [PF] ON [TA].[TlHdID] = [PF].[TlHdID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("RapidFeed");
                    sb.AppendLine("] AS [RpdFd] ON [TA].[CMTlID]=[RpdFd].[ToolID]");
                    // The test on [TH].[MachTlType] in WHERE drops assemblies that have no
                    // matching holder, because a NULL from the LEFT JOIN never equals the
                    // parameter. LIKE 'C%' matches any ID that begins with C.
                    sb.Append("WHERE [TA].[CMTlID] LIKE 'C%' AND [TH].[MachTlType] =@MachTlType");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The tool number comes from the holder (column 7), not from the
                            // common tool; the common tool's own number is stored in AsgndTn.
                            int tn = myConvertor.ToInt32(reader[7]);
                            if (tn > 0)
                            {
                                int k = tn - 1;
                                TWformObject.Instance.tool[k].ToolID = myConvertor.ToString(reader[0]);
                                TWformObject.Instance.tool[k].AsgndTlID = myConvertor.ToString(reader[1]);
                                TWformObject.Instance.tool[k].Dia = myConvertor.ToDecimal(reader[2]);
                                TWformObject.Instance.tool[k].Length = myConvertor.ToDecimal(reader[3]);
                                TWformObject.Instance.tool[k].UseStatus = myConvertor.ToString(reader[4]);
                                TWformObject.Instance.tool[k].MinLength = myConvertor.ToDecimal(reader[5]);
                                TWformObject.Instance.tool[k].Username = myConvertor.ToString(reader[6]);
                                TWformObject.Instance.tool[k].ToolNum = tn;
                                TWformObject.Instance.tool[k].HdName = myConvertor.ToString(reader[8]);
                                TWformObject.Instance.tool[k].Description = myConvertor.ToString(reader[9]);
                                TWformObject.Instance.tool[k].Alias = myConvertor.ToString(reader[10]);
                                TWformObject.Instance.tool[k].ToolGroup = myConvertor.ToString(reader[11]);
                                TWformObject.Instance.tool[k].HdPicID = myConvertor.ToString(reader[12]);
                                TWformObject.Instance.tool[k].HdPicture = myConvertor.ToString(reader[13]);
                                TWformObject.Instance.tool[k].AsgndTn = myConvertor.ToInt32(reader[14]);
                                TWformObject.Instance.tool[k].TlName = myConvertor.ToString(reader[15]);
                                TWformObject.Instance.tool[k].TlPicID = myConvertor.ToString(reader[16]);
                                TWformObject.Instance.tool[k].Picture = myConvertor.ToString(reader[17]);
                                TWformObject.Instance.tool[k].ConsumableType = myConvertor.ToString(reader[18]);
                                TWformObject.Instance.tool[k].AssignConsumable = myConvertor.ToBool(reader[19]);
                                TWformObject.Instance.tool[k].ToolType = myConvertor.ToString(reader[20]);
                                TWformObject.Instance.tool[k].SpdlCW = myConvertor.ToBool(reader[21]);
                                TWformObject.Instance.tool[k].SpdlCool = myConvertor.ToBool(reader[22]);
                                TWformObject.Instance.tool[k].FloodCool = myConvertor.ToBool(reader[23]);
                                TWformObject.Instance.tool[k].RapidFeed = myConvertor.ToDecimal(reader[24]);
                                TWformObject.Instance.tool[k].WearOSLen = myConvertor.ToDecimal(reader[25]);
                                TWformObject.Instance.tool[k].WearOSDia = myConvertor.ToDecimal(reader[26]);
                                TWformObject.Instance.tool[k].HdProfile = myConvertor.ToString(reader[27]);
                                // MachTlType comes from the argument rather than from the row; the
                                // WHERE clause makes the two equal.
                                TWformObject.Instance.tool[k].MachTlType = MachTlType;
                                TWformObject.Instance.tool[k].TlHdAsmby = 2;
                                if (TWformObject.Instance.tool[k].Alias == "Slave")
                                {
                                    TWformObject.Instance.tool[k].MasterTn = RetrieveMasterTlNum("TlHolder", "TlNum", tn);
                                }
                                else
                                {
                                    TWformObject.Instance.tool[k].MasterTn = tn;
                                }
                            }
                           
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MessageBox.Show("Failed to access database for tool data input! It will stop the program!",
                               "Tool Wall Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TWformObject.Run = "ExitProgram";
            }
        }

        /// <summary>
        /// Same layout and column order as InputCMTlAssmblyData, but joined to BinTool, limited to
        /// CMTlID values starting with BT, and marking the slot with TlHdAsmby 3. A holder number
        /// that appears in both result sets ends up with whichever of the two loaders ran last.
        /// </summary>
        public static void InputBinTlAssmblyData(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [TA].[TlHdID],[TA].[CMTlID],[BT].[Dia],[TA].[Length],[TA].[UseStatus],[TA].[MinLength],[TA].[Username], ");
                    sb.Append("[TH].[TlNum],[TH].[Name],[TH].[Description],[TH].[Alias],[TH].[ToolGroup],[TH].[TlPicID],[TH].[Picture],");
                    sb.AppendLine("[BT].[ToolNum],[BT].[Name],[BT].[TlPicID],[BT].[Picture],[BT].[ConsumableType],[BT].[AssignConsumable],[BT].[ToolType],[BT].[SpdlCW],[BT].[SpdlCool],[BT].[FloodCool],[RpdFd].[RapidFeed],[WOS].[WOffsetL],[WOS].[WOffsetD],[PF].[PfName]");
                    sb.Append("FROM [dbo].[");
                    sb.Append("TlAssembly");
                    sb.AppendLine("] AS [TA]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlHolder");
                    sb.AppendLine("] AS [TH] ON [TA].[TlHdID] = [TH].[TlHdID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("BinTool");
                    sb.AppendLine("] AS [BT] ON [TA].[CMTlID]= [BT].[ToolID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("WearOffset");
                    sb.AppendLine("] AS [WOS] ON [TH].[MachTlType] = [WOS].[MachTlType] AND [TH].[TlNum] =[WOS].[ToolNum]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("TlHdProfile");
                    sb.AppendLine("] AS [PF] ON [TH].[TlHdID] = [PF].[TlHdID]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("RapidFeed");
                    sb.AppendLine("] AS [RpdFd] ON [TA].[CMTlID] = [RpdFd].[ToolID]");
                    sb.Append("WHERE [TA].[CMTlID] LIKE 'BT%' AND [TH].[MachTlType] =@MachTlType");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {         
                            // As in the common-tool loader, the slot comes from the holder's
                            // TlNum, and the bin tool's own number goes to AsgndTn.
                            int tn = myConvertor.ToInt32(reader[7]);
                            if (tn > 0)
                            {
                                int k = tn - 1;
                                TWformObject.Instance.tool[k].ToolID = myConvertor.ToString(reader[0]);
                                TWformObject.Instance.tool[k].AsgndTlID = myConvertor.ToString(reader[1]);
                                TWformObject.Instance.tool[k].Dia = myConvertor.ToDecimal(reader[2]);
                                TWformObject.Instance.tool[k].Length = myConvertor.ToDecimal(reader[3]);
                                TWformObject.Instance.tool[k].UseStatus = myConvertor.ToString(reader[4]);
                                TWformObject.Instance.tool[k].MinLength = myConvertor.ToDecimal(reader[5]);
                                TWformObject.Instance.tool[k].Username = myConvertor.ToString(reader[6]);
                                TWformObject.Instance.tool[k].ToolNum = tn;
                                TWformObject.Instance.tool[k].HdName = myConvertor.ToString(reader[8]);
                                TWformObject.Instance.tool[k].Description = myConvertor.ToString(reader[9]);
                                TWformObject.Instance.tool[k].Alias = myConvertor.ToString(reader[10]);
                                TWformObject.Instance.tool[k].ToolGroup = myConvertor.ToString(reader[11]);
                                TWformObject.Instance.tool[k].HdPicID = myConvertor.ToString(reader[12]);
                                TWformObject.Instance.tool[k].HdPicture = myConvertor.ToString(reader[13]);
                                TWformObject.Instance.tool[k].AsgndTn = myConvertor.ToInt32(reader[14]);
                                TWformObject.Instance.tool[k].TlName = myConvertor.ToString(reader[15]);
                                TWformObject.Instance.tool[k].TlPicID = myConvertor.ToString(reader[16]);
                                TWformObject.Instance.tool[k].Picture = myConvertor.ToString(reader[17]);
                                TWformObject.Instance.tool[k].ConsumableType = myConvertor.ToString(reader[18]);
                                TWformObject.Instance.tool[k].AssignConsumable = myConvertor.ToBool(reader[19]);
                                TWformObject.Instance.tool[k].ToolType = myConvertor.ToString(reader[20]);
                                TWformObject.Instance.tool[k].SpdlCW = myConvertor.ToBool(reader[21]);
                                TWformObject.Instance.tool[k].SpdlCool = myConvertor.ToBool(reader[22]);
                                TWformObject.Instance.tool[k].FloodCool = myConvertor.ToBool(reader[23]);
                                TWformObject.Instance.tool[k].RapidFeed = myConvertor.ToDecimal(reader[24]);
                                TWformObject.Instance.tool[k].WearOSLen = myConvertor.ToDecimal(reader[25]);
                                TWformObject.Instance.tool[k].WearOSDia = myConvertor.ToDecimal(reader[26]);
                                TWformObject.Instance.tool[k].HdProfile = myConvertor.ToString(reader[27]);

                                TWformObject.Instance.tool[k].MachTlType = MachTlType;
                                TWformObject.Instance.tool[k].TlHdAsmby = 3;
                                if (TWformObject.Instance.tool[k].Alias == "Slave")
                                {
                                    TWformObject.Instance.tool[k].MasterTn = RetrieveMasterTlNum("TlHolder", "TlNum", tn);
                                }
                                else
                                {
                                    TWformObject.Instance.tool[k].MasterTn = tn;
                                }
                            }
                            
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MessageBox.Show("Failed to access database for tool data input! It will stop the program!",
                               "Tool Wall Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TWformObject.Run = "ExitProgram";
            }
        }

        /// <summary>
        /// Loads every CMTool row, with no machine-type filter, into TWformObject.Instance.comTool
        /// at slot ToolNum - 1. Nothing is queried when myStaticVar.CMTlmaxPanel is zero or below,
        /// and comTool is then left as it was. Rows numbered zero or below are skipped. An
        /// exception, such as a number beyond the array, shows the error box and sets Run to
        /// ExitProgram.
        /// </summary>
        public static void InputCMTlData()
        {
            try
            {
                if (myStaticVar.CMTlmaxPanel > 0)
                {
                    using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                    {
                        StringBuilder sb = new StringBuilder();

                        // Len fills Length here. CMType and AssignTlHd are read only by this
                        // loader and InputBinTlData, not by the tool loaders.
                        sb.Append("SELECT [CT].[ToolID],[ToolNum],[CMType],[Name],[Dia],[Len],[UseStatus],[Description],[TlPicID],[Picture],");
                        sb.AppendLine("[ConsumableType],[AssignConsumable],[ToolType],[SpdlCW],[SpdlCool],[FloodCool],[RpdFd].[RapidFeed],[Username],[AssignTlHd]");
                        sb.AppendLine("FROM [dbo].[CMTool] AS [CT]");
                        sb.Append("LEFT JOIN [dbo].[");
                        sb.Append("RapidFeed");
                        sb.AppendLine("] AS [RpdFd] ON [CT].[ToolID]=[RpdFd].[ToolID]");

                        SqlCommand command = SqlConn.CreateCommand();
                        command.CommandText = sb.ToString();
                        SqlConn.Open();

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                int tn = myConvertor.ToInt32(reader[1]);
                                if (tn > 0)
                                {
                                    int k = tn - 1;
                                    TWformObject.Instance.comTool[k].ToolID = myConvertor.ToString(reader[0]);
                                    TWformObject.Instance.comTool[k].ToolNum = tn;
                                    TWformObject.Instance.comTool[k].CMType = myConvertor.ToString(reader[2]);

                                    TWformObject.Instance.comTool[k].TlName = myConvertor.ToString(reader[3]);
                                    TWformObject.Instance.comTool[k].Dia = myConvertor.ToDecimal(reader[4]);
                                    TWformObject.Instance.comTool[k].Length = myConvertor.ToDecimal(reader[5]);
                                    TWformObject.Instance.comTool[k].UseStatus = myConvertor.ToString(reader[6]);
                                    TWformObject.Instance.comTool[k].Description = myConvertor.ToString(reader[7]);
                                    TWformObject.Instance.comTool[k].TlPicID = myConvertor.ToString(reader[8]);
                                    TWformObject.Instance.comTool[k].Picture = myConvertor.ToString(reader[9]);
                                    TWformObject.Instance.comTool[k].ConsumableType = myConvertor.ToString(reader[10]);
                                    TWformObject.Instance.comTool[k].AssignConsumable = myConvertor.ToBool(reader[11]);
                                    TWformObject.Instance.comTool[k].ToolType = myConvertor.ToString(reader[12]);
                                    TWformObject.Instance.comTool[k].SpdlCW = myConvertor.ToBool(reader[13]);
                                    TWformObject.Instance.comTool[k].SpdlCool = myConvertor.ToBool(reader[14]);
                                    TWformObject.Instance.comTool[k].FloodCool = myConvertor.ToBool(reader[15]);
                                    TWformObject.Instance.comTool[k].RapidFeed = myConvertor.ToDecimal(reader[16]);
                                    TWformObject.Instance.comTool[k].Username = myConvertor.ToString(reader[17]);
                                    TWformObject.Instance.comTool[k].AssignTlHd = myConvertor.ToBool(reader[18]);
                                }
                                
                            }
                            
                            reader.Close();
                        }
                        SqlConn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                MessageBox.Show("Failed to access database for tool data input! It will stop the program!",
                               "Tool Wall Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TWformObject.Run = "ExitProgram";
            }
        }

        /// <summary>
        /// Fills the caller's BinTool from the BinTool row with this ToolID. If no row matches,
        /// binTl is not touched at all, not even ToolID, so comparing its ToolID with the requested
        /// ID shows whether a row was found. Errors are traced only, with no message box.
        /// </summary>
        public static void InputBinTlData(string BinTlID, BinTool binTl)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [ToolNum],[Name],[Dia],[Len],[UseStatus],[Description],[TlPicID],[Picture],");
                    sb.AppendLine("[ConsumableType],[AssignConsumable],[ToolType],[SpdlCW],[SpdlCool],[FloodCool],[RpdFd].[RapidFeed],[Username],[AssignTlHd]");
                    sb.AppendLine("FROM [dbo].[BinTool] AS [BT]");
                    sb.Append("LEFT JOIN [dbo].[");
                    sb.Append("RapidFeed");
                    sb.AppendLine("] AS [RpdFd] ON [BT].[ToolID] = [RpdFd].[ToolID]");
                    sb.AppendLine("WHERE [BT].[ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", BinTlID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // ToolID is copied from the argument inside the loop, so it changes
                            // only when a row was read.
                            binTl.ToolID = BinTlID;
                            binTl.ToolNum = myConvertor.ToInt32(reader[0]);
                            binTl.TlName = myConvertor.ToString(reader[1]);
                            binTl.Dia = myConvertor.ToDecimal(reader[2]);
                            binTl.Length = myConvertor.ToDecimal(reader[3]);
                            binTl.UseStatus = myConvertor.ToString(reader[4]);
                            binTl.Description = myConvertor.ToString(reader[5]);
                            binTl.TlPicID = myConvertor.ToString(reader[6]);
                            binTl.Picture = myConvertor.ToString(reader[7]);
                            binTl.ConsumableType = myConvertor.ToString(reader[8]);
                            binTl.AssignConsumable = myConvertor.ToBool(reader[9]);
                            binTl.ToolType = myConvertor.ToString(reader[10]);

                            binTl.SpdlCW = myConvertor.ToBool(reader[11]);
                            binTl.SpdlCool = myConvertor.ToBool(reader[12]);
                            binTl.FloodCool = myConvertor.ToBool(reader[13]);
                            binTl.RapidFeed = myConvertor.ToDecimal(reader[14]);
                            binTl.Username = myConvertor.ToString(reader[15]);
                            binTl.AssignTlHd = myConvertor.ToBool(reader[16]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();

                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }          
        }
        /// <summary>
        /// Copies DelTime from DelMastCMTl into tool[ToolNum - 1].DelTime for one MachTlType.
        /// Numbers of zero or below are skipped, and null slots are left alone. A number past the
        /// array end throws, which ends the loop, and the exception is traced.
        /// </summary>
        public static void InputTimeStamp(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum], [DelTime]");
                    sb.Append("FROM [dbo].[DelMastCMTl");
                    sb.Append("] WHERE [MachTlType] =@MachTlType");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int TN = myConvertor.ToInt32(reader[0]);
                            if (TN > 0)
                            {
                                // The null test lets slots that were never filled sit in the array
                                // without stopping the copy for the rest.
                                if (TWformObject.Instance.tool[TN - 1] != null)
                                {
                                    TWformObject.Instance.tool[TN - 1].DelTime = myConvertor.ToDateTime(reader[1]);
                                }
                            }                                                    
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Runs the same DelMastCMTl query as InputTimeStamp but writes into comTool instead. When
        /// both methods are called, a row with number n updates slot n - 1 of both arrays.
        /// </summary>
        public static void InputTimeStampCMTl(string MachTlType)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum], [DelTime]");
                    sb.Append("FROM [dbo].[DelMastCMTl");
                    sb.Append("] WHERE [MachTlType] =@MachTlType");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int TN = myConvertor.ToInt32(reader[0]);
                            if (TN > 0)
                            {
                                if (TWformObject.Instance.comTool[TN - 1] != null)
                                {
                                    TWformObject.Instance.comTool[TN - 1].DelTime = myConvertor.ToDateTime(reader[1]);
                                }
                            }
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        #endregion
        #region read DB to FloTree
        /// <summary>
        /// Inserts one row with MachTlType, Taper and TWType as parameters, while panels and
        /// machCount are written as quoted integers, so 4 becomes '4'. Returns true only when
        /// exactly one row was inserted. A failed insert comes back from UpdateTablesWithParams as
        /// 0, after it has been traced there, and gives false.
        /// </summary>
        public static bool InsertMachTaper(string table, string MachTlType, string taper, int panels, int machCount,string twType)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("INSERT INTO [dbo].[" + table);
                sb.Append("]([MachTlType],[Taper],[Panel],[MachCount],[TWType]) VALUES(@MachTlType,@Taper,'");
                sb.Append(panels);
                sb.Append("','");
                sb.Append(machCount);
                sb.Append("',@TWType)");

                // Comparing with 1 rather than greater than 0 treats any other count as failure.
                if (SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                    new SqlParameter("@MachTlType", MachTlType ?? ""),
                    new SqlParameter("@Taper", taper ?? ""),
                    new SqlParameter("@TWType", twType ?? "")) == 1)
                {
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a feed and speed row for one tool and material ID. The material ID and both
        /// decimals are written into the text, and only ToolID is a parameter. The row count is
        /// discarded, so the caller gets no sign of failure beyond the trace inside
        /// UpdateTablesWithParams.
        /// </summary>
        public static void InsertFdSpd(string table, string tlID, int MId, decimal feed, decimal speed)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table);
            sb.Append("]([ToolID],[PMaterialID],[Feed],[Speed]) VALUES(@ToolID,'");
            sb.Append(MId);
            sb.Append("','");
            sb.Append(feed);
            sb.Append("','");
            sb.Append(speed);
            sb.Append("')");
           
            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@ToolID", tlID ?? ""));
        }
        #endregion         
        #region readFromDB
      /// <summary>
      /// Rewrites every editable column of the Machine row with this CNCID; MachNo is the only
      /// column left alone. Free text travels as parameters. Numbers, bools and the three
      /// serial-port enums are written into the text: bools as 'True' or 'False', and enums by
      /// name, such as 'None'. Returns true when at least one row was updated, so false covers both
      /// an unknown CNCID and a traced failure.
      /// </summary>
      public static bool UpdateMachineData(string cncId, string name, string controller, string machTlType, string port,
           decimal zoffset, int pocket, string folder, bool run, string material, string file, bool offsetInMach,
           int baudrate, Parity parity, int databits, StopBits stopbits, Handshake handshake, string encoding,
           bool toolwait, bool spindleTrans, bool tablemove, bool rmvdTlOffsetZero, decimal x, decimal y, decimal z,
           bool dataTransOn, bool spdlCool, decimal IniStartZ, bool RandomAcc, decimal PktSpace, string LockSetupMthd,string JobSetupMthd, decimal maxTlLen, bool TWIGsetup)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("UPDATE [dbo].[");
                sb.Append("Machine");
                sb.Append("] SET [Name] =@Name");
                sb.Append(",[Controller] = @Controller");
                sb.Append(",[MachTlType] =@MachTlType");
                sb.Append(",[Port]= @Port");
                // Each quoted literal opened here is closed by the next Append, which starts with
                // the closing quote and a comma. Keep these pairs together when adding or moving a
                // column.
                sb.Append(",[Offsetconst] ='");
                sb.Append(zoffset);
                sb.Append("',[Pocket]='");
                sb.Append(pocket);
                sb.Append("',[ActiveFolder]=@ActiveFolder");
                sb.Append(",[RunOn]='");
                sb.Append(run);
                sb.Append("',[Material] =@Material");
                sb.Append(",[JobProgram]=@JobProgram");
                sb.Append(",[OffSetInMachine]='");
                sb.Append(offsetInMach);
                sb.Append("',[BaudRate]='");
                sb.Append(baudrate);
                sb.Append("',[Parity] ='");
                sb.Append(parity);
                sb.Append("',[DataBits] ='");
                sb.Append(databits);
                sb.Append("',[StopBits] ='");
                sb.Append(stopbits);
                sb.Append("',[Handshake]='");
                sb.Append(handshake);
                sb.Append("',[Encoding]=@Encoding");
                sb.Append(",[TlWait] ='");
                sb.Append(toolwait);
                sb.Append("',[SpindleTrans]='");
                sb.Append(spindleTrans);
                sb.Append("',[TableMove] ='");
                sb.Append(tablemove);
                sb.Append("',[SetRmvdTlOffsetZeroOn] ='");
                sb.Append(rmvdTlOffsetZero);
                sb.Append("',[X] ='");
                sb.Append(x);
                sb.Append("',[Y]='");
                sb.Append(y);
                sb.Append("',[Z] ='");
                sb.Append(z);
                sb.Append("',[DataTransOn]='");
                sb.Append(dataTransOn);
                sb.Append("',[SpindleCool] ='");
                sb.Append(spdlCool);
                sb.Append("',[IniStartZ] ='");
                sb.Append(IniStartZ);
                sb.Append("',[RandomAccess] ='");
                sb.Append(RandomAcc);
                sb.Append("',[PktSpace] ='");
                sb.Append(PktSpace);
                sb.Append("',[LockSetupMthd] =@LockSetupMthd");
                sb.Append(",[JobSetupMthd]=@JobSetupMthd");
                sb.Append(",[MaxTlLen] ='");
                sb.Append(maxTlLen);
                sb.Append("',[TWIGsetup]='");
                sb.Append(TWIGsetup);
                // The WHERE key is @CNCID. The SqlParameter list below may be in any order,
                // because SqlClient binds parameters by name.
                sb.Append("' WHERE [CNCID] =@CNCID");
               
                int x1 = SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                    new SqlParameter("@Name", name ?? ""),
                    new SqlParameter("@Controller", controller ?? ""),
                    new SqlParameter("@MachTlType", machTlType ?? ""),
                    new SqlParameter("@Port", port ?? ""),
                    new SqlParameter("@ActiveFolder", folder ?? ""),
                    new SqlParameter("@Material", material ?? ""),
                    new SqlParameter("@JobProgram", file ?? ""),
                    new SqlParameter("@Encoding", encoding ?? ""),
                    new SqlParameter("@LockSetupMthd", LockSetupMthd ?? ""),
                    new SqlParameter("@JobSetupMthd", JobSetupMthd ?? ""),
                    new SqlParameter("@CNCID", cncId ?? ""));
                // The test is for more than 0 rather than exactly 1, so rows that share a CNCID
                // are all updated and still count as success.
                if (x1 > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts a full Machine row, splitting values between parameters and text the same way
        /// UpdateMachineData does, plus CNCID and MachNo. The VALUES list must match the 35 names
        /// in the column list one for one. A mismatch makes SQL Server reject the insert, and the
        /// method returns false.
        /// </summary>
        public static bool InsertMachineData(string cncId, int machNo, string name, string controller, string machTlType, string port,
           decimal zoffset, int pocket, string folder,bool run, string material, string file, bool offsetInMach,
           int baudrate, Parity parity, int databits, StopBits stopbits, Handshake handshake, string encoding,
           bool toolwait, bool spindleTrans, bool tablemove, bool rmvdTlOffsetZeroOn, decimal x, decimal y, decimal z,
           bool dataTransOn, bool spdlCool,decimal IniStartZ, bool RandomAcc, decimal PktSpace, string LockSetupMthd,string JobSetupMthd, decimal maxTlLen, bool TWIGsetup)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("INSERT INTO [dbo].[");
                sb.Append("Machine");
                sb.Append("]([CNCID],[MachNo],[Name],[Controller],[MachTlType],[Port],");
                sb.Append("[Offsetconst],[Pocket],[ActiveFolder],[RunOn],[Material],");
                sb.Append("[JobProgram],[OffSetInMachine],[BaudRate],[Parity],");
                sb.Append("[DataBits],[StopBits],[Handshake],[Encoding],[TlWait],");
                sb.Append("[SpindleTrans],[TableMove],[SetRmvdTlOffsetZeroOn],[X],[Y],[Z],[DataTransOn],[SpindleCool],");
                // MachNo is written right after @CNCID. InputMachData later uses it to choose the
                // array slot, so machine number n lands at index n - 1.
                sb.Append("[IniStartZ],[RandomAccess],[PktSpace],[LockSetupMthd],[JobSetupMthd],[MaxTlLen],[TWIGsetup]) VALUES(@CNCID,'");
                sb.Append(machNo);
                sb.Append("',@Name,@Controller,@MachTlType,@Port,'");
                sb.Append(zoffset);
                sb.Append("','");
                sb.Append(pocket);
                sb.Append("',@ActiveFolder,'");
                sb.Append(run);
                sb.Append("',@Material,@JobProgram,'");
                sb.Append(offsetInMach);
                sb.Append("','");
                sb.Append(baudrate);
                sb.Append("','");
                sb.Append(parity);
                sb.Append("','");
                sb.Append(databits);
                sb.Append("','");
                sb.Append(stopbits);
                sb.Append("','");
                sb.Append(handshake);
                sb.Append("',@Encoding,'");
                sb.Append(toolwait);
                sb.Append("','");
                sb.Append(spindleTrans);
                sb.Append("','");
                sb.Append(tablemove);
                sb.Append("','");
                sb.Append(rmvdTlOffsetZeroOn);
                sb.Append("','");
                sb.Append(x);
                sb.Append("','");
                sb.Append(y);
                sb.Append("','");
                sb.Append(z);
                sb.Append("','");
                sb.Append(dataTransOn);
                sb.Append("','");
                sb.Append(spdlCool);
                sb.Append("','");
                sb.Append(IniStartZ);
                sb.Append("','");
                sb.Append(RandomAcc);
                sb.Append("','");
                sb.Append(PktSpace);
                sb.Append("',@LockSetupMthd,@JobSetupMthd,'");
                sb.Append(maxTlLen);
                sb.Append("','");
                sb.Append(TWIGsetup);
                sb.Append("')");
                
              int x1 =  SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                  new SqlParameter("@CNCID", cncId ?? ""),
                  new SqlParameter("@Name", name ?? ""),
                  new SqlParameter("@Controller", controller ?? ""),
                  new SqlParameter("@MachTlType", machTlType ?? ""),
                  new SqlParameter("@Port", port ?? ""),
                  new SqlParameter("@ActiveFolder", folder ?? ""),
                  new SqlParameter("@Material", material ?? ""),
                  new SqlParameter("@JobProgram", file ?? ""),
                  new SqlParameter("@Encoding", encoding ?? ""),
                  new SqlParameter("@LockSetupMthd", LockSetupMthd ?? ""),
                  new SqlParameter("@JobSetupMthd", JobSetupMthd ?? ""));
              if (x1 > 0)
              {
                  return true;
              }
              else return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Counts Tool rows marked Slave that share the ToolGroup of the loaded tool MasterToolNum.
        /// A number of zero or below returns 0 without a query. The count has no MachTlType test,
        /// so slaves of that group on every machine type are included. It also returns 0 on error,
        /// the same as when there are none.
        /// </summary>
        public static int GetAliasToolAmount(int MasterToolNum)
        {
            int tl = 0;
            if (MasterToolNum <= 0)
            {
                return tl;
            }
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT COUNT(*)");
                    sb.Append("FROM [dbo].[").Append("Tool").AppendLine("]");
                    sb.Append("WHERE [ToolGroup]=@ToolGroup");
                    sb.Append(" AND [Alias]='").Append("Slave").Append("'");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    // The group is read from tool[MasterToolNum - 1], so the tool array must be
                    // loaded. A number past the array end throws inside the try and yields 0.
                    command.Parameters.AddWithValue("@ToolGroup", TWformObject.Instance.tool[MasterToolNum-1].ToolGroup ?? "");
                    SqlConn.Open();

                    // A COUNT query always returns exactly one value, 0 when no row matches, so
                    // ExecuteScalar has a result to convert.
                    tl = myConvertor.ToInt32(command.ExecuteScalar());
                    SqlConn.Close();
                }
                return tl;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return tl;
            }
        }

        /// <summary>
        /// Lists the numbers in column TlNumCol of rows in table that share a ToolGroup, Alias and
        /// MachTlType, in ascending order. Table and column names are inserted as given, so the
        /// same method serves Tool with ToolNum and TlHolder with TlNum; group, alias and type are
        /// parameters. It returns an empty list when nothing matches, and after an error the
        /// numbers read so far.
        /// </summary>
        public static List<int> GetAllAliasTlOHdFromDB(string table, string TlNumCol,string TlGroup, string Alias, string MachType)
        {
            List<int> Tools = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [" + TlNumCol);
                    sb.Append("] FROM [dbo].[" + table);
                    sb.Append("] WHERE [ToolGroup]=@ToolGroup");
                    sb.Append(" AND [Alias]=@Alias");
                    sb.Append(" AND [MachTlType]=@MachTlType");
                    sb.Append(" ORDER BY [" + TlNumCol);
                    sb.Append("] ASC");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolGroup", TlGroup ?? "");
                    command.Parameters.AddWithValue("@Alias", Alias ?? "");
                    command.Parameters.AddWithValue("@MachTlType", MachType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Tools.Add(myConvertor.ToInt32(reader[0]));
                        }
                        reader.Close();
                    }                   
                    SqlConn.Close();
                }
                return Tools;
            }

            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return Tools;
            }
        }

        /// <summary>
        /// Returns every ToolNum in Tool for one ToolGroup and MachTlType, in ascending order. With
        /// no Alias filter, the master and all of its slaves are included. Numbers read before an
        /// error are kept in the returned list.
        /// </summary>
        public static List<int> GetAllTlFromDB(string TlGroup,string MachType)
        {
           List<int> Toolist = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum]");
                    sb.Append("FROM [dbo].[").Append("Tool").AppendLine("]");
                    sb.AppendLine("WHERE [ToolGroup]=@ToolGroup AND [MachTlType]=@MachTlType");
                    sb.Append("ORDER BY [ToolNum] ASC");
                    
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolGroup", TlGroup ?? "");
                    command.Parameters.AddWithValue("@MachTlType", MachType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Toolist.Add(myConvertor.ToInt32(reader[0]));
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return Toolist;
            }

            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return Toolist;
            }

         }

        /// <summary>
        /// Finds the holder numbers of the given MachTlType whose assembly holds the common tool
        /// numbered CMTl. The INNER JOINs need a holder and a CMTool row for each assembly, unlike
        /// the LEFT JOINs in the loaders. The integer goes into the text as a quoted literal, so
        /// CMTl 5 gives [CT].[ToolNum] = '5'.
        /// </summary>
        public static List<int> GetAllTlAssmblFromDB( int CMTl, string MachType)
        {
            List<int> Tools = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [TH].[TlNum]");
                    sb.Append("FROM [dbo].[").Append("TlAssembly").AppendLine("] AS [TA]");
                    sb.Append("INNER  JOIN [dbo].[").Append("TlHolder").AppendLine("] AS [TH]");
                    sb.AppendLine("ON [TA].[TlHdID] = [TH].[TlHdID] AND [TH].[MachTlType] =@MachTlType");
                    sb.Append("INNER  JOIN [dbo].[").Append("CMTool").AppendLine("] AS [CT]");
                    sb.Append("ON [TA].[CMTlID] = [CT].[ToolID] AND [CT].[ToolNum] = '").Append(CMTl).AppendLine("'");
                    sb.Append("ORDER BY [TlNum] ASC");
                   

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", MachType ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Tools.Add(myConvertor.ToInt32(reader[0]));
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return Tools;
            }

            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return Tools;
            }
        }

        /// <summary>
        /// Returns the number of the Master row in table that shares the ToolGroup of loaded tool
        /// ToolNum, limited to myStaticVar.MachTlTypeChosen. With several masters, the last row
        /// read wins; with none, or on error, the result is 0. The loaders call it for each slave
        /// right after setting ToolGroup on that slot.
        /// </summary>
        public static int RetrieveMasterTlNum(string table, string TnCol, int ToolNum)
        {
            int tl = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [" + TnCol);
                    sb.Append("] FROM [dbo].[" + table);
                    sb.Append("] WHERE [ToolGroup]=@ToolGroup");
                    sb.Append(" AND [Alias]='" + "Master");
                    sb.Append("' AND [MachTlType] =@MachTlType");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    // ToolNum must be at least 1, and its slot must already hold the group being
                    // searched for.
                    command.Parameters.AddWithValue("@ToolGroup", TWformObject.Instance.tool[ToolNum - 1].ToolGroup ?? "");
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tl = myConvertor.ToInt32(reader[0]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return tl;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return tl;
            }
        }

        /// <summary>
        /// Sets myStaticVar.SelMaterialStr to the Material name for myStaticVar.SelMaterialID,
        /// which is written into the text as a quoted literal. When no row matches or the query
        /// fails, SelMaterialStr keeps its previous value.
        /// </summary>
        public static void ReadMaterialData()
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = "SELECT [Material] FROM [dbo].[PartMaterial] WHERE [PMaterialID] ='" + myStaticVar.SelMaterialID + "'";
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            myStaticVar.SelMaterialStr = myConvertor.ToString(reader[0]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Returns true as soon as the query yields any row, and false for no rows or after a
        /// traced error, so a failed query and an empty one look alike. Returning from inside the
        /// loop still disposes the reader and the connection through the using blocks. CmdtxtChkCol
        /// builds text of the kind this method expects.
        /// </summary>
        public static bool ChkTrueFalse(string cmdText)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = cmdText;
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            return true;
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds an INFORMATION_SCHEMA lookup for one column of one dbo table. Here the table and
        /// column are escaped string literals rather than bracketed names, because they are
        /// compared as data. Passing the text to ChkTrueFalse tells whether the column exists.
        /// </summary>
        public static string CmdtxtChkCol(string table, string col)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '");
            sb.Append(QuoteLiteral(table));
            sb.Append("' AND COLUMN_NAME ='");
            sb.Append(QuoteLiteral(col));
            sb.Append("'");
            return sb.ToString();
        }

        /// <summary>
        /// Appends the positive integers from column 0 to the caller's list, skipping any already
        /// present, so repeated calls with different queries build one list without duplicates.
        /// Example: a list holding 3 and rows 3, 0, 7, 7 leave the list as 3, 7. Contains scans the
        /// list, so the cost grows with list length times row count.
        /// </summary>
        public static void GetTnList(List<int> tnList, string cmdText)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {                   
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = cmdText;                       
                     SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int value = myConvertor.ToInt32(reader[0]);                             
                            if (value > 0 && !tnList.Contains(value))
                            {
                                tnList.Add(value);
                            }                            
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Appends column 0 of every row, as text, to the caller's list, keeping duplicates and
        /// empty values, unlike GetTnList. Values added before an error stay in the list.
        /// </summary>
        public static void GetTlIDList(List<string> tnList, string cmdText)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = cmdText;
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string value = myConvertor.ToString(reader[0]);                           
                            tnList.Add(value);                          
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads Feed and Speed for one tool and the material in myStaticVar.SelMaterialID, taking
        /// the last matching row. Both outputs stay 0 when nothing matches or on error. Speed
        /// passes through myConvertor.ToInt16 before it is stored in the int output.
        /// </summary>
        public static void ReadSpeedFeedFromDB(string table, string toolID, out decimal Feed, out int Speed)
        {

            // The out parameters are set first, so every path, including the catch, leaves them
            // assigned.
            Feed = 0;
            Speed = 0;
           
                try
                {
                    using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("SELECT [Feed],[Speed] FROM [dbo].[" + table);
                        sb.Append("] WHERE [ToolID]=@ToolID");
                        sb.Append(" AND [PMaterialID]='" + myStaticVar.SelMaterialID);
                        sb.Append("'");

                        SqlCommand command = SqlConn.CreateCommand();
                        command.CommandText = sb.ToString();
                        command.Parameters.AddWithValue("@ToolID", toolID ?? "");
                        SqlConn.Open();

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                Feed = myConvertor.ToDecimal(reader[0]);
                                Speed = myConvertor.ToInt16(reader[1]);

                            }
                            reader.Close();
                        }
                        SqlConn.Close();
                    }
                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                }
         }

        /// <summary>
        /// Builds the MachCount lookup for one MachTlType from the MachTaper table, with the type
        /// escaped through QuoteLiteral. The text suits SelectOneField, which returns the first
        /// column of the last row.
        /// </summary>
        private static string CmdMachCount(string MachTlType)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [MachCount] FROM [dbo].[");
            sb.Append("MachTaper");
            sb.Append("] WHERE [MachTlType] ='");
            sb.Append(QuoteLiteral(MachTlType));
            sb.Append("'");

            return sb.ToString();
        }

        /// <summary>
        /// Deletes the WearOffset rows for this tool's number under myStaticVar.MachTlTypeChosen,
        /// then zeroes the wear offsets held in memory. The zeroing runs whenever the delete did
        /// not throw, even if no row existed, so memory and table match afterwards. After an
        /// exception, both fields keep their values.
        /// </summary>
        public static void DelWearOffset(Tool tool)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("DELETE FROM [dbo].[");
                    sb.Append("WearOffset");
                    sb.Append("] WHERE [MachTlType]=@MachTlType");
                    sb.Append(" AND [ToolNum] = '");
                    sb.Append(tool.ToolNum);
                    sb.Append("'");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    SqlConn.Open();

                    command.ExecuteNonQuery();
                    SqlConn.Close();
                }
                tool.WearOSDia = 0;
                tool.WearOSLen = 0;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads three integer settings from the DiaRadOffset row with ID 1. Each output stays 0 if
        /// that row is missing or the query fails.
        /// </summary>
        public static void GetOffsetType(out int DiaRadOffset,out int UserCtrOffset, out int UploadOn)
        {
            DiaRadOffset = 0;
            UserCtrOffset = 0;
            UploadOn = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [DiaRadius],[GlobalUserCtr],[UploadOn] FROM [dbo].[");
                    sb.Append("DiaRadOffset");
                    sb.Append("] WHERE [ID]='1'");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            DiaRadOffset = myConvertor.ToInt32(reader[0]);
                            UserCtrOffset = myConvertor.ToInt32(reader[1]);
                            UploadOn = myConvertor.ToInt32(reader[2]);                          
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
             
        }

        /// <summary>
        /// Finds a free bin tool number from stored numbers whose successor is absent: for 1, 2, 3
        /// and 5 the query yields 4 and 6. GROUP BY turns duplicate stored numbers into a single
        /// candidate. Numbers below the smallest stored one are never produced, so 3 and 4 give 5.
        /// An empty table yields no rows, so the result is 0, as it is on error.
        /// </summary>
        public static int GetNextAvailableBinTn()
        {
            int toolNum = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT A.ToolNum + 1");
                    sb.AppendLine("FROM [dbo].[BinTool] AS A");
                    sb.AppendLine("WHERE NOT EXISTS (");
                    sb.AppendLine(" SELECT B.ToolNum FROM [dbo].[BinTool] AS B");
                    sb.AppendLine(" WHERE A.ToolNum + 1 = B.ToolNum)");
                    sb.AppendLine("GROUP BY A.ToolNum");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            toolNum = myConvertor.ToInt32(reader[0]);
                            // Only the first row the reader returns is used; break leaves the loop
                            // right away.
                            break;
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return toolNum;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return toolNum;
            }
        }

        /// <summary>
        /// Counts the TlAssembly rows whose CMTlID equals the given ID, that is, how many assembly
        /// rows refer to that common or bin tool. The count comes through SelectOneFieldWithParams,
        /// which returns DBNull.Value on failure; that value is then handed to myConvertor.ToInt32.
        /// </summary>
        public static int TotalAssgndBinOrCMTlNo(string toolID)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT COUNT([CMTlID]) FROM [dbo].[" + "TlAssembly");
                sb.Append("] WHERE [CMTlID] = @ToolID");

                return myConvertor.ToInt32(SQLFunctions.SelectOneFieldWithParams(sb.ToString(), myStaticVar.ConnStrTWMDB,
                    new SqlParameter("@ToolID", toolID ?? "")));                
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Reads PartNum and RequiredNum for one ToolID from the named table. With several rows the
        /// last one read wins, and with none the outputs stay empty and 0.
        /// </summary>
        public static void GetTlCarbDetail(string CarbDetailTable, out string partNum, out int requNum, string TlId)
        {

            partNum = "";
            requNum = 0;

            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("SELECT [PartNum],[RequiredNum] FROM [dbo].[");
                    sb.Append(CarbDetailTable);
                    sb.Append("] WHERE [ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", TlId ?? "");
                    SqlConn.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            partNum = myConvertor.ToString(reader[0]);
                            requNum = myConvertor.ToInt32(reader[1]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Returns insert text with all three values escaped and quoted, so requNum is stored from
        /// its string form. Run the text with UpdateTables.
        /// </summary>
        public static string SetInsCmdTlCarbDetail(string table, string toolID, string partNum, string requNum)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table);
            sb.Append("]([ToolID], [PartNum],[RequiredNum]) VALUES('");
            sb.Append(QuoteLiteral(toolID));
            sb.Append("','");
            sb.Append(QuoteLiteral(partNum));
            sb.Append("','");
            sb.Append(QuoteLiteral(requNum));
            sb.Append("')");

            return sb.ToString();
        }

        /// <summary>
        /// Reads PitchValue and PitchType for one ToolID from the named table; the last row wins,
        /// and both stay 0 when nothing matches or on error.
        /// </summary>
        public static void GetTlPitchAndTypeVal(string table, string tlID, out decimal PitchValue, out int PitchType)
        {
            PitchValue = 0;
            PitchType = 0;

            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [PitchValue],[PitchType] FROM [dbo].[");
                    sb.Append(table);
                    sb.Append("] WHERE [ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", tlID ?? "");
                    SqlConn.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            PitchValue = myConvertor.ToDecimal(reader[0]);
                            PitchType = myConvertor.ToInt32(reader[1]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Returns insert text in which only the ID passes through QuoteLiteral. The decimal and
        /// the int are written in their default string form inside quotes.
        /// </summary>
        public static string SetInsPicthCmd(string table, string tlID, decimal PitchValue, int PitchType)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table);
            sb.Append("]([ToolID],[PitchValue],[PitchType]) VALUES('");
            sb.Append(QuoteLiteral(tlID));
            sb.Append("','");
            sb.Append(PitchValue);
            sb.Append("','");
            sb.Append(PitchType);
            sb.Append("')");
            return sb.ToString();
        }

        /// <summary>
        /// The caller supplies the ID column name, which is bracketed, so the same text serves
        /// tables keyed by differently named ID columns. The three values are escaped and quoted.
        /// </summary>
        public static string CmdInsBanner(string table, string TlidCol, string TlID, string logo, string banner)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table);
            sb.Append("]([");
            sb.Append(TlidCol);
            sb.Append("],[CompanyLogo],[Banner]) VALUES('");
            sb.Append(QuoteLiteral(TlID));
            sb.Append("','");
            sb.Append(QuoteLiteral(logo));
            sb.Append("','");
            sb.Append(QuoteLiteral(banner));
            sb.Append("')");

            return sb.ToString();
        }

        /// <summary>
        /// Copies every feed and speed row of tl1 from table1 into table2 under tl2's ToolID with
        /// one INSERT ... SELECT, keeping PMaterialID, Feed and Speed. Nothing is copied when tl1
        /// has no rows. The row count is discarded, and an error is only traced inside
        /// UpdateTablesWithParams.
        /// </summary>
        public static void CopyFdSpdFromTl1ToTl2(string table1, BasicTool tl1,
         string table2, BasicTool tl2)
        {
           StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[PMaterialID],[Feed],[Speed])");
            // @NewToolID is selected as a constant, so each copied row gets the new ID while its
            // other columns come from the source row.
            sb.Append("SELECT @NewToolID");
            sb.Append(",[PMaterialID],[Feed],[Speed] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Same INSERT ... SELECT pattern for CompanyLogo and Banner. table1 and table2 may be the
        /// same table, which gives tl2 a copy of tl1's rows next to them.
        /// </summary>
        public static void CopyLogoBannerFromTl1ToTl2(string table1, BasicTool tl1,
         string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[CompanyLogo],[Banner])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[CompanyLogo],[Banner] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies FLute rows from tl1 to tl2 by the same pattern. Like the other copy methods, it
        /// reads only the ToolID of each BasicTool.
        /// </summary>
        public static void CopyFluteFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[FLute])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[FLute] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies PitchValue and PitchType rows, the same pair that GetTlPitchAndTypeVal reads and
        /// SetInsPicthCmd writes.
        /// </summary>
        public static void CopyTapPitchFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[PitchValue],[PitchType])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[PitchValue],[PitchType] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies PartNum and RequiredNum rows, the same pair that GetTlCarbDetail reads and
        /// SetInsCmdTlCarbDetail writes.
        /// </summary>
        public static void CopyCarbDetailFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[PartNum],[RequiredNum])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[PartNum],[RequiredNum] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies Type and Value rows; a source with several rows gives tl2 the same number of
        /// rows.
        /// </summary>
        public static void CopyShankTypeFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[Type],[Value])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[Type],[Value] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies EmaxLen values per PMaterialID, so each copied row keeps its material pairing.
        /// </summary>
        public static void CopyEmaxLenFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[PMaterialID],[EmaxLen])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[PMaterialID],[EmaxLen] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }

        /// <summary>
        /// Copies the WorkLen rows of tl1 under tl2's ID, with the same discarded row count as the
        /// other copy methods.
        /// </summary>
        public static void CopyWorkLenFromTl1ToTl2(string table1, BasicTool tl1,
        string table2, BasicTool tl2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append(table2);
            sb.AppendLine("]([ToolID],[WorkLen])");
            sb.Append("SELECT @NewToolID");
            sb.Append(",[WorkLen] FROM [dbo].[");
            sb.Append(table1);
            sb.Append("] WHERE [ToolID] =@ToolID");

            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewToolID", tl2.ToolID ?? ""), new SqlParameter("@ToolID", tl1.ToolID ?? ""));
        }
        /// <summary>
        /// Copies only the Angle of the DrillAngle row keyed by tl1ID into a new row keyed by
        /// tl2ID. The K, PDD and P columns that GetDrillData reads are not part of this insert.
        /// </summary>
        public static void CopyDrillAngleFromTl1toTl2(string tl1ID, string tl2ID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO [dbo].[");
            sb.Append("DrillAngle");
            sb.AppendLine("] ([ID],[Angle])");
            sb.Append("SELECT @NewID");
            sb.Append(",T1.[Angle] FROM [dbo].[");
            sb.Append("DrillAngle");
            sb.Append("] AS T1 WHERE T1.[ID] =@ID");
            SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, sb.ToString(),
                new SqlParameter("@NewID", tl2ID ?? ""), new SqlParameter("@ID", tl1ID ?? ""));
        }

        /// <summary>
        /// Collects the tool and holder numbers of myStaticVar.MachTlTypeChosen that carry profile
        /// profName, both as a list and as text joined by "; ". UNION removes a number that appears
        /// in both tables or twice in one. Example: rows 3 and 8 give allTn 3, 8 and the text "3;
        /// 8". After an error, the numbers read so far are returned.
        /// </summary>
        public static string GetAllTn(string profName, out List<int> allTn)
        {
            string strAllTn = "";
            allTn = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum] AS [Tn] FROM [dbo].[Tool] AS [Tl],[dbo].[TlProfile] AS [TlPf]");
                    sb.AppendLine("WHERE [Tl].[MachTlType] = @MachTlType AND [Tl].[ToolID] = [TlPf].[ToolID] AND [TlPf].[PfName] = @PfName");
                    sb.AppendLine("UNION");
                    sb.AppendLine("SELECT [TlNum] AS [Tn] FROM [dbo].[TlHolder] AS [Hd],[dbo].[TlHdProfile] AS [HdPf]");
                    sb.Append("WHERE [Hd].[MachTlType] = @MachTlType AND [Hd].[TlHdID] = [HdPf].[TlHdID] AND [HdPf].[PfName] =@PfName");
                    
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    command.Parameters.AddWithValue("@PfName", profName ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            allTn.Add(myConvertor.ToInt32(reader[0]));
                            // The separator is added only once some text exists, so the result
                            // never starts with "; ".
                            if (strAllTn != "")
                            {
                                strAllTn += ("; " + myConvertor.ToString(reader[0]));

                            }
                            else strAllTn += (myConvertor.ToString(reader[0]));

                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return strAllTn;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return strAllTn;
            }
        }

        /// <summary>
        /// Display variant without the list. Slaves among holder entries (TlHdAsmby 1, 2 or 3) are
        /// left out, and each remaining holder lists its TlHolder slaves in parentheses. Example:
        /// holder 4 with slaves 9 and 10, followed by tool 6, gives "4(9,10); 6". It reads tool[TN
        /// - 1], so the tool array must be loaded and each number must be at least 1.
        /// </summary>
        public static string GetAllTn(string profName)
        {
            string strAllTn = "";
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum] AS [Tn] FROM [dbo].[Tool] AS [Tl],[dbo].[TlProfile] AS [TlPf]");
                    sb.AppendLine("WHERE [Tl].[MachTlType] = @MachTlType AND [Tl].[ToolID] = [TlPf].[ToolID] AND [TlPf].[PfName] = @PfName");
                    sb.AppendLine("UNION");
                    sb.AppendLine("SELECT [TlNum] AS [Tn] FROM [dbo].[TlHolder] AS [Hd],[dbo].[TlHdProfile] AS [HdPf]");
                    sb.Append("WHERE [Hd].[MachTlType] = @MachTlType AND [Hd].[TlHdID] = [HdPf].[TlHdID] AND [HdPf].[PfName] = @PfName");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    command.Parameters.AddWithValue("@PfName", profName ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int TN = myConvertor.ToInt32(reader[0]);
                            Tool tl = TWformObject.Instance.tool[TN - 1];
                            string str = TN.ToString();

                            // Plain tools, whose TlHdAsmby is none of 1, 2 or 3, are written as
                            // bare numbers with no slave lookup.
                            if (tl.TlHdAsmby == 3 || tl.TlHdAsmby == 2 || tl.TlHdAsmby == 1)
                            {
                                if (tl.Alias == "Slave")
                                {
                                    // continue skips the joining step below, so a slave holder
                                    // adds nothing to the text.
                                    continue;
                                }

                                List<int> slaveLatheTool = new List<int>();
                                // One extra query per holder entry, on its own connection while
                                // this reader stays open.
                                slaveLatheTool = GetAllAliasTlOHdFromDB("TlHolder", "TlNum", tl.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                                if (slaveLatheTool.Count > 0)
                                {
                                    str += "(";
                                    for (int k = 0; k < slaveLatheTool.Count; k++)
                                    {
                                        if (k == 0)
                                        {
                                            str += slaveLatheTool[k].ToString();
                                        }
                                        else
                                        {
                                            str += ("," + slaveLatheTool[k].ToString());
                                        }
                                    }
                                    str += ")";
                                }
                            }

                            if (strAllTn != "")
                            {
                                strAllTn += ("; " + str);

                            }
                            else
                            {
                                strAllTn += str;
                            }
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return strAllTn;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return strAllTn;
            }
        }

        public static string GetAllTnExtUsingHdProf(string extPfCommName, out List<int> allTn)
        {
            string strAllTn = "";
            allTn = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum] AS [Tn] FROM [dbo].[Tool] AS [Tl],[dbo].[ToolExtProfile] AS [TlExtPf]");
                    sb.AppendLine("WHERE [Tl].[MachTlType] = @MachTlType AND [Tl].[ToolID] = [TlExtPf].[ToolID] AND [TlExtPf].[PfName] LIKE @PfName + '%'");
                    sb.AppendLine("UNION");
                    sb.AppendLine("SELECT [TlNum] AS [Tn] FROM [dbo].[TlHolder] AS [Hd],[dbo].[HolderExtProfile] AS [HdExtPf]");
                    sb.Append("WHERE [Hd].[MachTlType] = @MachTlType AND [Hd].[TlHdID] = [HdExtPf].[TlHdID] AND [HdExtPf].[PfName] LIKE @PfName + '%'");
                    
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    command.Parameters.AddWithValue("@PfName", extPfCommName ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            allTn.Add(myConvertor.ToInt32(reader[0]));
                            if (strAllTn != "")
                            {
                                strAllTn += ("; " + myConvertor.ToString(reader[0]));

                            }
                            else strAllTn += (myConvertor.ToString(reader[0]));

                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return strAllTn;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return strAllTn;
            }
        }

        /// <summary>
        /// Uses the same extended-profile tables as GetAllTnExtUsingHdProf, but with exact equality
        /// on PfName instead of a prefix.
        /// </summary>
        public static string GetAllTnHdExt(string extProfName, out List<int> allTn)
        {
            string strAllTn = "";
            allTn = new List<int>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolNum] AS [Tn] FROM [dbo].[Tool] AS [Tl],[dbo].[ToolExtProfile] AS [TlExtPf]");
                    sb.AppendLine("WHERE [Tl].[MachTlType] = @MachTlType AND [Tl].[ToolID] = [TlExtPf].[ToolID] AND [TlExtPf].[PfName] = @PfName");
                    sb.AppendLine("UNION");
                    sb.AppendLine("SELECT [TlNum] AS [Tn] FROM [dbo].[TlHolder] AS [Hd],[dbo].[HolderExtProfile] AS [HdExtPf]");
                    sb.Append("WHERE [Hd].[MachTlType] = @MachTlType AND [Hd].[TlHdID] = [HdExtPf].[TlHdID] AND [HdExtPf].[PfName] =@PfName");
                    
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                    command.Parameters.AddWithValue("@PfName", extProfName ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            allTn.Add(myConvertor.ToInt32(reader[0]));
                            if (strAllTn != "")
                            {
                                strAllTn += ("; " + myConvertor.ToString(reader[0]));

                            }
                            else strAllTn += (myConvertor.ToString(reader[0]));

                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return strAllTn;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return strAllTn;
            }
        }

        /// <summary>
        /// Counts rows by reading the whole result on the client, one Read per row. A COUNT query
        /// therefore gives 1 here, since it returns a single row. Errors give 0.
        /// </summary>
        public static int GetTotalRows(string commandText)
        {
            try
            {
                int totalRows = 0;
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = commandText;
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            totalRows++;
                        }
                        reader.Close();
                    }

                    SqlConn.Close();

                }
                return totalRows;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Reads Value for the MiscString row named ActivationCode through CmdSelect and
        /// SelectOneField. A missing row or a failed query gives DBNull.Value, whose ToString is
        /// the empty string, so the result is empty rather than null in both cases.
        /// </summary>
        public static string GetActivationCode()
        {
            try
            {
                string key = (SQLFunctions.SelectOneField(
                             SQLFunctions.CmdSelect("MiscString", "Value", "Name",
                             "ActivationCode"), myStaticVar.ConnStrTWMDB)).ToString();
                return key;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true as soon as a matching row has SpdlCool, FloodCool and SpdlCW all non-NULL.
        /// Returns false when every matching row has at least one NULL, when no row matches, or
        /// when the query fails.
        /// </summary>
        public static bool CheckSpdlFloodCutValuesAreDBNull(string table, string tlID)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [SpdlCool],[FloodCool],[SpdlCW] FROM [dbo].[");
                    sb.Append(table);
                    sb.Append("] WHERE [ToolID] = @ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", tlID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A single NULL among the three columns makes that row fail the test.
                            if ((reader[0] != System.DBNull.Value) && (reader[1] != System.DBNull.Value) && (reader[2] != System.DBNull.Value))
                            {
                                return true;
                            }
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return false;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces each NULL among SpdlCool, FloodCool and SpdlCW with a default, in both the
        /// table and the tool object: false, false and true. Each default is written by a separate
        /// UPDATE through UpdateTables, on its own connection, while this reader is still open.
        /// Returns true whenever no exception escapes, including when no row matches or an update
        /// reported 0 rows.
        /// </summary>
        public static bool CheckIfDBNull_SetDefaultSpdlFloodCutValues(string table, BasicTool tool, string tlID)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [SpdlCool],[FloodCool],[SpdlCW] FROM [dbo].[");
                    sb.Append(table);
                    sb.Append("] WHERE [ToolID] = @ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", tlID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader[0] == System.DBNull.Value)
                            {
                                // UpdateTables catches its own errors, so a failed update still
                                // sets the in-memory flag and does not change the return value.
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(table, "SpdlCool", false, "ToolID", tlID));
                                tool.SpdlCool = false;
                            }
                            if (reader[1] == System.DBNull.Value)
                            {
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(table, "FloodCool", false, "ToolID", tlID));
                                tool.FloodCool = false;
                            }
                            if (reader[2] == System.DBNull.Value)
                            {
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(table, "SpdlCW", true, "ToolID", tlID));
                                tool.SpdlCW = true;
                            }
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads Tcl and MillType from TlClearance for one ToolID; the last row wins. The outputs
        /// stay 0 and the empty string when nothing matches or on error.
        /// </summary>
        public static void GetTclClimbVal(out decimal tcl, out string millType, string toolID)
        {
            millType = string.Empty;
            tcl = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [Tcl],[MillType] FROM [dbo].[" + "TlClearance" + "]");
                    sb.Append("WHERE [ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", toolID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tcl = myConvertor.ToDecimal(reader[0]);
                            millType = myConvertor.ToString(reader[1]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads OverLap, LO and RO from ChamfMillData for one ToolID into the three outputs, with
        /// OverLap passing through ToInt16. The last row wins, and all three stay 0 when nothing
        /// matches.
        /// </summary>
        public static void GetGOLOROValue(out int oldGO, out decimal oldLO, out decimal oldRO, string toolID)
        {
            oldGO = 0;
            oldLO = 0;
            oldRO = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [OverLap],[LO],[RO] FROM [dbo].[" + "ChamfMillData" + "]");
                    sb.Append("WHERE [ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", toolID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            oldGO = myConvertor.ToInt16(reader[0]);
                            oldLO = myConvertor.ToDecimal(reader[1]);
                            oldRO = myConvertor.ToDecimal(reader[2]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads K, PDD and P from the DrillAngle row whose ID equals rToolID, the same key
        /// CopyDrillAngleFromTl1toTl2 uses. K passes through ToInt16, and all three stay 0 when
        /// nothing matches or on error.
        /// </summary>
        public static void GetDrillData(out int K, out decimal PDD, out decimal P, string rToolID) 
        {
            K = 0;
            PDD = 0;
            P = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [K],[PDD],[P]");
                    sb.AppendLine("FROM [dbo].[" + "DrillAngle" + "]");
                    sb.Append("WHERE [ID] =@ID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ID", rToolID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            K = myConvertor.ToInt16(reader[0]);
                            PDD = myConvertor.ToDecimal(reader[1]);
                            P = myConvertor.ToDecimal(reader[2]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads RevTime and RevSpd from TapRvsTimeSpd for one ToolID into the two outputs; the
        /// last row wins, and both stay 0 otherwise.
        /// </summary>
        public static void GetRvsTimeSpdData(out decimal ReverseTime, out decimal ReverseSpeed, string toolID)
        {
            ReverseTime = 0;
            ReverseSpeed = 0;
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [RevTime],[RevSpd]");
                    sb.AppendLine("FROM [dbo].[" + "TapRvsTimeSpd" + "]");
                    sb.Append("WHERE [ToolID] =@ToolID");

                    SqlCommand command = SqlConn.CreateCommand();
                    command.CommandText = sb.ToString();
                    command.Parameters.AddWithValue("@ToolID", toolID ?? "");
                    SqlConn.Open();

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ReverseTime = myConvertor.ToDecimal(reader[0]);
                            ReverseSpeed = myConvertor.ToDecimal(reader[1]);
                        }
                        reader.Close();
                    }
                    SqlConn.Close();
                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        
        }

        /// <summary>
        /// Lists the distinct, non-empty Controller values among machines of one MachTlType. There
        /// is no try block, so connection or query errors reach the caller.
        /// </summary>
        public static List<string> GetControllerTypes(string machTlType)
        {
            List<string> controllerTypes = new List<string>();
            using (SqlConnection SqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT DISTINCT [Controller] FROM [dbo].[");
                sb.Append("Machine");
                sb.AppendLine("]");
                sb.Append("WHERE [MachTlType] =@MachTlType");

                SqlCommand command = SqlConn.CreateCommand();
                command.CommandText = sb.ToString();
                command.Parameters.AddWithValue("@MachTlType", machTlType ?? "");
                SqlConn.Open();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string controller = myConvertor.ToString(reader[0]);
                        // The empty-text check runs on the client after conversion, so it drops
                        // values that convert to empty text, which DISTINCT alone would keep as
                        // one entry.
                        if (controller != "")
                        {
                            controllerTypes.Add(controller);
                        }
                        
                    }
                    reader.Close();
                }
                SqlConn.Close();
            }
            return controllerTypes;
        }
        #endregion
      
    }
}
