using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    /// <summary>
    /// Presetter data format: shows the numbers found in one received presetter text, and lets the
    /// user say which of them is the length, the diameter (or radius, see Dia/Rad), the two angles
    /// and the corner radius. The positions are saved to MiscString, where PresetterHandler reads
    /// them.
    /// </summary>
    public class PreseterSetFrm : my16BttnForm
    {
        #region Fields
        /// <summary>
        /// MiscString names, in the order of the field labels and of PosID.
        /// </summary>
        private readonly string[] FieldName = new string[] { "PrstrLenID", "PrstrDiaID", "PrstrAngle1ID", "PrstrAngle2ID", "PrstrRadiusID" };
        private readonly string[] FieldText = new string[] { "Length", "Diameter", "Angle 1", "Angle 2", "Radius" };
        private readonly int[] PosID = new int[] { -1, -1, -1, -1, -1 };
        private readonly int[] OrgPosID = new int[] { -1, -1, -1, -1, -1 };
        private string XInput = PresetterHandler.Rad;
        private string OrgXInput = PresetterHandler.Rad;
        private readonly List<decimal> data = new List<decimal>();
        private readonly string content;

        private System.ComponentModel.IContainer components;
        private RichTextBox ContentBox;
        private DataGridViewDoubleBuffer dgv1;
        private Label[] FieldLab;
        private Label XInputLab;
        private PictureBox NSavepic;
        #endregion

        /// <summary>
        /// content is the text as received from the presetter.
        /// </summary>
        public PreseterSetFrm(string content)
        {
            InitializeComponent();
            this.content = content;
        }

        #region Load
        private void PreseterSetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.GetNSavePic(NSavepic);
                ContentBox.Text = content;
                new PresetterHandler().ParsePresetterData(data, content);
                dgv1.RowCount = data.Count;
                for (int i = 0; i < data.Count; i++)
                {
                    dgv1[0, i].Value = i;
                    dgv1[1, i].Value = data[i];
                }
                ReadDataFromDB();
                ShowFields();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\XSET-Fmt.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// A missing row leaves -1 (not set); the input method defaults to Rad as in
        /// PresetterHandler.
        /// </summary>
        private void ReadDataFromDB()
        {
            for (int i = 0; i < FieldName.Length; i++)
            {
                object val = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", FieldName[i]), myStaticVar.ConnStrTWMDB);
                if (val != DBNull.Value)
                    PosID[i] = OrgPosID[i] = myConvertor.ToInt16(val);
            }
            string x = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "PrstrXInput"), myStaticVar.ConnStrTWMDB));
            if (x == PresetterHandler.Dia)
                XInput = OrgXInput = x;
        }

        private void ShowFields()
        {
            for (int i = 0; i < FieldLab.Length; i++)
            {
                StringBuilder sb = new StringBuilder(FieldText[i]).Append(": ");
                if (PosID[i] >= 0)
                {
                    sb.Append("No. ").Append(PosID[i]);
                    if (PosID[i] < data.Count)
                        sb.Append(" = ").Append(data[PosID[i]]);
                }
                FieldLab[i].Text = sb.ToString();
            }
            XInputLab.Text = XInput == PresetterHandler.Dia ? "Presetter gives: Diameter" : "Presetter gives: Radius";
            NSavepic.Visible = !IsChanged();
        }

        private bool IsChanged()
        {
            if (XInput != OrgXInput)
                return true;
            for (int i = 0; i < PosID.Length; i++)
            {
                if (PosID[i] != OrgPosID[i])
                    return true;
            }
            return false;
        }
        #endregion

        #region Save
        private void Save()
        {
            StringBuilder log = new StringBuilder("Set presetter data format:");
            for (int i = 0; i < FieldName.Length; i++)
            {
                SaveMiscString(FieldName[i], PosID[i].ToString());
                OrgPosID[i] = PosID[i];
                log.Append(" ").Append(FieldText[i]).Append("=[").Append(PosID[i]).Append("]");
            }
            SaveMiscString("PrstrXInput", XInput);
            OrgXInput = XInput;
            log.Append(" Input=[").Append(XInput).Append("]");
            myFunctionModel.SaveEventLog(log.ToString(), "");
            ShowFields();
        }

        /// <summary>
        /// Updates the row of that name and inserts it when there is none.
        /// </summary>
        private static void SaveMiscString(string name, string value)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[MiscString] SET [Value]=@Value WHERE [Name]=@Name";
                cmd.Parameters.AddWithValue("@Value", value);
                cmd.Parameters.AddWithValue("@Name", name);
                conn.Open();
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO [dbo].[MiscString]([Name],[Value]) VALUES(@Name,@Value)";
                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Failed to save data!");
                }
                conn.Close();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Gives the selected number to the tapped field; tapping a field that already has it
        /// clears the field.
        /// </summary>
        private void FieldLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                int i = Array.IndexOf(FieldLab, sender);
                if (dgv1.CurrentCell == null)
                {
                    MsgLab.Text = "Select a number in the list first!";
                    return;
                }
                int row = dgv1.CurrentCell.RowIndex;
                PosID[i] = PosID[i] == row ? -1 : row;
                ShowFields();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void XInputLab_Click(object sender, EventArgs e)
        {
            XInput = XInput == PresetterHandler.Dia ? PresetterHandler.Rad : PresetterHandler.Dia;
            ShowFields();
        }

        private void PreseterSetFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // Length and diameter are what the tool pages read, so both must be set.
                    if (PosID[0] < 0 || PosID[1] < 0)
                        MsgLab.Text = "Please set the \"Length\" and \"Diameter\" positions!";
                    else if (!NSavepic.Visible)
                        Save();
                }
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(typeof(ScanPrstrCOM).Name, this);
                else if (RectArray[3].IsInside(x, y))
                    Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PreseterSetFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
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

        private void InitializeComponent()
        {
            this.ContentBox = new RichTextBox();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.XInputLab = new Label();
            this.NSavepic = new PictureBox();
            this.FieldLab = new Label[5];
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentBox
            // 
            this.ContentBox.Location = new Point(28, 30);
            this.ContentBox.Name = "ContentBox";
            this.ContentBox.ReadOnly = true;
            this.ContentBox.Size = new Size(740, 100);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnCount = 2;
            this.dgv1.Columns[0].HeaderText = "No.";
            this.dgv1.Columns[1].HeaderText = "Value";
            this.dgv1.Columns[1].Width = 160;
            this.dgv1.Location = new Point(28, 145);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new Size(300, 335);
            // 
            // FieldLab
            // 
            for (int i = 0; i < this.FieldLab.Length; i++)
            {
                this.FieldLab[i] = new Label();
                this.FieldLab[i].BackColor = Color.White;
                this.FieldLab[i].Cursor = Cursors.Hand;
                this.FieldLab[i].Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.FieldLab[i].Location = new Point(360, 145 + i * 56);
                this.FieldLab[i].Size = new Size(408, 46);
                this.FieldLab[i].TextAlign = ContentAlignment.MiddleLeft;
                this.FieldLab[i].Click += new EventHandler(this.FieldLab_Click);
                this.Controls.Add(this.FieldLab[i]);
            }
            // 
            // XInputLab
            // 
            this.XInputLab.BackColor = Color.Khaki;
            this.XInputLab.Cursor = Cursors.Hand;
            this.XInputLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.XInputLab.Location = new Point(360, 430);
            this.XInputLab.Name = "XInputLab";
            this.XInputLab.Size = new Size(408, 46);
            this.XInputLab.TextAlign = ContentAlignment.MiddleLeft;
            this.XInputLab.Click += new EventHandler(this.XInputLab_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabStop = false;
            // 
            // PreseterSetFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.ContentBox);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.XInputLab);
            this.Controls.Add(this.NSavepic);
            this.Name = "PreseterSetFrm";
            this.Text = "PreseterSetFrm";
            this.Load += new EventHandler(this.PreseterSetFrm_Load);
            this.Click += new EventHandler(this.PreseterSetFrm_Click);
            this.MouseMove += new MouseEventHandler(this.PreseterSetFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
