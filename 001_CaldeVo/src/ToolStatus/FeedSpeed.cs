/*
 * Edits the feed and speed stored for a tool and the currently selected part material. The
 * constructor picks the data table and the tool ID under which the values live. OldFeed and
 * OldSpeed hold the stored values, and NewFeed and NewSpeed hold the typed ones. NSavepic is
 * visible only while the two pairs match, and that visibility gates both saving and switching
 * material. Saving requires both values above zero and writes the row keyed by tool and material.
 * Touches outside the four buttons go to the keypad handling in PadBaseForm.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Feed and speed of a tool for the selected part material. A wall tool keeps them under its
    /// master (MachingData), a common or bin tool assembly under the assembled tool
    /// (CMTlMachingData / BinTlMachingData), as CheckFeedSpeed reads them. The keypad types into the
    /// touched box; touching the material opens MtrlSelFrm. RectArray: 0 save, 1 help, 2 exit,
    /// 3 return.
    /// </summary>
    public class FeedSpeed : PadBaseForm
    {
        private BasicTool tool;
        /// <summary>
        /// These two fields are set once by Init, and every read and write of feed and speed uses
        /// them.
        /// </summary>
        private string table;
        private string dataToolID;
        private string tlNoText;
        private decimal OldFeed, NewFeed;
        private int OldSpeed, NewSpeed;

        private PictureBox NSavepic;
        private PictureBox ToolTypePic;
        private Label ToolWallNum;
        private Label ToolName;
        private Label MaterialLab;
        private TextBoxEx FeedTxt;
        private TextBoxEx SpeedTxt;

        #region Constructors
        /// <summary>A wall tool; an assembly edits the data of the common or bin tool in it.</summary>
        public FeedSpeed(Tool tool)
        {
            // Assembly type 3 with an assigned tool reads the bin table under AsgndTlID, and type
            // 2 reads the common table. Anything else, including an assembly whose AsgndTn is 0,
            // uses MachingData under MasterTlID.
            if (tool.TlHdAsmby == 3 && tool.AsgndTn > 0)
                Init(tool, "BinTlMachingData", tool.AsgndTlID);
            else if (tool.TlHdAsmby == 2 && tool.AsgndTn > 0)
                Init(tool, "CMTlMachingData", tool.AsgndTlID);
            else
                Init(tool, "MachingData", tool.MasterTlID);
            // This must follow Init, which sets tlNoText to ToolID; wall tools show the type plus
            // number instead, so "A" and 12 give "A12".
            tlNoText = myStaticVar.MachTlTypeChosen + tool.ToolNum;
        }

        public FeedSpeed(CMTool tool)
        {
            Init(tool, "CMTlMachingData", tool.ToolID);
        }

        public FeedSpeed(BinTool tool)
        {
            Init(tool, "BinTlMachingData", tool.ToolID);
        }

        /// <summary>
        /// Init calls InitializeComponent, so each constructor must call it exactly once.
        /// </summary>
        private void Init(BasicTool tool, string table, string dataToolID)
        {
            InitializeComponent();
            this.tool = tool;
            this.table = table;
            this.dataToolID = dataToolID;
            this.tlNoText = tool.ToolID;
        }
        #endregion

        #region Load and data
        private void FeedSpeed_Load(object sender, EventArgs e)
        {
            try
            {
                ToolWallNum.Text = tlNoText;
                ToolName.Text = tool.TlName;
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                myFunctionModel.GetNSavePic(NSavepic);
                ReadFdSpd();
                // The speed box starts as the keypad's target until another box is entered.
                myTxtBox = SpeedTxt;
                editTxtType = EditTextType.TextBox;
                SpeedTxt.Focus();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\FSaedt.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        /// <summary>Reads the values of the selected material; none stored shows 0.</summary>
        private void ReadFdSpd()
        {
            // The material data is read first, so the label and the query below use the current
            // selection.
            SQLFunctions.ReadMaterialData();
            MaterialLab.Text = myStaticVar.SelMaterialStr;
            SQLFunctions.ReadSpeedFeedFromDB(table, dataToolID, out OldFeed, out OldSpeed);
            // Matching New to Old after a read makes the values count as saved.
            NewFeed = OldFeed;
            NewSpeed = OldSpeed;
            myFunctionModel.SetDecimalFormat(FeedTxt, OldFeed);
            SpeedTxt.Text = OldSpeed.ToString();
            UpdateSavePic();
        }

        /// <summary>Updates the material's row, or adds it when the tool has none yet.</summary>
        private void SaveFdSpd()
        {
            // For example, feed 0.15 with speed 0 is rejected and nothing is written.
            if (NewFeed <= 0 || NewSpeed <= 0)
            {
                MsgLab.Text = "Feed and speed must both be greater than 0!";
                return;
            }
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[" + table + "] SET [Feed] = @Feed, [Speed] = @Speed WHERE [ToolID] = @ToolID AND [PMaterialID] = @PMaterialID";
                cmd.Parameters.AddWithValue("@Feed", NewFeed);
                cmd.Parameters.AddWithValue("@Speed", NewSpeed);
                cmd.Parameters.AddWithValue("@ToolID", dataToolID);
                cmd.Parameters.AddWithValue("@PMaterialID", myStaticVar.SelMaterialID);
                conn.Open();
                // Zero updated rows means this tool has no row for the material yet, so the same
                // parameters are used for an insert.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO [dbo].[" + table + "] ([ToolID],[PMaterialID],[Feed],[Speed]) VALUES (@ToolID, @PMaterialID, @Feed, @Speed)";
                    cmd.ExecuteNonQuery();
                }
            }
            // The written values become the stored ones, which makes NSavepic visible again.
            OldFeed = NewFeed;
            OldSpeed = NewSpeed;
            tool.SaveLastUserHandleTl();
            myFunctionModel.SaveEventLog("Save feed [" + NewFeed + "] and speed [" + NewSpeed + "] of tool [" + tlNoText + "] for material ["
                                         + myStaticVar.SelMaterialStr + "]", tool.ToolNum.ToString());
            UpdateSavePic();
        }

        private void UpdateSavePic()
        {
            // Visible means there is nothing unsaved.
            NSavepic.Visible = (OldFeed == NewFeed && OldSpeed == NewSpeed);
        }

        private void FeedTxt_TextChanged(object sender, EventArgs e)
        {
            // When either check stops the input, NewFeed keeps its last value and the save picture
            // is not updated.
            if (myFunctionModel.ChkDotTextBoxEx(sender) || !myFunctionModel.ChkCommaInputForDecimal(FeedTxt))
                return;
            // A failed conversion shows its message, and NewFeed keeps its previous value.
            try { NewFeed = myConvertor.ToDecimal(FeedTxt.Text); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            UpdateSavePic();
        }

        private void SpeedTxt_TextChanged(object sender, EventArgs e)
        {
            try { NewSpeed = myConvertor.ToInt32(SpeedTxt.Text); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            UpdateSavePic();
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            // The box the user entered becomes the target of keypad input.
            myTxtBox = (TextBoxEx)sender;
            editTxtType = EditTextType.TextBox;
        }
        #endregion

        #region Touch
        private void MaterialLab_Click(object sender, EventArgs e)
        {
            try
            {
                // While values are unsaved, switching material is refused, because ReadFdSpd would
                // overwrite the typed values with the new material's stored ones.
                if (!NSavepic.Visible)
                {
                    MsgLab.Text = "Save or return first; the values belong to material [" + MaterialLab.Text + "]!";
                    return;
                }
                // The chooser opens just below the material label, at the form's location plus the
                // label's offset.
                MtrlSelFrm frm = new MtrlSelFrm(Location.X + MaterialLab.Left, Location.Y + MaterialLab.Bottom);
                frm.ShowDialog(this);
                frm.Dispose();
                ReadFdSpd();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FeedSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // Saving runs only when something differs from the stored values.
                    if (!NSavepic.Visible)
                        SaveFdSpd();
                }
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help("FeedSpeed", this);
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

        private void FeedSpeed_MouseMove(object sender, MouseEventArgs e)
        {
            // The four buttons get a hand cursor; everywhere else the keypad code decides the
            // cursor.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y)
                || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                PadMouseMove(e.X, e.Y);
        }
        #endregion

        #region Designer
        private static Label NewLabel(string text, int x, int y, int w, float size)
        {
            Label lab = new Label();
            lab.BackColor = Color.Transparent;
            lab.Font = new Font("Microsoft Sans Serif", size);
            lab.Location = new Point(x, y);
            lab.Size = new Size(w, 32);
            lab.Text = text;
            lab.TextAlign = ContentAlignment.MiddleLeft;
            return lab;
        }

        private static TextBoxEx NewBox(int x, int y)
        {
            TextBoxEx box = new TextBoxEx();
            box.BorderStyle = BorderStyle.None;
            box.Font = new Font("Microsoft Sans Serif", 18F);
            box.Location = new Point(x, y);
            box.Size = new Size(150, 28);
            box.TextAlign = HorizontalAlignment.Center;
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.NSavepic = new PictureBox();
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Size = new Size(81, 72);
            this.ToolTypePic = new PictureBox();
            this.ToolTypePic.BackColor = Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.ToolTypePic.Location = new Point(165, 137);
            this.ToolTypePic.Size = new Size(220, 200);
            this.ToolWallNum = NewLabel("", 214, 344, 130, 12F);
            this.ToolWallNum.BackColor = Color.White;
            this.ToolName = NewLabel("", 415, 28, 310, 15.75F);
            this.MaterialLab = NewLabel("", 515, 137, 264, 14.25F);
            this.MaterialLab.BackColor = Color.White;
            this.MaterialLab.Cursor = Cursors.Hand;
            this.MaterialLab.Click += new EventHandler(this.MaterialLab_Click);
            this.FeedTxt = NewBox(515, 216);
            this.FeedTxt.TextChanged += new EventHandler(this.FeedTxt_TextChanged);
            this.FeedTxt.Enter += new EventHandler(this.TextBox_Enter);
            this.SpeedTxt = NewBox(515, 296);
            this.SpeedTxt.TextChanged += new EventHandler(this.SpeedTxt_TextChanged);
            this.SpeedTxt.Enter += new EventHandler(this.TextBox_Enter);
            this.Controls.Add(NewLabel("Material", 415, 137, 100, 12F));
            this.Controls.Add(NewLabel("Feed", 415, 214, 100, 12F));
            this.Controls.Add(NewLabel("Speed", 415, 294, 100, 12F));
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolWallNum);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.MaterialLab);
            this.Controls.Add(this.FeedTxt);
            this.Controls.Add(this.SpeedTxt);
            this.ClientSize = new Size(1024, 768);
            this.Name = "FeedSpeed";
            this.Text = "FeedSpeed";
            this.Load += new EventHandler(this.FeedSpeed_Load);
            this.Click += new EventHandler(this.FeedSpeed_Click);
            this.MouseMove += new MouseEventHandler(this.FeedSpeed_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
