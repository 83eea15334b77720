using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;

using CaldeVo.Common;
using CaldeVo.ToolStatus;

using OnOffButton;

namespace CaldeVo.ToolStatus
{
	public partial class TlData : PadBaseForm
	{
		#region VARIALBE_Block
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ToolTypePic = new System.Windows.Forms.PictureBox();
			this.Speed = new System.Windows.Forms.Label();
			this.TlWallNum = new System.Windows.Forms.Label();
			this.Material = new System.Windows.Forms.Label();
			this.Feed = new System.Windows.Forms.Label();
			this.TlName = new System.Windows.Forms.Label();
			this.ToolDisc = new System.Windows.Forms.RichTextBox();
			this.TlLogopicbox = new System.Windows.Forms.PictureBox();
			this.CrashTolLabel = new System.Windows.Forms.Label();
			this.NSavepic = new System.Windows.Forms.PictureBox();
			this.MinLenStickPic = new System.Windows.Forms.PictureBox();
			this.AllAliasTlLabel = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.TlStatusLabel = new System.Windows.Forms.Label();
			this.ToolUserLabel = new System.Windows.Forms.Label();
			this.ShortAliaLenLab = new System.Windows.Forms.Label();
			this.NewValueLen = new CaldeVo.Common.TextBoxEx();
			this.MachTlTypepic = new System.Windows.Forms.PictureBox();
			this.MachineLab = new System.Windows.Forms.Label();
			this.LenOffsetLab = new System.Windows.Forms.Label();
			this.NewValueDia = new CaldeVo.Common.TextBoxEx();
			this.EmaxWkLenLabel = new System.Windows.Forms.Label();
			this.HdNameLab = new System.Windows.Forms.Label();
			this.HdNoLab = new System.Windows.Forms.Label();
			this.HdStatLab = new System.Windows.Forms.Label();
			this.Donepic = new System.Windows.Forms.PictureBox();
			this.LockTlHdBttn = new OnOffButton.OnOffButton();
			this.TlLenBttn = new OnOffButton.OnOffButton();
			this.TlDiaBttn = new OnOffButton.OnOffButton();
			this.dgv = new CaldeVo.DataGridViewDoubleBuffer();
			this.Panel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.From = new System.Windows.Forms.DataGridViewImageColumn();
			this.HolderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WearOSInputPanel = new DoubleBufferPanel();
			this.wearOSBoxEx = new CaldeVo.Common.TextBoxEx();
			this.minusPanel = new DoubleBufferPanel();
			this.minusLabel = new System.Windows.Forms.Label();
			this.WOLDValPanel = new DoubleBufferPanel();
			this.DWLabel = new System.Windows.Forms.Label();
			this.LWLabel = new System.Windows.Forms.Label();
			this.AsgmdTlstkpic = new System.Windows.Forms.PictureBox();
			this.TMASstkpic = new System.Windows.Forms.PictureBox();
			this.MinLenLab = new System.Windows.Forms.Label();
			this.BannerPic = new DoubleBufferPanel();
			this.NSmtStkPic = new System.Windows.Forms.PictureBox();
			this.TlAsmblyBannerPanel = new DoubleBufferPanel();
			this.ShankTaperPanel = new DoubleBufferPanel();
			this.ShankTaperLab = new System.Windows.Forms.Label();
			this.HdImgPicBttn = new System.Windows.Forms.Button();
			this.AsmbHdpicBttn = new System.Windows.Forms.Button();
			this.ProfPicBox = new System.Windows.Forms.PictureBox();
			this.SmtSetStkPic = new System.Windows.Forms.PictureBox();
			this.TlLifeLab = new System.Windows.Forms.Label();
			this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
			this.AdvanOKStk = new DoubleBufferPanel();
			this.AdvanOkBanner = new DoubleBufferPanel();
			this.AdvanBannerCloseLab = new System.Windows.Forms.Label();
			this.AdvanFdSpdLab = new System.Windows.Forms.Label();
			this.ConsumBannerPanel = new DoubleBufferPanel();
			this.ConsumBannerClose = new System.Windows.Forms.Label();
			this.ConsumCarbideLab = new System.Windows.Forms.Label();
			this.ConsumOKstk = new DoubleBufferPanel();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinLenStickPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Donepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.WearOSInputPanel.SuspendLayout();
			this.minusPanel.SuspendLayout();
			this.WOLDValPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AsgmdTlstkpic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TMASstkpic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NSmtStkPic)).BeginInit();
			this.ShankTaperPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtSetStkPic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
			this.AdvanOkBanner.SuspendLayout();
			this.ConsumBannerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolTypePic
			// 
			this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
			this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
			this.ToolTypePic.Name = "ToolTypePic";
			this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePic.TabIndex = 1;
			this.ToolTypePic.TabStop = false;
			this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlTypePic_MouseMove);
			this.ToolTypePic.Click += new System.EventHandler(this.TlTypePic_Click);
			this.ToolTypePic.MouseEnter += new System.EventHandler(this.TlTypePic_MouseEnter);
			// 
			// Speed
			// 
			this.Speed.BackColor = System.Drawing.Color.White;
			this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.Speed.Location = new System.Drawing.Point(70, 397);
			this.Speed.Name = "Speed";
			this.Speed.Size = new System.Drawing.Size(113, 34);
			this.Speed.TabIndex = 10;
			this.Speed.Text = "0";
			this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Speed.Click += new System.EventHandler(this.SpeedFeed_Click);
			this.Speed.MouseEnter += new System.EventHandler(this.Speed_MouseEnter);
			// 
			// TlWallNum
			// 
			this.TlWallNum.BackColor = System.Drawing.Color.White;
			this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.TlWallNum.Location = new System.Drawing.Point(214, 342);
			this.TlWallNum.Name = "TlWallNum";
			this.TlWallNum.Size = new System.Drawing.Size(130, 37);
			this.TlWallNum.TabIndex = CMTlTAPage;
			this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Material
			// 
			this.Material.BackColor = System.Drawing.Color.Transparent;
			this.Material.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.Material.Location = new System.Drawing.Point(201, 414);
			this.Material.Name = "Material";
			this.Material.Size = new System.Drawing.Size(154, 36);
			this.Material.TabIndex = BinTlTAPage;
			this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Material.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Material_MouseMove);
			this.Material.Click += new System.EventHandler(this.Material_Click);
			this.Material.MouseEnter += new System.EventHandler(this.Speed_MouseEnter);
			// 
			// Feed
			// 
			this.Feed.BackColor = System.Drawing.Color.White;
			this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.Feed.Location = new System.Drawing.Point(373, 396);
			this.Feed.Name = "Feed";
			this.Feed.Size = new System.Drawing.Size(113, 34);
			this.Feed.TabIndex = TlAssDiaPage;
			this.Feed.Text = "0";
			this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Feed.Click += new System.EventHandler(this.SpeedFeed_Click);
			this.Feed.MouseEnter += new System.EventHandler(this.Speed_MouseEnter);
			// 
			// TlName
			// 
			this.TlName.BackColor = System.Drawing.Color.Transparent;
			this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.TlName.Location = new System.Drawing.Point(415, 28);
			this.TlName.Name = "TlName";
			this.TlName.Size = new System.Drawing.Size(309, 36);
			this.TlName.TabIndex = TlAssLenPage;
			this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolDisc
			// 
			this.ToolDisc.BackColor = System.Drawing.Color.White;
			this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
			this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ToolDisc.Location = new System.Drawing.Point(515, 325);
			this.ToolDisc.Name = "ToolDisc";
			this.ToolDisc.ReadOnly = true;
			this.ToolDisc.Size = new System.Drawing.Size(264, 107);
			this.ToolDisc.TabIndex = 17;
			this.ToolDisc.Text = "";
			this.ToolDisc.Enter += new System.EventHandler(this.ToolDesc_Enter);
			this.ToolDisc.MouseEnter += new System.EventHandler(this.ToolDesc_MouseEnter);
			this.ToolDisc.Click += new System.EventHandler(this.ToolDesc_Click);
			// 
			// TlLogopicbox
			// 
			this.TlLogopicbox.BackColor = System.Drawing.Color.Transparent;
			this.TlLogopicbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TlLogopicbox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TlLogopicbox.Location = new System.Drawing.Point(729, 116);
			this.TlLogopicbox.Name = "TlLogopicbox";
			this.TlLogopicbox.Size = new System.Drawing.Size(191, 99);
			this.TlLogopicbox.TabIndex = 26;
			this.TlLogopicbox.TabStop = false;
			this.TlLogopicbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLogopicbox_MouseMove);
			this.TlLogopicbox.Click += new System.EventHandler(this.TlLogopicbox_Click);
			// 
			// CrashTolLabel
			// 
			this.CrashTolLabel.BackColor = System.Drawing.Color.White;
			this.CrashTolLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.CrashTolLabel.Location = new System.Drawing.Point(449, 135);
			this.CrashTolLabel.Name = "CrashTolLabel";
			this.CrashTolLabel.Size = new System.Drawing.Size(80, 25);
			this.CrashTolLabel.TabIndex = 36;
			// 
			// NSavepic
			// 
			this.NSavepic.BackColor = System.Drawing.Color.Transparent;
			this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.NSavepic.Location = new System.Drawing.Point(821, 25);
			this.NSavepic.Name = "NSavepic";
			this.NSavepic.Size = new System.Drawing.Size(81, 72);
			this.NSavepic.TabIndex = 44;
			this.NSavepic.TabStop = false;
			// 
			// MinLenStickPic
			// 
			this.MinLenStickPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.MinLenStickPic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MinLenStickPic.Location = new System.Drawing.Point(241, 190);
			this.MinLenStickPic.Name = "MinLenStickPic";
			this.MinLenStickPic.Size = new System.Drawing.Size(77, 72);
			this.MinLenStickPic.TabIndex = 46;
			this.MinLenStickPic.TabStop = false;
			this.MinLenStickPic.Click += new System.EventHandler(this.TlTypePic_Click);
			// 
			// AllAliasTlLabel
			// 
			this.AllAliasTlLabel.BackColor = System.Drawing.Color.Transparent;
			this.AllAliasTlLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.AllAliasTlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.AllAliasTlLabel.Location = new System.Drawing.Point(515, 432);
			this.AllAliasTlLabel.Name = "AllAliasTlLabel";
			this.AllAliasTlLabel.Size = new System.Drawing.Size(264, 19);
			this.AllAliasTlLabel.TabIndex = 50;
			this.AllAliasTlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AllAliasTlLabel.Click += new System.EventHandler(this.ToolDesc_Click);
			this.AllAliasTlLabel.MouseEnter += new System.EventHandler(this.AllAliasTlLabel_MouseEnter);
			// 
			// serialPort1
			// 
			this.serialPort1.ReadTimeout = 500;
			this.serialPort1.WriteTimeout = 500;
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// TlStatusLabel
			// 
			this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
			this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
			this.TlStatusLabel.Name = "TlStatusLabel";
			this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
			this.TlStatusLabel.TabIndex = 123;
			this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolUserLabel
			// 
			this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
			this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ToolUserLabel.Location = new System.Drawing.Point(31, 301);
			this.ToolUserLabel.Name = "ToolUserLabel";
			this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
			this.ToolUserLabel.TabIndex = 124;
			this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ShortAliaLenLab
			// 
			this.ShortAliaLenLab.BackColor = System.Drawing.Color.Transparent;
			this.ShortAliaLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.ShortAliaLenLab.Location = new System.Drawing.Point(37, 719);
			this.ShortAliaLenLab.Name = "ShortAliaLenLab";
			this.ShortAliaLenLab.Size = new System.Drawing.Size(97, 21);
			this.ShortAliaLenLab.TabIndex = 125;
			this.ShortAliaLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// NewValueLen
			// 
			this.NewValueLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
			this.NewValueLen.Location = new System.Drawing.Point(32, 34);
			this.NewValueLen.Name = "NewValueLen";
			this.NewValueLen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.NewValueLen.Size = new System.Drawing.Size(157, 35);
			this.NewValueLen.TabIndex = 131;
			this.NewValueLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NewValueLen.TextChanged += new System.EventHandler(this.NewValueLen_TextChanged);
			this.NewValueLen.Click += new System.EventHandler(this.NewValueLen_Click);
			// 
			// MachTlTypepic
			// 
			this.MachTlTypepic.BackColor = System.Drawing.Color.Transparent;
			this.MachTlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.MachTlTypepic.Location = new System.Drawing.Point(780, 17);
			this.MachTlTypepic.Name = "MachTlTypepic";
			this.MachTlTypepic.Size = new System.Drawing.Size(210, 54);
			this.MachTlTypepic.TabIndex = 134;
			this.MachTlTypepic.TabStop = false;
			this.MachTlTypepic.Visible = false;
			// 
			// MachineLab
			// 
			this.MachineLab.BackColor = System.Drawing.Color.Transparent;
			this.MachineLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.MachineLab.Location = new System.Drawing.Point(515, 128);
			this.MachineLab.Name = "MachineLab";
			this.MachineLab.Size = new System.Drawing.Size(51, 27);
			this.MachineLab.TabIndex = 135;
			this.MachineLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LenOffsetLab
			// 
			this.LenOffsetLab.BackColor = System.Drawing.Color.Transparent;
			this.LenOffsetLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.LenOffsetLab.Location = new System.Drawing.Point(574, 128);
			this.LenOffsetLab.Name = "LenOffsetLab";
			this.LenOffsetLab.Size = new System.Drawing.Size(113, 27);
			this.LenOffsetLab.TabIndex = 136;
			this.LenOffsetLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// NewValueDia
			// 
			this.NewValueDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
			this.NewValueDia.Location = new System.Drawing.Point(32, 74);
			this.NewValueDia.Name = "NewValueDia";
			this.NewValueDia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.NewValueDia.Size = new System.Drawing.Size(157, 35);
			this.NewValueDia.TabIndex = 137;
			this.NewValueDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NewValueDia.TextChanged += new System.EventHandler(this.NewValueDia_TextChanged);
			this.NewValueDia.Click += new System.EventHandler(this.NewValueDia_Click);
			// 
			// EmaxWkLenLabel
			// 
			this.EmaxWkLenLabel.BackColor = System.Drawing.Color.Transparent;
			this.EmaxWkLenLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.EmaxWkLenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.EmaxWkLenLabel.Location = new System.Drawing.Point(411, 206);
			this.EmaxWkLenLabel.Margin = new System.Windows.Forms.Padding(0);
			this.EmaxWkLenLabel.Name = "EmaxWkLenLabel";
			this.EmaxWkLenLabel.Size = new System.Drawing.Size(84, 24);
			this.EmaxWkLenLabel.TabIndex = 138;
			this.EmaxWkLenLabel.Text = "0";
			this.EmaxWkLenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// HdNameLab
			// 
			this.HdNameLab.BackColor = System.Drawing.Color.Transparent;
			this.HdNameLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.HdNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.HdNameLab.Location = new System.Drawing.Point(18, 704);
			this.HdNameLab.Name = "HdNameLab";
			this.HdNameLab.Size = new System.Drawing.Size(168, 26);
			this.HdNameLab.TabIndex = 139;
			this.HdNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HdNameLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HdNameLab_MouseMove);
			this.HdNameLab.Click += new System.EventHandler(this.HdNameLab_Click);
			// 
			// HdNoLab
			// 
			this.HdNoLab.BackColor = System.Drawing.Color.White;
			this.HdNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.HdNoLab.Location = new System.Drawing.Point(231, 698);
			this.HdNoLab.Name = "HdNoLab";
			this.HdNoLab.Size = new System.Drawing.Size(97, 35);
			this.HdNoLab.TabIndex = 140;
			this.HdNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// HdStatLab
			// 
			this.HdStatLab.BackColor = System.Drawing.Color.Black;
			this.HdStatLab.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.HdStatLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.HdStatLab.Location = new System.Drawing.Point(399, 606);
			this.HdStatLab.Name = "HdStatLab";
			this.HdStatLab.Size = new System.Drawing.Size(77, 68);
			this.HdStatLab.TabIndex = 141;
			this.HdStatLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Donepic
			// 
			this.Donepic.BackColor = System.Drawing.Color.Black;
			this.Donepic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Donepic.Location = new System.Drawing.Point(809, 9);
			this.Donepic.Name = "Donepic";
			this.Donepic.Size = new System.Drawing.Size(205, 103);
			this.Donepic.TabIndex = 143;
			this.Donepic.TabStop = false;
			this.Donepic.Click += new System.EventHandler(this.Donepic_Click);
			// 
			// LockTlHdBttn
			// 
			this.LockTlHdBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
			this.LockTlHdBttn.AutoAlignText = true;
			this.LockTlHdBttn.BackColor = System.Drawing.Color.Transparent;
			this.LockTlHdBttn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LockTlHdBttn.DrawHeigth = 32;
			this.LockTlHdBttn.DrawingX = 38;
			this.LockTlHdBttn.DrawingY = 59;
			this.LockTlHdBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Push;
			this.LockTlHdBttn.DrawWidth = 48;
			this.LockTlHdBttn.EdgeColor = System.Drawing.Color.Black;
			this.LockTlHdBttn.FlashOn = false;
			this.LockTlHdBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LockTlHdBttn.Location = new System.Drawing.Point(395, 490);
			this.LockTlHdBttn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.LockTlHdBttn.Name = "LockTlHdBttn";
			this.LockTlHdBttn.OffFillColor = System.Drawing.Color.Red;
			this.LockTlHdBttn.OffText = "OFF";
			this.LockTlHdBttn.OffTextX = 41;
			this.LockTlHdBttn.OffTextY = 65;
			this.LockTlHdBttn.On = false;
			this.LockTlHdBttn.OnFillColor = System.Drawing.Color.Lime;
			this.LockTlHdBttn.OnText = "ON";
			this.LockTlHdBttn.OnTextX = 47;
			this.LockTlHdBttn.OnTextY = 65;
			this.LockTlHdBttn.ShowText = true;
			this.LockTlHdBttn.Size = new System.Drawing.Size(117, 112);
			this.LockTlHdBttn.TabIndex = 144;
			this.LockTlHdBttn.TextColor = System.Drawing.Color.Yellow;
			this.LockTlHdBttn.Thickness = 0F;
			this.LockTlHdBttn.Click += new System.EventHandler(this.LockTlHdBttn_Click);
			// 
			// TlLenBttn
			// 
			this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
			this.TlLenBttn.AutoAlignText = true;
			this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
			this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Default;
			this.TlLenBttn.DrawHeigth = 28;
			this.TlLenBttn.DrawingX = TMASAMPage;
			this.TlLenBttn.DrawingY = 10;
			this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Bar;
			this.TlLenBttn.DrawWidth = 124;
			this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
			this.TlLenBttn.FlashOn = false;
			this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
			this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
			this.TlLenBttn.Location = new System.Drawing.Point(208, 38);
			this.TlLenBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.TlLenBttn.Name = "TlLenBttn";
			this.TlLenBttn.OffFillColor = System.Drawing.Color.Transparent;
			this.TlLenBttn.OffText = "0";
			this.TlLenBttn.OffTextX = 35;
			this.TlLenBttn.OffTextY = 41;
			this.TlLenBttn.On = false;
			this.TlLenBttn.OnFillColor = System.Drawing.Color.White;
			this.TlLenBttn.OnText = "ON";
			this.TlLenBttn.OnTextX = 35;
			this.TlLenBttn.OnTextY = 35;
			this.TlLenBttn.ShowText = true;
			this.TlLenBttn.Size = new System.Drawing.Size(142, 90);
			this.TlLenBttn.TabIndex = 187;
			this.TlLenBttn.TextColor = System.Drawing.Color.Black;
			this.TlLenBttn.Thickness = 0F;
			this.TlLenBttn.Click += new System.EventHandler(this.TlLength_Click);
			this.TlLenBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLength_MouseMove);
			// 
			// TlDiaBttn
			// 
			this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
			this.TlDiaBttn.AutoAlignText = true;
			this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Default;
			this.TlDiaBttn.DrawHeigth = 28;
			this.TlDiaBttn.DrawingX = CMTlTAPage;
			this.TlDiaBttn.DrawingY = 36;
			this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Bar;
			this.TlDiaBttn.DrawWidth = 94;
			this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
			this.TlDiaBttn.FlashOn = false;
			this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
			this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
			this.TlDiaBttn.Location = new System.Drawing.Point(25, 162);
			this.TlDiaBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.TlDiaBttn.Name = "TlDiaBttn";
			this.TlDiaBttn.OffFillColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.OffText = "0";
			this.TlDiaBttn.OffTextX = TlAssLenPage;
			this.TlDiaBttn.OffTextY = 38;
			this.TlDiaBttn.On = false;
			this.TlDiaBttn.OnFillColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.OnText = "ON";
			this.TlDiaBttn.OnTextX = 35;
			this.TlDiaBttn.OnTextY = 35;
			this.TlDiaBttn.ShowText = true;
			this.TlDiaBttn.Size = new System.Drawing.Size(133, 105);
			this.TlDiaBttn.TabIndex = 188;
			this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
			this.TlDiaBttn.Thickness = 0F;
			this.TlDiaBttn.Click += new System.EventHandler(this.TlDia_Click);
			this.TlDiaBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlDia_MouseMove);
			// 
			// dgv
			// 
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeColumns = false;
			this.dgv.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dgv.BackgroundColor = System.Drawing.Color.White;
			this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv.ColumnHeadersHeight = 30;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Panel,
			this.From,
			this.HolderNo});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgv.GridColor = System.Drawing.Color.Black;
			this.dgv.Location = new System.Drawing.Point(773, 506);
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowHeadersWidth = 40;
			this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
			this.dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgv.RowTemplate.Height = 70;
			this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgv.Size = new System.Drawing.Size(218, 214);
			this.dgv.TabIndex = 190;
			this.dgv.Visible = false;
			this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
			// 
			// Panel
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Panel.DefaultCellStyle = dataGridViewCellStyle6;
			this.Panel.HeaderText = "Locked Holders";
			this.Panel.Name = "Panel";
			this.Panel.ReadOnly = true;
			this.Panel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Panel.Width = 122;
			// 
			// From
			// 
			this.From.HeaderText = "image";
			this.From.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.From.Name = "From";
			this.From.ReadOnly = true;
			this.From.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.From.Width = 80;
			// 
			// HolderNo
			// 
			this.HolderNo.HeaderText = "HolderNo";
			this.HolderNo.Name = "HolderNo";
			this.HolderNo.ReadOnly = true;
			this.HolderNo.Visible = false;
			// 
			// WearOSInputPanel
			// 
			this.WearOSInputPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.WearOSInputPanel.Controls.Add(this.wearOSBoxEx);
			this.WearOSInputPanel.Location = new System.Drawing.Point(165, 137);
			this.WearOSInputPanel.Name = "WearOSInputPanel";
			this.WearOSInputPanel.Size = new System.Drawing.Size(220, 200);
			this.WearOSInputPanel.TabIndex = 192;
			this.WearOSInputPanel.Visible = false;
			this.WearOSInputPanel.VisibleChanged += new System.EventHandler(this.WearOSInputPanel_VisibleChanged);
			this.WearOSInputPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WearOSInputPanel_MouseMove);
			this.WearOSInputPanel.Click += new System.EventHandler(this.WearOSInputPanel_Click);
			// 
			// wearOSBoxEx
			// 
			this.wearOSBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.wearOSBoxEx.Location = new System.Drawing.Point(54, 101);
			this.wearOSBoxEx.Name = "wearOSBoxEx";
			this.wearOSBoxEx.Size = new System.Drawing.Size(152, 31);
			this.wearOSBoxEx.TabIndex = 0;
			this.wearOSBoxEx.Text = "0";
			this.wearOSBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.wearOSBoxEx.TextChanged += new System.EventHandler(this.wearOSBoxEx_TextChanged);
			this.wearOSBoxEx.Click += new System.EventHandler(this.wearOSBoxEx_Click);
			// 
			// minusPanel
			// 
			this.minusPanel.BackColor = System.Drawing.Color.Transparent;
			this.minusPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.minusPanel.Controls.Add(this.minusLabel);
			this.minusPanel.Location = new System.Drawing.Point(937, 482);
			this.minusPanel.Name = "minusPanel";
			this.minusPanel.Size = new System.Drawing.Size(77, 189);
			this.minusPanel.TabIndex = 193;
			this.minusPanel.Visible = false;
			// 
			// minusLabel
			// 
			this.minusLabel.BackColor = System.Drawing.Color.Transparent;
			this.minusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.minusLabel.Location = new System.Drawing.Point(6, 9);
			this.minusLabel.Name = "minusLabel";
			this.minusLabel.Size = new System.Drawing.Size(66, 171);
			this.minusLabel.TabIndex = 0;
			this.minusLabel.Click += new System.EventHandler(this.minusLabel_Click);
			// 
			// WOLDValPanel
			// 
			this.WOLDValPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.WOLDValPanel.Controls.Add(this.DWLabel);
			this.WOLDValPanel.Controls.Add(this.LWLabel);
			this.WOLDValPanel.Location = new System.Drawing.Point(180, 292);
			this.WOLDValPanel.Name = "WOLDValPanel";
			this.WOLDValPanel.Size = new System.Drawing.Size(190, 45);
			this.WOLDValPanel.TabIndex = 194;
			this.WOLDValPanel.Visible = false;
			// 
			// DWLabel
			// 
			this.DWLabel.BackColor = System.Drawing.Color.White;
			this.DWLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DWLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.DWLabel.Location = new System.Drawing.Point(70, 23);
			this.DWLabel.Name = "DWLabel";
			this.DWLabel.Size = new System.Drawing.Size(119, 22);
			this.DWLabel.TabIndex = 1;
			this.DWLabel.Text = "0";
			this.DWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LWLabel
			// 
			this.LWLabel.BackColor = System.Drawing.Color.White;
			this.LWLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LWLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LWLabel.Location = new System.Drawing.Point(70, 2);
			this.LWLabel.Name = "LWLabel";
			this.LWLabel.Size = new System.Drawing.Size(119, 22);
			this.LWLabel.TabIndex = 0;
			this.LWLabel.Text = "0";
			this.LWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AsgmdTlstkpic
			// 
			this.AsgmdTlstkpic.BackColor = System.Drawing.Color.Transparent;
			this.AsgmdTlstkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.AsgmdTlstkpic.Location = new System.Drawing.Point(815, 224);
			this.AsgmdTlstkpic.Name = "AsgmdTlstkpic";
			this.AsgmdTlstkpic.Size = new System.Drawing.Size(181, 80);
			this.AsgmdTlstkpic.TabIndex = 195;
			this.AsgmdTlstkpic.TabStop = false;
			// 
			// TMASstkpic
			// 
			this.TMASstkpic.BackColor = System.Drawing.Color.Black;
			this.TMASstkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TMASstkpic.Location = new System.Drawing.Point(385, 485);
			this.TMASstkpic.Name = "TMASstkpic";
			this.TMASstkpic.Size = new System.Drawing.Size(132, 276);
			this.TMASstkpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.TMASstkpic.TabIndex = 196;
			this.TMASstkpic.TabStop = false;
			// 
			// MinLenLab
			// 
			this.MinLenLab.BackColor = System.Drawing.Color.Transparent;
			this.MinLenLab.Cursor = System.Windows.Forms.Cursors.Default;
			this.MinLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.MinLenLab.Location = new System.Drawing.Point(408, 121);
			this.MinLenLab.Margin = new System.Windows.Forms.Padding(0);
			this.MinLenLab.Name = "MinLenLab";
			this.MinLenLab.Size = new System.Drawing.Size(88, 24);
			this.MinLenLab.TabIndex = 197;
			this.MinLenLab.Text = "0";
			this.MinLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BannerPic
			// 
			this.BannerPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.BannerPic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BannerPic.Location = new System.Drawing.Point(0, 481);
			this.BannerPic.Name = "BannerPic";
			this.BannerPic.Size = new System.Drawing.Size(1024, 287);
			this.BannerPic.TabIndex = 205;
			this.BannerPic.Click += new System.EventHandler(this.BannerPic_Click);
			// 
			// NSmtStkPic
			// 
			this.NSmtStkPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.NSmtStkPic.Location = new System.Drawing.Point(898, 511);
			this.NSmtStkPic.Name = "NSmtStkPic";
			this.NSmtStkPic.Size = new System.Drawing.Size(91, 203);
			this.NSmtStkPic.TabIndex = 222;
			this.NSmtStkPic.TabStop = false;
			// 
			// TlAsmblyBannerPanel
			// 
			this.TlAsmblyBannerPanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.TlAsmblyBannerPanel.Location = new System.Drawing.Point(517, 481);
			this.TlAsmblyBannerPanel.Name = "TlAsmblyBannerPanel";
			this.TlAsmblyBannerPanel.Size = new System.Drawing.Size(507, 287);
			this.TlAsmblyBannerPanel.TabIndex = 224;
			this.TlAsmblyBannerPanel.Click += new System.EventHandler(this.TlAsmblyBannerPanel_Click);
			// 
			// ShankTaperPanel
			// 
			this.ShankTaperPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ShankTaperPanel.Controls.Add(this.ShankTaperLab);
			this.ShankTaperPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ShankTaperPanel.Location = new System.Drawing.Point(16, 577);
			this.ShankTaperPanel.Name = "ShankTaperPanel";
			this.ShankTaperPanel.Size = new System.Drawing.Size(141, 111);
			this.ShankTaperPanel.TabIndex = 226;
			// 
			// ShankTaperLab
			// 
			this.ShankTaperLab.BackColor = System.Drawing.Color.White;
			this.ShankTaperLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.ShankTaperLab.Location = new System.Drawing.Point(BinTlTAPage, 41);
			this.ShankTaperLab.Name = "ShankTaperLab";
			this.ShankTaperLab.Size = new System.Drawing.Size(86, 28);
			this.ShankTaperLab.TabIndex = 222;
			this.ShankTaperLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// HdImgPicBttn
			// 
			this.HdImgPicBttn.BackColor = System.Drawing.Color.Black;
			this.HdImgPicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.HdImgPicBttn.FlatAppearance.BorderSize = 0;
			this.HdImgPicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.HdImgPicBttn.ForeColor = System.Drawing.Color.Red;
			this.HdImgPicBttn.Location = new System.Drawing.Point(548, 193);
			this.HdImgPicBttn.Name = "HdImgPicBttn";
			this.HdImgPicBttn.Size = new System.Drawing.Size(130, 118);
			this.HdImgPicBttn.TabIndex = 252;
			this.HdImgPicBttn.UseVisualStyleBackColor = false;
			this.HdImgPicBttn.Click += new System.EventHandler(this.HdImgPicBttn_Click);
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
			this.AsmbHdpicBttn.TabIndex = 254;
			this.AsmbHdpicBttn.UseVisualStyleBackColor = false;
			this.AsmbHdpicBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AsmbHdpicBttn_MouseMove);
			this.AsmbHdpicBttn.Click += new System.EventHandler(this.AsmbHdpicBttn_Click);
			// 
			// ProfPicBox
			// 
			this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ProfPicBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.ProfPicBox.Location = new System.Drawing.Point(161, 89);
			this.ProfPicBox.Name = "ProfPicBox";
			this.ProfPicBox.Size = new System.Drawing.Size(35, 45);
			this.ProfPicBox.TabIndex = 255;
			this.ProfPicBox.TabStop = false;
			// 
			// SmtSetStkPic
			// 
			this.SmtSetStkPic.BackColor = System.Drawing.Color.Transparent;
			this.SmtSetStkPic.Location = new System.Drawing.Point(893, 500);
			this.SmtSetStkPic.Name = "SmtSetStkPic";
			this.SmtSetStkPic.Size = new System.Drawing.Size(102, 223);
			this.SmtSetStkPic.TabIndex = 256;
			this.SmtSetStkPic.TabStop = false;
			this.SmtSetStkPic.Click += new System.EventHandler(this.SmtSetStkPic_Click);
			// 
			// TlLifeLab
			// 
			this.TlLifeLab.BackColor = System.Drawing.Color.Transparent;
			this.TlLifeLab.Cursor = System.Windows.Forms.Cursors.Default;
			this.TlLifeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.TlLifeLab.Location = new System.Drawing.Point(32, 121);
			this.TlLifeLab.Margin = new System.Windows.Forms.Padding(0);
			this.TlLifeLab.Name = "TlLifeLab";
			this.TlLifeLab.Size = new System.Drawing.Size(88, 24);
			this.TlLifeLab.TabIndex = 257;
			this.TlLifeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SmtOKPicBox
			// 
			this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.SmtOKPicBox.Location = new System.Drawing.Point(354, 89);
			this.SmtOKPicBox.Name = "SmtOKPicBox";
			this.SmtOKPicBox.Size = new System.Drawing.Size(35, 45);
			this.SmtOKPicBox.TabIndex = 258;
			this.SmtOKPicBox.TabStop = false;
			this.SmtOKPicBox.Visible = false;
			// 
			// AdvanOKStk
			// 
			this.AdvanOKStk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.AdvanOKStk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AdvanOKStk.Location = new System.Drawing.Point(31, 22);
			this.AdvanOKStk.Name = "AdvanOKStk";
			this.AdvanOKStk.Size = new System.Drawing.Size(175, 55);
			this.AdvanOKStk.TabIndex = 260;
			this.AdvanOKStk.Click += new System.EventHandler(this.AdvanOKStk_Click);
			// 
			// AdvanOkBanner
			// 
			this.AdvanOkBanner.Controls.Add(this.AdvanBannerCloseLab);
			this.AdvanOkBanner.Controls.Add(this.AdvanFdSpdLab);
			this.AdvanOkBanner.Location = new System.Drawing.Point(0, 481);
			this.AdvanOkBanner.Name = "AdvanOkBanner";
			this.AdvanOkBanner.Size = new System.Drawing.Size(1024, 287);
			this.AdvanOkBanner.TabIndex = 261;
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
			// ConsumBannerPanel
			// 
			this.ConsumBannerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ConsumBannerPanel.Controls.Add(this.ConsumBannerClose);
			this.ConsumBannerPanel.Controls.Add(this.ConsumCarbideLab);
			this.ConsumBannerPanel.Location = new System.Drawing.Point(0, 481);
			this.ConsumBannerPanel.Name = "ConsumBannerPanel";
			this.ConsumBannerPanel.Size = new System.Drawing.Size(1024, 287);
			this.ConsumBannerPanel.TabIndex = 262;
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
			// ConsumOKstk
			// 
			this.ConsumOKstk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ConsumOKstk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ConsumOKstk.Location = new System.Drawing.Point(31, 22);
			this.ConsumOKstk.Name = "ConsumOKstk";
			this.ConsumOKstk.Size = new System.Drawing.Size(175, 55);
			this.ConsumOKstk.TabIndex = 263;
			this.ConsumOKstk.Click += new System.EventHandler(this.ConsumOKstk_Click);
			// 
			// TlData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.AdvanOkBanner);
			this.Controls.Add(this.NewValueDia);
			this.Controls.Add(this.SmtOKPicBox);
			this.Controls.Add(this.TlLifeLab);
			this.Controls.Add(this.MinLenStickPic);
			this.Controls.Add(this.ProfPicBox);
			this.Controls.Add(this.BannerPic);
			this.Controls.Add(this.HdImgPicBttn);
			this.Controls.Add(this.ShankTaperPanel);
			this.Controls.Add(this.TlAsmblyBannerPanel);
			this.Controls.Add(this.AllAliasTlLabel);
			this.Controls.Add(this.ToolDisc);
			this.Controls.Add(this.NSmtStkPic);
			this.Controls.Add(this.MinLenLab);
			this.Controls.Add(this.AsgmdTlstkpic);
			this.Controls.Add(this.WOLDValPanel);
			this.Controls.Add(this.minusPanel);
			this.Controls.Add(this.dgv);
			this.Controls.Add(this.TlLenBttn);
			this.Controls.Add(this.LockTlHdBttn);
			this.Controls.Add(this.HdStatLab);
			this.Controls.Add(this.HdNoLab);
			this.Controls.Add(this.HdNameLab);
			this.Controls.Add(this.EmaxWkLenLabel);
			this.Controls.Add(this.MachineLab);
			this.Controls.Add(this.MachTlTypepic);
			this.Controls.Add(this.NewValueLen);
			this.Controls.Add(this.ShortAliaLenLab);
			this.Controls.Add(this.ToolUserLabel);
			this.Controls.Add(this.TlStatusLabel);
			this.Controls.Add(this.NSavepic);
			this.Controls.Add(this.CrashTolLabel);
			this.Controls.Add(this.TlName);
			this.Controls.Add(this.Feed);
			this.Controls.Add(this.TlWallNum);
			this.Controls.Add(this.Material);
			this.Controls.Add(this.Speed);
			this.Controls.Add(this.TlLogopicbox);
			this.Controls.Add(this.LenOffsetLab);
			this.Controls.Add(this.Donepic);
			this.Controls.Add(this.WearOSInputPanel);
			this.Controls.Add(this.ToolTypePic);
			this.Controls.Add(this.TlDiaBttn);
			this.Controls.Add(this.TMASstkpic);
			this.Controls.Add(this.AsmbHdpicBttn);
			this.Controls.Add(this.SmtSetStkPic);
			this.Controls.Add(this.AdvanOKStk);
			this.Controls.Add(this.ConsumOKstk);
			this.Controls.Add(this.ConsumBannerPanel);
			this.Name = "TlData";
			this.Text = "ToolData";
			this.Load += new System.EventHandler(this.TlData_Load);
			this.DoubleClick += new System.EventHandler(this.TlData_DoubleClick);
			this.Click += new System.EventHandler(this.TlData_Click);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TlData_FormClosing);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlData_MouseMove);
			this.Controls.SetChildIndex(this.ConsumBannerPanel, 0);
			this.Controls.SetChildIndex(this.ConsumOKstk, 0);
			this.Controls.SetChildIndex(this.AdvanOKStk, 0);
			this.Controls.SetChildIndex(this.SmtSetStkPic, 0);
			this.Controls.SetChildIndex(this.AsmbHdpicBttn, 0);
			this.Controls.SetChildIndex(this.TMASstkpic, 0);
			this.Controls.SetChildIndex(this.TlDiaBttn, 0);
			this.Controls.SetChildIndex(this.ToolTypePic, 0);
			this.Controls.SetChildIndex(this.WearOSInputPanel, 0);
			this.Controls.SetChildIndex(this.Donepic, 0);
			this.Controls.SetChildIndex(this.LenOffsetLab, 0);
			this.Controls.SetChildIndex(this.TlLogopicbox, 0);
			this.Controls.SetChildIndex(this.Speed, 0);
			this.Controls.SetChildIndex(this.Material, 0);
			this.Controls.SetChildIndex(this.TlWallNum, 0);
			this.Controls.SetChildIndex(this.Feed, 0);
			this.Controls.SetChildIndex(this.TlName, 0);
			this.Controls.SetChildIndex(this.CrashTolLabel, 0);
			this.Controls.SetChildIndex(this.NSavepic, 0);
			this.Controls.SetChildIndex(this.TlStatusLabel, 0);
			this.Controls.SetChildIndex(this.ToolUserLabel, 0);
			this.Controls.SetChildIndex(this.ShortAliaLenLab, 0);
			this.Controls.SetChildIndex(this.NewValueLen, 0);
			this.Controls.SetChildIndex(this.MachTlTypepic, 0);
			this.Controls.SetChildIndex(this.MachineLab, 0);
			this.Controls.SetChildIndex(this.EmaxWkLenLabel, 0);
			this.Controls.SetChildIndex(this.HdNameLab, 0);
			this.Controls.SetChildIndex(this.HdNoLab, 0);
			this.Controls.SetChildIndex(this.HdStatLab, 0);
			this.Controls.SetChildIndex(this.LockTlHdBttn, 0);
			this.Controls.SetChildIndex(this.TlLenBttn, 0);
			this.Controls.SetChildIndex(this.dgv, 0);
			this.Controls.SetChildIndex(this.minusPanel, 0);
			this.Controls.SetChildIndex(this.WOLDValPanel, 0);
			this.Controls.SetChildIndex(this.AsgmdTlstkpic, 0);
			this.Controls.SetChildIndex(this.MinLenLab, 0);
			this.Controls.SetChildIndex(this.NSmtStkPic, 0);
			this.Controls.SetChildIndex(this.ToolDisc, 0);
			this.Controls.SetChildIndex(this.AllAliasTlLabel, 0);
			this.Controls.SetChildIndex(this.TlAsmblyBannerPanel, 0);
			this.Controls.SetChildIndex(this.ShankTaperPanel, 0);
			this.Controls.SetChildIndex(this.HdImgPicBttn, 0);
			this.Controls.SetChildIndex(this.BannerPic, 0);
			this.Controls.SetChildIndex(this.ProfPicBox, 0);
			this.Controls.SetChildIndex(this.MinLenStickPic, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.TlLifeLab, 0);
			this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
			this.Controls.SetChildIndex(this.NewValueDia, 0);
			this.Controls.SetChildIndex(this.AdvanOkBanner, 0);
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinLenStickPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Donepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.WearOSInputPanel.ResumeLayout(false);
			this.WearOSInputPanel.PerformLayout();
			this.minusPanel.ResumeLayout(false);
			this.WOLDValPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AsgmdTlstkpic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TMASstkpic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NSmtStkPic)).EndInit();
			this.ShankTaperPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtSetStkPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
			this.AdvanOkBanner.ResumeLayout(false);
			this.ConsumBannerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
