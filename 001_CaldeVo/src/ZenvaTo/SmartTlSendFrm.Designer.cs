namespace CaldeVo.ZenvaTo
{
    partial class SmartTlSendFrm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBox1 = new CaldeVo.Common.RichTextBoxEx();
            this.MinLenLab = new System.Windows.Forms.Label();
            this.TlLenBttn = new OnOffButton.OnOffButton();
            this.EmaxWkLenLabel = new System.Windows.Forms.Label();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.Feed = new System.Windows.Forms.Label();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.TlDiaBttn = new OnOffButton.OnOffButton();
            this.Material = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.HdNameLab = new System.Windows.Forms.Label();
            this.HdNoLab = new System.Windows.Forms.Label();
            this.AsmbHdpicBttn = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ExportBttn = new OnOffButton.OnOffButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.AsgmdTlstkpic = new System.Windows.Forms.PictureBox();
            this.MachNolabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AsgmdTlstkpic)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(502, 7);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(302, 754);
            this.richTextBox1.TabIndex = 192;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // MinLenLab
            // 
            this.MinLenLab.BackColor = System.Drawing.Color.Transparent;
            this.MinLenLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinLenLab.Location = new System.Drawing.Point(410, 121);
            this.MinLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.MinLenLab.Name = "MinLenLab";
            this.MinLenLab.Size = new System.Drawing.Size(84, 24);
            this.MinLenLab.TabIndex = 206;
            this.MinLenLab.Text = "0.0000";
            this.MinLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlLenBttn
            // 
            this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.TlLenBttn.AutoAlignText = true;
            this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlLenBttn.DrawHeigth = 28;
            this.TlLenBttn.DrawingX = 11;
            this.TlLenBttn.DrawingY = 10;
            this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlLenBttn.DrawWidth = 124;
            this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlLenBttn.FlashOn = false;
            this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
            this.TlLenBttn.Location = new System.Drawing.Point(208, 38);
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
            this.TlLenBttn.TabIndex = 204;
            this.TlLenBttn.TextColor = System.Drawing.Color.Black;
            this.TlLenBttn.Thickness = 0F;
            // 
            // EmaxWkLenLabel
            // 
            this.EmaxWkLenLabel.BackColor = System.Drawing.Color.Transparent;
            this.EmaxWkLenLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.EmaxWkLenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmaxWkLenLabel.Location = new System.Drawing.Point(410, 206);
            this.EmaxWkLenLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EmaxWkLenLabel.Name = "EmaxWkLenLabel";
            this.EmaxWkLenLabel.Size = new System.Drawing.Size(84, 24);
            this.EmaxWkLenLabel.TabIndex = 203;
            this.EmaxWkLenLabel.Text = "0.0000";
            this.EmaxWkLenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(30, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 202;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(396, 246);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
            this.TlStatusLabel.TabIndex = 201;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Feed
            // 
            this.Feed.BackColor = System.Drawing.Color.White;
            this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new System.Drawing.Point(372, 396);
            this.Feed.Name = "Feed";
            this.Feed.Size = new System.Drawing.Size(113, 34);
            this.Feed.TabIndex = 200;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(213, 342);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 37);
            this.TlWallNum.TabIndex = 199;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Speed
            // 
            this.Speed.BackColor = System.Drawing.Color.White;
            this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new System.Drawing.Point(69, 397);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(113, 34);
            this.Speed.TabIndex = 198;
            this.Speed.Text = "0";
            this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlDiaBttn
            // 
            this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.TlDiaBttn.AutoAlignText = true;
            this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlDiaBttn.DrawHeigth = 28;
            this.TlDiaBttn.DrawingX = 12;
            this.TlDiaBttn.DrawingY = 36;
            this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlDiaBttn.DrawWidth = 94;
            this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.FlashOn = false;
            this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Location = new System.Drawing.Point(24, 162);
            this.TlDiaBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlDiaBttn.Name = "TlDiaBttn";
            this.TlDiaBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OffText = "0.0000";
            this.TlDiaBttn.OffTextX = 15;
            this.TlDiaBttn.OffTextY = 38;
            this.TlDiaBttn.On = false;
            this.TlDiaBttn.OnFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OnText = "ON";
            this.TlDiaBttn.OnTextX = 35;
            this.TlDiaBttn.OnTextY = 35;
            this.TlDiaBttn.ShowText = true;
            this.TlDiaBttn.Size = new System.Drawing.Size(133, 105);
            this.TlDiaBttn.TabIndex = 205;
            this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Thickness = 0F;
            // 
            // Material
            // 
            this.Material.BackColor = System.Drawing.Color.Transparent;
            this.Material.Cursor = System.Windows.Forms.Cursors.Default;
            this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Material.Location = new System.Drawing.Point(201, 414);
            this.Material.Name = "Material";
            this.Material.Size = new System.Drawing.Size(154, 36);
            this.Material.TabIndex = 207;
            this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 208;
            this.ToolTypePic.TabStop = false;
            // 
            // HdNameLab
            // 
            this.HdNameLab.BackColor = System.Drawing.Color.Transparent;
            this.HdNameLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.HdNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HdNameLab.Location = new System.Drawing.Point(21, 702);
            this.HdNameLab.Name = "HdNameLab";
            this.HdNameLab.Size = new System.Drawing.Size(162, 28);
            this.HdNameLab.TabIndex = 209;
            this.HdNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdNoLab
            // 
            this.HdNoLab.BackColor = System.Drawing.Color.White;
            this.HdNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HdNoLab.Location = new System.Drawing.Point(231, 698);
            this.HdNoLab.Name = "HdNoLab";
            this.HdNoLab.Size = new System.Drawing.Size(97, 35);
            this.HdNoLab.TabIndex = 255;
            this.HdNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AsmbHdpicBttn
            // 
            this.AsmbHdpicBttn.BackColor = System.Drawing.Color.Black;
            this.AsmbHdpicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AsmbHdpicBttn.FlatAppearance.BorderSize = 0;
            this.AsmbHdpicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AsmbHdpicBttn.ForeColor = System.Drawing.Color.Red;
            this.AsmbHdpicBttn.Location = new System.Drawing.Point(165, 489);
            this.AsmbHdpicBttn.Name = "AsmbHdpicBttn";
            this.AsmbHdpicBttn.Size = new System.Drawing.Size(220, 200);
            this.AsmbHdpicBttn.TabIndex = 256;
            this.AsmbHdpicBttn.UseVisualStyleBackColor = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ExportBttn
            // 
            this.ExportBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.ExportBttn.AutoAlignText = true;
            this.ExportBttn.BackColor = System.Drawing.Color.Transparent;
            this.ExportBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExportBttn.DrawHeigth = 45;
            this.ExportBttn.DrawingX = 15;
            this.ExportBttn.DrawingY = 40;
            this.ExportBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.ExportBttn.DrawWidth = 72;
            this.ExportBttn.EdgeColor = System.Drawing.Color.Black;
            this.ExportBttn.FlashOn = false;
            this.ExportBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportBttn.Location = new System.Drawing.Point(812, 223);
            this.ExportBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ExportBttn.Name = "ExportBttn";
            this.ExportBttn.OffFillColor = System.Drawing.Color.Red;
            this.ExportBttn.OffText = "OFF";
            this.ExportBttn.OffTextX = 23;
            this.ExportBttn.OffTextY = 56;
            this.ExportBttn.On = false;
            this.ExportBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ExportBttn.OnText = "ON";
            this.ExportBttn.OnTextX = 30;
            this.ExportBttn.OnTextY = 56;
            this.ExportBttn.ShowText = true;
            this.ExportBttn.Size = new System.Drawing.Size(97, 100);
            this.ExportBttn.TabIndex = 258;
            this.ExportBttn.TextColor = System.Drawing.Color.Yellow;
            this.ExportBttn.Thickness = 0F;
            this.ExportBttn.Click += new System.EventHandler(this.ExportBttn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(820, 739);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(192, 18);
            this.progressBar1.TabIndex = 259;
            this.progressBar1.Visible = false;
            // 
            // AsgmdTlstkpic
            // 
            this.AsgmdTlstkpic.BackColor = System.Drawing.Color.Transparent;
            this.AsgmdTlstkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AsgmdTlstkpic.Location = new System.Drawing.Point(0, 0);
            this.AsgmdTlstkpic.Name = "AsgmdTlstkpic";
            this.AsgmdTlstkpic.Size = new System.Drawing.Size(181, 80);
            this.AsgmdTlstkpic.TabIndex = 260;
            this.AsgmdTlstkpic.TabStop = false;
            // 
            // MachNolabel
            // 
            this.MachNolabel.BackColor = System.Drawing.Color.White;
            this.MachNolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNolabel.Location = new System.Drawing.Point(813, 182);
            this.MachNolabel.Name = "MachNolabel";
            this.MachNolabel.Size = new System.Drawing.Size(98, 26);
            this.MachNolabel.TabIndex = 261;
            this.MachNolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SmartTlSendFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MachNolabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.ExportBttn);
            this.Controls.Add(this.AsgmdTlstkpic);
            this.Controls.Add(this.HdNoLab);
            this.Controls.Add(this.AsmbHdpicBttn);
            this.Controls.Add(this.HdNameLab);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.Material);
            this.Controls.Add(this.MinLenLab);
            this.Controls.Add(this.TlLenBttn);
            this.Controls.Add(this.EmaxWkLenLabel);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.Speed);
            this.Controls.Add(this.TlDiaBttn);
            this.Controls.Add(this.richTextBox1);
            this.Name = "SmartTlSendFrm";
            this.Text = "SmartSendFrm";
            this.Load += new System.EventHandler(this.SmartTlSendFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SmartTlSendFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.SmartTlSendFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SmartTlSendFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SmartTlSendFrm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SmartTlSendFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmartTlSendFrm_MouseMove);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.TlDiaBttn, 0);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.EmaxWkLenLabel, 0);
            this.Controls.SetChildIndex(this.TlLenBttn, 0);
            this.Controls.SetChildIndex(this.MinLenLab, 0);
            this.Controls.SetChildIndex(this.Material, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.HdNameLab, 0);
            this.Controls.SetChildIndex(this.AsmbHdpicBttn, 0);
            this.Controls.SetChildIndex(this.HdNoLab, 0);
            this.Controls.SetChildIndex(this.AsgmdTlstkpic, 0);
            this.Controls.SetChildIndex(this.ExportBttn, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.MachNolabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AsgmdTlstkpic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CaldeVo.Common.RichTextBoxEx richTextBox1;
        private System.Windows.Forms.Label MinLenLab;
        private OnOffButton.OnOffButton TlLenBttn;
        private System.Windows.Forms.Label EmaxWkLenLabel;
        private System.Windows.Forms.Label ToolUserLabel;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.Label Feed;
        private System.Windows.Forms.Label TlWallNum;
        private System.Windows.Forms.Label Speed;
        private OnOffButton.OnOffButton TlDiaBttn;
        private System.Windows.Forms.Label Material;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.Label HdNameLab;
        private System.Windows.Forms.Label HdNoLab;
        private System.Windows.Forms.Button AsmbHdpicBttn;
        private System.Windows.Forms.Timer timer1;
        protected OnOffButton.OnOffButton ExportBttn;
        private System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox AsgmdTlstkpic;
        private System.Windows.Forms.Label MachNolabel;
    }
}
