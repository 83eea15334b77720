/*
 * Edits a tool's minimum length and its Emax for the selected material. Old and New value pairs
 * track unsaved edits, and the NSavepic picture is visible while both pairs match, which means
 * there is nothing to save. Load and ReadValues fill both pairs and point the keypad at the
 * minimum length box. Typing updates only the New values, and the save touch writes whichever
 * value changed. Changing the material or coming back from the profile page reloads the values
 * from storage.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Minimum length and Emax (maximum or working length, per material where the tool kind keeps
    /// it per material) of a wall tool, typed on the keypad, with the way into the tool's profile
    /// (ProfileFrm). The minimum length of a tool is shared by its master and aliases (MstTlData, by
    /// tool group); an assembly keeps its own in TlAssembly. RectArray: 0 save, 1 help, 2 exit,
    /// 3 return, 4 tool profile.
    /// </summary>
    public class MinLenFrm : PadBaseForm
    {
        private Tool tool;
        private EmaxHandler emaxHdl;
        /// <summary>
        /// Old holds the stored value and New holds the typed one.
        /// </summary>
        private decimal OldMinLen, NewMinLen, OldEmax, NewEmax;

        private PictureBox NSavepic;
        private PictureBox ToolTypePic;
        private Label ToolWallNum;
        private Label ToolName;
        private Label LengthLab;
        private Label MaterialLab;
        private TextBoxEx MinLenTxt;
        private TextBoxEx EmaxTxt;

        public MinLenFrm(Tool tool)
        {
            InitializeComponent();
            this.tool = tool;
        }

        #region Load and data
        private void MinLenFrm_Load(object sender, EventArgs e)
        {
            try
            {
                ToolWallNum.Text = myStaticVar.MachTlTypeChosen + tool.ToolNum;
                ToolName.Text = tool.TlName;
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                myFunctionModel.GetNSavePic(NSavepic);
                emaxHdl = new EmaxHandler(tool);
                // The Emax box is disabled when the handler finds no Emax table for this tool
                // kind.
                EmaxTxt.Enabled = emaxHdl.TableType != EmaxHandler.EmaxType.None;
                ReadValues();
                // The keypad types into the minimum length box first.
                myTxtBox = MinLenTxt;
                editTxtType = EditTextType.TextBox;
                MinLenTxt.Focus();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MINL.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        private void ReadValues()
        {
            // Material data is read first, because the material label and GetEmax depend on the
            // current selection.
            SQLFunctions.ReadMaterialData();
            MaterialLab.Text = myStaticVar.SelMaterialStr;
            myFunctionModel.SetDecimalFormat(LengthLab, tool.Length);
            // Old and New start out equal, so the form opens with nothing to save.
            OldMinLen = NewMinLen = tool.MinLength;
            OldEmax = NewEmax = emaxHdl.GetEmax();
            myFunctionModel.SetDecimalFormat(MinLenTxt, OldMinLen);
            myFunctionModel.SetDecimalFormat(EmaxTxt, OldEmax);
            UpdateSavePic();
            if (myFunctionModel.TlLenLessThanMinLen(tool.Length, OldMinLen))
            {
                MsgLab.Text = "The tool is shorter than its minimum length!";
            }
        }

        /// <summary>
        /// The minimum length is written first. If that write throws, Emax is not saved. If Emax
        /// fails, the function returns before the log entry, although a changed minimum length is
        /// already stored.
        /// </summary>
        private void SaveValues()
        {
            if (NewMinLen != OldMinLen)
            {
                SaveMinLen();
            }
            if (NewEmax != OldEmax)
            {
                if (!emaxHdl.SaveEmax(NewEmax.ToString()))
                {
                    MsgLab.Text = "Failed to save Emax!";
                    return;
                }
                // Only a successful save updates OldEmax, so a failed Emax stays marked as
                // unsaved.
                OldEmax = NewEmax;
            }
            tool.SaveLastUserHandleTl();
            myFunctionModel.SaveEventLog("Save minimum length [" + NewMinLen + "] and Emax [" + NewEmax + "] of tool ["
                                         + ToolWallNum.Text + "]", tool.ToolNum.ToString());
            UpdateSavePic();
        }

        /// <summary>The in-memory tools of the same group take the value too.</summary>
        private void SaveMinLen()
        {
            // Types 2 and 3 keep a per-assembly row in TlAssembly keyed by the tool's own ID and
            // assigned ID. Other tools update the MstTlData row whose ToolID equals their
            // ToolGroup.
            bool asmbly = tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = asmbly
                    ? "UPDATE [dbo].[TlAssembly] SET [MinLength] = @MinLength WHERE [TlHdID] = @ID AND [CMTlID] = @CMTlID"
                    : "UPDATE [dbo].[MstTlData] SET [MinLength] = @MinLength WHERE [ToolID] = @ID";
                cmd.Parameters.AddWithValue("@MinLength", NewMinLen);
                cmd.Parameters.AddWithValue("@ID", asmbly ? tool.ToolID : tool.ToolGroup);
                // A null assigned ID is sent as "". Only the assembly query uses it.
                cmd.Parameters.AddWithValue("@CMTlID", tool.AsgndTlID ?? "");
                conn.Open();
                // When no row is changed the function throws, and neither memory nor OldMinLen is
                // updated.
                if (cmd.ExecuteNonQuery() < 1)
                {
                    throw new Exception("Failed to save the minimum length!");
                }
            }
            foreach (Tool t in TWformObject.Instance.tool)
            {
                // An assembly updates only itself. Any other tool also updates the loaded tools of
                // its group that have the same TlHdAsmby value.
                if (t != null && (t == tool || (!asmbly && t.ToolGroup == tool.ToolGroup && t.TlHdAsmby == tool.TlHdAsmby)))
                {
                    t.MinLength = NewMinLen;
                }
            }
            OldMinLen = NewMinLen;
        }

        private void UpdateSavePic()
        {
            NSavepic.Visible = (OldMinLen == NewMinLen && OldEmax == NewEmax);
        }

        private void ValueTxt_TextChanged(object sender, EventArgs e)
        {
            // The function returns early when ChkDotTextBoxEx returns true or the comma check
            // fails, so New keeps the last accepted value.
            if (myFunctionModel.ChkDotTextBoxEx(sender) || !myFunctionModel.ChkCommaInputForDecimal((TextBox)sender))
                return;
            if (sender == MinLenTxt)
                NewMinLen = myConvertor.ToDecimal(MinLenTxt.Text);
            else
                NewEmax = myConvertor.ToDecimal(EmaxTxt.Text);
            UpdateSavePic();
        }

        private void ValueTxt_Enter(object sender, EventArgs e)
        {
            // Moving focus to either box makes the keypad type into that box.
            myTxtBox = (TextBoxEx)sender;
            editTxtType = EditTextType.TextBox;
        }
        #endregion

        #region Touch
        private void MaterialLab_Click(object sender, EventArgs e)
        {
            try
            {
                // The drop-down opens just under the material label. Its screen point is the form
                // position plus the label's left and bottom.
                MtrlSelFrm frm = new MtrlSelFrm(Location.X + MaterialLab.Left, Location.Y + MaterialLab.Bottom);
                frm.ShowDialog(this);
                frm.Dispose();
                // Emax is reread for the new material, which drops any typed Emax that was not
                // saved.
                OldEmax = NewEmax = emaxHdl.GetEmax();
                MaterialLab.Text = myStaticVar.SelMaterialStr;
                myFunctionModel.SetDecimalFormat(EmaxTxt, OldEmax);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MinLenFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // Save runs only when a value differs from the stored one.
                    if (!NSavepic.Visible)
                        SaveValues();
                }
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else if (RectArray[4].IsInside(x, y))
                {
                    ProfileFrm frm = new ProfileFrm(tool);
                    ShowDialogForm(frm);
                    // When the profile page ended with Exit, this form does not reload. Otherwise
                    // the length and limits are read again, because they may have changed there.
                    if (!Exit)
                        ReadValues();
                }
                else
                    PadBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MinLenFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y)
                || RectArray[3].IsInside(e.X, e.Y) || RectArray[4].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                PadMouseMove(e.X, e.Y);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Adds a transparent label 32 pixels high to the form and returns it.
        /// </summary>
        private Label AddLabel(string text, int x, int y, int w)
        {
            Label lab = new Label();
            lab.BackColor = Color.Transparent;
            lab.Font = new Font("Microsoft Sans Serif", 12F);
            lab.Location = new Point(x, y);
            lab.Size = new Size(w, 32);
            lab.Text = text;
            lab.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(lab);
            return lab;
        }

        /// <summary>
        /// Each box gets the shared TextChanged and Enter handlers, which tell the boxes apart by
        /// sender.
        /// </summary>
        private TextBoxEx AddBox(int x, int y)
        {
            TextBoxEx box = new TextBoxEx();
            box.BorderStyle = BorderStyle.None;
            box.Font = new Font("Microsoft Sans Serif", 18F);
            box.Location = new Point(x, y);
            box.Size = new Size(150, 28);
            box.TextAlign = HorizontalAlignment.Center;
            box.TextChanged += new EventHandler(this.ValueTxt_TextChanged);
            box.Enter += new EventHandler(this.ValueTxt_Enter);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.NSavepic = new PictureBox();
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Size = new Size(81, 72);
            this.Controls.Add(this.NSavepic);
            this.ToolTypePic = new PictureBox();
            this.ToolTypePic.BackColor = Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.ToolTypePic.Location = new Point(165, 137);
            this.ToolTypePic.Size = new Size(220, 200);
            this.Controls.Add(this.ToolTypePic);
            this.ToolWallNum = AddLabel("", 214, 344, 130);
            this.ToolWallNum.BackColor = Color.White;
            this.ToolName = AddLabel("", 415, 28, 310);
            AddLabel("Length", 415, 137, 100);
            this.LengthLab = AddLabel("", 515, 137, 150);
            AddLabel("Material", 415, 177, 100);
            this.MaterialLab = AddLabel("", 515, 177, 264);
            this.MaterialLab.BackColor = Color.White;
            this.MaterialLab.Cursor = Cursors.Hand;
            this.MaterialLab.Click += new EventHandler(this.MaterialLab_Click);
            AddLabel("Min. length", 415, 234, 100);
            this.MinLenTxt = AddBox(515, 236);
            AddLabel("Emax", 415, 294, 100);
            this.EmaxTxt = AddBox(515, 296);
            this.ClientSize = new Size(1024, 768);
            this.Name = "MinLenFrm";
            this.Text = "MinLenFrm";
            this.Load += new EventHandler(this.MinLenFrm_Load);
            this.Click += new EventHandler(this.MinLenFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MinLenFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
