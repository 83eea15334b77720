namespace CaldeVo.Settings
{
    partial class TransBaseFrm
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
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.ComboBox();
            this.baudBox = new System.Windows.Forms.ComboBox();
            this.parityBox = new System.Windows.Forms.ComboBox();
            this.databitBox = new System.Windows.Forms.ComboBox();
            this.handshakeBox = new System.Windows.Forms.ComboBox();
            this.encodingBox = new System.Windows.Forms.ComboBox();
            this.stopbitBox = new System.Windows.Forms.ComboBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.DeviceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceLabel.Location = new System.Drawing.Point(415, 28);
            this.DeviceLabel.Name = "DeviceLabel";
            this.DeviceLabel.Size = new System.Drawing.Size(310, 39);
            this.DeviceLabel.TabIndex = 28;
            this.DeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // portBox
            // 
            this.portBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.portBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portBox.FormattingEnabled = true;
            this.portBox.ItemHeight = 16;
            this.portBox.Location = new System.Drawing.Point(159, 367);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(185, 24);
            this.portBox.TabIndex = 29;
            this.portBox.SelectedIndexChanged += new System.EventHandler(this.portBox_SelectedIndexChanged);
            // 
            // baudBox
            // 
            this.baudBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.baudBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.baudBox.FormattingEnabled = true;
            this.baudBox.Items.AddRange(new object[] {
            "110",
            "150",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.baudBox.Location = new System.Drawing.Point(159, 446);
            this.baudBox.Name = "baudBox";
            this.baudBox.Size = new System.Drawing.Size(185, 24);
            this.baudBox.TabIndex = 30;
            this.baudBox.SelectedIndexChanged += new System.EventHandler(this.baudBox_SelectedIndexChanged);
            // 
            // parityBox
            // 
            this.parityBox.AllowDrop = true;
            this.parityBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.parityBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parityBox.FormattingEnabled = true;
            this.parityBox.Items.AddRange(new object[] {
            "Even",
            "Mark",
            "None",
            "Odd",
            "Space"});
            this.parityBox.Location = new System.Drawing.Point(159, 522);
            this.parityBox.Name = "parityBox";
            this.parityBox.Size = new System.Drawing.Size(185, 24);
            this.parityBox.TabIndex = 31;
            this.parityBox.SelectedIndexChanged += new System.EventHandler(this.parityBox_SelectedIndexChanged);
            // 
            // databitBox
            // 
            this.databitBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.databitBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.databitBox.FormattingEnabled = true;
            this.databitBox.IntegralHeight = false;
            this.databitBox.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.databitBox.Location = new System.Drawing.Point(159, 598);
            this.databitBox.Name = "databitBox";
            this.databitBox.Size = new System.Drawing.Size(185, 24);
            this.databitBox.TabIndex = 32;
            this.databitBox.SelectedIndexChanged += new System.EventHandler(this.databitBox_SelectedIndexChanged);
            // 
            // handshakeBox
            // 
            this.handshakeBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.handshakeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.handshakeBox.FormattingEnabled = true;
            this.handshakeBox.Items.AddRange(new object[] {
            "None",
            "RequestToSend",
            "RequestToSendXOnXOff",
            "XOnXOff"});
            this.handshakeBox.Location = new System.Drawing.Point(383, 446);
            this.handshakeBox.Name = "handshakeBox";
            this.handshakeBox.Size = new System.Drawing.Size(185, 24);
            this.handshakeBox.TabIndex = 33;
            this.handshakeBox.SelectedIndexChanged += new System.EventHandler(this.handshakeBox_SelectedIndexChanged);
            // 
            // encodingBox
            // 
            this.encodingBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.encodingBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.encodingBox.FormattingEnabled = true;
            this.encodingBox.Items.AddRange(new object[] {
            "ASCII",
            "BigEndianUnicode",
            "Default",
            "Unicode",
            "UTF32",
            "UTF7",
            "UTF8"});
            this.encodingBox.Location = new System.Drawing.Point(383, 522);
            this.encodingBox.Name = "encodingBox";
            this.encodingBox.Size = new System.Drawing.Size(185, 24);
            this.encodingBox.TabIndex = 34;
            this.encodingBox.SelectedIndexChanged += new System.EventHandler(this.encodingBox_SelectedIndexChanged);
            // 
            // stopbitBox
            // 
            this.stopbitBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stopbitBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopbitBox.FormattingEnabled = true;
            this.stopbitBox.ItemHeight = 16;
            this.stopbitBox.Items.AddRange(new object[] {
            "One",
            "OnePointFive",
            "Two"});
            this.stopbitBox.Location = new System.Drawing.Point(383, 367);
            this.stopbitBox.Name = "stopbitBox";
            this.stopbitBox.Size = new System.Drawing.Size(185, 24);
            this.stopbitBox.TabIndex = 35;
            this.stopbitBox.SelectedIndexChanged += new System.EventHandler(this.stopbitBox_SelectedIndexChanged);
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
            // TransBaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.stopbitBox);
            this.Controls.Add(this.encodingBox);
            this.Controls.Add(this.handshakeBox);
            this.Controls.Add(this.databitBox);
            this.Controls.Add(this.parityBox);
            this.Controls.Add(this.baudBox);
            this.Controls.Add(this.portBox);
            this.Controls.Add(this.DeviceLabel);
            this.Name = "TransBaseFrm";
            this.Text = "TransBaseFrm";
            this.Load += new System.EventHandler(this.TransBaseFrm_Load);
            this.Controls.SetChildIndex(this.DeviceLabel, 0);
            this.Controls.SetChildIndex(this.portBox, 0);
            this.Controls.SetChildIndex(this.baudBox, 0);
            this.Controls.SetChildIndex(this.parityBox, 0);
            this.Controls.SetChildIndex(this.databitBox, 0);
            this.Controls.SetChildIndex(this.handshakeBox, 0);
            this.Controls.SetChildIndex(this.encodingBox, 0);
            this.Controls.SetChildIndex(this.stopbitBox, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label DeviceLabel;
        protected System.Windows.Forms.ComboBox portBox;
        protected System.Windows.Forms.ComboBox baudBox;
        protected System.Windows.Forms.ComboBox parityBox;
        protected System.Windows.Forms.ComboBox databitBox;
        protected System.Windows.Forms.ComboBox handshakeBox;
        protected System.Windows.Forms.ComboBox encodingBox;
        protected System.Windows.Forms.ComboBox stopbitBox;
        protected System.Windows.Forms.PictureBox NSavepic;
    }
}
