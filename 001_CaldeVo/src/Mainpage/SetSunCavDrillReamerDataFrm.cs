/*
 * Keeps a per-controller text table that gives each sun-cavity name a rough-drill depth and a
 * reamer depth, one line per cavity in the form name:rough,reamer, where an empty number means
 * none. LoadData and the Load handler both choose the file by controller type, write a default
 * table if the file is absent, and read it into content. The two-argument constructor and
 * LoadSunCavityData then copy one cavity's depths into the public fields, while Load fills the
 * grid for editing. SetContentData rebuilds content from the grid, and SaveFn writes it and
 * records it in contentOri so that closing can detect unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.IO;
using CaldeVo;

namespace CaldeVo.Mainpage
{
    public partial class SetSunCavDrillReamerDataFrm : MyBaseForm
    {
        /// <summary>
        /// The controller type picks one of these two files: "HAAS" selects the first, and any
        /// other value, null included, selects the second.
        /// </summary>
        const string HaasFilePath = @"C:\Sam\Files\HaasSunCavTlLStoTipDP.TXT";
        const string FanucFilePath = @"C:\Sam\Files\FanucSunCavTlLStoTipDP.TXT";
        /// <summary>
        /// Stays empty when only the one-argument constructor is used, in which case no depths are
        /// looked up.
        /// </summary>
        string SunCavityType = "";
        string ControllerType;
        string filePath;
        /// <summary>
        /// contentOri holds the table text as last read or saved, and content holds the working
        /// text. The Close button compares the two after rebuilding content from the grid.
        /// </summary>
        string contentOri;
        string content;

        /// <summary>
        /// Set by ParseRoughReamerDP. They keep their previous value (0 on a new form) when the
        /// requested cavity is not in the table.
        /// </summary>
        public decimal RoughLStoTipDP;
        public decimal ReamerLStoTipDP;

        /// <summary>
        /// The names that grid rows must match. Both LoadData and the Load handler append the full
        /// set, so the list may hold each name twice; Contains is unaffected by this.
        /// </summary>
        private List<string> ModNameList = new List<string>();
        /// <summary>
        /// Only records the controller type. The file is chosen and read when the form's Load event
        /// runs.
        /// </summary>
        public SetSunCavDrillReamerDataFrm(string ControllerType)
        {
            InitializeComponent();
            this.ControllerType = ControllerType;
        }

        /// <summary>
        /// Loads the table and looks up SunCavityType during construction, so the two getters can
        /// be read without showing the form. A malformed line makes ParseRoughReamerDP throw out of
        /// this constructor.
        /// </summary>
        public SetSunCavDrillReamerDataFrm(string ControllerType, string SunCavityType)
        {
            InitializeComponent();
            this.ControllerType = ControllerType;
            this.SunCavityType = SunCavityType;
            LoadData();
            ParseRoughReamerDP(SunCavityType);
        }

        /// <summary>
        /// Returns the value left by the most recent ParseRoughReamerDP call.
        /// </summary>
        public decimal getRoughLStoTipDP()
        {
            return RoughLStoTipDP;
        }

        public decimal getReamerLStoTipDP()
        {
            return ReamerLStoTipDP;
        }

        /// <summary>
        /// Performs the same lookup as the two-argument constructor, so an existing instance can be
        /// reused for another controller or cavity.
        /// </summary>
        public void LoadSunCavityData(string ControllerType, string SunCavityType)
        {
            this.ControllerType = ControllerType;
            this.SunCavityType = SunCavityType;
            LoadData();
            ParseRoughReamerDP(SunCavityType);
        }

        /// <summary>
        /// Scans content for the line whose name before the colon equals SunCavityType, then
        /// converts the two numbers after it. Example: in "SUN T-2A:1.80,1.385" the colon is at 8
        /// and the comma at 13, so the rough text is the 4 characters from index 9, "1.80", and the
        /// reamer text is "1.385". An empty field becomes 0, so "SUN T-8A:,0.752" yields rough 0
        /// and reamer 0.752. There is no try block here, so a line lacking a colon or comma throws
        /// to the caller.
        /// </summary>
        private void ParseRoughReamerDP(string SunCavityType) {
            string[] lineOfContents = content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Stops before the last element, because the table ends with a line break and the
            // split leaves an empty string after it.
            for (int i = 0, iMax = lineOfContents.Length - 1; i < iMax; i++)
            {
                string aLineOfContext = lineOfContents[i];

                int colArray1Pos = aLineOfContext.IndexOf(":");
                int colArray2Pos = aLineOfContext.IndexOf(",");

                string colArray0 = aLineOfContext.Substring(0, colArray1Pos);
                string colArray1 = aLineOfContext.Substring(colArray1Pos + 1, colArray2Pos - colArray1Pos - 1);
                string colArray2 = aLineOfContext.Substring(colArray2Pos + 1);

                // Names are compared exactly, so any difference in case or spacing means no match.
                if (SunCavityType == colArray0)
                {
                    if (colArray1 == "")
                        RoughLStoTipDP = 0;
                    else
                        RoughLStoTipDP = colArray1.ToDecimal();

                    if (colArray2 == "")
                        ReamerLStoTipDP = 0;
                    else
                        ReamerLStoTipDP = colArray2.ToDecimal();
                    // Only the first matching line counts.
                    break;

                }
            }
        }

        /// <summary>
        /// This order matches the row-index names that SetContentData writes back and the line
        /// order of both default tables.
        /// </summary>
        private void AddModName()
        {
            ModNameList.Add("SUN T-2A");
            ModNameList.Add("SUN T-3A");
            ModNameList.Add("SUN T-5A");
            ModNameList.Add("SUN T-8A");
            ModNameList.Add("SUN T-9A");
            ModNameList.Add("SUN T-10A");
            ModNameList.Add("SUN T-11A");
            ModNameList.Add("SUN T-13A");
            ModNameList.Add("SUN T-16A");
            ModNameList.Add("SUN T-17A");
            ModNameList.Add("SUN T-18A");
            ModNameList.Add("SUN T-19A");
            ModNameList.Add("SUN T-21A");
            ModNameList.Add("SUN T-22A");
            ModNameList.Add("SUN T-23A");
            ModNameList.Add("SUN T-24A");
            ModNameList.Add("SUN T-32A");
            ModNameList.Add("SUN T-33A");
            ModNameList.Add("SUN T-34A");
            ModNameList.Add("SUN T-52A");
            ModNameList.Add("SUN T-53A");
            ModNameList.Add("SUN T-54A");
            ModNameList.Add("SUN T-62A");
            ModNameList.Add("SUN T-63A");
            ModNameList.Add("SUN T-64A");
            ModNameList.Add("SUN T-162A");
            ModNameList.Add("SUN T-163A");
        }

        /// <summary>
        /// Selects and reads the table for ControllerType without touching the grid or contentOri.
        /// A missing file is first created from the built-in defaults, so the read that follows
        /// finds it.
        /// </summary>
        private void LoadData()
        {
            AddModName();


            if (ControllerType == "HAAS")
            {
                filePath = HaasFilePath;
            }
            else {
                filePath = FanucFilePath;
            }

            if (File.Exists(filePath))
            {
                ReadData();
            }
            else
            {
                // Builds the default table in memory with one AppendLine per cavity, so the text
                // ends with a line break just like a saved file.
                StringBuilder sb = new StringBuilder();

                // The HAAS defaults give several cavities a rough-drill value. The other
                // controller's defaults leave every rough field empty, which later parses as 0.
                if (ControllerType == "HAAS")
                {
                    sb.Append("SUN T-2A:").Append("1.80,1.385").AppendLine();
                    sb.Append("SUN T-3A:").Append("2.06,1.885").AppendLine();
                    sb.Append("SUN T-5A:").Append("1.78,1.635").AppendLine();
                    sb.Append("SUN T-8A:").Append(",0.752").AppendLine();
                    sb.Append("SUN T-9A:").Append(",1.098").AppendLine();
                    sb.Append("SUN T-10A:").Append("1.567,1.568").AppendLine();
                    sb.Append("SUN T-11A:").Append("1.597,1.385").AppendLine();
                    sb.Append("SUN T-13A:").Append("1.42,1.385").AppendLine();
                    sb.Append("SUN T-16A:").Append("2.650,2.448").AppendLine();
                    sb.Append("SUN T-17A:").Append("2.518,1.822").AppendLine();
                    sb.Append("SUN T-18A:").Append("3.46,3.135").AppendLine();
                    sb.Append("SUN T-19A:").Append(",2.510").AppendLine();
                    sb.Append("SUN T-21A:").Append("1.602,1.380").AppendLine();
                    sb.Append("SUN T-22A:").Append("1.981,1.385").AppendLine();
                    sb.Append("SUN T-23A:").Append("2.530,1.822").AppendLine();
                    sb.Append("SUN T-24A:").Append(",2.510").AppendLine();
                    sb.Append("SUN T-32A:").Append("3.80,3.633").AppendLine();
                    sb.Append("SUN T-33A:").Append("4.71,4.512").AppendLine();
                    sb.Append("SUN T-34A:").Append(",5.510").AppendLine();
                    sb.Append("SUN T-52A:").Append(",4.370").AppendLine();
                    sb.Append("SUN T-53A:").Append(",5.455").AppendLine();
                    sb.Append("SUN T-54A:").Append(",7.088").AppendLine();
                    sb.Append("SUN T-62A:").Append(",3.635").AppendLine();
                    sb.Append("SUN T-63A:").Append(",4.510").AppendLine();
                    sb.Append("SUN T-64A:").Append(",5.510").AppendLine();
                    sb.Append("SUN T-162A:").Append("1.42,1.219").AppendLine();
                    sb.Append("SUN T-163A:").Append(",1.219").AppendLine();

                }
                else {
                    sb.Append("SUN T-2A:").Append(",1.385").AppendLine();
                    sb.Append("SUN T-3A:").Append(",1.885").AppendLine();
                    sb.Append("SUN T-5A:").Append(",1.635").AppendLine();
                    sb.Append("SUN T-8A:").Append(",0.752").AppendLine();
                    sb.Append("SUN T-9A:").Append(",1.098").AppendLine();
                    sb.Append("SUN T-10A:").Append(",1.568").AppendLine();
                    sb.Append("SUN T-11A:").Append(",1.385").AppendLine();
                    sb.Append("SUN T-13A:").Append(",1.385").AppendLine();
                    sb.Append("SUN T-16A:").Append(",2.448").AppendLine();
                    sb.Append("SUN T-17A:").Append(",1.822").AppendLine();
                    sb.Append("SUN T-18A:").Append(",3.135").AppendLine();
                    sb.Append("SUN T-19A:").Append(",2.510").AppendLine();
                    sb.Append("SUN T-21A:").Append(",1.380").AppendLine();
                    sb.Append("SUN T-22A:").Append(",1.385").AppendLine();
                    sb.Append("SUN T-23A:").Append(",1.822").AppendLine();
                    sb.Append("SUN T-24A:").Append(",2.510").AppendLine();
                    sb.Append("SUN T-32A:").Append(",3.633").AppendLine();
                    sb.Append("SUN T-33A:").Append(",4.512").AppendLine();
                    sb.Append("SUN T-34A:").Append(",5.510").AppendLine();
                    sb.Append("SUN T-52A:").Append(",4.370").AppendLine();
                    sb.Append("SUN T-53A:").Append(",5.455").AppendLine();
                    sb.Append("SUN T-54A:").Append(",7.088").AppendLine();
                    sb.Append("SUN T-62A:").Append(",3.635").AppendLine();
                    sb.Append("SUN T-63A:").Append(",4.510").AppendLine();
                    sb.Append("SUN T-64A:").Append(",5.510").AppendLine();
                    sb.Append("SUN T-162A:").Append(",1.219").AppendLine();
                    sb.Append("SUN T-163A:").Append(",1.219").AppendLine();
                }
                
                // SaveFn writes content to filePath and sets contentOri. ReadData then reloads the
                // text from the file so that content matches what was stored.
                content = sb.ToString();
                SaveFn();
                ReadData();
            }
        }

        /// <summary>
        /// Repeats LoadData's file selection and default creation, then also records contentOri and
        /// fills the grid. Any exception not caught deeper down is shown in a message box rather
        /// than ending the form.
        /// </summary>
        private void SetSunCavDrillReamerDataFrm_Load(object sender, EventArgs e)
        {
            try
            {
                AddModName();

                
                if (ControllerType == "HAAS")
                {
                    filePath = HaasFilePath;
                }
                else {
                    filePath = FanucFilePath;
                }

                CtrlTypeValLab.Text = ControllerType;
                if (File.Exists(filePath) )
                {
                    ReadData();
                    // contentOri must be taken from the text just read, before any edit, or the
                    // Close button would report changes that were never made.
                    SetContentOri();
                    ParsingData(content);
                }
                else
                {
                    // These are the same defaults as in LoadData. Both copies have to stay
                    // identical for the two entry points to produce the same file.
                    StringBuilder sb = new StringBuilder();

                    if (ControllerType == "HAAS")
                    {
                        sb.Append("SUN T-2A:").Append("1.80,1.385").AppendLine();
                        sb.Append("SUN T-3A:").Append("2.06,1.885").AppendLine();
                        sb.Append("SUN T-5A:").Append("1.78,1.635").AppendLine();
                        sb.Append("SUN T-8A:").Append(",0.752").AppendLine();
                        sb.Append("SUN T-9A:").Append(",1.098").AppendLine();
                        sb.Append("SUN T-10A:").Append("1.567,1.568").AppendLine();
                        sb.Append("SUN T-11A:").Append("1.597,1.385").AppendLine();
                        sb.Append("SUN T-13A:").Append("1.42,1.385").AppendLine();
                        sb.Append("SUN T-16A:").Append("2.650,2.448").AppendLine();
                        sb.Append("SUN T-17A:").Append("2.518,1.822").AppendLine();
                        sb.Append("SUN T-18A:").Append("3.46,3.135").AppendLine();
                        sb.Append("SUN T-19A:").Append(",2.510").AppendLine();
                        sb.Append("SUN T-21A:").Append("1.602,1.380").AppendLine();
                        sb.Append("SUN T-22A:").Append("1.981,1.385").AppendLine();
                        sb.Append("SUN T-23A:").Append("2.530,1.822").AppendLine();
                        sb.Append("SUN T-24A:").Append(",2.510").AppendLine();
                        sb.Append("SUN T-32A:").Append("3.80,3.633").AppendLine();
                        sb.Append("SUN T-33A:").Append("4.71,4.512").AppendLine();
                        sb.Append("SUN T-34A:").Append(",5.510").AppendLine();
                        sb.Append("SUN T-52A:").Append(",4.370").AppendLine();
                        sb.Append("SUN T-53A:").Append(",5.455").AppendLine();
                        sb.Append("SUN T-54A:").Append(",7.088").AppendLine();
                        sb.Append("SUN T-62A:").Append(",3.635").AppendLine();
                        sb.Append("SUN T-63A:").Append(",4.510").AppendLine();
                        sb.Append("SUN T-64A:").Append(",5.510").AppendLine();
                        sb.Append("SUN T-162A:").Append("1.42,1.219").AppendLine();
                        sb.Append("SUN T-163A:").Append(",1.219").AppendLine();

                    }
                    else
                    {
                        sb.Append("SUN T-2A:").Append(",1.385").AppendLine();
                        sb.Append("SUN T-3A:").Append(",1.885").AppendLine();
                        sb.Append("SUN T-5A:").Append(",1.635").AppendLine();
                        sb.Append("SUN T-8A:").Append(",0.752").AppendLine();
                        sb.Append("SUN T-9A:").Append(",1.098").AppendLine();
                        sb.Append("SUN T-10A:").Append(",1.568").AppendLine();
                        sb.Append("SUN T-11A:").Append(",1.385").AppendLine();
                        sb.Append("SUN T-13A:").Append(",1.385").AppendLine();
                        sb.Append("SUN T-16A:").Append(",2.448").AppendLine();
                        sb.Append("SUN T-17A:").Append(",1.822").AppendLine();
                        sb.Append("SUN T-18A:").Append(",3.135").AppendLine();
                        sb.Append("SUN T-19A:").Append(",2.510").AppendLine();
                        sb.Append("SUN T-21A:").Append(",1.380").AppendLine();
                        sb.Append("SUN T-22A:").Append(",1.385").AppendLine();
                        sb.Append("SUN T-23A:").Append(",1.822").AppendLine();
                        sb.Append("SUN T-24A:").Append(",2.510").AppendLine();
                        sb.Append("SUN T-32A:").Append(",3.633").AppendLine();
                        sb.Append("SUN T-33A:").Append(",4.512").AppendLine();
                        sb.Append("SUN T-34A:").Append(",5.510").AppendLine();
                        sb.Append("SUN T-52A:").Append(",4.370").AppendLine();
                        sb.Append("SUN T-53A:").Append(",5.455").AppendLine();
                        sb.Append("SUN T-54A:").Append(",7.088").AppendLine();
                        sb.Append("SUN T-62A:").Append(",3.635").AppendLine();
                        sb.Append("SUN T-63A:").Append(",4.510").AppendLine();
                        sb.Append("SUN T-64A:").Append(",5.510").AppendLine();
                        sb.Append("SUN T-162A:").Append(",1.219").AppendLine();
                        sb.Append("SUN T-163A:").Append(",1.219").AppendLine();
                    }

                    content = sb.ToString();
                    SaveFn();
                    ReadData();
                    SetContentOri();
                    ParsingData(content);
                }
                

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Marks the current text as the unchanged baseline for the Close button's comparison.
        /// </summary>
        private void SetContentOri()
        {
            contentOri = content;
        }
        /// <summary>
        /// Errors are only shown in MsgLab and leave content as it was, so callers carry on with
        /// the earlier text.
        /// </summary>
        private void ReadData()
        {
            try
            {
                content = myFunctionModel.GetFileContent(filePath);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Fills the grid from the table text, one row per line, copying the name, rough and reamer
        /// text as strings. The row count is the number of split elements minus one, which drops
        /// the empty element after the final line break; 27 default lines give 27 rows. A name not
        /// found in ModNameList shows a message with the zero-based row index and stops, so later
        /// rows stay blank. Parse errors, such as a line without a colon, end up in MsgLab.
        /// </summary>
        private void ParsingData(string str)
        {
            try
            {
                string[] lineOfContents = str.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                dgv1.RowCount = lineOfContents.Length - 1;
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    string aLineOfContext = lineOfContents[i];

                    int colArray1Pos = aLineOfContext.IndexOf(":");
                    int colArray2Pos = aLineOfContext.IndexOf(",");

                    string colArray0 = aLineOfContext.Substring(0, colArray1Pos);
                    string colArray1 = aLineOfContext.Substring(colArray1Pos + 1, colArray2Pos - colArray1Pos-1);
                    string colArray2 = aLineOfContext.Substring(colArray2Pos + 1);

                   
                    if (!ModNameList.Contains(colArray0))
                    {
                        MessageBox.Show("The [SunCavityName] data in row [" + i + "] are not correct! Please check your file's data!");
                        return;
                    }


                    dgv1[0, i].Value = colArray0;
                    dgv1[1, i].Value = colArray1;
                    dgv1[2, i].Value = colArray2;

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Turns the grid back into table text, with null cells becoming empty fields. The name is
        /// not read from the grid but chosen from the row index, so row 0 is written as SUN T-2A,
        /// and so on. Rows therefore have to stay in AddModName order.
        /// </summary>
        private void SetContentData()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                string colArray1 = "";
                string colArray2 = "";

                if (dgv1[1, i].Value != null)
                {
                    colArray1 = dgv1[1, i].Value.ToString();
                }
                if (dgv1[2, i].Value != null)
                {
                    colArray2 = dgv1[2, i].Value.ToString();
                }


                switch (i)
                {
                    case 0://SUN T-2A
                        sb.Append("SUN T-2A:");
                        break;
                    case 1://SUN T-3A
                        sb.Append("SUN T-3A:");
                        break;
                    case 2://SUN T-5A
                        sb.Append("SUN T-5A:");
                        break;
                    case 3://SUN T-8A
                        sb.Append("SUN T-8A:");
                        break;
                    case 4://SUN T-9A
                        sb.Append("SUN T-9A:");
                        break;
                    case 5://SUN T-10A
                        sb.Append("SUN T-10A:");
                        break;
                    case 6://SUN T-11A
                        sb.Append("SUN T-11A:");
                        break;
                    case 7://SUN T-13A
                        sb.Append("SUN T-13A:");
                        break;
                    case 8://SUN T-16A
                        sb.Append("SUN T-16A:");
                        break;
                    case 9://SUN T-17A
                        sb.Append("SUN T-17A:");
                        break;
                    case 10://SUN T-18A
                        sb.Append("SUN T-18A:");
                        break;
                    case 11://SUN T-19A
                        sb.Append("SUN T-19A:");
                        break;
                    case 12://SUN T-21A
                        sb.Append("SUN T-21A:");
                        break;
                    case 13://SUN T-22A
                        sb.Append("SUN T-22A:");
                        break;
                    case 14://SUN T-23A
                        sb.Append("SUN T-23A:");
                        break;
                    case 15://SUN T-24A
                        sb.Append("SUN T-24A:");
                        break;
                    case 16://SUN T-32A
                        sb.Append("SUN T-32A:");
                        break;
                    case 17://SUN T-33A
                        sb.Append("SUN T-33A:");
                        break;
                    case 18://SUN T-34A
                        sb.Append("SUN T-34A:");
                        break;
                    case 19://SUN T-52A
                        sb.Append("SUN T-52A:");
                        break;
                    case 20://SUN T-53A
                        sb.Append("SUN T-53A:");
                        break;
                    case 21://SUN T-54A
                        sb.Append("SUN T-54A:");
                        break;
                    case 22://SUN T-62A
                        sb.Append("SUN T-62A:");
                        break;
                    case 23://SUN T-63A
                        sb.Append("SUN T-63A:");
                        break;
                    case 24://SUN T-64A
                        sb.Append("SUN T-64A:");
                        break;
                    case 25://SUN T-162A
                        sb.Append("SUN T-162A:");
                        break;
                    case 26://SUN T-163A
                        sb.Append("SUN T-163A:");
                        break;
                }

                // Each row ends with AppendLine, so the text keeps the trailing line break that
                // the readers expect to drop.
                sb.Append(colArray1).Append(",")
                    .Append(colArray2).AppendLine();

            }
            // Only content changes here. Nothing is written until SaveFn runs.
            content = sb.ToString();
        }

        private void SaveBttn_Click(object sender, EventArgs e)
        {
            try
            {
                SaveContent();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes content to filePath, creating the folder and an empty file first when needed,
        /// then records the saved text as contentOri. Any failure goes to MsgLab and leaves
        /// contentOri unchanged, so the Close button will still offer to save.
        /// </summary>
        private void SaveFn()
        {
            try
            {
                if (!Directory.Exists(@"C:\SAM\Files\"))
                    Directory.CreateDirectory(@"C:\SAM\Files\");

                // File.Create returns an open stream. It is closed at once so the file is not held
                // open during the save that follows.
                if (!File.Exists(filePath))
                    File.Create(filePath).Close();

                myFunctionModel.SaveFiles(filePath, content);

                SetContentOri();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Order matters here: the grid must be copied into content before content is written.
        /// </summary>
        private void SaveContent()
        {
            SetContentData();
            SaveFn();
        }

        /// <summary>
        /// Calls the base form's CleanUpMsg on every cell click.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CleanUpMsg();
        }

        /// <summary>
        /// Handling this event keeps the grid from raising its own error dialog. The status text is
        /// set only when the grid would otherwise throw.
        /// </summary>
        private void dgv1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.ThrowException == true)
                {
                    MsgLab.Text = "Data Error!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Rebuilds content from the grid and compares it with contentOri. Any textual difference
        /// asks whether to save, including a value retyped with other formatting, such as "1.80"
        /// entered as "1.8". The form closes whichever answer is given.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Check if data are changed
            SetContentData();

            if (contentOri != content)
            {
                if (MessageBox.Show("Would you like to save data!", "Data Changed", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    SaveContent();
                }
            }
            Close();
        }

        /// <summary>
        /// Checks each edited depth cell. The name column (index 0) is skipped and an empty value
        /// is allowed. Text that myConvertor.ToDecimal rejects is cleared and a message is shown.
        /// The position is read from CurrentCell, not from the event arguments.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv1.CurrentCell != null)
                {
                    int x = dgv1.CurrentCell.ColumnIndex;
                    int y = dgv1.CurrentCell.RowIndex;
                    if (x != 0)
                    {
                        string str = "";
                        if (dgv1.CurrentCell.Value != null)
                            str = dgv1.CurrentCell.Value.ToString();

                        if (str != "")
                        {
                            try
                            {
                                // The result is discarded. The call only tests whether the text
                                // converts.
                                myConvertor.ToDecimal(dgv1[x, y].Value);
                            }
                            catch
                            {
                                // Clearing the cell raises this event again, but the value is then
                                // empty and passes the check, so the handler does not loop.
                                dgv1[x, y].Value = "";
                                MsgLab.Text = "Please input correct data!";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

    }
}
