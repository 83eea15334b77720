/*
 * Loads the active work coordinate offsets of one machine from MachG54G59Data at construction and
 * shows them in labels. The public WCSList is filled once by the constructor, ordered by the Gcmd
 * text, and can then be handed to other code such as the work offset generator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
  public class MachFixtureData
  {
    #region field
    private Machine machine;
    public List<WCSOffset> WCSList = new List<WCSOffset>();
    #endregion
    #region initialize
    public MachFixtureData(Machine machine)
    {
      this.machine = machine;

      GetWCSListData();
    }
    #endregion
    #region method
    private void GetWCSListData()
    {
      // Clearing first keeps a repeated load from adding duplicates.
      WCSList.Clear();

      using (SqlConnection myConnDB = new SqlConnection(myStaticVar.ConnStrTWMDB))
      {
        SqlCommand myCmd = myConnDB.CreateCommand();
        // Appending true writes the text True, compared against cmdActive. A null CNCID is sent as
        // DBNull, and under SQL Server's default null handling "= NULL" matches no row, which
        // leaves WCSList empty.
        myCmd.CommandText = "SELECT [Gcmd],[X],[Y] FROM [dbo].[MachG54G59Data] WHERE [CNCID] = @CNCID"
                      + " AND [cmdActive]='" + true + "' Order by [Gcmd]";
        myCmd.Parameters.AddWithValue("@CNCID", (object)this.machine.CNCID ?? DBNull.Value);
        myConnDB.Open();
        using (SqlDataReader myDataReader = myCmd.ExecuteReader())
        {
          while (myDataReader.Read())
          {
            WCSOffset myWCSoffset = new WCSOffset();
            myWCSoffset.Gcode = myConvertor.ToString(myDataReader[0]);
            myWCSoffset.X = myConvertor.ToDecimal(myDataReader[1]);
            myWCSoffset.Y = myConvertor.ToDecimal(myDataReader[2]);
            this.WCSList.Add(myWCSoffset);
          }
          myDataReader.Close();
        }
        myConnDB.Close();
      }
    }
    /// <summary>
    /// Joins the G-codes with commas, so G54 and G55 give "G54,G55"; an empty list leaves the label
    /// blank.
    /// </summary>
    public void ShowActiveFixtures(Label FixturesLab)
    {
      FixturesLab.Text = "";
      for (int i = 0; i < this.WCSList.Count; i++)
      {
        if (FixturesLab.Text != "")
        {
          FixturesLab.Text = FixturesLab.Text + "," + this.WCSList[i].Gcode;
        }
        else
        {
          FixturesLab.Text = this.WCSList[i].Gcode;
        }
      }
    }
    /// <summary>
    /// Shows how many active offsets were loaded, for example "2".
    /// </summary>
    public void ShowActiveFixtureCount(Label lb)
    {
      lb.Text = this.WCSList.Count.ToString();
    }
    #endregion
  }
}
