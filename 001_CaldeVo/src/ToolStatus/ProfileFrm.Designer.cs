namespace CaldeVo.ToolStatus
{
    partial class ProfileFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ProfPicBox = new System.Windows.Forms.PictureBox();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.TlName = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.LenLab = new System.Windows.Forms.Label();
            this.DiaLab = new System.Windows.Forms.Label();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.HDTypeLab = new System.Windows.Forms.Label();
            this.HlpPic = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.doubleBufferPanel1 = new CaldeVo.DoubleBufferPanel();
            this.SaveDrillAglLab = new System.Windows.Forms.Label();
            this.NewValueLen = new CaldeVo.Common.TextBoxEx();
            this.SetPtTypePic = new System.Windows.Forms.PictureBox();
            this.NewValueDia = new CaldeVo.Common.TextBoxEx();
            this.HdImgPicBttn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HlpPic)).BeginInit();
            this.doubleBufferPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetPtTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ProfPicBox
            // 
            this.ProfPicBox.BackColor = System.Drawing.Color.White;
            this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ProfPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProfPicBox.Location = new System.Drawing.Point(517, 74);
            this.ProfPicBox.Name = "ProfPicBox";
            this.ProfPicBox.Size = new System.Drawing.Size(288, 694);
            this.ProfPicBox.TabIndex = 24;
            this.ProfPicBox.TabStop = false;
            this.ProfPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfPicBox_Paint);
            this.ProfPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProfPicBox_MouseMove);
            this.ProfPicBox.Click += new System.EventHandler(this.ProfPicBox_Click);
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
            this.TlStatusLabel.TabIndex = 191;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(214, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 35);
            this.TlWallNum.TabIndex = 200;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlName
            // 
            this.TlName.BackColor = System.Drawing.Color.Transparent;
            this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlName.Location = new System.Drawing.Point(415, 28);
            this.TlName.Name = "TlName";
            this.TlName.Size = new System.Drawing.Size(309, 36);
            this.TlName.TabIndex = 201;
            this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackColor = System.Drawing.Color.Transparent;
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 202;
            this.NSavepic.TabStop = false;
            // 
            // LenLab
            // 
            this.LenLab.BackColor = System.Drawing.Color.Transparent;
            this.LenLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.LenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LenLab.Location = new System.Drawing.Point(221, 47);
            this.LenLab.Margin = new System.Windows.Forms.Padding(0);
            this.LenLab.Name = "LenLab";
            this.LenLab.Size = new System.Drawing.Size(118, 24);
            this.LenLab.TabIndex = 203;
            this.LenLab.Text = "0.0000";
            this.LenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DiaLab
            // 
            this.DiaLab.BackColor = System.Drawing.Color.Transparent;
            this.DiaLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.DiaLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiaLab.Location = new System.Drawing.Point(31, 197);
            this.DiaLab.Margin = new System.Windows.Forms.Padding(0);
            this.DiaLab.Name = "DiaLab";
            this.DiaLab.Size = new System.Drawing.Size(104, 24);
            this.DiaLab.TabIndex = 204;
            this.DiaLab.Text = "0.0000";
            this.DiaLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(29, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 205;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 206;
            this.ToolTypePic.TabStop = false;
            // 
            // HDTypeLab
            // 
            this.HDTypeLab.BackColor = System.Drawing.Color.Transparent;
            this.HDTypeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HDTypeLab.Location = new System.Drawing.Point(24, 31);
            this.HDTypeLab.Name = "HDTypeLab";
            this.HDTypeLab.Size = new System.Drawing.Size(124, 29);
            this.HDTypeLab.TabIndex = 208;
            this.HDTypeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HlpPic
            // 
            this.HlpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HlpPic.InitialImage = null;
            this.HlpPic.Location = new System.Drawing.Point(517, 74);
            this.HlpPic.Name = "HlpPic";
            this.HlpPic.Size = new System.Drawing.Size(288, 694);
            this.HlpPic.TabIndex = 209;
            this.HlpPic.TabStop = false;
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.doubleBufferPanel1.Controls.Add(this.SaveDrillAglLab);
            this.doubleBufferPanel1.Controls.Add(this.NewValueLen);
            this.doubleBufferPanel1.Controls.Add(this.SetPtTypePic);
            this.doubleBufferPanel1.Controls.Add(this.NewValueDia);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(0, 449);
            this.doubleBufferPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(1024, 320);
            this.doubleBufferPanel1.TabIndex = 216;
            this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
            this.doubleBufferPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel1_MouseMove);
            // 
            // SaveDrillAglLab
            // 
            this.SaveDrillAglLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveDrillAglLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveDrillAglLab.Location = new System.Drawing.Point(945, 104);
            this.SaveDrillAglLab.Name = "SaveDrillAglLab";
            this.SaveDrillAglLab.Size = new System.Drawing.Size(66, 138);
            this.SaveDrillAglLab.TabIndex = 219;
            this.SaveDrillAglLab.Click += new System.EventHandler(this.SaveDrillAglLab_Click);
            // 
            // NewValueLen
            // 
            this.NewValueLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueLen.Location = new System.Drawing.Point(541, 39);
            this.NewValueLen.Name = "NewValueLen";
            this.NewValueLen.Size = new System.Drawing.Size(159, 35);
            this.NewValueLen.TabIndex = 1;
            this.NewValueLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueLen.Click += new System.EventHandler(this.NewValueLen_Click);
            // 
            // SetPtTypePic
            // 
            this.SetPtTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SetPtTypePic.Location = new System.Drawing.Point(805, 459);
            this.SetPtTypePic.Name = "SetPtTypePic";
            this.SetPtTypePic.Size = new System.Drawing.Size(219, 309);
            this.SetPtTypePic.TabIndex = 218;
            this.SetPtTypePic.TabStop = false;
            this.SetPtTypePic.Click += new System.EventHandler(this.SetPtTypePic_Click);
            this.SetPtTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SetPtTypePic_MouseMove);
            // 
            // NewValueDia
            // 
            this.NewValueDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueDia.Location = new System.Drawing.Point(541, 80);
            this.NewValueDia.Name = "NewValueDia";
            this.NewValueDia.Size = new System.Drawing.Size(159, 35);
            this.NewValueDia.TabIndex = 29;
            this.NewValueDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueDia.Click += new System.EventHandler(this.NewValueDia_Click);
            // 
            // HdImgPicBttn
            // 
            this.HdImgPicBttn.BackColor = System.Drawing.Color.Black;
            this.HdImgPicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HdImgPicBttn.FlatAppearance.BorderSize = 0;
            this.HdImgPicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HdImgPicBttn.ForeColor = System.Drawing.Color.Red;
            this.HdImgPicBttn.Location = new System.Drawing.Point(213, 470);
            this.HdImgPicBttn.Name = "HdImgPicBttn";
            this.HdImgPicBttn.Size = new System.Drawing.Size(130, 118);
            this.HdImgPicBttn.TabIndex = 253;
            this.HdImgPicBttn.UseVisualStyleBackColor = false;
            this.HdImgPicBttn.Click += new System.EventHandler(this.HdImgPicBttn_Click);
            // 
            // ProfileFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.HlpPic);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.HDTypeLab);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.DiaLab);
            this.Controls.Add(this.LenLab);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.TlName);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.HdImgPicBttn);
            this.Controls.Add(this.ProfPicBox);
            this.Name = "ProfileFrm";
            this.Text = "ProfileFrm";
            this.Load += new System.EventHandler(this.ProfileFrm_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProfileFrm_MouseMove);
            this.DoubleClick += new System.EventHandler(this.ProfileFrm_DoubleClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileFrm_FormClosing);
            this.Click += new System.EventHandler(this.ProfileFrm_Click);
            this.Controls.SetChildIndex(this.ProfPicBox, 0);
            this.Controls.SetChildIndex(this.HdImgPicBttn, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.TlName, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.LenLab, 0);
            this.Controls.SetChildIndex(this.DiaLab, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.HDTypeLab, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.HlpPic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HlpPic)).EndInit();
            this.doubleBufferPanel1.ResumeLayout(false);
            this.doubleBufferPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetPtTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox ProfPicBox;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.Label TlWallNum;
        private System.Windows.Forms.Label TlName;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label LenLab;
        private System.Windows.Forms.Label DiaLab;
        private System.Windows.Forms.Label ToolUserLabel;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.Label HDTypeLab;
        private System.Windows.Forms.PictureBox HlpPic;
        private System.IO.Ports.SerialPort serialPort1;
        private DoubleBufferPanel doubleBufferPanel1;
        private Common.TextBoxEx NewValueLen;
        private Common.TextBoxEx NewValueDia;
        private System.Windows.Forms.PictureBox SetPtTypePic;
        private System.Windows.Forms.Button HdImgPicBttn;
        private System.Windows.Forms.Label SaveDrillAglLab;
    }
}
