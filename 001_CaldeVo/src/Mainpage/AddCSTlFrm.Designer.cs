namespace CaldeVo.Mainpage
{
    partial class AddCSTlFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlPicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.CloseBttn = new System.Windows.Forms.Button();
            this.NameCombBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DiaTxtBox = new CaldeVo.Common.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.AddUpdateBttn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TlNoTxtBox = new CaldeVo.Common.TextBoxEx();
            this.DelBttn = new System.Windows.Forms.Button();
            this.ResetBttn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FeedTxtBoxSteel = new CaldeVo.Common.TextBoxEx();
            this.SpeedTxtBoxSteel = new CaldeVo.Common.TextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FeedTxtBoxAl = new CaldeVo.Common.TextBoxEx();
            this.SpeedTxtBoxAl = new CaldeVo.Common.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.PitchTypeLab = new System.Windows.Forms.Label();
            this.PitchTypeComBox = new System.Windows.Forms.ComboBox();
            this.TPItextBox = new CaldeVo.Common.TextBoxEx();
            this.MinLenTxtBox = new CaldeVo.Common.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.TPIlabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mmRadBttn = new System.Windows.Forms.RadioButton();
            this.InchRadBttn = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 45;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TlID,
            this.TlImage,
            this.TlName,
            this.Diameter,
            this.MinLen,
            this.dataGridViewTextBoxColumn1,
            this.TlPicID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(12, 44);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(823, 712);
            this.dgv1.TabIndex = 28;
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // TlID
            // 
            this.TlID.HeaderText = "Tool No";
            this.TlID.Name = "TlID";
            this.TlID.ReadOnly = true;
            this.TlID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlID.Width = 70;
            // 
            // TlImage
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Blue;
            this.TlImage.DefaultCellStyle = dataGridViewCellStyle5;
            this.TlImage.HeaderText = "Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImage.Width = 65;
            // 
            // TlName
            // 
            this.TlName.HeaderText = "Name";
            this.TlName.Name = "TlName";
            this.TlName.ReadOnly = true;
            this.TlName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlName.Width = 150;
            // 
            // Diameter
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "N4";
            dataGridViewCellStyle6.NullValue = "0";
            this.Diameter.DefaultCellStyle = dataGridViewCellStyle6;
            this.Diameter.HeaderText = "Diameter";
            this.Diameter.Name = "Diameter";
            this.Diameter.ReadOnly = true;
            this.Diameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Diameter.Width = 80;
            // 
            // MinLen
            // 
            this.MinLen.HeaderText = "Minimum Length";
            this.MinLen.Name = "MinLen";
            this.MinLen.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 230;
            // 
            // TlPicID
            // 
            this.TlPicID.HeaderText = "TlPicID";
            this.TlPicID.Name = "TlPicID";
            this.TlPicID.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(221, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 29);
            this.label1.TabIndex = 29;
            this.label1.Text = "Collaboration Shop Tools";
            // 
            // CloseBttn
            // 
            this.CloseBttn.Location = new System.Drawing.Point(134, 660);
            this.CloseBttn.Name = "CloseBttn";
            this.CloseBttn.Size = new System.Drawing.Size(100, 41);
            this.CloseBttn.TabIndex = 30;
            this.CloseBttn.Text = "Close";
            this.CloseBttn.UseVisualStyleBackColor = true;
            this.CloseBttn.Click += new System.EventHandler(this.CloseBttn_Click);
            // 
            // NameCombBox
            // 
            this.NameCombBox.FormattingEnabled = true;
            this.NameCombBox.Items.AddRange(new object[] {
            "Ballnose End Mill",
            "Boring",
            "Chamfer Drill",
            "Common Cavity",
            "Drill",
            "Drill-Mill",
            "End Mill Finishing",
            "End Mill Roughing",
            "Engraver",
            "Face Burnishing",
            "Indexable Ballnose Mill",
            "Indexable Chamfer Mill",
            "Indexable Drill",
            "Indexable Drill-Mill",
            "Indexable End Mill",
            "Indexable Face Mill",
            "Indexable Porting",
            "Indexable Thread Mill",
            "Indexable Undercut Mill",
            "Inside Burnishing",
            "O-Ring Making",
            "Other Cavity",
            "Outside Burnishing",
            "Porting",
            "Reamer",
            "Rounded End Mill",
            "Step Drill",
            "Sun Cavity",
            "Tap",
            "Tapered End Mill",
            "Thread Mill",
            "Undercut Mill"});
            this.NameCombBox.Location = new System.Drawing.Point(79, 22);
            this.NameCombBox.Name = "NameCombBox";
            this.NameCombBox.Size = new System.Drawing.Size(155, 21);
            this.NameCombBox.TabIndex = 31;
            this.NameCombBox.SelectedIndexChanged += new System.EventHandler(this.NameCombBox_SelectedIndexChanged);
            this.NameCombBox.Validated += new System.EventHandler(this.NameCombBox_Validated);
            this.NameCombBox.TextChanged += new System.EventHandler(this.NameCombBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(84, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Name:";
            // 
            // DiaTxtBox
            // 
            this.DiaTxtBox.Location = new System.Drawing.Point(40, 286);
            this.DiaTxtBox.Name = "DiaTxtBox";
            this.DiaTxtBox.Size = new System.Drawing.Size(78, 20);
            this.DiaTxtBox.TabIndex = 33;
            this.DiaTxtBox.TextChanged += new System.EventHandler(this.DiaTxtBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 270);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Diameter:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 309);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Description:";
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.Location = new System.Drawing.Point(21, 325);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(213, 96);
            this.richTextBoxEx1.TabIndex = 36;
            this.richTextBoxEx1.Text = "";
            // 
            // AddUpdateBttn
            // 
            this.AddUpdateBttn.Location = new System.Drawing.Point(21, 614);
            this.AddUpdateBttn.Name = "AddUpdateBttn";
            this.AddUpdateBttn.Size = new System.Drawing.Size(100, 38);
            this.AddUpdateBttn.TabIndex = 37;
            this.AddUpdateBttn.Text = "Add/Update";
            this.AddUpdateBttn.UseVisualStyleBackColor = true;
            this.AddUpdateBttn.Click += new System.EventHandler(this.AddUpdateBttn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(21, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(213, 213);
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "ToolNo:";
            // 
            // TlNoTxtBox
            // 
            this.TlNoTxtBox.Location = new System.Drawing.Point(21, 23);
            this.TlNoTxtBox.Name = "TlNoTxtBox";
            this.TlNoTxtBox.Size = new System.Drawing.Size(52, 20);
            this.TlNoTxtBox.TabIndex = 39;
            this.TlNoTxtBox.TextChanged += new System.EventHandler(this.TlNoTxtBox_TextChanged);
            // 
            // DelBttn
            // 
            this.DelBttn.Location = new System.Drawing.Point(21, 663);
            this.DelBttn.Name = "DelBttn";
            this.DelBttn.Size = new System.Drawing.Size(100, 38);
            this.DelBttn.TabIndex = 41;
            this.DelBttn.Text = "Delete Tool";
            this.DelBttn.UseVisualStyleBackColor = true;
            this.DelBttn.Click += new System.EventHandler(this.DelBttn_Click);
            // 
            // ResetBttn
            // 
            this.ResetBttn.Location = new System.Drawing.Point(134, 614);
            this.ResetBttn.Name = "ResetBttn";
            this.ResetBttn.Size = new System.Drawing.Size(100, 38);
            this.ResetBttn.TabIndex = 42;
            this.ResetBttn.Text = "Reset";
            this.ResetBttn.UseVisualStyleBackColor = true;
            this.ResetBttn.Click += new System.EventHandler(this.ResetBttn_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.CloseBttn);
            this.panel1.Controls.Add(this.PitchTypeLab);
            this.panel1.Controls.Add(this.PitchTypeComBox);
            this.panel1.Controls.Add(this.TPItextBox);
            this.panel1.Controls.Add(this.MinLenTxtBox);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.TPIlabel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.ResetBttn);
            this.panel1.Controls.Add(this.NameCombBox);
            this.panel1.Controls.Add(this.DelBttn);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.DiaTxtBox);
            this.panel1.Controls.Add(this.TlNoTxtBox);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.AddUpdateBttn);
            this.panel1.Controls.Add(this.richTextBoxEx1);
            this.panel1.Location = new System.Drawing.Point(851, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(255, 712);
            this.panel1.TabIndex = 43;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FeedTxtBoxSteel);
            this.groupBox2.Controls.Add(this.SpeedTxtBoxSteel);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(21, 490);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 59);
            this.groupBox2.TabIndex = 55;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Steel 44W";
            // 
            // FeedTxtBoxSteel
            // 
            this.FeedTxtBoxSteel.Location = new System.Drawing.Point(119, 32);
            this.FeedTxtBoxSteel.Name = "FeedTxtBoxSteel";
            this.FeedTxtBoxSteel.Size = new System.Drawing.Size(78, 20);
            this.FeedTxtBoxSteel.TabIndex = 52;
            this.FeedTxtBoxSteel.TextChanged += new System.EventHandler(this.FeedTxtBoxSteel_TextChanged);
            // 
            // SpeedTxtBoxSteel
            // 
            this.SpeedTxtBoxSteel.Location = new System.Drawing.Point(20, 32);
            this.SpeedTxtBoxSteel.Name = "SpeedTxtBoxSteel";
            this.SpeedTxtBoxSteel.Size = new System.Drawing.Size(78, 20);
            this.SpeedTxtBoxSteel.TabIndex = 50;
            this.SpeedTxtBoxSteel.TextChanged += new System.EventHandler(this.SpeedTxtBoxSteel_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(116, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 53;
            this.label10.Text = "Feed:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Speed [RPM]:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.FeedTxtBoxAl);
            this.groupBox1.Controls.Add(this.SpeedTxtBoxAl);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(21, 426);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 59);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alum 6061T6";
            // 
            // FeedTxtBoxAl
            // 
            this.FeedTxtBoxAl.Location = new System.Drawing.Point(119, 32);
            this.FeedTxtBoxAl.Name = "FeedTxtBoxAl";
            this.FeedTxtBoxAl.Size = new System.Drawing.Size(78, 20);
            this.FeedTxtBoxAl.TabIndex = 52;
            this.FeedTxtBoxAl.TextChanged += new System.EventHandler(this.FeedTxtBoxAl_TextChanged);
            // 
            // SpeedTxtBoxAl
            // 
            this.SpeedTxtBoxAl.Location = new System.Drawing.Point(20, 32);
            this.SpeedTxtBoxAl.Name = "SpeedTxtBoxAl";
            this.SpeedTxtBoxAl.Size = new System.Drawing.Size(78, 20);
            this.SpeedTxtBoxAl.TabIndex = 50;
            this.SpeedTxtBoxAl.TextChanged += new System.EventHandler(this.SpeedTxtBoxAl_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(116, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Feed:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 51;
            this.label9.Text = "Speed [RPM]:";
            // 
            // PitchTypeLab
            // 
            this.PitchTypeLab.AutoSize = true;
            this.PitchTypeLab.Location = new System.Drawing.Point(40, 558);
            this.PitchTypeLab.Name = "PitchTypeLab";
            this.PitchTypeLab.Size = new System.Drawing.Size(61, 13);
            this.PitchTypeLab.TabIndex = 48;
            this.PitchTypeLab.Text = "Picth Type:";
            this.PitchTypeLab.Visible = false;
            // 
            // PitchTypeComBox
            // 
            this.PitchTypeComBox.FormattingEnabled = true;
            this.PitchTypeComBox.Items.AddRange(new object[] {
            "TPI",
            "Pitch [mm]"});
            this.PitchTypeComBox.Location = new System.Drawing.Point(40, 574);
            this.PitchTypeComBox.Name = "PitchTypeComBox";
            this.PitchTypeComBox.Size = new System.Drawing.Size(80, 21);
            this.PitchTypeComBox.TabIndex = 47;
            // 
            // TPItextBox
            // 
            this.TPItextBox.Location = new System.Drawing.Point(139, 575);
            this.TPItextBox.Name = "TPItextBox";
            this.TPItextBox.Size = new System.Drawing.Size(78, 20);
            this.TPItextBox.TabIndex = 45;
            this.TPItextBox.Visible = false;
            this.TPItextBox.TextChanged += new System.EventHandler(this.TPItextBox_TextChanged);
            // 
            // MinLenTxtBox
            // 
            this.MinLenTxtBox.Location = new System.Drawing.Point(139, 286);
            this.MinLenTxtBox.Name = "MinLenTxtBox";
            this.MinLenTxtBox.Size = new System.Drawing.Size(78, 20);
            this.MinLenTxtBox.TabIndex = 43;
            this.MinLenTxtBox.TextChanged += new System.EventHandler(this.MinLenTxtBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(139, 270);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 44;
            this.label6.Text = "Minimum Length:";
            // 
            // TPIlabel
            // 
            this.TPIlabel.AutoSize = true;
            this.TPIlabel.Location = new System.Drawing.Point(139, 559);
            this.TPIlabel.Name = "TPIlabel";
            this.TPIlabel.Size = new System.Drawing.Size(58, 13);
            this.TPIlabel.TabIndex = 46;
            this.TPIlabel.Text = "TPI or mm:";
            this.TPIlabel.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mmRadBttn);
            this.groupBox3.Controls.Add(this.InchRadBttn);
            this.groupBox3.Location = new System.Drawing.Point(851, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(255, 40);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Unit";
            // 
            // mmRadBttn
            // 
            this.mmRadBttn.AutoSize = true;
            this.mmRadBttn.Location = new System.Drawing.Point(143, 13);
            this.mmRadBttn.Name = "mmRadBttn";
            this.mmRadBttn.Size = new System.Drawing.Size(41, 17);
            this.mmRadBttn.TabIndex = 1;
            this.mmRadBttn.TabStop = true;
            this.mmRadBttn.Text = "mm";
            this.mmRadBttn.UseVisualStyleBackColor = true;
            this.mmRadBttn.Click += new System.EventHandler(this.mmRadBttn_Click);
            // 
            // InchRadBttn
            // 
            this.InchRadBttn.AutoSize = true;
            this.InchRadBttn.Location = new System.Drawing.Point(39, 13);
            this.InchRadBttn.Name = "InchRadBttn";
            this.InchRadBttn.Size = new System.Drawing.Size(46, 17);
            this.InchRadBttn.TabIndex = 0;
            this.InchRadBttn.TabStop = true;
            this.InchRadBttn.Text = "Inch";
            this.InchRadBttn.UseVisualStyleBackColor = true;
            this.InchRadBttn.Click += new System.EventHandler(this.InchRadBttn_Click);
            // 
            // AddCSTlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 768);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddCSTlFrm";
            this.Text = "AddCSTlFrm";
            this.Load += new System.EventHandler(this.AddCSTlFrm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddCSTlFrm_FormClosing);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CloseBttn;
        private System.Windows.Forms.ComboBox NameCombBox;
        private System.Windows.Forms.Label label2;
        private CaldeVo.Common.TextBoxEx DiaTxtBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CaldeVo.Common.RichTextBoxEx richTextBoxEx1;
        private System.Windows.Forms.Button AddUpdateBttn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private CaldeVo.Common.TextBoxEx TlNoTxtBox;
        private System.Windows.Forms.Button DelBttn;
        private System.Windows.Forms.Button ResetBttn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Diameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlPicID;
        private CaldeVo.Common.TextBoxEx MinLenTxtBox;
        private System.Windows.Forms.Label label6;
        private CaldeVo.Common.TextBoxEx TPItextBox;
        private System.Windows.Forms.Label TPIlabel;
        private System.Windows.Forms.Label PitchTypeLab;
        private System.Windows.Forms.ComboBox PitchTypeComBox;
        private CaldeVo.Common.TextBoxEx FeedTxtBoxAl;
        private System.Windows.Forms.Label label8;
        private CaldeVo.Common.TextBoxEx SpeedTxtBoxAl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private CaldeVo.Common.TextBoxEx FeedTxtBoxSteel;
        private CaldeVo.Common.TextBoxEx SpeedTxtBoxSteel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton mmRadBttn;
        private System.Windows.Forms.RadioButton InchRadBttn;
    }
}
