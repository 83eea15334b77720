/*
 * Shows one of three tool lists, picked by the static actType: tools ranked by used life, tools
 * whose last change date falls before a cutoff built from a stored day count, and tools logged as
 * short often enough within a stored period. Each view has its own grid. Each *Click method hides
 * the other grids and labels, queries the database and fills rows from the in-memory tool arrays
 * on TWformObject.Instance, indexed by tool number minus one. Clicking a row's image cell saves
 * the chosen tool and row, names the next form in TWformObject.Run and closes this form, and the
 * saved row lets Load reselect it when the form is shown again. Button areas come from RectArray,
 * and holding up or down repeats through timer1.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class StatisticFrm : my16BttnForm
    {
        /// <summary>
        /// Picks which list the form shows; with None, Load leaves all three grids hidden.
        /// </summary>
        public enum ActionType { TlLife, SleepTl, ShortOfTl, None };
       
        /// <summary>
        /// Static so a caller can choose the view before the form is created. Every *Click method
        /// overwrites it, so the view last shown is the one the next Load opens.
        /// </summary>
        public static ActionType actType=ActionType.None;//default None
        /// <summary>
        /// Handed to ReturnFn when the return area is clicked.
        /// </summary>
        public static string CallClassType=null;
 
        /// <summary>
        /// Row last opened in each grid. These are static so they outlive the form, letting
        /// HighlightOriRow put the selection back on that row after the detail form returns here.
        /// </summary>
        private static int oriRowTlLife = 0;
        private static int oriRowSlpTl = 0;
        private static int oriRowShortOfTl = 0;

        public bool SelectedTool = false;
        /// <summary>
        /// Set by StatisticFrm_MouseDown and read on every timer1 tick. UpFn and DownFn clear them
        /// at the first or last row, which ends the held repeat.
        /// </summary>
        private bool UpBttnMouseHdDn = false;
        private bool DnBttnMouseHdDn = false;

        /// <summary>
        /// Button frame drawn behind every tool picture in the image columns; loaded by
        /// SetBkgImage.
        /// </summary>
        private Image bttn1Img;
        /// <summary>
        /// Marker drawn under the tool number in dgv1. It is loaded only while tool life is on, and
        /// dgv1 draws column 0 itself only in that same state.
        /// </summary>
        private Image lifeStkImg;        
        /// <summary>
        /// Cutoff set by CalDateBySlpDftDay and read by GetSleepTlFn, so the first must run before
        /// the second.
        /// </summary>
        private DateTime sleeperTlDate;

        /// <summary>
        /// IDs found short by FindShortOfTl, each at most once. AddShortTlToDgv turns them into
        /// grid rows in this order.
        /// </summary>
        List<string> ShortOfMastAndComTlIDList = new List<string>();	

        public StatisticFrm()
        {
            InitializeComponent();
        }

        

        #region private block
        /// <summary>
        /// Reads the sleeper day count from the MiscString setting, shows it, and sets
        /// sleeperTlDate by working with day-of-year numbers instead of subtracting the count from
        /// today directly.
        /// </summary>
        private void CalDateBySlpDftDay()
        {
            int sleeperTlDayNum = (int)myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "SleepTlDftDay"), myStaticVar.ConnStrTWMDB));

            ShowSlpDayNumLab.Text = sleeperTlDayNum.ToString();

            DateTime Today = DateTime.Today;
          
            #region calculate as sleeper tools
            DateTime sleeperDate = Today.Date;
            int sleeperTlDayNumTemp = 0;
            int yearNum = sleeperDate.Year;

            // When the count reaches back past 1 January, the remainder is walked back a whole
            // year at a time (366 for a leap year, else 365) until at most 365 days remain. That
            // remainder is then taken off 31 December of the year reached. Example: day 70 with a
            // count of 100 leaves 30, the loop does not run, and the cutoff is 31 December of last
            // year minus 30 days.
            if (sleeperTlDayNum > sleeperDate.DayOfYear)
            {
                sleeperTlDayNumTemp = sleeperTlDayNum - sleeperDate.DayOfYear;
              
                yearNum--;
                while (sleeperTlDayNumTemp > 365)
                {
                    if (DateTime.IsLeapYear(yearNum))
                    {
                        sleeperTlDayNumTemp -= 366;
                    }
                    else
                    {
                        sleeperTlDayNumTemp -= 365;
                    }                    
                    yearNum--;
                }

                sleeperTlDate = new DateTime(yearNum, 12, 31).AddDays(0 - sleeperTlDayNumTemp);
            }
            else
            {              
                // Otherwise the difference is added to 1 January of this year. Day 70 with a count
                // of 30 gives 40, and 1 January plus 40 days is day 41. A count equal to the day
                // number gives 1 January itself.
                sleeperTlDayNumTemp = sleeperDate.DayOfYear - sleeperTlDayNum;

                sleeperTlDate = new DateTime(yearNum, 1, 1).AddDays(sleeperTlDayNumTemp);
            }
            #endregion
        }

        /// <summary>
        /// Opens the view named by actType. Every grid and label is hidden first so only that
        /// view's controls end up visible, and errors go to MsgLab instead of being thrown.
        /// </summary>
        private void StatisticFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SetSleepDgvVisibleFalse();
                SetSlpDayLabVisibleFalse();
                SetShortOfTlVisisbFalse();
                if (actType==ActionType.TlLife)
                {
                    HightLifeTlClick();
                }                
                else if (actType == ActionType.SleepTl)
                {
                   
                    SleeperTlClick();
                   
                }
                else if (actType == ActionType.ShortOfTl)
                {
                    ShortOfTlClick();
                }

                // Runs after the grid is filled, since it needs rows to select.
                HighlightOriRow();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
				// Placed in finally so the background and both cell images load even when a query
				// fails. The grids' CellPainting handlers draw bttn1Img and lifeStkImg, and Load
				// completes before the first paint.
				SetBkgImage();
            }
        }

        /// <summary>
        /// Title under the grid, following actType.
        /// </summary>
        private void SetActionTypeText()
        {
            if (actType == ActionType.TlLife)
            {
                label1.Text = "High Time Tools";
            }
            else if (actType == ActionType.SleepTl)
            {
                label1.Text = "Sleeper Tools";
            }
            else if (actType == ActionType.ShortOfTl)
            {
                label1.Text = "Short-of-Tools";
            }
            else 
            {
                label1.Text = "";
            }
        }

        /// <summary>
        /// Reselects the row saved by DisplaySelTl in the active grid, on the first column. An
        /// empty grid is left as it is.
        /// </summary>
        private void HighlightOriRow()
        {
            if (actType == ActionType.TlLife)
            {
                if (dgv1.RowCount>0)
                {
                    dgv1.CurrentCell = dgv1[0, oriRowTlLife];
                }
            }
            else if (actType == ActionType.SleepTl)
            {
                if (dgvSleepTl.RowCount>0)
                {
                    dgvSleepTl.CurrentCell = dgvSleepTl[0, oriRowSlpTl];
                }
            }
            else if (actType == ActionType.ShortOfTl)
            {
                if (dgvShortOfTl.RowCount>0)
                {
                	dgvShortOfTl.CurrentCell = dgvShortOfTl[0,oriRowShortOfTl];
                }
            }
        }

        /// <summary>
        /// Loads pictures from paths relative to the working directory; a failure only sets MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Statistic.jpg");

                if (myStaticVar.TlLifeOn)//only load when turn on
                {
                    lifeStkImg = myGetImage.GetImage(@".\TW-Pictures\Common\TTalert-Stk.jpg");
                }                
                
                bttn1Img=myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs the action of the button area under the cursor. The RectArray indexes here are the
        /// same ones tested in IsActiveRect and StatisticFrm_MouseDown.
        /// </summary>
        private void StatisticFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[2].IsInside(cursorX, cursorY))//exit
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))//return
                {
                    ReturnFn(CallClassType);
                }
                else if (RectArray[9].IsInside(cursorX, cursorY))//up
                {
                    // WinForms raises Click before MouseUp, so after a press on up the timer
                    // started by StatisticFrm_MouseDown is still on. This check then leaves the
                    // stepping to timer1_Tick instead of adding a second step here.
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    ShortOfTlClick();                    
                }
                else if (RectArray[11].IsInside(cursorX, cursorY) && !myFunctionModel.ChkIsReturnNotExit())
                {
                    // The life view opens from here only when ChkIsReturnNotExit returns false.
                    HightLifeTlClick();                
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))//down
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    SleeperTlClick();
                    
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetSlpDayLabText(string text)
        {
            SlpDayLab.Text = text;
        }

        private void SetShowSlpDayNumLab(string value)
        {
            ShowSlpDayNumLab.Text = value;
        }
        /// <summary>
        /// SlpDayLab and ShowSlpDayNumLab are shared by the sleeper and short-of-tools views, and
        /// each view rewrites their text.
        /// </summary>
        private void SetSlpDayLabVisibleTrue()
        {
            SlpDayLab.Visible = true;
            ShowSlpDayNumLab.Visible = true;
        }
        private void SetSlpDayLabVisibleFalse()
        {
            SlpDayLab.Visible = false;
            ShowSlpDayNumLab.Visible = false;
        }

        private void SetSleepDgvVisibleFalse()
        {
            dgvSleepTl.Visible = false;
        }

        private void SetSleepDgvVisibleTrue()
        {
            dgvSleepTl.Visible = true;
            SetSlpDayLabText("Days as sleeping tools:");
        }

        /// <summary>
        /// Reuses SlpDayLab as the caption for the short-count threshold and shows the period
        /// labels, which only this view uses.
        /// </summary>
        private void SetShortOfTlVisisbTrue()
        {
        	dgvShortOfTl.Visible = true;
        	SetSlpDayLabText("Short of tool times:");
        	PeriodDayLab.Visible = true;
        	PeriodDayNumLab.Visible = true;
        }
        private void SetShortOfTlVisisbFalse()
        {
        	dgvShortOfTl.Visible = false;
        	PeriodDayLab.Visible = false;
        	PeriodDayNumLab.Visible = false;
        }
        /// <summary>
        /// Switches to the sleeper view. CalDateBySlpDftDay must come before GetSleepTlFn, because
        /// the query uses the cutoff it sets.
        /// </summary>
        private void SleeperTlClick()
        {
            actType = ActionType.SleepTl;

            dgv1.Visible = false;
            SetShortOfTlVisisbFalse();
            SetSleepDgvVisibleTrue();
            SetSlpDayLabVisibleTrue();

            CalDateBySlpDftDay();
            GetSleepTlFn();
            SetActionTypeText();
        }
        /// <summary>
        /// Switches to the short-of-tools view. GetShortOfTlFn writes the count threshold into
        /// ShowSlpDayNumLab, in place of the sleeper day count.
        /// </summary>
        private void ShortOfTlClick()
        {
        	actType = ActionType.ShortOfTl;
        	dgv1.Visible = false;
        	SetSleepDgvVisibleFalse();
        	SetShortOfTlVisisbTrue();
        	SetSlpDayLabVisibleTrue();
        	
        	GetShortOfTlFn();
        	SetActionTypeText();
        }
        /// <summary>
        /// Deletes short-of-tool log rows dated more than 1826 days before now. In SQL Server,
        /// DATEDIFF with dayofyear counts day boundaries just as day does. Errors are only traced,
        /// so the list still loads.
        /// </summary>
        private void DelExpdShortOfTlLog()
        {
			try {
				using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB)) {
					System.Text.StringBuilder cmdText = new System.Text.StringBuilder();
					cmdText.Append("DELETE FROM [dbo].[ShortOfTl]").AppendLine();
					cmdText.Append("WHERE DATEDIFF(dayofyear,[Date],GETDATE())>1826");
					SqlCommand SQLcmd = conn.CreateCommand();
					SQLcmd.CommandText = cmdText.ToString();
                    conn.Open();
                    SQLcmd.ExecuteNonQuery();
					conn.Close();
				}
			} catch (Exception ex) {
				myFunctionModel.TraceLineMsg(ex.Message);
			}
        }
        
        /// <summary>
        /// Finds short tools in two passes. SQL first returns tool IDs logged at least
        /// ShortOfTlCount times in total under a CNCID with the chosen type prefix. FindShortOfTl
        /// then keeps those that reach the count inside a period window.
        /// </summary>
        private void GetShortOfTlFn()
        {
            int ShortOfTlCount=(int)myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString","Value","Name","ShortOfTlCount"),myStaticVar.ConnStrTWMDB));         
        	ShowSlpDayNumLab.Text=ShortOfTlCount.ToString();
        	
        	System.Text.StringBuilder cmdText=new System.Text.StringBuilder();
        	
        	// Expired rows are removed first so they count neither in the totals below nor in
        	// FindShortOfTl.
        	DelExpdShortOfTlLog();
        	
        	List<string> ShortOfTlList=new List<string>();
        	cmdText.Remove(0,cmdText.Length);
        	cmdText.Append("SELECT [ToolID] FROM [dbo].[ShortOfTl]").AppendLine();
        	cmdText.Append("WHERE [CNCID] LIKE @MachTlType + '%'").AppendLine();
        	cmdText.AppendLine("GROUP BY [ToolID]");
        	// A tool whose total is below the threshold can never reach it inside a window, so
        	// this pre-filter drops only tools that could not qualify.
        	cmdText.Append("HAVING COUNT([ToolID]) >= @ShortOfTlCount");
			using(SqlConnection conn=new SqlConnection(myStaticVar.ConnStrTWMDB))
			{                
            	SqlCommand cmd=conn.CreateCommand();
            	cmd.CommandText=cmdText.ToString();
            	// A null chosen type becomes an empty prefix, and LIKE '' + '%' matches every
            	// CNCID.
            	cmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
            	cmd.Parameters.AddWithValue("@ShortOfTlCount", ShortOfTlCount);
            	
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
				while(reader.Read())
				{
					string toolID=reader[0].ToString();
					// Common tools are kept; machine tools only when they carry the chosen type prefix.
					if (toolID.ToUpper().StartsWith("C") || (!string.IsNullOrEmpty(myStaticVar.MachTlTypeChosen) && toolID.StartsWith(myStaticVar.MachTlTypeChosen)))
					{
						ShortOfTlList.Add(toolID);
					}
				}
				reader.Close();
				conn.Close();
			}
			  
			FindShortOfTl(ShortOfTlCount,ShortOfTlList);
        }
        
        /// <summary>
        /// For each candidate, loads all its log dates and, for each date, counts that tool's rows
        /// within periodDays either side. The tool is listed once any date's count reaches
        /// ShortOfTlCount. Example: threshold 3, period 7, rows on days 1, 4 and 9; around day 4
        /// all three fall within 7 days, so the tool is listed.
        /// </summary>
        private void FindShortOfTl(int ShortOfTlCount,List<string> ShortOfTlList)
        {
        	// Rebuilt on every call, since the view can be opened again and again.
        	ShortOfMastAndComTlIDList.Clear();
        	
        	// Shown beside the grid; the same value is passed as @PeriodDays, the half-width of
        	// the window.
        	int periodDays=(int)myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString","Value","Name","ShortOfTlDftDay"),myStaticVar.ConnStrTWMDB));   
        	PeriodDayNumLab.Text=periodDays.ToString();
        	
            for (int i=0;i<ShortOfTlList.Count;i++)
        	{
        		string CurrentShortTlID=ShortOfTlList[i];
            	List<DateTime> ShortTlDateList=new List<DateTime>();
            	
				System.Text.StringBuilder cmdText=new System.Text.StringBuilder();
            	cmdText.Remove(0,cmdText.Length);
            	cmdText.Append("SELECT [Date] FROM [dbo].[ShortOfTl]").AppendLine();
            	cmdText.Append("WHERE [ToolID] = @ToolID").AppendLine();
				using(SqlConnection conn=new SqlConnection(myStaticVar.ConnStrTWMDB))
				{                
	            	SqlCommand cmd=conn.CreateCommand();
	            	cmd.CommandText=cmdText.ToString();
	            	cmd.Parameters.AddWithValue("@ToolID", CurrentShortTlID);
	            	
	                conn.Open();
	                SqlDataReader reader = cmd.ExecuteReader();
					while(reader.Read())
					{
						// Dates are kept as date values, so the next query receives them as dates.
						ShortTlDateList.Add(myConvertor.ToDateTime(reader[0]));
					}
					reader.Close();
					conn.Close();
				}
				for (int j=0;j<ShortTlDateList.Count;j++)
				{
					DateTime CurrentDate=ShortTlDateList[j];
					cmdText.Remove(0,cmdText.Length);
					cmdText.Append("SELECT COUNT([ToolID]) FROM [dbo].[ShortOfTl]").AppendLine();
					cmdText.Append("WHERE [ToolID] = @ToolID ");//in this tool 
					// ABS makes the window symmetric, so rows before and after the date both
					// count, including the row for that date itself.
					cmdText.Append("AND ABS( DATEDIFF(dayofyear,[Date],@Date) ) <= @PeriodDays");
					using (SqlConnection conn=new SqlConnection(myStaticVar.ConnStrTWMDB)) {                
						SqlCommand cmd=conn.CreateCommand();
						cmd.CommandText=cmdText.ToString();
						cmd.Parameters.AddWithValue("@ToolID", CurrentShortTlID);
						cmd.Parameters.AddWithValue("@Date", CurrentDate);
						cmd.Parameters.AddWithValue("@PeriodDays", periodDays);
						
		                conn.Open();
		                SqlDataReader reader = cmd.ExecuteReader();
						// COUNT yields a single row, so the body runs once. The break leaves only
						// this reader loop, not the loop over dates.
						while(reader.Read())
						{
							int count=myConvertor.ToInt16(reader[0]);
	                        if (count >= ShortOfTlCount)
	                        {
	                            // Later dates of the same tool can pass too; the Contains check
	                            // keeps the ID from being added twice.
	                            if (ShortOfMastAndComTlIDList.Contains(CurrentShortTlID))
	                            {
	                                break;
	                            }
	                            ShortOfMastAndComTlIDList.Add(CurrentShortTlID);
	                            break;
	                        }
						}
						reader.Close();
						conn.Close();
					}
				}
        	}
        	AddShortTlToDgv();
        }
        
        /// <summary>
        /// Grows the grid one row per ID and fills columns 0 to 6; the hidden ID column 7 stays
        /// empty.
        /// </summary>
        private void AddShortTlToDgv()
        {
           dgvShortOfTl.RowCount=0;
           for(int i=0;i<ShortOfMastAndComTlIDList.Count;i++)
           {
           		dgvShortOfTl.RowCount+=1;
           		string CurrentShortTlID=ShortOfMastAndComTlIDList[i];    
           		// An ID starting with C in either case is looked up in comTool by the number after
           		// its first character, so C12 reads comTool[11]. Column 0 then gets cMTool.ToolID,
           		// and DisplaySelTl checks that value for the same C prefix.
           		if (CurrentShortTlID.ToUpper().StartsWith("C")) {
        			int TlNum=myConvertor.ToInt16(CurrentShortTlID.Substring(1));

					CMTool cMTool=TWformObject.Instance.comTool[TlNum-1];
					dgvShortOfTl[0,i].Value=cMTool.ToolID;   
					dgvShortOfTl[1,i].Value=cMTool.Picture;   
					dgvShortOfTl[2,i].Value=cMTool.TlName;
					dgvShortOfTl[3,i].Value=cMTool.Dia;
					dgvShortOfTl[4,i].Value=cMTool.Length;
					dgvShortOfTl[5,i].Value=cMTool.UseStatus;							
					dgvShortOfTl[6,i].Value=cMTool.Description;
				} else {
					// The ID begins with MachTlTypeChosen; GetShortOfTlFn keeps only such IDs
					// besides common tools.
					int TlNum=myConvertor.ToInt32(CurrentShortTlID.Substring(myStaticVar.MachTlTypeChosen.Length));
					// Tool numbers are 1-based and the array is 0-based.
					Tool Tool=TWformObject.Instance.tool[TlNum-1];
					dgvShortOfTl[0,i].Value=Tool.ToolNum;   
					dgvShortOfTl[1,i].Value=Tool.Picture;   
					dgvShortOfTl[2,i].Value=Tool.TlName;
					dgvShortOfTl[3,i].Value=Tool.Dia;
					dgvShortOfTl[4,i].Value=Tool.Length;
					dgvShortOfTl[5,i].Value=Tool.UseStatus;							
					dgvShortOfTl[6,i].Value=Tool.Description;
				}

           }
        }
		
        /// <summary>
        /// Lists tools of the chosen type whose use status does not start with M and whose last
        /// change date is before sleeperTlDate, ordered by tool number. The date goes into column 3
        /// as a short date string.
        /// </summary>
        private void GetSleepTlFn()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                System.Text.StringBuilder cmdText=new System.Text.StringBuilder();
                cmdText.Append("SELECT [ToolNum] ,[TlChgDate] FROM [dbo].[Tool]").AppendLine();
                // Compares MachTlType for equality rather than by prefix, so a null chosen type,
                // sent as an empty string, matches only tools whose type is empty.
                cmdText.Append("WHERE [MachTlType] = @MachTlType AND [UseStatus] NOT LIKE " + "'M%' AND [TlChgDate] < @SleeperTlDate").AppendLine();
                cmdText.Append("ORDER BY [ToolNum] ASC");

                SqlCommand cmd;
                cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = cmdText.ToString();
                cmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                cmd.Parameters.AddWithValue("@SleeperTlDate", sleeperTlDate);
				
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                   
                int i = 0;
                // Clears old rows before refilling. Each row read adds one grid row, and i tracks
                // that row's index.
                dgvSleepTl.RowCount = 0;
                while (reader.Read())
                {
                    dgvSleepTl.RowCount += 1;
                       
                    int tlNum = myConvertor.ToInt16((reader[0]));
                    // The tool number from the database indexes the in-memory array, so it must
                    // lie between 1 and the array length.
                    Tool tool=TWformObject.Instance.tool[tlNum-1];
                    dgvSleepTl[0, i].Value = tool.ToolNum;
                    dgvSleepTl[1, i].Value = tool.Picture;
                    dgvSleepTl[2, i].Value = tool.TlName;
                    System.DateTime lastChgDate = myConvertor.ToDateTime(reader[1]);
                    dgvSleepTl[3, i].Value = lastChgDate.ToShortDateString();
                    dgvSleepTl[4, i].Value = tool.Dia;
                    dgvSleepTl[5, i].Value = tool.Length;
                    dgvSleepTl[6, i].Value = tool.UseStatus;
                    dgvSleepTl[7, i].Value = tool.Description;
                       
                    i++;
                }
                reader.Close();
				conn.Close();
            }
        }

        /// <summary>
        /// Opens the detail form for the row holding the current cell. It saves the row for
        /// HighlightOriRow, sets the target class's CallClassType to this class name, puts the
        /// target type name in TWformObject.Run and closes this form.
        /// </summary>
        private void DisplaySelTl()
        {
            if (actType == ActionType.TlLife)
            {
                if (dgv1.RowCount <= 0)
                {
                    return;
                }

                oriRowTlLife = dgv1.CurrentCell.RowIndex;
                int tlNum = myConvertor.ToInt32(dgv1[0, oriRowTlLife].Value);

                myStaticVar.TlNumChosen = tlNum;               

                // Tools with TlHdAsmby 0 and Alias "Slave" go to TlDataAlias; all other tools go
                // to TlData.
                if (TWformObject.Instance.tool[tlNum - 1].TlHdAsmby == 0
                    && TWformObject.Instance.tool[tlNum - 1].Alias.Equals("Slave"))
                {
                    TlDataAlias.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TlDataAlias).Name;
                    Close();
                    return;
                }

                TlData.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }
            else if (actType == ActionType.SleepTl)
            {
                if (dgvSleepTl.RowCount <= 0)
                {
                    return;
                }

                oriRowSlpTl = dgvSleepTl.CurrentCell.RowIndex;
                int tlNum = myConvertor.ToInt32(dgvSleepTl[0, oriRowSlpTl].Value);
                myStaticVar.TlNumChosen = tlNum;
                if (TWformObject.Instance.tool[tlNum-1].TlHdAsmby == 0
                    && TWformObject.Instance.tool[tlNum - 1].Alias.Equals("Slave"))
                {
                    TlDataAlias.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(TlDataAlias).Name;
                    Close();
                    return;
                }
                TlData.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }
            else if (actType == ActionType.ShortOfTl)
            {
            	if (dgvShortOfTl.RowCount<=0)
                {
                    return;
                }

                oriRowShortOfTl = dgvShortOfTl.CurrentCell.RowIndex;
                // A row whose column 0 starts with C is a common tool. The number after its first
                // character goes to CMTlNumChosen and CMTlDataFrm opens. Other rows go through the
                // same alias check as the other views.
                if (dgvShortOfTl[0,oriRowShortOfTl].Value.ToString().ToUpper().StartsWith("C")) {
                	myStaticVar.CMTlNumChosen=myConvertor
						.ToInt16(dgvShortOfTl[0,oriRowShortOfTl].Value.ToString().Substring(1));
                	CMTlDataFrm.CallClassType=this.GetType().Name;
                	TWformObject.Run=typeof(CMTlDataFrm).Name;
                	Close();
                	return;
                }
                int tlNum = myConvertor.ToInt32(dgvShortOfTl[0,oriRowShortOfTl].Value);
                myStaticVar.TlNumChosen = tlNum;
                if (TWformObject.Instance.tool[tlNum-1].TlHdAsmby==0 && TWformObject.Instance.tool[tlNum-1].Alias.Equals("Slave"))
                {
                    TlDataAlias.CallClassType = this.GetType().Name;
					TWformObject.Run = typeof(TlDataAlias).Name;		                    
                    Close();
                    return;
                }
                TlData.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }
        }

        /// <summary>
        /// Hit test for the seven button areas the form reacts to. It drives the hand cursor and
        /// stops a double click on a button from minimising the form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY) //exit
                || RectArray[3].IsInside(cursorX, cursorY) //rtn
                ||RectArray[9].IsInside(cursorX, cursorY) //up
                ||RectArray[10].IsInside(cursorX, cursorY) //Short Tl
                ||RectArray[11].IsInside(cursorX, cursorY) //life Tl
                ||RectArray[17].IsInside(cursorX, cursorY) //dn
                ||RectArray[18].IsInside(cursorX, cursorY) //Sleep Tl
                )
            {
                return true;
            }
            return false;
        }

        private void StatisticFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (IsActiveRect( cursorX,  cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A double click on empty form area minimises the window.
        /// </summary>
        private void StatisticFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);


                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Up()
        {
            if (actType == ActionType.TlLife)
            {
                UpFn(dgv1);
            }
            else if (actType == ActionType.SleepTl)
            {
                UpFn(dgvSleepTl);
            }
            else if (actType == ActionType.ShortOfTl)
            {
            	UpFn(dgvShortOfTl);
            }
        }

        /// <summary>
        /// Moves the current cell up one row, keeping its column. At the first row it clears
        /// UpBttnMouseHdDn, so a held repeat stops there.
        /// </summary>
        private void UpFn(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int i = dgv.CurrentRow.Index;
                if (i >= 1)
                {
                    dgv.CurrentCell = dgv[dgv.CurrentCell.ColumnIndex, i - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
            }
        }

        /// <summary>
        /// Mirror of UpFn: moves down one row, or clears DnBttnMouseHdDn at the last row.
        /// </summary>
        private void DownFn(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int i = dgv.CurrentRow.Index+1;
                if (dgv.RowCount > i)
                {
                    dgv.CurrentCell = dgv[dgv.CurrentCell.ColumnIndex, i];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
            }
        }

        private void Down()
        {
            if (actType == ActionType.TlLife)
            {
                DownFn(dgv1);
            }
            else if (actType == ActionType.SleepTl)
            {
                DownFn(dgvSleepTl);
            }
            else if (actType == ActionType.ShortOfTl)
            {
            	DownFn(dgvShortOfTl);
            }
        }

        /// <summary>
        /// Builds the life view. It reads the tool IDs with life records for the chosen type, fills
        /// dgv1 from the tool array, colours values of 90% or more red, then sorts by life
        /// percentage descending and selects the top row.
        /// </summary>
        private void HightLifeTlClick()
        {
        	// With tool life off, nothing is rebuilt and whichever view was showing stays.
        	if (!myStaticVar.TlLifeOn) {
        		MsgLab.Text="\"Tool Life\" is turned OFF!";
        		return;
        	}
            actType = ActionType.TlLife;

            dgv1.Visible = true;
            SetSleepDgvVisibleFalse();
            SetSlpDayLabVisibleFalse();
            SetShortOfTlVisisbFalse();			

            List<string> tlList = GetTlLifeTlList();
            if (tlList.Count > 0)
            {
                // Setting the count to zero first discards the old rows, so red styles from an
                // earlier fill do not carry over to the new rows.
                dgv1.RowCount = 0;
                dgv1.RowCount = tlList.Count;
                for (int i = 0; i < tlList.Count; i++)
                {
                    // Each ID carries the chosen type as a prefix; what follows it is the 1-based
                    // tool number.
                    int tlNum = myConvertor.ToInt32(tlList[i].Substring(myStaticVar.MachTlTypeChosen.Length));
					Tool tool=TWformObject.Instance.tool[tlNum-1];

                    dgv1[0, i].Value = tool.ToolNum;
                    dgv1[1, i].Value = tool.Picture;

                    int tlLife, tlLifeMax; decimal tlLifeMaxPercent;
                    tool.TlLifeMaxPercent(out tlLife, out tlLifeMaxPercent, out tlLifeMax);
					
                    // TlLifeMaxPercent gives a fraction, so 0.85 is stored as 85.
                    dgv1[2, i].Value = tlLifeMaxPercent * 100;
                    
                    int hour, min;
                    myFunctionModel.TimeConverter(tlLife, out hour, out min);
                    // Minutes are joined without padding, so 2 hours 5 minutes shows as 2:5.
                    dgv1[3, i].Value = hour + ":" + min;
                    myFunctionModel.TimeConverter(tlLifeMax, out hour, out min);
                    dgv1[4, i].Value = hour + ":" + min;
                    dgv1[5, i].Value=tool.TlName ;                   
                    dgv1[6, i].Value = tool.Dia;
                    dgv1[7, i].Value = tool.Length;
                    dgv1[8, i].Value = tool.UseStatus;
                    dgv1[9, i].Value = tool.Description;
                    dgv1[10, i].Value = tool.ToolID;                    

                    // Tested on the unscaled fraction, so 0.9m means 90%.
                    if (tlLifeMaxPercent >= 0.9m)
                    {
                        dgv1[2, i].Style.ForeColor = Color.Red;
                        dgv1[2, i].Style.SelectionForeColor = Color.Red;
                    }
                }

                // Sorting moves whole rows, so each red style stays with its tool. The next line
                // then selects the top of the sorted list.
                dgv1.Sort(dgv1.Columns[2], System.ComponentModel.ListSortDirection.Descending);

                dgv1.CurrentCell = dgv1[0, 0];
            }
            SetActionTypeText();
        }

        /// <summary>
        /// Returns each distinct ToolID in TlLife that starts with the chosen type. A null type
        /// becomes an empty prefix, which matches every ID.
        /// </summary>
        List<string> GetTlLifeTlList()
        {
            List<string> list = new List<string>();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                System.Text.StringBuilder cmdText=new System.Text.StringBuilder();
                cmdText.Append("SELECT DISTINCT [ToolID] FROM [dbo].[TlLife]").AppendLine();
                cmdText.Append("WHERE [ToolID] LIKE @MachTlType + '%'");
                SqlCommand SQLcmd = conn.CreateCommand();
                SQLcmd.CommandType = System.Data.CommandType.Text;
                SQLcmd.CommandText = cmdText.ToString();
                SQLcmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                conn.Open();

                SqlDataReader reader = SQLcmd.ExecuteReader();
                while (reader.Read())
                {
                    list.Add(myConvertor.ToString(reader[0]));
                }

				reader.Close();
				
                conn.Close();
            }
            return list;
        }
        #endregion

        #region event
        /// <summary>
        /// Custom painting for dgv1. Column 0 lays the life marker and the tool number over the
        /// cell when the tool passes IsHighLifeLT90P. Column 1 draws the button frame and tool
        /// picture in place of the cell text. Header cells keep default painting.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if(e.RowIndex<0)
                {
                    return;
                }

                int imgColumnIndex = 1;
                int xyPadding = 6;
                int spacParent = 1;
                int wh = 2;

                if (e.ColumnIndex == 0)
                {
                    if (myStaticVar.TlLifeOn)
                    {
                        // The default cell is painted first so the marker and text sit on top of
                        // it.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                        int tlNum = myConvertor.ToInt32(dgv1[0, e.RowIndex].Value);
                        // Guards the tool[tlNum-1] lookup, which needs a number of at least 1.
                        if (tlNum > 0)
                        {
							Tool tool=TWformObject.Instance.tool[tlNum-1];
                            if (tool.IsHighLifeLT90P())
                            {
                                // Centred using integer halves: a 67-wide cell with a 40-wide
                                // image gives a left offset of 33 − 20 = 13.
                                e.Graphics.DrawImage(lifeStkImg,
                                                     e.CellBounds.Left + (e.CellBounds.Width / 2 - lifeStkImg.Width / 2),
                                                     e.CellBounds.Top + (e.CellBounds.Height / 2 - lifeStkImg.Height / 2),
                                                     lifeStkImg.Width, lifeStkImg.Height);
                                string str = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                SolidBrush sbrush = new SolidBrush(Color.Black);
                                // The number is drawn again because the marker covers the text
                                // e.Paint already drew.
                                e.Graphics.DrawString(str,
                                                          dgv1.Font, sbrush, e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(str, dgv1.Font).Width / 2,
                                                          e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(str, dgv1.Font).Height / 2);
                            }
                        }
                        // Handled keeps the grid from painting over the custom drawing. With tool
                        // life off it stays false and the cell paints normally.
                        e.Handled = true;
                    }
                }
                else if (e.ColumnIndex == imgColumnIndex) //image cell
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= dgv1.RowCount - 1 
                        && dgv1[imgColumnIndex, e.RowIndex].Value != null 
                        && dgv1[imgColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // The cell value is a picture name, turned into a path by GetTlImgPath.
                        // The picture is loaded again on every paint.
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[imgColumnIndex, e.RowIndex].Value.ToString()));

                        // The frame is inset 1 pixel and the picture 6 pixels. For a 65×65 cell
                        // the frame is 62×62 at +1 and the picture is 65 − 12 − 1 = 52 square at
                        // +6.
                        e.Graphics.DrawImage(bttn1Img,
                                             e.CellBounds.Left + spacParent, e.CellBounds.Top + spacParent,
                                             e.CellBounds.Width - wh - spacParent, e.CellBounds.Height - wh - spacParent);

                        e.Graphics.DrawImage(img,
                                             e.CellBounds.Left + xyPadding, e.CellBounds.Top + xyPadding,
                                             e.CellBounds.Width - 2 * xyPadding - spacParent, e.CellBounds.Height - 2 * xyPadding - spacParent);

                    }
                    e.Handled = true;
                }

				
				
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Steps Up or Down every 50 ms while a direction flag is set. MouseDown sets one flag and
        /// clears the other, so only one direction runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A press on the up or down area starts timer1 with the matching flag; a press anywhere
        /// else stops it.
        /// </summary>
        private void StatisticFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (RectArray[9].IsInside(cursorX, cursorY))
                {
                    timer1.Enabled = true;
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    timer1.Enabled = true;
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Releasing the button anywhere stops the timer, and the flag of the area released over is
        /// cleared too.
        /// </summary>
        private void StatisticFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                timer1.Enabled = false;

                if (RectArray[9].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Only a click in the image column opens the tool; header clicks are ignored.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                if(e.ColumnIndex==1)
                {
                    DisplaySelTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the hand cursor over the image column. e.Y is relative to the cell, so the test
        /// holds while it lies strictly between 0 and the cell height.
        /// </summary>
        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                Cursor = Cursors.Arrow;
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1 && e.RowIndex <= dgv1.RowCount)
                {
                    Rectangle rect = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (e.Y + rect.Top > rect.Top && e.Y + rect.Top < rect.Bottom)
                    {
                        Cursor = Cursors.Hand;
                    }

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same behaviour as dgv1_CellClick, for the sleeper grid.
        /// </summary>
        private void dgvSleepTl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == 1)
                {
                    DisplaySelTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same cursor rule as dgv1_CellMouseMove, for the sleeper grid.
        /// </summary>
        private void dgvSleepTl_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                Cursor = Cursors.Arrow;
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1 && e.RowIndex <= dgvSleepTl.RowCount)
                {
                    Rectangle rect = dgvSleepTl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (e.Y + rect.Top > rect.Top && e.Y + rect.Top < rect.Bottom)
                    {
                        Cursor = Cursors.Hand;
                    }

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same image-column drawing as dgv1_CellPainting. This grid has no life marker in column
        /// 0, so that column paints normally.
        /// </summary>
        private void dgvSleepTl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                int imgColumnIndex = 1;
                int xyPadding = 6;
                int spacParent = 1;
                int wh = 2;

                if (e.ColumnIndex==imgColumnIndex)
                {

                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= dgvSleepTl.RowCount - 1 
                        && dgvSleepTl[imgColumnIndex, e.RowIndex].Value != null 
                        && dgvSleepTl[imgColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgvSleepTl[imgColumnIndex, e.RowIndex].Value.ToString()));

                        e.Graphics.DrawImage(bttn1Img,
                                             e.CellBounds.Left + spacParent, e.CellBounds.Top + spacParent,
                                             e.CellBounds.Width - wh - spacParent, e.CellBounds.Height - wh - spacParent);

                        e.Graphics.DrawImage(img,
                                             e.CellBounds.Left + xyPadding, e.CellBounds.Top + xyPadding,
                                             e.CellBounds.Width - 2 * xyPadding - spacParent, e.CellBounds.Height - 2 * xyPadding - spacParent);
                       
                    }
                    e.Handled = true;
                }

                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same behaviour as dgv1_CellClick. DisplaySelTl tells common tools from machine tools in
        /// this grid.
        /// </summary>
        private void dgvShortOfTl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex==1)
                {
                	DisplaySelTl();
                }
                
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same cursor rule as dgv1_CellMouseMove, for the short-of-tools grid.
        /// </summary>
        private void dgvShortOfTl_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                Cursor = Cursors.Arrow;
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1 && e.RowIndex <= dgvShortOfTl.RowCount)
                {
                    Rectangle rect = dgvShortOfTl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (e.Y + rect.Top > rect.Top && e.Y + rect.Top < rect.Bottom)
                    {
                        Cursor = Cursors.Hand;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same image-column drawing as dgvSleepTl_CellPainting, for the short-of-tools grid.
        /// </summary>
        private void dgvShortOfTl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                int imgColumnIndex = 1;
                int xyPadding = 6;
                int spacParent = 1;
                int wh = 2;

                if (e.ColumnIndex==imgColumnIndex)
                {

                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= dgvShortOfTl.RowCount - 1 
                        && dgvShortOfTl[imgColumnIndex, e.RowIndex].Value != null 
                        && dgvShortOfTl[imgColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgvShortOfTl[imgColumnIndex, e.RowIndex].Value.ToString()));

                        e.Graphics.DrawImage(bttn1Img,
                                             e.CellBounds.Left + spacParent, e.CellBounds.Top + spacParent,
                                             e.CellBounds.Width - wh - spacParent, e.CellBounds.Height - wh - spacParent);

                        e.Graphics.DrawImage(img,
                                             e.CellBounds.Left + xyPadding, e.CellBounds.Top + xyPadding,
                                             e.CellBounds.Width - 2 * xyPadding - spacParent, e.CellBounds.Height - 2 * xyPadding - spacParent);
                       
                    }
                    e.Handled = true;
                }
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
    }
}
