/*
 * Shows and edits the tap pitch of one tool, stored as a value plus a pitch type that is either
 * inch (TPI) or metric. The tool ID prefix picks the tool kind, and the kind picks both the
 * description table and the pitch table. On load the stored pitch is copied into the Old and New
 * fields. Text edits change NewPitch, and the pitch picture flips the type using 25.4 mm per inch.
 * NSavepic is hidden while New differs from Old, and only then does a click on the save region
 * update the row (or insert one), record the user name and write an event log entry.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class InputTPIFrm : PadBaseForm
    {
        /// <summary>
        /// These values are what gets written to the PitchType column. InchPitch shows the TPI
        /// image and mmPitch the TPm image.
        /// </summary>
        private const Int32 InchPitch = 0;
        private const Int32 mmPitch = 1;

        private String toolID;
        private String toolPic;
        private TlType myTlType;

        /// <summary>
        /// These mirror what is stored in the database, or the defaults when the tool has no row.
        /// UpdateSavePic compares them with PitchType/NewPitch to decide whether a save is pending.
        /// </summary>
        private Int32 OldPitchType;
        private Decimal OldPitch;

        /// <summary>
        /// These hold the pitch as currently edited. They are copied into the Old fields only after
        /// a successful save.
        /// </summary>
        private Int32 PitchType;
        private Decimal NewPitch;

        private IContainer components;
        private PictureBox NSavepic;
        private RichTextBox ToolDisc;
        private Label ToolName;
        private PictureBox ToolTypePic;
        private Label ToolWallNum;
        private Label ToolUserLabel;
        private PictureBox PitchPic;
        private TextBoxEx TPITextBox;

        public InputTPIFrm(String toolID, String toolPic)
        {
            InitializeComponent();
            this.toolID = toolID;
            this.toolPic = toolPic;
            // "BT" is tested before "C", and any other ID counts as a tool-wall tool. For example,
            // "BT05" gives BinTl and "C12" gives CMTool.
            if (toolID.StartsWith("BT"))
                this.myTlType = TlType.BinTl;
            else if (toolID.StartsWith("C"))
                this.myTlType = TlType.CMTool;
            else
                this.myTlType = TlType.ToolWall;
        }

        /// <summary>
        /// A failure to load the image is shown in MsgLab rather than thrown.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\FSedt-B.jpg");
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        /// <summary>
        /// The table name is concatenated into the SQL text, while toolID goes in as a parameter,
        /// so callers pass only the fixed table names used in this form. Only the first row read is
        /// used. With no row, the type defaults from myStaticVar.UnitType ("inch" gives InchPitch,
        /// anything else gives mmPitch) and the pitch defaults to 0.
        /// </summary>
        private void ReadPitchFromDB(String table, String toolID)
        {
            using (SqlConnection con = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strSelCmd = new StringBuilder();
                strSelCmd.Append("SELECT [PitchValue],[PitchType] FROM [dbo].[");
                strSelCmd.Append(table);
                strSelCmd.Append("] WHERE [ToolID]=@ToolID");

                SqlCommand myCmd = con.CreateCommand();
                myCmd.CommandText = strSelCmd.ToString();
                myCmd.Parameters.AddWithValue("@ToolID", toolID);
                con.Open();
                using (SqlDataReader rd = myCmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        OldPitch = myConvertor.ToDecimal(rd[0]);
                        OldPitchType = myConvertor.ToInt32(rd[1]);
                        NewPitch = OldPitch;
                        PitchType = OldPitchType;
                        // The format shows at least one and at most three decimals: 20 gives
                        // "20.0" and 1.27 gives "1.27". Setting Text raises
                        // TPITextBox_TextChanged, which may reassign NewPitch from the shown text.
                        TPITextBox.Text = NewPitch.ToString("###0.0##");
                    }
                    else
                    {
                        if (myStaticVar.UnitType == "inch")
                            OldPitchType = InchPitch;
                        else
                            OldPitchType = mmPitch;
                        OldPitch = 0;
                        NewPitch = 0;
                        PitchType = OldPitchType;
                        TPITextBox.Text = "0.00";
                    }
                    rd.Close();
                }
                con.Close();
            }
        }

        /// <summary>
        /// The description and pitch are read for the table pair that matches the tool kind.
        /// SetPitchPic runs after the read because it depends on PitchType. TPITextBox is then
        /// placed in the inherited myTxtBox/editTxtType fields with the cursor at the end. The
        /// background is set in finally, so it is applied even when a database read throws.
        /// </summary>
        private void InputTPIFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.ToolWallNum.Text = toolID;
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(toolPic), MsgLab);
                myFunctionModel.GetNSavePic(NSavepic);
                if (myTlType == TlType.BinTl)
                {
                    this.ToolDisc.Text = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Description", "ToolID", toolID), myStaticVar.ConnStrTWMDB).ToString();
                    this.ReadPitchFromDB("BinTlTapPitch", toolID);
                }
                else if (myTlType == TlType.CMTool)
                {
                    this.ToolDisc.Text = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Description", "ToolID", toolID), myStaticVar.ConnStrTWMDB).ToString();
                    this.ReadPitchFromDB("CMTlTapPitch", toolID);
                }
                else
                {
                    this.ToolDisc.Text = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Tool", "Description", "ToolID", toolID), myStaticVar.ConnStrTWMDB).ToString();
                    this.ReadPitchFromDB("TapPitch", toolID);
                }
                SetPitchPic();

                myTxtBox = TPITextBox;
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
            finally
            {
                this.SetBkgImage();
            }
        }
        /// <summary>
        /// Returns the affected row count. A result of 0 means the tool has no row yet, which
        /// SavePitch handles by inserting one.
        /// </summary>
        private Int32 UpdatePitch(String table, String toolID)
        {
            Int32 retVal = 0;
            using (SqlConnection con = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strUpdCmd = new StringBuilder();
                strUpdCmd.Append("UPDATE [dbo].[");
                strUpdCmd.Append(table);
                strUpdCmd.Append("] SET [PitchValue]= @PitchValue");
                strUpdCmd.Append(" ,[PitchType]= @PitchType");
                strUpdCmd.Append(" WHERE [ToolID]= @ToolID");

                SqlCommand myCmd = con.CreateCommand();
                myCmd.CommandText = strUpdCmd.ToString();
                myCmd.Parameters.AddWithValue("@PitchValue", NewPitch);
                myCmd.Parameters.AddWithValue("@PitchType", PitchType);
                myCmd.Parameters.AddWithValue("@ToolID", toolID);
                con.Open();
                retVal = myCmd.ExecuteNonQuery();
                con.Close();
            }
            return retVal;
        }
        /// <summary>
        /// An update of exactly one row syncs Old with New, reformats the text box, stores the user
        /// name and logs tlNum. A result of 0 inserts a new row instead, and a failed insert
        /// throws, which the click handler shows in MsgLab. Any other count leaves the state
        /// unchanged.
        /// </summary>
        private void SavePitch(String table, String toolID, String tlNum)
        {
            Int32 retVal = this.UpdatePitch(table, toolID);
            if (retVal == 1)
            {
                myFunctionModel.SetDecimalFormat(TPITextBox, NewPitch);
                OldPitch = NewPitch;
                OldPitchType = PitchType;
                this.SaveToolUsername(table);
                myFunctionModel.SaveEventLog(this.SavePictchEventLog(tlNum), tlNum.ToString());
                return;
            }
            if (retVal == 0)
            {
                if (SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, table, "ToolID", "PitchValue", "PitchType", toolID, NewPitch.ToString(), PitchType.ToString()) == 1)
                {
                    OldPitch = NewPitch;
                    OldPitchType = PitchType;
                    this.SaveToolUsername(table);
                    myFunctionModel.SaveEventLog(this.SavePictchEventLog(tlNum), tlNum.ToString());
                    return;
                }
                throw new Exception("Failed to save data!");
            }
        }
        /// <summary>
        /// Builds the log text. For example, NewPitch 1.27 on tool "C12" gives "Save Pitch [1.27]
        /// for Common Tool [C12]".
        /// </summary>
        private String SavePictchEventLog(String tlNum)
        {
            StringBuilder test = new StringBuilder();
            test.Append("Save Pitch [");
            test.Append(NewPitch);
            if (myTlType == TlType.CMTool)
                test.Append("] for Common Tool [");
            else if (myTlType == TlType.BinTl)
                test.Append("] for Bin Tool [");
            else
                test.Append("] for tool-wall tool [");
            test.Append(toolID);
            test.Append("]");
            return test.ToString();
        }
        /// <summary>
        /// Writes the current user's name to the tool's row in the given pitch table. For a
        /// tool-wall tool whose first two characters equal myStaticVar.MachTlTypeChosen, the
        /// in-memory tool entry is updated too. Errors are caught here, so a failed name update
        /// leaves the already saved pitch in place and only shows the message.
        /// </summary>
        private void SaveToolUsername(String table)
        {
            try
            {
                //Update Tool Username
                String sqlCmd;
                sqlCmd = sqlCmd = SQLFunctions.CmdUpdateOneVal(table, "Username",TWformObject.Instance.user.Name, "ToolID", toolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd) == 1)
                    if (myTlType == TlType.ToolWall)
                        if (myStaticVar.MachTlTypeChosen == toolID.Substring(0, 2))
                        {
                            // The number after the two-character prefix is 1-based, so a suffix of
                            // "07" updates tool[6].
                            Int32 localTlNum = myConvertor.ToInt16(toolID.Substring(2));
                            TWformObject.Instance.tool[localTlNum - 1].Username = TWformObject.Instance.user.Name;
                        }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        /// <summary>
        /// Hit regions are tested in order and the first match wins. Region 0 saves only while
        /// NSavepic is hidden, meaning a change is pending. The log number drops one character for
        /// common tools and two for the other kinds. Region 1 is ignored, 2 exits and 3 returns.
        /// Any other point goes to PadBaseClick, after which the save picture is refreshed.
        /// </summary>
        private void InputTPIFrm_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    if (NSavepic.Visible == false)
                    {
                        if (myTlType == TlType.CMTool)
                            this.SavePitch("CMTlTapPitch", toolID, toolID.Substring(1));
                        else if (myTlType == TlType.BinTl)
                            this.SavePitch("BinTlTapPitch", toolID, toolID.Substring(2));
                        else
                            this.SavePitch("TapPitch", toolID, toolID.Substring(2));
                        // After a successful save Old equals New, so this shows NSavepic again.
                        UpdateSavePic();
                    }
                    return;
                }
                if (RectArray[1].IsInside(cursorX, cursorY))
                    return;
                if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    this.ExitFn();
                    return;
                }
                if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    this.ReturnFn();
                    return;
                }
                this.PadBaseClick(cursorX, cursorY);
                UpdateSavePic();

            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        /// <summary>
        /// Region 1 is left out, matching the click handler that ignores it, so no hand cursor
        /// appears there.
        /// </summary>
        private bool IsActiveRect(Int32 cursorX, Int32 cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
               RectArray[2].IsInside(cursorX, cursorY) ||
               RectArray[3].IsInside(cursorX, cursorY))
                return true;
            return false;
        }
        /// <summary>
        /// A double click outside the active regions and PadRect[16] minimizes the form.
        /// </summary>
        private void InputTPIFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Int32 cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (!(IsActiveRect(cursorX, cursorY) || PadRect[16].IsInside(cursorX, cursorY)))
                    WindowState = FormWindowState.Minimized;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        private void InputTPIFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Int32 cursorX = e.X;
                Int32 cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    PadMouseMove(cursorX, cursorY);
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        private void SetPitchPic()
        {
            if (PitchType == InchPitch)
                PitchPic.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TPI.jpg");
            else
                PitchPic.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TPm.jpg");
        }
        /// <summary>
        /// Converts between threads per inch and mm pitch, since both are 25.4 divided by the
        /// other. For example, 20 TPI gives 1.27 mm and 1.27 mm gives 20 TPI. A zero value returns
        /// 0 instead of dividing by zero.
        /// </summary>
        private Decimal ToglePitch(decimal value)
        {
            Decimal result = 0;

            if (value != 0)
                result = 25.4M / value;

            return result;
        }
        /// <summary>
        /// The shown value is always derived from OldPitch, not from the current edit. Flipping
        /// back to the stored type restores the stored value, and flipping away shows the stored
        /// value converted. For example, a stored value of 20 TPI shows "1.27" after one flip and
        /// "20.0" after the next, and the text change updates NewPitch.
        /// </summary>
        private void PitchPic_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (PitchType == InchPitch)
                    PitchType = mmPitch;
                else
                    PitchType = InchPitch;

                if (PitchType == OldPitchType)
                    TPITextBox.Text = OldPitch.ToString("###0.0##");
                else
                    TPITextBox.Text = (ToglePitch(OldPitch)).ToString("###0.0##");

                SetPitchPic();
                myTxtBox = TPITextBox;
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
                UpdateSavePic();
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        /// <summary>
        /// A visible NSavepic means there is nothing to save. Hiding it is what enables the save
        /// region in InputTPIFrm_Click.
        /// </summary>
        private void UpdateSavePic()
        {
            if ((PitchType != OldPitchType) || (OldPitch != NewPitch))
                NSavepic.Visible = false;
            else
                NSavepic.Visible = true;
        }
        /// <summary>
        /// Returns early when either input check fails, leaving NewPitch unchanged. Otherwise it
        /// parses the text and refreshes the pending-save state.
        /// </summary>
        private void TPITextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;
                if (!myFunctionModel.ChkCommaInputForDecimal(TPITextBox))
                    return;

                NewPitch = myConvertor.ToDecimal(TPITextBox.Text);
                UpdateSavePic();
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.ToolDisc = new RichTextBox();
            this.ToolName = new Label();
            this.ToolTypePic = new PictureBox();
            this.ToolWallNum = new Label();
            this.ToolUserLabel = new Label();
            this.PitchPic = new PictureBox();
            this.TPITextBox = new TextBoxEx();
            ((ISupportInitialize)(this.NSavepic)).BeginInit();
            ((ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((ISupportInitialize)(this.PitchPic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabIndex = 50;
            this.NSavepic.TabStop = false;
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = Color.White;
            this.ToolDisc.BorderStyle = BorderStyle.None;
            this.ToolDisc.Cursor = Cursors.Default;
            this.ToolDisc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new Point(515, 324);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new Size(264, 129);
            this.ToolDisc.TabIndex = 127;
            this.ToolDisc.Text = "";
            // 
            // ToolName
            // 
            this.ToolName.BackColor = Color.Transparent;
            this.ToolName.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new Point(415, 28);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new Size(310, 39);
            this.ToolName.TabIndex = 128;
            this.ToolName.Text = "Tap";
            this.ToolName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.ToolTypePic.Location = new Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new Size(220, 200);
            this.ToolTypePic.TabIndex = 129;
            this.ToolTypePic.TabStop = false;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = Color.White;
            this.ToolWallNum.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new Point(214, 344);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new Size(130, 35);
            this.ToolWallNum.TabIndex = 130;
            this.ToolWallNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = Color.Transparent;
            this.ToolUserLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new Point(29, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new Size(113, 27);
            this.ToolUserLabel.TabIndex = 131;
            this.ToolUserLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PitchPic
            // 
            this.PitchPic.BackgroundImageLayout = ImageLayout.Center;
            this.PitchPic.Cursor = Cursors.Hand;
            this.PitchPic.Location = new Point(20, 137);
            this.PitchPic.Name = "PitchPic";
            this.PitchPic.Size = new Size(139, 136);
            this.PitchPic.TabIndex = 132;
            this.PitchPic.TabStop = false;
            this.PitchPic.Click += new EventHandler(this.PitchPic_Click);
            // 
            // TPITextBox
            // 
            this.TPITextBox.BorderStyle = BorderStyle.None;
            this.TPITextBox.Cursor = Cursors.Hand;
            this.TPITextBox.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TPITextBox.Location = new Point(32, 206);
            this.TPITextBox.Name = "TPITextBox";
            this.TPITextBox.Size = new Size(116, 28);
            this.TPITextBox.TabIndex = 137;
            this.TPITextBox.TextAlign = HorizontalAlignment.Center;
            this.TPITextBox.TextChanged += new EventHandler(this.TPITextBox_TextChanged);
            // 
            // InputTPIFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.TPITextBox);
            this.Controls.Add(this.PitchPic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.ToolWallNum);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.NSavepic);
            this.Name = "InputTPIFrm";
            this.Text = "InputTPIFrm";
            this.Load += new EventHandler(this.InputTPIFrm_Load);
            this.DoubleClick += new EventHandler(this.InputTPIFrm_DoubleClick);
            this.Click += new EventHandler(this.InputTPIFrm_Click);
            this.MouseMove += new MouseEventHandler(this.InputTPIFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.PitchPic, 0);
            this.Controls.SetChildIndex(this.TPITextBox, 0);
            ((ISupportInitialize)(this.NSavepic)).EndInit();
            ((ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((ISupportInitialize)(this.PitchPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The kind is chosen from the tool ID prefix in the constructor and selects the tables,
        /// the log wording and how many prefix characters are stripped.
        /// </summary>
        private enum TlType
        {
            ToolWall = 0,
            BinTl = 1,
            CMTool = 2
        }
    }
}
