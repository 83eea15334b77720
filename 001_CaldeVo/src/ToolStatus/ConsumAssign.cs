/*
 * Lists the consumable part numbers of the tool's consumable type and saves the one the user
 * picks. On Load, myInitial builds the two form-specific click regions, and ReadDataFromDB fills
 * dgv1 from ToolCarb. A click on the select region copies the current row's part number into
 * ToolCarbBit. SelCarbNext then picks a detail table from EditTlTypeVal and ConsumNo and calls
 * Save or SaveConsum2or3; in creation mode it only sets tool.ToolBit. Mouse down and up set
 * held-button flags that timer1 polls to repeat row moves and page scrolls. ConsRemark shows the
 * hidden Remarks column of the current row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SortOrder = System.Windows.Forms.SortOrder;
using CaldeVo.Common;
using CaldeVo.Consumables;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Assign Tool carbide
    /// </summary>
    public partial class ConsumAssign : my16BttnForm
    {
        #region VarType
        private const int RowAmountPerPage = 14;  //Row amount in page

        /// <summary>
        /// Compared with ConsumNo in SelCarbNext: slots 2 and 3 go through SaveConsum2or3, and
        /// every other value, slot 1 included, goes through Save.
        /// </summary>
        private const int Consum1 = 1;  //1st consumable index
        private const int Consum2 = 2;  //2nd consumable
        private const int Consum3 = 3;  //3rd consumable

        /// <summary>
        /// Copied from tool.ConsumableType by both constructors; it filters ToolCarb rows by [Type]
        /// and becomes PartNumCreat.ConsumCategory when a new consumable is created.
        /// </summary>
        private string TlConsumType;
        /// <summary>
        /// MouseDown sets at most one of these four flags, and timer1_Tick reads them on each tick;
        /// Up and Down clear their own flag when the list end is reached.
        /// </summary>
        private bool UpBttnMouseHdDn = false;
        private bool DnBttnMouseHdDn = false;
        private bool PgUpBttnMouseHdDn = false;
        private bool PgDnBttnMouseHdDn = false;

        /// <summary>
        /// Index 0 is the select region and index 1 the create region; the array is built only in
        /// myInitial during Load, so the click, move and double-click handlers depend on Load
        /// having run.
        /// </summary>
        private global::MyRectangle[] myRectArray;
        #endregion

        #region UserVar
        /// <summary>
        /// Set just before SelCarbNext runs; the command builders write it into SQL text and Save
        /// copies it into tool.ToolBit.
        /// </summary>
        private string ToolCarbBit = "";
        /// <summary>
        /// Only the three-argument constructor sets this; in creation mode it keeps Consum1, but
        /// SelCarbNext returns before reading it.
        /// </summary>
        private int ConsumNo = Consum1;
        private EditTlType EditTlTypeVal;
        /// <summary>
        /// True only through the single-argument constructor; SelCarbNext then writes nothing to
        /// the database.
        /// </summary>
        private bool CreatTool = false;
        /// <summary>
        /// Handed to myFunctionModel.Co_ordinateInitial inside myRectArray before any hit test uses
        /// them.
        /// </summary>
        private global::MyRectangle SelectBitRect = new global::MyRectangle(644, 496, 112, 232);
        private global::MyRectangle CreateBitRect = new global::MyRectangle(643, 221, 112, 232);
        /// <summary>
        /// Replaced by the constructor argument; Save changes its ToolBit, AssignConsumable and
        /// status on that same object, so the caller sees the changes.
        /// </summary>
        private BasicTool tool = new BasicTool();
        #endregion

        #region Contrustor
        /// <summary>
        /// Class builder
        /// </summary>
        /// <param name="tool">Tool</param>
        /// <param name="EditTlTypeVal">Editing Tool type</param>
        /// <param name="ConsumNum">Consumable number</param>
        public ConsumAssign(BasicTool tool, EditTlType EditTlTypeVal, int ConsumNum)
        {
            this.InitializeComponent();
            this.tool = tool;
            this.EditTlTypeVal = EditTlTypeVal;
            this.ConsumNo = ConsumNum;
            // Reads tool.ConsumableType here, so a null tool throws in the constructor before the
            // form is shown.
            this.TlConsumType = tool.ConsumableType;
        }

        /// <summary>
        /// Class builder
        /// </summary>
        /// <param name="tool">Tool</param>
        public ConsumAssign(BasicTool tool)
        {
            this.InitializeComponent();
            this.tool = tool;
            this.TlConsumType = tool.ConsumableType;
            // Creation mode: a selection only sets tool.ToolBit and the caller persists nothing
            // through this form.
            this.CreatTool = true;
        }
        #endregion

        #region Initial
        /// <summary>
        /// Initialize my controls
        /// </summary>
        private void myInitial()
        {
            // The order matters, because ConsumAssign_Click and IsActiveRect treat [0] as select
            // and [1] as create.
            this.myRectArray = new global::MyRectangle[2];
            this.myRectArray[0] = this.SelectBitRect;
            this.myRectArray[1] = this.CreateBitRect;
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }
        #endregion
        #region Function
        /// <summary>
        /// Runs after every change of current row (sort, cell click, key, Up/Down); its only work
        /// is to refresh ConsRemark.
        /// </summary>
        private void ChangeRowBackColor()
        {
            this.SetRemarkVal();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, for example a'b
        /// becomes a''b. A null passes through, and StringBuilder.Append(null) adds nothing, so the
        /// literal becomes ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
        #region Events
        private void SetBkgImage()
        {
            try
            {
                // The path is relative, so it resolves against the process working directory; when
                // loading fails, only a message is shown.
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CA-C.jpg");
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        /// <summary>
        /// myInitial must come before ReadDataFromDB and any click. A database error is shown in
        /// MsgLab, and the background is still set in finally.
        /// </summary>
        private void ConsumAssign_Load(object sender, EventArgs e)
        {
            try
            {
                this.myInitial();
                this.ReadDataFromDB();
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
            finally
            {
                this.SetBkgImage();
            }
        }

        /// <summary>
        /// Column 2 is the hidden Remarks column; the RowCount guard keeps an empty grid from
        /// reading a current cell.
        /// </summary>
        private void SetRemarkVal()
        {
            if (this.dgv1.RowCount > 0)
            {
                this.ConsRemark.Text = this.dgv1[2, this.dgv1.CurrentCell.RowIndex].Value.ToString();
            }
        }

        /// <summary>
        /// Only the [Type] value is a parameter; a null TlConsumType is sent as DBNull, and under
        /// default settings [Type]=NULL matches no row, which leaves the grid empty.
        /// </summary>
        private void ReadDataFromDB()
        {
            using (var myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder commandText = new StringBuilder();
                commandText.AppendLine("SELECT [TC].[PartNum],[MF].[ManufacturerName],[TC].[Remarks]");
                commandText.Append("FROM [dbo].["); commandText.Append("ToolCarb"); commandText.AppendLine("] AS [TC]");
                // LEFT JOIN keeps ToolCarb rows that have no matching manufacturer; their column 1
                // shows whatever myConvertor.ToString makes of DBNull.
                commandText.Append("LEFT JOIN [dbo].["); commandText.Append("Manufacture"); commandText.AppendLine("] AS [MF]");
                commandText.AppendLine("ON [MF].[ManufacturerName]=[TC].[ManufacturerName]");
                commandText.AppendLine("WHERE [TC].[Type]=@Type");
                // Sets only the first display order; SortedColumn stays null until one of the sort
                // methods calls dgv1.Sort.
                commandText.AppendLine("ORDER BY [PartNum] ASC");

                SqlCommand sqlComm = myConn.CreateCommand();
                sqlComm.CommandText = commandText.ToString();
                sqlComm.Parameters.AddWithValue("@Type", (object)this.TlConsumType ?? DBNull.Value);

                myConn.Open();
                using (SqlDataReader dr = sqlComm.ExecuteReader())
                {
                    int rowIndex = 0;
                    // Clears earlier rows so that a reload does not append to them.
                    this.dgv1.RowCount = 0;

                    while (dr.Read())
                    {
                        // The record count is not known ahead, so the grid grows one row per
                        // record and rowIndex tracks the new last row.
                        this.dgv1.RowCount += 1;
                        this.dgv1[0, rowIndex].Value = myConvertor.ToString(dr[0]);
                        this.dgv1[1, rowIndex].Value = myConvertor.ToString(dr[1]);
                        this.dgv1[2, rowIndex].Value = myConvertor.ToString(dr[2]);

                        rowIndex++;
                    }
                    dr.Close();
                    // After filling, ConsRemark shows the remark of whichever row is current.
                    this.SetRemarkVal();
                }
                myConn.Close();
            }
        }

        /// <summary>
        /// Mouse clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsumAssign_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                // Regions are tested in the order written, and the first match wins, so an overlap
                // goes to the earlier branch.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (this.myRectArray[0].IsInside(cursorX, cursorY))  //Assign
                {
                    // Needs at least one row; if SelCarbNext throws, Close is skipped, the message
                    // goes to MsgLab and the form stays open for another try.
                    if (this.dgv1.RowCount > 0)
                    {
                        this.ToolCarbBit = this.dgv1[0, this.dgv1.CurrentCell.RowIndex].Value.ToString();
                        this.SelCarbNext();
                        this.Close();
                    }
                }
                else if (this.RectArray[1].IsInside(cursorX, cursorY)) //Help
                {
                    myFunctionModel.Help("ConsumAssign", this);
                }
                else if (this.RectArray[2].IsInside(cursorX, cursorY)) //Exit
                {
                    this.ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))  //Return
                {
                    this.ReturnFn();
                }

                else if (this.RectArray[4].IsInside(cursorX, cursorY))  //Sort by Manufacture
                {
                    // Sorting can move the current row, so the remark is refreshed afterwards.
                    if (this.dgv1.RowCount > 0)
                    {
                        this.SortByManufacture();
                        this.ChangeRowBackColor();
                    }
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))  //Sort by part number
                {
                    if (this.dgv1.RowCount > 0)
                    {
                        this.SortByPartNum();
                        this.ChangeRowBackColor();
                    }
                }
                else if (this.myRectArray[1].IsInside(cursorX, cursorY))  //Create a new consumable
                {
                    // UserType must equal "Master" exactly, with case-sensitive ordinal
                    // comparison; other users only get a message.
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        GuideMessage guideMessageFrm = new GuideMessage();
                        // This form stays hidden while the modal guide dialog runs; its Next flag
                        // decides whether creation continues.
                        this.Hide();
                        guideMessageFrm.CallClassType = this.GetType().Name;
                        guideMessageFrm.ShowDialog(this);

                        if (guideMessageFrm.Next)
                        {
                            // These static fields are set before OrderByVendor is built and shown;
                            // on SaveReturn, PartNumCreat.PartNumber is read back as the new part
                            // number.
                            PartNumCreat.ConsumCategory = this.TlConsumType;
                            PartNumCreat.PartNumber = "";

                            OrderByVendor.VendorID = 1;
                            OrderByVendor.ManufacturerName = "";

                            PartNumCreat.ActionType = "Creat";
                            OrderByVendor.CallClassType = this.GetType().Name;
                            OrderByVendor orderTools = new OrderByVendor();
                            this.Hide();
                            orderTools.ShowDialog(this);

                            // There are three outcomes: Exit leaves through ExitFn, SaveReturn
                            // assigns the new part, and anything else shows this form again.
                            if (orderTools.Exit)
                            {
                                orderTools.Dispose();
                                this.ExitFn();
                                return;
                            }
                            else if (orderTools.SaveReturn)
                            {
                                orderTools.Dispose();
                                this.SaveReturn = true;
                                this.ToolCarbBit = PartNumCreat.PartNumber;
                                // If the save throws, the form is shown again before the rethrow
                                // so it is not left hidden; the outer catch then puts the message
                                // in MsgLab.
                                try
                                {
                                    this.SelCarbNext();
                                }
                                catch
                                {
                                    this.Show();
                                    throw;
                                }
                                // Close runs only after SelCarbNext returns without an exception.
                                this.Close();
                            }
                            else
                            {
                                orderTools.Dispose();
                                this.Show();
                            }
                        }
                        else
                        {
                            this.Show();
                        }
                        guideMessageFrm.Dispose();
                    }
                    else
                    {
                        this.MsgLab.Text = "Only Master can create a new consumable!";
                    }
                }
            }
            catch (Exception excep)
            {
                // Any failure from the branches above ends up as text in MsgLab, and the form
                // stays open.
                this.MsgLab.Text = excep.Message;
            }
        }

        /// <summary>
        /// Picks the table by edit type and slot. Assembly types cast tool to Tool and key on
        /// AsgndTlID; the others key on ToolID. For example, BinTlAsmb with ConsumNo 3 calls
        /// SaveConsum2or3("BinTlCarbideDetail3", AsgndTlID). The final else covers every other
        /// EditTlType value.
        /// </summary>
        private void SelCarbNext()
        {
            if (this.CreatTool)
            {
                this.tool.ToolBit = this.ToolCarbBit;
                // Creation mode stops here: only the in-memory tool changes.
                this.Close();
            }
            else
            {
                if (this.EditTlTypeVal == EditTlType.BinTl)
                {
                    if (ConsumNo == ConsumAssign.Consum2)
                    {
                        this.SaveConsum2or3("BinTlCarbideDetail2", tool.ToolID);
                    }
                    else if (ConsumNo == ConsumAssign.Consum3)
                    {
                        this.SaveConsum2or3("BinTlCarbideDetail3", tool.ToolID);
                    }
                    else
                    {
                        this.Save("BinTlCarbideDetail", tool.ToolID, "BinTool");
                    }

                }
                else if (EditTlTypeVal == EditTlType.BinTlAsmb)
                {
                    if (ConsumNo == ConsumAssign.Consum2)
                    {
                        // The cast throws InvalidCastException when tool is not a Tool, and the
                        // click handler shows that message.
                        this.SaveConsum2or3("BinTlCarbideDetail2", ((Tool)tool).AsgndTlID);
                    }
                    else if (ConsumNo == ConsumAssign.Consum3)
                    {
                        this.SaveConsum2or3("BinTlCarbideDetail3", ((Tool)tool).AsgndTlID);
                    }
                    else
                    {
                        this.Save("BinTlCarbideDetail", ((Tool)tool).AsgndTlID, "TlAssembly");
                    }
                }
                else if (EditTlTypeVal == EditTlType.CMTlAsmb)
                {
                    if (ConsumNo == ConsumAssign.Consum2)
                    {
                        this.SaveConsum2or3("CMTlCarbideDetail2", ((Tool)tool).AsgndTlID);
                    }
                    else if (ConsumNo == ConsumAssign.Consum3)
                    {
                        this.SaveConsum2or3("CMTlCarbideDetail3", ((Tool)tool).AsgndTlID);
                    }
                    else
                    {
                        this.Save("CMTlCarbideDetail", ((Tool)tool).AsgndTlID, "TlAssembly");
                    }
                }
                else if (EditTlTypeVal == EditTlType.CommonTl)
                {
                    if (ConsumNo == ConsumAssign.Consum2)
                    {
                        this.SaveConsum2or3("CMTlCarbideDetail2", tool.ToolID);
                    }
                    else if (ConsumNo == ConsumAssign.Consum3)
                    {
                        this.SaveConsum2or3("CMTlCarbideDetail3", tool.ToolID);
                    }
                    else
                    {
                        this.Save("CMTlCarbideDetail", tool.ToolID, "CMTool");
                    }
                }
                else
                {
                    if (ConsumNo == ConsumAssign.Consum2)
                    {
                        this.SaveConsum2or3("TlCarbideDetail2", tool.ToolID);
                    }
                    else if (ConsumNo == ConsumAssign.Consum3)
                    {
                        this.SaveConsum2or3("TlCarbideDetail3", tool.ToolID);
                    }
                    else
                    {
                        this.Save("ToolCarbDetail", tool.ToolID, "Tool");
                    }
                }
            }
        }

        /// <summary>
        /// Part number and ToolID go through SqlText, while the table name comes from SelCarbNext's
        /// constants. For example, table TlCarbideDetail2, part P-1 and ID T1 give UPDATE
        /// [dbo].[TlCarbideDetail2] SET [PartNum]= 'P-1' WHERE [ToolID]= 'T1'.
        /// </summary>
        private string CmdTlCbDetail2or3(string carbDetailTable, string toolID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("UPDATE [dbo].[");
            commandText.Append(carbDetailTable);
            commandText.Append("] SET [PartNum]= '");
            commandText.Append(SqlText(this.ToolCarbBit));
            commandText.Append("' WHERE [ToolID]= '");
            commandText.Append(SqlText(toolID));
            commandText.Append("'");

            return commandText.ToString();
        }

        /// <summary>
        /// Used when the update hit no row; slots 2 and 3 always start with RequiredNum '0',
        /// whatever the consumable type.
        /// </summary>
        private string CmdInsertCarb2or3(string carbDetailTable, string toolID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("INSERT INTO [dbo].[");
            commandText.Append(carbDetailTable);
            commandText.Append("]([ToolID],[PartNum],[RequiredNum]) VALUES('");
            commandText.Append(SqlText(toolID));
            commandText.Append("','");
            commandText.Append(SqlText(this.ToolCarbBit));
            commandText.Append("','");
            commandText.Append("0");
            commandText.Append("')");

            return commandText.ToString();
        }

        /// <summary>
        /// With a consumable already assigned, only PartNum changes and RequiredNum is kept.
        /// Otherwise RequiredNum is reset to 0 for type "Carbide" and to 1 for any other type,
        /// compared case-sensitively.
        /// </summary>
        private string CmdTlCbDetail(string carbDetailTable, string toolID)
        {
            StringBuilder commandText = new StringBuilder();
            if (tool.AssignConsumable)
            {
                commandText.Append("UPDATE [dbo].[");
                commandText.Append(carbDetailTable);
                commandText.Append("] SET [PartNum]= '");
                commandText.Append(SqlText(this.ToolCarbBit));
                commandText.Append("' WHERE [ToolID]= '");
                commandText.Append(SqlText(toolID));
                commandText.Append("'");
            }
            else
            {
                commandText.Append("UPDATE [dbo].[");
                commandText.Append(carbDetailTable);
                commandText.Append("] SET [PartNum]= '");
                commandText.Append(SqlText(this.ToolCarbBit));
                commandText.Append("', [RequiredNum] ='");
                if (this.tool.ConsumableType == "Carbide")
                {
                    commandText.Append("0");
                }
                else
                {
                    commandText.Append("1");
                }
                commandText.Append("' WHERE [ToolID]= '");
                commandText.Append(SqlText(toolID));
                commandText.Append("'");
            }

            return commandText.ToString();
        }

        /// <summary>
        /// Uses the same RequiredNum rule as the reset branch of CmdTlCbDetail: "0" for Carbide and
        /// "1" otherwise.
        /// </summary>
        private string CmdInsertCarb(string carbDetailTable, string toolID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("INSERT INTO [dbo].[");
            commandText.Append(carbDetailTable);
            commandText.Append("]([ToolID],[PartNum],[RequiredNum]) VALUES('");
            commandText.Append(SqlText(toolID));
            commandText.Append("','");
            commandText.Append(SqlText(this.ToolCarbBit));
            commandText.Append("','");
            if (this.tool.ConsumableType == "Carbide")
            {
                commandText.Append("0");
            }
            else
            {
                commandText.Append("1");
            }
            commandText.Append("')");

            return commandText.ToString();
        }

        /// <summary>
        /// Writes tool.UseStatus as it stands when called, so Save recomputes the status first; the
        /// key is tool.ToolID, not the detail-table key.
        /// </summary>
        private string SetToolCmdText(string tlTable)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("UPDATE [dbo].[");
            commandText.Append(tlTable);
            commandText.Append("] SET [AssignConsumable]= 'true',[UseStatus]='");
            commandText.Append(SqlText(this.tool.UseStatus));
            commandText.Append("' WHERE [ToolID]= '");
            commandText.Append(SqlText(this.tool.ToolID));
            commandText.Append("'");

            return commandText.ToString();
        }

        /// <summary>
        /// Runs an update and, when the update changes 0 rows, inserts instead; the insert must
        /// affect exactly 1 row. Any nonzero update count is accepted. CmdTlCbDetail reads
        /// tool.AssignConsumable before it is set to true below, so a first assignment takes the
        /// RequiredNum reset path.
        /// </summary>
        private void Save(string carbDetailTable, string toolID, string tlTable)
        {
            string commandText;

            commandText = this.CmdTlCbDetail(carbDetailTable, toolID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText) == 0)//Not exist
            {
                commandText = this.CmdInsertCarb(carbDetailTable, toolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText) != 1)
                {
                    throw new Exception("Failed to save data!");
                }
                this.tool.SaveLastUserHandleTl();
            }
            else
            {
                this.tool.SaveLastUserHandleTl();
            }

            // The log text comes from EventLogFn, so ToolCarbBit and EditTlTypeVal must already be
            // set.
            myFunctionModel.SaveEventLog(this.EventLogFn(), this.tool.ToolNum.ToString());

            this.tool.ToolBit = this.ToolCarbBit;
            this.tool.AssignConsumable = true;
            // SetToolCmdText below writes tool.UseStatus, so any status change these calls make
            // has to happen before it.
            if (EditTlTypeVal == EditTlType.BinTl)
            {
                this.tool.SetTlStatus("BinTlTapPitch");
            }
            else if (EditTlTypeVal == EditTlType.CommonTl)
            {
                this.tool.SetTlStatus("CMTlTapPitch");
            }
            else
            {
                ((Tool)tool).SetTlStatus();
            }

            // Assembly types skip the tool-table flag. If this update does not affect exactly one
            // row, the exception leaves the detail row written above as it is.
            if (EditTlTypeVal != EditTlType.CMTlAsmb && EditTlTypeVal != EditTlType.BinTlAsmb)
            {
                commandText = this.SetToolCmdText(tlTable);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText) != 1)
                {
                    throw new Exception("Failed to save data!");
                }
            }
        }

        /// <summary>
        /// For example, BinTl with part P1 and ToolID B7 gives "Assign or update Tool Carbide [P1]
        /// for Bin tool [B7]". The assembly and default branches take the second character of
        /// MachTlTypeChosen, so a shorter string throws ArgumentOutOfRangeException; ToolNum 5 with
        /// "xA" gives "...[P1] to tool [TW5] of "A" Tool Wall".
        /// </summary>
        private string EventLogFn()
        {
            StringBuilder eventLogText = new StringBuilder();
            eventLogText.Append("Assign or update Tool Carbide [");
            eventLogText.Append(this.ToolCarbBit);

            if (this.EditTlTypeVal == EditTlType.BinTl)
            {
                eventLogText.Append("] for Bin tool [");
                eventLogText.Append(this.tool.ToolID);
                eventLogText.Append("]");
            }
            else if (EditTlTypeVal == EditTlType.CommonTl)
            {
                eventLogText.Append("] for Common tool [");
                eventLogText.Append(this.tool.ToolID);
                eventLogText.Append("]");
            }
            else if (this.EditTlTypeVal == EditTlType.BinTlAsmb || this.EditTlTypeVal == EditTlType.CMTlAsmb)
            {
                eventLogText.Append("] for tool assembly [TW");
                eventLogText.Append(this.tool.ToolNum);
                eventLogText.Append("/");
                eventLogText.Append(((Tool)this.tool).AsgndTlID);
                eventLogText.Append("] of \"");
                eventLogText.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                eventLogText.Append("\" Tool Wall");
            }
            else
            {
                eventLogText.Append("] to tool [TW");
                eventLogText.Append(this.tool.ToolNum);
                eventLogText.Append("] of \"");
                eventLogText.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                eventLogText.Append("\" Tool Wall");
            }
            return eventLogText.ToString();
        }

        /// <summary>
        /// Uses the same update-then-insert rule as Save, but leaves the in-memory tool and the
        /// tool table unchanged; it still refreshes the last-handler record and the event log.
        /// </summary>
        private void SaveConsum2or3(string carbDetailTable, string toolID)
        {
            string commandText;

            commandText = this.CmdTlCbDetail2or3(carbDetailTable, toolID);
            int TnAmount = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText);
            if (TnAmount == 0)//Not exist
            {
                commandText = this.CmdInsertCarb2or3(carbDetailTable, toolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText) != 1)
                {
                    throw new Exception("Failed to save data!");
                }
                this.tool.SaveLastUserHandleTl();
            }
            else
            {
                this.tool.SaveLastUserHandleTl();
            }
            myFunctionModel.SaveEventLog(this.EventLogFn(), this.tool.ToolNum.ToString());
        }

        /// <summary>
        /// The matching tool numbers are read before the update, because the update turns those 'No
        /// Data' rows to 'OK' and the same select would then find none. The in-memory tools are
        /// then updated to match.
        /// </summary>
        private void CheckAllTlAsmblyStatus(string CMTlID)
        {
            List<int> ToolNumArray = new List<int>();

            string commandText = this.cmdGetAsmblyNoDataTnList(CMTlID);
            if (commandText != "")
            {
                SQLFunctions.GetTnList(ToolNumArray, commandText);
            }

            commandText = this.cmdSaveTlAssblyOKData(CMTlID);
            if (commandText != "" && ToolNumArray.Count > 0)
            {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commandText);
            }

            if (ToolNumArray.Count > 0)
            {
                for (int i = 0; i < ToolNumArray.Count; i++)
                {
                    // TlNum is 1-based against the tool array, so TlNum 3 updates index 2.
                    TWformObject.Instance.tool[ToolNumArray[i] - 1].AssignConsumable = true;
                    TWformObject.Instance.tool[ToolNumArray[i] - 1].UseStatus = "OK";
                }
            }
        }

        /// <summary>
        /// Targets only assemblies under CMTlID with Length&gt;0 that still read 'No Data', the
        /// same set that cmdGetAsmblyNoDataTnList selects.
        /// </summary>
        private string cmdSaveTlAssblyOKData(string CMTlID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("UPDATE [dbo].[");
            commandText.Append("TlAssembly");
            commandText.Append("] SET [UseStatus] ='");
            commandText.Append("OK");
            commandText.Append("' WHERE [Length]>0 AND [CMTlID] = '");
            commandText.Append(SqlText(CMTlID));
            commandText.Append("' AND [UseStatus] ='");
            commandText.Append("No Data");
            commandText.Append("'");
            return commandText.ToString();
        }

        private string cmdGetAsmblyNoDataTnList(string CMTlID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly]");
            commandText.Append(" WHERE [TlHolder].[TlHdID] = [TlAssembly].[TlHdID]");
            commandText.Append(" AND [TlAssembly].[Length]>0 AND [TlAssembly].[CMTlID]='");
            commandText.Append(SqlText(CMTlID));
            commandText.Append("' AND [TlAssembly].[UseStatus] ='");
            commandText.Append("No Data");
            commandText.Append("'");
            return commandText.ToString();
        }

        /// <summary>
        /// Toggles direction on the Manufacturer column. The first press sorts ascending, and a
        /// press while it is already ascending sorts descending. After a part-number sort, a press
        /// sorts ascending and clears the old column's glyph.
        /// </summary>
        private void SortByManufacture()
        {
            DataGridViewColumn newColumn = this.dgv1.Columns[1];
            DataGridViewColumn oldColumn = this.dgv1.SortedColumn;
            System.ComponentModel.ListSortDirection direction;

            // If oldColumn is null, then the DataGridView is not sorted.
            if (oldColumn != null)
            {
                // Sort the same column again, reversing the SortOrder.
                if (oldColumn == newColumn && this.dgv1.SortOrder == SortOrder.Ascending)
                {
                    direction = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    // Sort a new column and remove the old SortGlyph.
                    direction = System.ComponentModel.ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = System.ComponentModel.ListSortDirection.Ascending;
            }

            // If no column has been selected, display an error dialog  box.
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.", "Invalid Selection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.dgv1.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection = direction == System.ComponentModel.ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        private void SortByPartNum()
        {
            // Uses the same toggle rule as SortByManufacture, applied to the Part No. column.
            DataGridViewColumn newColumn = this.dgv1.Columns[0];
            DataGridViewColumn oldColumn = this.dgv1.SortedColumn;
            System.ComponentModel.ListSortDirection direction;

            // If oldColumn is null, then the DataGridView is not sorted.
            if (oldColumn != null)
            {
                // Sort the same column again, reversing the SortOrder.
                if (oldColumn == newColumn && this.dgv1.SortOrder == SortOrder.Ascending)
                {
                    direction = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    // Sort a new column and remove the old SortGlyph.
                    direction = System.ComponentModel.ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = System.ComponentModel.ListSortDirection.Ascending;
            }

            // If no column has been selected, display an error dialog  box.
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.", "Invalid Selection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.dgv1.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection = direction == System.ComponentModel.ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                // Scrolls so that the current cell comes into view after the reorder, then
                // refreshes the remark for it.
                dgv1.FirstDisplayedCell = dgv1.CurrentCell;
                this.ChangeRowBackColor();
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        private void ConsumAssign_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // IsActiveRect tests the same regions the click handlers use, so the hand cursor
                // marks exactly the clickable areas.
                if (this.IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.ChangeRowBackColor();
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        /// <summary>
        /// Sets one flag and starts timer1. Timer's default Interval of 100 ms gives the first
        /// repeat, and after that timer1_Tick sets 50 ms.
        /// </summary>
        private void ConsumAssign_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (RectArray[10].IsInside(cursorX, cursorY))   //Up arrow
                {
                    this.UpBttnMouseHdDn = true;
                    this.DnBttnMouseHdDn = false;
                    this.PgUpBttnMouseHdDn = false;
                    this.PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))  //Page Up arrow
                {
                    this.UpBttnMouseHdDn = false;
                    this.DnBttnMouseHdDn = false;
                    this.PgUpBttnMouseHdDn = true;
                    this.PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))  //Down arrow
                {
                    this.UpBttnMouseHdDn = false;
                    this.DnBttnMouseHdDn = true;
                    this.PgUpBttnMouseHdDn = false;
                    this.PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))  //Page Down arrow
                {
                    this.UpBttnMouseHdDn = false;
                    this.DnBttnMouseHdDn = false;
                    this.PgUpBttnMouseHdDn = false;
                    this.PgDnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    // A press outside the four arrow regions stops any running repeat.
                    timer1.Enabled = false;
                }
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        private void ConsumAssign_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // Stops the timer on any release. A flag stays set if the release is elsewhere,
                // but it has no effect with the timer off, and the next arrow press resets all
                // four.
                timer1.Enabled = false;

                if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    this.UpBttnMouseHdDn = false;
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    this.PgUpBttnMouseHdDn = false;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    this.DnBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    this.PgDnBttnMouseHdDn = false;
                }
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        /// <summary>
        /// Keeps the column and moves up one row; at row 0 it clears the flag, so further ticks do
        /// nothing.
        /// </summary>
        private void Up()
        {
            if (this.dgv1.RowCount > 0)
            {
                int rowIndex = this.dgv1.CurrentRow.Index;
                if (rowIndex >= 1)
                {
                    this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, rowIndex - 1];
                }
                else
                {
                    this.UpBttnMouseHdDn = false;
                }
                this.ChangeRowBackColor();
            }
        }

        /// <summary>
        /// For example, with RowCount 5 and current row 4, rowIndex is 5, which is not less than 5,
        /// so the flag is cleared and the row stays.
        /// </summary>
        private void Down()
        {
            if (this.dgv1.RowCount > 0)
            {
                int rowIndex = this.dgv1.CurrentRow.Index + 1;
                if (this.dgv1.RowCount > rowIndex)
                {
                    this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, rowIndex];
                }
                else
                {
                    this.DnBttnMouseHdDn = false;
                }
                this.ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Scrolling is left to the WinAPI helpers; unlike Up and Down, no remark refresh follows.
        /// </summary>
        private void PageUp()
        {
            WinAPI.ScrollPageUp(this.dgv1);
        }

        private void PageDown()
        {
            WinAPI.ScrollPageDown(this.dgv1);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval is reset on every tick, so only the first tick after MouseDown
                // keeps the longer default wait.
                timer1.Interval = 50;

                if (this.UpBttnMouseHdDn)
                {
                    this.Up();
                }
                if (this.DnBttnMouseHdDn)
                {
                    this.Down();
                }
                if (this.PgUpBttnMouseHdDn)
                {
                    this.PageUp();
                }
                if (this.PgDnBttnMouseHdDn)
                {
                    this.PageDown();
                }
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        /// <summary>
        /// The designer wires this to both KeyDown and KeyUp, so the remark also follows the row
        /// the grid moved to on the key press.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.ChangeRowBackColor();
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }

        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Add any new clickable region here as well as in the click or mouse-down handlers, or its
        /// cursor and double-click behaviour will not match.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.myRectArray[0].IsInside(cursorX, cursorY) || this.myRectArray[1].IsInside(cursorX, cursorY)
                || this.RectArray[1].IsInside(cursorX, cursorY) || this.RectArray[2].IsInside(cursorX, cursorY)
                || this.RectArray[3].IsInside(cursorX, cursorY) || this.RectArray[4].IsInside(cursorX, cursorY) 
                || this.RectArray[10].IsInside(cursorX, cursorY) || this.RectArray[11].IsInside(cursorX, cursorY) 
                || this.RectArray[12].IsInside(cursorX, cursorY) || this.RectArray[18].IsInside(cursorX, cursorY) || this.RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A double-click outside every active region minimizes the form, while fast clicks on a
        /// button region are ignored here.
        /// </summary>
        private void ConsumAssign_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (this.IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception excep)
            {
                this.MsgLab.Text = excep.Message;
            }
        }
        #endregion

        private void ConsRemark_Enter(object sender, EventArgs e)
        {
            try
            {
                // Moves focus off the read-only remark box, and any failure to do so is ignored.
                this.MsgLab.Focus();
            }
            catch
            { }
        }
    }
}
