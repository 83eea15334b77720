/*
 * Loads one Vendor row by the VendorID passed in, lets the user edit it in six text boxes, and
 * writes it back with a single UPDATE or blanks it on delete. ReadDataFromDB fills the working
 * string fields, StoreOrgValues copies them into the Org* snapshot, and InitialFormTextBox pushes
 * them into the boxes. From then on txtChangedFn copies every edit back into its field, and
 * UpdateSavePic hides NSavepic whenever any field differs from its snapshot. Form clicks are
 * hit-tested against rectangles: save, exit, return, delete, or else passed on to
 * KeyBdEditBaseClick. Save acts only while NSavepic is hidden, and a name change is refused when
 * ToolCarb rows link to the vendor under its original name.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    public partial class VendorCreatFrm : CaldeVo.Common.KeyBoardEditBase
    {
        /// <summary>
        /// No initializer, so this stays null until StoreOrgValues runs during Load; after that it
        /// is "" when the form was opened for a VendorID whose row has no name.
        /// </summary>
        private string OrgVendorName;
        /// <summary>
        /// Working copies of the six columns, kept in step with the text boxes by txtChangedFn and
        /// written out by SetCmdText.
        /// </summary>
        private string VendorName = "";
        private string Address = "";
        private string City = "";
        private string Province = "";
        private string Phone = "";
        private string Email = "";
        /// <summary>
        /// Snapshot of the fields as last loaded, saved or deleted; UpdateSavePic compares against
        /// these to decide whether there are unsaved changes.
        /// </summary>
        private string OrgAddress = "";
        private string OrgCity = "";
        private string OrgProvince = "";
        private string OrgPhone = "";
        private string OrgEmail = "";
        /// <summary>
        /// Every read, update and delete in this form is keyed on this ID; delete blanks the row
        /// rather than removing it, so the ID stays valid for a later save.
        /// </summary>
        private int VendorID;

        /// <summary>
        /// Holds only DelRect after myInitial; it is passed by ref to Co_ordinateInitial, so the
        /// rectangle used for hit tests is whatever that call leaves in slot 0.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle DelRect = new MyRectangle(543, 343, 98, 100);
        /// <summary>
        /// Filled by GetPartNum during delete with the ToolCarb part numbers that point at this
        /// vendor.
        /// </summary>
        private List<string> PartNumList = new List<string>();

        /// <summary>
        /// Only stores the ID here; no database access happens until the Load event.
        /// </summary>
        public VendorCreatFrm(int VendorID)
        {
            InitializeComponent();
            this.VendorID = VendorID;
        }

        #region Set Form Style
        //Add extra style to set the form in to no flash mode
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style the base class already set and only adds the
                // composited bit, which makes Windows paint the form and its children off-screen.
                cp.ExStyle |= 0x2000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region Global Methods
        /// <summary>
        /// Initialize all buttons
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { DelRect };
            // Must run before any click or mouse-move handler, because those index myRectArray[0]
            // directly.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void StoreOrgValues()
        {
            OrgVendorName = VendorName;
            OrgAddress = Address;
            OrgCity = City;
            OrgProvince = Province;
            OrgPhone = Phone;
            OrgEmail = Email;
        }

        /// <summary>
        /// Escape a value for use inside a quoted SQL string literal
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Doubling each apostrophe keeps the value inside the quoted literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion

        #region Form Local Events

        private void VendorCreatFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: StoreOrgValues must run after ReadDataFromDB and before
                // InitialFormTextBox, so that filling the boxes compares against matching
                // snapshots and leaves NSavepic visible (no unsaved changes).
                myInitial();
                myFunctionModel.GetNSavePic(NSavepic);
                ReadDataFromDB();
                StoreOrgValues();
                // An empty name, including the case where no row matched the ID, opens the form
                // with the name box editable; otherwise the name is locked.
                if (OrgVendorName != "")
                {
                    textBox1.Enabled = false; //Not allowed to change Vendor name
                    InitialFormTextBox();
                    //Limit KeyBoard editor to edit Address textbox only
                    myTxtBox = textBox2;
                }
                else
                {
                    textBox1.Enabled = true; //It will allow user to input Vendor name
                    InitialFormTextBox();
                    myTxtBox = textBox1;
                }

                // Both branches end here so keyboard editing targets the chosen box with the caret
                // at the end of its text.
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
            finally
            {
                // Runs even when loading failed, so the background is set whatever happened above;
                // its own errors also go to MsgLab.
                SetBkgImage();
            }
        }
        private void InitialFormTextBox()
        {
            // Each assignment can raise TextChanged, which writes the same value back into its
            // field and re-runs UpdateSavePic.
            textBox2.Text = Address;
            textBox3.Text = City;
            textBox4.Text = Province;
            textBox5.Text = Phone;
            textBox6.Text = Email;
            textBox1.Text = VendorName;

        }
        private void ReadDataFromDB()
        {
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sbCmd = new StringBuilder();
                // Returns the six columns in the order the reader loop reads them by index 0 to 5.
                sbCmd.Append("SELECT [Name],[Address],[City],[State],[Telephone],[Email] FROM [dbo].[");
                sbCmd.Append("Vendor");
                sbCmd.Append("] WHERE [VendorID]='");
                sbCmd.Append(VendorID);
                sbCmd.Append("'");


                SqlCommand myCmd = myConn.CreateCommand();
                myCmd.CommandText = sbCmd.ToString();

                myConn.Open();
                using (SqlDataReader myReader = myCmd.ExecuteReader())
                {
                    // If several rows match, each overwrites the fields and the last one read
                    // wins; if none match, the fields keep their "" defaults.
                    while (myReader.Read())
                    {
                        VendorName = myConvertor.ToString(myReader[0]);
                        Address = myConvertor.ToString(myReader[1]);
                        City = myConvertor.ToString(myReader[2]);
                        Province = myConvertor.ToString(myReader[3]);
                        Phone = myConvertor.ToString(myReader[4]);
                        Email = myConvertor.ToString(myReader[5]);
                    }
                    myReader.Close();
                }
                myConn.Close();
            }
        }
        /// <summary>
        /// Set up form background image
        /// </summary>
        private void SetBkgImage()
        {
            //加载背景
            //Set background image
            try
            {
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\VCP.jpg");

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }
        private string SetCmdText()
        {
            // Builds one UPDATE that writes all six fields, each passed through SqlQuote, for the
            // row with this VendorID; unchanged fields are written too.
            StringBuilder sbCmd = new StringBuilder();

            sbCmd.Append("UPDATE [dbo].[");
            sbCmd.Append("Vendor");
            sbCmd.Append("] SET [Name]='");
            sbCmd.Append(SqlQuote(VendorName));
            sbCmd.Append("' , [Address]= '");
            sbCmd.Append(SqlQuote(Address));
            sbCmd.Append("' , [City]= '");
            sbCmd.Append(SqlQuote(City));
            sbCmd.Append("' , [State]= '");
            sbCmd.Append(SqlQuote(Province));
            sbCmd.Append("' , [Telephone]= '");
            sbCmd.Append(SqlQuote(Phone));
            sbCmd.Append("' , [Email]= '");
            sbCmd.Append(SqlQuote(Email));
            sbCmd.Append("' WHERE [VendorID]= '");
            sbCmd.Append(VendorID);
            sbCmd.Append("'");

            return sbCmd.ToString();
        }
        /// <summary>
        /// Save or change Vendor record in DB
        /// </summary>
        /// <returns>return true if executed</returns>
        private bool Save()
        {
            bool b = false;
            // An empty email is accepted without validation; a non-empty one that fails validation
            // stops the save with a message and returns false before any SQL runs.
            if (Email != "")
            {
                if (myFunctionModel.validateEmailInput(Email) == false)
                {
                    MsgLab.Text = "Failed to save \"Email\"!";
                    return false;
                }
            }

            string cmdTxt = SetCmdText();
            // Success is counted only when exactly one row changed; any other count throws, and
            // the form's click handler shows that message in MsgLab.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt) == 1)
            {
                b = true;
                StringBuilder sbLog = new StringBuilder();
                sbLog.Append("Save or change Vendor [");
                sbLog.Append(VendorID);
                sbLog.Append("] information");
                myFunctionModel.SaveEventLog(sbLog.ToString(), "");
            }
            else
            {
                throw new Exception("Failed to save data!");
            }

            return b;
        }
        /// <summary>
        /// Check if Vendor's name in DB has been linked to ToolCarb
        /// </summary>
        /// <returns>True if Vendor was linked to ToolCarb (It means the vendor can't be changed) 
        ///          False, no linkship was found and Vendor can be changed</returns>
        private bool CheckVendorLinkship()
        {
            // Joins ToolCarb to Vendor on VendorID and filters by the original name, not by this
            // form's ID, so links to any Vendor row carrying that name count. For example, with
            // two ToolCarb rows pointing at such a row the count is 2 and the method returns true.
            bool b = false;
            Int32 count;
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sbCmd = new StringBuilder();
                sbCmd.Append("SELECT COUNT(*) FROM [dbo].[");
                sbCmd.Append("ToolCarb");
                sbCmd.Append("],[dbo].[");
                sbCmd.Append("Vendor");
                sbCmd.Append("] WHERE [ToolCarb].[VendorID]=[Vendor].[VendorID] AND [Vendor].[Name]='");
                sbCmd.Append(SqlQuote(OrgVendorName));
                sbCmd.Append("'");

                SqlCommand myCmd = myConn.CreateCommand();
                myCmd.CommandText = sbCmd.ToString();
                myConn.Open();
                count = myConvertor.ToInt32(myCmd.ExecuteScalar());
                myConn.Close();

                if (count > 0)
                {
                    b = true;
                }
            }

            return b;
        }
        /// <summary>
        /// Return command text for delete a vendor
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string DelVendorCmdText(int ID)
        {
            // Blanks all six text columns but keeps the row and its VendorID, so the ID can be
            // reused by a later save from this form.
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append("UPDATE [dbo].[");
            sbCmd.Append("Vendor");
            sbCmd.Append("] SET [Name]='',[Address]='',[City]='',[State]='',[Telephone]='',[Email]=''");
            sbCmd.Append(" WHERE [VendorID]= '");
            sbCmd.Append(ID);
            sbCmd.Append("'");

            return sbCmd.ToString();
        }
        //Get part number from db and save them into PartNumList
        private void GetPartNum(int ID)
        {
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand myCmd = myConn.CreateCommand();
                // The query text comes from SQLFunctions.CmdSelect with ToolCarb, PartNum,
                // VendorID and this ID; each returned value is appended to PartNumList.
                myCmd.CommandText = SQLFunctions.CmdSelect("ToolCarb", "PartNum", "VendorID", ID.ToString());

                myConn.Open();
                using (SqlDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        PartNumList.Add(myConvertor.ToString(myReader[0]));
                    }
                    myReader.Close();
                }
                myConn.Close();
            }
        }
        /// <summary>
        /// Return command text for update ToolCarb.PartNum's VendorID to 8 (none)
        /// </summary>
        /// <param name="partNum">given PartNum</param>
        /// <returns>return command text</returns>
        private string UpdateVdIDCmdText(string partNum)
        {
            // Produces one UPDATE per part number, setting VendorID to the literal '8'; DelVendor
            // joins several of these into one batch.
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append("UPDATE [dbo].[");
            sbCmd.Append("ToolCarb");
            sbCmd.Append("] SET [VendorID] = '8' WHERE [PartNum]= '");
            sbCmd.Append(SqlQuote(partNum));
            sbCmd.Append("'");

            return sbCmd.ToString();
        }
        //Return command text for Select Count(*) from a given table where the given name 
        private string CmdGetCount(string table, string Name)
        {
            // Matches the given name against a [Vendor] column, so the OrderPart and Shipment
            // tables are checked by vendor name rather than by ID.
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append("SELECT COUNT(*) FROM [dbo].[");
            sbCmd.Append(table);
            sbCmd.Append("] WHERE [Vendor] = '");
            sbCmd.Append(SqlQuote(Name));
            sbCmd.Append("'");

            return sbCmd.ToString();
        }

        /// <summary>
        /// Delete Vendor, set its properties to empty in table Vendor
        /// </summary>
        private void DelVendor()
        {
            //Check OrderPart and Shipment to see if Vendor has odrers
            string cmdTxt;
            // Both counts use OrgVendorName, the name as loaded, so unsaved edits in the name box
            // do not affect the check.
            cmdTxt = CmdGetCount("OrderPart", OrgVendorName);//OrderPart
            Int32 OrderCount = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB));

            cmdTxt = CmdGetCount("Shipment", OrgVendorName);//Shipment
            Int32 ShipCount = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB));

            // Any order or shipment row blocks the delete before the confirmation dialog is even
            // shown.
            if (OrderCount > 0 || ShipCount > 0)
            {
                //can't delete a vendor if the vendor has orders
                MsgLab.Text = "Not allowed to delete a vendor who has an order or orders!";
                return;
            }

            // Any result other than Yes leaves the database and the form unchanged.
            DialogResult dr = YesNoForm.Show();
            if (dr == DialogResult.Yes)
            {
                 //execute delete
                cmdTxt = DelVendorCmdText(VendorID);
                // As in Save, exactly one affected row is required; otherwise the exception below
                // reaches the click handler's catch.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt) == 1)
                {
                    //empty all fields
                    textBox1.Text = string.Empty;
                    // The boxes are cleared and the name box is unlocked and focused for editing,
                    // so the same row can be refilled and saved as a new vendor under the same ID.
                    textBox2.Text = string.Empty;
                    textBox3.Text = string.Empty;
                    textBox4.Text = string.Empty;
                    textBox5.Text = string.Empty;
                    textBox6.Text = string.Empty;

                    textBox1.Enabled = true;
                    myTxtBox = textBox1;
                    editTxtType = EditTextType.TextBox;
                    // Set after the boxes are cleared, because the TextChanged handling of those
                    // assignments can hide NSavepic while the snapshot still holds the old values.
                    NSavepic.Visible = true;
                    StringBuilder sbLog = new StringBuilder();
                    sbLog.Append("Delete Vendor [");
                    sbLog.Append(OrgVendorName);
                    sbLog.Append("]");
                    myFunctionModel.SaveEventLog(sbLog.ToString(), "");
                    //Update ToolCarb.PartNum's VendorID to 8 (none)
                    //Get PartNums from DB
                    GetPartNum(VendorID);
                    // With no linked parts, no ToolCarb update is sent.
                    if (PartNumList.Count > 0)
                    {
                        StringBuilder var = new StringBuilder();
                        foreach (string part in PartNumList)
                        {
                            //update one by one
                            var.AppendLine(UpdateVdIDCmdText(part));
                        }
                        // The commands are separated by line breaks and sent as one batch; the row
                        // count returned for this batch is not checked.
                        cmdTxt = var.ToString();
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);
                    }
                    // Makes the now-empty fields the new snapshot, so OrgVendorName becomes "" and
                    // the delete branch in the click handler stops acting until a name is loaded
                    // or saved again.
                    StoreOrgValues();                    
                }
                else
                {
                    throw new Exception("Failed to delete the vendor!");
                }
            }
        }
        #endregion

        #region Form Non-Local Events
        /// <summary>
        /// Event function for clicking on the form
        /// </summary>
        private void VendorCreatFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int CursorX;
                int CursorY;

                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);
                if (RectArray[0].IsInside(CursorX, CursorY))//Save Button has been pressed
                {
                    // NSavepic is visible when nothing differs from the snapshot, so a click here
                    // with no changes does nothing.
                    if (NSavepic.Visible == false)
                    {
                        // An unchanged name skips the link check; only a rename needs
                        // CheckVendorLinkship.
                        if (OrgVendorName.Equals(VendorName))
                        {
                            if (Save())
                            {
                                ReturnFn();
                            }                            
                        }
                        else if (CheckVendorLinkship())
                        {                            
                            // A rename of a linked vendor is refused: the form hides while the
                            // modal message shows, then the name field and box are restored to the
                            // original name.
                            string msg = "Failed to save! Because this vendor has been linked to consumables, "
                                        + "it is not allowed to change! If you want to change vendor, you must make "
                                        + "sure that the vendor hasn't been linked to any consumable.";
                            ErroMessage dlg = new ErroMessage(msg);
                            this.Hide(); //Hide this form
                            dlg.ShowDialog(this);
                            this.Show(); //Show this form
                            dlg.Dispose();
                            // Restoring the name this way can leave NSavepic hidden if other
                            // fields still differ, so those edits stay pending.
                            VendorName = OrgVendorName;
                            textBox1.Text = VendorName;
                        }
                        else if (Save())
                        {
                            ReturnFn();
                        }
                    }
                }
                else if (RectArray[2].IsInside(CursorX, CursorY))//Exit button has been pressed
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(CursorX, CursorY))//Return button has been pressed
                {
                    ReturnFn();
                }
                else if (myRectArray[0].IsInside(CursorX, CursorY))//Pressed Del button
                {
                    // Delete only acts on a vendor that was loaded or saved with a name; on an
                    // empty form the click is ignored.
                    if (OrgVendorName != string.Empty)
                    {
                        DelVendor();
                    }
                }
                else
                {
                    // Any click outside the four hit areas is handed to the keyboard-editing
                    // logic.
                    KeyBdEditBaseClick(CursorX, CursorY);
                }
            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
        }

        private void VendorCreatFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int CursorX = e.X;
                int CursorY = e.Y;

                // Uses the same hit areas as the click handler through IsActiveRect, so the hand
                // cursor shows exactly where a click has its own action.
                if (IsActiveRect(CursorX, CursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    KeyBdMouseMove(CursorX, CursorY);
                }
            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
        }
        private void txtChangedFn(TextBoxEx tbe)
        {
            try
            {
                // Clears any earlier error as soon as the user types.
                MsgLab.Text = string.Empty;
                //Save the text at same time
                if (tbe == textBox1)
                {
                    VendorName = tbe.Text;
                }
                if (tbe == textBox2)
                {
                    Address = tbe.Text;
                }
                if (tbe == textBox3)
                {
                    City = tbe.Text;
                }
                if (tbe == textBox4)
                {
                    Province = tbe.Text;
                }
                if (tbe == textBox5)
                {
                    Phone = tbe.Text;
                }
                if (tbe == textBox6)
                {
                    Email = tbe.Text;
                }

                // Runs after every edit, so NSavepic always reflects whether any field differs
                // from its snapshot; typing a value back to its original shows it again.
                UpdateSavePic();

            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
        }
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            txtChangedFn((TextBoxEx)sender);
        }

        private void textBox_Click(object sender, EventArgs e)
        {
            try
            {

                MsgLab.Text = string.Empty;
                // Clicking a box makes it the edit target, overriding the choice made during Load.
                myTxtBox = (TextBoxEx)sender;
            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
        }
        private void UpdateSavePic()
        {
            // Exact, case-sensitive string comparison per field; for example, changing City from
            // "Ottawa" to "ottawa" hides NSavepic.
            if (OrgVendorName != VendorName ||
                OrgAddress != Address ||
                OrgCity != City ||
                OrgProvince != Province ||
                OrgPhone != Phone ||
                OrgEmail != Email)
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // RectArray[1] is not tested here or in the click handler, so that area gets neither a
            // hand cursor nor an action from this form.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
            RectArray[2].IsInside(cursorX, cursorY) ||
            RectArray[3].IsInside(cursorX, cursorY) ||
            myRectArray[0].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void VendorCreatFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int CursorX;
                int CursorY;

                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);

                // A double-click on any active area or on KeyBoardRect[56] does nothing; anywhere
                // else it minimizes the window.
                if (IsActiveRect(CursorX, CursorY) || KeyBoardRect[56].IsInside(CursorX, CursorY))
                {
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception myEx)
            {
                MsgLab.Text = myEx.Message;
            }
        }
        #endregion        
    }
}
