namespace CaldeVo.Settings
{
    public partial class ModuleAccess
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;

        private OnOffButton.OnOffButton OnOffBttn1;
        private OnOffButton.OnOffButton OnOffBttn2;
        private OnOffButton.OnOffButton OnOffBttn3;
        private OnOffButton.OnOffButton OnOffBttn4;
        private OnOffButton.OnOffButton OnOffBttn5;
        private OnOffButton.OnOffButton OnOffBttn6;
        private OnOffButton.OnOffButton OnOffBttn7;
        private OnOffButton.OnOffButton OnOffBttn8;
        private OnOffButton.OnOffButton OnOffBttn9;
        private OnOffButton.OnOffButton OnOffBttn10;
        private OnOffButton.OnOffButton OnOffBttn11;
        private OnOffButton.OnOffButton OnOffBttn12;
        private OnOffButton.OnOffButton OnOffBttn13;

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.OnOffBttn1 = new OnOffButton.OnOffButton();
            this.OnOffBttn2 = new OnOffButton.OnOffButton();
            this.OnOffBttn3 = new OnOffButton.OnOffButton();
            this.OnOffBttn4 = new OnOffButton.OnOffButton();
            this.OnOffBttn5 = new OnOffButton.OnOffButton();
            this.OnOffBttn6 = new OnOffButton.OnOffButton();
            this.OnOffBttn7 = new OnOffButton.OnOffButton();
            this.OnOffBttn8 = new OnOffButton.OnOffButton();
            this.OnOffBttn9 = new OnOffButton.OnOffButton();
            this.OnOffBttn10 = new OnOffButton.OnOffButton();
            this.OnOffBttn11 = new OnOffButton.OnOffButton();
            this.OnOffBttn12 = new OnOffButton.OnOffButton();
            this.OnOffBttn13 = new OnOffButton.OnOffButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(77, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 110);
            this.label1.TabIndex = 0;
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(77, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 110);
            this.label2.TabIndex = 1;
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Location = new System.Drawing.Point(77, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 110);
            this.label3.TabIndex = 2;
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(77, 472);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 110);
            this.label4.TabIndex = 3;
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Location = new System.Drawing.Point(77, 614);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 110);
            this.label5.TabIndex = 4;
            this.label5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(811, 473);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(196, 31);
            this.label21.TabIndex = 36;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 46;
            this.NSavepic.TabStop = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Location = new System.Drawing.Point(465, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 64);
            this.label6.TabIndex = 47;
            this.label6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Location = new System.Drawing.Point(465, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(123, 64);
            this.label7.TabIndex = 48;
            this.label7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Location = new System.Drawing.Point(465, 220);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(123, 64);
            this.label8.TabIndex = 49;
            this.label8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Location = new System.Drawing.Point(465, 308);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 64);
            this.label9.TabIndex = 50;
            this.label9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // OnOffBttn1
            // 
            this.OnOffBttn1.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn1.AutoAlignText = false;
            this.OnOffBttn1.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn1.DrawHeigth = 54;
            this.OnOffBttn1.DrawingX = 0;
            this.OnOffBttn1.DrawingY = 0;
            this.OnOffBttn1.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn1.DrawWidth = 54;
            this.OnOffBttn1.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn1.FlashOn = false;
            this.OnOffBttn1.Location = new System.Drawing.Point(200, 74);
            this.OnOffBttn1.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn1.Name = "OnOffBttn1";
            this.OnOffBttn1.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn1.OffText = "OFF";
            this.OnOffBttn1.OffTextX = 35;
            this.OnOffBttn1.OffTextY = 35;
            this.OnOffBttn1.On = true;
            this.OnOffBttn1.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn1.OnText = "ON";
            this.OnOffBttn1.OnTextX = 35;
            this.OnOffBttn1.OnTextY = 35;
            this.OnOffBttn1.ShowText = false;
            this.OnOffBttn1.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn1.TabIndex = 245;
            this.OnOffBttn1.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn1.Thickness = 0F;
            this.OnOffBttn1.Click += new System.EventHandler(this.OnOffBttn1_Click);
            // 
            // OnOffBttn2
            // 
            this.OnOffBttn2.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn2.AutoAlignText = false;
            this.OnOffBttn2.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn2.DrawHeigth = 54;
            this.OnOffBttn2.DrawingX = 0;
            this.OnOffBttn2.DrawingY = 0;
            this.OnOffBttn2.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn2.DrawWidth = 54;
            this.OnOffBttn2.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn2.FlashOn = false;
            this.OnOffBttn2.Location = new System.Drawing.Point(200, 220);
            this.OnOffBttn2.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn2.Name = "OnOffBttn2";
            this.OnOffBttn2.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn2.OffText = "OFF";
            this.OnOffBttn2.OffTextX = 35;
            this.OnOffBttn2.OffTextY = 35;
            this.OnOffBttn2.On = true;
            this.OnOffBttn2.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn2.OnText = "ON";
            this.OnOffBttn2.OnTextX = 35;
            this.OnOffBttn2.OnTextY = 35;
            this.OnOffBttn2.ShowText = false;
            this.OnOffBttn2.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn2.TabIndex = 246;
            this.OnOffBttn2.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn2.Thickness = 0F;
            this.OnOffBttn2.Click += new System.EventHandler(this.OnOffBttn2_Click);
            // 
            // OnOffBttn3
            // 
            this.OnOffBttn3.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn3.AutoAlignText = false;
            this.OnOffBttn3.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn3.DrawHeigth = 54;
            this.OnOffBttn3.DrawingX = 0;
            this.OnOffBttn3.DrawingY = 0;
            this.OnOffBttn3.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn3.DrawWidth = 54;
            this.OnOffBttn3.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn3.FlashOn = false;
            this.OnOffBttn3.Location = new System.Drawing.Point(200, 358);
            this.OnOffBttn3.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn3.Name = "OnOffBttn3";
            this.OnOffBttn3.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn3.OffText = "OFF";
            this.OnOffBttn3.OffTextX = 35;
            this.OnOffBttn3.OffTextY = 35;
            this.OnOffBttn3.On = true;
            this.OnOffBttn3.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn3.OnText = "ON";
            this.OnOffBttn3.OnTextX = 35;
            this.OnOffBttn3.OnTextY = 35;
            this.OnOffBttn3.ShowText = false;
            this.OnOffBttn3.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn3.TabIndex = 247;
            this.OnOffBttn3.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn3.Thickness = 0F;
            this.OnOffBttn3.Click += new System.EventHandler(this.OnOffBttn3_Click);
            // 
            // OnOffBttn4
            // 
            this.OnOffBttn4.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn4.AutoAlignText = false;
            this.OnOffBttn4.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn4.DrawHeigth = 54;
            this.OnOffBttn4.DrawingX = 0;
            this.OnOffBttn4.DrawingY = 0;
            this.OnOffBttn4.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn4.DrawWidth = 54;
            this.OnOffBttn4.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn4.FlashOn = false;
            this.OnOffBttn4.Location = new System.Drawing.Point(199, 501);
            this.OnOffBttn4.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn4.Name = "OnOffBttn4";
            this.OnOffBttn4.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn4.OffText = "OFF";
            this.OnOffBttn4.OffTextX = 35;
            this.OnOffBttn4.OffTextY = 35;
            this.OnOffBttn4.On = true;
            this.OnOffBttn4.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn4.OnText = "ON";
            this.OnOffBttn4.OnTextX = 35;
            this.OnOffBttn4.OnTextY = 35;
            this.OnOffBttn4.ShowText = false;
            this.OnOffBttn4.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn4.TabIndex = 248;
            this.OnOffBttn4.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn4.Thickness = 0F;
            this.OnOffBttn4.Click += new System.EventHandler(this.OnOffBttn4_Click);
            // 
            // OnOffBttn5
            // 
            this.OnOffBttn5.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn5.AutoAlignText = false;
            this.OnOffBttn5.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn5.DrawHeigth = 54;
            this.OnOffBttn5.DrawingX = 0;
            this.OnOffBttn5.DrawingY = 0;
            this.OnOffBttn5.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn5.DrawWidth = 54;
            this.OnOffBttn5.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn5.FlashOn = false;
            this.OnOffBttn5.Location = new System.Drawing.Point(200, 642);
            this.OnOffBttn5.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn5.Name = "OnOffBttn5";
            this.OnOffBttn5.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn5.OffText = "OFF";
            this.OnOffBttn5.OffTextX = 35;
            this.OnOffBttn5.OffTextY = 35;
            this.OnOffBttn5.On = true;
            this.OnOffBttn5.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn5.OnText = "ON";
            this.OnOffBttn5.OnTextX = 35;
            this.OnOffBttn5.OnTextY = 35;
            this.OnOffBttn5.ShowText = false;
            this.OnOffBttn5.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn5.TabIndex = 249;
            this.OnOffBttn5.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn5.Thickness = 0F;
            this.OnOffBttn5.Click += new System.EventHandler(this.OnOffBttn5_Click);
            // 
            // OnOffBttn6
            // 
            this.OnOffBttn6.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn6.AutoAlignText = false;
            this.OnOffBttn6.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn6.DrawHeigth = 54;
            this.OnOffBttn6.DrawingX = 0;
            this.OnOffBttn6.DrawingY = 0;
            this.OnOffBttn6.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn6.DrawWidth = 54;
            this.OnOffBttn6.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn6.FlashOn = false;
            this.OnOffBttn6.Location = new System.Drawing.Point(438, 52);
            this.OnOffBttn6.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn6.Name = "OnOffBttn6";
            this.OnOffBttn6.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn6.OffText = "OFF";
            this.OnOffBttn6.OffTextX = 35;
            this.OnOffBttn6.OffTextY = 35;
            this.OnOffBttn6.On = true;
            this.OnOffBttn6.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn6.OnText = "ON";
            this.OnOffBttn6.OnTextX = 35;
            this.OnOffBttn6.OnTextY = 35;
            this.OnOffBttn6.ShowText = false;
            this.OnOffBttn6.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn6.TabIndex = 250;
            this.OnOffBttn6.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn6.Thickness = 0F;
            this.OnOffBttn6.Click += new System.EventHandler(this.OnOffBttn6_Click);
            // 
            // OnOffBttn7
            // 
            this.OnOffBttn7.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn7.AutoAlignText = false;
            this.OnOffBttn7.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn7.DrawHeigth = 54;
            this.OnOffBttn7.DrawingX = 0;
            this.OnOffBttn7.DrawingY = 0;
            this.OnOffBttn7.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn7.DrawWidth = 54;
            this.OnOffBttn7.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn7.FlashOn = false;
            this.OnOffBttn7.Location = new System.Drawing.Point(438, 139);
            this.OnOffBttn7.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn7.Name = "OnOffBttn7";
            this.OnOffBttn7.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn7.OffText = "OFF";
            this.OnOffBttn7.OffTextX = 35;
            this.OnOffBttn7.OffTextY = 35;
            this.OnOffBttn7.On = true;
            this.OnOffBttn7.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn7.OnText = "ON";
            this.OnOffBttn7.OnTextX = 35;
            this.OnOffBttn7.OnTextY = 35;
            this.OnOffBttn7.ShowText = false;
            this.OnOffBttn7.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn7.TabIndex = 251;
            this.OnOffBttn7.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn7.Thickness = 0F;
            this.OnOffBttn7.Click += new System.EventHandler(this.OnOffBttn7_Click);
            // 
            // OnOffBttn8
            // 
            this.OnOffBttn8.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn8.AutoAlignText = false;
            this.OnOffBttn8.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn8.DrawHeigth = 54;
            this.OnOffBttn8.DrawingX = 0;
            this.OnOffBttn8.DrawingY = 0;
            this.OnOffBttn8.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn8.DrawWidth = 54;
            this.OnOffBttn8.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn8.FlashOn = false;
            this.OnOffBttn8.Location = new System.Drawing.Point(438, 226);
            this.OnOffBttn8.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn8.Name = "OnOffBttn8";
            this.OnOffBttn8.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn8.OffText = "OFF";
            this.OnOffBttn8.OffTextX = 35;
            this.OnOffBttn8.OffTextY = 35;
            this.OnOffBttn8.On = true;
            this.OnOffBttn8.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn8.OnText = "ON";
            this.OnOffBttn8.OnTextX = 35;
            this.OnOffBttn8.OnTextY = 35;
            this.OnOffBttn8.ShowText = false;
            this.OnOffBttn8.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn8.TabIndex = 252;
            this.OnOffBttn8.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn8.Thickness = 0F;
            this.OnOffBttn8.Click += new System.EventHandler(this.OnOffBttn8_Click);
            // 
            // OnOffBttn9
            // 
            this.OnOffBttn9.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn9.AutoAlignText = false;
            this.OnOffBttn9.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn9.DrawHeigth = 54;
            this.OnOffBttn9.DrawingX = 0;
            this.OnOffBttn9.DrawingY = 0;
            this.OnOffBttn9.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn9.DrawWidth = 54;
            this.OnOffBttn9.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn9.FlashOn = false;
            this.OnOffBttn9.Location = new System.Drawing.Point(438, 313);
            this.OnOffBttn9.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn9.Name = "OnOffBttn9";
            this.OnOffBttn9.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn9.OffText = "OFF";
            this.OnOffBttn9.OffTextX = 35;
            this.OnOffBttn9.OffTextY = 35;
            this.OnOffBttn9.On = true;
            this.OnOffBttn9.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn9.OnText = "ON";
            this.OnOffBttn9.OnTextX = 35;
            this.OnOffBttn9.OnTextY = 35;
            this.OnOffBttn9.ShowText = false;
            this.OnOffBttn9.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn9.TabIndex = 253;
            this.OnOffBttn9.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn9.Thickness = 0F;
            this.OnOffBttn9.Click += new System.EventHandler(this.OnOffBttn9_Click);
            // 
            // OnOffBttn10
            // 
            this.OnOffBttn10.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn10.AutoAlignText = false;
            this.OnOffBttn10.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn10.DrawHeigth = 54;
            this.OnOffBttn10.DrawingX = 0;
            this.OnOffBttn10.DrawingY = 0;
            this.OnOffBttn10.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn10.DrawWidth = 54;
            this.OnOffBttn10.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn10.FlashOn = false;
            this.OnOffBttn10.Location = new System.Drawing.Point(438, 400);
            this.OnOffBttn10.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn10.Name = "OnOffBttn10";
            this.OnOffBttn10.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn10.OffText = "OFF";
            this.OnOffBttn10.OffTextX = 35;
            this.OnOffBttn10.OffTextY = 35;
            this.OnOffBttn10.On = true;
            this.OnOffBttn10.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn10.OnText = "ON";
            this.OnOffBttn10.OnTextX = 35;
            this.OnOffBttn10.OnTextY = 35;
            this.OnOffBttn10.ShowText = false;
            this.OnOffBttn10.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn10.TabIndex = 254;
            this.OnOffBttn10.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn10.Thickness = 0F;
            this.OnOffBttn10.Click += new System.EventHandler(this.OnOffBttn10_Click);
            // 
            // OnOffBttn11
            // 
            this.OnOffBttn11.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn11.AutoAlignText = false;
            this.OnOffBttn11.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn11.DrawHeigth = 54;
            this.OnOffBttn11.DrawingX = 0;
            this.OnOffBttn11.DrawingY = 0;
            this.OnOffBttn11.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn11.DrawWidth = 54;
            this.OnOffBttn11.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn11.FlashOn = false;
            this.OnOffBttn11.Location = new System.Drawing.Point(438, 487);
            this.OnOffBttn11.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn11.Name = "OnOffBttn11";
            this.OnOffBttn11.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn11.OffText = "OFF";
            this.OnOffBttn11.OffTextX = 35;
            this.OnOffBttn11.OffTextY = 35;
            this.OnOffBttn11.On = true;
            this.OnOffBttn11.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn11.OnText = "ON";
            this.OnOffBttn11.OnTextX = 35;
            this.OnOffBttn11.OnTextY = 35;
            this.OnOffBttn11.ShowText = false;
            this.OnOffBttn11.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn11.TabIndex = 255;
            this.OnOffBttn11.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn11.Thickness = 0F;
            this.OnOffBttn11.Click += new System.EventHandler(this.OnOffBttn11_Click);
            // 
            // OnOffBttn12
            // 
            this.OnOffBttn12.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn12.AutoAlignText = false;
            this.OnOffBttn12.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn12.DrawHeigth = 54;
            this.OnOffBttn12.DrawingX = 0;
            this.OnOffBttn12.DrawingY = 0;
            this.OnOffBttn12.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn12.DrawWidth = 54;
            this.OnOffBttn12.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn12.FlashOn = false;
            this.OnOffBttn12.Location = new System.Drawing.Point(438, 574);
            this.OnOffBttn12.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn12.Name = "OnOffBttn12";
            this.OnOffBttn12.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn12.OffText = "OFF";
            this.OnOffBttn12.OffTextX = 35;
            this.OnOffBttn12.OffTextY = 35;
            this.OnOffBttn12.On = true;
            this.OnOffBttn12.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn12.OnText = "ON";
            this.OnOffBttn12.OnTextX = 35;
            this.OnOffBttn12.OnTextY = 35;
            this.OnOffBttn12.ShowText = false;
            this.OnOffBttn12.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn12.TabIndex = 256;
            this.OnOffBttn12.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn12.Thickness = 0F;
            this.OnOffBttn12.Click += new System.EventHandler(this.OnOffBttn12_Click);
            // 
            // OnOffBttn13
            // 
            this.OnOffBttn13.AlignText = OnOffButton.OnOffButton.EnumAlignText.CENTER;
            this.OnOffBttn13.AutoAlignText = false;
            this.OnOffBttn13.BackColor = System.Drawing.Color.Transparent;
            this.OnOffBttn13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnOffBttn13.DrawHeigth = 54;
            this.OnOffBttn13.DrawingX = 0;
            this.OnOffBttn13.DrawingY = 0;
            this.OnOffBttn13.DrawType = OnOffButton.OnOffButton.EnumDrawType.RECTANGLE;
            this.OnOffBttn13.DrawWidth = 54;
            this.OnOffBttn13.EdgeColor = System.Drawing.Color.Crimson;
            this.OnOffBttn13.FlashOn = false;
            this.OnOffBttn13.Location = new System.Drawing.Point(438, 660);
            this.OnOffBttn13.Margin = new System.Windows.Forms.Padding(0);
            this.OnOffBttn13.Name = "OnOffBttn13";
            this.OnOffBttn13.OffFillColor = System.Drawing.Color.White;
            this.OnOffBttn13.OffText = "OFF";
            this.OnOffBttn13.OffTextX = 35;
            this.OnOffBttn13.OffTextY = 35;
            this.OnOffBttn13.On = true;
            this.OnOffBttn13.OnFillColor = System.Drawing.Color.Lime;
            this.OnOffBttn13.OnText = "ON";
            this.OnOffBttn13.OnTextX = 35;
            this.OnOffBttn13.OnTextY = 35;
            this.OnOffBttn13.ShowText = false;
            this.OnOffBttn13.Size = new System.Drawing.Size(56, 56);
            this.OnOffBttn13.TabIndex = 257;
            this.OnOffBttn13.TextColor = System.Drawing.Color.Yellow;
            this.OnOffBttn13.Thickness = 0F;
            this.OnOffBttn13.Click += new System.EventHandler(this.OnOffBttn13_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Location = new System.Drawing.Point(465, 396);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 64);
            this.label10.TabIndex = 258;
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label11.Location = new System.Drawing.Point(465, 481);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(123, 64);
            this.label11.TabIndex = 259;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.Location = new System.Drawing.Point(465, 568);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 64);
            this.label12.TabIndex = 260;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label13.Location = new System.Drawing.Point(465, 657);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(123, 64);
            this.label13.TabIndex = 261;
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // ModuleAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.OnOffBttn13);
            this.Controls.Add(this.OnOffBttn12);
            this.Controls.Add(this.OnOffBttn11);
            this.Controls.Add(this.OnOffBttn10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.OnOffBttn9);
            this.Controls.Add(this.OnOffBttn8);
            this.Controls.Add(this.OnOffBttn7);
            this.Controls.Add(this.OnOffBttn6);
            this.Controls.Add(this.OnOffBttn5);
            this.Controls.Add(this.OnOffBttn4);
            this.Controls.Add(this.OnOffBttn3);
            this.Controls.Add(this.OnOffBttn2);
            this.Controls.Add(this.OnOffBttn1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ModuleAccess";
            this.Text = "ModuleAccess";
            this.Load += new System.EventHandler(this.ModuleAccess_Load);
            this.DoubleClick += new System.EventHandler(this.ModuleAccess_DoubleClick);
            this.Click += new System.EventHandler(this.ModuleAccess_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ModuleAccess_MouseMove);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.OnOffBttn1, 0);
            this.Controls.SetChildIndex(this.OnOffBttn2, 0);
            this.Controls.SetChildIndex(this.OnOffBttn3, 0);
            this.Controls.SetChildIndex(this.OnOffBttn4, 0);
            this.Controls.SetChildIndex(this.OnOffBttn5, 0);
            this.Controls.SetChildIndex(this.OnOffBttn6, 0);
            this.Controls.SetChildIndex(this.OnOffBttn7, 0);
            this.Controls.SetChildIndex(this.OnOffBttn8, 0);
            this.Controls.SetChildIndex(this.OnOffBttn9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.OnOffBttn10, 0);
            this.Controls.SetChildIndex(this.OnOffBttn11, 0);
            this.Controls.SetChildIndex(this.OnOffBttn12, 0);
            this.Controls.SetChildIndex(this.OnOffBttn13, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
