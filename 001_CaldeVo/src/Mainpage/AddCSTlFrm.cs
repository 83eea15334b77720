/*
 * A Windows Forms editor for shop tools that keeps each unit's tools in a pair of database tables,
 * one for inch and one for mm. The grid is filled from the current unit's tool table, and clicking
 * a row copies it into the editing panel, where ShowCurrentRowData sets the name box and its
 * TextChanged handler picks the picture through ToShowImg. Add/Update checks the inputs, then
 * SaveData inserts or updates the tool row, two feed/speed rows and, for taps, a pitch row, and
 * finally reloads the grid with the saved tool selected. The unit radio buttons switch CStable,
 * tapTable and UnitIsInch together, then reload the grid. Every table name is spliced into the SQL
 * text, so those fields must hold one of the fixed names set in SetInchChecked or SetmmChecked.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class AddCSTlFrm : MyBaseForm
    {
        #region Variable Definition
        /// <summary>
        /// Tool number parsed from TlNoTxtBox on each text change; only the INSERT in SaveData uses
        /// it, and the other statements use the box text.
        /// </summary>
        private int toolNo = 0;
        /// <summary>
        /// Frame image drawn behind every tool picture in the grid's image column; it is loaded
        /// once when the form loads.
        /// </summary>
        private Image bttn1Img = null;
        /// <summary>
        /// Picture file name for the tool type now in NameCombBox, set by ToShowImg. SaveData
        /// writes it to the Picture column and maps it to TlPicID through GetPicID, and it is empty
        /// when the name matches no known type.
        /// </summary>
        private string imgName = string.Empty;
        /// <summary>
        /// Chooses CSFeedSpeedInch or CSFeedSpeedmm in SaveData; it is kept in step with the radio
        /// buttons by SetInchChecked and SetmmChecked.
        /// </summary>
        private bool UnitIsInch = true;
        /// <summary>
        /// Name of the tool table for the current unit; it is pasted into every tool SELECT,
        /// UPDATE, INSERT and delete.
        /// </summary>
        private string CStable = null;
        /// <summary>
        /// Name of the tap pitch table for the current unit, set together with CStable.
        /// </summary>
        private string tapTable = null;
        #endregion

        #region Initialization
        public AddCSTlFrm()
        {
            InitializeComponent();
        }
        
        private void AddCSTlFrm_Load(object sender, EventArgs e)
        {
            // The path is relative, so it resolves against the process's current directory at load
            // time; the closing handler sets that directory back to Program.TWMDirPath.
            bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");
            
            // Inch is the starting unit, so the grid first shows the inch tool table.
            SetInchChecked();            
            CStable = "CSToolInch";
            ReadDataFrmDB();
        }

        /// <summary>
        /// Sets both radio buttons and all three unit-dependent fields in one place, so the table
        /// names can never disagree with the checked unit.
        /// </summary>
        private void SetInchChecked()
        {
            InchRadBttn.Checked = true;
            mmRadBttn.Checked = false;
            UnitIsInch = true;
            CStable = "CSToolInch";
            tapTable = "CSTapPitchInch";
        }

        private void SetmmChecked()
        {
            InchRadBttn.Checked = false;
            mmRadBttn.Checked = true;
            UnitIsInch = false;
            CStable = "CSToolmm";
            tapTable = "CSTapPitchmm";
        }

        /// <summary>
        /// Reloads the whole grid from the current unit's tool table, sorted by tool number, and
        /// then refreshes the editing panel from whichever row is current.
        /// </summary>
        private void ReadDataFrmDB()
        {
            using (SqlConnection MyConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder mySql = new StringBuilder();
                // The SELECT column order must match the grid's column order, because the loop
                // below writes reader column i into grid column i.
                mySql.Append("SELECT [ToolNum],[Picture],[Name],[Dia],[MinLen],[Description],[TlPicID] FROM [dbo].[");
                mySql.Append(this.CStable);
                mySql.AppendLine("]");
                mySql.AppendLine("ORDER BY [ToolNum] ASC");

                SqlCommand MyCommand = MyConnection.CreateCommand();
                MyCommand.CommandText = mySql.ToString();
                MyConnection.Open();
                using (SqlDataReader rdr = MyCommand.ExecuteReader())
                {
                    int r = 0;
                    // Setting the row count to zero clears the old rows first, so switching units
                    // never leaves rows from the other table behind.
                    dgv1.RowCount = 0;
                    while (rdr.Read())
                    {
                        // The grid grows by one row for each record read, so r is always the index
                        // of the row just added.
                        dgv1.RowCount += 1;
                        dgv1[0, r].Value = myConvertor.ToInt32(rdr[0]);     //Tool No.
                        dgv1[1, r].Value = myConvertor.ToString(rdr[1]);    //pictuter name
                        dgv1[2, r].Value = myConvertor.ToString(rdr[2]);    //Tool name
                        dgv1[3, r].Value = myConvertor.ToDecimal(rdr[3]);   //Diameter
                        dgv1[4, r].Value = myConvertor.ToDecimal(rdr[4]);   //Min.Length
                        dgv1[5, r].Value = myConvertor.ToString(rdr[5]);    //Description
                        dgv1[6, r].Value = myConvertor.ToString(rdr[6]);    //TlPicID
                        r++;
                    }
                    rdr.Close();
                }
                MyConnection.Close();
            }
            // With no rows this ends in ResetEmpty, which clears the panel.
            ShowCurrentRowData();
        }

        /// <summary>
        /// Same reload as the overload above, but it also moves the current cell to the row whose
        /// tool number text equals toolNum, so that row is the one shown in the panel afterwards.
        /// </summary>
        private void ReadDataFrmDB(string toolNum)
        {
            using (SqlConnection MyConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder mySql = new StringBuilder();
                mySql.Append("SELECT [ToolNum],[Picture],[Name],[Dia],[MinLen],[Description],[TlPicID] FROM [dbo].[");
                mySql.Append(this.CStable);
                mySql.AppendLine("]");
                mySql.AppendLine("ORDER BY [ToolNum] ASC");

                SqlCommand MyCommand = MyConnection.CreateCommand();
                MyCommand.CommandText = mySql.ToString();
                MyConnection.Open();
                using (SqlDataReader rdr = MyCommand.ExecuteReader())
                {
                    int r = 0;
                    dgv1.RowCount = 0;
                    while (rdr.Read())
                    {
                        dgv1.RowCount += 1;
                        dgv1[0, r].Value = myConvertor.ToInt32(rdr[0]);     //Tool No.
                        dgv1[1, r].Value = myConvertor.ToString(rdr[1]);    //pictuter name
                        dgv1[2, r].Value = myConvertor.ToString(rdr[2]);    //Tool name
                        dgv1[3, r].Value = myConvertor.ToDecimal(rdr[3]);   //Diameter
                        dgv1[4, r].Value = myConvertor.ToDecimal(rdr[4]);   //Min.Length
                        dgv1[5, r].Value = myConvertor.ToString(rdr[5]);    //Description
                        dgv1[6, r].Value = myConvertor.ToString(rdr[6]);    //TlPicID
                        // The comparison is textual: the stored number 12 matches "12" but not
                        // "012", and if nothing matches this method does not move the current
                        // cell.
                        if (dgv1[0, r].Value.ToString() == toolNum)
                        {
                            dgv1.CurrentCell = dgv1[0, r];
                        }
                        r++;
                    }
                    rdr.Close();
                }
                MyConnection.Close();
            }
            ShowCurrentRowData();
        }

        #endregion

        #region EventHandler

        private void CloseBttn_Click(object sender, EventArgs e)
        {
            // Exit is a member of the base form; it is also set in the FormClosing handler.
            this.Exit = true;
           Close();
        }

        /// <summary>
        /// Loads the picture for a file name into the preview box and returns the same name, so
        /// callers can assign imgName in the same statement.
        /// </summary>
        private string ShowImg(string ImgName)
        {
            pictureBox1.Image = myGetImage.GetImage(myFunctionModel.GetTlImgPath(ImgName));
            return ImgName;
        }

        /// <summary>
        /// The pitch label, box and type selector are shown only when the tool name is "Tap" in any
        /// letter case, and hidden for every other name, including an empty one.
        /// </summary>
        private void ShowTPILabelCombox()
        {
            if (NameCombBox.Text.ToUpper() == "TAP")
            {
                TPIlabel.Visible = true;
                TPItextBox.Visible = true;
                PitchTypeLab.Visible = true;
                PitchTypeComBox.Visible = true;
            }
            else
            {
                TPIlabel.Visible = false;
                TPItextBox.Visible = false;
                PitchTypeLab.Visible = false;
                PitchTypeComBox.Visible = false;
            }
        }
        /// <summary>
        /// Fills the pitch box and the pitch-type selector from the tap table for one tool; any
        /// database error is shown in MsgLab instead of being thrown.
        /// </summary>
        private void GetCurrentRowTapData(string toolNo)
        {
            try
            {
                // Both controls are cleared first, so a tap with no pitch row shows empty fields
                // rather than the previous tool's values.
                PitchTypeComBox.Text = "";
                TPItextBox.Text = "";
                using (SqlConnection MyConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder mySql = new StringBuilder();
                    mySql.Append("SELECT [PitchValue],[PitchType] FROM [dbo].[");
                    mySql.Append(this.tapTable);
                    mySql.AppendLine("]");
                    mySql.Append("WHERE [ToolID] = @ToolID");

                    SqlCommand MyCommand = MyConnection.CreateCommand();
                    MyCommand.CommandText = mySql.ToString();
                    // Unlike the other statements in this form, the tool ID here is passed as a
                    // parameter; a null argument becomes DBNull.
                    MyCommand.Parameters.AddWithValue("@ToolID", (object)toolNo ?? DBNull.Value);
                    MyConnection.Open();
                    using (SqlDataReader rdr = MyCommand.ExecuteReader())
                    {
                        String pt;
                        // If several rows match, each one overwrites the fields, so the last row
                        // read is the one shown.
                        while (rdr.Read())
                        {
                            TPItextBox.Text = myConvertor.ToString(rdr[0]);
                            pt = myConvertor.ToString(rdr[1]);
                            // A stored type of "0" selects the first item ("TPI") and "1" selects
                            // the second ("Pitch [mm]"); any other value leaves the selector
                            // blank.
                            if (pt == "0")
                            {
                                PitchTypeComBox.SelectedIndex = 0;
                                PitchTypeComBox.Text = PitchTypeComBox.Items[0].ToString();
                            }
                            else if (pt == "1")
                            {
                                PitchTypeComBox.SelectedIndex = 1;
                                PitchTypeComBox.Text = PitchTypeComBox.Items[1].ToString();
                            }
                        }
                        rdr.Close();
                    }
                    MyConnection.Close();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Maps the tool name to its picture file by comparing upper-cased text, so "drill" and
        /// "DRILL" both give Dr_1.jpg. The names here match the items in NameCombBox, and every
        /// file name returned here is also a case in GetPicID.
        /// </summary>
        private void ToShowImg()
        {
            string toolName = NameCombBox.Text.ToUpper();
            if (toolName == "Ballnose End Mill".ToUpper())
            {
                imgName = ShowImg("Mb_1.jpg");
            }
            else if (toolName == "Boring".ToUpper())
            {
                imgName = ShowImg("Bg_1.jpg");
            }
            else if (toolName == "Chamfer Drill".ToUpper())
            {
                imgName = ShowImg("Dc_1.jpg");
            }
            else if (toolName == "Common Cavity".ToUpper())
            {
                imgName = ShowImg("Yc_1.jpg");
            }
            else if (toolName == "Drill".ToUpper())
            {
                imgName = ShowImg("Dr_1.jpg");
            }
            else if (toolName == "Drill-Mill".ToUpper())
            {
                imgName = ShowImg("Dm_1.jpg");
            }
            else if (toolName == "End Mill Finishing".ToUpper())
            {
                imgName = ShowImg("Mef_1.jpg");
            }
            else if (toolName == "End Mill Roughing".ToUpper())
            {
                imgName = ShowImg("Mer_1.jpg");
            }
            else if (toolName == "Engraver".ToUpper())
            {
                imgName = ShowImg("Eng_1.jpg");
            }
            else if (toolName == "Face Burnishing".ToUpper())
            {
                imgName = ShowImg("Bf_1.jpg");
            }
            else if (toolName == "Indexable Ballnose Mill".ToUpper())
            {
                imgName = ShowImg("Mbi_1.jpg");
            }
            else if (toolName == "Indexable Chamfer Mill".ToUpper())
            {
                imgName = ShowImg("Msi-d1.jpg");
            }
            else if (toolName == "Indexable Drill".ToUpper())
            {
                imgName = ShowImg("Dri_1.jpg");
            }
            else if (toolName == "Indexable Drill-Mill".ToUpper())
            {
                imgName = ShowImg("Dmi_1.jpg");
            }
            else if (toolName == "Indexable End Mill".ToUpper())
            {
                imgName = ShowImg("Mei-d1.jpg");
            }
            else if (toolName == "Indexable Face Mill".ToUpper())
            {
                imgName = ShowImg("Mf_1.jpg");
            }
            else if (toolName == "Indexable Porting".ToUpper())
            {
                imgName = ShowImg("Poi_1.jpg");
            }
            else if (toolName == "Indexable Thread Mill".ToUpper())
            {
                imgName = ShowImg("Thm_1.jpg");
            }
            else if (toolName == "Indexable Undercut Mill".ToUpper())
            {
                imgName = ShowImg("Mui-d1.jpg");
            }
            else if (toolName == "Inside Burnishing".ToUpper())
            {
                imgName = ShowImg("Bi_1.jpg");
            }
            else if (toolName == "O-Ring Making".ToUpper())
            {
                imgName = ShowImg("OMP_1.jpg");
            }
            else if (toolName == "Other Cavity".ToUpper())
            {
                imgName = ShowImg("Ya_1.jpg");
            }
            else if (toolName == "Outside Burnishing".ToUpper())
            {
                imgName = ShowImg("Bo_1.jpg");
            }
            else if (toolName == "Porting".ToUpper())
            {
                imgName = ShowImg("Po_1.jpg");
            }
            else if (toolName == "Reamer".ToUpper())
            {
                imgName = ShowImg("Rm_1.jpg");
            }
            else if (toolName == "Rounded End Mill".ToUpper())
            {
                imgName = ShowImg("Meo_1.jpg");
            }
            else if (toolName == "Step Drill".ToUpper())
            {
                imgName = ShowImg("Ds_1.jpg");
            }
            else if (toolName == "Sun Cavity".ToUpper())
            {
                imgName = ShowImg("Ys_1.jpg");
            }
            else if (toolName == "Tap".ToUpper())
            {
                imgName = ShowImg("Tht_3.jpg");
            }
            else if (toolName == "Tapered End Mill".ToUpper())
            {
                imgName = ShowImg("Met_1.jpg");
            }
            else if (toolName == "Thread Mill".ToUpper())
            {
                imgName = ShowImg("Thms_1.jpg");
            }
            else if (toolName == "Undercut Mill".ToUpper())
            {
                imgName = ShowImg("Mu_1.jpg");
            }
            else
            {
                // Text that matches no tool type clears both the picture and imgName, so a save
                // made in this state stores an empty picture name and GetPicID returns an empty
                // ID.
                pictureBox1.Image = null;
                imgName = string.Empty;
            }
            // Tap visibility is updated on every name change, whether or not the name matched a
            // known type.
            ShowTPILabelCombox();
        }

        /// <summary>
        /// SelectedIndexChanged, Validated and TextChanged all route to ToShowImg, so the picture
        /// and imgName follow both list picks and typed text.
        /// </summary>
        private void NameCombBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            ToShowImg();
        }

        /// <summary>
        /// Turns a picture file name from ToShowImg into the ID string stored in the TlPicID
        /// column; a name not listed, including an empty one, gives an empty string.
        /// </summary>
        private string GetPicID(string ImageName)
        {
            switch(ImageName)
	        {
                case "Mb_1.jpg":
                    return "1_5_1";
                
                case "Bg_1.jpg":
                    return "7_1";
                
                case "Dc_1.jpg":
                    return "3_3_1";
                
                case "Yc_1.jpg":
                    return "4_1_1";
                
                case "Dr_1.jpg":
                    return "3_1_1";
                
                case "Dm_1.jpg":
                    return "2_2_1";
                
                case "Mef_1.jpg":
                    return "1_1_1";
                
                case "Mer_1.jpg":
                    return "1_9_1";
                
                case "Eng_1.jpg":
                    return "9_1";
                
                case "Bf_1.jpg":
                    return "15_2_1";
                
                case "Mbi_1.jpg":
                    return "1_6_1";
                
                case "Msi-d1.jpg":
                    return "1_3_13_1";
                
                case "Dri_1.jpg":
                    return "3_4_1";
                
                case "Dmi_1.jpg":
                    return "2_1_1";
                
                case "Mei-d1.jpg":
                    return "1_4_13_1";
                
                case "Mf_1.jpg":
                    return "1_2_1";
                
                case "Poi_1.jpg":
                    return "6_1_1";
                
                case "Thm_1.jpg":
                    return "5_2_1";
                
                case "Mui-d1.jpg":
                    return "1_10_13_1";
                
                case "Bi_1.jpg":
                    return "15_1_1";
                
                case "OMP_1.jpg":
                    return "11_1";
                
                case "Ya_1.jpg":
                    return "4_3_1";
                
                case "Bo_1.jpg":
                    return "15_3_1";
                
                case "Po_1.jpg":
                    return "6_2_1";
                
                case "Rm_1.jpg":
                    return "13_1";
                
                case "Meo_1.jpg":
                    return "1_7_1";
                
                case "Ds_1.jpg":
                    return "3_2_1";
                
                case "Ys_1.jpg":
                    return "4_2_1";
                
                case "Tht_3.jpg":
                    return "5_1_3";
                
                case "Met_1.jpg":
                    return "1_8_1";
                
                case "Thms_1.jpg":
                    return "5_3_1";
                
                case "Mu_1.jpg":
                    return "1_12_1";
            }
            return "";
        }

        /// <summary>
        /// Keeps toolNo in step with the box. If the conversion throws, the user is told and the
        /// box is cleared, and clearing it raises this handler again with empty text.
        /// </summary>
        private void TlNoTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                toolNo = myConvertor.ToInt16(TlNoTxtBox.Text);
            }
            catch
            {
                MessageBox.Show("Input integer number!");
                TlNoTxtBox.Text = "";
            }
            
        }

        private void DiaTxtBox_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        /// <summary>
        /// Checks the required fields in a fixed order and reports only the first missing one in
        /// MsgLab. Minimum length and description may be left empty. Any exception thrown while
        /// saving is also shown in MsgLab.
        /// </summary>
        private void AddUpdateBttn_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            try
            {
                if (TlNoTxtBox.Text == "")
                {
                    MsgLab.Text = "Input tool number!";
                }
                else if ((NameCombBox.Text == ""))
                {
                    MsgLab.Text = "Select tool type!";
                }
                else if ((DiaTxtBox.Text == ""))
                {
                    MsgLab.Text = "Input diameter!";
                }
                else if ((SpeedTxtBoxAl.Text == ""))
                {
                    MsgLab.Text = "Input Speed for Aluminum 6061T6!";
                }
                else if ((SpeedTxtBoxSteel.Text == ""))
                {
                    MsgLab.Text = "Input Speed for Steel 44W!";
                }
                else if ((FeedTxtBoxAl.Text == ""))
                {
                    MsgLab.Text = "Input Feed for Aluminum 6061T6!";
                }
                else if ((FeedTxtBoxSteel.Text == ""))
                {
                    MsgLab.Text = "Input Feed for Steel 44W";
                }
                else if (NameCombBox.Text.ToUpper() == "TAP")
                {
                    if (PitchTypeComBox.Text == "")
                    {
                        MsgLab.Text = "Please select the pitch type!";
                    }
                    else if ((TPItextBox.Text == ""))
                    {
                        if (PitchTypeComBox.Text == PitchTypeComBox.Items[0].ToString())
                        {
                            MsgLab.Text = "Input TPI";
                        }
                        else
                        {
                            MsgLab.Text = "Input Pitch [mm]";
                        }
                    }
                    else
                    {
                        SaveData();
                    }
                    
                }
                else
                {
                    SaveData();
                }
                

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside the quoted SQL literals built below;
        /// for example, O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the tool row, then both feed/speed rows, then the tap row if the tool is a tap,
        /// and finally reloads the grid with this tool selected. Each write is an upsert: it
        /// updates the row when one exists for the key and inserts one otherwise.
        /// </summary>
        private void SaveData()
        {
            StringBuilder mySql = new StringBuilder();
            // The row counts as existing only when the looked-up value's text equals the box text
            // exactly; any other result takes the INSERT branch.
            if (SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect(CStable, "ToolNum", "ToolNum", TlNoTxtBox.Text), myStaticVar.ConnStrTWMDB).ToString()
                == TlNoTxtBox.Text)
            {
                mySql.Append("UPDATE [dbo].[").Append(CStable).Append("]");
                mySql.Append("SET [Name] = '").Append(SqlText(NameCombBox.Text)).Append("', [Dia] ='");
                mySql.Append(SqlText(DiaTxtBox.Text)).Append("', [MinLen] ='").Append(SqlText(MinLenTxtBox.Text)).Append("', [TlPicID] ='");
                // imgName is not passed through SqlText; it only ever holds one of the fixed file
                // names set in ToShowImg.
                mySql.Append(GetPicID(imgName)).Append("', [Picture]='").Append(imgName);
                mySql.Append("', [Description]='").Append(SqlText(richTextBoxEx1.Text)).AppendLine("'");
                mySql.Append("WHERE [ToolNum] = '").Append(SqlText(TlNoTxtBox.Text)).Append("'");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());

            }
            else
            {
                // The builder is still empty here; clearing it just keeps this branch independent
                // of the one above.
                mySql.Remove(0, mySql.Length);
                mySql.Append("INSERT INTO [dbo].[").Append(CStable).Append("]");
                mySql.Append("([ToolNum],[Name],[Dia],[MinLen],[TlPicID],[Picture],[Description])");
                mySql.Append("VALUES('");
                // The INSERT takes the number parsed into toolNo, while every WHERE clause in this
                // form uses the raw box text.
                mySql.Append(toolNo).Append("','").Append(SqlText(NameCombBox.Text)).Append("','");
                mySql.Append(SqlText(DiaTxtBox.Text)).Append("','");
                mySql.Append(SqlText(MinLenTxtBox.Text)).Append("','");
                mySql.Append(GetPicID(imgName)).Append("','");
                mySql.Append(imgName).Append("','");
                mySql.Append(SqlText(richTextBoxEx1.Text)).Append("')");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());
            }

            string feedspeedTable = "CSFeedSpeedInch";
            if (!UnitIsInch)
            {
                feedspeedTable = "CSFeedSpeedmm";
            }
            // Material ID 1 goes with the Alum 6061T6 boxes and ID 2 with the Steel 44W boxes;
            // each gets its own row keyed by tool and material.
            string materialID = "1";
            SaveFeedSpeed(feedspeedTable, materialID, FeedTxtBoxAl.Text, SpeedTxtBoxAl.Text);
            materialID = "2";
            SaveFeedSpeed(feedspeedTable, materialID, FeedTxtBoxSteel.Text, SpeedTxtBoxSteel.Text);

            if (NameCombBox.Text.ToUpper() == "TAP")
            {
                String pitchType;
                // Any selection other than the first item, including text typed into the selector,
                // is stored as pitch type "1".
                if (PitchTypeComBox.Text == PitchTypeComBox.Items[0].ToString())
                {
                    pitchType = "0";        //"TPI"
                }
                else
                {
                    pitchType = "1";        //"Pitch[mm]"
                }

                // Same textual existence check as for the tool row, but against the ToolID column
                // of the tap table.
                if (SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect(tapTable, "ToolID", "ToolID", TlNoTxtBox.Text), myStaticVar.ConnStrTWMDB).ToString()
                    == TlNoTxtBox.Text)
                {
                    mySql.Remove(0, mySql.Length);
                    mySql.Append("UPDATE [dbo].[").Append(tapTable).Append("]");
                    mySql.Append("SET [PitchValue] = '").Append(SqlText(TPItextBox.Text)).Append("', [PitchType] ='");
                    mySql.Append(pitchType).AppendLine("'");
                    mySql.Append("WHERE [ToolID] = '").Append(SqlText(TlNoTxtBox.Text)).Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());

                }
                else
                {
                    mySql.Remove(0, mySql.Length);
                    mySql.Append("INSERT INTO [dbo].[").Append(tapTable).Append("]");
                    mySql.Append("([ToolID],[PitchValue],[PitchType])");
                    mySql.Append("VALUES('");
                    mySql.Append(SqlText(TlNoTxtBox.Text)).Append("','");
                    mySql.Append(SqlText(TPItextBox.Text)).Append("','");
                    mySql.Append(pitchType).Append("')");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());
                }
            }

            // Rebuilds the grid so the saved values are shown and the saved tool's row becomes
            // current. The call after it repeats the panel refresh that ReadDataFrmDB already ends
            // with.
            ReadDataFrmDB(TlNoTxtBox.Text);
            ShowCurrentRowData();
        }

        /// <summary>
        /// Upserts one feed/speed row keyed by the tool number in TlNoTxtBox and the given material
        /// ID.
        /// </summary>
        private void SaveFeedSpeed(string table, string materialID, string feed, string speed)
        {
            if (CheckFdSpdExist(table, materialID))
            {
                UpdateFeedSpeed(table, materialID, feed, speed);
            }
            else
            {
                AddFeedSpeed(table, materialID, feed, speed);
            }
        }

        /// <summary>
        /// Builds a lookup for the tool and material pair and returns what
        /// SQLFunctions.ChkTrueFalse reports for it.
        /// </summary>
        private bool CheckFdSpdExist(string table, string MaterialID)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("SELECT [ToolID],[MaterialID] FROM [dbo].[").Append(table).AppendLine("]");
            mySql.Append("WHERE [ToolID] ='").Append(SqlText(TlNoTxtBox.Text)).Append("' AND [MaterialID]='").Append(SqlText(MaterialID)).Append("'");
            return SQLFunctions.ChkTrueFalse(mySql.ToString());
        }

        /// <summary>
        /// Overwrites feed and speed for the existing row of this tool and material; the tool
        /// number comes from TlNoTxtBox, not from a parameter.
        /// </summary>
        private void UpdateFeedSpeed(string table, string materialID, string feed, string speed)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("UPDATE [dbo].[").Append(table).Append("]");
            mySql.Append("SET [Feed] = '").Append(SqlText(feed)).Append("', [Speed] ='").Append(SqlText(speed)).AppendLine("'");
            mySql.Append("WHERE [ToolID] = '").Append(SqlText(TlNoTxtBox.Text)).Append("' AND [MaterialID] = '").Append(SqlText(materialID)).Append("'");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());
        }
        
        /// <summary>
        /// Inserts a new feed/speed row; the values are written as quoted strings, just like the
        /// other columns in this form.
        /// </summary>
        private void AddFeedSpeed(string table, string materialID, string feed, string speed)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("INSERT INTO [dbo].[").Append(table).Append("]");
            mySql.Append("([ToolID], [MaterialID],[Feed],[Speed])");
            mySql.Append("VALUES('");
            mySql.Append(SqlText(TlNoTxtBox.Text)).Append("','");
            mySql.Append(SqlText(materialID)).Append("','");
            mySql.Append(SqlText(feed)).Append("','");
            mySql.Append(SqlText(speed)).Append("')");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySql.ToString());
        }

        /// <summary>
        /// Deletes the grid's current tool after a Yes/No confirmation, then reloads the grid.
        /// Nothing happens when the grid is empty.
        /// </summary>
        private void DelBttn_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            if (dgv1.RowCount > 0)
            {
                // Uses the grid's current row, not the panel's tool number box, so edits typed in
                // the panel do not change which tool gets deleted.
                string sDelNum = dgv1[0,dgv1.CurrentRow.Index].Value.ToString(); 
                string mySql = "Do you want to delete No." + sDelNum + " CS tool?";
                string camap = "Delete a CS Tool";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(mySql, camap, buttons, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SQLFunctions.Delete(CStable, "ToolNum", sDelNum);
                    ReadDataFrmDB();
                }
            }
        }

        /// <summary>
        /// Draws the image column (index 1) by hand: a frame image inset 1 pixel, with the tool
        /// picture inside it inset 6 pixels. Header cells (row index below zero) and all other
        /// columns are left to normal painting.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                // For a 65 by 65 cell the frame is drawn at offset 1,1 with size 65-2-1 = 62
                // square, and the picture at offset 6,6 with size 65-12-1 = 52 square.
                int distance = 6;
                int drawPosition = 1; //need deduct 1 pixel
                int drawWidth = 2; //need deduct 2 pixels
                if (e.ColumnIndex == 1)
                {
                    // The cell's default painting is done first, so cells with no picture name
                    // still get their background and borders.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= dgv1.RowCount - 1
                        && dgv1[e.ColumnIndex, e.RowIndex].Value != null
                        && dgv1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        Image img1 = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[e.ColumnIndex, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + drawPosition, e.CellBounds.Top + drawPosition,
                         e.CellBounds.Width - drawWidth - drawPosition, e.CellBounds.Height - drawWidth - drawPosition);
                        e.Graphics.DrawImage(img1, e.CellBounds.Left + distance, e.CellBounds.Top + distance,
                         e.CellBounds.Width - 2 * distance - drawPosition, e.CellBounds.Height - 2 * distance - drawPosition);
                    }
                    // Marking the event handled stops the grid from painting the cell again on top
                    // of the images, which would also show the picture name as text.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the tool number, name, diameter, length, description and picture. Clearing the
        /// name raises TextChanged, which runs ToShowImg and so clears imgName too. The feed, speed
        /// and pitch boxes are not cleared here.
        /// </summary>
        private void ResetEmpty()
        {
            CleanUpMsg();
            try
            {
                TlNoTxtBox.Text = string.Empty;
                DiaTxtBox.Text = string.Empty;
                MinLenTxtBox.Text = string.Empty;

                NameCombBox.Text = string.Empty;
                pictureBox1.Image = null;

                richTextBoxEx1.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ResetBttn_Click(object sender, EventArgs e)
        {
            ResetEmpty();
        }
        
        /// <summary>
        /// Copies the current row's number, name, diameter, length and description into the panel;
        /// the picture is not read from the grid but derived from the name through NameCombBox's
        /// TextChanged handler. It assumes a current row exists whenever the grid has rows.
        /// </summary>
        private void ShowCurrentRowData()
        {
            if (dgv1.RowCount > 0)
            {
                int RowNum = dgv1.CurrentRow.Index;
                TlNoTxtBox.Text = dgv1[0, RowNum].Value.ToString();        //Tool No.
                NameCombBox.Text = dgv1[2, RowNum].Value.ToString();        //Tool Name
                DiaTxtBox.Text = dgv1[3, RowNum].Value.ToString();          //Diameter
                MinLenTxtBox.Text = dgv1[4, RowNum].Value.ToString();       //Min.Length
                richTextBoxEx1.Text = dgv1[5, RowNum].Value.ToString();     //Description

                ShowTPILabelCombox();
                // Pitch data is read from the tap table only for taps; for other tools the pitch
                // fields keep whatever they last held, hidden.
                if (NameCombBox.Text.ToUpper() == "TAP")
                {
                    GetCurrentRowTapData(TlNoTxtBox.Text);
                }
            }
            else
            {
                ResetEmpty();
            }
        }

        /// <summary>
        /// Runs for clicks on any cell, including header clicks, and always shows the grid's
        /// current row, not necessarily the clicked cell's row.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowCurrentRowData();
        }

        private void NameCombBox_Validated(object sender, EventArgs e)
        {
            ToShowImg();
        }

        private void NameCombBox_TextUpdate(object sender, EventArgs e)
        {
            ToShowImg();
        }

        private void NameCombBox_TextChanged(object sender, EventArgs e)
        {
            ToShowImg();
        }

        private void TPItextBox_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }
        /// <summary>
        /// Shared check for the numeric boxes. When either helper check returns early, no
        /// conversion is tried. Otherwise the text is converted only to see whether it throws, the
        /// result is discarded, and on failure the user is told and the box is cleared.
        /// </summary>
        private void CheckInputDecimal(TextBoxEx tb)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(tb))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(tb))
                {
                    return;
                }
                myConvertor.ToDecimal(tb.Text);
            }
            catch
            {
                MessageBox.Show("Input decimal number!");
                tb.Text = "";
            }
        }

        private void MinLenTxtBox_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        private void SpeedTxtBoxAl_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        private void FeedTxtBoxAl_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        private void SpeedTxtBoxSteel_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        private void FeedTxtBoxSteel_TextChanged(object sender, EventArgs e)
        {
            CheckInputDecimal(sender as TextBoxEx);
        }

        /// <summary>
        /// Switches to the inch tables and reloads the grid, which also refreshes the panel from
        /// the first or current row.
        /// </summary>
        private void InchRadBttn_Click(object sender, EventArgs e)
        {
            SetInchChecked();            
            ReadDataFrmDB();
        }

        /// <summary>
        /// Switches to the mm tables and reloads, mirroring the inch handler.
        /// </summary>
        private void mmRadBttn_Click(object sender, EventArgs e)
        {
            SetmmChecked();            
            ReadDataFrmDB();
        }

        #endregion

        private void AddCSTlFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Puts the working directory back to Program.TWMDirPath, which the relative picture
            // path used at load depends on.
            Directory.SetCurrentDirectory(Program.TWMDirPath);
            Exit = true;
        }
        
    }
}
