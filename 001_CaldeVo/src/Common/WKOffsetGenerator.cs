/*
 * Builds G-code that writes work coordinate offsets for one machine. CalWorkOffset derives a
 * common Z value from the part height and the machine's Z settings. GenG54G59WorkOffset then
 * writes a comment line and, for each G54 to G59 entry in the work coordinate list, a G10 L2 line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
  public class WKOffsetGenerator
  {
    #region field
    private Machine machine;
    private decimal partHeight;
    private List<WCSOffset> WCSList = new List<WCSOffset>();
    #endregion
    #region constructor
    public WKOffsetGenerator(Machine machine, decimal partHeight, List<WCSOffset> WCSList)
    {
      this.machine = machine;
      this.partHeight = partHeight;
      // The list is kept by reference, so later changes made by its owner show up in the generated
      // code.
      this.WCSList = WCSList;
    }
    #endregion
    #region method
    public void GenG54G59WorkOffset(StringBuilder sb)
    {
      decimal WorkOffset = CalWorkOffset();
      // The Z in this comment line is formatted with myStaticVar.MyFormat, while the G10 lines
      // below use default decimal formatting.
      sb.Append("(UPDATE WORK OFFSET FOR HEIGHT = ").Append(this.partHeight).Append(", Z = ").Append(WorkOffset.ToString(myStaticVar.MyFormat)).AppendLine(")");

      for (int WCSi = 0; WCSi < this.WCSList.Count; WCSi++)
      {
        sb.Append("(WORK COORDINATE ").Append(this.WCSList[WCSi].Gcode).AppendLine(" OFFSET)");
        // G54 to G59 map to P1 to P6, and any other code gets only the comment line above.
        switch (this.WCSList[WCSi].Gcode)
        {
          case "G54":
            GenWCSFn(sb, WCSi, "P1", WorkOffset);
            break;
          case "G55":
            GenWCSFn(sb, WCSi, "P2", WorkOffset);
            break;
          case "G56":
            GenWCSFn(sb, WCSi, "P3", WorkOffset);
            break;
          case "G57":
            GenWCSFn(sb, WCSi, "P4", WorkOffset);
            break;
          case "G58":
            GenWCSFn(sb, WCSi, "P5", WorkOffset);
            break;
          case "G59":
            GenWCSFn(sb, WCSi, "P6", WorkOffset);
            break;
        }
      }
    }
    /// <summary>
    /// Computes Z = partHeight + Zs + Zf - MzeroLine; for example, height 50, Zs 200, Zf 10 and
    /// MzeroLine 300 give -40. With no matching machine row it returns 0, and with several rows the
    /// last one wins. On an exception the message is traced and the value computed so far, 0 if no
    /// row was read, is returned.
    /// </summary>
    public decimal CalWorkOffset()
    {
      decimal MzeroLine = 0, Zs = 0, Zf = 0, workOffzs = 0;
      try
      {
        using (SqlConnection myConnDB = new SqlConnection(myStaticVar.ConnStrTWMDB))
        {
          SqlCommand myCmd = myConnDB.CreateCommand();
          myCmd.CommandText = "SELECT [Zs],[Zf],[MzeroLine] FROM [dbo].[Machine] WHERE [CNCID] = @CNCID";
          myCmd.Parameters.AddWithValue("@CNCID", (object)machine.CNCID ?? DBNull.Value);
          myConnDB.Open();
          using (SqlDataReader myDataReader = myCmd.ExecuteReader())
          {
            while (myDataReader.Read())
            {
              Zs = myConvertor.ToDecimal(myDataReader[0]);
              Zf = myConvertor.ToDecimal(myDataReader[1]);
              MzeroLine = myConvertor.ToDecimal(myDataReader[2]);
              workOffzs = this.partHeight + Zs + Zf - MzeroLine;
            }
            myDataReader.Close();
          }
          myConnDB.Close();
        }
        return workOffzs;
      }
      catch (Exception ex)
      {
        myFunctionModel.TraceLineMsg(ex.Message);
        return workOffzs;
      }
    }
    /// <summary>
    /// Emits an absolute G10 L2 line with X and Y from the list entry and the shared Z, for example
    /// "G90 G10 L2 P1 X10.5 Y20 Z-40".
    /// </summary>
    private void GenWCSFn(StringBuilder sb, int i, string Pcode, decimal WorkOffset)
    {
      sb.Append("G90 G10 L2 ").Append(Pcode).Append(" X")
        .Append(this.WCSList[i].X).Append(" Y")
        .Append(this.WCSList[i].Y).Append(" Z").AppendLine(WorkOffset.ToString());
    }
    public static string InsertWKOffsetToGCode(string gcode, string wkOffsetCode)
    {
      if (!gcode.Contains("O"))
      {
        return gcode;
      }
      //cut header
      int linenum = gcode.IndexOf("O");
      string Header = gcode.Substring(0, linenum + 1);
      string GCodeData = gcode.Substring(linenum + 1);
      //devide to lines
      string[] linearr = GCodeData.Split(new char[] { '\n', '\r', ' ' });
      return gcode;
    }
    #endregion
  }
}
