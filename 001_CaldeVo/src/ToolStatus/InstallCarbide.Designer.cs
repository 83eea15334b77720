namespace CaldeVo.ToolStatus
{
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;

	partial class InstallCarbide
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
			this.ToolNameLabel = new System.Windows.Forms.Label();
			this.ToolWallNum = new System.Windows.Forms.Label();
			this.OnHand = new System.Windows.Forms.Label();
			this.Totallabel = new System.Windows.Forms.Label();
			this.BinNumLabel = new System.Windows.Forms.Label();
			this.ToolTypePic = new System.Windows.Forms.PictureBox();
			this.NSavepic = new System.Windows.Forms.PictureBox();
			this.RequiredNum = new CaldeVo.Common.TextBoxEx();
			this.Adjustment = new CaldeVo.Common.TextBoxEx();
			this.C2C3Panel = new DoubleBufferPanel();
			this.DateLab3 = new System.Windows.Forms.Label();
			this.DateLab2 = new System.Windows.Forms.Label();
			this.ConsumBttn3 = new OnOffButton.OnOffButton();
			this.ConsumBttn2 = new OnOffButton.OnOffButton();
			this.ConsumBttn1 = new OnOffButton.OnOffButton();
			this.AdjustLabel = new System.Windows.Forms.Label();
			this.ConsumInfoLab = new System.Windows.Forms.Label();
			this.DateLab1 = new System.Windows.Forms.Label();
			this.TrendPic = new System.Windows.Forms.PictureBox();
			this.TlLifeMeterBttn = new OnOffButton.OnOffButton();
			this.InventoryMeterBttn = new OnOffButton.OnOffButton();
			this.AverageLifeLab = new System.Windows.Forms.Label();
			this.AssignBttn = new OnOffButton.OnOffButton();
			this.RotateCarbLab = new System.Windows.Forms.Label();
			this.EdgesPanel = new DoubleBufferPanel();
			this.EdgeNoTxtBBox = new CaldeVo.Common.TextBoxEx();
			this.UsedEdgeLab = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
			this.C2C3Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrendPic)).BeginInit();
			this.EdgesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolNameLabel
			// 
			this.ToolNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.ToolNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToolNameLabel.Location = new System.Drawing.Point(413, 26);
			this.ToolNameLabel.Name = "ToolNameLabel";
			this.ToolNameLabel.Size = new System.Drawing.Size(310, 39);
			this.ToolNameLabel.TabIndex = 27;
			this.ToolNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolWallNum
			// 
			this.ToolWallNum.BackColor = System.Drawing.Color.White;
			this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToolWallNum.Location = new System.Drawing.Point(214, 343);
			this.ToolWallNum.Name = "ToolWallNum";
			this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
			this.ToolWallNum.TabIndex = 24;
			this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OnHand
			// 
			this.OnHand.BackColor = System.Drawing.Color.Transparent;
			this.OnHand.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OnHand.Location = new System.Drawing.Point(643, 254);
			this.OnHand.Name = "OnHand";
			this.OnHand.Size = new System.Drawing.Size(91, 31);
			this.OnHand.TabIndex = 29;
			this.OnHand.Text = "0";
			this.OnHand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OnHand.TextChanged += new System.EventHandler(this.OnHand_TextChanged);
			// 
			// Totallabel
			// 
			this.Totallabel.BackColor = System.Drawing.Color.Transparent;
			this.Totallabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Totallabel.Location = new System.Drawing.Point(643, 400);
			this.Totallabel.Name = "Totallabel";
			this.Totallabel.Size = new System.Drawing.Size(91, 30);
			this.Totallabel.TabIndex = 30;
			this.Totallabel.Text = "0";
			this.Totallabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BinNumLabel
			// 
			this.BinNumLabel.BackColor = System.Drawing.Color.Transparent;
			this.BinNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BinNumLabel.Location = new System.Drawing.Point(29, 282);
			this.BinNumLabel.Name = "BinNumLabel";
			this.BinNumLabel.Size = new System.Drawing.Size(78, 34);
			this.BinNumLabel.TabIndex = 37;
			this.BinNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolTypePic
			// 
			this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
			this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
			this.ToolTypePic.Name = "ToolTypePic";
			this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePic.TabIndex = 39;
			this.ToolTypePic.TabStop = false;
			// 
			// NSavepic
			// 
			this.NSavepic.BackColor = System.Drawing.SystemColors.Control;
			this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.NSavepic.Location = new System.Drawing.Point(823, 27);
			this.NSavepic.Name = "NSavepic";
			this.NSavepic.Size = new System.Drawing.Size(81, 72);
			this.NSavepic.TabIndex = 45;
			this.NSavepic.TabStop = false;
			// 
			// RequiredNum
			// 
			this.RequiredNum.BackColor = System.Drawing.Color.White;
			this.RequiredNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RequiredNum.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.RequiredNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RequiredNum.Location = new System.Drawing.Point(30, 171);
			this.RequiredNum.Name = "RequiredNum";
			this.RequiredNum.Size = new System.Drawing.Size(78, 28);
			this.RequiredNum.TabIndex = 51;
			this.RequiredNum.Text = "0";
			this.RequiredNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RequiredNum.TextChanged += new System.EventHandler(this.RequiredNum_TextChanged);
			this.RequiredNum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RequiredNum_MouseMove);
			this.RequiredNum.Click += new System.EventHandler(this.RequiredNum_Click);
			// 
			// Adjustment
			// 
			this.Adjustment.BackColor = System.Drawing.Color.White;
			this.Adjustment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Adjustment.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.Adjustment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Adjustment.Location = new System.Drawing.Point(643, 316);
			this.Adjustment.Name = "Adjustment";
			this.Adjustment.Size = new System.Drawing.Size(92, 22);
			this.Adjustment.TabIndex = 1;
			this.Adjustment.Text = "0";
			this.Adjustment.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Adjustment.TextChanged += new System.EventHandler(this.Adjustment_TextChanged);
			this.Adjustment.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Adjustment_MouseMove);
			this.Adjustment.Click += new System.EventHandler(this.Adjustment_Click);
			// 
			// C2C3Panel
			// 
			this.C2C3Panel.BackColor = System.Drawing.Color.Transparent;
			this.C2C3Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.C2C3Panel.Controls.Add(this.DateLab3);
			this.C2C3Panel.Controls.Add(this.DateLab2);
			this.C2C3Panel.Controls.Add(this.ConsumBttn3);
			this.C2C3Panel.Controls.Add(this.ConsumBttn2);
			this.C2C3Panel.Location = new System.Drawing.Point(0, 568);
			this.C2C3Panel.Name = "C2C3Panel";
			this.C2C3Panel.Size = new System.Drawing.Size(630, 198);
			this.C2C3Panel.TabIndex = 54;
			this.C2C3Panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.C2C3Panel_MouseMove);
			this.C2C3Panel.Click += new System.EventHandler(this.C2C3Panel_Click);
			// 
			// DateLab3
			// 
			this.DateLab3.BackColor = System.Drawing.Color.DarkGray;
			this.DateLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DateLab3.Location = new System.Drawing.Point(495, 139);
			this.DateLab3.Name = "DateLab3";
			this.DateLab3.Size = new System.Drawing.Size(122, 34);
			this.DateLab3.TabIndex = 191;
			this.DateLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DateLab2
			// 
			this.DateLab2.BackColor = System.Drawing.Color.DarkGray;
			this.DateLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DateLab2.Location = new System.Drawing.Point(495, 64);
			this.DateLab2.Name = "DateLab2";
			this.DateLab2.Size = new System.Drawing.Size(122, 34);
			this.DateLab2.TabIndex = 190;
			this.DateLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConsumBttn3
			// 
			this.ConsumBttn3.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.ConsumBttn3.AutoAlignText = true;
			this.ConsumBttn3.BackColor = System.Drawing.Color.Transparent;
			this.ConsumBttn3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ConsumBttn3.DrawHeigth = 36;
			this.ConsumBttn3.DrawingX = 25;
			this.ConsumBttn3.DrawingY = 11;
			this.ConsumBttn3.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.ConsumBttn3.DrawWidth = 256;
			this.ConsumBttn3.EdgeColor = System.Drawing.Color.Red;
			this.ConsumBttn3.FlashOn = false;
			this.ConsumBttn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConsumBttn3.ForeColor = System.Drawing.Color.Black;
			this.ConsumBttn3.Location = new System.Drawing.Point(170, 124);
			this.ConsumBttn3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ConsumBttn3.Name = "ConsumBttn3";
			this.ConsumBttn3.OffFillColor = System.Drawing.Color.White;
			this.ConsumBttn3.OffText = "";
			this.ConsumBttn3.OffTextX = 35;
			this.ConsumBttn3.OffTextY = 41;
			this.ConsumBttn3.On = false;
			this.ConsumBttn3.OnFillColor = System.Drawing.Color.White;
			this.ConsumBttn3.OnText = "ON";
			this.ConsumBttn3.OnTextX = 35;
			this.ConsumBttn3.OnTextY = 35;
			this.ConsumBttn3.ShowText = true;
			this.ConsumBttn3.Size = new System.Drawing.Size(306, 58);
			this.ConsumBttn3.TabIndex = 188;
			this.ConsumBttn3.TextColor = System.Drawing.Color.Black;
			this.ConsumBttn3.Thickness = 0F;
			this.ConsumBttn3.Click += new System.EventHandler(this.ConsumBttn3_Click);
			this.ConsumBttn3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConsumBttn3_MouseMove);
			// 
			// ConsumBttn2
			// 
			this.ConsumBttn2.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.ConsumBttn2.AutoAlignText = true;
			this.ConsumBttn2.BackColor = System.Drawing.Color.Transparent;
			this.ConsumBttn2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ConsumBttn2.DrawHeigth = 36;
			this.ConsumBttn2.DrawingX = 25;
			this.ConsumBttn2.DrawingY = 11;
			this.ConsumBttn2.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.ConsumBttn2.DrawWidth = 256;
			this.ConsumBttn2.EdgeColor = System.Drawing.Color.Red;
			this.ConsumBttn2.FlashOn = false;
			this.ConsumBttn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConsumBttn2.ForeColor = System.Drawing.Color.Black;
			this.ConsumBttn2.Location = new System.Drawing.Point(170, 49);
			this.ConsumBttn2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ConsumBttn2.Name = "ConsumBttn2";
			this.ConsumBttn2.OffFillColor = System.Drawing.Color.White;
			this.ConsumBttn2.OffText = "";
			this.ConsumBttn2.OffTextX = 35;
			this.ConsumBttn2.OffTextY = 41;
			this.ConsumBttn2.On = false;
			this.ConsumBttn2.OnFillColor = System.Drawing.Color.White;
			this.ConsumBttn2.OnText = "ON";
			this.ConsumBttn2.OnTextX = 35;
			this.ConsumBttn2.OnTextY = 35;
			this.ConsumBttn2.ShowText = true;
			this.ConsumBttn2.Size = new System.Drawing.Size(306, 58);
			this.ConsumBttn2.TabIndex = 187;
			this.ConsumBttn2.TextColor = System.Drawing.Color.Black;
			this.ConsumBttn2.Thickness = 0F;
			this.ConsumBttn2.Click += new System.EventHandler(this.ConsumBttn2_Click);
			this.ConsumBttn2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConsumBttn2_MouseMove);
			// 
			// ConsumBttn1
			// 
			this.ConsumBttn1.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.ConsumBttn1.AutoAlignText = true;
			this.ConsumBttn1.BackColor = System.Drawing.Color.Transparent;
			this.ConsumBttn1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ConsumBttn1.DrawHeigth = 36;
			this.ConsumBttn1.DrawingX = 25;
			this.ConsumBttn1.DrawingY = 11;
			this.ConsumBttn1.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.ConsumBttn1.DrawWidth = 256;
			this.ConsumBttn1.EdgeColor = System.Drawing.Color.Red;
			this.ConsumBttn1.FlashOn = false;
			this.ConsumBttn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConsumBttn1.ForeColor = System.Drawing.Color.Black;
			this.ConsumBttn1.Location = new System.Drawing.Point(170, 490);
			this.ConsumBttn1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ConsumBttn1.Name = "ConsumBttn1";
			this.ConsumBttn1.OffFillColor = System.Drawing.Color.White;
			this.ConsumBttn1.OffText = "";
			this.ConsumBttn1.OffTextX = 35;
			this.ConsumBttn1.OffTextY = 41;
			this.ConsumBttn1.On = false;
			this.ConsumBttn1.OnFillColor = System.Drawing.Color.White;
			this.ConsumBttn1.OnText = "ON";
			this.ConsumBttn1.OnTextX = 35;
			this.ConsumBttn1.OnTextY = 35;
			this.ConsumBttn1.ShowText = true;
			this.ConsumBttn1.Size = new System.Drawing.Size(306, 58);
			this.ConsumBttn1.TabIndex = 186;
			this.ConsumBttn1.TextColor = System.Drawing.Color.Black;
			this.ConsumBttn1.Thickness = 0F;
			this.ConsumBttn1.Click += new System.EventHandler(this.ConsumBttn1_Click);
			this.ConsumBttn1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConsumBttn1_MouseMove);
			// 
			// AdjustLabel
			// 
			this.AdjustLabel.BackColor = System.Drawing.Color.Transparent;
			this.AdjustLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AdjustLabel.Location = new System.Drawing.Point(570, 320);
			this.AdjustLabel.Name = "AdjustLabel";
			this.AdjustLabel.Size = new System.Drawing.Size(47, 30);
			this.AdjustLabel.TabIndex = 187;
			this.AdjustLabel.Text = "+";
			this.AdjustLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConsumInfoLab
			// 
			this.ConsumInfoLab.BackColor = System.Drawing.Color.Transparent;
			this.ConsumInfoLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ConsumInfoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConsumInfoLab.Location = new System.Drawing.Point(25, 17);
			this.ConsumInfoLab.Name = "ConsumInfoLab";
			this.ConsumInfoLab.Size = new System.Drawing.Size(262, 60);
			this.ConsumInfoLab.TabIndex = 188;
			this.ConsumInfoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ConsumInfoLab.Click += new System.EventHandler(this.ConsumInfoLab_Click);
			// 
			// DateLab1
			// 
			this.DateLab1.BackColor = System.Drawing.Color.DarkGray;
			this.DateLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DateLab1.Location = new System.Drawing.Point(495, 502);
			this.DateLab1.Name = "DateLab1";
			this.DateLab1.Size = new System.Drawing.Size(122, 34);
			this.DateLab1.TabIndex = 189;
			this.DateLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TrendPic
			// 
			this.TrendPic.BackColor = System.Drawing.Color.Transparent;
			this.TrendPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TrendPic.Location = new System.Drawing.Point(754, 114);
			this.TrendPic.Name = "TrendPic";
			this.TrendPic.Size = new System.Drawing.Size(100, 50);
			this.TrendPic.TabIndex = 192;
			this.TrendPic.TabStop = false;
			// 
			// TlLifeMeterBttn
			// 
			this.TlLifeMeterBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.TlLifeMeterBttn.AutoAlignText = false;
			this.TlLifeMeterBttn.BackColor = System.Drawing.Color.Transparent;
			this.TlLifeMeterBttn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TlLifeMeterBttn.DrawHeigth = 60;
			this.TlLifeMeterBttn.DrawingX = 0;
			this.TlLifeMeterBttn.DrawingY = 0;
			this.TlLifeMeterBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.TlLifeMeterBttn.DrawWidth = 33;
			this.TlLifeMeterBttn.EdgeColor = System.Drawing.Color.Red;
			this.TlLifeMeterBttn.FlashOn = false;
			this.TlLifeMeterBttn.Location = new System.Drawing.Point(403, 119);
			this.TlLifeMeterBttn.Margin = new System.Windows.Forms.Padding(0);
			this.TlLifeMeterBttn.Name = "TlLifeMeterBttn";
			this.TlLifeMeterBttn.OffFillColor = System.Drawing.Color.Red;
			this.TlLifeMeterBttn.OffText = "";
			this.TlLifeMeterBttn.OffTextX = 125;
			this.TlLifeMeterBttn.OffTextY = 15;
			this.TlLifeMeterBttn.On = false;
			this.TlLifeMeterBttn.OnFillColor = System.Drawing.Color.Lime;
			this.TlLifeMeterBttn.OnText = "ON";
			this.TlLifeMeterBttn.OnTextX = 10;
			this.TlLifeMeterBttn.OnTextY = 10;
			this.TlLifeMeterBttn.ShowText = true;
			this.TlLifeMeterBttn.Size = new System.Drawing.Size(334, 40);
			this.TlLifeMeterBttn.TabIndex = 195;
			this.TlLifeMeterBttn.TextColor = System.Drawing.Color.Yellow;
			this.TlLifeMeterBttn.Thickness = 0F;
			this.TlLifeMeterBttn.Click += new System.EventHandler(this.TlLifeMeterBttn_Click);
			this.TlLifeMeterBttn.MouseEnter += new System.EventHandler(this.TlLifeMeterBttn_MouseEnter);
			// 
			// InventoryMeterBttn
			// 
			this.InventoryMeterBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.InventoryMeterBttn.AutoAlignText = false;
			this.InventoryMeterBttn.BackColor = System.Drawing.Color.Transparent;
			this.InventoryMeterBttn.Cursor = System.Windows.Forms.Cursors.Default;
			this.InventoryMeterBttn.DrawHeigth = 64;
			this.InventoryMeterBttn.DrawingX = 0;
			this.InventoryMeterBttn.DrawingY = 0;
			this.InventoryMeterBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.InventoryMeterBttn.DrawWidth = 33;
			this.InventoryMeterBttn.EdgeColor = System.Drawing.Color.Crimson;
			this.InventoryMeterBttn.FlashOn = false;
			this.InventoryMeterBttn.Location = new System.Drawing.Point(403, 189);
			this.InventoryMeterBttn.Margin = new System.Windows.Forms.Padding(0);
			this.InventoryMeterBttn.Name = "InventoryMeterBttn";
			this.InventoryMeterBttn.OffFillColor = System.Drawing.Color.Red;
			this.InventoryMeterBttn.OffText = "";
			this.InventoryMeterBttn.OffTextX = 125;
			this.InventoryMeterBttn.OffTextY = 15;
			this.InventoryMeterBttn.On = false;
			this.InventoryMeterBttn.OnFillColor = System.Drawing.Color.Lime;
			this.InventoryMeterBttn.OnText = "ON";
			this.InventoryMeterBttn.OnTextX = 10;
			this.InventoryMeterBttn.OnTextY = 10;
			this.InventoryMeterBttn.ShowText = true;
			this.InventoryMeterBttn.Size = new System.Drawing.Size(334, 40);
			this.InventoryMeterBttn.TabIndex = 196;
			this.InventoryMeterBttn.TextColor = System.Drawing.Color.Yellow;
			this.InventoryMeterBttn.Thickness = 0F;
			// 
			// AverageLifeLab
			// 
			this.AverageLifeLab.BackColor = System.Drawing.Color.Transparent;
			this.AverageLifeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AverageLifeLab.ForeColor = System.Drawing.Color.Yellow;
			this.AverageLifeLab.Location = new System.Drawing.Point(863, 135);
			this.AverageLifeLab.Name = "AverageLifeLab";
			this.AverageLifeLab.Size = new System.Drawing.Size(59, 20);
			this.AverageLifeLab.TabIndex = 197;
			this.AverageLifeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AssignBttn
			// 
			this.AssignBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
			this.AssignBttn.AutoAlignText = false;
			this.AssignBttn.BackColor = System.Drawing.Color.Transparent;
			this.AssignBttn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AssignBttn.DrawHeigth = 60;
			this.AssignBttn.DrawingX = 0;
			this.AssignBttn.DrawingY = 0;
			this.AssignBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectanle;
			this.AssignBttn.DrawWidth = 110;
			this.AssignBttn.EdgeColor = System.Drawing.Color.Red;
			this.AssignBttn.FlashOn = false;
			this.AssignBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AssignBttn.Location = new System.Drawing.Point(18, 490);
			this.AssignBttn.Margin = new System.Windows.Forms.Padding(0);
			this.AssignBttn.Name = "AssignBttn";
			this.AssignBttn.OffFillColor = System.Drawing.Color.Gray;
			this.AssignBttn.OffText = "Assign";
			this.AssignBttn.OffTextX = 15;
			this.AssignBttn.OffTextY = 15;
			this.AssignBttn.On = false;
			this.AssignBttn.OnFillColor = System.Drawing.Color.Lime;
			this.AssignBttn.OnText = "ON";
			this.AssignBttn.OnTextX = 10;
			this.AssignBttn.OnTextY = 10;
			this.AssignBttn.ShowText = true;
			this.AssignBttn.Size = new System.Drawing.Size(110, 60);
			this.AssignBttn.TabIndex = 287;
			this.AssignBttn.TextColor = System.Drawing.Color.White;
			this.AssignBttn.Thickness = 3F;
			this.AssignBttn.Click += new System.EventHandler(this.AssignBttn_Click);
			// 
			// RotateCarbLab
			// 
			this.RotateCarbLab.BackColor = System.Drawing.Color.Transparent;
			this.RotateCarbLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RotateCarbLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RotateCarbLab.Location = new System.Drawing.Point(814, 227);
			this.RotateCarbLab.Name = "RotateCarbLab";
			this.RotateCarbLab.Size = new System.Drawing.Size(194, 92);
			this.RotateCarbLab.TabIndex = 38;
			this.RotateCarbLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.RotateCarbLab.Visible = false;
			this.RotateCarbLab.Click += new System.EventHandler(this.RotateCarbLab_Click);
			// 
			// EdgesPanel
			// 
			this.EdgesPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.EdgesPanel.Controls.Add(this.EdgeNoTxtBBox);
			this.EdgesPanel.Controls.Add(this.UsedEdgeLab);
			this.EdgesPanel.Location = new System.Drawing.Point(166, 292);
			this.EdgesPanel.Name = "EdgesPanel";
			this.EdgesPanel.Size = new System.Drawing.Size(219, 45);
			this.EdgesPanel.TabIndex = 289;
			// 
			// EdgeNoTxtBBox
			// 
			this.EdgeNoTxtBBox.BackColor = System.Drawing.Color.White;
			this.EdgeNoTxtBBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.EdgeNoTxtBBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.EdgeNoTxtBBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EdgeNoTxtBBox.Location = new System.Drawing.Point(174, 3);
			this.EdgeNoTxtBBox.Name = "EdgeNoTxtBBox";
			this.EdgeNoTxtBBox.Size = new System.Drawing.Size(42, 37);
			this.EdgeNoTxtBBox.TabIndex = 2;
			this.EdgeNoTxtBBox.Text = "0";
			this.EdgeNoTxtBBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.EdgeNoTxtBBox.TextChanged += new System.EventHandler(this.EdgeNoTxtBBox_TextChanged);
			this.EdgeNoTxtBBox.Click += new System.EventHandler(this.EdgeNoTxtBBox_Click);
			// 
			// UsedEdgeLab
			// 
			this.UsedEdgeLab.BackColor = System.Drawing.Color.White;
			this.UsedEdgeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UsedEdgeLab.Location = new System.Drawing.Point(3, 3);
			this.UsedEdgeLab.Name = "UsedEdgeLab";
			this.UsedEdgeLab.Size = new System.Drawing.Size(42, 37);
			this.UsedEdgeLab.TabIndex = 0;
			this.UsedEdgeLab.Text = "0";
			this.UsedEdgeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.UsedEdgeLab.TextChanged += new System.EventHandler(this.UsedEdgeLab_TextChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(495, 449);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(122, 48);
			this.label2.TabIndex = 290;
			this.label2.Text = "Consumable\r\nlast changed";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(495, 538);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(122, 24);
			this.label1.TabIndex = 291;
			this.label1.Text = "[mm/dd/yyyy]";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(864, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 18);
			this.label3.TabIndex = 292;
			this.label3.Text = "[hour:min]";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Location = new System.Drawing.Point(401, 115);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(344, 50);
			this.pictureBox1.TabIndex = 293;
			this.pictureBox1.TabStop = false;
			// 
			// InstallCarbide
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.RequiredNum);
			this.Controls.Add(this.RotateCarbLab);
			this.Controls.Add(this.EdgesPanel);
			this.Controls.Add(this.AssignBttn);
			this.Controls.Add(this.AverageLifeLab);
			this.Controls.Add(this.InventoryMeterBttn);
			this.Controls.Add(this.TlLifeMeterBttn);
			this.Controls.Add(this.TrendPic);
			this.Controls.Add(this.DateLab1);
			this.Controls.Add(this.ConsumInfoLab);
			this.Controls.Add(this.AdjustLabel);
			this.Controls.Add(this.ConsumBttn1);
			this.Controls.Add(this.NSavepic);
			this.Controls.Add(this.Adjustment);
			this.Controls.Add(this.ToolTypePic);
			this.Controls.Add(this.BinNumLabel);
			this.Controls.Add(this.OnHand);
			this.Controls.Add(this.Totallabel);
			this.Controls.Add(this.ToolNameLabel);
			this.Controls.Add(this.ToolWallNum);
			this.Controls.Add(this.C2C3Panel);
			this.Controls.Add(this.label3);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "InstallCarbide";
			this.Text = "InstallCarbide";
			this.Load += new System.EventHandler(this.InstallCarbide_Load);
			this.DoubleClick += new System.EventHandler(this.InstallCarbide_DoubleClick);
			this.Click += new System.EventHandler(this.InstallCarbide_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InstallCarbide_MouseMove);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.C2C3Panel, 0);
			this.Controls.SetChildIndex(this.ToolWallNum, 0);
			this.Controls.SetChildIndex(this.ToolNameLabel, 0);
			this.Controls.SetChildIndex(this.Totallabel, 0);
			this.Controls.SetChildIndex(this.OnHand, 0);
			this.Controls.SetChildIndex(this.BinNumLabel, 0);
			this.Controls.SetChildIndex(this.ToolTypePic, 0);
			this.Controls.SetChildIndex(this.Adjustment, 0);
			this.Controls.SetChildIndex(this.NSavepic, 0);
			this.Controls.SetChildIndex(this.ConsumBttn1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.AdjustLabel, 0);
			this.Controls.SetChildIndex(this.ConsumInfoLab, 0);
			this.Controls.SetChildIndex(this.DateLab1, 0);
			this.Controls.SetChildIndex(this.TrendPic, 0);
			this.Controls.SetChildIndex(this.TlLifeMeterBttn, 0);
			this.Controls.SetChildIndex(this.InventoryMeterBttn, 0);
			this.Controls.SetChildIndex(this.AverageLifeLab, 0);
			this.Controls.SetChildIndex(this.AssignBttn, 0);
			this.Controls.SetChildIndex(this.EdgesPanel, 0);
			this.Controls.SetChildIndex(this.RotateCarbLab, 0);
			this.Controls.SetChildIndex(this.RequiredNum, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
			this.C2C3Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TrendPic)).EndInit();
			this.EdgesPanel.ResumeLayout(false);
			this.EdgesPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label ToolNameLabel;
		private Label ToolWallNum;
		private Label OnHand;
		private Label Totallabel;
		private Label BinNumLabel;
		private PictureBox ToolTypePic;
		private PictureBox NSavepic;
		private CaldeVo.Common.TextBoxEx RequiredNum;
		private CaldeVo.Common.TextBoxEx Adjustment;
		private DoubleBufferPanel C2C3Panel;
		private OnOffButton.OnOffButton ConsumBttn1;
		private OnOffButton.OnOffButton ConsumBttn3;
		private OnOffButton.OnOffButton ConsumBttn2;
		private Label AdjustLabel;
		private Label ConsumInfoLab;
		private Label DateLab1;
		private Label DateLab3;
		private Label DateLab2;
		private PictureBox TrendPic;
		private OnOffButton.OnOffButton TlLifeMeterBttn;
		private OnOffButton.OnOffButton InventoryMeterBttn;
		private Label AverageLifeLab;
		private OnOffButton.OnOffButton AssignBttn;
		private DoubleBufferPanel EdgesPanel;
		private CaldeVo.Common.TextBoxEx EdgeNoTxtBBox;
		private Label UsedEdgeLab;
		private Label RotateCarbLab;
		private Label label2;
		private Label label1;
		private Label label3;
		private PictureBox pictureBox1;
	}
}
