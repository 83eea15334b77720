/*
 * Shows and edits up to three consumables (part numbers) for one tool: a tool-wall tool, a common
 * or bin tool, or an assembly of either. A constructor picks the tool and an EditTlType from the
 * static CallClassType or from a tool ID. Load reads slot 1's part and its ToolCarb inventory, and
 * clicking a slot button moves EditConsumNo, ToolCarbide and the required number to that slot.
 * Text-changed handlers keep ReqrdNumChgd, InventAdjusted, newEdges and usedEdges in step with the
 * controls, and Save reads those flags to decide what to write. Quick change, edge rotation and
 * tool-life records go straight to SQL Server tables through short-lived connections.
 */
namespace CaldeVo.ToolStatus
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	using CaldeVo.Common;

	using MyRectangle = global::MyRectangle;

	public partial class InstallCarbide : PadBaseForm
	{
		/// <summary>
		/// Named slot numbers, matching the 1, 2 and 3 values held in EditConsumNo and passed as
		/// consumNo.
		/// </summary>
		private const short   C1                = 1   ;
		private const short   C2                = 2   ;
		private const short   C3                = 3   ;

		/// <summary>
		/// Public and static, so it outlives any one form. The parameterless and int constructors
		/// compare it with the CMTlDataFrm and BinTlDataFrm type names to choose the tool kind, and
		/// the Return region passes it to ReturnFn.
		/// </summary>
		public  static string CallClassType     = ""  ;

		/// <summary>
		/// Prompt shown when an empty slot is chosen, telling the user to press AssignBttn.
		/// </summary>
		private const string  AsgnConsuMsg      = "Please click the \"Assign\" button to assign consumable!";

		/// <summary>
		/// 1-based tool number. Constructors subtract one to index the in-memory tool or comTool
		/// arrays, and the event log writes it as TW&lt;n&gt;.
		/// </summary>
		private int           ToolNumber              ;
		/// <summary>
		/// Required count for the selected slot, as last read from or written to the detail table.
		/// QuickChangeFn takes this many units out of stock.
		/// </summary>
		private int           RequiredNumValue        ;
		/// <summary>
		/// MaxOrder + MinInventory, set by ReadDataFromToolCarb; the divisor for the inventory
		/// meter width.
		/// </summary>
		private int           InventoryMeterMax       ;
		private int           InventoryAmount         ;
		private int           MinInventory            ;
		private int           MaxOrder                ;
		/// <summary>
		/// Set by RequiredNum_TextChanged whenever the box differs from OldRqdNumValue. Save writes
		/// the required number only when this is true.
		/// </summary>
		private bool          ReqrdNumChgd            ;
		/// <summary>
		/// True while Adjustment holds a nonzero, nonblank value. Save calls SaveInventory only
		/// when it is set.
		/// </summary>
		private bool          InventAdjusted          ;
		/// <summary>
		/// Required number as last loaded or saved. It is compared as text with RequiredNum to
		/// decide whether a change is pending.
		/// </summary>
		private int           OldRqdNumValue          ;
		/// <summary>
		/// Form-specific hit regions: index 0 is RqrdRect, 1 is DelRect (tested against C2C3Panel
		/// coordinates) and 2 is QtyRect.
		/// </summary>
		private MyRectangle[] myRectArray             ;
		/// <summary>
		/// True when a tool-wall tool's Alias is "Slave". Such a tool reads and saves its
		/// consumables under masterToolID and is refused assign and delete.
		/// </summary>
		private bool          IsAlias                 ;
		/// <summary>
		/// Consumable type copied from the tool at construction. Only "Carbide" makes Load read and
		/// show slots two and three.
		/// </summary>
		private string        TlConsumType            ;
		/// <summary>
		/// Chosen once in a constructor. It selects which detail tables and which ID (ToolID,
		/// AsgndTlID or masterToolID) every read, save and delete uses.
		/// </summary>
		private EditTlType    EditTlTypeVal           ;
		/// <summary>
		/// Currently selected slot (1-3). It drives the highlight colour, the table Save writes,
		/// and the slot that edges, change dates and tool-life records belong to.
		/// </summary>
		private short         EditConsumNo      = 1   ;
		/// <summary>
		/// The tool being edited. Each constructor replaces it with an array element, a BinTool, or
		/// a Tool loaded from the database, and it is cast to Tool wherever assembly or tool-life
		/// members are needed.
		/// </summary>
		private BasicTool     tool              = new BasicTool();

		/// <summary>
		/// Part number of the selected slot. Empty means no consumable, which blocks Save, quick
		/// change and the info dialog.
		/// </summary>
		private string        ToolCarbide       = ""  ;
		private string        BinNumValue       = ""  ;

		/// <summary>
		/// Full-scale meter widths in pixels. Load replaces these defaults with the buttons' widths
		/// (334 in the designer).
		/// </summary>
		private int           InvMeterWMaxPix   = 330 ;
		private int           TlLifeMeterWMaxPix= 330 ;

		/// <summary>
		/// Chooses the tool from the number stored in myStaticVar. Any CallClassType other than the
		/// two form names falls to the tool-wall branch, where TlHdAsmby 2 or 3 marks a common or
		/// bin assembly, shown as number(assigned ID).
		/// </summary>
		public InstallCarbide()
		{
			try
			{
				this.InitializeComponent();

				// Common and bin tools hide the change-date labels; GetConsumChgDates and
				// SaveChangeDate also return early for them.
				if (CallClassType == typeof(CMTlDataFrm).Name)
				{
					this.EditTlTypeVal = EditTlType.CommonTl;
					this.ToolNumber    = myStaticVar.CMTlNumChosen;
					this.tool          = TWformObject.Instance.comTool[this.ToolNumber - 1];
					this.ToolWallNum.Text = "C" + this.ToolNumber.ToString();
					this.SetDateLabelInVisible();
				}
				else if (CallClassType == typeof(BinTlDataFrm).Name)
				{
					this.EditTlTypeVal = EditTlType.BinTl;
					this.ToolNumber    = myStaticVar.BinTlNumChosen;
					// Bin tools are built fresh from the ID BT<n> rather than taken from an
					// in-memory array.
					var objTool        = new BinTool("BT" + this.ToolNumber.ToString());
					this.tool          = objTool;
					this.ToolWallNum.Text = objTool.ToolID;
					this.SetDateLabelInVisible();
				}
				else
				{
					this.ToolNumber    = myStaticVar.TlNumChosen;
					this.tool          = TWformObject.Instance.tool[this.ToolNumber - 1];
					if (((Tool)this.tool).TlHdAsmby == 2)
					{
						this.EditTlTypeVal = EditTlType.CMTlAsmb ;
						this.ToolWallNum.Text = this.ToolNumber.ToString()
													 + "(" + ((Tool)this.tool).AsgndTlID + ")" ;
					}
					else if (((Tool)this.tool).TlHdAsmby == 3)
					{
						this.EditTlTypeVal = EditTlType.BinTlAsmb;
						this.ToolWallNum.Text = this.ToolNumber.ToString()
													 + "(" + ((Tool)this.tool).AsgndTlID + ")" ;
					}					
					else
					{
						this.EditTlTypeVal = EditTlType.TWTool   ;
						this.ToolWallNum.Text = this.ToolNumber.ToString()   ;
						// Only plain tool-wall tools can be aliases; assemblies never set IsAlias.
						if (((Tool)this.tool).Alias == "Slave")
							{this.IsAlias = true;}
					}
				}

				// Read after the branch so that every kind of tool supplies its own
				// ConsumableType.
				this.TlConsumType = this.tool.ConsumableType;
			}
			catch (Exception ex)
			{
				// Any failure, such as a number outside the tool arrays, is shown on the message
				// label instead of stopping construction. The form then opens with whatever fields
				// were already set.
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Same selection as the parameterless constructor, but the tool number comes from the
		/// caller instead of myStaticVar.
		/// </summary>
		public InstallCarbide(int tlNum)
		{
			try
			{
				this.InitializeComponent();

				this.ToolNumber = tlNum;
				if (CallClassType == typeof(CMTlDataFrm).Name)
				{
					this.EditTlTypeVal = EditTlType.CommonTl;
					this.tool = TWformObject.Instance.comTool[this.ToolNumber - 1];
					this.ToolWallNum.Text = "C" + this.ToolNumber.ToString();
					this.SetDateLabelInVisible();
				}
				else if (CallClassType == typeof(BinTlDataFrm).Name)
				{
					this.EditTlTypeVal = EditTlType.BinTl;
					var objTool = new BinTool("BT" + this.ToolNumber.ToString());
					this.tool = objTool;
					this.ToolWallNum.Text = objTool.ToolID;
					this.SetDateLabelInVisible();
				}
				else
				{
					this.tool = TWformObject.Instance.tool[this.ToolNumber - 1];
					if (((Tool)this.tool).TlHdAsmby == 2)
					{
						this.EditTlTypeVal = EditTlType.CMTlAsmb;
						this.ToolWallNum.Text = this.ToolNumber.ToString()
													 + "(" + ((Tool)this.tool).AsgndTlID + ")";
					}
					else if (((Tool)this.tool).TlHdAsmby == 3)
					{
						this.EditTlTypeVal = EditTlType.BinTlAsmb;
						this.ToolWallNum.Text = this.ToolNumber.ToString()
													 + "(" + ((Tool)this.tool).AsgndTlID + ")";
					}
					else
					{
						this.EditTlTypeVal = EditTlType.TWTool;
						this.ToolWallNum.Text = this.ToolNumber.ToString();
						if (((Tool)this.tool).Alias == "Slave")
						{
							this.IsAlias = true;
						}
					}
				}
				this.TlConsumType = this.tool.ConsumableType;
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Picks the tool from its ID text: a BT prefix means a bin tool filled from the database,
		/// a C prefix a common tool from comTool, and anything else a tool-wall tool. For example
		/// "C4" converts "4" and picks comTool[3]. An ID shorter than two characters makes
		/// Substring throw, which the catch reports.
		/// </summary>
		public InstallCarbide(string toolID)
		{
			try
			{
				this.InitializeComponent();

				if (toolID.StartsWith("BT"))
				{
					this.ToolNumber = myConvertor.ToInt16(toolID.Substring(2));
					this.EditTlTypeVal = EditTlType.BinTl;

					var objTool = new BinTool(toolID);
					SQLFunctions.InputBinTlData(toolID, objTool);
					this.tool = objTool;
					this.ToolWallNum.Text = toolID;
					this.SetDateLabelInVisible();
				}
				else if (toolID.StartsWith("C"))
				{
					this.EditTlTypeVal = EditTlType.CommonTl;
					this.ToolNumber = myConvertor.ToInt16(toolID.Substring(1));
					this.tool = TWformObject.Instance.comTool[this.ToolNumber - 1];
					this.ToolWallNum.Text = toolID;
					this.SetDateLabelInVisible();
				}
				else
				{
					// The first two characters name the tool wall. If it is the wall currently
					// chosen, the in-memory tool is reused; otherwise a separate Tool is filled
					// from the database. Tools from this branch are always TWTool and never alias,
					// even if they are assemblies.
					string machType = toolID.Substring(0, 2);
					if (machType == myStaticVar.MachTlTypeChosen)
					{
						this.ToolNumber = myConvertor.ToInt16(toolID.Substring(2));
						this.tool = TWformObject.Instance.tool[this.ToolNumber - 1];
					}
					else
					{
						Tool objTool = new Tool();
						SQLFunctions.InputToolData(objTool, toolID);
						this.tool = objTool;
					}
					this.EditTlTypeVal = EditTlType.TWTool;
					this.ToolWallNum.Text = toolID;
				}
				this.TlConsumType = this.tool.ConsumableType;
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Hides the three change-date labels for common and bin tools, which keep no change dates.
		/// </summary>
		private void SetDateLabelInVisible()
		{
			this.DateLab1.Visible = false;
			this.DateLab2.Visible = false;
			this.DateLab3.Visible = false;
		}

		/// <summary>
		/// Blanks one slot's date label after its consumable is deleted; other numbers are ignored.
		/// </summary>
		private void CleanDateLab(short consumNo)
		{
			switch (consumNo)
			{
				case 1:
					this.DateLab1.Text = string.Empty;
					break;
				case 2:
					this.DateLab2.Text = string.Empty;
					break;
				case 3:
					this.DateLab3.Text = string.Empty;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Adds an extended window style bit to the parameters the base form provides. The value is
		/// read when the window handle is created, so changing it later has no effect on an
		/// existing window.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams parms = base.CreateParams;
				parms.ExStyle |= 33554432;
				return parms;
			}
		}

		/// <summary>
		/// Builds this form's hit regions in the fixed order that the click and mouse-move handlers
		/// index into, then passes the array by ref to Co_ordinateInitial. Load calls this first,
		/// before any handler can read myRectArray.
		/// </summary>
		private void myInitial()
		{
			this.myRectArray = new MyRectangle[]
			                   {
			                   	this.RqrdRect ,
			                   	this.DelRect  ,
			                   	this.QtyRect  ,
			                   };
			myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
		}

		/// <summary>
		/// Loads the rotate-sticker image and the form background; common and bin tools get a
		/// different background. It is called from Load's finally block, so the background appears
		/// even when loading data failed.
		/// </summary>
		private void SetBkgImage()
		{
			try
			{
				this.GetRocateCarbSticker();
				if (this.EditTlTypeVal == EditTlType.CommonTl
				 || this.EditTlTypeVal == EditTlType.BinTl)
				{
					this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ICom-C.jpg");
				}
				else
				{
					this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\IC-C.jpg");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Shows the tool's picture in ToolTypePic; GetTlBackgroundImage receives MsgLab for its
		/// messages.
		/// </summary>
		private void GetToolPic()
		{
			myGetImage.GetTlBackgroundImage(this.ToolTypePic,
											myFunctionModel.GetTlImgPath(this.tool.Picture),
											this.MsgLab);
		}

		/// <summary>
		/// Pushes the loaded field values into the controls and resizes the inventory meter.
		/// Setting RequiredNum.Text raises RequiredNum_TextChanged, so callers set OldRqdNumValue
		/// first to keep ReqrdNumChgd false. Setting OnHand.Text triggers a recalculation of the
		/// total.
		/// </summary>
		private void FormVariableReset()
		{
			this.RequiredNum.Text = Convert.ToString(this.RequiredNumValue);
			myFunctionModel.SetCursorToEnd(this.RequiredNum);
			this.BinNumLabel.Text = Convert.ToString(this.BinNumValue);
			this.OnHand.Text = Convert.ToString(this.InventoryAmount);
			this.InventroyMeterWidth();
		}

		/// <summary>
		/// Part details filled by ReadDataFromToolCarb. In AutoOrderPartFn, EnableOrder decides
		/// whether low stock is added to the cart with or without asking.
		/// </summary>
		private string Manufacturer = "";
		private string Vendor       = "";
		private string EnableOrder  = "";

		/// <summary>
		/// Master tool ID of an alias, set by GetTlCarb; it stays empty for other tools.
		/// </summary>
		private string masterToolID = "";

		/// <summary>
		/// Edge counts for the selected insert. oriEdges is the stored count, newEdges the value in
		/// EdgeNoTxtBBox, and usedEdges the number in UsedEdgeLab. oriEdges != newEdges means an
		/// unsaved edge count.
		/// </summary>
		private short  oriEdges;
		private short  newEdges;
		private short  usedEdges;


		/// <summary>
		/// Zeroes the three edge counters after a slot's edge rows are deleted, so no edge change
		/// looks pending.
		/// </summary>
		private void ResetEdgeZero()
		{
			this.oriEdges  = 0;
			this.newEdges  = 0;
			this.usedEdges = 0;
		}

		/// <summary>
		/// DrawWidth grows as stock falls below the maximum. With MaxOrder 10 and MinInventory 5
		/// (maximum 15), 6 on hand and a 334-pixel meter, (15 - 6) * 334 / 15 = 200 pixels after
		/// integer division. With no maximum, any stock gives width 0 and none gives the full
		/// width.
		/// </summary>
		private void InventroyMeterWidth()
		{
			if (this.InventoryMeterMax != 0)
			{
				this.InventoryMeterBttn.DrawWidth =
					((this.InventoryMeterMax - this.InventoryAmount) * this.InvMeterWMaxPix) / this.InventoryMeterMax;
			}
			else
			{
				if (this.InventoryAmount > 0)
				{
					this.InventoryMeterBttn.DrawWidth = 0;
				}
				else
				{
					this.InventoryMeterBttn.DrawWidth = this.InvMeterWMaxPix;
				}
			}
		}

		/// <summary>
		/// Keypad hook from the base form: switches the adjustment to add to stock, then recomputes
		/// the total.
		/// </summary>
		protected override void No4BttnFn()
		{
			this.AdjustLabel.Text = "+";
			this.CalculateTotal();
		}

		/// <summary>
		/// Keypad hook that switches the adjustment to subtract from stock.
		/// </summary>
		protected override void No8BttnFn()
		{
			this.AdjustLabel.Text = "-";
			this.CalculateTotal();
		}

		/// <summary>
		/// Both keypad mouse-move hooks only show the hand cursor.
		/// </summary>
		protected override void No4MouseMove()
		{
			myFunctionModel.SetHandCursor(this);
		}

		protected override void No8MouseMove()
		{
			myFunctionModel.SetHandCursor(this);
		}

		/// <summary>
		/// Routes a click on the form by hit region. First come base regions 0-3 (save, help, quick
		/// change, return), then this form's required-number and adjustment regions, and last the
		/// base keypad. The first region that matches wins.
		/// </summary>
		private void InstallCarbide_Click(object sender, EventArgs e)
		{
			try
			{
				CleanUpMsg();

				int cursorX, cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

				// Save is refused without a selected consumable, since the inventory and cart
				// writes are keyed by ToolCarbide.
				if (this.RectArray[0].IsInside(cursorX, cursorY))
				{
					if (this.ToolCarbide == "")
					{
						this.MsgLab.Text = "No consumable! Assign a conumable first.";
						return;
					}
					this.Save();
					this.UpdateSavePic();

					// Clears the quick-change flag so a later plain save records no change date
					// and no quick-change event.
					this.QuickChgF = false;
				}
				else if (this.RectArray[1].IsInside(cursorX, cursorY))	// Help
				{
					myFunctionModel.Help(this.GetType().Name, this);
				}
				else if (this.RectArray[2].IsInside(cursorX, cursorY))
				{
					// Quick change applies only to tool-wall tools and assemblies. It also needs
					// the advanced version and the consumables module.
					if (this.EditTlTypeVal == EditTlType.CommonTl
					 || this.EditTlTypeVal == EditTlType.BinTl)
					{
						return;
					}
					if ( myStaticVar.AdvancedVer)
					{
						if (myStaticVar.ConsumEnabled)
						{
							this.QuickChange();					
						}
						else
						{
							this.MsgLab.Text = "\"Consumables\" Module is disabled!";
						}
					}
                    else { this.ManagementVerRequiredMsg(); }
				}
				else if (this.RectArray[3].IsInside(cursorX, cursorY))
				{	// Return
					this.ReturnFn(CallClassType);
				}

				else if (this.myRectArray[0].IsInside(cursorX, cursorY))
				{
					this.RqdNumClickFn();
				}
				else if (this.myRectArray[2].IsInside(cursorX, cursorY))
				{
					this.AdjstClickFn();
				}
				else
				{
					this.PadBaseClick(cursorX, cursorY);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Opens the assignment dialog for one slot. Unless the base form's Exit flag is set
		/// afterwards, it rereads that slot's part number, selects the slot and reloads its change
		/// date. If the part number changed, the slot's tool-life history is deleted. When a part
		/// is now assigned but the required box is below 1, the box is cleared and focused with a
		/// prompt.
		/// </summary>
		private void AssignConsumFn(int consumNo)
		{
			this.toolTip1.SetToolTip(this, "");
			ConsumAssign frmConsumAssign = new ConsumAssign( tool, this.EditTlTypeVal, consumNo);
			this.ShowDialogForm(frmConsumAssign);
			if (!base.Exit)
			{
				bool validRequiredVal = false ;
				switch (consumNo)
				{
					case 1 :
						// Kept to compare with the reread part number, so only a real change
						// deletes tool life.
						string oriVal = this.ConsumBttn1.OffText;
						// For tool-wall tools slot 1 lives in ToolCarbDetail, while slots 2 and 3
						// use TlCarbideDetail2 and TlCarbideDetail3.
						this.GetConsumables(this.ConsumBttn1, this.DateLab1, "CMTlCarbideDetail",
																			 "BinTlCarbideDetail",
																			 "ToolCarbDetail");
						this.ShowConsumFn(this.ConsumBttn1, 1, "CMTlCarbideDetail",
															   "BinTlCarbideDetail",
															   "ToolCarbDetail");
						this.GetConsumChgDates(1, this.DateLab1);
	
						if (this.ConsumBttn1.OffText != "")
						{
							validRequiredVal = true;
						}

						if (oriVal != this.ConsumBttn1.OffText)
						{
							this.DelTlLife(1);
						}
						break;
					case 2 :
						string oriVal2 = this.ConsumBttn2.OffText;
						this.GetConsumables(this.ConsumBttn2, this.DateLab2, "CMTlCarbideDetail2",
																			 "BinTlCarbideDetail2",
																			 "TlCarbideDetail2");
						this.ShowConsumFn(this.ConsumBttn2, 2, "CMTlCarbideDetail2",
															   "BinTlCarbideDetail2",
															   "TlCarbideDetail2");
						this.GetConsumChgDates(2, this.DateLab2);
						
						if (this.ConsumBttn2.OffText != "")
						{
							validRequiredVal = true;
						}

						if (oriVal2 != this.ConsumBttn2.OffText)
						{
							this.DelTlLife(2);
						}
						break;
					case 3 :
						string oriVal3 = this.ConsumBttn3.OffText;
						this.GetConsumables(this.ConsumBttn3, this.DateLab3, "CMTlCarbideDetail3",
																			 "BinTlCarbideDetail3",
																			 "TlCarbideDetail3");
						this.ShowConsumFn(this.ConsumBttn3, 3, "CMTlCarbideDetail3",
															   "BinTlCarbideDetail3",
															   "TlCarbideDetail3");
						this.GetConsumChgDates(3, this.DateLab3);
	
						if (this.ConsumBttn3.OffText != "")
						{
							validRequiredVal = true;
						}

						if (oriVal3 != this.ConsumBttn3.OffText)
						{
							this.DelTlLife(3);
						}
						break;
				}

				// Reads the box rather than RequiredNumValue, so the count on screen is what gets
				// checked. A box showing "0" gives a value below 1 and triggers the prompt.
				if (validRequiredVal)
				{
					int requiredVal = myConvertor.ToInt32(this.RequiredNum.Text);
					if (requiredVal < 1)
					{
						// Points the base form's active text box at RequiredNum, as SetmyTxtBox
						// does, and then empties it.
						myTxtBox        = this.RequiredNum;
						myTxtBox.Focus();
						editTxtType     = EditTextType.TextBox;
						myFunctionModel.SetCursorToEnd(myTxtBox);
						myTxtBox.Text   = "";
						this.MsgLab.Text= @"Please assign a value to the ""Required #""!";
					}
				}
			}
		}

		/// <summary>
		/// Deletes every tool-life record for this tool and slot; ConsumType holds the slot number
		/// as text. Errors only reach the trace log, so callers carry on even if the delete fails.
		/// </summary>
		private void DelTlLife(short consumNo)
		{
			try
			{
				using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
				{
					SqlCommand objCmd = objConn.CreateCommand();

					objCmd.CommandText  = "DELETE FROM [dbo].[TlLife] WHERE [ToolID]= @ToolID"
									    + " AND [ConsumType] = @ConsumType";
					// A null ToolID is sent as an empty string so the parameter always has a
					// value.
					objCmd.Parameters.AddWithValue("@ToolID", this.tool.ToolID ?? string.Empty);
					objCmd.Parameters.AddWithValue("@ConsumType", consumNo.ToString());

					objConn.Open();

					objCmd.ExecuteNonQuery();

					objConn.Close();
				}
			}
			catch (Exception ex)
			{
				myFunctionModel.TraceLineMsg(ex.Message);
			}
		}

		/// <summary>
		/// Reads the part number stored for this tool and slot into the button's OffText. The table
		/// and key depend on the tool kind: common and bin tools use their own ToolID, assemblies
		/// their AsgndTlID, and alias tool-wall tools masterToolID. A blank OffText marks the slot
		/// as unassigned in the click handlers.
		/// </summary>
		private void GetConsumables(OnOffButton.OnOffButton consumBttn, Label chgDate, string CMtable, string BTtable, string table)
		{
			if (this.EditTlTypeVal == EditTlType.CommonTl)
			{
				consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
											  SQLFunctions.CmdSelect(CMtable, "PartNum", "ToolID", this.tool.ToolID)
											, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.BinTl)
			{
				consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
											  SQLFunctions.CmdSelect(BTtable, "PartNum", "ToolID", this.tool.ToolID)
											, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.CMTlAsmb)
			{
				consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
											  SQLFunctions.CmdSelect(CMtable, "PartNum", "ToolID", ((Tool)this.tool).AsgndTlID)
											, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.BinTlAsmb)
			{
				consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
											  SQLFunctions.CmdSelect(BTtable, "PartNum", "ToolID", ((Tool)this.tool).AsgndTlID)
											, myStaticVar.ConnStrTWMDB));
			}
			else
			{
				if (this.IsAlias)
				{
					consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
												  SQLFunctions.CmdSelect(table, "PartNum", "ToolID", this.masterToolID)
												, myStaticVar.ConnStrTWMDB));
				}
				else
				{
					consumBttn.OffText = myConvertor.ToString(SQLFunctions.SelectOneField(
												  SQLFunctions.CmdSelect(table, "PartNum", "ToolID", this.tool.ToolID)
												, myStaticVar.ConnStrTWMDB));
				}
			}
		}

		/// <summary>
		/// Shows the slot's last change date, formatted by SQL Server CONVERT style 101 as
		/// mm/dd/yyyy. Common and bin tools keep no dates. If several rows match, the last one read
		/// wins; if none match, the label keeps its previous text.
		/// </summary>
		private void GetConsumChgDates(short consumNo, Label chgDate)
		{
			if (this.EditTlTypeVal == EditTlType.CommonTl
			 || this.EditTlTypeVal == EditTlType.BinTl)
			{
				return;
			}
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objBuilder  = new StringBuilder();
				objBuilder.Append("SELECT CONVERT(VARCHAR(10),[ChangeDate],101) FROM [dbo].[")
						  .Append("ConsumChgDate")
						  .AppendLine("]" );
				objBuilder.Append("WHERE [ToolID] = @ToolID")
						  .Append(" AND [ConsumType]=@ConsumType");

				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = objBuilder.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", this.tool.ToolID ?? string.Empty);
				objCmd.Parameters.AddWithValue("@ConsumType", consumNo.ToString());

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						chgDate.Text =  rdr[0].ToString();
					}
					rdr.Close();
				}

				objConn.Close();
			}
		}

		/// <summary>
		/// Sets the adjustment to the required count. This raises Adjustment_TextChanged, so
		/// InventAdjusted becomes true for any nonzero count.
		/// </summary>
		private void setAdjustmentDefaultValue()
		{
			this.Adjustment.Text = Convert.ToString(this.RequiredNumValue);
		}

		/// <summary>
		/// True only during a quick change. SaveInventory records the change date and the
		/// quick-change event only while it is set.
		/// </summary>
		private bool QuickChgF;

		/// <summary>
		/// After confirmation, takes the required count out of stock and saves. With tool life on,
		/// it then starts a new tool-life cycle for the selected slot. Only for tool-wall tools and
		/// assemblies that have a selected consumable.
		/// </summary>
		private void QuickChange()
		{
			if   ( this.EditTlTypeVal == EditTlType.BinTl
				|| this.EditTlTypeVal == EditTlType.CommonTl)
			{
				return;
			}

			if (this.ToolCarbide == "")
			{
				this.MsgLab.Text = "No Consumable! Please select a consumable first!";
				return;
			}

			if (YesNoForm.Show() == DialogResult.Yes)
			{
				// Must be set before QuickChangeFn so that its Save sees the flag; QuickChangeFn
				// clears it again.
				this.QuickChgF = true;
				this.QuickChangeFn();
				this.UpdateSavePic();
				// The tool-life dialog is shown only for tools whose UseStatus starts with "M" or
				// equals "In Tray".
				if (myStaticVar.TlLifeOn)
				{
					if (this.tool.UseStatus.StartsWith("M")
					 || this.tool.UseStatus.Equals("In Tray"))
					{
						TlLifeFrm frmTlLifeFrm = new TlLifeFrm((Tool)this.tool, this.EditConsumNo, true);
						frmTlLifeFrm.ShowDialog();
					}

					// A zero tool-life record is inserted when the tool has no TlLife rows at all,
					// or when it has rows and the current life for this slot is above zero. The
					// existence check is by ToolID alone, across all slots.
					if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("TlLife", "ToolID", "ToolID", this.tool.ToolID)))
					{
						if (((Tool)this.tool).GetCurrTlLife(this.EditConsumNo) > 0)
						{
							((Tool)this.tool).InsertTlLifeRecord(this.EditConsumNo, 0);
						}
					}
					else
					{
						((Tool)this.tool).InsertTlLifeRecord(this.EditConsumNo, 0);
					}
					this.ShowTlLifeData(this.EditConsumNo);
				}
				this.CheckShowRotateSticker();
			}
		}

		/// <summary>
		/// Subtracts the required count from stock and saves. If the total would go negative, say 3
		/// on hand and 4 required gives "-1", the adjustment resets to 0. That clears
		/// InventAdjusted, so Save writes no inventory and SaveInventory's change date and event do
		/// not run. When edges are tracked, the used edge is reset to 1.
		/// </summary>
		private void QuickChangeFn()
		{
			this.AdjustLabel.Text = "-";
			this.setAdjustmentDefaultValue();
			this.CalculateTotal();

			// Looks for a minus sign in CalculateTotal's text instead of parsing the number.
			if (this.Totallabel.Text.Contains("-"))
			{
				this.Adjustment.Text = "0";
				this.MsgLab.Text = @"Run out of inventory!";
			}
			this.Save();
			this.UpdateSavePic();
			this.QuickChgF       = false          ;

			if (this.EdgesPanel.Visible)
			{
				// Setting the label raises UsedEdgeLab_TextChanged, which sets usedEdges to 1
				// before UpdateUsedEdge writes it.
				this.UsedEdgeLab.Text = "1";
				this.UpdateUsedEdge();
				this.CheckShowRotateSticker();
			}
		}

		/// <summary>
		/// Writes usedEdges for this tool and the selected slot. It only updates, so without an
		/// existing ConsumEdges row no row changes; SaveUsedEdgeEqualsOne is what inserts one.
		/// </summary>
		private void UpdateUsedEdge()
		{
			ExecuteTWMNonQuery("UPDATE [dbo].[ConsumEdges] SET [UsedEdge] = @UsedEdge"
							 + " WHERE [ToolID] = @ToolID AND [Consumable] = @Consumable",
							   new SqlParameter("@UsedEdge", this.usedEdges.ToString()),
							   new SqlParameter("@ToolID", this.tool.ToolID ?? string.Empty),
							   new SqlParameter("@Consumable", this.EditConsumNo.ToString()));
		}

		/// <summary>
		/// Opens a fresh connection per call and returns the affected-row count. Callers treat
		/// anything other than 1 as "no row" and fall back to an insert or an error message.
		/// </summary>
		private static int ExecuteTWMNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = cmdText;
				objCmd.Parameters.AddRange(parameters);
				objConn.Open();
				return objCmd.ExecuteNonQuery();
			}
		}

		private static object SelectPartNumField(string cmdText, string partNum)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = cmdText;
				objCmd.Parameters.AddWithValue("@PartNum", partNum ?? string.Empty);
				objConn.Open();
				return objCmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Reads a tool-wall tool's slot 1 from ToolCarbDetail. If several rows match, the last one
		/// wins; with no row, ToolCarbide and RequiredNumValue keep their earlier values.
		/// </summary>
		private void ReadToolCarbDetailData(string toolID)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr = new StringBuilder();
				objStrBldr.Append(@"SELECT [PartNum],[RequiredNum] FROM [dbo].[")
						  .Append("ToolCarbDetail")
						  .Append(@"] WHERE [ToolID]=@ToolID");

				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = objStrBldr.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", toolID ?? string.Empty);

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						this.ToolCarbide = myConvertor.ToString(rdr[0]);
						this.RequiredNumValue = myConvertor.ToInt32(rdr[1]);
					}
					rdr.Close();
				}

				objConn.Close();
			}
		}

		/// <summary>
		/// For an alias, records the master ID that later reads and saves use, then loads slot 1
		/// from the master tool.
		/// </summary>
		private void GetTlCarb()
		{
            this.masterToolID = ((Tool)this.tool).MasterTlID;
			this.ReadToolCarbDetailData(this.masterToolID);
			this.tool.ToolBit = this.ToolCarbide;
		}

		/// <summary>
		/// Highlights the selected slot button in khaki and resets the others to white; an index
		/// outside 1-3 leaves all three white.
		/// </summary>
		private void ChangeColor(int Index)
		{
			this.ConsumBttn1.OffFillColor = Color.White;
			this.ConsumBttn2.OffFillColor = Color.White;
			this.ConsumBttn3.OffFillColor = Color.White;
			switch (Index)
			{
				case 1 : 
					this.ConsumBttn1.OffFillColor = Color.Khaki;	break;
				case 2 :
					this.ConsumBttn2.OffFillColor = Color.Khaki;	break;
				case 3 :
					this.ConsumBttn3.OffFillColor = Color.Khaki;	break;
			}
		}
		
		/// <summary>
		/// Hit regions in pixels, placed into myRectArray by myInitial in this order.
		/// </summary>
		private MyRectangle RqrdRect = new MyRectangle(16,127,117,85);
		private MyRectangle DelRect = new MyRectangle(19,123,113,62);
		private MyRectangle QtyRect = new MyRectangle(640,312,98,48);

		/// <summary>
		/// Trend arrows, loaded in Load before the first ShowTlLifeData, because GetAvgTlLifeTrend
		/// assigns them to TrendPic.
		/// </summary>
		private Image TrendUpImg;
		private Image TrendDnImg;

		/// <summary>
		/// Static graph image, shown in place of the tool-life meter when tool life is off.
		/// </summary>
		private void GetTLGraphStk()
		{
			this.pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TLGraph-Stk.jpg");
		}

		/// <summary>
		/// Builds the screen for the chosen tool kind. It sets hit regions and meter scales, reads
		/// slot 1's part and required number, and loads inventory. For carbide tools it then reads
		/// slots 2 and 3 and the edges, and last it shows tool life. The finally block sets the
		/// background even if a read throws.
		/// </summary>
		private void InstallCarbide_Load(object sender, EventArgs e)
		{
			try
			{
				this.myInitial();
				// Replaces the field defaults with the controls' real widths, so bar widths scale
				// to the drawn buttons.
				this.InvMeterWMaxPix = this.TlLifeMeterBttn.Width;
				this.TlLifeMeterWMaxPix = this.InventoryMeterBttn.Width;

				// Starts on slot 1; ShowConsumFn and the slot buttons change it later.
				this.EditConsumNo = 1;
				this.MsgLab.BringToFront();

				// Common and bin tools have no tool life and no edge tracking, so those controls
				// are hidden.
				if (this.EditTlTypeVal == EditTlType.CommonTl)
				{
					this.pictureBox1.Visible = false;

					this.TlLifeMeterBttn.Visible = false;
					this.AverageLifeLab.Visible  = false;
					this.TrendPic.Visible        = false;

					this.AssignBttn.Visible      = true;

					this.label3.Visible          = false;
					
					this.ReadToolCarbDetailData("CMTlCarbideDetail", this.tool.ToolID);
					this.SetToolBitToTool();
					this.EdgesPanel.Visible  = false;
				}
				else if (this.EditTlTypeVal == EditTlType.BinTl)
				{
					this.pictureBox1.Visible = false;

					this.TlLifeMeterBttn.Visible = false;
					this.AverageLifeLab.Visible  = false;
					this.TrendPic.Visible        = false;

					this.AssignBttn.Visible      = true;

					this.label3.Visible          = false;

					this.ReadToolCarbDetailData("BinTlCarbideDetail", this.tool.ToolID);
					this.SetToolBitToTool();
					this.EdgesPanel.Visible  = false;
				}
				else if (this.EditTlTypeVal == EditTlType.CMTlAsmb)
				{
					// When tool life is off, assemblies show the static graph instead of the
					// meter.
					if (myStaticVar.TlLifeOn)
					{
						this.pictureBox1.Visible = false;
					}
					else
					{
						this.pictureBox1.Visible = true;
						this.GetTLGraphStk();
					}

					this.AssignBttn.Visible      = true;

					this.ReadToolCarbDetailData("CMTlCarbideDetail", ((Tool)this.tool).AsgndTlID);
					this.SetToolBitToTool();
					this.ChkShowEdgesStk();
				}
				else if (this.EditTlTypeVal == EditTlType.BinTlAsmb)
				{
					if (myStaticVar.TlLifeOn)
					{
						this.pictureBox1.Visible = false;
					}
					else
					{
						this.pictureBox1.Visible = true;
						this.GetTLGraphStk();
					}

					this.AssignBttn.Visible      = true;

					this.ReadToolCarbDetailData("BinTlCarbideDetail", ((Tool)this.tool).AsgndTlID);
					this.SetToolBitToTool();
					this.ChkShowEdgesStk();
				}
				else
				{
					// An alias cannot assign and shows its master's slot-1 part; other tool-wall
					// tools read their own part.
					if (this.IsAlias)
					{
						this.AssignBttn.Visible = false;
						this.GetTlCarb();
					}
					else
					{
						this.AssignBttn.Visible = true;
						this.ReadToolCarbDetailData("ToolCarbDetail", this.tool.ToolID);
						this.SetToolBitToTool();
					}

					if (myStaticVar.TlLifeOn)
					{
						this.pictureBox1.Visible = false;
					}
					else
					{
						this.pictureBox1.Visible = true;
						this.GetTLGraphStk();
					}

					this.ChkShowEdgesStk();
				}

				// Slot 1's part number goes onto its button; the inventory read that follows is
				// keyed by the same ToolCarbide.
				this.ConsumBttn1.OffText = this.ToolCarbide;
				this.ReadDataFromToolCarb();
				// The baseline is set before FormVariableReset writes RequiredNum, so the
				// TextChanged this raises sees no change.
				this.OldRqdNumValue = this.RequiredNumValue;
				this.FormVariableReset();
				// Only carbide tools allow editing the required count; RqdNumClickFn checks
				// Enabled.
				if (this.tool.ConsumableType != "Carbide")
				{
					this.RequiredNum.Enabled = false;
				}
				this.ToolNameLabel.Text = this.tool.TlName;

				this.GetConsumChgDates(1, this.DateLab1);

				// Slots 2 and 3 exist only for carbide tools. An alias shows the panel only when
				// the master has a second or third part, and uses a different background.
				if (this.TlConsumType == "Carbide")
				{
					this.GetConsumables(this.ConsumBttn2, this.DateLab2, "CMTlCarbideDetail2",
																		 "BinTlCarbideDetail2",
																		 "TlCarbideDetail2");
					this.GetConsumables(this.ConsumBttn3, this.DateLab3, "CMTlCarbideDetail3",
																		 "BinTlCarbideDetail3",
																		 "TlCarbideDetail3");
					this.GetConsumChgDates(2, this.DateLab2);
					this.GetConsumChgDates(3, this.DateLab3);

					if (this.IsAlias)
					{
						if (this.ConsumBttn2.OffText != string.Empty
						 || this.ConsumBttn3.OffText != string.Empty)
						{
							this.C2C3Panel.Visible = true;
							this.C2C3Panel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ICais-Stk.jpg");
						}
						else
						{
							this.C2C3Panel.Visible = false;
						}
					}
					else
					{
						this.C2C3Panel.Visible = true;
						this.C2C3Panel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\IC-Stk.jpg");
					}

					// Slot 1's edge counts are read only when ChkShowEdgesStk has made the panel
					// visible.
					if (this.EdgesPanel.Visible)
					{
						this.GetInsertEdgesUsedEdgesFromDB(1);
					}
				}
				else
				{
					this.C2C3Panel.Visible = false;
				}

				this.ChangeColor(1);

				this.TrendUpImg = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\tru-Stk.jpg");
				this.TrendDnImg = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\trd-Stk.jpg");

				this.GetToolPic();

				// Reset after all the text changes above, any of which may have raised
				// RequiredNum_TextChanged.
				this.ReqrdNumChgd = false;
				this.ShowTlLifeData(1);

				myFunctionModel.GetNSavePic(this.NSavepic);

				// Focus ends on Adjustment, which is also made the base form's active text box, so
				// it is the first input target.
				this.RequiredNum.Focus();
				this.myTxtBox = this.Adjustment;
				this.Adjustment.Focus();
				myFunctionModel.SetCursorToEnd(this.Adjustment);

				this.UpdateSavePic();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
			finally
			{
				this.SetBkgImage();
			}
		}

		/// <summary>
		/// Shows the rotate sticker when edges are tracked and either no edge is used or fewer
		/// edges are used than the insert has. With 4 edges, 2 used shows it and 4 used hides it.
		/// </summary>
		private void CheckShowRotateSticker()
		{
			this.RotateCarbLab.Visible = false;
			if (this.EdgesPanel.Visible)
			{
				if (this.usedEdges == 0
				 || this.usedEdges < this.newEdges)
				{
					this.RotateCarbLab.Visible = true;
				}
			}
		}

		private void GetRocateCarbSticker()
		{
			this.RotateCarbLab.Image = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF15-Stk.jpg");
		}

		/// <summary>
		/// Edge tracking applies only to carbide tools; the panel stays hidden for others.
		/// </summary>
		private void ChkShowEdgesStk()
		{
			this.EdgesPanel.Visible = false;
			if (this.tool.ConsumableType == "Carbide")
			{
				this.EdgesPanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF14-Stk.jpg");
				this.EdgesPanel.Visible = true;
			}
		}

		/// <summary>
		/// Loads a part's edge count into EdgeNoTxtBBox, whose TextChanged handler updates
		/// newEdges. Copying newEdges into oriEdges afterwards marks the loaded value as saved. The
		/// box is blanked first, so a part with no row leaves newEdges at 0.
		/// </summary>
		private void GetInsertEdges(string insertName)
		{
			this.EdgeNoTxtBBox.Text = string.Empty;
			StringBuilder objBuilder = new StringBuilder();
			objBuilder.Append(@"SELECT [Edges] FROM [dbo].[")
					  .Append("InsertEdges")
					  .AppendLine(@"]");
			objBuilder.AppendLine(@"WHERE [PartNum] = @PartNum");

			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = objBuilder.ToString();
				objCmd.Parameters.AddWithValue("@PartNum", insertName ?? string.Empty);

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						this.EdgeNoTxtBBox.Text = rdr[0].ToString();
					}
					rdr.Close();
				}

				objConn.Close();
			}
			this.oriEdges = this.newEdges;
		}

		/// <summary>
		/// Refreshes a slot's edge data: the insert's edge count, then the tool's used edges. When
		/// the part has edges but the tool has no ConsumEdges row yet, a row with used edge 1 is
		/// created. Ends by updating the rotate sticker.
		/// </summary>
		private void GetInsertEdgesUsedEdgesFromDB(short consumNo)
		{
			switch (consumNo)
			{
				case 1 :
					this.GetInsertEdges(this.ConsumBttn1.OffText);
					break;
				case 2 :
					this.GetInsertEdges(this.ConsumBttn2.OffText);
					break;
				case 3 :
					this.GetInsertEdges(this.ConsumBttn3.OffText);
					break;
			}

			// Blanking first sets usedEdges to 0 through UsedEdgeLab_TextChanged, so a missing row
			// reads as zero used.
			this.UsedEdgeLab.Text = string.Empty;
			StringBuilder objBuilder = new StringBuilder();
			objBuilder.Append(@"SELECT [UsedEdge] FROM [dbo].[")
					  .Append("ConsumEdges")
					  .AppendLine(@"]"  );
			objBuilder.Append("WHERE [ToolID] = @ToolID")
					  .Append(" AND [Consumable] = @Consumable");

			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = objBuilder.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", this.tool.ToolID ?? string.Empty);
				objCmd.Parameters.AddWithValue("@Consumable", consumNo.ToString());

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						this.UsedEdgeLab.Text = rdr[0].ToString();
					}
					rdr.Close();
				}

				objConn.Close();
			}

			if (this.newEdges > 0
			 && this.UsedEdgeLab.Text == "")
			{
				this.SaveUsedEdgeEqualsOne();
			}
			this.CheckShowRotateSticker();
		}

		/// <summary>
		/// Copies the part number onto the tool, and for an alias also onto its master in the
		/// in-memory array (MasterTn is 1-based).
		/// </summary>
		private void SetToolBitToTool()
		{
			this.tool.ToolBit       = this.ToolCarbide;
			if (this.IsAlias)
			{
				TWformObject.Instance.tool[((Tool)this.tool).MasterTn - 1].ToolBit = this.ToolCarbide;
			}
		}

		/// <summary>
		/// Recomputes the total on every change. "0" and blank both count as no adjustment, so Save
		/// skips inventory for them.
		/// </summary>
		private void Adjustment_TextChanged( object sender, EventArgs e)
		{
			try
			{
				this.CalculateTotal();
				if (this.Adjustment.Text == "0"
				 || this.Adjustment.Text == "")
				{
					this.InventAdjusted = false;
				}
				else
				{
					this.InventAdjusted = true;
				}

				this.UpdateSavePic();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// The total is stock plus or minus the adjustment, depending on AdjustLabel. With 12 on
		/// hand and 5 entered, "-" gives 7 and "+" gives 17. A blank adjustment shows the stock
		/// unchanged. Any other sign text blanks the total, which SaveInventory refuses.
		/// </summary>
		private void CalculateTotal()
		{
			int invChgVal = 0;
			if (!this.Adjustment.Text.Equals(""))
			{
				invChgVal = myConvertor.ToInt32(this.Adjustment.Text);
				if (this.AdjustLabel.Text.Equals("+"))
				{
					this.Totallabel.Text = Convert.ToString(this.InventoryAmount + invChgVal);
				}
				else if (this.AdjustLabel.Text.Equals("-"))
				{
					this.Totallabel.Text = Convert.ToString(this.InventoryAmount - invChgVal);
				}
				else
				{
					this.Totallabel.Text = "";
				}
			}
			else
			{
				this.Totallabel.Text = Convert.ToString(this.InventoryAmount);
			}
		}

		/// <summary>
		/// Empties the adjustment for fresh input and makes it the active text box. Emptying it
		/// sets InventAdjusted to false until a value is entered.
		/// </summary>
		private void AdjstClickFn()
		{
			this.MsgLab.Text = string.Empty;
			this.Adjustment.Text = "";
			this.SetmyTxtBox(this.Adjustment);
		}

		private void Adjustment_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				this.AdjstClickFn();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Compares the box with the baseline as text, so "05" against a baseline of 5 counts as a
		/// change.
		/// </summary>
		private void RequiredNum_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.MsgLab.Text = string.Empty;
				if (this.OldRqdNumValue.ToString() != this.RequiredNum.Text)
				{
					this.ReqrdNumChgd = true;
				}
				else
				{
					this.ReqrdNumChgd = false;
				}
				this.UpdateSavePic();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Clears the required box for input only when it is enabled, which Load allows only for
		/// carbide tools.
		/// </summary>
		private void RqdNumClickFn()
		{
			if (this.RequiredNum.Enabled)
			{
				this.MsgLab.Text = string.Empty;
				this.RequiredNum.Text = "";
				this.SetmyTxtBox(this.RequiredNum);
			}
			else
			{
				this.MsgLab.Text = "Not allowed to edit the \"Required #\" value!";				
			}
		}

		private void RequiredNum_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				this.RqdNumClickFn();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Hover feedback follows the click routing: a hand cursor over active regions, tooltips
		/// over quick change and the required number, and the base keypad handling everywhere else.
		/// </summary>
		private void InstallCarbide_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int cursorX = e.X;
				int cursorY = e.Y;
				if ( this.RectArray[0].IsInside(cursorX, cursorY)
                 || this.RectArray[1].IsInside(cursorX, cursorY)
                 || this.RectArray[3].IsInside(cursorX, cursorY))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else if (this.RectArray[2].IsInside(cursorX, cursorY))
				{
					if ( this.EditTlTypeVal == EditTlType.BinTl
					 ||  this.EditTlTypeVal == EditTlType.CommonTl)
					{
						return;
					}
					myFunctionModel.ShowToolTipMsg(this.toolTip1, this,
												   "Click here to do quick consumable change.");
					myFunctionModel.SetHandCursor(this);
				}
				else if (this.myRectArray[0].IsInside(cursorX, cursorY))
				{
					if (this.RequiredNum.Enabled)
					{
						myFunctionModel.ShowToolTipMsg(this.toolTip1, this,
													   "Click here to set the required consumable value");
						myFunctionModel.SetHandCursor(this);
					}
				}
				else if (this.myRectArray[2].IsInside(cursorX, cursorY))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else
				{
					this.toolTip1.SetToolTip(this, "");
					this.PadMouseMove(cursorX, cursorY);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Logs a required-number save. Tool-wall and assembly messages include the second
		/// character of MachTlTypeChosen, so that value needs at least two characters.
		/// </summary>
		private void EventSaveRqrdNum()
		{
			StringBuilder logSB = new StringBuilder();
			logSB.Append(@"Assign or update Consumable [")
				  .Append(this.ToolCarbide)
				  .Append(@"], RequiredNum [")
				  .Append(this.RequiredNumValue);

			if (this.EditTlTypeVal == EditTlType.CommonTl)
			{
				logSB.Append(@"] for Common tool [")
						.Append(this.tool.ToolID)
						.Append(@"]");
			}
			else if (this.EditTlTypeVal == EditTlType.BinTl)
			{
				logSB.Append(@"] for Bin tool [")
						.Append(this.tool.ToolID)
						.Append(@"]");
			}
			else if (this.EditTlTypeVal == EditTlType.BinTlAsmb
				  || this.EditTlTypeVal == EditTlType.CMTlAsmb)
			{
				logSB.Append(@"] for tool assembly [TW")
						.Append(this.ToolNumber)
						.Append(@"/")
						.Append(((Tool)this.tool).AsgndTlID)
						.Append(@"] of """)
						.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1))
						.Append(@""" Tool Wall");
			}
			else
			{
				logSB.Append(@"] for tool [TW")
						.Append(this.ToolNumber)
						.Append(@"] of """)
						.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1))
						.Append(@""" Tool Wall");
			}
            myFunctionModel.SaveEventLog(logSB.ToString(), this.tool.ToolNum.ToString());
		}

		/// <summary>
		/// Logs a quick change in the same format, without the required number.
		/// </summary>
		private void SaveQuickChgEvent()
		{
			StringBuilder logSB = new StringBuilder();
			logSB.Append(@"Quick change Consumable [")
				  .Append(this.ToolCarbide);

			if(this.EditTlTypeVal == EditTlType.CommonTl)
			{
				logSB.Append(@"] for Common tool [")
						.Append(this.tool.ToolID)
						.Append(@"]");
			}
			else if (this.EditTlTypeVal == EditTlType.BinTl)
			{
				logSB.Append(@"] for Bin tool [")
						.Append(this.tool.ToolID)
						.Append(@"]");
			}
			else if (this.EditTlTypeVal == EditTlType.BinTlAsmb
				  || this.EditTlTypeVal == EditTlType.CMTlAsmb)
			{
				logSB.Append(@"] for tool assembly [TW")
						.Append(this.ToolNumber)
						.Append(@"/")
						.Append(((Tool)this.tool).AsgndTlID)
						.Append(@"] of """)
						.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1))
						.Append(@""" Tool Wall");
			}
			else
			{
				logSB.Append(@"] for tool [TW")
						.Append(this.ToolNumber)
						.Append(@"] of """)
						.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1))
						.Append(@""" Tool Wall");
			}

            myFunctionModel.SaveEventLog(logSB.ToString(), this.tool.ToolNum.ToString());
		}

		/// <summary>
		/// Loads stock, order limits, bin and order flag for ToolCarbide. Manufacturer and vendor
		/// names come through left joins, so a part missing either is still returned. With no
		/// matching row, the fields keep their previous values.
		/// </summary>
		private void ReadDataFromToolCarb()
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr = new StringBuilder();
				objStrBldr.AppendLine(@"SELECT [OnHand],[MaxOrder],[MinInventory],[Bin],[EnableOrder],[MF].[ManufacturerName],[VD].[Name]");
				objStrBldr.Append(@"FROM [dbo].[")
						  .Append("ToolCarb")
						  .AppendLine(@"] AS [TC]");
				objStrBldr.Append(@"LEFT JOIN [dbo].[")
						  .Append("Manufacture")
						  .AppendLine(@"] AS [MF]");
				objStrBldr.AppendLine(@"ON [TC].[ManufacturerName]=[MF].[ManufacturerName]");
				objStrBldr.Append(@"LEFT JOIN [dbo].[")
						  .Append("Vendor")
						  .AppendLine(@"] AS [VD]");
				objStrBldr.AppendLine (@"ON [TC].[VendorID]=[VD].[VendorID]");
				objStrBldr.Append(@"WHERE [TC].[PartNum]=@PartNum");

				SqlCommand objCmd      = objConn.CreateCommand();
				objCmd.CommandText = objStrBldr.ToString();
				// Bound as a parameter; an empty ToolCarbide matches no part.
				objCmd.Parameters.AddWithValue("@PartNum", this.ToolCarbide ?? string.Empty);

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					int n = 0;
					while (rdr.Read())
					{
						this.InventoryAmount = myConvertor.ToInt32(rdr[0]);
						this.MaxOrder        = myConvertor.ToInt32(rdr[1]);
						this.MinInventory     = myConvertor.ToInt32(rdr[2]);
						this.BinNumValue     = myConvertor.ToString(rdr[3]);
						this.EnableOrder     = myConvertor.ToString(rdr[4]);
						this.Manufacturer    = myConvertor.ToString(rdr[5]);
						this.Vendor          = myConvertor.ToString(rdr[6]);
						n++;
					}
					rdr.Close();
				}

				objConn.Close();
			}
			// Meter maximum: MaxOrder 10 and MinInventory 5 give 15.
			this.InventoryMeterMax = this.MaxOrder + this.MinInventory;
		}

		private string CmdTextQtyOrder(string partNum)
		{
			var cmdStrBldr  = new StringBuilder();
			cmdStrBldr.Append(@"SELECT SUM([Quantity]) FROM [dbo].[")
					  .Append("OrderPart")
					  .Append(@"] WHERE [PartNum] = @PartNum");
			return cmdStrBldr.ToString();
		}

		private string CmdTextQtyShipment(string partNum)
		{
			var cmdStrBldr  = new StringBuilder();
			cmdStrBldr.Append(@"SELECT SUM([QtyOrdered]) FROM [dbo].[")
					  .Append("Shipment")
					  .Append(@"] WHERE [PartNum] = @PartNum");
			return cmdStrBldr.ToString();
		}

		private string CmdTextQtyRvdShipment(string partNum)
		{
			var cmdStrBldr  = new StringBuilder();
			cmdStrBldr.Append(@"SELECT SUM([QtyReceived]) FROM [dbo].[")
					  .Append("Shipment")
					  .Append(@"] WHERE [PartNum] = @PartNum");
			return cmdStrBldr.ToString();
		}

		/// <summary>
		/// Quantity still on its way: shipped quantity ordered minus quantity received for the
		/// part. For example, 10 ordered and 8 received gives 2.
		/// </summary>
		public int QtyOnOrder(string partNum)
		{
			string txtStr = this.CmdTextQtyShipment(partNum);
			int qtyShipment = myConvertor.ToInt32(SelectPartNumField(txtStr, partNum));

            txtStr = this.CmdTextQtyRvdShipment(partNum);
            int qtyRvdShipment = myConvertor.ToInt32(SelectPartNumField(txtStr, partNum));

            return qtyShipment - qtyRvdShipment;
		}

		/// <summary>
		/// Saves the required number from the box. It updates the detail row for toolID and, if not
		/// exactly one row changed, inserts a row with the current part. On success it moves the
		/// baseline, records the tool's last handler and logs an event.
		/// </summary>
		private void SaveRequiredNum(string CarbDetailTable, string toolID, string tlTable, string tlIdCol)
		{
			this.ReqrdNumChgd           = false;
			this.RequiredNumValue       = myConvertor.ToInt32(this.RequiredNum.Text);
			string cmdText     = SQLFunctions.CmdUpdateOneVal(CarbDetailTable, "RequiredNum",
															 this.RequiredNumValue.ToString(),
															 "ToolID", toolID);
			int result = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText);
			if (result != 1)
			{
				if (SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB,
						CarbDetailTable, "ToolID", "PartNum", "RequiredNum",
						toolID, this.ToolCarbide, this.RequiredNumValue.ToString()) != 1)
				{
					this.MsgLab.Text = "Failed to save data!";
					return;
				}

                this.OldRqdNumValue = myConvertor.ToInt32(this.RequiredNum.Text);
    			this.tool.SaveLastUserHandleTl();
                this.EventSaveRqrdNum();
				return;
			}
			else
			{
                this.OldRqdNumValue = myConvertor.ToInt32(this.RequiredNum.Text);
                this.tool.SaveLastUserHandleTl();
                this.EventSaveRqrdNum();
			}
		}

		/// <summary>
		/// Offers or adds a cart order when stock is low. Nothing is added if the part is already
		/// in OrderPart. With minimum 5, 4 on hand and 2 on order, 4 + 2 = 6 is above 5, so no
		/// order. With EnableOrder "Off" the user is asked first; any other value adds the part
		/// directly.
		/// </summary>
		private void AutoOrderPartFn()
		{
			bool result = SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("OrderPart", 
																		"PartNum", "PartNum", this.ToolCarbide));
			if (result)
			{	
				this.MsgLab.Text = @"This part has been added to the Cart!";
			}
			else
			{
				if (this.InventoryAmount <= this.MinInventory)
				{
					int onOrderQty = this.QtyOnOrder(this.ToolCarbide);
					// Stock plus the quantity still on order must also be at or below the minimum
					// before a cart line is considered.
					if (this.InventoryAmount + onOrderQty <= this.MinInventory)
					{
						if (this.EnableOrder.Equals("Off"))
						{
							string msg1 = @"Low inventory, would you like to add it to Cart?";
							WarnForm frmWarnForm = new WarnForm(msg1, "", "");
							// The form hides while the warning is shown and reappears on either
							// answer.
							this.Hide();
							frmWarnForm.ShowDialog(this);
							if (frmWarnForm.dialogResult == DialogResult.No)
							{
								this.Show();
								frmWarnForm.Dispose();
								return;
							}
							else
							{
								this.Show();
								frmWarnForm.Dispose();
							}
						}
						this.AddToCartFn();						
					}
				}
			}
		}

		/// <summary>
		/// Inserts one cart line for MaxOrder units, with the current time both as the tick-count
		/// order ID and as the date text. An event is logged only after the insert affects exactly
		/// one row.
		/// </summary>
		private void AddToCartFn()
		{
			string orderID = DateTime.Now.Ticks.ToString();
			string sqlStr = this.SetOrderPartCmdText(orderID);
			if ( ExecuteTWMNonQuery(sqlStr,
					new SqlParameter("@OrderID", orderID),
					new SqlParameter("@PartNum", this.ToolCarbide ?? string.Empty),
					new SqlParameter("@Quantity", this.MaxOrder.ToString()),
					new SqlParameter("@OrderDate", DateTime.Now.ToString()),
					new SqlParameter("@Status", "Order"),
					new SqlParameter("@User", TWformObject.Instance.user.Name ?? string.Empty)) == 1 )
			{
				StringBuilder objStrBldr = new StringBuilder();
				objStrBldr.Append(@"Add part [")
						  .Append(this.ToolCarbide)
						  .Append(@"] to Cart list.");

				if (myFunctionModel.SaveEventLog(objStrBldr.ToString(), ""))
				{
					this.MsgLab.Text = @"This part has been added to ""Cart""! Please go to 'Consumable' module to order it.";
				}
				else
				{
					this.MsgLab.Text = "Failed to save event log!";
				}
			}
			else
			{
				this.MsgLab.Text = "Failed to save data!";
			}
		}

		/// <summary>
		/// Writes the new stock to ToolCarb. A blank or negative total is refused with a message,
		/// and the previous InventoryAmount is written unchanged. On success the meter, on-hand
		/// label and adjustment are reset. For a quick change the change date, the event and the
		/// last handler are saved too.
		/// </summary>
		private void SaveInventory()
		{
			if ( this.Totallabel.Text == ""
			  || this.Totallabel.Text.Contains("-"))
			{
				if ( this.Totallabel.Text == "")
				{
					this.MsgLab.Text = @"The total value should not be empty!";
				}
				else
				{
					this.MsgLab.Text = @"The total value should not be less than zero!";
					this.Adjustment.Text = "0";
				}
			}
			else
			{
				this.InventoryAmount       = myConvertor.ToInt32(this.Totallabel.Text);
			}

			string cmd = SQLFunctions.CmdUpdateOneVal("ToolCarb", "OnHand", this.InventoryAmount.ToString(),
														   "PartNum", this.ToolCarbide);
			if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1)
			{
				this.InventroyMeterWidth();

				this.OnHand.Text = Convert.ToString(this.InventoryAmount);
				// Resetting to "0" raises Adjustment_TextChanged, which clears InventAdjusted and
				// shows the saved state.
				this.Adjustment.Text = "0";
				myFunctionModel.SetCursorToEnd(this.Adjustment);

				if (this.QuickChgF)
				{
					this.SaveChangeDate();
					this.SaveQuickChgEvent();
					this.tool.SaveLastUserHandleTl();
				}
			}
			else
			{
				this.MsgLab.Text = "Failed to save data!";
			}
		}
		
		/// <summary>
		/// Upserts a slot's change date: update first, then insert when no single row changed. The
		/// label gets MM/dd/yyyy, while the database gets DateTime.ToString in the current culture.
		/// </summary>
		private void SaveChangeDateFn(Label dateLable, short consumNo, string tlID)
		{
			DateTime currentDateTime = DateTime.Now;
			string tlDate            = currentDateTime.ToString("MM/dd/yyyy");
			string cmdTxt = "UPDATE [dbo].[ConsumChgDate] SET [ChangeDate] = @ChangeDate"
						  + " WHERE [ConsumType] = @ConsumType AND [ToolID] = @ToolID";
			if (ExecuteTWMNonQuery(cmdTxt,
					new SqlParameter("@ChangeDate", currentDateTime.ToString()),
					new SqlParameter("@ConsumType", consumNo.ToString()),
					new SqlParameter("@ToolID", tlID ?? string.Empty)) != 1)
			{
				SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "ConsumChgDate",
					"ToolID", "ConsumType", "ChangeDate", tlID, consumNo.ToString(), currentDateTime.ToString());
			}
			dateLable.Text           = tlDate;
		}

		/// <summary>
		/// Records today as the selected slot's change date; any slot other than 2 or 3 counts as
		/// 1. Common and bin tools keep no date.
		/// </summary>
		private void SaveChangeDate()
		{
			if (this.EditTlTypeVal == EditTlType.CommonTl
			 || this.EditTlTypeVal == EditTlType.BinTl)
			{
				return;
			}

			if (this.EditConsumNo == 3)
			{
				this.SaveChangeDateFn(this.DateLab3, 3, this.tool.ToolID);
			}
			else if (this.EditConsumNo == 2)
			{
				this.SaveChangeDateFn(this.DateLab2, 2, this.tool.ToolID);
			}
			else
			{
				this.SaveChangeDateFn(this.DateLab1, 1, this.tool.ToolID);
			}
		}

		/// <summary>
		/// Saves pending changes in a fixed order: required number, edge count, inventory, last
		/// handler, then the low-stock check. The required number goes to the detail table for this
		/// tool kind and slot. Slot 1's table name has no suffix, while slots 2 and 3 use names
		/// ending in 2 and 3. Alias tools save under masterToolID and assemblies under AsgndTlID.
		/// </summary>
		private void Save()
		{
			if (this.ReqrdNumChgd)
			{
				if (this.EditTlTypeVal == EditTlType.CommonTl)
				{
					if (this.EditConsumNo == 2)
					{
						this.SaveRequiredNum("CMTlCarbideDetail2", this.tool.ToolID, "CMTool", "ToolID");
					}
					else if (this.EditConsumNo == 3)
					{
						this.SaveRequiredNum("CMTlCarbideDetail3", this.tool.ToolID, "CMTool", "ToolID");
					}
					else
					{
						this.SaveRequiredNum("CMTlCarbideDetail", this.tool.ToolID, "CMTool", "ToolID");
					}
				}
				else if (this.EditTlTypeVal == EditTlType.BinTl)
				{
					if (this.EditConsumNo == 2)
					{
						this.SaveRequiredNum("BinTlCarbideDetail2", this.tool.ToolID, "BinTool", "ToolID");
					}
					else if (this.EditConsumNo == 3)
					{
						this.SaveRequiredNum("BinTlCarbideDetail3", this.tool.ToolID, "BinTool", "ToolID");
					}
					else
					{
						this.SaveRequiredNum("BinTlCarbideDetail", this.tool.ToolID, "BinTool", "ToolID");
					}
				}
				else if (this.EditTlTypeVal == EditTlType.CMTlAsmb)
				{
					if (this.EditConsumNo == 2)
					{
						this.SaveRequiredNum("CMTlCarbideDetail2", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
					else if (this.EditConsumNo == 3)
					{
						this.SaveRequiredNum("CMTlCarbideDetail3", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
					else
					{
						this.SaveRequiredNum("CMTlCarbideDetail", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
				}
				else if (this.EditTlTypeVal == EditTlType.BinTlAsmb)
				{
					if (this.EditConsumNo == 2)
					{
						this.SaveRequiredNum("BinTlCarbideDetail2", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
					else if (this.EditConsumNo == 3)
					{
						this.SaveRequiredNum("BinTlCarbideDetail3", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
					else
					{
						this.SaveRequiredNum("BinTlCarbideDetail", ((Tool)this.tool).AsgndTlID, "TlAssembly", "TlHdID");
					}
				}
				else
				{
					if (this.IsAlias)
					{
						if (this.EditConsumNo == 2)
						{
							this.SaveRequiredNum("TlCarbideDetail2", this.masterToolID, "Tool", "ToolID");
						}
						else if (this.EditConsumNo == 3)
						{
							this.SaveRequiredNum("TlCarbideDetail3", this.masterToolID, "Tool", "ToolID");
						}
						else
						{
							this.SaveRequiredNum("ToolCarbDetail", this.masterToolID, "Tool", "ToolID");
						}
					}
					else
					{
						if (this.EditConsumNo == 2)
						{
							this.SaveRequiredNum("TlCarbideDetail2", this.tool.ToolID, "Tool", "ToolID");
						}
						else if (this.EditConsumNo == 3)
						{
							this.SaveRequiredNum("TlCarbideDetail3", this.tool.ToolID, "Tool", "ToolID");
						}
						else
						{
							this.SaveRequiredNum("ToolCarbDetail", this.tool.ToolID, "Tool", "ToolID");
						}
					}
				}
			}

			// An edge count is saved only when it changed and is at least 1.
			if (this.EdgesPanel.Visible)
			{
				if (this.oriEdges != this.newEdges
				 && this.newEdges >=1)
				{
					this.SaveEdges();
					this.CheckShowRotateSticker();
				}
			}

			if (this.InventAdjusted)
			{
				this.SaveInventory();
			}

			// Recorded on every save, whether or not anything above changed.
			this.tool.SaveLastUserHandleTl();

			// Runs after the inventory save, so the check sees the new stock.
			this.AutoOrderPartFn();
		}

		/// <summary>
		/// Upserts the edge count of the selected slot's part in InsertEdges, then resets the
		/// tool's used edge to 1. Failures are shown on the message label.
		/// </summary>
		private void SaveEdges()
		{
			try
			{
				string partNum = null;
				if (this.EditConsumNo == 1)
				{
					partNum = this.ConsumBttn1.OffText;
				}
				else if (this.EditConsumNo == 2)
				{
					partNum = this.ConsumBttn2.OffText;
				}
				else if (this.EditConsumNo == 3)
				{
					partNum = this.ConsumBttn3.OffText;
				}

				// An EditConsumNo outside 1-3 gives no part, so nothing is saved.
				if (partNum == null)
				{ return; }

				if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
					SQLFunctions.CmdUpdateOneVal("InsertEdges", "Edges", (decimal)this.newEdges, "PartNum", partNum)) != 1)
				{
					if (SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "InsertEdges", "PartNum", "Edges",
						partNum, this.newEdges.ToString()) != 1)
					{
						throw new Exception("Failed to save insert side number!");
					}
				}
				this.oriEdges = this.newEdges;

				this.SaveUsedEdgeEqualsOne();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Upserts used edge 1 for this tool and the selected slot, then shows it in UsedEdgeLab.
		/// Failures are rethrown: SaveEdges reports them, while GetInsertEdgesUsedEdgesFromDB
		/// passes them on to its caller.
		/// </summary>
		private void SaveUsedEdgeEqualsOne()
		{
			try
			{
				StringBuilder objBuilder = new StringBuilder();
				objBuilder.Append(@"UPDATE [dbo].[")
						  .Append("ConsumEdges")
						  .AppendLine(@"]");
				objBuilder.Append("SET [UsedEdge]='1'")
						  .Append(" WHERE [ToolID] = @ToolID")
						  .Append(" AND [Consumable]=@Consumable");
				if (ExecuteTWMNonQuery(objBuilder.ToString(),
					new SqlParameter("@ToolID", this.tool.ToolID ?? string.Empty),
					new SqlParameter("@Consumable", this.EditConsumNo.ToString())) != 1)
				{
					// Empties the builder so it can be reused for the insert.
					objBuilder.Remove(0, objBuilder.Length);
					objBuilder.Append(@"INSERT INTO [dbo].[")
							  .Append("ConsumEdges")
							  .Append(@"] ([ToolID],[Consumable],[UsedEdge])");
					objBuilder.Append(@"VALUES (@ToolID, @Consumable, '1')");
					if (ExecuteTWMNonQuery(objBuilder.ToString(),
						new SqlParameter("@ToolID", this.tool.ToolID ?? string.Empty),
						new SqlParameter("@Consumable", this.EditConsumNo.ToString())) != 1)
					{
						throw new Exception("Failed to save used edge number!");
					}
				}
				this.UsedEdgeLab.Text = "1";
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Parameterised insert for one cart line; AddToCartFn binds the orderID value rather than
		/// writing it into the text.
		/// </summary>
		private string SetOrderPartCmdText(string orderID)
		{
			var txtStrBdr = new StringBuilder();
			txtStrBdr.Append(@"INSERT INTO [dbo].[")
					 .Append("OrderPart")
					 .AppendLine(@"]([OrderID],[PartNum],[Quantity],[OrderDate],[Status],[User])");
			txtStrBdr.Append(@"VALUES(@OrderID,@PartNum,@Quantity,@OrderDate,@Status,@User)");
			return txtStrBdr.ToString();	
		}

		/// <summary>
		/// Reads part number and required count from the given detail table. The last matching row
		/// wins, and no row leaves both fields unchanged.
		/// </summary>
		private void ReadToolCarbDetailData(string table, string toolID)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr = new StringBuilder();
				objStrBldr.Append(@"SELECT [PartNum],[RequiredNum] FROM [dbo].[")
						  .Append(table)
						  .Append(@"] WHERE [ToolID]=@ToolID");

				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText = objStrBldr.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", toolID ?? string.Empty);

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						this.ToolCarbide      = myConvertor.ToString(rdr[0]);
						this.RequiredNumValue = myConvertor.ToInt32(rdr[1]);
					}
					rdr.Close();
				}

				objConn.Close();
			}
		}

		/// <summary>
		/// A change to the on-hand label clears the message and recomputes the total.
		/// </summary>
		private void OnHand_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.MsgLab.Text = string.Empty ;
				this.CalculateTotal();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// NSavepic shows only when nothing is pending: the required box matches the baseline, no
		/// adjustment is entered, and the edge count matches the stored one.
		/// </summary>
		private void UpdateSavePic()
		{
			if ( this.OldRqdNumValue.ToString() != this.RequiredNum.Text
			  || this.InventAdjusted
			  || this.oriEdges != this.newEdges)
			{
				this.NSavepic.Visible = false;
			}
			else
			{
				this.NSavepic.Visible = true;
			}
		}

		/// <summary>
		/// Rereads inventory for the current ToolCarbide and redraws. The baseline is set before
		/// the controls are rewritten.
		/// </summary>
		private void RefreshData()
		{
			this.ReadDataFromToolCarb();
			this.OldRqdNumValue = this.RequiredNumValue;
			this.FormVariableReset();
		}

		/// <summary>
		/// Makes a text box the base form's input target and puts the cursor at its end.
		/// </summary>
		private void SetmyTxtBox(TextBoxEx tb)
		{
			this.myTxtBox = tb  ;
			this.myTxtBox.Focus();
			this.editTxtType      = EditTextType.TextBox;
			myFunctionModel.SetCursorToEnd(this.myTxtBox);
		}

		/// <summary>
		/// Slot 1 cannot be selected while empty. An alias is told to assign through its master;
		/// other tools are told to use Assign.
		/// </summary>
		private void ConsumBttn1_Click(object sender, EventArgs e)
		{
			try
			{
                this.CleanUpMsg();
				if   (this.ConsumBttn1.OffText == ""
				  && this.IsAlias)
				{
					this.MsgLab.Text = "It's only allowed to assign a " +
									   "consumable by its Master tool!";
					return;
				}
				else if (this.ConsumBttn1.OffText == "")
				{
					this.MsgLab.Text = AsgnConsuMsg;
				}
				else
				{
					this.ShowConsumFn(this.ConsumBttn1, 1, "CMTlCarbideDetail",
														   "BinTlCarbideDetail",
														   "ToolCarbDetail");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Shows the tool-life meter, average and trend for a slot when tool life is on. Not for
		/// common and bin tools.
		/// </summary>
		private void ShowTlLifeData(short consumNo)
		{
			if (this.EditTlTypeVal == EditTlType.BinTl
			 || this.EditTlTypeVal == EditTlType.CommonTl)
			{
				return;
			}

			if (myStaticVar.TlLifeOn)
			{
				int avgLife;
				this.GetAvgTlLifeTrend(consumNo, out avgLife);
				int tlLife = ((Tool)this.tool).GetCurrTlLife(consumNo);
				this.ShowTlLifeBarWidth(tlLife, avgLife);
			}
			else
			{
				// With tool life off, the meter, average and trend are hidden.
				this.TrendPic.Visible        = false;	
				this.TlLifeMeterBttn.Visible = false;
				this.AverageLifeLab.Visible  = false;
			}
		}

		/// <summary>
		/// Makes a slot current: highlights it, takes its part number and shows its tool life. It
		/// then rereads the slot's required count from the table for this tool kind, reloads edges
		/// when they are tracked, and refreshes inventory. Empty slots are ignored.
		/// </summary>
		private void ShowConsumFn(OnOffButton.OnOffButton ConsumBttn, short ConsumNo, string CMtable, string BTtable, string table)
		{
			if (ConsumBttn.OffText == "")
			{
				return;
			}
			this.EditConsumNo = ConsumNo;
			this.ChangeColor(this.EditConsumNo);
			this.ToolCarbide = ConsumBttn.OffText;
			if (this.EditTlTypeVal != EditTlType.CommonTl 
			 && this.EditTlTypeVal != EditTlType.BinTl)
			{
				this.ShowTlLifeData(ConsumNo);
			}

			if (this.EditTlTypeVal == EditTlType.CommonTl)
			{
				this.RequiredNumValue = myConvertor.ToInt32(
										SQLFunctions.SelectOneField(
										SQLFunctions.CmdSelect(CMtable, "RequiredNum", "ToolID", this.tool.ToolID)
										, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.BinTl)
			{
				this.RequiredNumValue = myConvertor.ToInt32(
										SQLFunctions.SelectOneField(
										SQLFunctions.CmdSelect(BTtable, "RequiredNum", "ToolID", this.tool.ToolID)
										, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.CMTlAsmb)
			{
				this.RequiredNumValue = myConvertor.ToInt32(
										SQLFunctions.SelectOneField(
										SQLFunctions.CmdSelect(CMtable, "RequiredNum", "ToolID", ((Tool)this.tool).AsgndTlID)
										, myStaticVar.ConnStrTWMDB));
			}
			else if (this.EditTlTypeVal == EditTlType.BinTlAsmb)
			{
				this.RequiredNumValue = myConvertor.ToInt32(
										SQLFunctions.SelectOneField(
										SQLFunctions.CmdSelect(BTtable, "RequiredNum", "ToolID", ((Tool)this.tool).AsgndTlID)
										, myStaticVar.ConnStrTWMDB));
			}
			else
			{
				if (this.IsAlias)
				{
					this.RequiredNumValue = myConvertor.ToInt32(
											SQLFunctions.SelectOneField(
											SQLFunctions.CmdSelect(table, "RequiredNum", "ToolID", this.masterToolID)
											, myStaticVar.ConnStrTWMDB));
				}
				else
				{
					this.RequiredNumValue = myConvertor.ToInt32(
											SQLFunctions.SelectOneField(
											SQLFunctions.CmdSelect(table, "RequiredNum", "ToolID", this.tool.ToolID)
											, myStaticVar.ConnStrTWMDB));
				}
			}

			if (this.EdgesPanel.Visible)
			{
				this.GetInsertEdgesUsedEdgesFromDB(this.EditConsumNo);
			}

			// Written before RefreshData, which moves the baseline to this same value.
			this.RequiredNum.Text = this.RequiredNumValue.ToString();
			this.RefreshData();
			this.UpdateSavePic();
		}

		/// <summary>
		/// Scales the tool-life bar against the average. A life of 90 against an average of 120 on
		/// a 334-pixel meter gives 0.75 * 334 = 250 pixels after truncation, and a life above
		/// average fills the bar. The average shows as hour:min from TimeConverter without zero
		/// padding, so 2 and 5 show as "2:5". No average hides the label and empties the bar.
		/// </summary>
		private void ShowTlLifeBarWidth(int life, int avglife)
		{
			if (avglife > 0)
			{
				if (life <= avglife)
				{
					this.TlLifeMeterBttn.DrawWidth = (int)(((decimal)life / (decimal)avglife) *
												       	(decimal)this.TlLifeMeterWMaxPix);
				}
				else
				{
					this.TlLifeMeterBttn.DrawWidth = this.TlLifeMeterWMaxPix;
				}
				int hour;
				int min;
				myFunctionModel.TimeConverter(avglife, out hour, out min);
				this.AverageLifeLab.Text = hour + ":" + min;
				this.TlLifeMeterBttn.Visible = true  ;
				this.AverageLifeLab.Visible  = true  ;
			}
			else
			{
				this.TlLifeMeterBttn.DrawWidth = 0;
				this.AverageLifeLab.Visible   = false ;
			}
		}

		/// <summary>
		/// Averages the completed tool-life records (Done = '1') for the tool and slot with integer
		/// division, oldest first, and compares the newest with the average. For 100, 120 and 140
		/// the average is 120 and 140 is above it, so the up arrow shows. A newest value equal to
		/// the average, or fewer than two records, hides the arrow. No records give an average of
		/// 0.
		/// </summary>
		private void GetAvgTlLifeTrend(int ConsumType, out int avgLife)
		{	// This function gets average tool life and last tool life trend.
			avgLife      = 0;
			var tlLfLst  = new List<int>();
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr = new StringBuilder();
				objStrBldr.Append(@"SELECT [TlLife],[Date] FROM [dbo].[")
						  .Append("TlLife")
						  .AppendLine(@"]");
				objStrBldr.Append(@"WHERE [ToolID] = @ToolID")
						  .Append(@" AND [ConsumType]=@ConsumType")
						  .AppendLine(@" AND [Done] ='1'");
				objStrBldr.Append(@"ORDER BY [Date] ASC");

				SqlCommand objCmd      = objConn.CreateCommand();
				objCmd.CommandText = objStrBldr.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", this.tool.ToolID ?? string.Empty);
				objCmd.Parameters.AddWithValue("@ConsumType", ConsumType.ToString());

				objConn.Open();

				using (SqlDataReader rdr = objCmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						tlLfLst.Add(myConvertor.ToInt32(rdr[0]));
					}
					rdr.Close();
				}

				objConn.Close();
			}

			if (tlLfLst.Count > 0)
			{
				for (int i = 0; i < tlLfLst.Count; i++)
				{
					avgLife = avgLife + tlLfLst[i];
				}
				avgLife = avgLife / tlLfLst.Count;
			}

			if (tlLfLst.Count > 1)
			{
				if (tlLfLst[tlLfLst.Count - 1] > avgLife)
				{
					this.TrendPic.Visible    = true       ;
					this.TrendPic.BackgroundImage = this.TrendUpImg;
				}
				else if (tlLfLst[tlLfLst.Count - 1] < avgLife)
				{
					this.TrendPic.Visible    = true       ;
					this.TrendPic.BackgroundImage = this.TrendDnImg;
				}
				else
				{
					this.TrendPic.Visible   = false;
				}
			}
			else
			{
				this.TrendPic.Visible = false;
			}
		}

		/// <summary>
		/// Slot 2 needs slot 1 first. An empty slot 2 is selected and cleared for assignment,
		/// except for an alias.
		/// </summary>
		private void ConsumBttn2_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();

				if   (this.ConsumBttn1.OffText == string.Empty)
				{
					this.MsgLab.Text = "Please assign the first consumable first!";
				}
				else if (this.ConsumBttn2.OffText == "")
				{
					if (this.IsAlias)
					{
						this.MsgLab.Text = "It's only allowed to assign a " +
										   "consumable by its Master tool!";
					}
					else
					{
						this.EditConsumNo = 2;
						this.ChangeColor(2);
						this.ClearFormVal();
						this.MsgLab.Text = AsgnConsuMsg;
					}
				}
				else
				{
					this.ShowConsumFn(this.ConsumBttn2, 2, "CMTlCarbideDetail2",
														   "BinTlCarbideDetail2",
														   "TlCarbideDetail2");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Resets the screen for an empty slot. Baselines are zeroed before the controls are set to
		/// "0", so the TextChanged handlers see no pending change. The save picture is then forced
		/// visible.
		/// </summary>
		private void ClearFormVal()
		{
			this.OldRqdNumValue   =  0   ;
			this.oriEdges         =  0   ;
			this.RequiredNum.Text = "0"  ;
			this.BinNumLabel.Text = ""   ;
			this.OnHand.Text      = "0"  ;
			this.InventoryAmount  =  0   ;
			this.Adjustment.Text  = "0"  ;
			this.Totallabel.Text  = "0"  ;
			this.ToolCarbide      = ""   ;

			this.UsedEdgeLab.Text = "0"  ;
			this.EdgeNoTxtBBox.Text="0"  ;

			this.AverageLifeLab.Text        = ""  ;
			this.InventoryMeterBttn.DrawWidth = 0 ;
			this.TlLifeMeterBttn.DrawWidth    = 0 ;
			this.TrendPic.Visible           = false;

			this.NSavepic.Visible    = true       ;
		}

		/// <summary>
		/// Slot 3 needs slots 1 and 2. The alias check comes first, but only when slot 3 is empty.
		/// </summary>
		private void ConsumBttn3_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();

				if   (this.ConsumBttn3.OffText == ""
				   && this.IsAlias)
				{
					this.MsgLab.Text = "It's only allowed to assign a " +
									   "consumable by its Master tool!";
				}
				else if (this.ConsumBttn1.OffText == string.Empty)
				{
					this.MsgLab.Text = "Please assign the first consumable first!";
				}
				else if (this.ConsumBttn2.OffText == string.Empty)
				{
					this.MsgLab.Text = "Please assign the second consumable first!";
				}
				else if (this.ConsumBttn3.OffText == "")
				{
					this.EditConsumNo = 3;
					this.ChangeColor(3);
					this.ClearFormVal();
					this.MsgLab.Text = AsgnConsuMsg;
				}
				else
				{
					this.ShowConsumFn(this.ConsumBttn3, 3, "CMTlCarbideDetail3",
														   "BinTlCarbideDetail3",
														   "TlCarbideDetail3");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Delete region on the slot panel: removes the selected slot 2 or 3 after confirmation.
		/// Slot 1 cannot be deleted, and aliases cannot delete.
		/// </summary>
		private void C2C3Panel_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				int cursorX;
				int cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

				if (this.myRectArray[1].IsInside(cursorX, cursorY))
				{
					if(this.IsAlias)
					{
						return;
					}
					if (this.EditConsumNo == 1)
					{
						this.MsgLab.Text = "Not allowed to delete first consumable!";
					}
					else if (this.EditConsumNo == 2)
					{
						this.DelConsumable(2, this.ConsumBttn2);
					}
					else if (this.EditConsumNo == 3)
					{
						this.DelConsumable(3, this.ConsumBttn3);
					}
					else
					{
						this.MsgLab.Text = "Please select a consumable first!";
					}
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Removes everything for one slot: detail row, change date, edge row and tool-life
		/// records. It also clears the button, the date label and the edge fields. Change date and
		/// edges use TlID, while tool life uses the tool's own ToolID.
		/// </summary>
		private void DeleteFn(string table, string TlID, OnOffButton.OnOffButton bttn, short consumNo)
		{
			SQLFunctions.Delete(table, "ToolID", TlID);
			bttn.OffText = "";
			this.DelConsumChgDate(TlID, consumNo);
			this.CleanDateLab(consumNo);
			this.DelConsumEdges(TlID, consumNo);
			this.EdgeNoTxtBBox.Text = string.Empty;
			this.UsedEdgeLab.Text   = string.Empty;
			this.ResetEdgeZero();
			this.DelTlLife(consumNo);
		}

		/// <summary>
		/// Deletes the used-edge row for one tool and slot.
		/// </summary>
		private void DelConsumEdges(string TlID, short consumNo)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr     = new StringBuilder();
				objStrBldr.Append("DELETE FROM [dbo].[")
						  .Append("ConsumEdges")
						  .Append("] WHERE [ToolID] = @ToolID")
						  .Append(" AND [Consumable] = @Consumable");

				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText  = objStrBldr.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", TlID ?? string.Empty);
				objCmd.Parameters.AddWithValue("@Consumable", consumNo.ToString());

				objConn.Open();

				objCmd.ExecuteNonQuery();

				objConn.Close();
			}
		}

		/// <summary>
		/// Deletes the change-date row for one tool and slot.
		/// </summary>
		private void DelConsumChgDate(string TlID, short consumNo)
		{
			using (SqlConnection objConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				StringBuilder objStrBldr     = new StringBuilder();
				objStrBldr.Append("DELETE FROM [dbo].[")
						  .Append("ConsumChgDate")
						  .Append("] WHERE [ToolID]=@ToolID")
						  .AppendLine(" AND [ConsumType]=@ConsumType");

				SqlCommand objCmd = objConn.CreateCommand();
				objCmd.CommandText  = objStrBldr.ToString();
				objCmd.Parameters.AddWithValue("@ToolID", TlID ?? string.Empty);
				objCmd.Parameters.AddWithValue("@ConsumType", consumNo.ToString());

				objConn.Open();

				objCmd.ExecuteNonQuery();

				objConn.Close();
			}
		}

		/// <summary>
		/// After confirmation, deletes slot 2 or 3 from the detail table for this tool kind;
		/// tool-wall tools use MasterTlID. Any other slot number deletes nothing, but the form is
		/// still cleared.
		/// </summary>
		private void DelConsumable(short ConsumNo, OnOffButton.OnOffButton bttn)
		{
			if (bttn.OffText == "")
			{
				return;
			}
			else if (YesNoForm.Show() == DialogResult.Yes)
			{
				if (this.EditTlTypeVal == EditTlType.CommonTl)
				{
					if (ConsumNo == 2)
					{
						DeleteFn("CMTlCarbideDetail2", this.tool.ToolID, bttn, ConsumNo);
					}
					else if (ConsumNo == 3)
					{
						DeleteFn("CMTlCarbideDetail3", this.tool.ToolID, bttn, ConsumNo);
					}
				}
				else if (this.EditTlTypeVal == EditTlType.BinTl)
				{
					if (ConsumNo == 2)
					{
						DeleteFn("BinTlCarbideDetail2", this.tool.ToolID, bttn, ConsumNo);
					}
					else if (ConsumNo == 3)
					{
						DeleteFn("BinTlCarbideDetail3", this.tool.ToolID, bttn, ConsumNo);
					}
				}
				else if (this.EditTlTypeVal == EditTlType.CMTlAsmb)
				{
					if (ConsumNo == 2)
					{
						DeleteFn("CMTlCarbideDetail2", ((Tool)this.tool).AsgndTlID, bttn, ConsumNo);
					}
					else if (ConsumNo == 3)
					{
						DeleteFn("CMTlCarbideDetail3", ((Tool)this.tool).AsgndTlID, bttn, ConsumNo);
					}
				}
				else if (this.EditTlTypeVal == EditTlType.BinTlAsmb)
				{
					if (ConsumNo == 2)
					{
						DeleteFn("BinTlCarbideDetail2", ((Tool)this.tool).AsgndTlID, bttn, ConsumNo);
					}
					else if (ConsumNo == 3)
					{
						DeleteFn("BinTlCarbideDetail3", ((Tool)this.tool).AsgndTlID, bttn, ConsumNo);
					}
				}
				else
				{
					var tlID = ((Tool)this.tool).MasterTlID;
					if (ConsumNo == 2)
					{
						DeleteFn("TlCarbideDetail2", tlID, bttn, ConsumNo);
					}
					else if (ConsumNo == 3)
					{
						DeleteFn("TlCarbideDetail3", tlID, bttn, ConsumNo);
					}
				}
				this.ClearFormVal();
			}
		}

		/// <summary>
		/// Hovering over the panel's delete region shows a tooltip and the hand cursor; aliases get
		/// neither.
		/// </summary>
		private void C2C3Panel_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int cursorX = e.X;
				int cursorY = e.Y;
				if (this.myRectArray[1].IsInside(cursorX, cursorY))
				{
					if (this.IsAlias)
					{
						return;
					}
					myFunctionModel.ShowToolTipMsg(this.toolTip1, this.C2C3Panel,
												   "Click here to delete the second or third consumable");
					myFunctionModel.SetHandCursor(this);
				}
				else
				{
					this.toolTip1.SetToolTip(this.C2C3Panel, "");
					myFunctionModel.SetArrowCursor(this);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Tooltip only while the required box is editable.
		/// </summary>
		private void RequiredNum_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.RequiredNum.Enabled)
				{
					myFunctionModel.ShowToolTipMsg(this.toolTip1, this.RequiredNum,
						"Click here to set the Required Consumable value");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Aliases get no tooltips on the slot buttons.
		/// </summary>
		private void ConsumBttn1_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.IsAlias)
				{
					return;
				}
				myFunctionModel.ShowToolTipMsg(this.toolTip1, this.ConsumBttn1, "Click here to select the first consumable");
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		private void ConsumBttn2_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.IsAlias)
				{
					return;
				}

				myFunctionModel.ShowToolTipMsg(this.toolTip1, this.ConsumBttn2, "Click here to select the second consumable");
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		private void ConsumBttn3_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.IsAlias)
				{
					return;
				}
				myFunctionModel.ShowToolTipMsg(this.toolTip1, this.ConsumBttn3, "Click here to select the third consumable");
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		private void Adjustment_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				myFunctionModel.ShowToolTipMsg(this.toolTip1, this.Adjustment, "Click here to set the Adjust Inventory value");
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// A double-click minimises the form unless it lands on an active region or one of the
		/// listed keypad regions. Quick change counts as active only for tool-wall tools and
		/// assemblies.
		/// </summary>
		private void InstallCarbide_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int cursorX;
				int cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

				if   (    this.RectArray[0].IsInside(cursorX, cursorY)
				       || this.RectArray[1].IsInside(cursorX, cursorY)
				       || (this.RectArray[2].IsInside(cursorX, cursorY) &&   (this.EditTlTypeVal == EditTlType.BinTlAsmb
							|| this.EditTlTypeVal == EditTlType.CMTlAsmb
							|| this.EditTlTypeVal == EditTlType.TWTool))
					   || this.RectArray[3].IsInside(cursorX, cursorY) 

					   || this.myRectArray[0].IsInside(cursorX, cursorY)
					   || this.myRectArray[2].IsInside(cursorX, cursorY)

					   || this.PadRect[3].IsInside(cursorX, cursorY)
					   || this.PadRect[7].IsInside(cursorX, cursorY)
				       || this.PadRect[16].IsInside(cursorX, cursorY)
				   )
				{ return; }
				else
				{
					this.WindowState = FormWindowState.Minimized;
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Opens the part's info dialog, handing over the required count through a static field.
		/// Afterwards it rereads EnableOrder so the low-stock check uses the stored value.
		/// </summary>
		private void ConsumInfoLab_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				if (this.ToolCarbide == "")
				{
					this.MsgLab.Text = "No consumable! Assign a conumable first.";
					return;
				}
				ConsumableInfo frmConsumInfo = new ConsumableInfo(this.tool, this.EditTlTypeVal,
																  this.ToolCarbide);
				ConsumableInfo.RequiredNumValue = this.RequiredNumValue;
				this.ShowDialogForm(frmConsumInfo);
				if (!Exit)
				{
					this.EnableOrder = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(
																					"ToolCarb", "EnableOrder",
																					"PartNum", this.ToolCarbide),
																					myStaticVar.ConnStrTWMDB));
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Opens the tool-life dialog for the selected slot and redraws the meter afterwards. It
		/// returns silently without the advanced version, and also needs tool life on and a
		/// tool-wall tool or assembly.
		/// </summary>
		private void TlLifeMeterBttn_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();

				if (!myStaticVar.AdvancedVer)
				{
					return;
				}

				if (!myStaticVar.TlLifeOn)
				{
					this.MsgLab.Text = "Please turn on 'Tool Life' first from Settings module!";
					return;
				}
				if (this.EditTlTypeVal == EditTlType.BinTl
				 || this.EditTlTypeVal == EditTlType.CommonTl
				 || this.EditTlTypeVal == EditTlType.TlHolder)
				{
					this.MsgLab.Text = "The tool life supports only tool-wall tools and Bin/Common tool assemblies!";
					return;
				}

				TlLifeFrm frmTlLifeFrm = new TlLifeFrm((Tool)this.tool, this.EditConsumNo, false);

				this.ShowDialogForm(frmTlLifeFrm);

				this.ShowTlLifeData(this.EditConsumNo);
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Assigns a part to the selected slot. Replacing an existing part needs confirmation, and
		/// aliases cannot assign.
		/// </summary>
		private void AssignBttn_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				if (this.IsAlias)
				{
					this.MsgLab.Text = "It's allowed to assign a consumable only by its Master tool!";
					return;
				}

				bool bConsumAssgnd = false;
				switch (this.EditConsumNo)
				{
					case 1 :
						if (this.ConsumBttn1.OffText != string.Empty)
						{
							bConsumAssgnd = true;
						}
						break;
					case 2 :
						if (this.ConsumBttn2.OffText != string.Empty)
						{
							bConsumAssgnd = true;
						}
						break;
					case 3 :
						if (this.ConsumBttn3.OffText != string.Empty)
						{
							bConsumAssgnd = true;
						}
						break;
				}

				if (bConsumAssgnd)
				{
					if (YesNoForm.Show() == DialogResult.Yes)
					{
						this.AssignConsumFn(this.EditConsumNo);
					}
				}
				else
				{
					this.AssignConsumFn(this.EditConsumNo);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Clears the edge box for input and makes it the active text box; blanking it sets
		/// newEdges to 0.
		/// </summary>
		private void EdgeNoTxtBBox_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();
				this.EdgeNoTxtBBox.Text = string.Empty;

				this.myTxtBox = sender as TextBoxEx;
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// After confirmation, moves to the next insert edge by incrementing usedEdges and storing
		/// it. With tool life on, a new tool-life cycle starts the same way as in a quick change.
		/// Requires a part in the selected slot and an edge count above zero.
		/// </summary>
		private void RotateCarbLab_Click(object sender, EventArgs e)
		{
			try
			{
				this.CleanUpMsg();

				bool ValNotZero = false;
				switch (this.EditConsumNo)
				{
					case 1 :
						if (this.ConsumBttn1.OffText == "")
						{
							ValNotZero = true;
						}
						break;
					case 2 :
						if (this.ConsumBttn2.OffText == "")
						{
							ValNotZero = true;
						}
						break;
					case 3 :
						if (this.ConsumBttn3.OffText == "")
						{
							ValNotZero = true;
						}
						break;
				}

				if (ValNotZero)
				{
					this.MsgLab.Text = "Assign consumable first!";
					return;
				}

				if (this.newEdges <= 0)
				{
					this.MsgLab.Text = "Set and save insert side number first!";
					return;
				}

				if (YesNoForm.Show() == DialogResult.Yes)				
				{
					// Setting the label reparses usedEdges to the same value.
					usedEdges ++;
					this.UsedEdgeLab.Text = this.usedEdges.ToString();
					this.UpdateUsedEdge();
					if (myStaticVar.TlLifeOn)
					{
						if (this.tool.UseStatus.StartsWith("M")
						 || this.tool.UseStatus.Equals("In Tray"))
						{
							TlLifeFrm frmTlLifeFrm = new TlLifeFrm((Tool)this.tool, this.EditConsumNo, true);
							frmTlLifeFrm.ShowDialog();
							this.ShowTlLifeData(this.EditConsumNo);
						}

						// Same rule as in QuickChange: insert when the tool has no TlLife rows, or
						// when this slot's current life is above zero.
						if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("TlLife", "ToolID", "ToolID", this.tool.ToolID)))
						{
							if (((Tool)this.tool).GetCurrTlLife(this.EditConsumNo) > 0)
							{
								((Tool)this.tool).InsertTlLifeRecord(this.EditConsumNo, 0);
							}
						}
						else
						{
							((Tool)this.tool).InsertTlLifeRecord(this.EditConsumNo, 0);
						}
						this.ShowTlLifeData(this.EditConsumNo);
					}
				}
				this.CheckShowRotateSticker();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Keeps newEdges in step with the box. Input that fails to convert is refused and the box
		/// is cleared, which runs this handler again and sets newEdges to 0.
		/// </summary>
		private void EdgeNoTxtBBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.EdgeNoTxtBBox.Text != string.Empty)
				{
					this.newEdges = myConvertor.ToInt16(EdgeNoTxtBBox.Text);
					this.UpdateSavePic();
				}
				else
				{
					this.newEdges = 0;
				}
			}
			catch
			{
				this.MsgLab.Text = "Input integer number!";
				this.EdgeNoTxtBBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// Keeps usedEdges in step with the label; a blank label means 0.
		/// </summary>
		private void UsedEdgeLab_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.UsedEdgeLab.Text != string.Empty)
				{
					this.usedEdges = myConvertor.ToInt16(this.UsedEdgeLab.Text);
				}
				else
				{
					this.usedEdges = 0;
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Shows the tool-life tooltip only when tool life is on; errors go to the trace log.
		/// </summary>
		private void TlLifeMeterBttn_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				if (myStaticVar.TlLifeOn)
				{
					this.toolTip1.SetToolTip(this, @"Click here to check tool life!");
				}
			}
			catch (Exception ex)
			{
				myFunctionModel.TraceLineMsg(ex.Message);
			}
		}
	}
}
