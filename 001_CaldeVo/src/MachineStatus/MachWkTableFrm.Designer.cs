namespace CaldeVo.MachineStatus
{
    partial class MachWkTableFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// H+
        /// </summary>
        private System.Windows.Forms.Label HplusLabel;
        /// <summary>
        /// H-
        /// </summary>
        private System.Windows.Forms.Label HminusLabel;
        /// <summary>
        /// V+
        /// </summary>
        private System.Windows.Forms.Label VplusLabel;
        /// <summary>
        /// V-
        /// </summary>
        private System.Windows.Forms.Label VminusLabel;
        private System.Windows.Forms.PictureBox NSavepic;
        private OnOffButton.OnOffButton XOnOffBttn;
        private OnOffButton.OnOffButton YOnOffBttn;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.HplusLabel = new System.Windows.Forms.Label();
            this.HminusLabel = new System.Windows.Forms.Label();
            this.VplusLabel = new System.Windows.Forms.Label();
            this.VminusLabel = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.XOnOffBttn = new OnOffButton.OnOffButton();
            this.YOnOffBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // HplusLabel
            // 
            this.HplusLabel.BackColor = System.Drawing.Color.Transparent;
            this.HplusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HplusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HplusLabel.Location = new System.Drawing.Point(306, 293);
            this.HplusLabel.Name = "HplusLabel";
            this.HplusLabel.Size = new System.Drawing.Size(63, 62);
            this.HplusLabel.TabIndex = 55;
            this.HplusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HplusLabel.Click += new System.EventHandler(this.HplusLabel_Click);
            // 
            // HminusLabel
            // 
            this.HminusLabel.BackColor = System.Drawing.Color.Transparent;
            this.HminusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HminusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HminusLabel.Location = new System.Drawing.Point(392, 292);
            this.HminusLabel.Name = "HminusLabel";
            this.HminusLabel.Size = new System.Drawing.Size(63, 62);
            this.HminusLabel.TabIndex = 56;
            this.HminusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HminusLabel.Click += new System.EventHandler(this.HminusLabel_Click);
            // 
            // VplusLabel
            // 
            this.VplusLabel.BackColor = System.Drawing.Color.Transparent;
            this.VplusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VplusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VplusLabel.Location = new System.Drawing.Point(216, 429);
            this.VplusLabel.Name = "VplusLabel";
            this.VplusLabel.Size = new System.Drawing.Size(63, 62);
            this.VplusLabel.TabIndex = 57;
            this.VplusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VplusLabel.Click += new System.EventHandler(this.VplusLabel_Click);
            // 
            // VminusLabel
            // 
            this.VminusLabel.BackColor = System.Drawing.Color.Transparent;
            this.VminusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VminusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VminusLabel.Location = new System.Drawing.Point(293, 428);
            this.VminusLabel.Name = "VminusLabel";
            this.VminusLabel.Size = new System.Drawing.Size(63, 62);
            this.VminusLabel.TabIndex = 58;
            this.VminusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VminusLabel.Click += new System.EventHandler(this.VminusLabel_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 63;
            this.NSavepic.TabStop = false;
            // 
            // XOnOffBttn
            // 
            this.XOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.LEFT;
            this.XOnOffBttn.AutoAlignText = false;
            this.XOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.XOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XOnOffBttn.DrawHeigth = 40;
            this.XOnOffBttn.DrawingX = 0;
            this.XOnOffBttn.DrawingY = 0;
            this.XOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.CIRCLE;
            this.XOnOffBttn.DrawWidth = 40;
            this.XOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.XOnOffBttn.Location = new System.Drawing.Point(401, 304);
            this.XOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.XOnOffBttn.Name = "XOnOffBttn";
            this.XOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.XOnOffBttn.OffText = "OFF";
            this.XOnOffBttn.OffTextX = 35;
            this.XOnOffBttn.OffTextY = 35;
            this.XOnOffBttn.On = true;
            this.XOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.XOnOffBttn.OnText = "ON";
            this.XOnOffBttn.OnTextX = 35;
            this.XOnOffBttn.OnTextY = 35;
            this.XOnOffBttn.ShowText = false;
            this.XOnOffBttn.Size = new System.Drawing.Size(44, 44);
            this.XOnOffBttn.TabIndex = 64;
            this.XOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.XOnOffBttn.Thickness = 0F;
            // 
            // YOnOffBttn
            // 
            this.YOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.LEFT;
            this.YOnOffBttn.AutoAlignText = false;
            this.YOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.YOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YOnOffBttn.DrawHeigth = 40;
            this.YOnOffBttn.DrawingX = 0;
            this.YOnOffBttn.DrawingY = 0;
            this.YOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.CIRCLE;
            this.YOnOffBttn.DrawWidth = 40;
            this.YOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.YOnOffBttn.Location = new System.Drawing.Point(301, 438);
            this.YOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.YOnOffBttn.Name = "YOnOffBttn";
            this.YOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.YOnOffBttn.OffText = "OFF";
            this.YOnOffBttn.OffTextX = 35;
            this.YOnOffBttn.OffTextY = 35;
            this.YOnOffBttn.On = true;
            this.YOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.YOnOffBttn.OnText = "ON";
            this.YOnOffBttn.OnTextX = 35;
            this.YOnOffBttn.OnTextY = 35;
            this.YOnOffBttn.ShowText = false;
            this.YOnOffBttn.Size = new System.Drawing.Size(44, 44);
            this.YOnOffBttn.TabIndex = 65;
            this.YOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.YOnOffBttn.Thickness = 0F;
            // 
            // MachWkTableFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.YOnOffBttn);
            this.Controls.Add(this.XOnOffBttn);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.VminusLabel);
            this.Controls.Add(this.VplusLabel);
            this.Controls.Add(this.HminusLabel);
            this.Controls.Add(this.HplusLabel);
            this.Name = "MachWkTableFrm";
            this.Text = "MachWkTableFrm";
            this.Load += new System.EventHandler(this.MachWkTableFrm_Load);
            this.DoubleClick += new System.EventHandler(this.MachWkTableFrm_DoubleClick);
            this.Click += new System.EventHandler(this.MachWkTableFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachWkTableFrm_MouseMove);
            this.Controls.SetChildIndex(this.HplusLabel, 0);
            this.Controls.SetChildIndex(this.HminusLabel, 0);
            this.Controls.SetChildIndex(this.VplusLabel, 0);
            this.Controls.SetChildIndex(this.VminusLabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.XOnOffBttn, 0);
            this.Controls.SetChildIndex(this.YOnOffBttn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
