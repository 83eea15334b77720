namespace CaldeVo.JobControl
{
    partial class JobSelect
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
            this.MachineLabel = new System.Windows.Forms.Label();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.ProgramNumLabel = new System.Windows.Forms.Label();
            this.DateLabel1 = new System.Windows.Forms.Label();
            this.DateLabel2 = new System.Windows.Forms.Label();
            this.DateLabel3 = new System.Windows.Forms.Label();
            this.DateLabel6 = new System.Windows.Forms.Label();
            this.DateLabel4 = new System.Windows.Forms.Label();
            this.DateLabel5 = new System.Windows.Forms.Label();
            this.JobLabel1 = new System.Windows.Forms.Label();
            this.JobLabel2 = new System.Windows.Forms.Label();
            this.JobLabel3 = new System.Windows.Forms.Label();
            this.JobLabel4 = new System.Windows.Forms.Label();
            this.JobLabel5 = new System.Windows.Forms.Label();
            this.JobLabel6 = new System.Windows.Forms.Label();
            this.QtyLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.MaterialLab = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.JobWaitLab = new System.Windows.Forms.Label();
            this.analogClock1 = new AnalogClockControl.AnalogClock();
            this.analogClock2 = new AnalogClockControl.AnalogClock();
            this.MachBttn1 = new OnOffButton.OnOffButton();
            this.MultiSetupBttn = new OnOffButton.OnOffButton();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.EditStickPic1 = new System.Windows.Forms.PictureBox();
            this.EditStickPic2 = new System.Windows.Forms.PictureBox();
            this.EditStickPic3 = new System.Windows.Forms.PictureBox();
            this.EditStickPic4 = new System.Windows.Forms.PictureBox();
            this.EditStickPic5 = new System.Windows.Forms.PictureBox();
            this.EditStickPic6 = new System.Windows.Forms.PictureBox();
            this.SetUpMthdPic = new System.Windows.Forms.PictureBox();
            this.JbInWaitPanel = new DoubleBufferPanel();
            this.NotesTextBoxEx = new CaldeVo.Common.RichTextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetUpMthdPic)).BeginInit();
            this.JbInWaitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MachineLabel
            // 
            this.MachineLabel.BackColor = System.Drawing.Color.Transparent;
            this.MachineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineLabel.Location = new System.Drawing.Point(270, 92);
            this.MachineLabel.Name = "MachineLabel";
            this.MachineLabel.Size = new System.Drawing.Size(78, 38);
            this.MachineLabel.TabIndex = 15;
            this.MachineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(414, 35);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(308, 25);
            this.SelectedJobLabel.TabIndex = 16;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SelectedJobLabel.Click += new System.EventHandler(this.SelectedJobLabel_Click);
            // 
            // ProgramNumLabel
            // 
            this.ProgramNumLabel.BackColor = System.Drawing.Color.White;
            this.ProgramNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramNumLabel.Location = new System.Drawing.Point(80, 338);
            this.ProgramNumLabel.Name = "ProgramNumLabel";
            this.ProgramNumLabel.Size = new System.Drawing.Size(102, 30);
            this.ProgramNumLabel.TabIndex = 17;
            this.ProgramNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DateLabel1
            // 
            this.DateLabel1.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel1.Location = new System.Drawing.Point(245, 234);
            this.DateLabel1.Name = "DateLabel1";
            this.DateLabel1.Size = new System.Drawing.Size(134, 38);
            this.DateLabel1.TabIndex = 18;
            this.DateLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel1, "Click here to show job history");
            this.DateLabel1.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // DateLabel2
            // 
            this.DateLabel2.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel2.Location = new System.Drawing.Point(245, 276);
            this.DateLabel2.Name = "DateLabel2";
            this.DateLabel2.Size = new System.Drawing.Size(134, 39);
            this.DateLabel2.TabIndex = 19;
            this.DateLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel2, "Click here to show job history");
            this.DateLabel2.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // DateLabel3
            // 
            this.DateLabel3.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel3.Location = new System.Drawing.Point(245, 319);
            this.DateLabel3.Name = "DateLabel3";
            this.DateLabel3.Size = new System.Drawing.Size(134, 42);
            this.DateLabel3.TabIndex = 20;
            this.DateLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel3, "Click here to show job history");
            this.DateLabel3.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // DateLabel6
            // 
            this.DateLabel6.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel6.Location = new System.Drawing.Point(245, 456);
            this.DateLabel6.Name = "DateLabel6";
            this.DateLabel6.Size = new System.Drawing.Size(134, 42);
            this.DateLabel6.TabIndex = 21;
            this.DateLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel6, "Click here to show job history");
            this.DateLabel6.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // DateLabel4
            // 
            this.DateLabel4.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel4.Location = new System.Drawing.Point(245, 366);
            this.DateLabel4.Name = "DateLabel4";
            this.DateLabel4.Size = new System.Drawing.Size(134, 42);
            this.DateLabel4.TabIndex = 22;
            this.DateLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel4, "Click here to show job history");
            this.DateLabel4.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // DateLabel5
            // 
            this.DateLabel5.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel5.Location = new System.Drawing.Point(245, 411);
            this.DateLabel5.Name = "DateLabel5";
            this.DateLabel5.Size = new System.Drawing.Size(134, 42);
            this.DateLabel5.TabIndex = 23;
            this.DateLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel5, "Click here to show job history");
            this.DateLabel5.Click += new System.EventHandler(this.DateLabel1_Click);
            // 
            // JobLabel1
            // 
            this.JobLabel1.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel1.Location = new System.Drawing.Point(490, 234);
            this.JobLabel1.Name = "JobLabel1";
            this.JobLabel1.Size = new System.Drawing.Size(275, 40);
            this.JobLabel1.TabIndex = 24;
            this.JobLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel1.DoubleClick += new System.EventHandler(this.JobLabel1_DoubleClick);
            this.JobLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel1_MouseMove);
            this.JobLabel1.Click += new System.EventHandler(this.JobLabel1_Click);
            // 
            // JobLabel2
            // 
            this.JobLabel2.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel2.Location = new System.Drawing.Point(490, 277);
            this.JobLabel2.Name = "JobLabel2";
            this.JobLabel2.Size = new System.Drawing.Size(275, 40);
            this.JobLabel2.TabIndex = 25;
            this.JobLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel2.DoubleClick += new System.EventHandler(this.JobLabel2_DoubleClick);
            this.JobLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel2_MouseMove);
            this.JobLabel2.Click += new System.EventHandler(this.JobLabel2_Click);
            // 
            // JobLabel3
            // 
            this.JobLabel3.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel3.Location = new System.Drawing.Point(490, 320);
            this.JobLabel3.Name = "JobLabel3";
            this.JobLabel3.Size = new System.Drawing.Size(275, 42);
            this.JobLabel3.TabIndex = 26;
            this.JobLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel3.DoubleClick += new System.EventHandler(this.JobLabel3_DoubleClick);
            this.JobLabel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel3_MouseMove);
            this.JobLabel3.Click += new System.EventHandler(this.JobLabel3_Click);
            // 
            // JobLabel4
            // 
            this.JobLabel4.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel4.Location = new System.Drawing.Point(490, 366);
            this.JobLabel4.Name = "JobLabel4";
            this.JobLabel4.Size = new System.Drawing.Size(275, 43);
            this.JobLabel4.TabIndex = 27;
            this.JobLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel4.DoubleClick += new System.EventHandler(this.JobLabel4_DoubleClick);
            this.JobLabel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel4_MouseMove);
            this.JobLabel4.Click += new System.EventHandler(this.JobLabel4_Click);
            // 
            // JobLabel5
            // 
            this.JobLabel5.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel5.Location = new System.Drawing.Point(490, 413);
            this.JobLabel5.Name = "JobLabel5";
            this.JobLabel5.Size = new System.Drawing.Size(275, 40);
            this.JobLabel5.TabIndex = 28;
            this.JobLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel5.DoubleClick += new System.EventHandler(this.JobLabel5_DoubleClick);
            this.JobLabel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel5_MouseMove);
            this.JobLabel5.Click += new System.EventHandler(this.JobLabel5_Click);
            // 
            // JobLabel6
            // 
            this.JobLabel6.BackColor = System.Drawing.Color.Transparent;
            this.JobLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel6.Location = new System.Drawing.Point(490, 458);
            this.JobLabel6.Name = "JobLabel6";
            this.JobLabel6.Size = new System.Drawing.Size(275, 40);
            this.JobLabel6.TabIndex = 29;
            this.JobLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel6.DoubleClick += new System.EventHandler(this.JobLabel6_DoubleClick);
            this.JobLabel6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobLabel6_MouseMove);
            this.JobLabel6.Click += new System.EventHandler(this.JobLabel6_Click);
            // 
            // QtyLabel
            // 
            this.QtyLabel.BackColor = System.Drawing.Color.Transparent;
            this.QtyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QtyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QtyLabel.Location = new System.Drawing.Point(649, 141);
            this.QtyLabel.Name = "QtyLabel";
            this.QtyLabel.Size = new System.Drawing.Size(89, 34);
            this.QtyLabel.TabIndex = 31;
            this.QtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QtyLabel.Click += new System.EventHandler(this.MaterialLab_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // MaterialLab
            // 
            this.MaterialLab.BackColor = System.Drawing.Color.Transparent;
            this.MaterialLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MaterialLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaterialLab.Location = new System.Drawing.Point(457, 141);
            this.MaterialLab.Name = "MaterialLab";
            this.MaterialLab.Size = new System.Drawing.Size(189, 34);
            this.MaterialLab.TabIndex = 44;
            this.MaterialLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaterialLab.Click += new System.EventHandler(this.MaterialLab_Click);
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(18, 75);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 136;
            this.TlTypepic.TabStop = false;
            // 
            // JobWaitLab
            // 
            this.JobWaitLab.BackColor = System.Drawing.Color.Transparent;
            this.JobWaitLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobWaitLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobWaitLab.Location = new System.Drawing.Point(38, 16);
            this.JobWaitLab.Name = "JobWaitLab";
            this.JobWaitLab.Size = new System.Drawing.Size(193, 29);
            this.JobWaitLab.TabIndex = 137;
            this.JobWaitLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobWaitLab.Click += new System.EventHandler(this.JobWaitLab_Click);
            // 
            // analogClock1
            // 
            this.analogClock1.BackColor = System.Drawing.Color.Black;
            this.analogClock1.Draw1MinuteTicks = true;
            this.analogClock1.Draw5MinuteTicks = true;
            this.analogClock1.Hour = "00";
            this.analogClock1.HourHandColor = System.Drawing.Color.HotPink;
            this.analogClock1.HourX = 22;
            this.analogClock1.HourY = 54;
            this.analogClock1.JobNameFontSize = 8F;
            this.analogClock1.JobNameX = 38;
            this.analogClock1.JobNameY = 15;
            this.analogClock1.Location = new System.Drawing.Point(130, 374);
            this.analogClock1.MachiningTimeName = "Machining Time";
            this.analogClock1.MachTimeFontSize = 6F;
            this.analogClock1.MachTimeX = 20;
            this.analogClock1.MachTimeY = 28;
            this.analogClock1.Margin = new System.Windows.Forms.Padding(0);
            this.analogClock1.Min = "00";
            this.analogClock1.MinuteHandColor = System.Drawing.Color.Green;
            this.analogClock1.Name = "analogClock1";
            this.analogClock1.ProgNoName = "";
            this.analogClock1.Sec = "00";
            this.analogClock1.SecondHandColor = System.Drawing.Color.Red;
            this.analogClock1.Size = new System.Drawing.Size(96, 96);
            this.analogClock1.TabIndex = 141;
            this.analogClock1.TicksColor = System.Drawing.Color.Black;
            this.analogClock1.TimeFontSize = 11F;
            // 
            // analogClock2
            // 
            this.analogClock2.BackColor = System.Drawing.Color.Black;
            this.analogClock2.Draw1MinuteTicks = true;
            this.analogClock2.Draw5MinuteTicks = true;
            this.analogClock2.Hour = "00";
            this.analogClock2.HourHandColor = System.Drawing.Color.HotPink;
            this.analogClock2.HourX = 22;
            this.analogClock2.HourY = 54;
            this.analogClock2.JobNameFontSize = 8F;
            this.analogClock2.JobNameX = 34;
            this.analogClock2.JobNameY = 15;
            this.analogClock2.Location = new System.Drawing.Point(23, 374);
            this.analogClock2.MachiningTimeName = "Machining Time";
            this.analogClock2.MachTimeFontSize = 6F;
            this.analogClock2.MachTimeX = 20;
            this.analogClock2.MachTimeY = 28;
            this.analogClock2.Margin = new System.Windows.Forms.Padding(0);
            this.analogClock2.Min = "00";
            this.analogClock2.MinuteHandColor = System.Drawing.Color.Green;
            this.analogClock2.Name = "analogClock2";
            this.analogClock2.ProgNoName = "Total";
            this.analogClock2.Sec = "00";
            this.analogClock2.SecondHandColor = System.Drawing.Color.Red;
            this.analogClock2.Size = new System.Drawing.Size(96, 96);
            this.analogClock2.TabIndex = 140;
            this.analogClock2.TicksColor = System.Drawing.Color.Black;
            this.analogClock2.TimeFontSize = 11F;
            // 
            // MachBttn1
            // 
            this.MachBttn1.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn1.AutoAlignText = true;
            this.MachBttn1.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn1.DrawHeigth = 50;
            this.MachBttn1.DrawingX = 42;
            this.MachBttn1.DrawingY = 38;
            this.MachBttn1.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.MachBttn1.DrawWidth = 78;
            this.MachBttn1.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn1.FlashOn = true;
            this.MachBttn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn1.Location = new System.Drawing.Point(381, 502);
            this.MachBttn1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn1.Name = "MachBttn1";
            this.MachBttn1.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn1.OffText = "OFF";
            this.MachBttn1.OffTextX = 27;
            this.MachBttn1.OffTextY = 36;
            this.MachBttn1.On = false;
            this.MachBttn1.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn1.OnText = "ON";
            this.MachBttn1.OnTextX = 35;
            this.MachBttn1.OnTextY = 36;
            this.MachBttn1.ShowText = true;
            this.MachBttn1.Size = new System.Drawing.Size(135, 100);
            this.MachBttn1.TabIndex = 180;
            this.MachBttn1.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn1.Thickness = 0F;
            this.MachBttn1.Click += new System.EventHandler(this.ONOFFpic_Click);
            this.MachBttn1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ONOFFBttn_MouseMove);
            // 
            // MultiSetupBttn
            // 
            this.MultiSetupBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MultiSetupBttn.AutoAlignText = true;
            this.MultiSetupBttn.BackColor = System.Drawing.Color.Transparent;
            this.MultiSetupBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MultiSetupBttn.DrawHeigth = 36;
            this.MultiSetupBttn.DrawingX = 24;
            this.MultiSetupBttn.DrawingY = 40;
            this.MultiSetupBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.MultiSetupBttn.DrawWidth = 50;
            this.MultiSetupBttn.EdgeColor = System.Drawing.Color.Black;
            this.MultiSetupBttn.FlashOn = false;
            this.MultiSetupBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MultiSetupBttn.Location = new System.Drawing.Point(893, 620);
            this.MultiSetupBttn.Margin = new System.Windows.Forms.Padding(6);
            this.MultiSetupBttn.Name = "MultiSetupBttn";
            this.MultiSetupBttn.OffFillColor = System.Drawing.Color.Red;
            this.MultiSetupBttn.OffText = "OFF";
            this.MultiSetupBttn.OffTextX = 30;
            this.MultiSetupBttn.OffTextY = 51;
            this.MultiSetupBttn.On = false;
            this.MultiSetupBttn.OnFillColor = System.Drawing.Color.Lime;
            this.MultiSetupBttn.OnText = "ON";
            this.MultiSetupBttn.OnTextX = 36;
            this.MultiSetupBttn.OnTextY = 51;
            this.MultiSetupBttn.ShowText = true;
            this.MultiSetupBttn.Size = new System.Drawing.Size(102, 105);
            this.MultiSetupBttn.TabIndex = 181;
            this.MultiSetupBttn.TextColor = System.Drawing.Color.Yellow;
            this.MultiSetupBttn.Thickness = 0F;
            this.MultiSetupBttn.Click += new System.EventHandler(this.MultiSetupBttn_Click);
            this.MultiSetupBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MultiSetupBttn_MouseMove);
            // 
            // LogoPic
            // 
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Location = new System.Drawing.Point(264, 158);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 200;
            this.LogoPic.TabStop = false;
            // 
            // EditStickPic1
            // 
            this.EditStickPic1.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic1.Location = new System.Drawing.Point(386, 237);
            this.EditStickPic1.Name = "EditStickPic1";
            this.EditStickPic1.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic1.TabIndex = 201;
            this.EditStickPic1.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic1, "To Compare master codes");
            this.EditStickPic1.Click += new System.EventHandler(this.EditStickPic1_Click);
            // 
            // EditStickPic2
            // 
            this.EditStickPic2.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic2.Location = new System.Drawing.Point(386, 279);
            this.EditStickPic2.Name = "EditStickPic2";
            this.EditStickPic2.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic2.TabIndex = 202;
            this.EditStickPic2.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic2, "To Compare master codes");
            this.EditStickPic2.Click += new System.EventHandler(this.EditStickPic2_Click);
            // 
            // EditStickPic3
            // 
            this.EditStickPic3.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic3.Location = new System.Drawing.Point(386, 323);
            this.EditStickPic3.Name = "EditStickPic3";
            this.EditStickPic3.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic3.TabIndex = 203;
            this.EditStickPic3.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic3, "To Compare master codes");
            this.EditStickPic3.Click += new System.EventHandler(this.EditStickPic3_Click);
            // 
            // EditStickPic4
            // 
            this.EditStickPic4.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic4.Location = new System.Drawing.Point(386, 370);
            this.EditStickPic4.Name = "EditStickPic4";
            this.EditStickPic4.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic4.TabIndex = 204;
            this.EditStickPic4.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic4, "To Compare master codes");
            this.EditStickPic4.Click += new System.EventHandler(this.EditStickPic4_Click);
            // 
            // EditStickPic5
            // 
            this.EditStickPic5.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic5.Location = new System.Drawing.Point(386, 416);
            this.EditStickPic5.Name = "EditStickPic5";
            this.EditStickPic5.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic5.TabIndex = 205;
            this.EditStickPic5.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic5, "To Compare master codes");
            this.EditStickPic5.Click += new System.EventHandler(this.EditStickPic5_Click);
            // 
            // EditStickPic6
            // 
            this.EditStickPic6.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic6.Location = new System.Drawing.Point(386, 461);
            this.EditStickPic6.Name = "EditStickPic6";
            this.EditStickPic6.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic6.TabIndex = 206;
            this.EditStickPic6.TabStop = false;
            this.TWtoolTip.SetToolTip(this.EditStickPic6, "To Compare master codes");
            this.EditStickPic6.Click += new System.EventHandler(this.EditStickPic6_Click);
            // 
            // SetUpMthdPic
            // 
            this.SetUpMthdPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.SetUpMthdPic.Location = new System.Drawing.Point(36, 148);
            this.SetUpMthdPic.Name = "SetUpMthdPic";
            this.SetUpMthdPic.Size = new System.Drawing.Size(147, 155);
            this.SetUpMthdPic.TabIndex = 207;
            this.SetUpMthdPic.TabStop = false;
            this.SetUpMthdPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SetUpMthdPic_MouseMove);
            this.SetUpMthdPic.Click += new System.EventHandler(this.SetUpMthdPic_Click);
            // 
            // JbInWaitPanel
            // 
            this.JbInWaitPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.JbInWaitPanel.Controls.Add(this.JobWaitLab);
            this.JbInWaitPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JbInWaitPanel.Location = new System.Drawing.Point(18, 12);
            this.JbInWaitPanel.Name = "JbInWaitPanel";
            this.JbInWaitPanel.Size = new System.Drawing.Size(233, 49);
            this.JbInWaitPanel.TabIndex = 209;
            this.JbInWaitPanel.Click += new System.EventHandler(this.JobWaitLab_Click);
            // 
            // NotesTextBoxEx
            // 
            this.NotesTextBoxEx.Location = new System.Drawing.Point(518, 501);
            this.NotesTextBoxEx.Name = "NotesTextBoxEx";
            this.NotesTextBoxEx.ReadOnly = true;
            this.NotesTextBoxEx.Size = new System.Drawing.Size(247, 100);
            this.NotesTextBoxEx.TabIndex = 214;
            this.NotesTextBoxEx.Text = "";
            this.NotesTextBoxEx.Visible = false;
            this.NotesTextBoxEx.Click += new System.EventHandler(this.NotesTextBoxEx_Click);
            // 
            // JobSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.EditStickPic6);
            this.Controls.Add(this.JbInWaitPanel);
            this.Controls.Add(this.SetUpMthdPic);
            this.Controls.Add(this.EditStickPic5);
            this.Controls.Add(this.EditStickPic4);
            this.Controls.Add(this.EditStickPic3);
            this.Controls.Add(this.EditStickPic2);
            this.Controls.Add(this.EditStickPic1);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.MultiSetupBttn);
            this.Controls.Add(this.MachBttn1);
            this.Controls.Add(this.analogClock1);
            this.Controls.Add(this.analogClock2);
            this.Controls.Add(this.MaterialLab);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.JobLabel6);
            this.Controls.Add(this.QtyLabel);
            this.Controls.Add(this.JobLabel5);
            this.Controls.Add(this.JobLabel4);
            this.Controls.Add(this.JobLabel3);
            this.Controls.Add(this.JobLabel2);
            this.Controls.Add(this.JobLabel1);
            this.Controls.Add(this.DateLabel5);
            this.Controls.Add(this.DateLabel4);
            this.Controls.Add(this.DateLabel6);
            this.Controls.Add(this.DateLabel3);
            this.Controls.Add(this.DateLabel2);
            this.Controls.Add(this.DateLabel1);
            this.Controls.Add(this.ProgramNumLabel);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.MachineLabel);
            this.Controls.Add(this.NotesTextBoxEx);
            this.Name = "JobSelect";
            this.Text = "JobSelect";
            this.Load += new System.EventHandler(this.JobSelect_Load);
            this.DoubleClick += new System.EventHandler(this.JobSelect_DoubleClick);
            this.Activated += new System.EventHandler(this.JobSelect_Activated);
            this.Click += new System.EventHandler(this.JobSelect_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobSelect_MouseMove);
            this.Controls.SetChildIndex(this.NotesTextBoxEx, 0);
            this.Controls.SetChildIndex(this.MachineLabel, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.ProgramNumLabel, 0);
            this.Controls.SetChildIndex(this.DateLabel1, 0);
            this.Controls.SetChildIndex(this.DateLabel2, 0);
            this.Controls.SetChildIndex(this.DateLabel3, 0);
            this.Controls.SetChildIndex(this.DateLabel6, 0);
            this.Controls.SetChildIndex(this.DateLabel4, 0);
            this.Controls.SetChildIndex(this.DateLabel5, 0);
            this.Controls.SetChildIndex(this.JobLabel1, 0);
            this.Controls.SetChildIndex(this.JobLabel2, 0);
            this.Controls.SetChildIndex(this.JobLabel3, 0);
            this.Controls.SetChildIndex(this.JobLabel4, 0);
            this.Controls.SetChildIndex(this.JobLabel5, 0);
            this.Controls.SetChildIndex(this.QtyLabel, 0);
            this.Controls.SetChildIndex(this.JobLabel6, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MaterialLab, 0);
            this.Controls.SetChildIndex(this.analogClock2, 0);
            this.Controls.SetChildIndex(this.analogClock1, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MultiSetupBttn, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.EditStickPic1, 0);
            this.Controls.SetChildIndex(this.EditStickPic2, 0);
            this.Controls.SetChildIndex(this.EditStickPic3, 0);
            this.Controls.SetChildIndex(this.EditStickPic4, 0);
            this.Controls.SetChildIndex(this.EditStickPic5, 0);
            this.Controls.SetChildIndex(this.SetUpMthdPic, 0);
            this.Controls.SetChildIndex(this.JbInWaitPanel, 0);
            this.Controls.SetChildIndex(this.EditStickPic6, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetUpMthdPic)).EndInit();
            this.JbInWaitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MachineLabel;
        private System.Windows.Forms.Label SelectedJobLabel;
        private System.Windows.Forms.Label ProgramNumLabel;
        private System.Windows.Forms.Label DateLabel1;
        private System.Windows.Forms.Label DateLabel2;
        private System.Windows.Forms.Label DateLabel3;
        private System.Windows.Forms.Label DateLabel6;
        private System.Windows.Forms.Label DateLabel4;
        private System.Windows.Forms.Label DateLabel5;
        private System.Windows.Forms.Label JobLabel1;
        private System.Windows.Forms.Label JobLabel2;
        private System.Windows.Forms.Label JobLabel3;
        private System.Windows.Forms.Label JobLabel4;
        private System.Windows.Forms.Label JobLabel5;
        private System.Windows.Forms.Label JobLabel6;
        private System.Windows.Forms.Label QtyLabel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label MaterialLab;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Label JobWaitLab;
        private AnalogClockControl.AnalogClock analogClock2;
        private AnalogClockControl.AnalogClock analogClock1;
        private OnOffButton.OnOffButton MachBttn1;
        private OnOffButton.OnOffButton MultiSetupBttn;
        private System.Windows.Forms.PictureBox LogoPic;
        private System.Windows.Forms.PictureBox EditStickPic1;
        private System.Windows.Forms.PictureBox EditStickPic2;
        private System.Windows.Forms.PictureBox EditStickPic3;
        private System.Windows.Forms.PictureBox EditStickPic4;
        private System.Windows.Forms.PictureBox EditStickPic5;
        private System.Windows.Forms.PictureBox EditStickPic6;
        private System.Windows.Forms.PictureBox SetUpMthdPic;
        private DoubleBufferPanel JbInWaitPanel;
        private CaldeVo.Common.RichTextBoxEx NotesTextBoxEx;
    }
}
