namespace CaldeVo.ToolTransfer
{
    partial class OffsetLocationFrm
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
            this.ToolName = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.TlIDLabel = new System.Windows.Forms.Label();
            this.ToolDia = new System.Windows.Forms.Label();
            this.ToolLength = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.NewValue = new CaldeVo.Common.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.Transparent;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(418, 31);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(303, 30);
            this.ToolName.TabIndex = 148;
            this.ToolName.Text = "Other";
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 147;
            this.NSavepic.TabStop = false;
            // 
            // TlIDLabel
            // 
            this.TlIDLabel.BackColor = System.Drawing.Color.Transparent;
            this.TlIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlIDLabel.Location = new System.Drawing.Point(231, 344);
            this.TlIDLabel.Name = "TlIDLabel";
            this.TlIDLabel.Size = new System.Drawing.Size(96, 34);
            this.TlIDLabel.TabIndex = 146;
            this.TlIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolDia
            // 
            this.ToolDia.BackColor = System.Drawing.Color.Transparent;
            this.ToolDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDia.Location = new System.Drawing.Point(23, 150);
            this.ToolDia.Name = "ToolDia";
            this.ToolDia.Size = new System.Drawing.Size(142, 127);
            this.ToolDia.TabIndex = 145;
            this.ToolDia.Text = "0.0000";
            this.ToolDia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolLength
            // 
            this.ToolLength.BackColor = System.Drawing.Color.Transparent;
            this.ToolLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolLength.Location = new System.Drawing.Point(208, -3);
            this.ToolLength.Name = "ToolLength";
            this.ToolLength.Size = new System.Drawing.Size(144, 133);
            this.ToolLength.TabIndex = 144;
            this.ToolLength.Text = "0.0000";
            this.ToolLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic.Location = new System.Drawing.Point(166, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 143;
            this.ToolTypePic.TabStop = false;
            // 
            // NewValue
            // 
            this.NewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValue.Location = new System.Drawing.Point(489, 212);
            this.NewValue.Name = "NewValue";
            this.NewValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NewValue.Size = new System.Drawing.Size(120, 35);
            this.NewValue.TabIndex = 149;
            this.NewValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValue.TextChanged += new System.EventHandler(this.NewValue_TextChanged);
            // 
            // OffsetLocationFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.TlIDLabel);
            this.Controls.Add(this.ToolDia);
            this.Controls.Add(this.ToolLength);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.NewValue);
            this.Name = "OffsetLocationFrm";
            this.Text = "OffsetLocationFrm";
            this.Load += new System.EventHandler(this.OffsetLocationFrm_Load);
            this.DoubleClick += new System.EventHandler(this.OffsetLocationFrm_DoubleClick);
            this.Click += new System.EventHandler(this.OffsetLocationFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OffsetLocationFrm_MouseMove);
            this.Controls.SetChildIndex(this.NewValue, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.ToolLength, 0);
            this.Controls.SetChildIndex(this.ToolDia, 0);
            this.Controls.SetChildIndex(this.TlIDLabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label ToolName;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label TlIDLabel;
        private System.Windows.Forms.Label ToolDia;
        private System.Windows.Forms.Label ToolLength;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private CaldeVo.Common.TextBoxEx NewValue;
    }
}
