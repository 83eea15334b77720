/*
 * Shows stock, cart, shipment, vendor and manufacturer data for one carbide/bit part number on a
 * form, and lets the user toggle its auto-order flag or add it to the cart. The constructor stores
 * the tool, the edit type and the part number. The Load handler calls FormVariableReset, which
 * fills the labels from one joined query and then overwrites the on-order label with a computed
 * outstanding total. Clicks on the base form's hit areas run help, quick order or close. Quick
 * order and the auto-order toggle write to the database and log an event, and a successful quick
 * order reloads the labels through FormVariableReset.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.Data.SqlClient;

using OnOffButton;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// The "Information page" for carbide
    /// </summary>
    public class ConsumableInfo : my16BttnForm
    {
        /// <summary>
        /// Static, so it is set on the class rather than passed to the constructor;
        /// FormVariableReset shows whatever value it holds at that moment on the required-quantity
        /// label.
        /// </summary>
        public static int RequiredNumValue;
        /// <summary>
        /// The part number this form works on: the key for every query and update here, and the
        /// text of TlBitCarbNoBttn.
        /// </summary>
        private string ToolCarbBit;
        /// <summary>
        /// Holds the EnableOrder column read by ReadDataFromDB; "On" means auto-order is on and any
        /// other text is treated as off.
        /// </summary>
        private string AutoOrder;
        /// <summary>
        /// Chooses how FormVariableReset builds the tool number label.
        /// </summary>
        private EditTlType EditTlTypeVal;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ToolNameLabel;
        private System.Windows.Forms.Label ToolWallNum;
        private System.Windows.Forms.Label BinNumLabel;
        private System.Windows.Forms.Label OnHandLab;
        private System.Windows.Forms.Label RequiredNumLabel;
        private System.Windows.Forms.Label ManufacturerLab;
        private System.Windows.Forms.Label MaxOrderLab;
        private System.Windows.Forms.Label MinInventoryLab;
        private System.Windows.Forms.Label QtyOnOrderLab;
        private System.Windows.Forms.Label OrderDateLab;
        private System.Windows.Forms.Label VendorLab;
        private System.Windows.Forms.Label PhoneLab;
        private System.Windows.Forms.PictureBox ToolTypePic;
        protected OnOffButton.OnOffButton AutoOrderBttn;
        private OnOffButton.OnOffButton TlBitCarbNoBttn;
        private System.Windows.Forms.Label QtyInCartLab;
        private System.Windows.Forms.Label DateCartLab;
        /// <summary>
        /// The initial instance is replaced by the constructor argument.
        /// </summary>
        private BasicTool tool = new BasicTool();
        public ConsumableInfo(BasicTool tool, EditTlType EditTlTypeVal, string ToolCarbBit)
        {
            InitializeComponent();
            this.ToolCarbBit = ToolCarbBit;
            this.tool = tool;
            this.EditTlTypeVal = EditTlTypeVal;
        }
        //Eliminate Flickering
        protected override CreateParams CreateParams
        {
            // Adding the WS_EX_COMPOSITED extended style makes Windows paint the form and its
            // child controls together, bottom to top, in an off-screen buffer, which stops the
            // labels flickering over the background image.
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED     
                return createParams;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private void GetToolPic()
        {
            myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
        }

        private void SetBkgImage()
        {
            try
            {
                // The path is relative, so it resolves against the process's current directory; a
                // load failure only shows its message and leaves the form without the background.
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CIN-C.jpg");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void ReadDataFromDB(string partnumber)
        {
            // The connection is opened only after the command is built and is disposed by the
            // using block even if the read throws.
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {

                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append("SELECT [TC].[Bin],[TC].[EnableOrder],[TC].[OnHand],[TC].[MaxOrder],[TC].[MinInventory],");
                strBuilder.Append("[OP].[Quantity], CONVERT(VARCHAR(10), [OP].[OrderDate],101) AS [CartDate], ");
                strBuilder.Append("[SHIP].[QtyOrdered], CONVERT(VARCHAR(10), [SHIP].[OrderDate],101) AS [OrderDate],");
                strBuilder.AppendLine("[VD].[Name],[VD].[Telephone],[MF].[ManufacturerName]");

                // Left joins keep the ToolCarb row even when the part has no cart entry, shipment,
                // vendor or manufacturer; those columns then come back as DBNull.
                strBuilder.Append("FROM [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
                strBuilder.Append("LEFT JOIN [dbo].[").Append("OrderPart").AppendLine("] AS [OP]");
                strBuilder.AppendLine("ON [TC].[PartNum] = [OP].[PartNum]");
                strBuilder.Append("LEFT JOIN [dbo].[").Append("Shipment").AppendLine("] AS [SHIP]");
                strBuilder.AppendLine("ON [TC].[PartNum] = [SHIP].[PartNum]");
                strBuilder.Append("LEFT JOIN [dbo].[").Append("Vendor").AppendLine("] AS [VD]");
                strBuilder.AppendLine("ON [TC].[VendorID] = [VD].[VendorID]");
                strBuilder.Append("LEFT JOIN [dbo].[").Append("Manufacture").AppendLine("] AS [MF]");
                strBuilder.AppendLine("ON [TC].[ManufacturerName]=[MF].[ManufacturerName]");
                // The part number is passed as a parameter, and a null part number is sent as an
                // empty string.
                strBuilder.Append("WHERE [TC].[PartNum]=@PartNum");

                SqlCommand sqlcmd = conn.CreateCommand();

                sqlcmd.CommandText = strBuilder.ToString();
                sqlcmd.Parameters.AddWithValue("@PartNum", partnumber ?? string.Empty);

                conn.Open();
                using (SqlDataReader dr = sqlcmd.ExecuteReader())
                {
                    // With several OrderPart or Shipment rows the join returns one row per
                    // combination; each pass overwrites the labels, so the last row read wins.
                    // Column indexes follow the SELECT list order, so the list and these reads
                    // must change together.
                    while (dr.Read())
                    {
                        BinNumLabel.Text = myConvertor.ToString(dr[0]);
                        AutoOrder = myConvertor.ToString(dr[1]);
                        OnHandLab.Text = myConvertor.ToString(dr[2]);
                        MaxOrderLab.Text = myConvertor.ToString(dr[3]);
                        MinInventoryLab.Text = myConvertor.ToString(dr[4]);
                        QtyInCartLab.Text = myConvertor.ToString(dr[5]);
                        DateCartLab.Text = myConvertor.ToString(dr[6]);
                        QtyOnOrderLab.Text = myConvertor.ToString(dr[7]);
                        OrderDateLab.Text = myConvertor.ToString(dr[8]);
                        VendorLab.Text = myConvertor.ToString(dr[9]);
                        PhoneLab.Text = myConvertor.ToString(dr[10]);
                        ManufacturerLab.Text = myConvertor.ToString(dr[11]);
                    }
                    dr.Close();
                }
                conn.Close();
            }
        }

        private void FormVariableReset()
        {
            // Called on Load, after a successful quick order and after the part editor closes, so
            // it must rebuild every label from current data.
            ToolNameLabel.Text = tool.TlName;

            // The default enum value is treated like a common tool and shows the tool ID.
            if (EditTlTypeVal == EditTlType.CommonTl || EditTlTypeVal == default(EditTlType))
            {
                ToolWallNum.Text = tool.ToolID;
            }
            else if (EditTlTypeVal == EditTlType.CMTlAsmb || EditTlTypeVal == EditTlType.BinTlAsmb)
            {
                // Assembly types cast tool to Tool, so callers that pass these edit types must
                // pass a Tool instance or the cast throws. For example ToolNum 12 and AsgndTlID
                // "A7" show "12(A7)".
                ToolWallNum.Text = tool.ToolNum.ToString() + "(" + ((Tool)tool).AsgndTlID + ")";
            }
            else
            {
                ToolWallNum.Text = tool.ToolNum.ToString();
            }

            TlBitCarbNoBttn.OffText = ToolCarbBit;
            // RequiredNumValue is a plain int, so it shows as "0" when it was never set.
            RequiredNumLabel.Text = RequiredNumValue.ToString();
            ReadDataFromDB(ToolCarbBit);
            // Set after ReadDataFromDB, which writes one joined Shipment row's quantity into
            // QtyOnOrderLab; the computed outstanding total replaces it.
            QtyOnOrderLab.Text = QtyOnOrder(ToolCarbBit).ToString();           

            // The date is blanked when the reader yielded the DateTime default text or the
            // quantity label reads "0". This check must run after ReadDataFromDB and the total
            // above, since they write the two labels.
            if (OrderDateLab.Text == "1/1/0001" || QtyOnOrderLab.Text == "0")
            {
                OrderDateLab.Text = "";
            }
        }

        /// <summary>
        /// Returns the affected row count from ExecuteNonQuery; the caller treats exactly 1 as
        /// success and any other count as a failure.
        /// </summary>
        private int Save(string AutoOrder)
        {
            int num = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand dcmd = conn.CreateCommand();

                // The update statement text comes from SQLFunctions, keyed on ToolCarbBit rather
                // than on any value read by this method.
                dcmd.CommandText = SQLFunctions.CmdUpdateOneVal("ToolCarb", "EnableOrder", AutoOrder, "PartNum", ToolCarbBit);

                conn.Open();
                num = dcmd.ExecuteNonQuery();
                conn.Close();
            }
            return num;
        }

        #region"
        private string CmdTextQtyOrder(string partNum)
        {
            StringBuilder strBuilder = new StringBuilder();

            // SUM returns NULL when no row matches, and QtyOnOrder turns the result into an int.
            strBuilder.Append("SELECT SUM([Quantity]) FROM [dbo].[");
            strBuilder.Append("OrderPart");
            strBuilder.Append("] WHERE [PartNum] = '");
            strBuilder.Append(EscapeSql(partNum));
            strBuilder.Append("'");

            return strBuilder.ToString();
        }
        private string CmdTextQtyShipment(string partNum)
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("SELECT SUM([QtyOrdered]) FROM [dbo].[");
            strBuilder.Append("Shipment");
            strBuilder.Append("] WHERE [PartNum] = '");
            strBuilder.Append(EscapeSql(partNum));
            strBuilder.Append("'");

            return strBuilder.ToString();
        }
        private string CmdTextQtyRvdShipment(string partNum)
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("SELECT SUM([QtyReceived]) FROM [dbo].[");
            strBuilder.Append("Shipment");
            strBuilder.Append("] WHERE [PartNum] = '");
            strBuilder.Append(EscapeSql(partNum));
            strBuilder.Append("'");

            return strBuilder.ToString();
        }

        #endregion
        /// <summary>
        /// Outstanding quantity is cart quantity plus shipment quantity ordered minus quantity
        /// received. For example, 5 in the cart, 20 ordered and 12 received gives 5 + 20 - 12 = 13.
        /// </summary>
        private int QtyOnOrder(string partNum)
        {
            int num1 = 0;
            int num2 = 0;
            int num3 = 0;

            // Runs three separate scalar queries, each opening its own connection through
            // SQLFunctions.SelectOneField.
            string cmd = CmdTextQtyOrder(partNum);

            num1 = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));


            cmd = CmdTextQtyShipment(partNum);
            num2 = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));

            cmd = CmdTextQtyRvdShipment(partNum);
            num3 = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));

            return num1 + num2 - num3;
        }

        private void EventLogFn(string OnOff)
        {
            StringBuilder strBuilder = new StringBuilder();

            // For example, switching on part "X1" logs "Set AutoOrder be [On] for ToolCarb [X1]".
            strBuilder.Append("Set AutoOrder be [");
            strBuilder.Append(OnOff);
            strBuilder.Append("] for ToolCarb [");
            strBuilder.Append(ToolCarbBit);
            strBuilder.Append("]");

            myFunctionModel.SaveEventLog(strBuilder.ToString(), "");
        }

        private void ConsumableInfo_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                // The cursor position is read through the shared helper so it can be tested
                // against the base form's hit rectangles.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Hit area 1 opens help for this form's type name, area 2 places a quick order,
                // and area 3 closes the form; a click outside all three does nothing.
                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    if (!myStaticVar.ConsumEnabled)
                    {
                        MsgLab.Text = "\"Consumables\" module is disabled!";
                        return;
                    }

                    // QuickOrder throws when the insert fails; the catch below shows that message.
                    QuickOrder();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                    Close();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Orders in three stages: refuse when the part is already in the cart, refuse when
        /// existing shipments already cover the minimum, otherwise insert a cart row.
        /// </summary>
        private void QuickOrder()
        {
            //Check if the ToolCarbBit has been on order
            if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("OrderPart", "PartNum", "PartNum", ToolCarbBit)))
            {
                MsgLab.Text = "This part has been added to the Cart!";
                return;
            }

            //Check if the ToolCarbBit's On hand + On order is less than minimum
            if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("Shipment", "PartNum", "PartNum", ToolCarbBit)))
            {
                InstallCarbide InstallTCarb = new InstallCarbide();

                // This outstanding total comes from InstallCarbide, not from this form's own
                // QtyOnOrder method.
                int QtyOnOrder = InstallTCarb.QtyOnOrder(ToolCarbBit);

                int OnHand = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ToolCarb", "OnHand", "PartNum", ToolCarbBit), myStaticVar.ConnStrTWMDB));
                int MinInventory = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ToolCarb", "MinInventory", "PartNum", ToolCarbBit), myStaticVar.ConnStrTWMDB));

                // The test is strictly greater, so equality still orders. For example, OnHand 3
                // and 4 on order against MinInventory 7 gives 7 > 7, which is false, so the order
                // goes ahead.
                if (OnHand + QtyOnOrder > MinInventory)
                {
                    MsgLab.Text = "This part has been ordered! And The quantity on hand plus on order is larger than Minimum Inventory!";
                    return;
                }
            }

            //Save data to OrderPart
            string cmdText = InsertOderPartCmd(DateTime.Now.Ticks.ToString());

            // On success the labels are reloaded so the cart quantity and date show the new row.
            // The confirmation message appears only if the event log write also succeeds.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
            {
                FormVariableReset();
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("Quick order quantity [");
                // The logged quantity is MaxOrderLab's text, which is the same value inserted as
                // the order quantity.
                strBuilder.Append(MaxOrderLab.Text);
                strBuilder.Append("] for Tool Carbide [");
                strBuilder.Append(ToolCarbBit);
                strBuilder.Append("]");

                if (myFunctionModel.SaveEventLog(strBuilder.ToString(), ""))
                {
                    MsgLab.Text = "An order request has been sent to \"Order List\"!";
                }
            }
            else
            {
                throw new Exception("Failed to save data!");
            }
        }

        private string InsertOderPartCmd(string orderID)
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("INSERT INTO [dbo].[").Append("OrderPart").AppendLine("]([OrderID],[PartNum],[Quantity],[OrderDate],[Status],[User])");
            // The quantity is MaxOrderLab's current text, so FormVariableReset must have run first
            // to fill it. The date is DateTime.Now formatted with the current culture, and the
            // user name comes from TWformObject's current user.
            strBuilder.Append("VALUES('").Append(EscapeSql(orderID)).Append("','").Append(EscapeSql(ToolCarbBit)).Append("','").Append(EscapeSql(MaxOrderLab.Text)).Append("','").Append(DateTime.Now.ToString()).Append("','").Append("Order").Append("','").Append(EscapeSql(TWformObject.Instance.user.Name)).Append("')");

            return strBuilder.ToString();
        }

        private void ConsumableInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // FormVariableReset must run before the AutoOrder test below because
                // ReadDataFromDB sets AutoOrder. The finally block sets the background image even
                // when loading fails.
                FormVariableReset();

                GetToolPic();

                if (AutoOrder.Equals("On"))
                {
                    AutoOrderBttn.On = true;
                }
                else
                {
                    AutoOrderBttn.On = false;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void ConsumableInfo_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // The hand cursor marks the three clickable hit areas. Elsewhere the tooltip is
                // cleared so a button's tooltip does not stay on the form.
                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);                   
                }
                else
                {
                    //To clear tooltip
                    toolTip1.SetToolTip(this, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void AutoOrderBttn_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier message first, so the message left afterwards belongs to this
                // click.
                CleanUpMsg();
                
                if(!myStaticVar.ConsumEnabled)
                {
                    MsgLab.Text = "\"Consumables\" module is disabled!";
                    return;
                }

                // The field, the button and the log change only after the database update reports
                // exactly one row, so a failed save leaves the shown state unchanged.
                if (AutoOrder.Equals("On"))
                {
                    if (Save("Off") == 1)
                    {
                        AutoOrder = "Off";
                        AutoOrderBttn.On = false;
                        EventLogFn(AutoOrder);
                    }
                    else
                    {
                        MsgLab.Text = "Failed to save data!";
                    }
                }
                else
                {
                    if (Save("On") == 1)
                    {
                        AutoOrder = "On";
                        AutoOrderBttn.On = true;
                        EventLogFn(AutoOrder);
                    }
                    else
                    {
                        MsgLab.Text = "Failed to save data!";
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void AutoOrderBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, AutoOrderBttn, "Click here to set \"Auto Order\" be ON or OFF");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void TlBitCarbNoBttn_Click(object sender, EventArgs e)
        {
            try
            {
                // PartNumCreat reads these static properties, so they are set before the form is
                // created and shown.
                CaldeVo.Consumables.PartNumCreat.ActionType = "Edit";
                CaldeVo.Consumables.PartNumCreat.PartNumber = TlBitCarbNoBttn.OffText;

                CaldeVo.Consumables.PartNumCreat BitNumCrtFrm = new CaldeVo.Consumables.PartNumCreat();

                this.ShowDialogForm(BitNumCrtFrm);

                // Exit comes from the base form; the labels are reloaded only when it is false, so
                // edits made in the part editor show up here.
                if (!Exit)
                {
                    this.FormVariableReset();
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void TlBitCarbNoBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TlBitCarbNoBttn, "Click here to edit tool bit/carbide data");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Hit areas 1 to 3 are the same ones the click handler acts on; MouseMove and DoubleClick
        /// use this to treat them alike.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        private void ConsumableInfo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);


                // A double-click on an active area is ignored so it does not minimize the form
                // while acting as a button press.
                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form's
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SetChildIndex(..., 0) moves each control to the front in turn, so the control set last,
        /// DateCartLab, ends up frontmost, and MsgLab is brought above the labels set before it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolNameLabel = new System.Windows.Forms.Label();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.BinNumLabel = new System.Windows.Forms.Label();
            this.OnHandLab = new System.Windows.Forms.Label();
            this.RequiredNumLabel = new System.Windows.Forms.Label();
            this.ManufacturerLab = new System.Windows.Forms.Label();
            this.MaxOrderLab = new System.Windows.Forms.Label();
            this.MinInventoryLab = new System.Windows.Forms.Label();
            this.QtyOnOrderLab = new System.Windows.Forms.Label();
            this.OrderDateLab = new System.Windows.Forms.Label();
            this.VendorLab = new System.Windows.Forms.Label();
            this.PhoneLab = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.TlBitCarbNoBttn = new OnOffButton.OnOffButton();
            this.AutoOrderBttn = new OnOffButton.OnOffButton();
            this.QtyInCartLab = new System.Windows.Forms.Label();
            this.DateCartLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolNameLabel
            // 
            this.ToolNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolNameLabel.Location = new System.Drawing.Point(413, 28);
            this.ToolNameLabel.Name = "ToolNameLabel";
            this.ToolNameLabel.Size = new System.Drawing.Size(310, 39);
            this.ToolNameLabel.TabIndex = 27;
            this.ToolNameLabel.Text = "Tool Name";
            this.ToolNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(214, 343);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
            this.ToolWallNum.TabIndex = 24;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BinNumLabel
            // 
            this.BinNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.BinNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BinNumLabel.Location = new System.Drawing.Point(26, 282);
            this.BinNumLabel.Name = "BinNumLabel";
            this.BinNumLabel.Size = new System.Drawing.Size(85, 34);
            this.BinNumLabel.TabIndex = 37;
            this.BinNumLabel.Text = "0";
            this.BinNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnHandLab
            // 
            this.OnHandLab.BackColor = System.Drawing.Color.Transparent;
            this.OnHandLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnHandLab.Location = new System.Drawing.Point(645, 246);
            this.OnHandLab.Name = "OnHandLab";
            this.OnHandLab.Size = new System.Drawing.Size(91, 45);
            this.OnHandLab.TabIndex = 36;
            this.OnHandLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RequiredNumLabel
            // 
            this.RequiredNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.RequiredNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredNumLabel.Location = new System.Drawing.Point(26, 168);
            this.RequiredNumLabel.Name = "RequiredNumLabel";
            this.RequiredNumLabel.Size = new System.Drawing.Size(85, 34);
            this.RequiredNumLabel.TabIndex = 38;
            this.RequiredNumLabel.Text = "0";
            this.RequiredNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ManufacturerLab
            // 
            this.ManufacturerLab.BackColor = System.Drawing.Color.Transparent;
            this.ManufacturerLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ManufacturerLab.Location = new System.Drawing.Point(414, 124);
            this.ManufacturerLab.Name = "ManufacturerLab";
            this.ManufacturerLab.Size = new System.Drawing.Size(307, 39);
            this.ManufacturerLab.TabIndex = 39;
            this.ManufacturerLab.Text = "\r\n";
            this.ManufacturerLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaxOrderLab
            // 
            this.MaxOrderLab.BackColor = System.Drawing.Color.Transparent;
            this.MaxOrderLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxOrderLab.Location = new System.Drawing.Point(645, 324);
            this.MaxOrderLab.Name = "MaxOrderLab";
            this.MaxOrderLab.Size = new System.Drawing.Size(91, 45);
            this.MaxOrderLab.TabIndex = 40;
            this.MaxOrderLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MinInventoryLab
            // 
            this.MinInventoryLab.BackColor = System.Drawing.Color.Transparent;
            this.MinInventoryLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinInventoryLab.Location = new System.Drawing.Point(645, 402);
            this.MinInventoryLab.Name = "MinInventoryLab";
            this.MinInventoryLab.Size = new System.Drawing.Size(91, 45);
            this.MinInventoryLab.TabIndex = 41;
            this.MinInventoryLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // QtyOnOrderLab
            // 
            this.QtyOnOrderLab.BackColor = System.Drawing.Color.Transparent;
            this.QtyOnOrderLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QtyOnOrderLab.Location = new System.Drawing.Point(645, 479);
            this.QtyOnOrderLab.Name = "QtyOnOrderLab";
            this.QtyOnOrderLab.Size = new System.Drawing.Size(91, 45);
            this.QtyOnOrderLab.TabIndex = 42;
            this.QtyOnOrderLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OrderDateLab
            // 
            this.OrderDateLab.BackColor = System.Drawing.Color.Transparent;
            this.OrderDateLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrderDateLab.Location = new System.Drawing.Point(590, 566);
            this.OrderDateLab.Name = "OrderDateLab";
            this.OrderDateLab.Size = new System.Drawing.Size(146, 24);
            this.OrderDateLab.TabIndex = 43;
            this.OrderDateLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VendorLab
            // 
            this.VendorLab.BackColor = System.Drawing.Color.Transparent;
            this.VendorLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VendorLab.Location = new System.Drawing.Point(373, 628);
            this.VendorLab.Name = "VendorLab";
            this.VendorLab.Size = new System.Drawing.Size(363, 42);
            this.VendorLab.TabIndex = 44;
            this.VendorLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PhoneLab
            // 
            this.PhoneLab.BackColor = System.Drawing.Color.Transparent;
            this.PhoneLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhoneLab.Location = new System.Drawing.Point(372, 692);
            this.PhoneLab.Name = "PhoneLab";
            this.PhoneLab.Size = new System.Drawing.Size(207, 42);
            this.PhoneLab.TabIndex = 45;
            this.PhoneLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 46;
            this.ToolTypePic.TabStop = false;
            // 
            // TlBitCarbNoBttn
            // 
            this.TlBitCarbNoBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TlBitCarbNoBttn.AutoAlignText = true;
            this.TlBitCarbNoBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlBitCarbNoBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlBitCarbNoBttn.DrawHeigth = 29;
            this.TlBitCarbNoBttn.DrawingX = 11;
            this.TlBitCarbNoBttn.DrawingY = 35;
            this.TlBitCarbNoBttn.DrawType = (OnOffButton.OnOffButton.EnumDrawType)1;
            this.TlBitCarbNoBttn.DrawWidth = 251;
            this.TlBitCarbNoBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlBitCarbNoBttn.FlashOn = false;
            this.TlBitCarbNoBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlBitCarbNoBttn.ForeColor = System.Drawing.Color.Black;
            this.TlBitCarbNoBttn.Location = new System.Drawing.Point(19, 11);
            this.TlBitCarbNoBttn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TlBitCarbNoBttn.Name = "TlBitCarbNoBttn";
            this.TlBitCarbNoBttn.OffFillColor = System.Drawing.Color.White;
            this.TlBitCarbNoBttn.OffText = "";
            this.TlBitCarbNoBttn.OffTextX = 35;
            this.TlBitCarbNoBttn.OffTextY = 41;
            this.TlBitCarbNoBttn.On = false;
            this.TlBitCarbNoBttn.OnFillColor = System.Drawing.Color.White;
            this.TlBitCarbNoBttn.OnText = "ON";
            this.TlBitCarbNoBttn.OnTextX = 35;
            this.TlBitCarbNoBttn.OnTextY = 35;
            this.TlBitCarbNoBttn.ShowText = true;
            this.TlBitCarbNoBttn.Size = new System.Drawing.Size(275, 75);
            this.TlBitCarbNoBttn.TabIndex = 185;
            this.TlBitCarbNoBttn.TextColor = System.Drawing.Color.Black;
            this.TlBitCarbNoBttn.Thickness = 0F;
            this.TlBitCarbNoBttn.Click += new System.EventHandler(this.TlBitCarbNoBttn_Click);
            this.TlBitCarbNoBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlBitCarbNoBttn_MouseMove);
            // 
            // AutoOrderBttn
            // 
            this.AutoOrderBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.AutoOrderBttn.AutoAlignText = true;
            this.AutoOrderBttn.BackColor = System.Drawing.Color.Transparent;
            this.AutoOrderBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoOrderBttn.DrawHeigth = 52;
            this.AutoOrderBttn.DrawingX = 13;
            this.AutoOrderBttn.DrawingY = 43;
            this.AutoOrderBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.AutoOrderBttn.DrawWidth = 75;
            this.AutoOrderBttn.EdgeColor = System.Drawing.Color.Black;
            this.AutoOrderBttn.FlashOn = false;
            this.AutoOrderBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoOrderBttn.Location = new System.Drawing.Point(35, 501);
            this.AutoOrderBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.AutoOrderBttn.Name = "AutoOrderBttn";
            this.AutoOrderBttn.OffFillColor = System.Drawing.Color.Red;
            this.AutoOrderBttn.OffText = "OFF";
            this.AutoOrderBttn.OffTextX = 22;
            this.AutoOrderBttn.OffTextY = 60;
            this.AutoOrderBttn.On = false;
            this.AutoOrderBttn.OnFillColor = System.Drawing.Color.Lime;
            this.AutoOrderBttn.OnText = "ON";
            this.AutoOrderBttn.OnTextX = 30;
            this.AutoOrderBttn.OnTextY = 60;
            this.AutoOrderBttn.ShowText = true;
            this.AutoOrderBttn.Size = new System.Drawing.Size(101, 104);
            this.AutoOrderBttn.TabIndex = 184;
            this.AutoOrderBttn.TextColor = System.Drawing.Color.Yellow;
            this.AutoOrderBttn.Thickness = 0F;
            this.AutoOrderBttn.Click += new System.EventHandler(this.AutoOrderBttn_Click);
            this.AutoOrderBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoOrderBttn_MouseMove);
            // 
            // QtyInCartLab
            // 
            this.QtyInCartLab.BackColor = System.Drawing.Color.Transparent;
            this.QtyInCartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QtyInCartLab.Location = new System.Drawing.Point(429, 479);
            this.QtyInCartLab.Name = "QtyInCartLab";
            this.QtyInCartLab.Size = new System.Drawing.Size(91, 45);
            this.QtyInCartLab.TabIndex = 186;
            this.QtyInCartLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DateCartLab
            // 
            this.DateCartLab.BackColor = System.Drawing.Color.Transparent;
            this.DateCartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateCartLab.Location = new System.Drawing.Point(374, 566);
            this.DateCartLab.Name = "DateCartLab";
            this.DateCartLab.Size = new System.Drawing.Size(146, 24);
            this.DateCartLab.TabIndex = 187;
            this.DateCartLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConsumableInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.DateCartLab);
            this.Controls.Add(this.QtyInCartLab);
            this.Controls.Add(this.TlBitCarbNoBttn);
            this.Controls.Add(this.AutoOrderBttn);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.PhoneLab);
            this.Controls.Add(this.VendorLab);
            this.Controls.Add(this.OrderDateLab);
            this.Controls.Add(this.QtyOnOrderLab);
            this.Controls.Add(this.MinInventoryLab);
            this.Controls.Add(this.MaxOrderLab);
            this.Controls.Add(this.ManufacturerLab);
            this.Controls.Add(this.RequiredNumLabel);
            this.Controls.Add(this.BinNumLabel);
            this.Controls.Add(this.OnHandLab);
            this.Controls.Add(this.ToolNameLabel);
            this.Controls.Add(this.ToolWallNum);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConsumableInfo";
            this.Text = "ConsumableInfo";
            this.Load += new System.EventHandler(this.ConsumableInfo_Load);
            this.DoubleClick += new System.EventHandler(this.ConsumableInfo_DoubleClick);
            this.Click += new System.EventHandler(this.ConsumableInfo_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConsumableInfo_MouseMove);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolNameLabel, 0);
            this.Controls.SetChildIndex(this.OnHandLab, 0);
            this.Controls.SetChildIndex(this.BinNumLabel, 0);
            this.Controls.SetChildIndex(this.RequiredNumLabel, 0);
            this.Controls.SetChildIndex(this.ManufacturerLab, 0);
            this.Controls.SetChildIndex(this.MaxOrderLab, 0);
            this.Controls.SetChildIndex(this.MinInventoryLab, 0);
            this.Controls.SetChildIndex(this.QtyOnOrderLab, 0);
            this.Controls.SetChildIndex(this.OrderDateLab, 0);
            this.Controls.SetChildIndex(this.VendorLab, 0);
            this.Controls.SetChildIndex(this.PhoneLab, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.AutoOrderBttn, 0);
            this.Controls.SetChildIndex(this.TlBitCarbNoBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.QtyInCartLab, 0);
            this.Controls.SetChildIndex(this.DateCartLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
