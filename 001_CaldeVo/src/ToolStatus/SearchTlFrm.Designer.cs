namespace CaldeVo.ToolStatus
{
    partial class SearchTlFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolName = new System.Windows.Forms.Label();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.TWNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlLenBttn = new OnOffButton.OnOffButton();
            this.LenValueBox = new CaldeVo.Common.TextBoxEx();
            this.ClearanceLab = new System.Windows.Forms.Label();
            this.SavePicBox = new System.Windows.Forms.PictureBox();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SavePicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.Transparent;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(415, 28);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(309, 36);
            this.ToolName.TabIndex = 16;
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(214, 343);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
            this.ToolWallNum.TabIndex = 17;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 36;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.Click += new System.EventHandler(this.TlTypePic_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TWNo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(446, 137);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.ShowRowErrors = false;
            this.dgv1.Size = new System.Drawing.Size(168, 517);
            this.dgv1.TabIndex = 139;
            this.dgv1.SelectionChanged += new System.EventHandler(this.dgv1_SelectionChanged);
            // 
            // TWNo
            // 
            this.TWNo.HeaderText = "TWNo";
            this.TWNo.Name = "TWNo";
            this.TWNo.ReadOnly = true;
            this.TWNo.Width = 168;
            // 
            // TlLenBttn
            // 
            this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlLenBttn.AutoAlignText = true;
            this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLenBttn.DrawHeigth = 28;
            this.TlLenBttn.DrawingX = 11;
            this.TlLenBttn.DrawingY = 10;
            this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlLenBttn.DrawWidth = 124;
            this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlLenBttn.FlashOn = false;
            this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
            this.TlLenBttn.Location = new System.Drawing.Point(202, 43);
            this.TlLenBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlLenBttn.Name = "TlLenBttn";
            this.TlLenBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.OffText = "0.0000";
            this.TlLenBttn.OffTextX = 35;
            this.TlLenBttn.OffTextY = 41;
            this.TlLenBttn.On = false;
            this.TlLenBttn.OnFillColor = System.Drawing.Color.White;
            this.TlLenBttn.OnText = "ON";
            this.TlLenBttn.OnTextX = 35;
            this.TlLenBttn.OnTextY = 35;
            this.TlLenBttn.ShowText = true;
            this.TlLenBttn.Size = new System.Drawing.Size(142, 90);
            this.TlLenBttn.TabIndex = 188;
            this.TlLenBttn.TextColor = System.Drawing.Color.Black;
            this.TlLenBttn.Thickness = 0F;
            // 
            // LenValueBox
            // 
            this.LenValueBox.BackColor = System.Drawing.Color.White;
            this.LenValueBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LenValueBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LenValueBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LenValueBox.Location = new System.Drawing.Point(30, 46);
            this.LenValueBox.Name = "LenValueBox";
            this.LenValueBox.Size = new System.Drawing.Size(154, 28);
            this.LenValueBox.TabIndex = 1;
            this.LenValueBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LenValueBox.TextChanged += new System.EventHandler(this.NewValue_TextChanged);
            this.LenValueBox.Click += new System.EventHandler(this.ClearanceLabel_Click);
            // 
            // ClearanceLab
            // 
            this.ClearanceLab.BackColor = System.Drawing.Color.Transparent;
            this.ClearanceLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClearanceLab.Location = new System.Drawing.Point(943, 491);
            this.ClearanceLab.Name = "ClearanceLab";
            this.ClearanceLab.Size = new System.Drawing.Size(64, 172);
            this.ClearanceLab.TabIndex = 189;
            this.ClearanceLab.Click += new System.EventHandler(this.ClearanceLabel_Click);
            // 
            // SavePicBox
            // 
            this.SavePicBox.Location = new System.Drawing.Point(811, 16);
            this.SavePicBox.Name = "SavePicBox";
            this.SavePicBox.Size = new System.Drawing.Size(200, 95);
            this.SavePicBox.TabIndex = 190;
            this.SavePicBox.TabStop = false;
            this.SavePicBox.Visible = false;
            this.SavePicBox.Click += new System.EventHandler(this.SavePicBox_Click);
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(353, 340);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
            this.TlStatusLabel.TabIndex = 191;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SearchTlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.SavePicBox);
            this.Controls.Add(this.ClearanceLab);
            this.Controls.Add(this.LenValueBox);
            this.Controls.Add(this.TlLenBttn);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolWallNum);
            this.Controls.Add(this.ToolName);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SearchTlFrm";
            this.Text = "SearchToolFrm";
            this.Load += new System.EventHandler(this.SearchTlFrm_Load);
            this.DoubleClick += new System.EventHandler(this.SearchTlFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SearchTlFrm_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchTlFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SearchTlFrm_MouseMove);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.TlLenBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.LenValueBox, 0);
            this.Controls.SetChildIndex(this.ClearanceLab, 0);
            this.Controls.SetChildIndex(this.SavePicBox, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SavePicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label ToolName;
        private System.Windows.Forms.Label ToolWallNum;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.PictureBox ToolTypePic;
        protected System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TWNo;
        private OnOffButton.OnOffButton TlLenBttn;
        private CaldeVo.Common.TextBoxEx LenValueBox;
        private System.Windows.Forms.Label ClearanceLab;
        private System.Windows.Forms.PictureBox SavePicBox;
        private System.Windows.Forms.Label TlStatusLabel;
    }
}
