namespace CaldeVo.MachineStatus
{
    partial class FixturePosFrm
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
            this.G54XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G54YTBEx = new CaldeVo.Common.TextBoxEx();
            this.ZfTBEx = new CaldeVo.Common.TextBoxEx();
            this.G54Bttn = new OnOffButton.OnOffButton();
            this.G55Bttn = new OnOffButton.OnOffButton();
            this.G56Bttn = new OnOffButton.OnOffButton();
            this.G57Bttn = new OnOffButton.OnOffButton();
            this.G58Bttn = new OnOffButton.OnOffButton();
            this.G59Bttn = new OnOffButton.OnOffButton();
            this.G55XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G55YTBEx = new CaldeVo.Common.TextBoxEx();
            this.G56XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G56YTBEx = new CaldeVo.Common.TextBoxEx();
            this.G57XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G57YTBEx = new CaldeVo.Common.TextBoxEx();
            this.G58XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G58YTBEx = new CaldeVo.Common.TextBoxEx();
            this.G59XTBEx = new CaldeVo.Common.TextBoxEx();
            this.G59YTBEx = new CaldeVo.Common.TextBoxEx();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.WcYBoxEx = new CaldeVo.Common.TextBoxEx();
            this.WcXBoxEx = new CaldeVo.Common.TextBoxEx();
            this.ZsTBEx = new CaldeVo.Common.TextBoxEx();
            this.TcXBoxEx = new CaldeVo.Common.TextBoxEx();
            this.TcYBoxEx = new CaldeVo.Common.TextBoxEx();
            this.TcxyBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // G54XTBEx
            // 
            this.G54XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G54XTBEx.Location = new System.Drawing.Point(335, 156);
            this.G54XTBEx.Name = "G54XTBEx";
            this.G54XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G54XTBEx.TabIndex = 51;
            this.G54XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G54XTBEx.TextChanged += new System.EventHandler(this.G54XTBEx_TextChanged);
            this.G54XTBEx.Click += new System.EventHandler(this.G54XTBEx_Click);
            // 
            // G54YTBEx
            // 
            this.G54YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G54YTBEx.Location = new System.Drawing.Point(492, 157);
            this.G54YTBEx.Name = "G54YTBEx";
            this.G54YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G54YTBEx.TabIndex = 52;
            this.G54YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G54YTBEx.TextChanged += new System.EventHandler(this.G54YTBEx_TextChanged);
            this.G54YTBEx.Click += new System.EventHandler(this.G54YTBEx_Click);
            // 
            // ZfTBEx
            // 
            this.ZfTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ZfTBEx.Location = new System.Drawing.Point(329, 669);
            this.ZfTBEx.Name = "ZfTBEx";
            this.ZfTBEx.Size = new System.Drawing.Size(112, 35);
            this.ZfTBEx.TabIndex = 53;
            this.ZfTBEx.Text = "0";
            this.ZfTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZfTBEx.TextChanged += new System.EventHandler(this.ZfTBEx_TextChanged);
            this.ZfTBEx.Click += new System.EventHandler(this.ZfTBEx_Click);
            // 
            // G54Bttn
            // 
            this.G54Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G54Bttn.AutoAlignText = true;
            this.G54Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G54Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G54Bttn.DrawHeigth = 42;
            this.G54Bttn.DrawingX = 1;
            this.G54Bttn.DrawingY = 1;
            this.G54Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G54Bttn.DrawWidth = 42;
            this.G54Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G54Bttn.FlashOn = false;
            this.G54Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G54Bttn.Location = new System.Drawing.Point(274, 152);
            this.G54Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G54Bttn.Name = "G54Bttn";
            this.G54Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G54Bttn.OffText = "";
            this.G54Bttn.OffTextX = 30;
            this.G54Bttn.OffTextY = 51;
            this.G54Bttn.On = false;
            this.G54Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G54Bttn.OnText = "";
            this.G54Bttn.OnTextX = 36;
            this.G54Bttn.OnTextY = 51;
            this.G54Bttn.ShowText = true;
            this.G54Bttn.Size = new System.Drawing.Size(44, 44);
            this.G54Bttn.TabIndex = 182;
            this.G54Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G54Bttn.Thickness = 3F;
            this.G54Bttn.Click += new System.EventHandler(this.G54Bttn_Click);
            // 
            // G55Bttn
            // 
            this.G55Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G55Bttn.AutoAlignText = true;
            this.G55Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G55Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G55Bttn.DrawHeigth = 42;
            this.G55Bttn.DrawingX = 1;
            this.G55Bttn.DrawingY = 1;
            this.G55Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G55Bttn.DrawWidth = 42;
            this.G55Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G55Bttn.FlashOn = false;
            this.G55Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G55Bttn.Location = new System.Drawing.Point(274, 206);
            this.G55Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G55Bttn.Name = "G55Bttn";
            this.G55Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G55Bttn.OffText = "";
            this.G55Bttn.OffTextX = 30;
            this.G55Bttn.OffTextY = 51;
            this.G55Bttn.On = false;
            this.G55Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G55Bttn.OnText = "";
            this.G55Bttn.OnTextX = 36;
            this.G55Bttn.OnTextY = 51;
            this.G55Bttn.ShowText = true;
            this.G55Bttn.Size = new System.Drawing.Size(44, 44);
            this.G55Bttn.TabIndex = 183;
            this.G55Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G55Bttn.Thickness = 3F;
            this.G55Bttn.Click += new System.EventHandler(this.G55Bttn_Click);
            // 
            // G56Bttn
            // 
            this.G56Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G56Bttn.AutoAlignText = true;
            this.G56Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G56Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G56Bttn.DrawHeigth = 42;
            this.G56Bttn.DrawingX = 1;
            this.G56Bttn.DrawingY = 1;
            this.G56Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G56Bttn.DrawWidth = 42;
            this.G56Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G56Bttn.FlashOn = false;
            this.G56Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G56Bttn.Location = new System.Drawing.Point(274, 258);
            this.G56Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G56Bttn.Name = "G56Bttn";
            this.G56Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G56Bttn.OffText = "";
            this.G56Bttn.OffTextX = 30;
            this.G56Bttn.OffTextY = 51;
            this.G56Bttn.On = false;
            this.G56Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G56Bttn.OnText = "";
            this.G56Bttn.OnTextX = 36;
            this.G56Bttn.OnTextY = 51;
            this.G56Bttn.ShowText = true;
            this.G56Bttn.Size = new System.Drawing.Size(44, 44);
            this.G56Bttn.TabIndex = 184;
            this.G56Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G56Bttn.Thickness = 3F;
            this.G56Bttn.Click += new System.EventHandler(this.G56Bttn_Click);
            // 
            // G57Bttn
            // 
            this.G57Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G57Bttn.AutoAlignText = true;
            this.G57Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G57Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G57Bttn.DrawHeigth = 42;
            this.G57Bttn.DrawingX = 1;
            this.G57Bttn.DrawingY = 1;
            this.G57Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G57Bttn.DrawWidth = 42;
            this.G57Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G57Bttn.FlashOn = false;
            this.G57Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G57Bttn.Location = new System.Drawing.Point(274, 311);
            this.G57Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G57Bttn.Name = "G57Bttn";
            this.G57Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G57Bttn.OffText = "";
            this.G57Bttn.OffTextX = 30;
            this.G57Bttn.OffTextY = 51;
            this.G57Bttn.On = false;
            this.G57Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G57Bttn.OnText = "";
            this.G57Bttn.OnTextX = 36;
            this.G57Bttn.OnTextY = 51;
            this.G57Bttn.ShowText = true;
            this.G57Bttn.Size = new System.Drawing.Size(44, 44);
            this.G57Bttn.TabIndex = 185;
            this.G57Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G57Bttn.Thickness = 3F;
            this.G57Bttn.Click += new System.EventHandler(this.G57Bttn_Click);
            // 
            // G58Bttn
            // 
            this.G58Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G58Bttn.AutoAlignText = true;
            this.G58Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G58Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G58Bttn.DrawHeigth = 42;
            this.G58Bttn.DrawingX = 1;
            this.G58Bttn.DrawingY = 1;
            this.G58Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G58Bttn.DrawWidth = 42;
            this.G58Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G58Bttn.FlashOn = false;
            this.G58Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G58Bttn.Location = new System.Drawing.Point(274, 364);
            this.G58Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G58Bttn.Name = "G58Bttn";
            this.G58Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G58Bttn.OffText = "";
            this.G58Bttn.OffTextX = 30;
            this.G58Bttn.OffTextY = 51;
            this.G58Bttn.On = false;
            this.G58Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G58Bttn.OnText = "";
            this.G58Bttn.OnTextX = 36;
            this.G58Bttn.OnTextY = 51;
            this.G58Bttn.ShowText = true;
            this.G58Bttn.Size = new System.Drawing.Size(44, 44);
            this.G58Bttn.TabIndex = 186;
            this.G58Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G58Bttn.Thickness = 3F;
            this.G58Bttn.Click += new System.EventHandler(this.G58Bttn_Click);
            // 
            // G59Bttn
            // 
            this.G59Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G59Bttn.AutoAlignText = true;
            this.G59Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G59Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G59Bttn.DrawHeigth = 42;
            this.G59Bttn.DrawingX = 1;
            this.G59Bttn.DrawingY = 1;
            this.G59Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G59Bttn.DrawWidth = 42;
            this.G59Bttn.EdgeColor = System.Drawing.Color.Crimson;
            this.G59Bttn.FlashOn = false;
            this.G59Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.G59Bttn.Location = new System.Drawing.Point(274, 418);
            this.G59Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G59Bttn.Name = "G59Bttn";
            this.G59Bttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.G59Bttn.OffText = "";
            this.G59Bttn.OffTextX = 30;
            this.G59Bttn.OffTextY = 51;
            this.G59Bttn.On = false;
            this.G59Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G59Bttn.OnText = "";
            this.G59Bttn.OnTextX = 36;
            this.G59Bttn.OnTextY = 51;
            this.G59Bttn.ShowText = true;
            this.G59Bttn.Size = new System.Drawing.Size(44, 44);
            this.G59Bttn.TabIndex = 187;
            this.G59Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G59Bttn.Thickness = 3F;
            this.G59Bttn.Click += new System.EventHandler(this.G59Bttn_Click);
            // 
            // G55XTBEx
            // 
            this.G55XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G55XTBEx.Location = new System.Drawing.Point(335, 210);
            this.G55XTBEx.Name = "G55XTBEx";
            this.G55XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G55XTBEx.TabIndex = 188;
            this.G55XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G55XTBEx.TextChanged += new System.EventHandler(this.G55XTBEx_TextChanged);
            this.G55XTBEx.Click += new System.EventHandler(this.G55XTBEx_Click);
            // 
            // G55YTBEx
            // 
            this.G55YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G55YTBEx.Location = new System.Drawing.Point(492, 209);
            this.G55YTBEx.Name = "G55YTBEx";
            this.G55YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G55YTBEx.TabIndex = 189;
            this.G55YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G55YTBEx.TextChanged += new System.EventHandler(this.G55YTBEx_TextChanged);
            this.G55YTBEx.Click += new System.EventHandler(this.G55YTBEx_Click);
            // 
            // G56XTBEx
            // 
            this.G56XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G56XTBEx.Location = new System.Drawing.Point(335, 263);
            this.G56XTBEx.Name = "G56XTBEx";
            this.G56XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G56XTBEx.TabIndex = 190;
            this.G56XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G56XTBEx.TextChanged += new System.EventHandler(this.G56XTBEx_TextChanged);
            this.G56XTBEx.Click += new System.EventHandler(this.G56XTBEx_Click);
            // 
            // G56YTBEx
            // 
            this.G56YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G56YTBEx.Location = new System.Drawing.Point(492, 262);
            this.G56YTBEx.Name = "G56YTBEx";
            this.G56YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G56YTBEx.TabIndex = 191;
            this.G56YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G56YTBEx.TextChanged += new System.EventHandler(this.G56YTBEx_TextChanged);
            this.G56YTBEx.Click += new System.EventHandler(this.G56YTBEx_Click);
            // 
            // G57XTBEx
            // 
            this.G57XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G57XTBEx.Location = new System.Drawing.Point(335, 315);
            this.G57XTBEx.Name = "G57XTBEx";
            this.G57XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G57XTBEx.TabIndex = 192;
            this.G57XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G57XTBEx.TextChanged += new System.EventHandler(this.G57XTBEx_TextChanged);
            this.G57XTBEx.Click += new System.EventHandler(this.G57XTBEx_Click);
            // 
            // G57YTBEx
            // 
            this.G57YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G57YTBEx.Location = new System.Drawing.Point(492, 315);
            this.G57YTBEx.Name = "G57YTBEx";
            this.G57YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G57YTBEx.TabIndex = 193;
            this.G57YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G57YTBEx.TextChanged += new System.EventHandler(this.G57YTBEx_TextChanged);
            this.G57YTBEx.Click += new System.EventHandler(this.G57YTBEx_Click);
            // 
            // G58XTBEx
            // 
            this.G58XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G58XTBEx.Location = new System.Drawing.Point(335, 368);
            this.G58XTBEx.Name = "G58XTBEx";
            this.G58XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G58XTBEx.TabIndex = 194;
            this.G58XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G58XTBEx.TextChanged += new System.EventHandler(this.G58XTBEx_TextChanged);
            this.G58XTBEx.Click += new System.EventHandler(this.G58XTBEx_Click);
            // 
            // G58YTBEx
            // 
            this.G58YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G58YTBEx.Location = new System.Drawing.Point(492, 367);
            this.G58YTBEx.Name = "G58YTBEx";
            this.G58YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G58YTBEx.TabIndex = 195;
            this.G58YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G58YTBEx.TextChanged += new System.EventHandler(this.G58YTBEx_TextChanged);
            this.G58YTBEx.Click += new System.EventHandler(this.G58YTBEx_Click);
            // 
            // G59XTBEx
            // 
            this.G59XTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G59XTBEx.Location = new System.Drawing.Point(335, 421);
            this.G59XTBEx.Name = "G59XTBEx";
            this.G59XTBEx.Size = new System.Drawing.Size(112, 35);
            this.G59XTBEx.TabIndex = 196;
            this.G59XTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G59XTBEx.TextChanged += new System.EventHandler(this.G59XTBEx_TextChanged);
            this.G59XTBEx.Click += new System.EventHandler(this.G59XTBEx_Click);
            // 
            // G59YTBEx
            // 
            this.G59YTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.G59YTBEx.Location = new System.Drawing.Point(492, 421);
            this.G59YTBEx.Name = "G59YTBEx";
            this.G59YTBEx.Size = new System.Drawing.Size(112, 35);
            this.G59YTBEx.TabIndex = 197;
            this.G59YTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.G59YTBEx.TextChanged += new System.EventHandler(this.G59YTBEx_TextChanged);
            this.G59YTBEx.Click += new System.EventHandler(this.G59YTBEx_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(581, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 198;
            this.NSavepic.TabStop = false;
            this.NSavepic.Click += new System.EventHandler(this.NSavepic_Click);
            // 
            // WcYBoxEx
            // 
            this.WcYBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.WcYBoxEx.Location = new System.Drawing.Point(94, 288);
            this.WcYBoxEx.Name = "WcYBoxEx";
            this.WcYBoxEx.Size = new System.Drawing.Size(75, 26);
            this.WcYBoxEx.TabIndex = 200;
            this.WcYBoxEx.TabStop = false;
            this.WcYBoxEx.Text = "0";
            this.WcYBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WcYBoxEx.TextChanged += new System.EventHandler(this.WcYBoxEx_TextChanged);
            this.WcYBoxEx.Click += new System.EventHandler(this.WcYBoxEx_Click);
            // 
            // WcXBoxEx
            // 
            this.WcXBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.WcXBoxEx.Location = new System.Drawing.Point(94, 223);
            this.WcXBoxEx.Name = "WcXBoxEx";
            this.WcXBoxEx.Size = new System.Drawing.Size(75, 26);
            this.WcXBoxEx.TabIndex = 199;
            this.WcXBoxEx.TabStop = false;
            this.WcXBoxEx.Text = "0";
            this.WcXBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WcXBoxEx.TextChanged += new System.EventHandler(this.WcXBoxEx_TextChanged);
            this.WcXBoxEx.Click += new System.EventHandler(this.WcXBoxEx_Click);
            // 
            // ZsTBEx
            // 
            this.ZsTBEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ZsTBEx.Location = new System.Drawing.Point(74, 599);
            this.ZsTBEx.Name = "ZsTBEx";
            this.ZsTBEx.Size = new System.Drawing.Size(112, 35);
            this.ZsTBEx.TabIndex = 202;
            this.ZsTBEx.Text = "0";
            this.ZsTBEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZsTBEx.TextChanged += new System.EventHandler(this.ZsTBEx_TextChanged);
            this.ZsTBEx.Click += new System.EventHandler(this.ZsTBEx_Click);
            // 
            // TcXBoxEx
            // 
            this.TcXBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TcXBoxEx.Location = new System.Drawing.Point(163, 19);
            this.TcXBoxEx.Name = "TcXBoxEx";
            this.TcXBoxEx.Size = new System.Drawing.Size(78, 26);
            this.TcXBoxEx.TabIndex = 203;
            this.TcXBoxEx.TabStop = false;
            this.TcXBoxEx.Text = "0";
            this.TcXBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TcXBoxEx.TextChanged += new System.EventHandler(this.TcXBoxEx_TextChanged);
            this.TcXBoxEx.Click += new System.EventHandler(this.TcXBoxEx_Click);
            // 
            // TcYBoxEx
            // 
            this.TcYBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TcYBoxEx.Location = new System.Drawing.Point(163, 72);
            this.TcYBoxEx.Name = "TcYBoxEx";
            this.TcYBoxEx.Size = new System.Drawing.Size(78, 26);
            this.TcYBoxEx.TabIndex = 204;
            this.TcYBoxEx.TabStop = false;
            this.TcYBoxEx.Text = "0";
            this.TcYBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TcYBoxEx.TextChanged += new System.EventHandler(this.TcYBoxEx_TextChanged);
            this.TcYBoxEx.Click += new System.EventHandler(this.TcYBoxEx_Click);
            // 
            // TcxyBttn
            // 
            this.TcxyBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TcxyBttn.AutoAlignText = true;
            this.TcxyBttn.BackColor = System.Drawing.Color.Transparent;
            this.TcxyBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TcxyBttn.DrawHeigth = 42;
            this.TcxyBttn.DrawingX = 1;
            this.TcxyBttn.DrawingY = 1;
            this.TcxyBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.TcxyBttn.DrawWidth = 42;
            this.TcxyBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.TcxyBttn.FlashOn = false;
            this.TcxyBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.TcxyBttn.Location = new System.Drawing.Point(46, 35);
            this.TcxyBttn.Margin = new System.Windows.Forms.Padding(6);
            this.TcxyBttn.Name = "TcxyBttn";
            this.TcxyBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.TcxyBttn.OffText = "";
            this.TcxyBttn.OffTextX = 30;
            this.TcxyBttn.OffTextY = 51;
            this.TcxyBttn.On = false;
            this.TcxyBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TcxyBttn.OnText = "";
            this.TcxyBttn.OnTextX = 36;
            this.TcxyBttn.OnTextY = 51;
            this.TcxyBttn.ShowText = true;
            this.TcxyBttn.Size = new System.Drawing.Size(44, 44);
            this.TcxyBttn.TabIndex = 205;
            this.TcxyBttn.TextColor = System.Drawing.Color.Yellow;
            this.TcxyBttn.Thickness = 3F;
            this.TcxyBttn.Click += new System.EventHandler(this.TcxyBttn_Click);
            // 
            // FixturePosFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 768);
            this.Controls.Add(this.TcxyBttn);
            this.Controls.Add(this.TcYBoxEx);
            this.Controls.Add(this.TcXBoxEx);
            this.Controls.Add(this.ZsTBEx);
            this.Controls.Add(this.WcYBoxEx);
            this.Controls.Add(this.WcXBoxEx);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.G59YTBEx);
            this.Controls.Add(this.G59XTBEx);
            this.Controls.Add(this.G58YTBEx);
            this.Controls.Add(this.G58XTBEx);
            this.Controls.Add(this.G57YTBEx);
            this.Controls.Add(this.G57XTBEx);
            this.Controls.Add(this.G56YTBEx);
            this.Controls.Add(this.G56XTBEx);
            this.Controls.Add(this.G55YTBEx);
            this.Controls.Add(this.G55XTBEx);
            this.Controls.Add(this.G59Bttn);
            this.Controls.Add(this.G58Bttn);
            this.Controls.Add(this.G57Bttn);
            this.Controls.Add(this.G56Bttn);
            this.Controls.Add(this.G55Bttn);
            this.Controls.Add(this.G54Bttn);
            this.Controls.Add(this.ZfTBEx);
            this.Controls.Add(this.G54YTBEx);
            this.Controls.Add(this.G54XTBEx);
            this.Name = "FixturePosFrm";
            this.Text = "FixturePosFrm";
            this.Load += new System.EventHandler(this.FixturePosFrm_Load);
            this.DoubleClick += new System.EventHandler(this.FixturePosFrm_DoubleClick);
            this.Click += new System.EventHandler(this.FixturePosFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FixturePosFrm_MouseMove);
            this.Controls.SetChildIndex(this.G54XTBEx, 0);
            this.Controls.SetChildIndex(this.G54YTBEx, 0);
            this.Controls.SetChildIndex(this.ZfTBEx, 0);
            this.Controls.SetChildIndex(this.G54Bttn, 0);
            this.Controls.SetChildIndex(this.G55Bttn, 0);
            this.Controls.SetChildIndex(this.G56Bttn, 0);
            this.Controls.SetChildIndex(this.G57Bttn, 0);
            this.Controls.SetChildIndex(this.G58Bttn, 0);
            this.Controls.SetChildIndex(this.G59Bttn, 0);
            this.Controls.SetChildIndex(this.G55XTBEx, 0);
            this.Controls.SetChildIndex(this.G55YTBEx, 0);
            this.Controls.SetChildIndex(this.G56XTBEx, 0);
            this.Controls.SetChildIndex(this.G56YTBEx, 0);
            this.Controls.SetChildIndex(this.G57XTBEx, 0);
            this.Controls.SetChildIndex(this.G57YTBEx, 0);
            this.Controls.SetChildIndex(this.G58XTBEx, 0);
            this.Controls.SetChildIndex(this.G58YTBEx, 0);
            this.Controls.SetChildIndex(this.G59XTBEx, 0);
            this.Controls.SetChildIndex(this.G59YTBEx, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.WcXBoxEx, 0);
            this.Controls.SetChildIndex(this.WcYBoxEx, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.ZsTBEx, 0);
            this.Controls.SetChildIndex(this.TcXBoxEx, 0);
            this.Controls.SetChildIndex(this.TcYBoxEx, 0);
            this.Controls.SetChildIndex(this.TcxyBttn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CaldeVo.Common.TextBoxEx G54XTBEx;
        private CaldeVo.Common.TextBoxEx G54YTBEx;
        private CaldeVo.Common.TextBoxEx ZfTBEx;
        private OnOffButton.OnOffButton G54Bttn;
        private OnOffButton.OnOffButton G55Bttn;
        private OnOffButton.OnOffButton G56Bttn;
        private OnOffButton.OnOffButton G57Bttn;
        private OnOffButton.OnOffButton G58Bttn;
        private OnOffButton.OnOffButton G59Bttn;
        private CaldeVo.Common.TextBoxEx G55XTBEx;
        private CaldeVo.Common.TextBoxEx G55YTBEx;
        private CaldeVo.Common.TextBoxEx G56XTBEx;
        private CaldeVo.Common.TextBoxEx G56YTBEx;
        private CaldeVo.Common.TextBoxEx G57XTBEx;
        private CaldeVo.Common.TextBoxEx G57YTBEx;
        private CaldeVo.Common.TextBoxEx G58XTBEx;
        private CaldeVo.Common.TextBoxEx G58YTBEx;
        private CaldeVo.Common.TextBoxEx G59XTBEx;
        private CaldeVo.Common.TextBoxEx G59YTBEx;
        private System.Windows.Forms.PictureBox NSavepic;
        private CaldeVo.Common.TextBoxEx WcYBoxEx;
        private CaldeVo.Common.TextBoxEx WcXBoxEx;
        private CaldeVo.Common.TextBoxEx ZsTBEx;
        private CaldeVo.Common.TextBoxEx TcXBoxEx;
        private CaldeVo.Common.TextBoxEx TcYBoxEx;
        private OnOffButton.OnOffButton TcxyBttn;
    }
}
