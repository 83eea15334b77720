namespace CaldeVo.ToolStatus
{
    partial class CMTlDataFrm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.NewValueDia = new CaldeVo.Common.TextBoxEx();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.ToolDesc = new System.Windows.Forms.RichTextBox();
            this.TlName = new System.Windows.Forms.Label();
            this.Feed = new System.Windows.Forms.Label();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.Material = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.TlLogopicbox = new System.Windows.Forms.PictureBox();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.CrashTolLabel = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.TlDiaBttn = new OnOffButton.OnOffButton();
            this.TlLenBttn = new OnOffButton.OnOffButton();
            this.NewValueLen = new CaldeVo.Common.TextBoxEx();
            this.TlStatusLabel2 = new System.Windows.Forms.Label();
            this.BannerPic = new DoubleBufferPanel();
            this.QtyLab = new System.Windows.Forms.Label();
            this.CMStkpic = new System.Windows.Forms.PictureBox();
            this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
            this.AdvanOKStk = new DoubleBufferPanel();
            this.ConsumOKstk = new DoubleBufferPanel();
            this.ConsumBannerPanel = new DoubleBufferPanel();
            this.ConsumBannerClose = new System.Windows.Forms.Label();
            this.ConsumCarbideLab = new System.Windows.Forms.Label();
            this.AdvanOkBanner = new DoubleBufferPanel();
            this.AdvanBannerCloseLab = new System.Windows.Forms.Label();
            this.AdvanFdSpdLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMStkpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
            this.ConsumBannerPanel.SuspendLayout();
            this.AdvanOkBanner.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // NewValueDia
            // 
            this.NewValueDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueDia.Location = new System.Drawing.Point(32, 74);
            this.NewValueDia.Name = "NewValueDia";
            this.NewValueDia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NewValueDia.Size = new System.Drawing.Size(157, 35);
            this.NewValueDia.TabIndex = 148;
            this.NewValueDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueDia.TextChanged += new System.EventHandler(this.NewValueDia_TextChanged);
            this.NewValueDia.Click += new System.EventHandler(this.NewValueDia_Click);
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
            this.TlStatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 69);
            this.TlStatusLabel.TabIndex = 147;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlStatusLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlStatusLabel_MouseMove);
            this.TlStatusLabel.Click += new System.EventHandler(this.TlStatusLabel_Click);
            // 
            // ToolDesc
            // 
            this.ToolDesc.BackColor = System.Drawing.Color.White;
            this.ToolDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ToolDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDesc.Location = new System.Drawing.Point(515, 326);
            this.ToolDesc.Name = "ToolDesc";
            this.ToolDesc.ReadOnly = true;
            this.ToolDesc.Size = new System.Drawing.Size(264, 126);
            this.ToolDesc.TabIndex = 145;
            this.ToolDesc.Text = "";
            this.ToolDesc.Enter += new System.EventHandler(this.ToolDesc_Enter);
            this.ToolDesc.MouseEnter += new System.EventHandler(this.ToolDesc_MouseEnter);
            this.ToolDesc.Click += new System.EventHandler(this.ToolDesc_Click);
            // 
            // TlName
            // 
            this.TlName.BackColor = System.Drawing.Color.Transparent;
            this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlName.Location = new System.Drawing.Point(415, 28);
            this.TlName.Name = "TlName";
            this.TlName.Size = new System.Drawing.Size(309, 36);
            this.TlName.TabIndex = 144;
            this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Feed
            // 
            this.Feed.BackColor = System.Drawing.Color.Transparent;
            this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new System.Drawing.Point(373, 395);
            this.Feed.Name = "Feed";
            this.Feed.Size = new System.Drawing.Size(113, 36);
            this.Feed.TabIndex = 143;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Feed.Click += new System.EventHandler(this.Speed_Click);
            this.Feed.MouseEnter += new System.EventHandler(this.Feed_MouseEnter);
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(214, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 35);
            this.TlWallNum.TabIndex = 141;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Material
            // 
            this.Material.BackColor = System.Drawing.Color.Transparent;
            this.Material.Cursor = System.Windows.Forms.Cursors.Default;
            this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Material.Location = new System.Drawing.Point(201, 414);
            this.Material.Name = "Material";
            this.Material.Size = new System.Drawing.Size(154, 36);
            this.Material.TabIndex = 142;
            this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Material.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Material_MouseMove);
            this.Material.Click += new System.EventHandler(this.Material_Click);
            // 
            // Speed
            // 
            this.Speed.BackColor = System.Drawing.Color.Transparent;
            this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new System.Drawing.Point(69, 395);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(113, 36);
            this.Speed.TabIndex = 140;
            this.Speed.Text = "0";
            this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Speed.Click += new System.EventHandler(this.Speed_Click);
            this.Speed.MouseEnter += new System.EventHandler(this.Speed_MouseEnter);
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 138;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // TlLogopicbox
            // 
            this.TlLogopicbox.BackColor = System.Drawing.Color.Transparent;
            this.TlLogopicbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlLogopicbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLogopicbox.Location = new System.Drawing.Point(729, 116);
            this.TlLogopicbox.Name = "TlLogopicbox";
            this.TlLogopicbox.Size = new System.Drawing.Size(191, 99);
            this.TlLogopicbox.TabIndex = 146;
            this.TlLogopicbox.TabStop = false;
            this.TlLogopicbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLogopicbox_MouseMove);
            this.TlLogopicbox.Click += new System.EventHandler(this.TlLogopicbox_Click);
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(29, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 149;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 150;
            this.NSavepic.TabStop = false;
            // 
            // CrashTolLabel
            // 
            this.CrashTolLabel.BackColor = System.Drawing.Color.Transparent;
            this.CrashTolLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrashTolLabel.Location = new System.Drawing.Point(449, 135);
            this.CrashTolLabel.Name = "CrashTolLabel";
            this.CrashTolLabel.Size = new System.Drawing.Size(80, 25);
            this.CrashTolLabel.TabIndex = 151;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(780, 17);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 153;
            this.TlTypepic.TabStop = false;
            this.TlTypepic.Visible = false;
            // 
            // TlDiaBttn
            // 
            this.TlDiaBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TlDiaBttn.AutoAlignText = true;
            this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlDiaBttn.DrawHeigth = 28;
            this.TlDiaBttn.DrawingX = 12;
            this.TlDiaBttn.DrawingY = 36;
            this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlDiaBttn.DrawWidth = 94;
            this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.FlashOn = false;
            this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Location = new System.Drawing.Point(25, 162);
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
            this.TlDiaBttn.TabIndex = 189;
            this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Thickness = 0F;
            this.TlDiaBttn.Click += new System.EventHandler(this.TlDia_Click);
            this.TlDiaBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlDia_MouseMove);
            // 
            // TlLenBttn
            // 
            this.TlLenBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TlLenBttn.AutoAlignText = true;
            this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLenBttn.DrawHeigth = 28;
            this.TlLenBttn.DrawingX = 21;
            this.TlLenBttn.DrawingY = 50;
            this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlLenBttn.DrawWidth = 124;
            this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlLenBttn.FlashOn = false;
            this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
            this.TlLenBttn.Location = new System.Drawing.Point(191, 10);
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
            this.TlLenBttn.Size = new System.Drawing.Size(160, 121);
            this.TlLenBttn.TabIndex = 190;
            this.TlLenBttn.TextColor = System.Drawing.Color.Black;
            this.TlLenBttn.Thickness = 0F;
            this.TlLenBttn.Click += new System.EventHandler(this.TlLenBttn_Click);
            // 
            // NewValueLen
            // 
            this.NewValueLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueLen.Location = new System.Drawing.Point(32, 34);
            this.NewValueLen.Name = "NewValueLen";
            this.NewValueLen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NewValueLen.Size = new System.Drawing.Size(157, 35);
            this.NewValueLen.TabIndex = 191;
            this.NewValueLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueLen.TextChanged += new System.EventHandler(this.NewValueLen_TextChanged);
            this.NewValueLen.Click += new System.EventHandler(this.NewValueLen_Click);
            // 
            // TlStatusLabel2
            // 
            this.TlStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.TlStatusLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel2.Location = new System.Drawing.Point(400, 245);
            this.TlStatusLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.TlStatusLabel2.Name = "TlStatusLabel2";
            this.TlStatusLabel2.Size = new System.Drawing.Size(102, 69);
            this.TlStatusLabel2.TabIndex = 192;
            this.TlStatusLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlStatusLabel_MouseMove);
            this.TlStatusLabel2.Click += new System.EventHandler(this.TlStatusLabel_Click);
            // 
            // BannerPic
            // 
            this.BannerPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BannerPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BannerPic.Location = new System.Drawing.Point(0, 481);
            this.BannerPic.Name = "BannerPic";
            this.BannerPic.Size = new System.Drawing.Size(1024, 287);
            this.BannerPic.TabIndex = 204;
            this.BannerPic.Click += new System.EventHandler(this.BannerPic_Click);
            // 
            // QtyLab
            // 
            this.QtyLab.BackColor = System.Drawing.Color.Transparent;
            this.QtyLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QtyLab.Location = new System.Drawing.Point(531, 247);
            this.QtyLab.Name = "QtyLab";
            this.QtyLab.Size = new System.Drawing.Size(100, 66);
            this.QtyLab.TabIndex = 205;
            this.QtyLab.Text = "0";
            this.QtyLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QtyLab.Click += new System.EventHandler(this.QtyLab_Click);
            // 
            // CMStkpic
            // 
            this.CMStkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CMStkpic.Location = new System.Drawing.Point(815, 224);
            this.CMStkpic.Name = "CMStkpic";
            this.CMStkpic.Size = new System.Drawing.Size(181, 80);
            this.CMStkpic.TabIndex = 206;
            this.CMStkpic.TabStop = false;
            // 
            // SmtOKPicBox
            // 
            this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SmtOKPicBox.Location = new System.Drawing.Point(354, 89);
            this.SmtOKPicBox.Name = "SmtOKPicBox";
            this.SmtOKPicBox.Size = new System.Drawing.Size(35, 45);
            this.SmtOKPicBox.TabIndex = 259;
            this.SmtOKPicBox.TabStop = false;
            this.SmtOKPicBox.Visible = false;
            // 
            // AdvanOKStk
            // 
            this.AdvanOKStk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AdvanOKStk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanOKStk.Location = new System.Drawing.Point(12, 22);
            this.AdvanOKStk.Name = "AdvanOKStk";
            this.AdvanOKStk.Size = new System.Drawing.Size(175, 55);
            this.AdvanOKStk.TabIndex = 261;
            this.AdvanOKStk.Click += new System.EventHandler(this.AdvanOKStk_Click);
            // 
            // ConsumOKstk
            // 
            this.ConsumOKstk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ConsumOKstk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumOKstk.Location = new System.Drawing.Point(12, 22);
            this.ConsumOKstk.Name = "ConsumOKstk";
            this.ConsumOKstk.Size = new System.Drawing.Size(175, 55);
            this.ConsumOKstk.TabIndex = 264;
            this.ConsumOKstk.Click += new System.EventHandler(this.ConsumOKstk_Click);
            // 
            // ConsumBannerPanel
            // 
            this.ConsumBannerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ConsumBannerPanel.Controls.Add(this.ConsumBannerClose);
            this.ConsumBannerPanel.Controls.Add(this.ConsumCarbideLab);
            this.ConsumBannerPanel.Location = new System.Drawing.Point(0, 481);
            this.ConsumBannerPanel.Name = "ConsumBannerPanel";
            this.ConsumBannerPanel.Size = new System.Drawing.Size(1024, 287);
            this.ConsumBannerPanel.TabIndex = 265;
            this.ConsumBannerPanel.Visible = false;
            // 
            // ConsumBannerClose
            // 
            this.ConsumBannerClose.BackColor = System.Drawing.Color.Transparent;
            this.ConsumBannerClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumBannerClose.Location = new System.Drawing.Point(894, 19);
            this.ConsumBannerClose.Name = "ConsumBannerClose";
            this.ConsumBannerClose.Size = new System.Drawing.Size(100, 220);
            this.ConsumBannerClose.TabIndex = 1;
            this.ConsumBannerClose.Click += new System.EventHandler(this.ConsumBannerClose_Click);
            // 
            // ConsumCarbideLab
            // 
            this.ConsumCarbideLab.BackColor = System.Drawing.Color.Transparent;
            this.ConsumCarbideLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumCarbideLab.Location = new System.Drawing.Point(772, 19);
            this.ConsumCarbideLab.Name = "ConsumCarbideLab";
            this.ConsumCarbideLab.Size = new System.Drawing.Size(100, 220);
            this.ConsumCarbideLab.TabIndex = 0;
            this.ConsumCarbideLab.Click += new System.EventHandler(this.ConsumCarbideLab_Click);
            // 
            // AdvanOkBanner
            // 
            this.AdvanOkBanner.Controls.Add(this.AdvanBannerCloseLab);
            this.AdvanOkBanner.Controls.Add(this.AdvanFdSpdLab);
            this.AdvanOkBanner.Location = new System.Drawing.Point(0, 481);
            this.AdvanOkBanner.Name = "AdvanOkBanner";
            this.AdvanOkBanner.Size = new System.Drawing.Size(1024, 287);
            this.AdvanOkBanner.TabIndex = 266;
            this.AdvanOkBanner.Visible = false;
            // 
            // AdvanBannerCloseLab
            // 
            this.AdvanBannerCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.AdvanBannerCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanBannerCloseLab.Location = new System.Drawing.Point(894, 19);
            this.AdvanBannerCloseLab.Name = "AdvanBannerCloseLab";
            this.AdvanBannerCloseLab.Size = new System.Drawing.Size(100, 220);
            this.AdvanBannerCloseLab.TabIndex = 263;
            this.AdvanBannerCloseLab.Click += new System.EventHandler(this.AdvanBannerCloseLab_Click);
            // 
            // AdvanFdSpdLab
            // 
            this.AdvanFdSpdLab.BackColor = System.Drawing.Color.Transparent;
            this.AdvanFdSpdLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanFdSpdLab.Location = new System.Drawing.Point(650, 19);
            this.AdvanFdSpdLab.Name = "AdvanFdSpdLab";
            this.AdvanFdSpdLab.Size = new System.Drawing.Size(100, 220);
            this.AdvanFdSpdLab.TabIndex = 262;
            this.AdvanFdSpdLab.Click += new System.EventHandler(this.AdvanFdSpdLab_Click);
            // 
            // CMTlDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NewValueDia);
            this.Controls.Add(this.NewValueLen);
            this.Controls.Add(this.SmtOKPicBox);
            this.Controls.Add(this.CMStkpic);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.QtyLab);
            this.Controls.Add(this.TlLenBttn);
            this.Controls.Add(this.TlDiaBttn);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.CrashTolLabel);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.ToolDesc);
            this.Controls.Add(this.TlName);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.Material);
            this.Controls.Add(this.Speed);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.TlLogopicbox);
            this.Controls.Add(this.TlStatusLabel2);
            this.Controls.Add(this.ConsumOKstk);
            this.Controls.Add(this.AdvanOKStk);
            this.Controls.Add(this.ConsumBannerPanel);
            this.Controls.Add(this.BannerPic);
            this.Controls.Add(this.AdvanOkBanner);
            this.Name = "CMTlDataFrm";
            this.Text = "CMTlDataFrm";
            this.Load += new System.EventHandler(this.CMTlDataFrm_Load);
            this.DoubleClick += new System.EventHandler(this.CMTlDataFrm_DoubleClick);
            this.Click += new System.EventHandler(this.CMTlDataFrm_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMTlDataFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CMTlDataFrm_MouseMove);
            this.Controls.SetChildIndex(this.AdvanOkBanner, 0);
            this.Controls.SetChildIndex(this.BannerPic, 0);
            this.Controls.SetChildIndex(this.ConsumBannerPanel, 0);
            this.Controls.SetChildIndex(this.AdvanOKStk, 0);
            this.Controls.SetChildIndex(this.ConsumOKstk, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel2, 0);
            this.Controls.SetChildIndex(this.TlLogopicbox, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.Material, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.TlName, 0);
            this.Controls.SetChildIndex(this.ToolDesc, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.CrashTolLabel, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.TlDiaBttn, 0);
            this.Controls.SetChildIndex(this.TlLenBttn, 0);
            this.Controls.SetChildIndex(this.QtyLab, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.CMStkpic, 0);
            this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
            this.Controls.SetChildIndex(this.NewValueLen, 0);
            this.Controls.SetChildIndex(this.NewValueDia, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMStkpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
            this.ConsumBannerPanel.ResumeLayout(false);
            this.AdvanOkBanner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.IO.Ports.SerialPort serialPort1;
        private CaldeVo.Common.TextBoxEx NewValueDia;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.RichTextBox ToolDesc;
        private System.Windows.Forms.Label TlName;
        private System.Windows.Forms.Label Feed;
        private System.Windows.Forms.Label TlWallNum;
        private System.Windows.Forms.Label Material;
        private System.Windows.Forms.Label Speed;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.PictureBox TlLogopicbox;
        private System.Windows.Forms.Label ToolUserLabel;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label CrashTolLabel;
        private System.Windows.Forms.PictureBox TlTypepic;
        private OnOffButton.OnOffButton TlDiaBttn;
        private OnOffButton.OnOffButton TlLenBttn;
        private CaldeVo.Common.TextBoxEx NewValueLen;
        private System.Windows.Forms.Label TlStatusLabel2;
        private DoubleBufferPanel BannerPic;
        private System.Windows.Forms.Label QtyLab;
        private System.Windows.Forms.PictureBox CMStkpic;
        private System.Windows.Forms.PictureBox SmtOKPicBox;
        private DoubleBufferPanel AdvanOKStk;
        private DoubleBufferPanel ConsumOKstk;
        private DoubleBufferPanel ConsumBannerPanel;
        private System.Windows.Forms.Label ConsumBannerClose;
        private System.Windows.Forms.Label ConsumCarbideLab;
        private DoubleBufferPanel AdvanOkBanner;
        private System.Windows.Forms.Label AdvanBannerCloseLab;
        private System.Windows.Forms.Label AdvanFdSpdLab;
    }
}
