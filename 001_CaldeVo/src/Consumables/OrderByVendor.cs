/*
 * Shows a picker of up to eight vendors, with order and shipment icons, and routes the user's
 * choice to whichever screen opened it. On load the vendor names are read from the database in
 * VendorID order into VendNameArray, copied to the eight labels, and the slot matching the static
 * VendorID is highlighted. Per-vendor count queries then set which order and shipment icons are
 * visible. Clicking a vendor label selects that vendor, while clicking the separate hit areas held
 * in myRectArray opens the vendor editor for Master users. The static CallClassType, set before
 * the form opens, decides whether a selection starts part creation, feeds AutoOrderFrm, or opens
 * an order or shipment list.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using CaldeVo;
using CaldeVo.Common;
using CaldeVo.ToolStatus;


namespace CaldeVo.Consumables
{
    public partial class OrderByVendor : CaldeVo.my16BttnForm
    {
        /// <summary>
        /// Edit hit areas for vendor slots 1 to 7, filled by myInitial. The form-level Click,
        /// MouseMove and IsActiveRect index it, so it must be built before any of them run.
        /// </summary>
        private MyRectangle[] myRectArray;
        
        /// <summary>
        /// Seven edit areas, one per slot 1 to 7. Slot 8 ("Other") has none, so that slot can only
        /// be selected from here, never edited.
        /// </summary>
        private MyRectangle Vd1Rect = new MyRectangle(25, 83, 98, 102);
        private MyRectangle Vd2Rect = new MyRectangle(25, 212, 98, 102);
        private MyRectangle Vd3Rect = new MyRectangle(25, 342, 98, 102);
        private MyRectangle Vd4Rect = new MyRectangle(25, 471, 98, 102);
        private MyRectangle Vd5Rect = new MyRectangle(441, 83, 98, 102);
        private MyRectangle Vd6Rect = new MyRectangle(441, 212, 98, 102);
        private MyRectangle Vd7Rect = new MyRectangle(441, 342, 98, 102);

        /// <summary>
        /// Vendor names by slot. Other code reads slot VendorID - 1, so the two match only while
        /// the stored VendorIDs run 1, 2, 3 without gaps.
        /// </summary>
        private string[] VendNameArray = new string[8];
        /// <summary>
        /// Filled nowhere in this class.
        /// </summary>
        private List<String> PartNumList = new List<String>();

        /// <summary>
        /// Set by the caller to the type name of the screen that opened this form, such as
        /// "ConsumAssign", "IndexableForm" or "AutoOrderFrm". GoToVdCreation and CallVendorList
        /// branch on it. Because it is static, it keeps its value for later instances until
        /// reassigned.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// The currently selected slot, 1 to 8. It is static, so the highlight shown by
        /// SetVdrBkgColor carries over to the next time the form opens. Any value outside 1 to 7
        /// highlights the Other slot.
        /// </summary>
        public static int VendorID = 1;
        public static string ManufacturerName = "";

        public OrderByVendor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an extended window style bit to the base creation parameters, so the window is
        /// created with that style along with those the base class supplies.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }


        /// <summary>
        /// Builds the edit-area array from the seven rectangle fields. It then passes the array by
        /// reference to myFunctionModel.Co_ordinateInitial before any hit test reads it.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[7] { Vd1Rect, Vd2Rect, Vd3Rect, Vd4Rect, Vd5Rect, Vd6Rect, Vd7Rect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// The load steps run in a fixed order. Rectangles are built before hit testing, names are
        /// read before they are copied to labels, and the labels are filled before the icon
        /// queries, which test label text. Any exception stops the remaining steps and is shown in
        /// MsgLab.
        /// </summary>
        private void OrderByVendor_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                ReadDataFromDB();
                SetFormVal();
                SetVdrBkgColor();
                SetOrderShipPics();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                // In finally, so the background is set even when the database steps fail.
                SetBkgImage();
            }
        }

        /// <summary>
        /// For each slot 1 to 8, runs two count queries against the connection string in
        /// myStaticVar. An icon is shown only when its count is above zero. For example, a vendor
        /// with 3 OrderPart matches and 0 shipments gets OrderPic visible and ShipPic hidden. Empty
        /// slots hide both icons without querying.
        /// </summary>
        private void SetOrderShipPics()
        {
            string sqlCommand;
            int iNum;
            for (int j = 1; j < 9; j++)
            {
                switch (j)
                {
                    case 1:
                        if (Vendor1.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor1.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic1.Visible = true;
                            else
                                OrderPic1.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor1.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic1.Visible = true;
                            else
                                ShipPic1.Visible = false;
                        }
                        else
                        {
                            OrderPic1.Visible = false;
                            ShipPic1.Visible = false;
                        }
                        break;
                    case 2:
                        if (Vendor2.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor2.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic2.Visible = true;
                            else
                                OrderPic2.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor2.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic2.Visible = true;
                            else
                                ShipPic2.Visible = false;
                        }
                        else
                        {
                            OrderPic2.Visible = false;
                            ShipPic2.Visible = false;
                        }
                        break;
                    case 3:
                        if (Vendor3.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor3.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic3.Visible = true;
                            else
                                OrderPic3.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor3.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic3.Visible = true;
                            else
                                ShipPic3.Visible = false;
                        }
                        else
                        {
                            OrderPic3.Visible = false;
                            ShipPic3.Visible = false;
                        }
                        break;
                    case 4:
                        if (Vendor4.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor4.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic4.Visible = true;
                            else
                                OrderPic4.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor4.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic4.Visible = true;
                            else
                                ShipPic4.Visible = false;
                        }
                        else
                        {
                            OrderPic4.Visible = false;
                            ShipPic4.Visible = false;
                        }
                        break;
                    case 5:
                        if (Vendor5.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor5.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic5.Visible = true;
                            else
                                OrderPic5.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor5.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic5.Visible = true;
                            else
                                ShipPic5.Visible = false;
                        }
                        else
                        {
                            OrderPic5.Visible = false;
                            ShipPic5.Visible = false;
                        }
                        break;
                    case 6:
                        if (Vendor6.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor6.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic6.Visible = true;
                            else
                                OrderPic6.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor6.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic6.Visible = true;
                            else
                                ShipPic6.Visible = false;
                        }
                        else
                        {
                            OrderPic6.Visible = false;
                            ShipPic6.Visible = false;
                        }
                        break;
                    case 7:
                        if (Vendor7.Text != "")
                        {
                            sqlCommand = CmdGetCountFromOrderPart(Vendor7.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic7.Visible = true;
                            else
                                OrderPic7.Visible = false;

                            sqlCommand = CmdGetCountFromShipment(Vendor7.Text);
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic7.Visible = true;
                            else
                                ShipPic7.Visible = false;
                        }
                        else
                        {
                            OrderPic7.Visible = false;
                            ShipPic7.Visible = false;
                        }
                        break;
                    case 8:
                        if (Vendor8.Text != "")
                        {
                            // Slot 8 queries by the fixed name "Other" rather than its label text.
                            sqlCommand = CmdGetCountFromOrderPart("Other");
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                OrderPic8.Visible = true;
                            else
                                OrderPic8.Visible = false;

                            sqlCommand = CmdGetCountFromShipment("Other");
                            iNum = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCommand, myStaticVar.ConnStrTWMDB));
                            if (iNum > 0)
                                ShipPic8.Visible = true;
                            else
                                ShipPic8.Visible = false;
                        }
                        else
                        {
                            OrderPic8.Visible = false;
                            ShipPic8.Visible = false;
                        }
                        break;

                    default:
                        break;
                }
            }
        }
 
        /// <summary>
        /// Returns SQL that counts OrderPart rows whose PartNum matches a ToolCarb row whose
        /// VendorID belongs to a Vendor with this exact name. Single quotes are doubled, so O'Neil
        /// becomes 'O''Neil'. A null name appends nothing and compares against an empty string.
        /// </summary>
        private string CmdGetCountFromOrderPart(string Name)
        {
            StringBuilder myStr = new StringBuilder();

            myStr.Append("SELECT COUNT(*) FROM [dbo].[")
                .Append("OrderPart").AppendLine("] AS [OP]");
            myStr.Append("INNER JOIN [dbo].[")
                .Append("ToolCarb").AppendLine("] AS [TC]");
            myStr.AppendLine("ON [OP].[PartNum]=[TC].[PartNum]");

            myStr.Append("INNER JOIN [dbo].[")
                .Append("Vendor").AppendLine("] AS [VEND]");
            myStr.Append("ON [VEND].[VendorID]=[TC].[VendorID] AND [VEND].[Name] = '")
                .Append(Name == null ? Name : Name.Replace("'", "''")).Append("'");

            return myStr.ToString();
        }

        /// <summary>
        /// Returns SQL that counts Shipment rows whose Vendor text column equals the name, quoting
        /// the name the same way as CmdGetCountFromOrderPart. The match is by name, not by
        /// VendorID.
        /// </summary>
        private string CmdGetCountFromShipment(string Name)
        {
            StringBuilder myStr = new StringBuilder();

            myStr.Append("SELECT COUNT(*) FROM [dbo].[")
                .Append("Shipment").AppendLine("]");
            myStr.Append("WHERE [Vendor] = '")
                .Append(Name == null ? Name : Name.Replace("'", "''")).Append("'");

            return myStr.ToString();
        }

        /// <summary>
        /// Has its own catch so that an image load failure, called from Load's finally, is shown in
        /// MsgLab instead of escaping the Load handler.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\OBV.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Slots left null by a shorter vendor list give empty labels. CheckEventFn and
        /// SetOrderShipPics treat empty labels as unused slots. Slot 8 replaces the designer text
        /// "OTHER" with the eighth name read.
        /// </summary>
        private void SetFormVal()
        {
            Vendor1.Text = VendNameArray[0];
            Vendor2.Text = VendNameArray[1];
            Vendor3.Text = VendNameArray[2];
            Vendor4.Text = VendNameArray[3];
            Vendor5.Text = VendNameArray[4];
            Vendor6.Text = VendNameArray[5];
            Vendor7.Text = VendNameArray[6];
            Vendor8.Text = VendNameArray[7];

        
        }
        /// <summary>
        /// Reads every vendor in ascending VendorID order. The i-th row goes into slot i - 1
        /// regardless of its actual ID. The array has eight slots, so the vendor table is expected
        /// to hold at most eight rows.
        /// </summary>
        private void ReadDataFromDB()
        {
            // The using block disposes the connection even if the query or read throws.
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBuilder = new StringBuilder();
                            
                strBuilder.Append("SELECT [VendorID],[Name] FROM [dbo].[")
                    .Append("Vendor")
                    .Append("] ORDER BY [VendorID] ASC");
                
                SqlCommand comSelect = Conn.CreateCommand();
                comSelect.CommandText = strBuilder.ToString();
                
                Conn.Open();
                using (SqlDataReader drSelect = comSelect.ExecuteReader())
                {
                    int i = 0;
                    while (drSelect.Read())
                    {
                        VendNameArray[i] = myConvertor.ToString(drSelect[1]);
                        i++;
                    }
                    drSelect.Close();
                }
                Conn.Close();
            }
        }


        /// <summary>
        /// Only a user whose UserType is exactly "Master" reaches the vendor editor. Any other user
        /// only gets a message, and the slot stays unchanged.
        /// </summary>
        private void EditFn(int VendorID, Label VendorLabel)
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                GoToVdCreation(VendorID, VendorLabel);
            }
            else
            {
                MsgLab.Text = "Only Master can ADD, EDIT or DELETLE a vendor!";
            }
        }

        /// <summary>
        /// Hands the chosen ID and its name from slot ID - 1 to AutoOrderFrm through its static
        /// fields, then closes this form. For example, ID 3 passes VendNameArray[2]. An ID of zero
        /// or less does nothing.
        /// </summary>
        private void SetVendorToAutoOrder(int VendorID)
        {
            if (VendorID > 0)
            {
                AutoOrderFrm.VendorID = VendorID;
                AutoOrderFrm.VendorName = VendNameArray[VendorID - 1];
                this.Close();
            }
        }

        /// <summary>
        /// Opens the vendor editor modally for this slot. If the editor did not end with Exit, the
        /// list, labels and highlight are reloaded, then the slot's name is fetched again by
        /// VendorID. What happens next depends on CallClassType.
        /// </summary>
        private void GoToVdCreation(int VendorID, Label VendorLabel)
        {
            VendorCreatFrm vendorFrm = new VendorCreatFrm(VendorID);
            ShowDialogForm(vendorFrm);

            if (!Exit)
            {
                ReadDataFromDB();
                SetFormVal();
                SetVdrBkgColor();

                switch (CallClassType)
                {
                    // For part-creation callers, a vendor that now has a name moves straight on to
                    // part creation. An empty name, such as after a delete, leaves the user on
                    // this form.
                    case "IndexableForm":
                    case "ConsumAssign":
                        string sqlCmd1 = SQLFunctions.CmdSelect("Vendor", "Name",
                            "VendorID", VendorID.ToString());
                        string vendName = myConvertor.ToString(
                            SQLFunctions.SelectOneField(sqlCmd1, myStaticVar.ConnStrTWMDB));
                        if (vendName != "")
                        {
                            GotoPartCreation(VendorID);
                        }
                        break;

                    // For AutoOrderFrm, the freshly read name is stored in the slot first, because
                    // SetVendorToAutoOrder reads it from there.
                    case "AutoOrderFrm":
                        string sqlCmd2 = SQLFunctions.CmdSelect("Vendor", "Name",
                            "VendorID", VendorID.ToString());
                        string vendName2 = myConvertor.ToString(
                            SQLFunctions.SelectOneField(sqlCmd2, myStaticVar.ConnStrTWMDB));
                        VendNameArray[VendorID - 1] = vendName2;
                        if (vendName2 != "")
                        {
                            SetVendorToAutoOrder(VendorID);
                        }
                        break;
                    // For any other caller, only the slot and the clicked label are updated with
                    // the name read back from the database.
                    default:
                        string sqlCmd3 = SQLFunctions.CmdSelect("Vendor", "Name",
                        "VendorID", VendorID.ToString());
                        string vendName3 = myConvertor.ToString(
                            SQLFunctions.SelectOneField(sqlCmd3, myStaticVar.ConnStrTWMDB));
                        VendNameArray[VendorID - 1] = vendName3;
                        VendorLabel.Text = vendName3;
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the vendor through PartNumCreat's static VendorID, hides this form and shows the
        /// part form modally. If the part form reports Exit, the whole flow exits. If it reports
        /// SaveReturn, that flag is passed up and this form closes. Otherwise this form is shown
        /// again. The part form is disposed on every path.
        /// </summary>
        private void GotoPartCreation(int VendorID)
        {
            PartNumCreat.VendorID = VendorID;

            PartNumCreat partCreatFrm = new PartNumCreat();
            this.Hide();
            partCreatFrm.ShowDialog(this);

            if (partCreatFrm.Exit)
            {
                partCreatFrm.Dispose();
                ExitFn();
            }
            else if (partCreatFrm.SaveReturn)
            {
                partCreatFrm.Dispose();
                this.SaveReturn = true;
                this.Close();
            }
            else
            {
                this.Show();
                partCreatFrm.Dispose();
            }
        }

        /// <summary>
        /// Hit-tests a click on the form surface, not on the labels. The first matching area wins,
        /// so the base-class areas in RectArray are checked before the vendor edit areas. Indices
        /// 15 to 19 all open the same "SPOSR" table form. Exceptions are shown in MsgLab.
        /// </summary>
        private void OrderByVendor_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[1].IsInside(x, y))  // Help button
                    myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))  //Exit Pic
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))  // Return button
                    ReturnFn(typeof(ConsumFrm).Name);
                else if (RectArray[15].IsInside(x, y))
                    myFunctionModel.myTableFrm("SPOSR", this);
                else if (RectArray[16].IsInside(x, y))
                    myFunctionModel.myTableFrm("SPOSR", this);
                else if (RectArray[17].IsInside(x, y))
                    myFunctionModel.myTableFrm("SPOSR", this);
                else if (RectArray[18].IsInside(x, y))
                    myFunctionModel.myTableFrm("SPOSR", this);
                else if (RectArray[19].IsInside(x, y))
                    myFunctionModel.myTableFrm("SPOSR", this);
                else if (myRectArray[0].IsInside(x, y))  // Vendor 1
                    EditFn(1, Vendor1);
                else if (myRectArray[1].IsInside(x, y))  // Vendor 2
                    EditFn(2, Vendor2);
                else if (myRectArray[2].IsInside(x, y))  // Vendor 3
                    EditFn(3, Vendor3);
                else if (myRectArray[3].IsInside(x, y))  // Vendor 4
                    EditFn(4, Vendor4);
                else if (myRectArray[4].IsInside(x, y))  // Vendor 5
                    EditFn(5, Vendor5);
                else if (myRectArray[5].IsInside(x, y))  // Vendor 6
                    EditFn(6, Vendor6);
                else if (myRectArray[6].IsInside(x, y))  // Vendor 7
                    EditFn(7, Vendor7);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// Resets all eight labels so that the single khaki highlight applied afterwards is the
        /// only one.
        /// </summary>
        private void SetAllbgWhite()
        {
            myFunctionModel.SetWhiteColor(Vendor1); 
            myFunctionModel.SetWhiteColor(Vendor2); 
            myFunctionModel.SetWhiteColor(Vendor3); 
            myFunctionModel.SetWhiteColor(Vendor4); 
            myFunctionModel.SetWhiteColor(Vendor5);
            myFunctionModel.SetWhiteColor(Vendor6);
            myFunctionModel.SetWhiteColor(Vendor7); 
            myFunctionModel.SetWhiteColor(Vendor8); 
        }

        /// <summary>
        /// Clears every highlight, then marks the slot in the static VendorID. Values 1 to 7 map to
        /// their labels, and any other value, such as 8 or 0, marks the Other label.
        /// </summary>
        private void SetVdrBkgColor()
        {
            SetAllbgWhite();
            switch (VendorID)
            {
                case 1:
                    myFunctionModel.SetKhakiColor(Vendor1);
                    break;
                case 2:
                    myFunctionModel.SetKhakiColor(Vendor2);
                    break;
                case 3:
                    myFunctionModel.SetKhakiColor(Vendor3);
                    break;
                case 4:
                    myFunctionModel.SetKhakiColor(Vendor4);
                    break;
                case 5:
                    myFunctionModel.SetKhakiColor(Vendor5);
                    break;
                case 6:
                    myFunctionModel.SetKhakiColor(Vendor6);
                    break;
                case 7:
                    myFunctionModel.SetKhakiColor(Vendor7);
                    break;
                default :
                    myFunctionModel.SetKhakiColor(Vendor8);
                    break;
            }
        }

        /// <summary>
        /// Selection path for a named slot. Part-creation callers go to GotoPartCreation, and
        /// AutoOrderFrm receives the vendor. Any other caller stores the slot in VendorID and
        /// highlights it, names the next form in TWformObject.Run, passes the vendor name and this
        /// form's type name through that form's static fields, and closes this form.
        /// </summary>
        private void CallVendorList(string Vendor,int ID,PictureBox orderPic,PictureBox shipPic)
        {
            if (CallClassType == typeof(ConsumAssign).Name || CallClassType == typeof(IndexableForm).Name)
            {
                GotoPartCreation(ID);
            }
            else if (CallClassType == typeof(AutoOrderFrm).Name)
            {
                SetVendorToAutoOrder(ID);
            }
            else
            {
                VendorID = ID;
                SetVdrBkgColor();

                // The shipment list is chosen only when there are shipments but no orders. Every
                // other combination, including neither icon shown, opens the order list.
                if (orderPic.Visible == false && shipPic.Visible == true)
                {
                    ShipmentFrm.CallClassType = this.GetType().Name;
                    ShipmentFrm.Vendor = Vendor;
                    TWformObject.Run = typeof(ShipmentFrm).Name;
                    this.Close();
                }
                else
                {
                    OrderListForm.CallClassType = this.GetType().Name;
                    OrderListForm.Vendor = Vendor;
                    TWformObject.Run = typeof(OrderListForm).Name;
                    this.Close();
                }
            }
        }



        /// <summary>
        /// Sets the edit hint as the form's own tooltip, because the edit areas are regions of the
        /// form rather than controls.
        /// </summary>
        private void SetEditTips()
        {
            myFunctionModel.ShowToolTipMsg(toolTip1, this, 
                "Click here to create, edit or delete this Vendor");
        }

        /// <summary>
        /// Shows the edit hint over the seven edit areas. The hand cursor appears over any active
        /// area, and elsewhere the form tooltip is cleared and the arrow cursor restored. The
        /// tooltip is therefore cleared only outside all active areas.
        /// </summary>
        private void OrderByVendor_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;

                if (myRectArray[0].IsInside(x, y) || myRectArray[1].IsInside(x, y) ||
                        myRectArray[2].IsInside(x, y) || myRectArray[3].IsInside(x, y) ||
                        myRectArray[4].IsInside(x, y) || myRectArray[5].IsInside(x, y) ||
                        myRectArray[6].IsInside(x, y))
                {
                    SetEditTips();
                }


                if (IsActiveRect(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else 
                {
                    this.toolTip1.SetToolTip(this, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shared by the Click handlers of labels 1 to 7. An empty label means an unused slot, so a
        /// click offers vendor creation through EditFn, which requires Master. A named label
        /// selects the vendor with its slot ID and icons. MsgLab is cleared first so that earlier
        /// errors do not linger.
        /// </summary>
        private void CheckEventFn(int id, Label label, PictureBox orderPic, PictureBox shipPic)
        {
            try
            {
                MsgLab.Text = String.Empty;
                if (label.Text == "")
                {
                    EditFn(id, label);
                }
                else
                {
                    CallVendorList(label.Text, id, orderPic, shipPic);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Vendor1_Click(object sender, EventArgs e)
        {
            CheckEventFn(1, (Label)sender, OrderPic1, ShipPic1);
        }

        private void Vendor2_Click(object sender, EventArgs e)
        {
            CheckEventFn(2, (Label)sender, OrderPic2, ShipPic2);
        }

        private void Vendor3_Click(object sender, EventArgs e)
        {
            CheckEventFn(3, (Label)sender, OrderPic3, ShipPic3);
        }

        private void Vendor4_Click(object sender, EventArgs e)
        {
            CheckEventFn(4, (Label)sender, OrderPic4, ShipPic4);
        }

        private void Vendor5_Click(object sender, EventArgs e)
        {
            CheckEventFn(5, (Label)sender, OrderPic5, ShipPic5);
        }

        private void Vendor6_Click(object sender, EventArgs e)
        {
            CheckEventFn(6, (Label)sender, OrderPic6, ShipPic6);
        }

        private void Vendor7_Click(object sender, EventArgs e)
        {
            CheckEventFn(7, (Label)sender, OrderPic7, ShipPic7);
        }

    
        /// <summary>
        /// The Other slot always selects the fixed name "Other" with ID 8, whatever its label
        /// shows. It never goes to the editor.
        /// </summary>
        private void Vendor8_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = String.Empty;
                CallVendorList("Other", 8, OrderPic8, ShipPic8);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Label-level hover, separate from the form's MouseMove, because the form does not receive
        /// mouse events while the pointer is over a label.
        /// </summary>
        private void Vendor_MouseMove(object sender, MouseEventArgs e)
        {
             try
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, (Label)sender,
                    "Click here to select this vendor");
                myFunctionModel.SetHandCursor(this);

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The union of every clickable form region: the help, exit and return areas, the five
        /// report areas, and the seven vendor edit areas. MouseMove uses it for the cursor, and
        /// DoubleClick uses it to ignore double-clicks on active areas.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
            // Save Report Buttons:
                || RectArray[15].IsInside(cursorX, cursorY)
                || RectArray[16].IsInside(cursorX, cursorY)
                || RectArray[17].IsInside(cursorX, cursorY)
                || RectArray[18].IsInside(cursorX, cursorY)
                || RectArray[19].IsInside(cursorX, cursorY)
            // Vendor Buttons 
                || myRectArray[0].IsInside(cursorX, cursorY)   // Vendor 1
                || myRectArray[1].IsInside(cursorX, cursorY)   // Vendor 2
                || myRectArray[2].IsInside(cursorX, cursorY)   // Vendor 3
                || myRectArray[3].IsInside(cursorX, cursorY)   // Vendor 4
                || myRectArray[4].IsInside(cursorX, cursorY)   // Vendor 5
                || myRectArray[5].IsInside(cursorX, cursorY)   // Vendor 6
                || myRectArray[6].IsInside(cursorX, cursorY)   // Vendor 7
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A double-click on empty form space minimizes the window. A double-click inside an active
        /// area is ignored, so that a quick double tap on a button does not also minimize.
        /// </summary>
        private void OrderByVendor_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int Cx, Cy;  // Curso position x and y
                myFunctionModel.GetCursoXY(out Cx, out Cy, e, MsgLab);

                if (IsActiveRect(Cx, Cy))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


    }
}
