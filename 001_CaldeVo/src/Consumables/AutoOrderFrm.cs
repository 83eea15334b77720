/*
 * Shows and edits the order settings of one consumable, keyed by part number. Each change writes a
 * single row with a parameterised statement, fails unless exactly one row changed, logs an event
 * and reloads everything through ReadDataFromDB, so the labels always show what the database
 * holds. Clicks on the form's picture go through RectArray to cart, help, exit or return, and any
 * other point goes to the pad handlers of the base form. The vendor is picked in OrderByVendor,
 * which talks to this form only through static fields.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    /// <summary>
    /// Order page of one consumable, opened from its category list. It shows the stock figures,
    /// puts a quantity of the part into the Cart (OrderPart), switches auto order (ToolCarb
    /// EnableOrder) and changes the part's vendor through OrderByVendor, which hands the chosen
    /// vendor back in VendorID and VendorName.
    /// </summary>
    public class AutoOrderFrm : PadBaseForm
    {
        #region Fields
        /// <summary>
        /// Static so that OrderByVendor can write them without holding this form; every open
        /// AutoOrderFrm shares the same pair.
        /// </summary>
        public static int VendorID;
        public static string VendorName = "";

        private readonly string partNumber;
        private readonly string consumCategory;
        /// <summary>
        /// The vendor read from ToolCarb, passed to OrderByVendor as its starting choice and
        /// compared with the pick so that an unchanged vendor writes nothing.
        /// </summary>
        private int partVendorID;
        /// <summary>
        /// Only ever "On" or "Off": ReadDataFromDB turns any stored value other than exactly "On"
        /// (for example "on" or NULL) into "Off".
        /// </summary>
        private string EnableOrder = "Off";

        private System.ComponentModel.IContainer components;
        private Label PartLab;
        private Label StockLab;
        private Label VendorLab;
        private Label AutoOrderLab;
        private Label QtyCaptionLab;
        private TextBoxEx QtyTxtBox;
        #endregion

        public AutoOrderFrm(string partNumber, string consumCategory)
        {
            InitializeComponent();
            this.partNumber = partNumber;
            this.consumCategory = consumCategory;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its children together with
                // double buffering, which keeps the transparent labels from flickering over the
                // background picture.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Data
        private void AutoOrderFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // If the read throws, myTxtBox and editTxtType stay unset, and the error shown may
                // be replaced by an image error from the finally block.
                ReadDataFromDB();
                myTxtBox = QtyTxtBox;
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try
                {
                    // In finally so the button picture appears even when the database read failed.
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\AOR.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// Fills the labels; the order quantity starts at the part's Max. Order.
        /// </summary>
        private void ReadDataFromDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // The reader indexes below follow this column order. The subquery adds up every
                // Cart row of the part, and the LEFT JOIN still returns a part whose vendor is
                // missing, with a NULL name.
                cmd.CommandText = "SELECT [TC].[OnHand],[TC].[MinInventory],[TC].[MaxOrder],[TC].[EnableOrder],[TC].[VendorID],[VD].[Name],"
                    + "(SELECT SUM([Quantity]) FROM [dbo].[OrderPart] WHERE [PartNum]=@PartNum) FROM [dbo].[ToolCarb] AS [TC] LEFT JOIN [dbo].[Vendor] AS [VD] ON [VD].[VendorID]=[TC].[VendorID] WHERE [TC].[PartNum]=@PartNum";
                cmd.Parameters.AddWithValue("@PartNum", partNumber ?? "");
                conn.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    // With no ToolCarb row the stock, vendor and quantity controls keep their
                    // earlier text, while the part and auto order labels below are still set.
                    if (rdr.Read())
                    {
                        StockLab.Text = "On hand: " + myConvertor.ToInt32(rdr[0]) + "    Min. inventory: " + myConvertor.ToInt32(rdr[1])
                            + "    Max. order: " + myConvertor.ToInt32(rdr[2]) + "    In Cart: " + myConvertor.ToInt32(rdr[6]);
                        // Every reload resets the quantity to Max. order, so after adding to the
                        // Cart or changing a setting a typed quantity is replaced, e.g. by 50 when
                        // MaxOrder is 50.
                        QtyTxtBox.Text = myConvertor.ToInt32(rdr[2]).ToString();
                        EnableOrder = myConvertor.ToString(rdr[3]) == "On" ? "On" : "Off";
                        partVendorID = myConvertor.ToInt32(rdr[4]);
                        VendorLab.Text = "Vendor: " + myConvertor.ToString(rdr[5]);
                    }
                    rdr.Close();
                }
                conn.Close();
            }
            PartLab.Text = consumCategory + ": " + partNumber;
            AutoOrderLab.Text = "Auto Order: " + EnableOrder;
            AutoOrderLab.BackColor = EnableOrder == "On" ? Color.Khaki : Color.White;
        }

        #endregion

        #region Actions
        /// <summary>
        /// Puts the quantity into the Cart, as InstallCarbide does for a low stock; a part is in
        /// the Cart only once.
        /// </summary>
        private void AddToCart()
        {
            int qty;
            // Rejects text such as "abc", "0" or "-3"; the box's MaxLength of 6 keeps any parsed
            // value at 999999 or less.
            if (!int.TryParse(QtyTxtBox.Text.Trim(), out qty) || qty <= 0)
            {
                MsgLab.Text = "Please input the quantity to order!";
                return;
            }
            if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("OrderPart", "PartNum", "PartNum", partNumber)))
            {
                MsgLab.Text = "This part has been added to the Cart!";
                return;
            }
            // OrderID is the current tick count as text. AddToCart has no catch of its own, so
            // this exception reaches AutoOrderFrm_Click, which shows it in MsgLab.
            if (SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, "INSERT INTO [dbo].[OrderPart]([OrderID],[PartNum],[Quantity],[OrderDate],[Status],[User]) VALUES(@OrderID,@PartNum,@Quantity,@OrderDate,@Status,@User)",
                    new SqlParameter("@OrderID", DateTime.Now.Ticks.ToString()), new SqlParameter("@PartNum", partNumber),
                    new SqlParameter("@Quantity", qty), new SqlParameter("@OrderDate", DateTime.Now),
                    new SqlParameter("@Status", "Order"), new SqlParameter("@User", TWformObject.Instance.user.Name ?? "")) != 1)
            {
                throw new Exception("Failed to save data!");
            }
            myFunctionModel.SaveEventLog("Add part [" + partNumber + "] to Cart list.", "");
            // Reloads so that "In Cart" counts the new row.
            ReadDataFromDB();
            MsgLab.Text = "This part has been added to \"Cart\"!";
        }

        private void AutoOrderLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Flips the value last read from the database, not one typed by the user.
                string onOff = EnableOrder == "On" ? "Off" : "On";
                // Zero rows are changed when the part has left ToolCarb, which ends here as
                // "Failed to save data!".
                if (SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, "UPDATE [dbo].[ToolCarb] SET [EnableOrder]=@EnableOrder WHERE [PartNum]=@PartNum",
                        new SqlParameter("@EnableOrder", onOff), new SqlParameter("@PartNum", partNumber)) != 1)
                    throw new Exception("Failed to save data!");
                myFunctionModel.SaveEventLog("Set AutoOrder be [" + onOff + "] for ToolCarb [" + partNumber + "]", "");
                ReadDataFromDB();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// OrderByVendor, called from here, only sets VendorID and VendorName and closes; a vendor
        /// of 0 afterwards means none was chosen.
        /// </summary>
        private void VendorLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Compared exactly, so any other spelling of the user type is refused.
                if (TWformObject.Instance.user.UserType != "Master")
                {
                    MsgLab.Text = "Only Master can change the vendor of a consumable!";
                    return;
                }
                // Cleared first so that a VendorID left by an earlier pick can't be mistaken for
                // this one.
                VendorID = 0;
                OrderByVendor.VendorID = partVendorID;
                // GetType().Name gives the runtime class name, so OrderByVendor sees
                // "AutoOrderFrm" here.
                OrderByVendor.CallClassType = this.GetType().Name;
                ShowDialogForm(new OrderByVendor());
                // With partVendorID 4, a pick of 7 writes and logs the new vendor; a pick of 4, or
                // 0 for none, writes nothing.
                if (VendorID > 0 && VendorID != partVendorID)
                {
                    if (SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, "UPDATE [dbo].[ToolCarb] SET [VendorID]=@VendorID WHERE [PartNum]=@PartNum",
                            new SqlParameter("@VendorID", VendorID), new SqlParameter("@PartNum", partNumber)) != 1)
                        throw new Exception("Failed to save data!");
                    myFunctionModel.SaveEventLog("Set vendor [" + VendorName + "] for ToolCarb [" + partNumber + "]", "");
                    ReadDataFromDB();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AutoOrderFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // RectArray is the base form's list of button areas; indexes 0 to 3 are checked
                // first, so a point inside both them and a pad area goes to these actions. Help is
                // looked up under IndexableForm's name.
                if (RectArray[0].IsInside(x, y))
                    AddToCart();
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(typeof(IndexableForm).Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else
                    PadBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AutoOrderFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the same four areas as the click handler; everywhere else the pad decides the
            // cursor.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) ||
                RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                PadMouseMove(e.X, e.Y);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each label is transparent so the background picture shows through, and it is added to
        /// Controls at once.
        /// </summary>
        private Label NewLabel(int x, int y, int width)
        {
            Label lab = new Label();
            lab.BackColor = Color.Transparent;
            lab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lab.Location = new Point(x, y);
            lab.Size = new Size(width, 40);
            lab.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(lab);
            return lab;
        }

        /// <summary>
        /// Labels are created before the quantity box, and SetChildIndex then moves the base form's
        /// MsgLab to the front so none of them can cover a message.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.PartLab = NewLabel(28, 40, 760);
            this.StockLab = NewLabel(28, 100, 760);
            this.VendorLab = NewLabel(28, 160, 460);
            this.VendorLab.BorderStyle = BorderStyle.FixedSingle;
            this.VendorLab.Cursor = Cursors.Hand;
            this.VendorLab.Click += new EventHandler(this.VendorLab_Click);
            this.AutoOrderLab = NewLabel(508, 160, 280);
            this.AutoOrderLab.BorderStyle = BorderStyle.FixedSingle;
            this.AutoOrderLab.Cursor = Cursors.Hand;
            this.AutoOrderLab.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoOrderLab.Click += new EventHandler(this.AutoOrderLab_Click);
            this.QtyCaptionLab = NewLabel(28, 230, 200);
            this.QtyCaptionLab.Text = "Order quantity:";
            // 
            // QtyTxtBox
            // 
            this.QtyTxtBox = new TextBoxEx();
            this.QtyTxtBox.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.QtyTxtBox.Location = new Point(240, 232);
            this.QtyTxtBox.MaxLength = 6;
            this.QtyTxtBox.Name = "QtyTxtBox";
            this.QtyTxtBox.Size = new Size(140, 35);
            this.QtyTxtBox.TextAlign = HorizontalAlignment.Center;
            this.Controls.Add(this.QtyTxtBox);
            // 
            // AutoOrderFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Name = "AutoOrderFrm";
            this.Text = "AutoOrderFrm";
            this.Load += new EventHandler(this.AutoOrderFrm_Load);
            this.Click += new EventHandler(this.AutoOrderFrm_Click);
            this.MouseMove += new MouseEventHandler(this.AutoOrderFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
