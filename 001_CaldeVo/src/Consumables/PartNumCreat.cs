/*
 * Edits one ToolCarb row through eight text boxes driven by the on-screen keyboard. In edit mode
 * it loads the row by PartNumber; in create mode it starts blank under the category and vendor
 * taken from the statics. Load copies the statics into instance fields, reads the row when
 * editing, and then snapshots all values into OrgValues. From then on, each text change or
 * auto-order toggle is compared with that snapshot, and NSavepic stays visible while nothing
 * differs. A tap on RectArray 0 saves only when NSavepic is hidden: Save validates the input, adds
 * an unknown maker to Manufacture, then inserts or updates the part, and the form closes with
 * SaveReturn set.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    /// <summary>
    /// Creates a consumable part (a ToolCarb row) or edits one. The caller sets the statics before
    /// it creates the form: ActionType "Creat" with ConsumCategory and VendorID (chosen in
    /// OrderByVendor), or "Edit" with PartNumber. A save sets SaveReturn and leaves PartNumber on
    /// the saved part, which ConsumAssign assigns at once.
    /// </summary>
    public class PartNumCreat : KeyBoardEditBase
    {
        #region Fields
        /// <summary>
        /// The value is compared with "Edit" exactly; any other value, including "Creat" or "edit",
        /// makes the form create a part.
        /// </summary>
        public static string ActionType = "";
        public static string PartNumber = "";
        public static string ConsumCategory = "";
        /// <summary>
        /// A create falls back to vendor 1 when the caller sets none.
        /// </summary>
        public static int VendorID = 1;

        /// <summary>
        /// These indices address TxtBox and Caption and, for 0 to 7, the columns of the SELECT in
        /// ReadDataFromDB, so all three orders must stay the same.
        /// </summary>
        private const int PartIdx = 0, ManufIdx = 1, BinIdx = 2, RemarkIdx = 3;
        private const int OnHandIdx = 4, MinIdx = 5, MaxIdx = 6, PriceIdx = 7;
        private readonly string[] Caption = new string[] { "Part No.", "Manufacturer", "Bin", "Description",
                                                          "On Hand", "Min. Inventory", "Max. Order", "Price" };
        private readonly bool focusPrice;
        /// <summary>
        /// Holds only "On" or "Off"; any other value read from the row becomes "Off".
        /// </summary>
        private string EnableOrder = "Off";
        /// <summary>
        /// These are instance copies of VendorID and ConsumCategory, taken on Load. An edit can
        /// then replace them with the row's own values without changing the statics.
        /// </summary>
        private int PartVendorID;
        private string Category;
        /// <summary>
        /// Holds the trimmed box values plus EnableOrder as the last item. It is null until Load
        /// ends, which keeps UpdateSavePic idle while the boxes are first filled.
        /// </summary>
        private string[] OrgValues;

        private System.ComponentModel.IContainer components;
        private TextBoxEx[] TxtBox;
        private Label CategoryLab;
        private Label VendorLab;
        private Label AutoOrderLab;
        private PictureBox NSavepic;
        #endregion

        public PartNumCreat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// focusPrice puts the keyboard on the price, for the price column of the order lists.
        /// </summary>
        public PartNumCreat(bool focusPrice) : this()
        {
            this.focusPrice = focusPrice;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private bool IsEdit
        {
            get { return ActionType == "Edit"; }
        }

        #region Load
        private void PartNumCreat_Load(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.GetNSavePic(NSavepic);
                // The statics are copied before ReadDataFromDB, which overrides both from the row
                // in edit mode.
                PartVendorID = VendorID;
                Category = ConsumCategory;
                if (IsEdit)
                {
                    ReadDataFromDB();
                    // The part number is the key the tools, orders and shipments point at.
                    TxtBox[PartIdx].Enabled = false;
                }
                CategoryLab.Text = "Category: " + Category;
                VendorLab.Text = "Vendor: " + myConvertor.ToString(SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("Vendor", "Name", "VendorID", PartVendorID.ToString()), myStaticVar.ConnStrTWMDB));
                ShowAutoOrder();
                // The snapshot is taken after every box and EnableOrder are set, so the loaded
                // values count as unchanged.
                OrgValues = CurrValues();
                // Sets the first keyboard target: the price when focusPrice is set, otherwise the
                // manufacturer in edit mode (where the part number is disabled), otherwise the
                // part number.
                myTxtBox = TxtBox[focusPrice ? PriceIdx : (IsEdit ? ManufIdx : PartIdx)];
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
                // Nothing has changed yet, so this shows NSavepic and blocks a save until
                // something is edited.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\PNC.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        private void ReadDataFromDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT [PartNum],[ManufacturerName],[Bin],[Remarks],[OnHand],[MinInventory],[MaxOrder],[Price],[Type],[VendorID],[EnableOrder] FROM [dbo].[ToolCarb] WHERE [PartNum]=@PartNum";
                // A null PartNumber is sent as an empty string.
                cmd.Parameters.AddWithValue("@PartNum", PartNumber ?? "");
                conn.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    // A missing row throws; Load catches the exception and shows the message in
                    // MsgLab.
                    if (!rdr.Read())
                        throw new Exception("The part [" + PartNumber + "] doesn't exist!");
                    // Reader columns 0 to 6 go straight into boxes 0 to 6. The price is handled on
                    // its own line so it can be formatted with two decimals; for example, 12
                    // becomes "12.00".
                    for (int i = PartIdx; i <= MaxIdx; i++)
                        TxtBox[i].Text = myConvertor.ToString(rdr[i]);
                    TxtBox[PriceIdx].Text = myConvertor.ToDecimal(rdr[PriceIdx]).ToString("0.00");
                    Category = myConvertor.ToString(rdr[8]);
                    PartVendorID = myConvertor.ToInt32(rdr[9]);
                    // The comparison is case-sensitive, so a stored "on" reads as "Off".
                    EnableOrder = myConvertor.ToString(rdr[10]) == "On" ? "On" : "Off";
                    rdr.Close();
                }
                conn.Close();
            }
        }

        private string[] CurrValues()
        {
            // The array has nine items for eight boxes: the last slot carries EnableOrder, so a
            // toggle also counts as a change.
            string[] v = new string[TxtBox.Length + 1];
            for (int i = 0; i < TxtBox.Length; i++)
                v[i] = TxtBox[i].Text.Trim();
            v[TxtBox.Length] = EnableOrder;
            return v;
        }

        private void UpdateSavePic()
        {
            if (OrgValues == null)
                return;
            string[] v = CurrValues();
            bool same = true;
            // The &= keeps scanning every item, and any single difference makes same false and
            // hides NSavepic.
            for (int i = 0; i < v.Length; i++)
                same &= v[i] == OrgValues[i];
            NSavepic.Visible = same;
        }

        private void ShowAutoOrder()
        {
            AutoOrderLab.Text = "Auto Order: " + EnableOrder;
            // Khaki marks auto order as on, white as off.
            AutoOrderLab.BackColor = EnableOrder == "On" ? Color.Khaki : Color.White;
        }
        #endregion

        #region Save
        private bool Save()
        {
            string partNum = TxtBox[PartIdx].Text.Trim();
            int onHand, min, max;
            decimal price;
            // The checks run in order and stop at the first failure, which leaves its message in
            // MsgLab and returns false before any database write.
            if (partNum == "")
            {
                MsgLab.Text = "Please input a part number!";
                return false;
            }
            // All three counts must parse as non-negative ints; for example, "-1", "2.5" and ""
            // all fail.
            if (!int.TryParse(TxtBox[OnHandIdx].Text.Trim(), out onHand) || !int.TryParse(TxtBox[MinIdx].Text.Trim(), out min)
                || !int.TryParse(TxtBox[MaxIdx].Text.Trim(), out max) || onHand < 0 || min < 0 || max < 0)
            {
                MsgLab.Text = "\"On Hand\", \"Min. Inventory\" and \"Max. Order\" must be whole numbers!";
                return false;
            }
            // decimal.TryParse reads the price in the current culture's number format.
            if (!decimal.TryParse(TxtBox[PriceIdx].Text.Trim(), out price) || price < 0)
            {
                MsgLab.Text = "Please input a valid price!";
                return false;
            }
            // Only create mode checks for a duplicate; in edit mode the part number box is
            // disabled, so the key cannot change.
            if (!IsEdit && SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("ToolCarb", "PartNum", "PartNum", partNum)))
            {
                MsgLab.Text = "This part number already exists!";
                return false;
            }
            string manuf = TxtBox[ManufIdx].Text.Trim();
            // The lists show the maker through the Manufacture table, so a new name is added there.
            if (manuf != "" && !SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("Manufacture", "ManufacturerName", "ManufacturerName", manuf)))
                SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, "INSERT INTO [dbo].[Manufacture]([ManufacturerName]) VALUES(@Manuf)", new SqlParameter("@Manuf", manuf));

            // The UPDATE sets neither Type nor VendorID, so an edit keeps the part's category and
            // vendor, and the part number serves only as the WHERE key.
            string cmdText = IsEdit
                ? "UPDATE [dbo].[ToolCarb] SET [ManufacturerName]=@Manuf,[Bin]=@Bin,[Remarks]=@Remarks,[OnHand]=@OnHand,[MinInventory]=@Min,[MaxOrder]=@Max,[Price]=@Price,[EnableOrder]=@EnableOrder WHERE [PartNum]=@PartNum"
                : "INSERT INTO [dbo].[ToolCarb]([PartNum],[Type],[VendorID],[ManufacturerName],[Bin],[Remarks],[OnHand],[MinInventory],[MaxOrder],[Price],[EnableOrder]) VALUES(@PartNum,@Type,@VendorID,@Manuf,@Bin,@Remarks,@OnHand,@Min,@Max,@Price,@EnableOrder)";
            // Exactly one row must be affected; any other count throws, and the click handler
            // shows the message.
            if (SQLFunctions.UpdateTablesWithParams(myStaticVar.ConnStrTWMDB, cmdText, new SqlParameter("@PartNum", partNum), new SqlParameter("@Type", Category ?? ""),
                    new SqlParameter("@VendorID", PartVendorID), new SqlParameter("@Manuf", manuf),
                    new SqlParameter("@Bin", TxtBox[BinIdx].Text.Trim()), new SqlParameter("@Remarks", TxtBox[RemarkIdx].Text.Trim()),
                    new SqlParameter("@OnHand", onHand), new SqlParameter("@Min", min), new SqlParameter("@Max", max),
                    new SqlParameter("@Price", price), new SqlParameter("@EnableOrder", EnableOrder)) != 1)
            {
                throw new Exception("Failed to save data!");
            }
            PartNumber = partNum;
            // This is logged only after the write succeeded, and IsEdit picks the wording.
            myFunctionModel.SaveEventLog((IsEdit ? "Edit part [" : "Create part [") + partNum + "]", "");
            return true;
        }

        #endregion

        #region Events
        private void PartNumCreat_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // RectArray 0 is save, 1 opens help under IndexableForm's name, 2 exits and 3
                // returns; a tap anywhere else goes to the on-screen keyboard.
                if (RectArray[0].IsInside(x, y))
                {
                    // A visible NSavepic means nothing differs from the loaded values, so the tap
                    // does nothing. When Save returns false, the form stays open with its message.
                    if (!NSavepic.Visible && Save())
                    {
                        // SaveReturn is set only after a successful save, before Close.
                        SaveReturn = true;
                        Close();
                    }
                }
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(typeof(IndexableForm).Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else
                    KeyBdEditBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PartNumCreat_MouseMove(object sender, MouseEventArgs e)
        {
            // Outside the four hit areas, the keyboard base sets the cursor.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) ||
                RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                KeyBdMouseMove(e.X, e.Y);
        }

        private void TxtBox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            // The tapped box becomes the keyboard's target.
            myTxtBox = (TextBoxEx)sender;
        }

        private void TxtBox_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke re-runs the comparison with OrgValues.
            UpdateSavePic();
        }

        private void AutoOrderLab_Click(object sender, EventArgs e)
        {
            // The toggle changes only this field; it reaches the database on Save.
            EnableOrder = EnableOrder == "On" ? "Off" : "On";
            ShowAutoOrder();
            UpdateSavePic();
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
        /// Each label is added to Controls here, so callers only set its text or style.
        /// </summary>
        private Label NewLabel(int x, int y, int width)
        {
            Label lab = new Label();
            lab.BackColor = Color.Transparent;
            lab.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lab.Location = new Point(x, y);
            lab.Size = new Size(width, 30);
            lab.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(lab);
            return lab;
        }

        /// <summary>
        /// Boxes 0 to 3 sit at x 28 and boxes 4 to 7 at x 420, each with its caption at y 130 + (i
        /// % 4) * 82 and the box 32 lower; for example, index 5 has its caption at (420, 212) and
        /// its box at y 244. The part number and maker allow 30 characters, the rest 100, and the
        /// number boxes start at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.SuspendLayout();
            // 
            // Text boxes: four text fields on the left, four numbers on the right, each under
            // its caption.
            // 
            this.TxtBox = new TextBoxEx[Caption.Length];
            for (int i = 0; i < Caption.Length; i++)
            {
                int x = i < OnHandIdx ? 28 : 420;
                int y = 130 + (i % 4) * 82;
                NewLabel(x, y, 360).Text = Caption[i];
                this.TxtBox[i] = new TextBoxEx();
                this.TxtBox[i].Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.TxtBox[i].Location = new Point(x, y + 32);
                this.TxtBox[i].MaxLength = i == PartIdx || i == ManufIdx ? 30 : 100;
                this.TxtBox[i].Size = new Size(360, 31);
                this.TxtBox[i].Text = i < OnHandIdx ? "" : "0";
                this.TxtBox[i].Click += new EventHandler(this.TxtBox_Click);
                this.TxtBox[i].TextChanged += new EventHandler(this.TxtBox_TextChanged);
                this.Controls.Add(this.TxtBox[i]);
            }
            this.CategoryLab = NewLabel(28, 30, 360);
            this.VendorLab = NewLabel(28, 70, 360);
            this.AutoOrderLab = NewLabel(420, 70, 200);
            this.AutoOrderLab.BorderStyle = BorderStyle.FixedSingle;
            this.AutoOrderLab.Cursor = Cursors.Hand;
            this.AutoOrderLab.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoOrderLab.Click += new EventHandler(this.AutoOrderLab_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabStop = false;
            // 
            // PartNumCreat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Name = "PartNumCreat";
            this.Text = "PartNumCreat";
            this.Load += new EventHandler(this.PartNumCreat_Load);
            this.Click += new EventHandler(this.PartNumCreat_Click);
            this.MouseMove += new MouseEventHandler(this.PartNumCreat_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
