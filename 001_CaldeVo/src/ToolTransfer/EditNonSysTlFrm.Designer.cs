namespace CaldeVo.ToolTransfer
{
  partial class EditNonSysTlFrm
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox ToolTypePic;
    private System.Windows.Forms.Label TlIDLabel;
    private System.Windows.Forms.PictureBox NSavepic;
    private System.IO.Ports.SerialPort serialPort1;
    private System.Windows.Forms.Label ToolName;
    private CaldeVo.Common.TextBoxEx NewValueLen;
    private CaldeVo.Common.TextBoxEx NewValueDia;
    private OnOffButton.OnOffButton TlLenBttn;
    private OnOffButton.OnOffButton TlDiaBttn;
    private System.Windows.Forms.PictureBox GoStkpic;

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
      this.ToolTypePic = new System.Windows.Forms.PictureBox();
      this.TlIDLabel = new System.Windows.Forms.Label();
      this.NSavepic = new System.Windows.Forms.PictureBox();
      this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
      this.ToolName = new System.Windows.Forms.Label();
      this.NewValueLen = new CaldeVo.Common.TextBoxEx();
      this.NewValueDia = new CaldeVo.Common.TextBoxEx();
      this.TlLenBttn = new OnOffButton.OnOffButton();
      this.TlDiaBttn = new OnOffButton.OnOffButton();
      this.GoStkpic = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.GoStkpic)).BeginInit();
      this.SuspendLayout();
      // 
      // ToolTypePic
      // 
      this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
      this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.ToolTypePic.Location = new System.Drawing.Point(166, 137);
      this.ToolTypePic.Name = "ToolTypePic";
      this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
      this.ToolTypePic.TabIndex = 24;
      this.ToolTypePic.TabStop = false;
      this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
      this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
      // 
      // TlIDLabel
      // 
      this.TlIDLabel.BackColor = System.Drawing.Color.White;
      this.TlIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TlIDLabel.Location = new System.Drawing.Point(231, 344);
      this.TlIDLabel.Name = "TlIDLabel";
      this.TlIDLabel.Size = new System.Drawing.Size(96, 34);
      this.TlIDLabel.TabIndex = 29;
      this.TlIDLabel.Text = "NST";
      this.TlIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // NSavepic
      // 
      this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.NSavepic.Location = new System.Drawing.Point(821, 25);
      this.NSavepic.Name = "NSavepic";
      this.NSavepic.Size = new System.Drawing.Size(81, 72);
      this.NSavepic.TabIndex = 45;
      this.NSavepic.TabStop = false;
      // 
      // serialPort1
      // 
      this.serialPort1.ReadTimeout = 500;
      this.serialPort1.WriteTimeout = 500;
      this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
      // 
      // ToolName
      // 
      this.ToolName.BackColor = System.Drawing.Color.Transparent;
      this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ToolName.Location = new System.Drawing.Point(517, 31);
      this.ToolName.Name = "ToolName";
      this.ToolName.Size = new System.Drawing.Size(165, 30);
      this.ToolName.TabIndex = 141;
      this.ToolName.Text = "Other";
      this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // NewValueLen
      // 
      this.NewValueLen.Cursor = System.Windows.Forms.Cursors.Hand;
      this.NewValueLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NewValueLen.Location = new System.Drawing.Point(32, 34);
      this.NewValueLen.Name = "NewValueLen";
      this.NewValueLen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.NewValueLen.Size = new System.Drawing.Size(157, 35);
      this.NewValueLen.TabIndex = 142;
      this.NewValueLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.NewValueLen.TextChanged += new System.EventHandler(this.NewValueLen_TextChanged);
      this.NewValueLen.Click += new System.EventHandler(this.NewValueLen_Click);
      // 
      // NewValueDia
      // 
      this.NewValueDia.Cursor = System.Windows.Forms.Cursors.Hand;
      this.NewValueDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NewValueDia.Location = new System.Drawing.Point(32, 74);
      this.NewValueDia.Name = "NewValueDia";
      this.NewValueDia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.NewValueDia.Size = new System.Drawing.Size(157, 35);
      this.NewValueDia.TabIndex = 143;
      this.NewValueDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.NewValueDia.TextChanged += new System.EventHandler(this.NewValueDia_TextChanged);
      this.NewValueDia.Click += new System.EventHandler(this.NewValueDia_Click);
      // 
      // TlLenBttn
      // 
      this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
      this.TlLenBttn.AutoAlignText = true;
      this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
      this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Hand;
      this.TlLenBttn.DrawHeigth = 28;
      this.TlLenBttn.DrawingX = 11;
      this.TlLenBttn.DrawingY = 10;
      this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
      this.TlLenBttn.DrawWidth = 124;
      this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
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
      this.TlLenBttn.TabIndex = 188;
      this.TlLenBttn.TextColor = System.Drawing.Color.Black;
      this.TlLenBttn.Thickness = 0F;
      this.TlLenBttn.Click += new System.EventHandler(this.ToolLength_Click);
      this.TlLenBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLenBttn_MouseMove);
      // 
      // TlDiaBttn
      // 
      this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
      this.TlDiaBttn.AutoAlignText = true;
      this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
      this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Hand;
      this.TlDiaBttn.DrawHeigth = 28;
      this.TlDiaBttn.DrawingX = 12;
      this.TlDiaBttn.DrawingY = 36;
      this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
      this.TlDiaBttn.DrawWidth = 94;
      this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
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
      this.TlDiaBttn.Click += new System.EventHandler(this.ToolDia_Click);
      this.TlDiaBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlDiaBttn_MouseMove);
      // 
      // GoStkpic
      // 
      this.GoStkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.GoStkpic.Location = new System.Drawing.Point(884, 130);
      this.GoStkpic.Name = "GoStkpic";
      this.GoStkpic.Size = new System.Drawing.Size(64, 75);
      this.GoStkpic.TabIndex = 190;
      this.GoStkpic.TabStop = false;
      // 
      // EditNonSysTlFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1024, 768);
      this.Controls.Add(this.GoStkpic);
      this.Controls.Add(this.TlDiaBttn);
      this.Controls.Add(this.TlLenBttn);
      this.Controls.Add(this.NewValueDia);
      this.Controls.Add(this.ToolName);
      this.Controls.Add(this.NSavepic);
      this.Controls.Add(this.TlIDLabel);
      this.Controls.Add(this.ToolTypePic);
      this.Controls.Add(this.NewValueLen);
      this.Name = "EditNonSysTlFrm";
      this.Text = "EditNonSysTlFrm";
      this.Load += new System.EventHandler(this.EditNonSysTlFrm_Load);
      this.DoubleClick += new System.EventHandler(this.EditNonSysTlFrm_DoubleClick);
      this.Click += new System.EventHandler(this.EditNonSysTlFrm_Click);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditNonSysTlFrm_FormClosing);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditNonSysTlFrm_MouseMove);
      this.Controls.SetChildIndex(this.NewValueLen, 0);
      this.Controls.SetChildIndex(this.ToolTypePic, 0);
      this.Controls.SetChildIndex(this.TlIDLabel, 0);
      this.Controls.SetChildIndex(this.NSavepic, 0);
      this.Controls.SetChildIndex(this.ToolName, 0);
      this.Controls.SetChildIndex(this.NewValueDia, 0);
      this.Controls.SetChildIndex(this.TlLenBttn, 0);
      this.Controls.SetChildIndex(this.TlDiaBttn, 0);
      this.Controls.SetChildIndex(this.GoStkpic, 0);
      this.Controls.SetChildIndex(this.MsgLab, 0);
      ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.GoStkpic)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
