/*
 * Shows the consumable parts of one category in a read-only grid and lets the user order, create,
 * edit or delete them, or open their order history, by clicking image regions of the form
 * (RectArray). Each time the form is activated, RefreshData reloads the grid from the ToolCarb
 * table, fills a hidden column with tool info per part, and copies the current row into PartNumber
 * and the static PartNumOld. PartNumOld is shared by every instance and, after a reload, selects
 * the row with the same part number again. Holding the up or down region starts timer1, which
 * moves the current row one step per tick until release or the grid edge.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{

	/// <summary>
	/// MsgLab, RectArray and toolTip1 are not declared here and come from the base form; RectArray
	/// indexes 0 to 4, 10 to 12, 18 and 19 are the clickable regions.
	/// </summary>
	public class IndexableForm : my16BttnForm
	{
		/// <summary>
		/// Static, so a value set by one instance is seen by the next one; an empty string means no
		/// row is reselected on reload, which is why return, create and delete clear it first.
		/// </summary>
		private static string PartNumOld = "";
		/// <summary>
		/// These two flags are set by MouseDown and read by timer1_Tick; MouseUp or reaching the
		/// grid edge clears them.
		/// </summary>
		private bool UpBttnMouseHdDn = false;
		private bool DnBttnMouseHdDn = false;
		private string ConsumCategory = null;
        private System.ComponentModel.IContainer components;
		private DataGridViewDoubleBuffer dgv1;
		private Timer timer1;
		private PictureBox TypePic;
		private TextBox MessagetextBox1;
		private System.Windows.Forms.DataGridViewTextBoxColumn PartNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
		private System.Windows.Forms.DataGridViewTextBoxColumn Manufacturer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Bin;
		private System.Windows.Forms.DataGridViewTextBoxColumn Vendor;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn InstalledTlInfo;
		/// <summary>
		/// Filled from the current row by SetPartVendorManufact and used by the order, edit,
		/// delete-log and link-check paths, so it can lag behind the grid until that method runs.
		/// </summary>
		string PartNumber = "";
		string ManufName = "";
		/// <summary>
		/// PartNumOld is left as is, so the row last selected in any earlier instance is reselected
		/// if it is in this category.
		/// </summary>
		public IndexableForm(string consumCategory)
		{
			InitializeComponent();
			this.ConsumCategory = consumCategory;
        }

        /// <summary>
        /// Setting both fields makes the first load select partNo and gives the buttons a part
        /// before any row is clicked.
        /// </summary>
        public IndexableForm(string partNo, string consumCategory)
        {
            this.InitializeComponent();
            PartNumOld = partNo;
            PartNumber = partNo;
            ConsumCategory = consumCategory;
        }

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED makes Windows paint the form and its children double-buffered,
				// cutting flicker while the grid scrolls.
				cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}
		/// <summary>
		/// Builds the footer text from the hidden Description (column 5) and InstalledTlInfo
		/// (column 6) cells; for "Carbide" and "T1" it gives "Description: Carbide;  T1", for an
		/// empty description just "T1", and with both empty the box stays blank.
		/// </summary>
		void MsgtxtBox()
		{
			try
			{
				if (this.dgv1.RowCount > 0)
				{
					MessagetextBox1.Text = "";
					// With rows but no current cell this throws, and the catch puts the message in
					// MsgLab.
					int RowNum = dgv1.CurrentCell.RowIndex;
					string desc = this.dgv1[5,RowNum].Value.ToString();
					string desc1 = "Description: " + desc;


					string InstalledTlInfo = this.dgv1[6,RowNum].Value.ToString();
				
					if (desc != "")
					{
						if (InstalledTlInfo != "")
						{
							MessagetextBox1.Text = desc1 + ";  " + InstalledTlInfo;
						}
						else
						{
							MessagetextBox1.Text = desc1;
						}
					}
					else
					{
						if (InstalledTlInfo != "")
						{
							MessagetextBox1.Text = InstalledTlInfo;	
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		/// <summary>
		/// Records the current row's part number in PartNumOld, then refreshes the fields and the
		/// footer text; it has no try of its own, so every caller wraps it.
		/// </summary>
		void ChangeRowBackColor()
		{
			if (this.dgv1.RowCount > 0)
			{
				int RowNum = dgv1.CurrentCell.RowIndex;
				PartNumOld = this.dgv1[0, RowNum].Value.ToString();
				this.SetPartVendorManufact();
				MsgtxtBox();
			}
		}
		private void IndexableForm_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// SetBkgImage sits in finally so the banner is set even when CleanUpMsg throws.
				this.MsgLab.BringToFront();
				this.CleanUpMsg();
			}
			catch (System.Exception exc)
			{
                this.MsgLab.Text = exc.Message;
            }
            finally
            {
                SetBkgImage();
            }
		}
		/// <summary>
		/// Calls SQLFunctions.GetTools once per row with that row's part number, so the number of
		/// calls grows with the row count; the result fills hidden column 6.
		/// </summary>
		void GetToolForCarb()
		{
			int RowMax = this.dgv1.RowCount;
			if (RowMax > 0)
			{
				for (int RowNum = 0; RowNum < RowMax; RowNum++)
				{
					this.dgv1[6,RowNum].Value = SQLFunctions.GetTools(this.dgv1[0,RowNum].Value.ToString());
				}
			}
		}
		/// <summary>
		/// Rebuilds the grid from scratch, writing the six SELECT columns into grid columns 0 to 5
		/// by position, so the column order in the query and in InitializeComponent must match.
		/// </summary>
		void ReadDataFromDB()
		{
			using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				System.Text.StringBuilder SqlSelect = new System.Text.StringBuilder();
				SqlSelect.AppendLine("SELECT [TC].[PartNum],[TC].[OnHand],[MF].[ManufacturerName],[TC].[Bin],[VD].[Name],[TC].[Remarks]");
				SqlSelect.Append("FROM [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
				// LEFT JOINs keep parts that have no matching manufacturer or vendor row.
				SqlSelect.Append("LEFT JOIN [dbo].[").Append("Manufacture").AppendLine("] AS [MF]");
				SqlSelect.AppendLine("ON [MF].[ManufacturerName]=[TC].[ManufacturerName]");
				SqlSelect.Append("LEFT JOIN [dbo].[").Append("Vendor").AppendLine("] AS [VD]");
				SqlSelect.AppendLine("ON [VD].[VendorID]= [TC].[VendorID]");
				SqlSelect.Append("WHERE [Type]=@Type");

				//Creat SQL command
				SqlCommand Cmd = Conn.CreateCommand();
				//Setup SQL select command.
				Cmd.CommandText = SqlSelect.ToString();
				Cmd.Parameters.AddWithValue("@Type", ConsumCategory ?? "");
				//Open connection
				Conn.Open();
				//Read records
				using (SqlDataReader Reader = Cmd.ExecuteReader())
				{
					int RowNumber = 0;
					// Clearing first drops rows from the previous activation; rows are then added
					// one per record.
					dgv1.RowCount = 0;
					while (Reader.Read())
					{
						this.dgv1.RowCount++;
						this.dgv1[0,RowNumber].Value = myConvertor.ToString(Reader[0]);
						this.dgv1[1,RowNumber].Value = myConvertor.ToString(Reader[1]);
						this.dgv1[2,RowNumber].Value = myConvertor.ToString(Reader[2]);
						this.dgv1[3,RowNumber].Value = myConvertor.ToString(Reader[3]);
						this.dgv1[4,RowNumber].Value = myConvertor.ToString(Reader[4]);
						this.dgv1[5,RowNumber].Value = myConvertor.ToString(Reader[5]);


						// The "" check stops an empty PartNumOld from matching a part with an
						// empty number; if no row matches, the grid's own current cell stays.
						if ((!PartNumOld.Equals("")) && (this.dgv1[0, RowNumber].Value.ToString().Equals(PartNumOld)))
						{
							this.dgv1.CurrentCell = this.dgv1[0, RowNumber];
						}
						RowNumber++;
					}
					Reader.Close();
				}
				//Close connection
				Conn.Close();
			}
            // A ShipmentFrm is created only to run its SetDgvSize on this grid after the rows are
            // in.
            ShipmentFrm TempShipment = new ShipmentFrm();
            TempShipment.SetDgvSize(dgv1);
        }

        void SetBkgImage()
        {
            try
            {

                // Known categories get their own banner; any other value, null included, gets the
                // default image, and any exception is shown in MsgLab.
                switch (this.ConsumCategory)
                {
                    case "Other":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\OTH.jpg");
                        break;
                    case "Thread Mill":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\TRM.jpg");
                        break;
                    case "Endmill":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\END.jpg");
                        break;
                    case "Engraving":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\EGR.jpg");
                        break;
                    case "Reamer":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\REA.jpg");
                        break;
                    case "Tap":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\TAP.jpg");
                        break;
                    case "Drill":
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\DR.jpg");
                        break;
                    default:
                        this.TypePic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\IND.jpg");
                        break;
                }

                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\CNO-C.jpg");
            }
            catch (System.Exception exc)
            {
                this.MsgLab.Text = exc.Message;
            }
        }

		void SetPartVendorManufact()
		{
			// Without rows, a current cell or a part value, both fields keep their previous
			// values.
			if (this.dgv1.RowCount > 0 && dgv1.CurrentCell != null && dgv1[0,dgv1.CurrentCell.RowIndex].Value != null)
			{
				PartNumber = this.dgv1[0, dgv1.CurrentCell.RowIndex].Value.ToString();
				ManufName = this.dgv1[2, dgv1.CurrentCell.RowIndex].Value.ToString();
			}

		}
		/// <summary>
		/// Appends one SELECT of PartNum from the given table; the table name goes straight into
		/// the SQL, so callers pass only fixed names.
		/// </summary>
		private static void setSELECTcmd(System.Text.StringBuilder sb, string CarbTable)
		{
			sb.Append("SELECT [PartNum] FROM [dbo].[");
			sb.Append(CarbTable);
			sb.AppendLine("] AS [Carb] WHERE [Carb].[PartNum]=@PartNum");
		}
		/// <summary>
		/// Joins ten SELECTs with UNION and returns true as soon as one row comes back, meaning the
		/// part is found in a detail table or in Shipment.
		/// </summary>
		private bool CheckCarbideLinkship()
		{
			bool SetFlag = false;
			using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				System.Text.StringBuilder SqlSelect = new System.Text.StringBuilder();
				setSELECTcmd(SqlSelect, "ToolCarbDetail");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "TlCarbideDetail2");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "TlCarbideDetail3");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "CMTlCarbideDetail");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "CMTlCarbideDetail2");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "CMTlCarbideDetail3");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "BinTlCarbideDetail");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "BinTlCarbideDetail2");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "BinTlCarbideDetail3");
				SqlSelect.AppendLine("UNION");
				setSELECTcmd(SqlSelect, "Shipment");
				//Creat SQL command
				SqlCommand Cmd = Conn.CreateCommand();
				//Setup SQL select command.
				Cmd.CommandText = SqlSelect.ToString();
				Cmd.Parameters.AddWithValue("@PartNum", this.PartNumber ?? "");
				//Open connection
				Conn.Open();
				//Read records
				using (SqlDataReader Reader = Cmd.ExecuteReader())
				{
					while (Reader.Read())
					{
						SetFlag = true;
						break;
					}
					Reader.Close();
				}
				//Close connection
				Conn.Close();
			}
			return SetFlag;
		}

        private void DeleteFn()
        {
            // The ToolCarb row is deleted by the part number in the grid's current row, and the
            // grid row is removed only when the delete affects a row and the event log is saved.
            if (SQLFunctions.Delete("ToolCarb", "PartNum", this.dgv1[0, this.dgv1.CurrentCell.RowIndex].Value.ToString()) > 0)
            {
                // The log text uses the PartNumber field, which matches the deleted row only if
                // SetPartVendorManufact ran after the last move.
                string EventString = "Delete part: " + PartNumber; ;
                if (myFunctionModel.SaveEventLog(EventString, ""))
                {
                    PartNumOld = "";
                    this.dgv1.Rows.RemoveAt(this.dgv1.CurrentCell.RowIndex);
                }
            }
            else
            {
                this.MsgLab.Text = "Please make sure that this part has not been assigned any tools and deleted from 'Order List' or 'Shipment list'!";
            }

        }
		private void IndexableForm_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				int EvX, EvY;
                myFunctionModel.GetCursoXY(out EvX, out EvY, e, this.MsgLab);
				// The regions are tested in a fixed order and the first hit wins; any exception,
				// such as no current row, ends in MsgLab.
				if (this.RectArray[0].IsInside(EvX, EvY)) //OrderHistory
				{
                    // CurrentRow is null when the grid is empty, so this branch then fails into
                    // the catch.
                    PartOrderHistoryFrm TempForm = new PartOrderHistoryFrm(this.dgv1["PartNum", this.dgv1.CurrentRow.Index].Value.ToString());
                    ShowDialogForm(TempForm);
				}
				else if (this.RectArray[1].IsInside(EvX, EvY)) //Help
				{
                    myFunctionModel.Help(this.GetType().Name, this);
				}
				else if (this.RectArray[2].IsInside(EvX, EvY)) //Exit
				{
					ExitFn();
				}
				else if (this.RectArray[3].IsInside(EvX, EvY)) //Return
				{
                    PartNumOld = "";
                    ReturnFn(typeof(ConsumFrm).Name);
				}
				else if (this.RectArray[4].IsInside(EvX, EvY)) //Creat part
				{

                    // Only users with UserType "Master" can create or delete; others get a
                    // message.
                    if (TWformObject.Instance.user.UserType == "Master")
                    {

                        // The form hides while the guide dialog is open and shows again unless the
                        // user exits from the vendor dialog.
                        GuideMessage GuideMsgFrm = new GuideMessage();
                        this.Hide();
                        GuideMsgFrm.CallClassType = this.GetType().Name;
                        GuideMsgFrm.ShowDialog(this);
                        if (GuideMsgFrm.Next)
                        {
                            PartNumOld = "";
                            // These values are set on the PartNumCreat and OrderByVendor types
                            // before the dialog is built, and the create path starts with VendorID
                            // 1 and an empty manufacturer.
                            PartNumCreat.ConsumCategory = this.ConsumCategory;
                            PartNumCreat.PartNumber = "";
                            OrderByVendor.VendorID = 1;
                            OrderByVendor.ManufacturerName = "";
                            PartNumCreat.ActionType = "Creat";
                            OrderByVendor.CallClassType = this.GetType().Name;
                            OrderByVendor OrderByVendorFrm = new OrderByVendor();
                            OrderByVendorFrm.ShowDialog(this);
                            this.Hide();
                            // Exit closes via ExitFn; a save return and a plain close both show
                            // this form again, and Activated then reloads the grid.
                            if (OrderByVendorFrm.Exit)
                            {
                                OrderByVendorFrm.Dispose();
                                ExitFn();
                            }
                            else if (OrderByVendorFrm.SaveReturn)
                            {
                                OrderByVendorFrm.Dispose();
                                Show();
                            }
                            else
                            {
                                OrderByVendorFrm.Dispose();
                                Show();
                            }
                        }
                        else
                        {
                            Show();
                            GuideMsgFrm.Dispose();
                        }
                    }
                    else
                    {
                        this.MsgLab.Text = "Only Master can create a new consumable!";
                    }
                }
				else if (this.RectArray[10].IsInside(EvX, EvY)) //Up button
				{
				}
				else if (this.RectArray[11].IsInside(EvX, EvY)) //Order button
				{
					// The order dialog gets the PartNumber field, not a fresh read of the current
					// row.
					if (this.dgv1.RowCount > 0)
					{                
                          AutoOrderFrm AutoOrderForm = new AutoOrderFrm(this.PartNumber, this.ConsumCategory);
                          ShowDialogForm(AutoOrderForm);
					}
				}
				else if (this.RectArray[12].IsInside(EvX, EvY)) //Delete button
				{
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        if (this.dgv1.RowCount > 0)
                        {
                            // A part found by CheckCarbideLinkship cannot be deleted; otherwise
                            // deletion needs a Yes in the confirmation dialog.
                            if (CheckCarbideLinkship())
                            {
                                string InformText = "Not allowed to \"DELETE\" a Consumable that is in USE or Ordered in Shipments List!";
                                ErroMessage ShipLinkForm = new ErroMessage(InformText);
                                this.Hide();
                                ShipLinkForm.ShowDialog(this);
                                this.Show();
                                ShipLinkForm.Dispose();
                            }
                            else if (YesNoForm.Show() == System.Windows.Forms.DialogResult.Yes)
                            {
                                DeleteFn();
                            }
                        }
                    }
                    else
                    {
                        this.MsgLab.Text = "Only Master can delete a consumable!";
                    }
                }
                else if (this.RectArray[18].IsInside(EvX, EvY))  //Dw button
				{
				}
				else if (this.RectArray[19].IsInside(EvX, EvY))  //Edit button
				{
					EditFn();
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}

        /// <summary>
        /// ActionType and PartNumber are set on the PartNumCreat type before the dialog is built,
        /// so the dialog opens in edit mode for the stored part.
        /// </summary>
        private void EditFn()
        {
            if (this.dgv1.RowCount > 0)
            {
                PartNumCreat.ActionType = "Edit";
                PartNumCreat.PartNumber = PartNumber;
                PartNumCreat PartFmt = new PartNumCreat(); ;
                ShowDialogForm(PartFmt);
            }
        }

		/// <summary>
		/// Order matters: the read sets the current row, the fields follow it, column 6 is filled,
		/// and only then is the footer built from column 6.
		/// </summary>
		void RefreshData()
		{
			ReadDataFromDB();
			SetPartVendorManufact();
			GetToolForCarb();
			ChangeRowBackColor();
		}
		private void IndexableForm_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{

				int MousX = e.X;
				int MousY = e.Y;
				// IsActiveRect tests the same ten regions the click handler uses, so the hand
				// cursor shows exactly where a click does something.
				if (IsActiveRect(MousX, MousY))
				{
                    myFunctionModel.SetHandCursor(this);
				}
				else
				{
                    myFunctionModel.SetArrowCursor(this);
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}

		private void dgv1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				ChangeRowBackColor();
			}
			catch (Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		
		
		private void dgv1_Sorted(object sender, System.EventArgs e)
		{
			try
			{
				ChangeRowBackColor();
			}
			catch (Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		
		/// <summary>
		/// Starts the timer for the pressed region with one flag set and the other cleared; a press
		/// anywhere else stops it.
		/// </summary>
		private void IndexableForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int MousX = e.X;
				int MousY = e.Y;
				if (this.RectArray[10].IsInside(MousX, MousY)) //Up button
				{
					this.UpBttnMouseHdDn = true;
					this.DnBttnMouseHdDn = false;
					timer1.Enabled = true;
				}
				else if (this.RectArray[18].IsInside(MousX, MousY)) //Dw button
				{
					this.UpBttnMouseHdDn = false;
					this.DnBttnMouseHdDn = true;
					timer1.Enabled = true;
				}
				else
				{
					timer1.Enabled = false;
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		
		private void IndexableForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int MousX = e.X;
				int MousY = e.Y;
				// The timer stops on any release, and the row state is refreshed only when the
				// release is over an up or down region.
				timer1.Enabled = false;
				if (this.RectArray[10].IsInside(MousX, MousY)) //Up button
				{
					this.UpBttnMouseHdDn = false;
					ChangeRowBackColor();
				}
				else if (this.RectArray[18].IsInside(MousX, MousY)) //Dw button
				{
					this.DnBttnMouseHdDn = false;
					ChangeRowBackColor();
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		
		/// <summary>
		/// Moves the current cell one row up in the same column, so index 3 becomes 2; at row 0 the
		/// up flag is cleared and further ticks do nothing.
		/// </summary>
		private void Up()
		{
			if (this.dgv1.RowCount > 0)
			{
				int MaxRow = dgv1.CurrentRow.Index;
				if (MaxRow >= 1)
				{
					this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, MaxRow - 1];
				}
				else
				{
					this.UpBttnMouseHdDn = false;
				}
				ChangeRowBackColor();
			}
		}
		
		private void Down()
		{
			if (this.dgv1.RowCount > 0)
			{
				// MaxRow is the next row index: with 5 rows and index 4 it is 5, not below
				// RowCount, so the down flag is cleared.
				int MaxRow = dgv1.CurrentRow.Index + 1;
				if (this.dgv1.RowCount > MaxRow)
				{
					this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, MaxRow];
				}
				else
				{
					this.DnBttnMouseHdDn = false;
				}
				ChangeRowBackColor();
			}
		}
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The first tick comes after the timer's default 100 ms Interval; from then on
				// ticks come every 50 ms while the button is held.
				timer1.Interval = 50;
				if (this.UpBttnMouseHdDn)
				{
					Up();
				}
				if (this.DnBttnMouseHdDn)
				{
					Down();
				}
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		/// <summary>
		/// Wired to both KeyDown and KeyUp, so it also runs after the key is released, when the
		/// grid has moved to the new row.
		/// </summary>
		private void dgv1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				ChangeRowBackColor();
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		private void dgv1_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            myFunctionModel.SetHandCursor(this);
		}
		private void dgv1_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            myFunctionModel.SetArrowCursor(this);
		}

		private bool IsActiveRect(int cursorX, int cursorY)
		{
			if (this.RectArray[0].IsInside(cursorX, cursorY) || this.RectArray[1].IsInside(cursorX, cursorY) || 
				this.RectArray[2].IsInside(cursorX, cursorY) || this.RectArray[3].IsInside(cursorX, cursorY) || 
				this.RectArray[4].IsInside(cursorX, cursorY) || this.RectArray[10].IsInside(cursorX, cursorY) || 
				this.RectArray[11].IsInside(cursorX, cursorY) ||this.RectArray[12].IsInside(cursorX, cursorY) || 
				this.RectArray[18].IsInside(cursorX, cursorY) || this.RectArray[19].IsInside(cursorX, cursorY))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A double-click outside every active region minimizes the form; inside one it is ignored
		/// so quick button clicks don't minimize.
		/// </summary>
		private void IndexableForm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int EvX, EvY;
                myFunctionModel.GetCursoXY(out EvX, out EvY, e, this.MsgLab);
				if (IsActiveRect(EvX, EvY))
				{
					return;
				}
				this.WindowState = FormWindowState.Minimized;
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}
		/// <summary>
		/// The fields are refreshed first so EditFn opens the row that was double-clicked.
		/// </summary>
		private void dgv1_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				SetPartVendorManufact();
				EditFn();
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}

		/// <summary>
		/// Activated fires again when dialogs close, so each return to this form reloads the grid
		/// from the database.
		/// </summary>
		private void IndexableForm_Activated(object sender, System.EventArgs e)
		{
			try
			{
				this.RefreshData();
			}
			catch (System.Exception exc)
			{
				this.MsgLab.Text = exc.Message;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds timer1, so disposing it stops and frees the timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Column order here fixes the numeric indexes used everywhere: 0 PartNum, 1 Qty, 2
        /// Manufacturer, 3 Bin, 4 Vendor, 5 Description and 6 InstalledTlInfo; the last two are
        /// hidden and shown only through the footer box.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgv1 = new DataGridViewDoubleBuffer();
			this.PartNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Manufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Vendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InstalledTlInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.TypePic = new System.Windows.Forms.PictureBox();
			this.MessagetextBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TypePic)).BeginInit();
			this.SuspendLayout();
			//
			//MsgLab
			//
			this.MsgLab.Location = new System.Drawing.Point(3, 733);
			//
			//dgv1
			//
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.AllowUserToResizeRows = false;
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			DataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
			DataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.dgv1.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			this.dgv1.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
			DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			DataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv1.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle4;
			this.dgv1.ColumnHeadersHeight = 40;
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.PartNum,
			this.Qty,
			this.Manufacturer,
			this.Bin,
			this.Vendor,
			this.Description,
			this.InstalledTlInfo
			});
			DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			DataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
			DataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			DataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			DataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv1.DefaultCellStyle = DataGridViewCellStyle5;
			this.dgv1.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgv1.Location = new System.Drawing.Point(155, 95);
			this.dgv1.MaximumSize = new System.Drawing.Size(603, 612);
			this.dgv1.MultiSelect = false;
			this.dgv1.Name = "dgv1";
			this.dgv1.ReadOnly = true;
			DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
			DataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
			DataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			DataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv1.RowHeadersDefaultCellStyle = DataGridViewCellStyle6;
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			DataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			DataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
			DataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
			this.dgv1.RowsDefaultCellStyle = DataGridViewCellStyle7;
			this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
			this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgv1.RowTemplate.Height = 30;
			this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv1.ShowCellToolTips = false;
			this.dgv1.Size = new System.Drawing.Size(603, 612);
			this.dgv1.TabIndex = 0;
			this.toolTip1.SetToolTip(this.dgv1, "Tip: double click a row to eidt the part infomation.");
			this.dgv1.Sorted += new System.EventHandler(this.dgv1_Sorted);
			this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
			this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
			this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
			this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
			this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
			this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
			//
			//PartNum
			//
			this.PartNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			DataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.PartNum.DefaultCellStyle = DataGridViewCellStyle8;
			this.PartNum.HeaderText = "Part No.";
			this.PartNum.Name = "PartNum";
			this.PartNum.ReadOnly = true;
			this.PartNum.Width = 61;
			//
			//Qty
			//
			this.Qty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			DataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Qty.DefaultCellStyle = DataGridViewCellStyle9;
			this.Qty.HeaderText = "Qty";
			this.Qty.Name = "Qty";
			this.Qty.ReadOnly = true;
			this.Qty.Width = 56;
			//
			//Manufacturer
			//
			this.Manufacturer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Manufacturer.HeaderText = "Manufacturer";
			this.Manufacturer.Name = "Manufacturer";
			this.Manufacturer.ReadOnly = true;
			this.Manufacturer.Width = 122;
			//
			//Bin
			//
			this.Bin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			DataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Bin.DefaultCellStyle = DataGridViewCellStyle10;
			this.Bin.HeaderText = "Bin";
			this.Bin.Name = "Bin";
			this.Bin.ReadOnly = true;
			this.Bin.Width = 55;
			//
			//Vendor
			//
			this.Vendor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Vendor.HeaderText = "Vendor";
			this.Vendor.Name = "Vendor";
			this.Vendor.ReadOnly = true;
			this.Vendor.Width = 83;
			//
			//Description
			//
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			this.Description.Visible = false;
			//
			//InstalledTlInfo
			//
			this.InstalledTlInfo.HeaderText = "Installed in Tools";
			this.InstalledTlInfo.Name = "InstalledTlInfo";
			this.InstalledTlInfo.ReadOnly = true;
			this.InstalledTlInfo.Visible = false;
			//
			//timer1
			//
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			//
			//TypePic
			//
			this.TypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TypePic.Location = new System.Drawing.Point(0, 0);
			this.TypePic.Name = "TypePic";
			this.TypePic.Size = new System.Drawing.Size(677, 64);
			this.TypePic.TabIndex = 24;
			this.TypePic.TabStop = false;
			//
			//MessagetextBox1
			//
			this.MessagetextBox1.BackColor = System.Drawing.Color.White;
			this.MessagetextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.MessagetextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.MessagetextBox1.Location = new System.Drawing.Point(0, 733);
			this.MessagetextBox1.Multiline = true;
			this.MessagetextBox1.Name = "MessagetextBox1";
			this.MessagetextBox1.ReadOnly = true;
			this.MessagetextBox1.Size = new System.Drawing.Size(1024, 35);
			this.MessagetextBox1.TabIndex = 44;
			//
			//IndexableForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.TypePic);
			this.Controls.Add(this.MessagetextBox1);
			this.Controls.Add(this.dgv1);
			this.Name = "IndexableForm";
			this.Text = "IndexableForm";
			this.Load += new System.EventHandler(this.IndexableForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IndexableForm_MouseUp);
			this.DoubleClick += new System.EventHandler(this.IndexableForm_DoubleClick);
			this.Activated += new System.EventHandler(this.IndexableForm_Activated);
			this.Click += new System.EventHandler(this.IndexableForm_Click);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IndexableForm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IndexableForm_MouseMove);
			this.Controls.SetChildIndex(this.dgv1, 0);
			this.Controls.SetChildIndex(this.MessagetextBox1, 0);
			this.Controls.SetChildIndex(this.TypePic, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TypePic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
