/*
 * Reads presetter settings from MiscString and extracts tool length and diameter from text sent by
 * a tool presetter. IsLenDiaFormatSetup must run first, because it loads the field positions and
 * the X input mode that ParseLenDiaData relies on. ParsePresetterData splits the text into decimal
 * numbers. ParseLenDiaData then picks length and diameter out of that list by position, doubling
 * the value when the presetter reports a radius.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace CaldeVo.Common
{
  public class PresetterHandler
  {
    #region constant
    public const string Dia = "Dia";
    public const string Rad = "Rad";
    /// <summary>
    /// Marks a position that was not loaded from the database.
    /// </summary>
    private const int DEFAULT_VALUE = -1;
    private const string PrstrXInput ="PrstrXInput";
    #endregion
    #region field
    private int myprstrLenID = DEFAULT_VALUE;
    private int myprstrDiaID = DEFAULT_VALUE;
    private int myprstrAngle1ID = DEFAULT_VALUE;
    private int myprstrAngle2ID = DEFAULT_VALUE;
    private int myprstrRadiusID = DEFAULT_VALUE;
    /// <summary>
    /// Holds the Dia or Rad mode and stays empty until ReadDataFromDB runs.
    /// </summary>
    private string myXInput = "";
    #endregion
    #region property
    public string XInput
    {
      get { return myXInput; }
    }
    public int PrstrLenID
    {
      get { return myprstrLenID; }
    }
    public int PrstrDiaID
    {
      get { return myprstrDiaID; }
    }
    public int prstAngle1ID
    {
      get { return myprstrAngle1ID; }
    }
    public int prstAngle2ID
    {
      get { return myprstrAngle2ID; }
    }
    public int prstRadiusID
    {
      get { return myprstrRadiusID; }
    }
    #endregion
    #region initialize
    public PresetterHandler()
    {
    }
    #endregion

    #region method
    /// <summary>
    /// Each position is overwritten only when its row returns a non-null value, so missing settings
    /// keep -1. An exception is only traced, which leaves whatever values were read before it.
    /// </summary>
    private void ReadDataFromDB()
    {
      try
      {
        object val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrLenID"),
          myStaticVar.ConnStrTWMDB);
        if (val != DBNull.Value)
        {
          myprstrLenID = myConvertor.ToInt16(val);
        }
        val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrDiaID"),
          myStaticVar.ConnStrTWMDB);
        if (val != DBNull.Value)
        {
          myprstrDiaID = myConvertor.ToInt16(val);
        }
        val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrAngle1ID"),
          myStaticVar.ConnStrTWMDB);
        if (val != DBNull.Value)
        {
          myprstrAngle1ID = myConvertor.ToInt16(val);
        }
        val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrAngle2ID"),
          myStaticVar.ConnStrTWMDB);
        if (val != DBNull.Value)
        {
          myprstrAngle2ID = myConvertor.ToInt16(val);
        }
        val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrRadiusID"),
          myStaticVar.ConnStrTWMDB);
        if (val != DBNull.Value)
        {
          myprstrRadiusID = myConvertor.ToInt16(val);
        }

        GetPresetterInputMethod();
      }
      catch (Exception ex)
      {
        myFunctionModel.TraceLineMsg(ex.Message);
      }
    }
    /// <summary>
    /// When the PrstrXInput setting is missing, it is stored as Rad (update first, insert if no row
    /// changed) and Rad is used.
    /// </summary>
    private void GetPresetterInputMethod()
    {
      object val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", PrstrXInput), myStaticVar.ConnStrTWMDB);
      if (val == DBNull.Value)
      {
        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString", "Value", Rad, "Name", PrstrXInput)) != 1)
        {
          SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", PrstrXInput, Rad);
        }
        myXInput = Rad;
      }
      else
      {
        myXInput = val.ToString();
      }
    }
    /// <summary>
    /// Returns false without loading anything when either the PrstrLenID or the PrstrDiaID name is
    /// absent. Otherwise it loads all settings and succeeds only if both positions were set.
    /// </summary>
    public bool IsLenDiaFormatSetup()
    {
      if (!SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("MiscString", "Name", "Name", "PrstrLenID")))
      {
        return false;
      }
      if (!SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("MiscString", "Name", "Name", "PrstrDiaID")))
      {
        return false;
      }
      ReadDataFromDB();
      if (myprstrLenID == DEFAULT_VALUE || myprstrDiaID == DEFAULT_VALUE)
      {
        return false;
      }
      else
      {
        return true;
      }
    }
    public void ParseLenDiaData(string content, ref decimal TlLen, ref decimal TlDia)
    {
      // Positions are 0-based indexes into the parsed list, so the list needs max + 1 entries.
      int max = Math.Max(myprstrLenID, myprstrDiaID);
      List<decimal> data = new List<decimal>();
      ParsePresetterData(data, content);
      // With too few numbers, TlLen and TlDia keep the values the caller passed in.
      if (data.Count >= max + 1)
      {
        TlLen = data[myprstrLenID];
        if (myXInput == Dia)
        {
          TlDia = data[myprstrDiaID];
        }
        else
        {
          // Example: "L 120.50 R 5.25" with length position 0, diameter position 1 and mode Rad
          // gives TlLen 120.50 and TlDia 10.50.
          TlDia = 2 * data[myprstrDiaID];
        }
      }
    }
    /// <summary>
    /// Appends each number that contains a decimal point, in order of appearance; a whole number
    /// written without a point, such as 12, is skipped. After each match the text is cut just past
    /// the matched value and searched again.
    /// </summary>
    public void ParsePresetterData(List<decimal> data, string code)
    {
      Regex re = new Regex(@"[0-9]*\.[0-9]+", RegexOptions.Compiled | RegexOptions.IgnoreCase);
      Match myMatch = re.Match(code);
      while (myMatch.Success)
      {
        string a = myMatch.Value;
        data.Add(myConvertor.ToDecimal(a));
        int idx = code.IndexOf(a);
        code = code.Substring(idx + a.Length);
        myMatch = re.Match(code);
      }
    }
    #endregion
  }
}
